	using System.ComponentModel;
namespace REX.DRevitContentGenerator.Resources.Dialogs
{
	partial class DialogParametricSections
	{
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button ButtonClose;
        private System.Windows.Forms.Button ButtonApply;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radio_tappered;
        private System.Windows.Forms.RadioButton radio_standard;
        private System.Windows.Forms.RadioButton radio_steel;
        private System.Windows.Forms.RadioButton radio_wood;
        private System.Windows.Forms.RadioButton radio_Concrete;
        private System.Windows.Forms.Label label_type;
        private REX.Common.Engine.Controls.ComboBoxImage comboBoxImage_type;
        private System.Windows.Forms.ImageList imageList1;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(REX.DRevitContentGenerator.Resources.Dialogs.DialogParametricSections));
            this.ButtonClose = new System.Windows.Forms.Button();
            this.ButtonApply = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radio_tappered = new System.Windows.Forms.RadioButton();
            this.radio_standard = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radio_wood = new System.Windows.Forms.RadioButton();
            this.radio_Concrete = new System.Windows.Forms.RadioButton();
            this.radio_steel = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label_type = new System.Windows.Forms.Label();
            this.comboBoxImage_type = new REX.Common.Engine.Controls.ComboBoxImage();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonClose
            // 
            resources.ApplyResources(this.ButtonClose, "ButtonClose");
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.UseVisualStyleBackColor = true;
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // ButtonApply
            // 
            resources.ApplyResources(this.ButtonApply, "ButtonApply");
            this.ButtonApply.Name = "ButtonApply";
            this.ButtonApply.UseVisualStyleBackColor = true;
            this.ButtonApply.Click += new System.EventHandler(this.ButtonApply_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radio_tappered);
            this.groupBox1.Controls.Add(this.radio_standard);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radio_tappered
            // 
            resources.ApplyResources(this.radio_tappered, "radio_tappered");
            this.radio_tappered.Name = "radio_tappered";
            this.radio_tappered.TabStop = true;
            this.radio_tappered.UseVisualStyleBackColor = true;
            // 
            // radio_standard
            // 
            resources.ApplyResources(this.radio_standard, "radio_standard");
            this.radio_standard.Name = "radio_standard";
            this.radio_standard.TabStop = true;
            this.radio_standard.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radio_wood);
            this.groupBox2.Controls.Add(this.radio_Concrete);
            this.groupBox2.Controls.Add(this.radio_steel);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // radio_wood
            // 
            resources.ApplyResources(this.radio_wood, "radio_wood");
            this.radio_wood.Name = "radio_wood";
            this.radio_wood.TabStop = true;
            this.radio_wood.UseVisualStyleBackColor = true;
            // 
            // radio_Concrete
            // 
            resources.ApplyResources(this.radio_Concrete, "radio_Concrete");
            this.radio_Concrete.Name = "radio_Concrete";
            this.radio_Concrete.TabStop = true;
            this.radio_Concrete.UseVisualStyleBackColor = true;
            // 
            // radio_steel
            // 
            resources.ApplyResources(this.radio_steel, "radio_steel");
            this.radio_steel.Name = "radio_steel";
            this.radio_steel.TabStop = true;
            this.radio_steel.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label_type);
            this.groupBox3.Controls.Add(this.comboBoxImage_type);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label_type
            // 
            resources.ApplyResources(this.label_type, "label_type");
            this.label_type.Name = "label_type";
            // 
            // comboBoxImage_type
            // 
            this.comboBoxImage_type.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxImage_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxImage_type.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxImage_type, "comboBoxImage_type");
            this.comboBoxImage_type.Name = "comboBoxImage_type";
            this.comboBoxImage_type.SelectedIndexChanged += new System.EventHandler(this.comboBoxImage_type_SelectedIndexChanged);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // DialogParametricSections
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ButtonClose);
            this.Controls.Add(this.ButtonApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogParametricSections";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
