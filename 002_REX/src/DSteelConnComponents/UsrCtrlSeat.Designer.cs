namespace REX.DSteelConnComponents
{
    partial class UsrCtrlSeat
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlSeat));
            this.TittleGroupBox = new System.Windows.Forms.GroupBox();
            this.profilePanel = new System.Windows.Forms.Panel();
            this.existCheckBox = new System.Windows.Forms.CheckBox();
            this.sideLabel = new System.Windows.Forms.Label();
            this.PositionComboBoxImage = new REX.Common.Engine.Controls.ComboBoxImage();
            this.PositionLabel = new System.Windows.Forms.Label();
            this.ConnectedGroupBox = new System.Windows.Forms.GroupBox();
            this.Conn2BeamComboBoxImage = new REX.Common.Engine.Controls.ComboBoxImage();
            this.Conn2MainComboBoxImage = new REX.Common.Engine.Controls.ComboBoxImage();
            this.Conn2BeamLabel = new System.Windows.Forms.Label();
            this.Conn2MainLabel = new System.Windows.Forms.Label();
            this.lsIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.lsEditBox = new REX.Controls.Forms.REXEditBox();
            this.LengthLabel = new System.Windows.Forms.Label();
            this.TittleGroupBox.SuspendLayout();
            this.ConnectedGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // TittleGroupBox
            // 
            this.TittleGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.TittleGroupBox.Controls.Add(this.profilePanel);
            this.TittleGroupBox.Controls.Add(this.existCheckBox);
            this.TittleGroupBox.Controls.Add(this.sideLabel);
            this.TittleGroupBox.Controls.Add(this.PositionComboBoxImage);
            this.TittleGroupBox.Controls.Add(this.PositionLabel);
            this.TittleGroupBox.Controls.Add(this.ConnectedGroupBox);
            this.TittleGroupBox.Controls.Add(this.lsIndexLabel);
            this.TittleGroupBox.Controls.Add(this.lsEditBox);
            this.TittleGroupBox.Controls.Add(this.LengthLabel);
            resources.ApplyResources(this.TittleGroupBox, "TittleGroupBox");
            this.TittleGroupBox.Name = "TittleGroupBox";
            this.TittleGroupBox.TabStop = false;
            // 
            // profilePanel
            // 
            resources.ApplyResources(this.profilePanel, "profilePanel");
            this.profilePanel.Name = "profilePanel";
            // 
            // existCheckBox
            // 
            resources.ApplyResources(this.existCheckBox, "existCheckBox");
            this.existCheckBox.Name = "existCheckBox";
            this.existCheckBox.UseVisualStyleBackColor = true;
            this.existCheckBox.CheckedChanged += new System.EventHandler(this.existCheckBox_CheckedChanged);
            // 
            // sideLabel
            // 
            resources.ApplyResources(this.sideLabel, "sideLabel");
            this.sideLabel.Name = "sideLabel";
            // 
            // PositionComboBoxImage
            // 
            this.PositionComboBoxImage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.PositionComboBoxImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PositionComboBoxImage.FormattingEnabled = true;
            resources.ApplyResources(this.PositionComboBoxImage, "PositionComboBoxImage");
            this.PositionComboBoxImage.Name = "PositionComboBoxImage";
            this.PositionComboBoxImage.SelectedIndexChanged += new System.EventHandler(this.PositionComboBoxImage_SelectedIndexChanged);
            // 
            // PositionLabel
            // 
            resources.ApplyResources(this.PositionLabel, "PositionLabel");
            this.PositionLabel.Name = "PositionLabel";
            // 
            // ConnectedGroupBox
            // 
            this.ConnectedGroupBox.Controls.Add(this.Conn2BeamComboBoxImage);
            this.ConnectedGroupBox.Controls.Add(this.Conn2MainComboBoxImage);
            this.ConnectedGroupBox.Controls.Add(this.Conn2BeamLabel);
            this.ConnectedGroupBox.Controls.Add(this.Conn2MainLabel);
            resources.ApplyResources(this.ConnectedGroupBox, "ConnectedGroupBox");
            this.ConnectedGroupBox.Name = "ConnectedGroupBox";
            this.ConnectedGroupBox.TabStop = false;
            // 
            // Conn2BeamComboBoxImage
            // 
            this.Conn2BeamComboBoxImage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.Conn2BeamComboBoxImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Conn2BeamComboBoxImage.FormattingEnabled = true;
            resources.ApplyResources(this.Conn2BeamComboBoxImage, "Conn2BeamComboBoxImage");
            this.Conn2BeamComboBoxImage.Name = "Conn2BeamComboBoxImage";
            this.Conn2BeamComboBoxImage.SelectedIndexChanged += new System.EventHandler(this.Conn2BeamComboBoxImage_SelectedIndexChanged);
            // 
            // Conn2MainComboBoxImage
            // 
            this.Conn2MainComboBoxImage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.Conn2MainComboBoxImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Conn2MainComboBoxImage.FormattingEnabled = true;
            resources.ApplyResources(this.Conn2MainComboBoxImage, "Conn2MainComboBoxImage");
            this.Conn2MainComboBoxImage.Name = "Conn2MainComboBoxImage";
            this.Conn2MainComboBoxImage.SelectedIndexChanged += new System.EventHandler(this.Conn2MainComboBoxImage_SelectedIndexChanged);
            // 
            // Conn2BeamLabel
            // 
            resources.ApplyResources(this.Conn2BeamLabel, "Conn2BeamLabel");
            this.Conn2BeamLabel.Name = "Conn2BeamLabel";
            // 
            // Conn2MainLabel
            // 
            resources.ApplyResources(this.Conn2MainLabel, "Conn2MainLabel");
            this.Conn2MainLabel.Name = "Conn2MainLabel";
            // 
            // lsIndexLabel
            // 
            this.lsIndexLabel.IndexCoeff = 0.9;
            this.lsIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.lsIndexLabel, "lsIndexLabel");
            this.lsIndexLabel.Name = "lsIndexLabel";
            // 
            // lsEditBox
            // 
            this.lsEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.lsEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.lsEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.lsEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.lsEditBox.Complex = false;
            this.lsEditBox.ComplexSeparator = ",";
            this.lsEditBox.ComplexSpaceSeparator = false;
            this.lsEditBox.ComplexUnitOnEnd = false;
            this.lsEditBox.CorrectValue = "";
            this.lsEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.lsEditBox.Epsilon = 0D;
            this.lsEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.lsEditBox, "lsEditBox");
            this.lsEditBox.MaxTokens = 0;
            this.lsEditBox.MinTokens = 0;
            this.lsEditBox.Name = "lsEditBox";
            this.lsEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
            this.lsEditBox.OriginalTextOnEnter = true;
            this.lsEditBox.RangeMax = 0D;
            this.lsEditBox.RangeMin = 0D;
            this.lsEditBox.RememberCorrect = true;
            this.lsEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.lsEditBox.RoundingIncrement = 1E-08;
            this.lsEditBox.Separator = ".";
            this.lsEditBox.Leave += new System.EventHandler(this.lsEditBox_Leave);
            // 
            // LengthLabel
            // 
            resources.ApplyResources(this.LengthLabel, "LengthLabel");
            this.LengthLabel.Name = "LengthLabel";
            // 
            // UsrCtrlSeat
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TittleGroupBox);
            this.Name = "UsrCtrlSeat";
            this.VisibleChanged += new System.EventHandler(this.UsrCtrlSeat_VisibleChanged);
            this.TittleGroupBox.ResumeLayout(false);
            this.TittleGroupBox.PerformLayout();
            this.ConnectedGroupBox.ResumeLayout(false);
            this.ConnectedGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox TittleGroupBox;
        private REX.Controls.Forms.REXEditBox lsEditBox;
        private System.Windows.Forms.Label LengthLabel;
        private REX.Common.Engine.Controls.REXIndexLabel lsIndexLabel;
        private System.Windows.Forms.GroupBox ConnectedGroupBox;
        private System.Windows.Forms.Label PositionLabel;
        private System.Windows.Forms.Label Conn2BeamLabel;
        private System.Windows.Forms.Label Conn2MainLabel;
        private REX.Common.Engine.Controls.ComboBoxImage PositionComboBoxImage;
        private REX.Common.Engine.Controls.ComboBoxImage Conn2BeamComboBoxImage;
        private REX.Common.Engine.Controls.ComboBoxImage Conn2MainComboBoxImage;
        private System.Windows.Forms.Label sideLabel;
        private System.Windows.Forms.CheckBox existCheckBox;
        private System.Windows.Forms.Panel profilePanel;
    }
}
