namespace REX.DSteelConnComponents
{
    partial class UsrCtrlStiffener
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose( bool disposing )
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( UsrCtrlStiffener ) );
            this.TittleGroupBox = new System.Windows.Forms.GroupBox();
            this.infoLabel = new System.Windows.Forms.Label();
            this.CutsGroupBox = new System.Windows.Forms.GroupBox();
            this.l1sIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.csIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.CutEdgeLabel = new System.Windows.Forms.Label();
            this.csEditBox = new REX.Controls.Forms.REXEditBox();
            this.l1sEditBox = new REX.Controls.Forms.REXEditBox();
            this.CutsLengthLabel = new System.Windows.Forms.Label();
            this.CutLowLabel = new System.Windows.Forms.Label();
            this.CutUpLabel = new System.Windows.Forms.Label();
            this.h2sEditBox = new REX.Controls.Forms.REXEditBox();
            this.h2sIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.h1sEditBox = new REX.Controls.Forms.REXEditBox();
            this.h1sIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.MaterialComboBox = new System.Windows.Forms.ComboBox();
            this.MaterialLabel = new System.Windows.Forms.Label();
            this.tsEditBox = new REX.Controls.Forms.REXEditBox();
            this.lsEditBox = new REX.Controls.Forms.REXEditBox();
            this.ThickLabel = new System.Windows.Forms.Label();
            this.LengthLabel = new System.Windows.Forms.Label();
            this.Conn2BeamLabel = new System.Windows.Forms.Label();
            this.tsIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.Conn2BeamComboBoxImage = new REX.Common.Engine.Controls.ComboBoxImage();
            this.lsIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.TittleGroupBox.SuspendLayout();
            this.CutsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // TittleGroupBox
            // 
            this.TittleGroupBox.Controls.Add( this.infoLabel );
            this.TittleGroupBox.Controls.Add( this.CutsGroupBox );
            this.TittleGroupBox.Controls.Add( this.MaterialComboBox );
            this.TittleGroupBox.Controls.Add( this.MaterialLabel );
            this.TittleGroupBox.Controls.Add( this.tsEditBox );
            this.TittleGroupBox.Controls.Add( this.lsEditBox );
            this.TittleGroupBox.Controls.Add( this.ThickLabel );
            this.TittleGroupBox.Controls.Add( this.LengthLabel );
            this.TittleGroupBox.Controls.Add( this.Conn2BeamLabel );
            this.TittleGroupBox.Controls.Add( this.tsIndexLabel );
            this.TittleGroupBox.Controls.Add( this.Conn2BeamComboBoxImage );
            this.TittleGroupBox.Controls.Add( this.lsIndexLabel );
            resources.ApplyResources( this.TittleGroupBox, "TittleGroupBox" );
            this.TittleGroupBox.Name = "TittleGroupBox";
            this.TittleGroupBox.TabStop = false;
            // 
            // infoLabel
            // 
            resources.ApplyResources( this.infoLabel, "infoLabel" );
            this.infoLabel.Name = "infoLabel";
            // 
            // CutsGroupBox
            // 
            this.CutsGroupBox.Controls.Add( this.l1sIndexLabel );
            this.CutsGroupBox.Controls.Add( this.csIndexLabel );
            this.CutsGroupBox.Controls.Add( this.CutEdgeLabel );
            this.CutsGroupBox.Controls.Add( this.csEditBox );
            this.CutsGroupBox.Controls.Add( this.l1sEditBox );
            this.CutsGroupBox.Controls.Add( this.CutsLengthLabel );
            this.CutsGroupBox.Controls.Add( this.CutLowLabel );
            this.CutsGroupBox.Controls.Add( this.CutUpLabel );
            this.CutsGroupBox.Controls.Add( this.h2sEditBox );
            this.CutsGroupBox.Controls.Add( this.h2sIndexLabel );
            this.CutsGroupBox.Controls.Add( this.h1sEditBox );
            this.CutsGroupBox.Controls.Add( this.h1sIndexLabel );
            resources.ApplyResources( this.CutsGroupBox, "CutsGroupBox" );
            this.CutsGroupBox.Name = "CutsGroupBox";
            this.CutsGroupBox.TabStop = false;
            // 
            // l1sIndexLabel
            // 
            this.l1sIndexLabel.IndexCoeff = 0.9;
            this.l1sIndexLabel.LeftAlign = false;
            resources.ApplyResources( this.l1sIndexLabel, "l1sIndexLabel" );
            this.l1sIndexLabel.Name = "l1sIndexLabel";
            // 
            // csIndexLabel
            // 
            this.csIndexLabel.IndexCoeff = 0.9;
            this.csIndexLabel.LeftAlign = false;
            resources.ApplyResources( this.csIndexLabel, "csIndexLabel" );
            this.csIndexLabel.Name = "csIndexLabel";
            // 
            // CutEdgeLabel
            // 
            resources.ApplyResources( this.CutEdgeLabel, "CutEdgeLabel" );
            this.CutEdgeLabel.Name = "CutEdgeLabel";
            // 
            // csEditBox
            // 
            ((System.Windows.Forms.Control)this.csEditBox).BackColor = System.Drawing.SystemColors.Window;
            this.csEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.csEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.csEditBox.Complex = false;
            this.csEditBox.ComplexSeparator = ",";
            this.csEditBox.ComplexSpaceSeparator = false;
            this.csEditBox.ComplexUnitOnEnd = false;
            this.csEditBox.CorrectValue = "";
            this.csEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.csEditBox.Epsilon = 0D;
            this.csEditBox.InvalidCharacters = "";
            resources.ApplyResources( this.csEditBox, "csEditBox" );
            this.csEditBox.MaxTokens = 0;
            this.csEditBox.MinTokens = 0;
            ((System.Windows.Forms.Control)this.csEditBox).Name = "csEditBox";
            this.csEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OnDisableDisabled;
            this.csEditBox.OriginalTextOnEnter = true;
            this.csEditBox.RangeMax = 0D;
            this.csEditBox.RangeMin = 0D;
            this.csEditBox.RememberCorrect = true;
            this.csEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.csEditBox.RoundingIncrement = 1E-08;
            this.csEditBox.Separator = ".";
            // 
            // l1sEditBox
            // 
            ((System.Windows.Forms.Control)this.l1sEditBox).BackColor = System.Drawing.SystemColors.Window;
            this.l1sEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.l1sEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.l1sEditBox.Complex = false;
            this.l1sEditBox.ComplexSeparator = ",";
            this.l1sEditBox.ComplexSpaceSeparator = false;
            this.l1sEditBox.ComplexUnitOnEnd = false;
            this.l1sEditBox.CorrectValue = "";
            this.l1sEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.l1sEditBox.Epsilon = 0D;
            this.l1sEditBox.InvalidCharacters = "";
            resources.ApplyResources( this.l1sEditBox, "l1sEditBox" );
            this.l1sEditBox.MaxTokens = 0;
            this.l1sEditBox.MinTokens = 0;
            ((System.Windows.Forms.Control)this.l1sEditBox).Name = "l1sEditBox";
            this.l1sEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OnDisableDisabled;
            this.l1sEditBox.OriginalTextOnEnter = true;
            this.l1sEditBox.RangeMax = 0D;
            this.l1sEditBox.RangeMin = 0D;
            this.l1sEditBox.RememberCorrect = true;
            this.l1sEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.l1sEditBox.RoundingIncrement = 1E-08;
            this.l1sEditBox.Separator = ".";
            // 
            // CutsLengthLabel
            // 
            resources.ApplyResources( this.CutsLengthLabel, "CutsLengthLabel" );
            this.CutsLengthLabel.Name = "CutsLengthLabel";
            // 
            // CutLowLabel
            // 
            resources.ApplyResources( this.CutLowLabel, "CutLowLabel" );
            this.CutLowLabel.Name = "CutLowLabel";
            // 
            // CutUpLabel
            // 
            resources.ApplyResources( this.CutUpLabel, "CutUpLabel" );
            this.CutUpLabel.Name = "CutUpLabel";
            // 
            // h2sEditBox
            // 
            ((System.Windows.Forms.Control)this.h2sEditBox).BackColor = System.Drawing.SystemColors.Window;
            this.h2sEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.h2sEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.h2sEditBox.Complex = false;
            this.h2sEditBox.ComplexSeparator = ",";
            this.h2sEditBox.ComplexSpaceSeparator = false;
            this.h2sEditBox.ComplexUnitOnEnd = false;
            this.h2sEditBox.CorrectValue = "";
            this.h2sEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.h2sEditBox.Epsilon = 0D;
            this.h2sEditBox.InvalidCharacters = "";
            resources.ApplyResources( this.h2sEditBox, "h2sEditBox" );
            this.h2sEditBox.MaxTokens = 0;
            this.h2sEditBox.MinTokens = 0;
            ((System.Windows.Forms.Control)this.h2sEditBox).Name = "h2sEditBox";
            this.h2sEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OnDisableDisabled;
            this.h2sEditBox.OriginalTextOnEnter = true;
            this.h2sEditBox.RangeMax = 0D;
            this.h2sEditBox.RangeMin = 0D;
            this.h2sEditBox.RememberCorrect = true;
            this.h2sEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.h2sEditBox.RoundingIncrement = 1E-08;
            this.h2sEditBox.Separator = ".";
            ((System.Windows.Forms.Control)this.h2sEditBox).Leave += new System.EventHandler( this.h2sEditBox_Leave );
            // 
            // h2sIndexLabel
            // 
            this.h2sIndexLabel.IndexCoeff = 0.9;
            this.h2sIndexLabel.LeftAlign = false;
            resources.ApplyResources( this.h2sIndexLabel, "h2sIndexLabel" );
            this.h2sIndexLabel.Name = "h2sIndexLabel";
            // 
            // h1sEditBox
            // 
            ((System.Windows.Forms.Control)this.h1sEditBox).BackColor = System.Drawing.SystemColors.Window;
            this.h1sEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.h1sEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.h1sEditBox.Complex = false;
            this.h1sEditBox.ComplexSeparator = ",";
            this.h1sEditBox.ComplexSpaceSeparator = false;
            this.h1sEditBox.ComplexUnitOnEnd = false;
            this.h1sEditBox.CorrectValue = "";
            this.h1sEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.h1sEditBox.Epsilon = 0D;
            this.h1sEditBox.InvalidCharacters = "";
            resources.ApplyResources( this.h1sEditBox, "h1sEditBox" );
            this.h1sEditBox.MaxTokens = 0;
            this.h1sEditBox.MinTokens = 0;
            ((System.Windows.Forms.Control)this.h1sEditBox).Name = "h1sEditBox";
            this.h1sEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OnDisableDisabled;
            this.h1sEditBox.OriginalTextOnEnter = true;
            this.h1sEditBox.RangeMax = 0D;
            this.h1sEditBox.RangeMin = 0D;
            this.h1sEditBox.RememberCorrect = true;
            this.h1sEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.h1sEditBox.RoundingIncrement = 1E-08;
            this.h1sEditBox.Separator = ".";
            ((System.Windows.Forms.Control)this.h1sEditBox).Leave += new System.EventHandler( this.h1sEditBox_Leave );
            // 
            // h1sIndexLabel
            // 
            this.h1sIndexLabel.IndexCoeff = 0.9;
            this.h1sIndexLabel.LeftAlign = false;
            resources.ApplyResources( this.h1sIndexLabel, "h1sIndexLabel" );
            this.h1sIndexLabel.Name = "h1sIndexLabel";
            // 
            // MaterialComboBox
            // 
            this.MaterialComboBox.FormattingEnabled = true;
            resources.ApplyResources( this.MaterialComboBox, "MaterialComboBox" );
            this.MaterialComboBox.Name = "MaterialComboBox";
            // 
            // MaterialLabel
            // 
            resources.ApplyResources( this.MaterialLabel, "MaterialLabel" );
            this.MaterialLabel.Name = "MaterialLabel";
            // 
            // tsEditBox
            // 
            ((System.Windows.Forms.Control)this.tsEditBox).BackColor = System.Drawing.SystemColors.Window;
            this.tsEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.tsEditBox.Complex = false;
            this.tsEditBox.ComplexSeparator = ",";
            this.tsEditBox.ComplexSpaceSeparator = false;
            this.tsEditBox.ComplexUnitOnEnd = false;
            this.tsEditBox.CorrectValue = "";
            this.tsEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.tsEditBox.Epsilon = 0D;
            this.tsEditBox.InvalidCharacters = "";
            resources.ApplyResources( this.tsEditBox, "tsEditBox" );
            this.tsEditBox.MaxTokens = 0;
            this.tsEditBox.MinTokens = 0;
            ((System.Windows.Forms.Control)this.tsEditBox).Name = "tsEditBox";
            this.tsEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OnDisableDisabled;
            this.tsEditBox.OriginalTextOnEnter = true;
            this.tsEditBox.RangeMax = 0D;
            this.tsEditBox.RangeMin = 0D;
            this.tsEditBox.RememberCorrect = true;
            this.tsEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.tsEditBox.RoundingIncrement = 1E-08;
            this.tsEditBox.Separator = ".";
            // 
            // lsEditBox
            // 
            ((System.Windows.Forms.Control)this.lsEditBox).BackColor = System.Drawing.SystemColors.Window;
            this.lsEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.lsEditBox.Complex = false;
            this.lsEditBox.ComplexSeparator = ",";
            this.lsEditBox.ComplexSpaceSeparator = false;
            this.lsEditBox.ComplexUnitOnEnd = false;
            this.lsEditBox.CorrectValue = "";
            this.lsEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.lsEditBox.Epsilon = 0D;
            this.lsEditBox.InvalidCharacters = "";
            resources.ApplyResources( this.lsEditBox, "lsEditBox" );
            this.lsEditBox.MaxTokens = 0;
            this.lsEditBox.MinTokens = 0;
            ((System.Windows.Forms.Control)this.lsEditBox).Name = "lsEditBox";
            this.lsEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OnDisableDisabled;
            this.lsEditBox.OriginalTextOnEnter = true;
            this.lsEditBox.RangeMax = 0D;
            this.lsEditBox.RangeMin = 0D;
            this.lsEditBox.RememberCorrect = true;
            this.lsEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.lsEditBox.RoundingIncrement = 1E-08;
            this.lsEditBox.Separator = ".";
            // 
            // ThickLabel
            // 
            resources.ApplyResources( this.ThickLabel, "ThickLabel" );
            this.ThickLabel.Name = "ThickLabel";
            // 
            // LengthLabel
            // 
            resources.ApplyResources( this.LengthLabel, "LengthLabel" );
            this.LengthLabel.Name = "LengthLabel";
            // 
            // Conn2BeamLabel
            // 
            resources.ApplyResources( this.Conn2BeamLabel, "Conn2BeamLabel" );
            this.Conn2BeamLabel.Name = "Conn2BeamLabel";
            // 
            // tsIndexLabel
            // 
            this.tsIndexLabel.IndexCoeff = 0.9;
            this.tsIndexLabel.LeftAlign = false;
            resources.ApplyResources( this.tsIndexLabel, "tsIndexLabel" );
            this.tsIndexLabel.Name = "tsIndexLabel";
            // 
            // Conn2BeamComboBoxImage
            // 
            this.Conn2BeamComboBoxImage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.Conn2BeamComboBoxImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Conn2BeamComboBoxImage.FormattingEnabled = true;
            resources.ApplyResources( this.Conn2BeamComboBoxImage, "Conn2BeamComboBoxImage" );
            this.Conn2BeamComboBoxImage.Name = "Conn2BeamComboBoxImage";
            this.Conn2BeamComboBoxImage.SelectedIndexChanged += new System.EventHandler( this.Conn2BeamComboBoxImage_SelectedIndexChanged );
            // 
            // lsIndexLabel
            // 
            this.lsIndexLabel.IndexCoeff = 0.9;
            this.lsIndexLabel.LeftAlign = false;
            resources.ApplyResources( this.lsIndexLabel, "lsIndexLabel" );
            this.lsIndexLabel.Name = "lsIndexLabel";
            // 
            // UsrCtrlStiffener
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.TittleGroupBox );
            this.Name = "UsrCtrlStiffener";
            this.VisibleChanged += new System.EventHandler( this.UsrCtrlStiffener_VisibleChanged );
            this.TittleGroupBox.ResumeLayout( false );
            this.TittleGroupBox.PerformLayout();
            this.CutsGroupBox.ResumeLayout( false );
            this.CutsGroupBox.PerformLayout();
            this.ResumeLayout( false );
        }

        private System.Windows.Forms.GroupBox TittleGroupBox;
        private System.Windows.Forms.Label ThickLabel;
        private System.Windows.Forms.Label LengthLabel;
        private System.Windows.Forms.Label Conn2BeamLabel;
        private REX.Common.Engine.Controls.REXIndexLabel tsIndexLabel;
        private REX.Common.Engine.Controls.ComboBoxImage Conn2BeamComboBoxImage;
        private REX.Common.Engine.Controls.REXIndexLabel lsIndexLabel;
        private System.Windows.Forms.GroupBox CutsGroupBox;
        private REX.Controls.Forms.REXEditBox h1sEditBox;
        private REX.Controls.Forms.REXEditBox h2sEditBox;
        private REX.Controls.Forms.REXEditBox csEditBox;
        private REX.Controls.Forms.REXEditBox l1sEditBox;
        private REX.Common.Engine.Controls.REXIndexLabel h2sIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel h1sIndexLabel;
        private System.Windows.Forms.ComboBox MaterialComboBox;
        private System.Windows.Forms.Label MaterialLabel;
        private REX.Controls.Forms.REXEditBox tsEditBox;
        private REX.Controls.Forms.REXEditBox lsEditBox;
        private REX.Common.Engine.Controls.REXIndexLabel l1sIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel csIndexLabel;
        private System.Windows.Forms.Label CutEdgeLabel;
        private System.Windows.Forms.Label CutsLengthLabel;
        private System.Windows.Forms.Label CutLowLabel;
        private System.Windows.Forms.Label CutUpLabel;
        private System.Windows.Forms.Label infoLabel;
    }
}
