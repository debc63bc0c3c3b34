namespace REX.DReinfFootingSpread.Resources.Dialogs
{
	partial class UserControlArbitrary
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label lblArbitrary;
		private System.Windows.Forms.DataGridView dgvArbitrary;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The list of the footing's free-form bars (read only). Positions, sizes and texts come from the page's .resx.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlArbitrary));
			this.lblArbitrary = new System.Windows.Forms.Label();
			this.dgvArbitrary = new System.Windows.Forms.DataGridView();
			this.SuspendLayout();
			resources.ApplyResources(this.lblArbitrary, "lblArbitrary");
			this.lblArbitrary.Name = "lblArbitrary";
			this.lblArbitrary.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			this.Controls.Add(this.lblArbitrary);
			resources.ApplyResources(this.dgvArbitrary, "dgvArbitrary");
			this.dgvArbitrary.Name = "dgvArbitrary";
			this.dgvArbitrary.ReadOnly = true;
			this.dgvArbitrary.AllowUserToAddRows = false;
			this.dgvArbitrary.RowHeadersVisible = false;
			this.dgvArbitrary.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.Controls.Add(this.dgvArbitrary);
			resources.ApplyResources(this, "$this");
			this.Name = "UserControlArbitrary";
			this.ResumeLayout(false);
		}
	}
}
