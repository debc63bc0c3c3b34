using System.Windows.Forms;
using System.Drawing;
using REX.Controls.Common;
using REX.Common.Robot.Tools;
using REX.Common;
using REX.DSteelConnBeamData;

namespace REX.DSteelConnComponents
{
    partial class UsrCtrlBoltsSeatsBrackets
    {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Public so the owning control's constructor and forwarding methods reach both editors;
		/// they stay null until InitializeComponent runs.
		/// </summary>
		public UsrCtrlBoltsSeatBracket UsrCtrlBoltsUpSeatBracket;
		public UsrCtrlBoltsSeatBracket UsrCtrlBoltsDownSeatBracket;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlBoltsSeatsBrackets));
            this.UsrCtrlBoltsUpSeatBracket = new REX.DSteelConnComponents.UsrCtrlBoltsSeatBracket();
            this.UsrCtrlBoltsDownSeatBracket = new REX.DSteelConnComponents.UsrCtrlBoltsSeatBracket();
            this.SuspendLayout();
            // 
            // UsrCtrlBoltsUpSeatBracket
            // 
            resources.ApplyResources(this.UsrCtrlBoltsUpSeatBracket, "UsrCtrlBoltsUpSeatBracket");
            this.UsrCtrlBoltsUpSeatBracket.Name = "UsrCtrlBoltsUpSeatBracket";
            this.UsrCtrlBoltsUpSeatBracket.ThisExtension = null;
            // 
            // UsrCtrlBoltsDownSeatBracket
            // 
            resources.ApplyResources(this.UsrCtrlBoltsDownSeatBracket, "UsrCtrlBoltsDownSeatBracket");
            this.UsrCtrlBoltsDownSeatBracket.Name = "UsrCtrlBoltsDownSeatBracket";
            this.UsrCtrlBoltsDownSeatBracket.ThisExtension = null;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UsrCtrlBoltsDownSeatBracket);
            this.Controls.Add(this.UsrCtrlBoltsUpSeatBracket);
            this.Name = "UsrCtrlBoltsSeatsBrackets";
            this.ResumeLayout(false);

		}
		#endregion
	}
}
