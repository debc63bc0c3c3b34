namespace REX.DReinfFootingSpread.Resources.Dialogs
{
	partial class UserControlDowel
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.CheckBox chkDowel;
		private System.Windows.Forms.Label lblTypeReinf;
		private System.Windows.Forms.ComboBox cboTypeReinf;
		private System.Windows.Forms.Label lblRebar;
		private System.Windows.Forms.ComboBox cboRebar;
		private System.Windows.Forms.Label lblHookTop;
		private System.Windows.Forms.ComboBox cboHookTop;
		private System.Windows.Forms.Label lblHookBot;
		private System.Windows.Forms.ComboBox cboHookBot;
		private System.Windows.Forms.Label lblNumberB;
		private REX.Controls.Forms.REXEditBox edtNumberB;
		private System.Windows.Forms.Label lblNumberL;
		private REX.Controls.Forms.REXEditBox edtNumberL;
		private System.Windows.Forms.Label lblCountC;
		private REX.Controls.Forms.REXEditBox edtCountC;
		private System.Windows.Forms.Label lblLengthCol;
		private REX.Controls.Forms.REXEditBox edtLengthCol;
		private System.Windows.Forms.Label lblLengthFoot;
		private REX.Controls.Forms.REXEditBox edtLengthFoot;
		private System.Windows.Forms.Label lblCover;
		private REX.Controls.Forms.REXEditBox edtCover;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The dowels from the footing into the column: shape, bar type, hooks, numbers, lengths and cover. Positions, sizes and texts come from the page's .resx.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlDowel));
			this.chkDowel = new System.Windows.Forms.CheckBox();
			this.lblTypeReinf = new System.Windows.Forms.Label();
			this.cboTypeReinf = new System.Windows.Forms.ComboBox();
			this.lblRebar = new System.Windows.Forms.Label();
			this.cboRebar = new System.Windows.Forms.ComboBox();
			this.lblHookTop = new System.Windows.Forms.Label();
			this.cboHookTop = new System.Windows.Forms.ComboBox();
			this.lblHookBot = new System.Windows.Forms.Label();
			this.cboHookBot = new System.Windows.Forms.ComboBox();
			this.lblNumberB = new System.Windows.Forms.Label();
			this.edtNumberB = new REX.Controls.Forms.REXEditBox();
			this.lblNumberL = new System.Windows.Forms.Label();
			this.edtNumberL = new REX.Controls.Forms.REXEditBox();
			this.lblCountC = new System.Windows.Forms.Label();
			this.edtCountC = new REX.Controls.Forms.REXEditBox();
			this.lblLengthCol = new System.Windows.Forms.Label();
			this.edtLengthCol = new REX.Controls.Forms.REXEditBox();
			this.lblLengthFoot = new System.Windows.Forms.Label();
			this.edtLengthFoot = new REX.Controls.Forms.REXEditBox();
			this.lblCover = new System.Windows.Forms.Label();
			this.edtCover = new REX.Controls.Forms.REXEditBox();
			this.SuspendLayout();
			resources.ApplyResources(this.chkDowel, "chkDowel");
			this.chkDowel.Name = "chkDowel";
			this.Controls.Add(this.chkDowel);
			resources.ApplyResources(this.lblTypeReinf, "lblTypeReinf");
			this.lblTypeReinf.Name = "lblTypeReinf";
			this.Controls.Add(this.lblTypeReinf);
			resources.ApplyResources(this.cboTypeReinf, "cboTypeReinf");
			this.cboTypeReinf.Name = "cboTypeReinf";
			this.cboTypeReinf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Controls.Add(this.cboTypeReinf);
			resources.ApplyResources(this.lblRebar, "lblRebar");
			this.lblRebar.Name = "lblRebar";
			this.Controls.Add(this.lblRebar);
			resources.ApplyResources(this.cboRebar, "cboRebar");
			this.cboRebar.Name = "cboRebar";
			this.cboRebar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Controls.Add(this.cboRebar);
			resources.ApplyResources(this.lblHookTop, "lblHookTop");
			this.lblHookTop.Name = "lblHookTop";
			this.Controls.Add(this.lblHookTop);
			resources.ApplyResources(this.cboHookTop, "cboHookTop");
			this.cboHookTop.Name = "cboHookTop";
			this.cboHookTop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Controls.Add(this.cboHookTop);
			resources.ApplyResources(this.lblHookBot, "lblHookBot");
			this.lblHookBot.Name = "lblHookBot";
			this.Controls.Add(this.lblHookBot);
			resources.ApplyResources(this.cboHookBot, "cboHookBot");
			this.cboHookBot.Name = "cboHookBot";
			this.cboHookBot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Controls.Add(this.cboHookBot);
			resources.ApplyResources(this.lblNumberB, "lblNumberB");
			this.lblNumberB.Name = "lblNumberB";
			this.Controls.Add(this.lblNumberB);
			resources.ApplyResources(this.edtNumberB, "edtNumberB");
			this.edtNumberB.Name = "edtNumberB";
			this.edtNumberB.RoundingIncrement = 1;
			this.Controls.Add(this.edtNumberB);
			resources.ApplyResources(this.lblNumberL, "lblNumberL");
			this.lblNumberL.Name = "lblNumberL";
			this.Controls.Add(this.lblNumberL);
			resources.ApplyResources(this.edtNumberL, "edtNumberL");
			this.edtNumberL.Name = "edtNumberL";
			this.edtNumberL.RoundingIncrement = 1;
			this.Controls.Add(this.edtNumberL);
			resources.ApplyResources(this.lblCountC, "lblCountC");
			this.lblCountC.Name = "lblCountC";
			this.Controls.Add(this.lblCountC);
			resources.ApplyResources(this.edtCountC, "edtCountC");
			this.edtCountC.Name = "edtCountC";
			this.edtCountC.RoundingIncrement = 1;
			this.Controls.Add(this.edtCountC);
			resources.ApplyResources(this.lblLengthCol, "lblLengthCol");
			this.lblLengthCol.Name = "lblLengthCol";
			this.Controls.Add(this.lblLengthCol);
			resources.ApplyResources(this.edtLengthCol, "edtLengthCol");
			this.edtLengthCol.Name = "edtLengthCol";
			this.edtLengthCol.RoundingIncrement = 0.001;
			this.Controls.Add(this.edtLengthCol);
			resources.ApplyResources(this.lblLengthFoot, "lblLengthFoot");
			this.lblLengthFoot.Name = "lblLengthFoot";
			this.Controls.Add(this.lblLengthFoot);
			resources.ApplyResources(this.edtLengthFoot, "edtLengthFoot");
			this.edtLengthFoot.Name = "edtLengthFoot";
			this.edtLengthFoot.RoundingIncrement = 0.001;
			this.Controls.Add(this.edtLengthFoot);
			resources.ApplyResources(this.lblCover, "lblCover");
			this.lblCover.Name = "lblCover";
			this.Controls.Add(this.lblCover);
			resources.ApplyResources(this.edtCover, "edtCover");
			this.edtCover.Name = "edtCover";
			this.edtCover.RoundingIncrement = 0.001;
			this.Controls.Add(this.edtCover);
			resources.ApplyResources(this, "$this");
			this.Name = "UserControlDowel";
			this.ResumeLayout(false);
		}
	}
}
