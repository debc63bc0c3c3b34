namespace REX.DSteelConnTubeTruss.Resources.Dialogs.Revit
{
    partial class UserControlRevitElem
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
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::REX.DSteelConnTubeTruss.Resources.Dialogs.Revit.UserControlRevitElem));
            this.typeEdit = new REX.Controls.Forms.REXEditBox();
            this.familyEdit = new REX.Controls.Forms.REXEditBox();
            this.typeLabel = new global::System.Windows.Forms.Label();
            this.familyLabel = new global::System.Windows.Forms.Label();
            this.materialLabel = new global::System.Windows.Forms.Label();
            this.materialCombo = new global::System.Windows.Forms.ComboBox();
            base.SuspendLayout();
            this.typeEdit.BackColor = global::System.Drawing.SystemColors.Window;
            this.typeEdit.ColorBackgroundDisabled = global::System.Drawing.Color.LightGray;
            this.typeEdit.CorrectValue = "";
            this.typeEdit.DataType = REX.Controls.Common.EControlType.Text;
            this.typeEdit.Epsilon = 0.0;
            this.typeEdit.InvalidCharacters = "";
            resources.ApplyResources(this.typeEdit, "typeEdit");
            this.typeEdit.Name = "typeEdit";
            this.typeEdit.OnDisableAction = REX.Controls.Common.EOnDisable.ContinueDisplay;
            this.typeEdit.RangeMax = 0.0;
            this.typeEdit.RangeMin = 0.0;
            this.typeEdit.ReadOnly = true;
            this.typeEdit.RememberCorrect = false;
            this.typeEdit.RoundingFractional = REX.Controls.Common.EFractialRound.Natural;
            this.typeEdit.RoundingIncrement = 0.01;
            this.typeEdit.Separator = ",";
            this.familyEdit.BackColor = global::System.Drawing.SystemColors.Window;
            this.familyEdit.ColorBackgroundDisabled = global::System.Drawing.Color.LightGray;
            this.familyEdit.CorrectValue = "";
            this.familyEdit.Cursor = global::System.Windows.Forms.Cursors.Arrow;
            this.familyEdit.DataType = REX.Controls.Common.EControlType.Text;
            this.familyEdit.Epsilon = 0.0;
            this.familyEdit.InvalidCharacters = "";
            resources.ApplyResources(this.familyEdit, "familyEdit");
            this.familyEdit.Name = "familyEdit";
            this.familyEdit.OnDisableAction = REX.Controls.Common.EOnDisable.ContinueDisplay;
            this.familyEdit.RangeMax = 0.0;
            this.familyEdit.RangeMin = 0.0;
            this.familyEdit.ReadOnly = true;
            this.familyEdit.RememberCorrect = false;
            this.familyEdit.RoundingFractional = REX.Controls.Common.EFractialRound.Natural;
            this.familyEdit.RoundingIncrement = 0.01;
            this.familyEdit.Separator = ",";
            resources.ApplyResources(this.typeLabel, "typeLabel");
            this.typeLabel.Name = "typeLabel";
            resources.ApplyResources(this.familyLabel, "familyLabel");
            this.familyLabel.Name = "familyLabel";
            this.familyLabel.UseWaitCursor = true;
            resources.ApplyResources(this.materialLabel, "materialLabel");
            this.materialLabel.Name = "materialLabel";
            this.materialCombo.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.materialCombo.FormattingEnabled = true;
            resources.ApplyResources(this.materialCombo, "materialCombo");
            this.materialCombo.Name = "materialCombo";
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.typeEdit);
            base.Controls.Add(this.familyEdit);
            base.Controls.Add(this.typeLabel);
            base.Controls.Add(this.familyLabel);
            base.Controls.Add(this.materialLabel);
            base.Controls.Add(this.materialCombo);
            base.Name = "UserControlRevitElem";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        #endregion

        private REX.Controls.Forms.REXEditBox typeEdit;
        private REX.Controls.Forms.REXEditBox familyEdit;
        private global::System.Windows.Forms.Label typeLabel;
        private global::System.Windows.Forms.Label familyLabel;
        private global::System.Windows.Forms.Label materialLabel;
        private global::System.Windows.Forms.ComboBox materialCombo;
    }
}
