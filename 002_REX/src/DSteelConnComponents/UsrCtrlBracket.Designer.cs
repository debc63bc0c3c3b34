namespace REX.DSteelConnComponents
{
  partial class UsrCtrlBracket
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

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlBracket));
            this.LengthLabel = new System.Windows.Forms.Label();
            this.WidthLabel = new System.Windows.Forms.Label();
            this.ThickLabel = new System.Windows.Forms.Label();
            this.ConnectedLabel = new System.Windows.Forms.Label();
            this.Conn2BeamComboBoxImage = new REX.Common.Engine.Controls.ComboBoxImage();
            this.MaterialLabel = new System.Windows.Forms.Label();
            this.lbEditBox = new REX.Controls.Forms.REXEditBox();
            this.bbEditBox = new REX.Controls.Forms.REXEditBox();
            this.tbEditBox = new REX.Controls.Forms.REXEditBox();
            this.lbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.bbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.tbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.MaterialComboBox = new System.Windows.Forms.ComboBox();
            this.TitleGroupBox = new System.Windows.Forms.GroupBox();
            this.TitleGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // LengthLabel
            // 
            resources.ApplyResources(this.LengthLabel, "LengthLabel");
            this.LengthLabel.Name = "LengthLabel";
            // 
            // WidthLabel
            // 
            resources.ApplyResources(this.WidthLabel, "WidthLabel");
            this.WidthLabel.Name = "WidthLabel";
            // 
            // ThickLabel
            // 
            resources.ApplyResources(this.ThickLabel, "ThickLabel");
            this.ThickLabel.Name = "ThickLabel";
            // 
            // ConnectedLabel
            // 
            resources.ApplyResources(this.ConnectedLabel, "ConnectedLabel");
            this.ConnectedLabel.Name = "ConnectedLabel";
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
            // MaterialLabel
            // 
            resources.ApplyResources(this.MaterialLabel, "MaterialLabel");
            this.MaterialLabel.Name = "MaterialLabel";
            // 
            // lbEditBox
            // 
            this.lbEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.lbEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.lbEditBox.Complex = false;
            this.lbEditBox.ComplexSpaceSeparator = false;
            this.lbEditBox.ComplexUnitOnEnd = false;
            this.lbEditBox.CorrectValue = "";
            this.lbEditBox.DataType = REX.Controls.Common.EControlType.DECIMAL;
            this.lbEditBox.Epsilon = 0D;
            this.lbEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.lbEditBox, "lbEditBox");
            this.lbEditBox.MaxTokens = 0;
            this.lbEditBox.MinTokens = 0;
            this.lbEditBox.Name = "lbEditBox";
            this.lbEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.eSTANDARD;
            this.lbEditBox.OriginalTextOnEnter = true;
            this.lbEditBox.RangeMax = 0D;
            this.lbEditBox.RangeMin = 0D;
            this.lbEditBox.RememberCorrect = true;
            this.lbEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.ROUNDING_1;
            this.lbEditBox.RoundingIncrement = 1E-08D;
            this.lbEditBox.Separator = ".";
            // 
            // bbEditBox
            // 
            this.bbEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.bbEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.bbEditBox.Complex = false;
            this.bbEditBox.ComplexSpaceSeparator = false;
            this.bbEditBox.ComplexUnitOnEnd = false;
            this.bbEditBox.CorrectValue = "";
            this.bbEditBox.DataType = REX.Controls.Common.EControlType.DECIMAL;
            this.bbEditBox.Epsilon = 0D;
            this.bbEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.bbEditBox, "bbEditBox");
            this.bbEditBox.MaxTokens = 0;
            this.bbEditBox.MinTokens = 0;
            this.bbEditBox.Name = "bbEditBox";
            this.bbEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.eSTANDARD;
            this.bbEditBox.OriginalTextOnEnter = true;
            this.bbEditBox.RangeMax = 0D;
            this.bbEditBox.RangeMin = 0D;
            this.bbEditBox.RememberCorrect = true;
            this.bbEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.ROUNDING_1;
            this.bbEditBox.RoundingIncrement = 1E-08D;
            this.bbEditBox.Separator = ".";
            this.bbEditBox.Leave += new System.EventHandler(this.bbEditBox_Leave);
            // 
            // tbEditBox
            // 
            this.tbEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.tbEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.tbEditBox.Complex = false;
            this.tbEditBox.ComplexSpaceSeparator = false;
            this.tbEditBox.ComplexUnitOnEnd = false;
            this.tbEditBox.CorrectValue = "";
            this.tbEditBox.DataType = REX.Controls.Common.EControlType.DECIMAL;
            this.tbEditBox.Epsilon = 0D;
            this.tbEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.tbEditBox, "tbEditBox");
            this.tbEditBox.MaxTokens = 0;
            this.tbEditBox.MinTokens = 0;
            this.tbEditBox.Name = "tbEditBox";
            this.tbEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.eSTANDARD;
            this.tbEditBox.OriginalTextOnEnter = true;
            this.tbEditBox.RangeMax = 0D;
            this.tbEditBox.RangeMin = 0D;
            this.tbEditBox.RememberCorrect = true;
            this.tbEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.ROUNDING_1;
            this.tbEditBox.RoundingIncrement = 1E-08D;
            this.tbEditBox.Separator = ".";
            // 
            // lbIndexLabel
            // 
            this.lbIndexLabel.IndexCoeff = 0.9D;
            this.lbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.lbIndexLabel, "lbIndexLabel");
            this.lbIndexLabel.Name = "lbIndexLabel";
            // 
            // bbIndexLabel
            // 
            this.bbIndexLabel.IndexCoeff = 0.9D;
            this.bbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.bbIndexLabel, "bbIndexLabel");
            this.bbIndexLabel.Name = "bbIndexLabel";
            // 
            // tbIndexLabel
            // 
            this.tbIndexLabel.IndexCoeff = 0.9D;
            this.tbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.tbIndexLabel, "tbIndexLabel");
            this.tbIndexLabel.Name = "tbIndexLabel";
            // 
            // MaterialComboBox
            // 
            this.MaterialComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.MaterialComboBox, "MaterialComboBox");
            this.MaterialComboBox.Name = "MaterialComboBox";
            // 
            // TitleGroupBox
            // 
            this.TitleGroupBox.Controls.Add(this.lbIndexLabel);
            this.TitleGroupBox.Controls.Add(this.MaterialComboBox);
            this.TitleGroupBox.Controls.Add(this.LengthLabel);
            this.TitleGroupBox.Controls.Add(this.tbIndexLabel);
            this.TitleGroupBox.Controls.Add(this.WidthLabel);
            this.TitleGroupBox.Controls.Add(this.bbIndexLabel);
            this.TitleGroupBox.Controls.Add(this.ThickLabel);
            this.TitleGroupBox.Controls.Add(this.ConnectedLabel);
            this.TitleGroupBox.Controls.Add(this.tbEditBox);
            this.TitleGroupBox.Controls.Add(this.Conn2BeamComboBoxImage);
            this.TitleGroupBox.Controls.Add(this.bbEditBox);
            this.TitleGroupBox.Controls.Add(this.MaterialLabel);
            this.TitleGroupBox.Controls.Add(this.lbEditBox);
            resources.ApplyResources(this.TitleGroupBox, "TitleGroupBox");
            this.TitleGroupBox.Name = "TitleGroupBox";
            this.TitleGroupBox.TabStop = false;
            // 
            // UsrCtrlBracket
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TitleGroupBox);
            this.Name = "UsrCtrlBracket";
            this.TitleGroupBox.ResumeLayout(false);
            this.TitleGroupBox.PerformLayout();
            this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Label LengthLabel;
    private System.Windows.Forms.Label WidthLabel;
    private System.Windows.Forms.Label ThickLabel;
    private System.Windows.Forms.Label ConnectedLabel;
    private Common.Engine.Controls.ComboBoxImage Conn2BeamComboBoxImage;
    private System.Windows.Forms.Label MaterialLabel;
    private Controls.Forms.REXEditBox lbEditBox;
    private Controls.Forms.REXEditBox bbEditBox;
    private Controls.Forms.REXEditBox tbEditBox;
    private Common.Engine.Controls.REXIndexLabel lbIndexLabel;
    private Common.Engine.Controls.REXIndexLabel bbIndexLabel;
    private Common.Engine.Controls.REXIndexLabel tbIndexLabel;
    private System.Windows.Forms.ComboBox MaterialComboBox;
    private System.Windows.Forms.GroupBox TitleGroupBox;
  }
}
