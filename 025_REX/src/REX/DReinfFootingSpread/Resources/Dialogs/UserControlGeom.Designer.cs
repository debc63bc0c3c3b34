namespace REX.DReinfFootingSpread.Resources.Dialogs
{
	partial class UserControlGeom
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label lblFooting;
		private System.Windows.Forms.Label lblTypeFooting;
		private System.Windows.Forms.Label valTypeFooting;
		private System.Windows.Forms.Label lblBBottom;
		private REX.Controls.Forms.REXEditBox edtBBottom;
		private System.Windows.Forms.Label lblLBottom;
		private REX.Controls.Forms.REXEditBox edtLBottom;
		private System.Windows.Forms.Label lblH;
		private REX.Controls.Forms.REXEditBox edtH;
		private System.Windows.Forms.Label lblXt;
		private REX.Controls.Forms.REXEditBox edtXt;
		private System.Windows.Forms.Label lblYt;
		private REX.Controls.Forms.REXEditBox edtYt;
		private System.Windows.Forms.Label lblColumn;
		private System.Windows.Forms.Label lblTypeColumn;
		private System.Windows.Forms.Label valTypeColumn;
		private System.Windows.Forms.Label lblBColumn;
		private REX.Controls.Forms.REXEditBox edtBColumn;
		private System.Windows.Forms.Label lblLColumn;
		private REX.Controls.Forms.REXEditBox edtLColumn;
		private System.Windows.Forms.Label lblRad;
		private REX.Controls.Forms.REXEditBox edtRad;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The footing's and its column's dimensions; shapes are shown, not edited. Positions, sizes and texts come from the page's .resx.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlGeom));
			this.lblFooting = new System.Windows.Forms.Label();
			this.lblTypeFooting = new System.Windows.Forms.Label();
			this.valTypeFooting = new System.Windows.Forms.Label();
			this.lblBBottom = new System.Windows.Forms.Label();
			this.edtBBottom = new REX.Controls.Forms.REXEditBox();
			this.lblLBottom = new System.Windows.Forms.Label();
			this.edtLBottom = new REX.Controls.Forms.REXEditBox();
			this.lblH = new System.Windows.Forms.Label();
			this.edtH = new REX.Controls.Forms.REXEditBox();
			this.lblXt = new System.Windows.Forms.Label();
			this.edtXt = new REX.Controls.Forms.REXEditBox();
			this.lblYt = new System.Windows.Forms.Label();
			this.edtYt = new REX.Controls.Forms.REXEditBox();
			this.lblColumn = new System.Windows.Forms.Label();
			this.lblTypeColumn = new System.Windows.Forms.Label();
			this.valTypeColumn = new System.Windows.Forms.Label();
			this.lblBColumn = new System.Windows.Forms.Label();
			this.edtBColumn = new REX.Controls.Forms.REXEditBox();
			this.lblLColumn = new System.Windows.Forms.Label();
			this.edtLColumn = new REX.Controls.Forms.REXEditBox();
			this.lblRad = new System.Windows.Forms.Label();
			this.edtRad = new REX.Controls.Forms.REXEditBox();
			this.SuspendLayout();
			resources.ApplyResources(this.lblFooting, "lblFooting");
			this.lblFooting.Name = "lblFooting";
			this.lblFooting.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			this.Controls.Add(this.lblFooting);
			resources.ApplyResources(this.lblTypeFooting, "lblTypeFooting");
			this.lblTypeFooting.Name = "lblTypeFooting";
			this.Controls.Add(this.lblTypeFooting);
			resources.ApplyResources(this.valTypeFooting, "valTypeFooting");
			this.valTypeFooting.Name = "valTypeFooting";
			this.valTypeFooting.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Controls.Add(this.valTypeFooting);
			resources.ApplyResources(this.lblBBottom, "lblBBottom");
			this.lblBBottom.Name = "lblBBottom";
			this.Controls.Add(this.lblBBottom);
			resources.ApplyResources(this.edtBBottom, "edtBBottom");
			this.edtBBottom.Name = "edtBBottom";
			this.edtBBottom.RoundingIncrement = 0.001;
			this.Controls.Add(this.edtBBottom);
			resources.ApplyResources(this.lblLBottom, "lblLBottom");
			this.lblLBottom.Name = "lblLBottom";
			this.Controls.Add(this.lblLBottom);
			resources.ApplyResources(this.edtLBottom, "edtLBottom");
			this.edtLBottom.Name = "edtLBottom";
			this.edtLBottom.RoundingIncrement = 0.001;
			this.Controls.Add(this.edtLBottom);
			resources.ApplyResources(this.lblH, "lblH");
			this.lblH.Name = "lblH";
			this.Controls.Add(this.lblH);
			resources.ApplyResources(this.edtH, "edtH");
			this.edtH.Name = "edtH";
			this.edtH.RoundingIncrement = 0.001;
			this.Controls.Add(this.edtH);
			resources.ApplyResources(this.lblXt, "lblXt");
			this.lblXt.Name = "lblXt";
			this.Controls.Add(this.lblXt);
			resources.ApplyResources(this.edtXt, "edtXt");
			this.edtXt.Name = "edtXt";
			this.edtXt.RoundingIncrement = 0.001;
			this.Controls.Add(this.edtXt);
			resources.ApplyResources(this.lblYt, "lblYt");
			this.lblYt.Name = "lblYt";
			this.Controls.Add(this.lblYt);
			resources.ApplyResources(this.edtYt, "edtYt");
			this.edtYt.Name = "edtYt";
			this.edtYt.RoundingIncrement = 0.001;
			this.Controls.Add(this.edtYt);
			resources.ApplyResources(this.lblColumn, "lblColumn");
			this.lblColumn.Name = "lblColumn";
			this.lblColumn.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			this.Controls.Add(this.lblColumn);
			resources.ApplyResources(this.lblTypeColumn, "lblTypeColumn");
			this.lblTypeColumn.Name = "lblTypeColumn";
			this.Controls.Add(this.lblTypeColumn);
			resources.ApplyResources(this.valTypeColumn, "valTypeColumn");
			this.valTypeColumn.Name = "valTypeColumn";
			this.valTypeColumn.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Controls.Add(this.valTypeColumn);
			resources.ApplyResources(this.lblBColumn, "lblBColumn");
			this.lblBColumn.Name = "lblBColumn";
			this.Controls.Add(this.lblBColumn);
			resources.ApplyResources(this.edtBColumn, "edtBColumn");
			this.edtBColumn.Name = "edtBColumn";
			this.edtBColumn.RoundingIncrement = 0.001;
			this.Controls.Add(this.edtBColumn);
			resources.ApplyResources(this.lblLColumn, "lblLColumn");
			this.lblLColumn.Name = "lblLColumn";
			this.Controls.Add(this.lblLColumn);
			resources.ApplyResources(this.edtLColumn, "edtLColumn");
			this.edtLColumn.Name = "edtLColumn";
			this.edtLColumn.RoundingIncrement = 0.001;
			this.Controls.Add(this.edtLColumn);
			resources.ApplyResources(this.lblRad, "lblRad");
			this.lblRad.Name = "lblRad";
			this.Controls.Add(this.lblRad);
			resources.ApplyResources(this.edtRad, "edtRad");
			this.edtRad.Name = "edtRad";
			this.edtRad.RoundingIncrement = 0.001;
			this.Controls.Add(this.edtRad);
			resources.ApplyResources(this, "$this");
			this.Name = "UserControlGeom";
			this.ResumeLayout(false);
		}
	}
}
