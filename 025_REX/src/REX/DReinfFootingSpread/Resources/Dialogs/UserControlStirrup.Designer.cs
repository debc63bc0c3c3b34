namespace REX.DReinfFootingSpread.Resources.Dialogs
{
	partial class UserControlStirrup
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.CheckBox chkStirrup;
		private System.Windows.Forms.Label lblRebar;
		private System.Windows.Forms.ComboBox cboRebar;
		private System.Windows.Forms.Label lblHook;
		private System.Windows.Forms.ComboBox cboHook;
		private System.Windows.Forms.Label lblSpace;
		private REX.Controls.Forms.REXEditBox edtSpace;
		private System.Windows.Forms.Label lblCover;
		private REX.Controls.Forms.REXEditBox edtCover;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The stirrups in the pier: bar type, hook, spacing and cover. Positions, sizes and texts come from the page's .resx.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlStirrup));
			this.chkStirrup = new System.Windows.Forms.CheckBox();
			this.lblRebar = new System.Windows.Forms.Label();
			this.cboRebar = new System.Windows.Forms.ComboBox();
			this.lblHook = new System.Windows.Forms.Label();
			this.cboHook = new System.Windows.Forms.ComboBox();
			this.lblSpace = new System.Windows.Forms.Label();
			this.edtSpace = new REX.Controls.Forms.REXEditBox();
			this.lblCover = new System.Windows.Forms.Label();
			this.edtCover = new REX.Controls.Forms.REXEditBox();
			this.SuspendLayout();
			resources.ApplyResources(this.chkStirrup, "chkStirrup");
			this.chkStirrup.Name = "chkStirrup";
			this.Controls.Add(this.chkStirrup);
			resources.ApplyResources(this.lblRebar, "lblRebar");
			this.lblRebar.Name = "lblRebar";
			this.Controls.Add(this.lblRebar);
			resources.ApplyResources(this.cboRebar, "cboRebar");
			this.cboRebar.Name = "cboRebar";
			this.cboRebar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Controls.Add(this.cboRebar);
			resources.ApplyResources(this.lblHook, "lblHook");
			this.lblHook.Name = "lblHook";
			this.Controls.Add(this.lblHook);
			resources.ApplyResources(this.cboHook, "cboHook");
			this.cboHook.Name = "cboHook";
			this.cboHook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Controls.Add(this.cboHook);
			resources.ApplyResources(this.lblSpace, "lblSpace");
			this.lblSpace.Name = "lblSpace";
			this.Controls.Add(this.lblSpace);
			resources.ApplyResources(this.edtSpace, "edtSpace");
			this.edtSpace.Name = "edtSpace";
			this.edtSpace.RoundingIncrement = 0.001;
			this.Controls.Add(this.edtSpace);
			resources.ApplyResources(this.lblCover, "lblCover");
			this.lblCover.Name = "lblCover";
			this.Controls.Add(this.lblCover);
			resources.ApplyResources(this.edtCover, "edtCover");
			this.edtCover.Name = "edtCover";
			this.edtCover.RoundingIncrement = 0.001;
			this.Controls.Add(this.edtCover);
			resources.ApplyResources(this, "$this");
			this.Name = "UserControlStirrup";
			this.ResumeLayout(false);
		}
	}
}
