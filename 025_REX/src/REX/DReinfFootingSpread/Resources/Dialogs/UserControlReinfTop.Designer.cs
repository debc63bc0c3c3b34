namespace REX.DReinfFootingSpread.Resources.Dialogs
{
	partial class UserControlReinfTop
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.CheckBox chkTop;
		private System.Windows.Forms.Label lblLong;
		private System.Windows.Forms.Label lblRebarLong;
		private System.Windows.Forms.ComboBox cboRebarLong;
		private System.Windows.Forms.Label lblHookLong;
		private System.Windows.Forms.ComboBox cboHookLong;
		private System.Windows.Forms.Label lblSpacel;
		private REX.Controls.Forms.REXEditBox edtSpacel;
		private System.Windows.Forms.Label lblWidth;
		private System.Windows.Forms.Label lblRebarWidth;
		private System.Windows.Forms.ComboBox cboRebarWidth;
		private System.Windows.Forms.Label lblHookWidth;
		private System.Windows.Forms.ComboBox cboHookWidth;
		private System.Windows.Forms.Label lblSpaceb;
		private REX.Controls.Forms.REXEditBox edtSpaceb;
		private System.Windows.Forms.Label lblCovers;
		private System.Windows.Forms.Label lblCover;
		private REX.Controls.Forms.REXEditBox edtCover;
		private System.Windows.Forms.Label lblCoverl;
		private REX.Controls.Forms.REXEditBox edtCoverl;
		private System.Windows.Forms.Label lblCoverb;
		private REX.Controls.Forms.REXEditBox edtCoverb;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The top layer of bars: bar type, hook and spacing in each direction, and the covers. Positions, sizes and texts come from the page's .resx.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlReinfTop));
			this.chkTop = new System.Windows.Forms.CheckBox();
			this.lblLong = new System.Windows.Forms.Label();
			this.lblRebarLong = new System.Windows.Forms.Label();
			this.cboRebarLong = new System.Windows.Forms.ComboBox();
			this.lblHookLong = new System.Windows.Forms.Label();
			this.cboHookLong = new System.Windows.Forms.ComboBox();
			this.lblSpacel = new System.Windows.Forms.Label();
			this.edtSpacel = new REX.Controls.Forms.REXEditBox();
			this.lblWidth = new System.Windows.Forms.Label();
			this.lblRebarWidth = new System.Windows.Forms.Label();
			this.cboRebarWidth = new System.Windows.Forms.ComboBox();
			this.lblHookWidth = new System.Windows.Forms.Label();
			this.cboHookWidth = new System.Windows.Forms.ComboBox();
			this.lblSpaceb = new System.Windows.Forms.Label();
			this.edtSpaceb = new REX.Controls.Forms.REXEditBox();
			this.lblCovers = new System.Windows.Forms.Label();
			this.lblCover = new System.Windows.Forms.Label();
			this.edtCover = new REX.Controls.Forms.REXEditBox();
			this.lblCoverl = new System.Windows.Forms.Label();
			this.edtCoverl = new REX.Controls.Forms.REXEditBox();
			this.lblCoverb = new System.Windows.Forms.Label();
			this.edtCoverb = new REX.Controls.Forms.REXEditBox();
			this.SuspendLayout();
			resources.ApplyResources(this.chkTop, "chkTop");
			this.chkTop.Name = "chkTop";
			this.Controls.Add(this.chkTop);
			resources.ApplyResources(this.lblLong, "lblLong");
			this.lblLong.Name = "lblLong";
			this.lblLong.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			this.Controls.Add(this.lblLong);
			resources.ApplyResources(this.lblRebarLong, "lblRebarLong");
			this.lblRebarLong.Name = "lblRebarLong";
			this.Controls.Add(this.lblRebarLong);
			resources.ApplyResources(this.cboRebarLong, "cboRebarLong");
			this.cboRebarLong.Name = "cboRebarLong";
			this.cboRebarLong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Controls.Add(this.cboRebarLong);
			resources.ApplyResources(this.lblHookLong, "lblHookLong");
			this.lblHookLong.Name = "lblHookLong";
			this.Controls.Add(this.lblHookLong);
			resources.ApplyResources(this.cboHookLong, "cboHookLong");
			this.cboHookLong.Name = "cboHookLong";
			this.cboHookLong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Controls.Add(this.cboHookLong);
			resources.ApplyResources(this.lblSpacel, "lblSpacel");
			this.lblSpacel.Name = "lblSpacel";
			this.Controls.Add(this.lblSpacel);
			resources.ApplyResources(this.edtSpacel, "edtSpacel");
			this.edtSpacel.Name = "edtSpacel";
			this.edtSpacel.RoundingIncrement = 0.001;
			this.Controls.Add(this.edtSpacel);
			resources.ApplyResources(this.lblWidth, "lblWidth");
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			this.Controls.Add(this.lblWidth);
			resources.ApplyResources(this.lblRebarWidth, "lblRebarWidth");
			this.lblRebarWidth.Name = "lblRebarWidth";
			this.Controls.Add(this.lblRebarWidth);
			resources.ApplyResources(this.cboRebarWidth, "cboRebarWidth");
			this.cboRebarWidth.Name = "cboRebarWidth";
			this.cboRebarWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Controls.Add(this.cboRebarWidth);
			resources.ApplyResources(this.lblHookWidth, "lblHookWidth");
			this.lblHookWidth.Name = "lblHookWidth";
			this.Controls.Add(this.lblHookWidth);
			resources.ApplyResources(this.cboHookWidth, "cboHookWidth");
			this.cboHookWidth.Name = "cboHookWidth";
			this.cboHookWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Controls.Add(this.cboHookWidth);
			resources.ApplyResources(this.lblSpaceb, "lblSpaceb");
			this.lblSpaceb.Name = "lblSpaceb";
			this.Controls.Add(this.lblSpaceb);
			resources.ApplyResources(this.edtSpaceb, "edtSpaceb");
			this.edtSpaceb.Name = "edtSpaceb";
			this.edtSpaceb.RoundingIncrement = 0.001;
			this.Controls.Add(this.edtSpaceb);
			resources.ApplyResources(this.lblCovers, "lblCovers");
			this.lblCovers.Name = "lblCovers";
			this.lblCovers.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			this.Controls.Add(this.lblCovers);
			resources.ApplyResources(this.lblCover, "lblCover");
			this.lblCover.Name = "lblCover";
			this.Controls.Add(this.lblCover);
			resources.ApplyResources(this.edtCover, "edtCover");
			this.edtCover.Name = "edtCover";
			this.edtCover.RoundingIncrement = 0.001;
			this.Controls.Add(this.edtCover);
			resources.ApplyResources(this.lblCoverl, "lblCoverl");
			this.lblCoverl.Name = "lblCoverl";
			this.Controls.Add(this.lblCoverl);
			resources.ApplyResources(this.edtCoverl, "edtCoverl");
			this.edtCoverl.Name = "edtCoverl";
			this.edtCoverl.RoundingIncrement = 0.001;
			this.Controls.Add(this.edtCoverl);
			resources.ApplyResources(this.lblCoverb, "lblCoverb");
			this.lblCoverb.Name = "lblCoverb";
			this.Controls.Add(this.lblCoverb);
			resources.ApplyResources(this.edtCoverb, "edtCoverb");
			this.edtCoverb.Name = "edtCoverb";
			this.edtCoverb.RoundingIncrement = 0.001;
			this.Controls.Add(this.edtCoverb);
			resources.ApplyResources(this, "$this");
			this.Name = "UserControlReinfTop";
			this.ResumeLayout(false);
		}
	}
}
