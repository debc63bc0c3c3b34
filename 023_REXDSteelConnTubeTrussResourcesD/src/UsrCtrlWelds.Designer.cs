using System.ComponentModel;

namespace REX.DSteelConnTubeTruss.Resources.Dialogs {
    partial class UsrCtrlWelds
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::REX.DSteelConnTubeTruss.Resources.Dialogs.UsrCtrlWelds));
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.WeldsGroupBox = new global::System.Windows.Forms.GroupBox();
            this.a3IndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
            this.a2IndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
            this.a1IndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
            this.a3EditBox = new REX.Controls.Forms.REXEditBox();
            this.label3 = new global::System.Windows.Forms.Label();
            this.a2EditBox = new REX.Controls.Forms.REXEditBox();
            this.label2 = new global::System.Windows.Forms.Label();
            this.DiagonalLeftLabel = new global::System.Windows.Forms.Label();
            this.a1EditBox = new REX.Controls.Forms.REXEditBox();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.WeldsGroupBox.SuspendLayout();
            base.SuspendLayout();
            this.pictureBox.BackColor = global::System.Drawing.Color.White;
            this.pictureBox.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            this.WeldsGroupBox.Controls.Add(this.a3IndexLabel);
            this.WeldsGroupBox.Controls.Add(this.a2IndexLabel);
            this.WeldsGroupBox.Controls.Add(this.a1IndexLabel);
            this.WeldsGroupBox.Controls.Add(this.a3EditBox);
            this.WeldsGroupBox.Controls.Add(this.label3);
            this.WeldsGroupBox.Controls.Add(this.a2EditBox);
            this.WeldsGroupBox.Controls.Add(this.label2);
            this.WeldsGroupBox.Controls.Add(this.DiagonalLeftLabel);
            this.WeldsGroupBox.Controls.Add(this.a1EditBox);
            resources.ApplyResources(this.WeldsGroupBox, "WeldsGroupBox");
            this.WeldsGroupBox.Name = "WeldsGroupBox";
            this.WeldsGroupBox.TabStop = false;
            this.a3IndexLabel.IndexCoeff = 0.9;
            this.a3IndexLabel.LeftAlign = false;
            resources.ApplyResources(this.a3IndexLabel, "a3IndexLabel");
            this.a3IndexLabel.Name = "a3IndexLabel";
            this.a2IndexLabel.IndexCoeff = 0.9;
            this.a2IndexLabel.LeftAlign = false;
            resources.ApplyResources(this.a2IndexLabel, "a2IndexLabel");
            this.a2IndexLabel.Name = "a2IndexLabel";
            this.a1IndexLabel.IndexCoeff = 0.9;
            this.a1IndexLabel.LeftAlign = false;
            resources.ApplyResources(this.a1IndexLabel, "a1IndexLabel");
            this.a1IndexLabel.Name = "a1IndexLabel";
            this.a3EditBox.BackColor = global::System.Drawing.SystemColors.Window;
            this.a3EditBox.ColorBackgroundDisabled = global::System.Drawing.Color.LightGray;
            this.a3EditBox.Complex = false;
            this.a3EditBox.ComplexSpaceSeparator = false;
            this.a3EditBox.ComplexUnitOnEnd = false;
            this.a3EditBox.CorrectValue = "";
            this.a3EditBox.DataType = REX.Controls.Common.EControlType.Real;
            this.a3EditBox.Epsilon = 0.0;
            this.a3EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.a3EditBox, "a3EditBox");
            this.a3EditBox.MaxTokens = 0;
            this.a3EditBox.MinTokens = 0;
            this.a3EditBox.Name = "a3EditBox";
            this.a3EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ContinueDisplay;
            this.a3EditBox.OriginalTextOnEnter = true;
            this.a3EditBox.RangeMax = 0.0;
            this.a3EditBox.RangeMin = 0.0;
            this.a3EditBox.RememberCorrect = true;
            this.a3EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Natural;
            this.a3EditBox.RoundingIncrement = 1E-08;
            this.a3EditBox.Separator = ".";
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.a2EditBox.BackColor = global::System.Drawing.SystemColors.Window;
            this.a2EditBox.ColorBackgroundDisabled = global::System.Drawing.Color.LightGray;
            this.a2EditBox.Complex = false;
            this.a2EditBox.ComplexSpaceSeparator = false;
            this.a2EditBox.ComplexUnitOnEnd = false;
            this.a2EditBox.CorrectValue = "";
            this.a2EditBox.DataType = REX.Controls.Common.EControlType.Real;
            this.a2EditBox.Epsilon = 0.0;
            this.a2EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.a2EditBox, "a2EditBox");
            this.a2EditBox.MaxTokens = 0;
            this.a2EditBox.MinTokens = 0;
            this.a2EditBox.Name = "a2EditBox";
            this.a2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ContinueDisplay;
            this.a2EditBox.OriginalTextOnEnter = true;
            this.a2EditBox.RangeMax = 0.0;
            this.a2EditBox.RangeMin = 0.0;
            this.a2EditBox.RememberCorrect = true;
            this.a2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Natural;
            this.a2EditBox.RoundingIncrement = 1E-08;
            this.a2EditBox.Separator = ".";
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.DiagonalLeftLabel, "DiagonalLeftLabel");
            this.DiagonalLeftLabel.Name = "DiagonalLeftLabel";
            this.a1EditBox.BackColor = global::System.Drawing.SystemColors.Window;
            this.a1EditBox.ColorBackgroundDisabled = global::System.Drawing.Color.LightGray;
            this.a1EditBox.Complex = false;
            this.a1EditBox.ComplexSpaceSeparator = false;
            this.a1EditBox.ComplexUnitOnEnd = false;
            this.a1EditBox.CorrectValue = "";
            this.a1EditBox.DataType = REX.Controls.Common.EControlType.Real;
            this.a1EditBox.Epsilon = 0.0;
            this.a1EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.a1EditBox, "a1EditBox");
            this.a1EditBox.MaxTokens = 0;
            this.a1EditBox.MinTokens = 0;
            this.a1EditBox.Name = "a1EditBox";
            this.a1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ContinueDisplay;
            this.a1EditBox.OriginalTextOnEnter = true;
            this.a1EditBox.RangeMax = 0.0;
            this.a1EditBox.RangeMin = 0.0;
            this.a1EditBox.RememberCorrect = true;
            this.a1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Natural;
            this.a1EditBox.RoundingIncrement = 1E-08;
            this.a1EditBox.Separator = ".";
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.WeldsGroupBox);
            base.Controls.Add(this.pictureBox);
            base.Name = "UsrCtrlWelds";
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.WeldsGroupBox.ResumeLayout(false);
            this.WeldsGroupBox.PerformLayout();
            base.ResumeLayout(false);
        }
        #endregion

        private REX.Controls.Forms.REXPictureBox pictureBox;
        private global::System.Windows.Forms.GroupBox WeldsGroupBox;
        private REX.Controls.Forms.REXEditBox a3EditBox;
        private global::System.Windows.Forms.Label label3;
        private REX.Controls.Forms.REXEditBox a2EditBox;
        private global::System.Windows.Forms.Label label2;
        private global::System.Windows.Forms.Label DiagonalLeftLabel;
        private REX.Controls.Forms.REXEditBox a1EditBox;
        private global::REX.Common.Engine.Controls.REXIndexLabel a1IndexLabel;
        private global::REX.Common.Engine.Controls.REXIndexLabel a3IndexLabel;
        private global::REX.Common.Engine.Controls.REXIndexLabel a2IndexLabel;
    }
}
