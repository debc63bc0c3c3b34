namespace REX.DSteelConnGussBracing.Resources.Dialogs
{
	partial class UsrCtrlBars
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlBars));
			this.pictureBox = new REX.Controls.Forms.REXPictureBox();
			this.PositionLabel = new System.Windows.Forms.Label();
			this.OffsetLabel = new System.Windows.Forms.Label();
			this.AngleLabel = new System.Windows.Forms.Label();
			this.RadiusLabel = new System.Windows.Forms.Label();
			this.WebThickLabel = new System.Windows.Forms.Label();
			this.FlangeThickLabel = new System.Windows.Forms.Label();
			this.WidthLabel = new System.Windows.Forms.Label();
			this.HeightLabel = new System.Windows.Forms.Label();
			this.MaterialLabel = new System.Windows.Forms.Label();
			this.ProfileLabel = new System.Windows.Forms.Label();
			this.NumberLabel = new System.Windows.Forms.Label();
			this.rightGroupBox = new System.Windows.Forms.GroupBox();
			this.usrCtrlBarRight = new REX.DSteelConnGussComponents.UsrCtrlBarNew();
			this.leftGroupBox = new System.Windows.Forms.GroupBox();
			this.usrCtrlBarLeft = new REX.DSteelConnGussComponents.UsrCtrlBarNew();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.rightGroupBox.SuspendLayout();
			this.leftGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.pictureBox, "pictureBox");
			this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.TabStop = false;
			// 
			// PositionLabel
			// 
			resources.ApplyResources(this.PositionLabel, "PositionLabel");
			this.PositionLabel.Name = "PositionLabel";
			// 
			// OffsetLabel
			// 
			resources.ApplyResources(this.OffsetLabel, "OffsetLabel");
			this.OffsetLabel.Name = "OffsetLabel";
			// 
			// AngleLabel
			// 
			resources.ApplyResources(this.AngleLabel, "AngleLabel");
			this.AngleLabel.Name = "AngleLabel";
			// 
			// RadiusLabel
			// 
			resources.ApplyResources(this.RadiusLabel, "RadiusLabel");
			this.RadiusLabel.Name = "RadiusLabel";
			// 
			// WebThickLabel
			// 
			resources.ApplyResources(this.WebThickLabel, "WebThickLabel");
			this.WebThickLabel.Name = "WebThickLabel";
			// 
			// FlangeThickLabel
			// 
			resources.ApplyResources(this.FlangeThickLabel, "FlangeThickLabel");
			this.FlangeThickLabel.Name = "FlangeThickLabel";
			// 
			// WidthLabel
			// 
			resources.ApplyResources(this.WidthLabel, "WidthLabel");
			this.WidthLabel.Name = "WidthLabel";
			// 
			// HeightLabel
			// 
			resources.ApplyResources(this.HeightLabel, "HeightLabel");
			this.HeightLabel.Name = "HeightLabel";
			// 
			// MaterialLabel
			// 
			resources.ApplyResources(this.MaterialLabel, "MaterialLabel");
			this.MaterialLabel.Name = "MaterialLabel";
			// 
			// ProfileLabel
			// 
			resources.ApplyResources(this.ProfileLabel, "ProfileLabel");
			this.ProfileLabel.Name = "ProfileLabel";
			// 
			// NumberLabel
			// 
			resources.ApplyResources(this.NumberLabel, "NumberLabel");
			this.NumberLabel.Name = "NumberLabel";
			// 
			// rightGroupBox
			// 
			this.rightGroupBox.Controls.Add(this.usrCtrlBarRight);
			resources.ApplyResources(this.rightGroupBox, "rightGroupBox");
			this.rightGroupBox.Name = "rightGroupBox";
			this.rightGroupBox.TabStop = false;
			// 
			// usrCtrlBarRight
			// 
			this.usrCtrlBarRight.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.usrCtrlBarRight, "usrCtrlBarRight");
			this.usrCtrlBarRight.Name = "usrCtrlBarRight";
			this.usrCtrlBarRight.ThisExtension = null;
			// 
			// leftGroupBox
			// 
			this.leftGroupBox.Controls.Add(this.usrCtrlBarLeft);
			resources.ApplyResources(this.leftGroupBox, "leftGroupBox");
			this.leftGroupBox.Name = "leftGroupBox";
			this.leftGroupBox.TabStop = false;
			// 
			// usrCtrlBarLeft
			// 
			this.usrCtrlBarLeft.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.usrCtrlBarLeft, "usrCtrlBarLeft");
			this.usrCtrlBarLeft.Name = "usrCtrlBarLeft";
			this.usrCtrlBarLeft.ThisExtension = null;
			// 
			// UsrCtrlBars
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rightGroupBox);
			this.Controls.Add(this.leftGroupBox);
			this.Controls.Add(this.PositionLabel);
			this.Controls.Add(this.OffsetLabel);
			this.Controls.Add(this.AngleLabel);
			this.Controls.Add(this.RadiusLabel);
			this.Controls.Add(this.WebThickLabel);
			this.Controls.Add(this.FlangeThickLabel);
			this.Controls.Add(this.WidthLabel);
			this.Controls.Add(this.HeightLabel);
			this.Controls.Add(this.MaterialLabel);
			this.Controls.Add(this.ProfileLabel);
			this.Controls.Add(this.NumberLabel);
			this.Controls.Add(this.pictureBox);
			this.Name = "UsrCtrlBars";
			this.VisibleChanged += new System.EventHandler(this.UsrCtrlBars_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.rightGroupBox.ResumeLayout(false);
			this.leftGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private REX.Controls.Forms.REXPictureBox pictureBox;
		private System.Windows.Forms.Label PositionLabel;
		private System.Windows.Forms.Label OffsetLabel;
		private System.Windows.Forms.Label AngleLabel;
		private System.Windows.Forms.Label RadiusLabel;
		private System.Windows.Forms.Label WebThickLabel;
		private System.Windows.Forms.Label FlangeThickLabel;
		private System.Windows.Forms.Label WidthLabel;
		private System.Windows.Forms.Label HeightLabel;
		private System.Windows.Forms.Label MaterialLabel;
		private System.Windows.Forms.Label ProfileLabel;
		private System.Windows.Forms.Label NumberLabel;
		private System.Windows.Forms.GroupBox rightGroupBox;
		private System.Windows.Forms.GroupBox leftGroupBox;
		private DSteelConnGussComponents.UsrCtrlBarNew usrCtrlBarRight;
		private DSteelConnGussComponents.UsrCtrlBarNew usrCtrlBarLeft;
	}
}
