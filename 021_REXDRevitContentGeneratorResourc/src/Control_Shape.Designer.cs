	using System.ComponentModel;
namespace REX.DRevitContentGenerator.Resources.Dialogs
{
	partial class Control_Shape
	{
		private System.ComponentModel.IContainer components = null;
        private System.Diagnostics.Process process1;
        private System.Windows.Forms.GroupBox groupBox2;
        private ContentTreeView treeView1;
        private ContentDrawingControl rexDrawingControl2D1;
        private ControlShapeParameters controlShapeParameters1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(REX.DRevitContentGenerator.Resources.Dialogs.Control_Shape));
            this.process1 = new System.Diagnostics.Process();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.controlShapeParameters1 = new REX.DRevitContentGenerator.Resources.Dialogs.ControlShapeParameters();
            this.treeView1 = new REX.DRevitContentGenerator.Resources.Dialogs.ContentTreeView();
            this.rexDrawingControl2D1 = new REX.DRevitContentGenerator.Resources.Dialogs.ContentDrawingControl();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // process1
            // 
            this.process1.StartInfo.Domain = "";
            this.process1.StartInfo.LoadUserProfile = false;
            this.process1.StartInfo.Password = null;
            this.process1.StartInfo.StandardErrorEncoding = null;
            this.process1.StartInfo.StandardOutputEncoding = null;
            this.process1.StartInfo.UserName = "";
            this.process1.SynchronizingObject = this;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.controlShapeParameters1);
            this.groupBox2.Controls.Add(this.treeView1);
            this.groupBox2.Controls.Add(this.rexDrawingControl2D1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // controlShapeParameters1
            // 
            resources.ApplyResources(this.controlShapeParameters1, "controlShapeParameters1");
            this.controlShapeParameters1.Name = "controlShapeParameters1";
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.HideSelection = false;
            resources.ApplyResources(this.treeView1, "treeView1");
            this.treeView1.Name = "treeView1";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeView1.Nodes"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeView1.Nodes1")))});
            // 
            // rexDrawingControl2D1
            // 
            resources.ApplyResources(this.rexDrawingControl2D1, "rexDrawingControl2D1");
            this.rexDrawingControl2D1.Name = "rexDrawingControl2D1";
            // 
            // Control_Shape
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Name = "Control_Shape";
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
