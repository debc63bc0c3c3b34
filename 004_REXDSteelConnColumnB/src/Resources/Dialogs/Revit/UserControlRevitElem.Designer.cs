namespace REX.DSteelConnColumnB.Resources.Dialogs.Revit
{
    partial class UserControlRevitElem
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlRevitElem));
            this.typeEdit = new REX.Controls.Forms.REXEditBox();
            this.familyEdit = new REX.Controls.Forms.REXEditBox();
            this.typeLabel = new System.Windows.Forms.Label();
            this.familyLabel = new System.Windows.Forms.Label();
            this.materialLabel = new System.Windows.Forms.Label();
            this.materialEdit = new REX.Controls.Forms.REXEditBox();
            this.SuspendLayout();
            // 
            // typeEdit
            // 
            this.typeEdit.BackColor = System.Drawing.SystemColors.Window;
            this.typeEdit.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.typeEdit.CorrectValue = "";
            this.typeEdit.DataType = default(REX.Controls.Common.EControlType);
            this.typeEdit.Epsilon = 0D;
            this.typeEdit.InvalidCharacters = "";
            resources.ApplyResources(this.typeEdit, "typeEdit");
            this.typeEdit.Name = "typeEdit";
            this.typeEdit.OnDisableAction = default(REX.Controls.Common.EOnDisable);
            this.typeEdit.RangeMax = 0D;
            this.typeEdit.RangeMin = 0D;
            this.typeEdit.ReadOnly = true;
            this.typeEdit.RememberCorrect = false;
            this.typeEdit.RoundingFractional = default(REX.Controls.Common.EFractialRound);
            this.typeEdit.RoundingIncrement = 0.01D;
            this.typeEdit.Separator = ",";
            // 
            // familyEdit
            // 
            this.familyEdit.BackColor = System.Drawing.SystemColors.Window;
            this.familyEdit.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.familyEdit.CorrectValue = "";
            this.familyEdit.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.familyEdit.DataType = default(REX.Controls.Common.EControlType);
            this.familyEdit.Epsilon = 0D;
            this.familyEdit.InvalidCharacters = "";
            resources.ApplyResources(this.familyEdit, "familyEdit");
            this.familyEdit.Name = "familyEdit";
            this.familyEdit.OnDisableAction = default(REX.Controls.Common.EOnDisable);
            this.familyEdit.RangeMax = 0D;
            this.familyEdit.RangeMin = 0D;
            this.familyEdit.ReadOnly = true;
            this.familyEdit.RememberCorrect = false;
            this.familyEdit.RoundingFractional = default(REX.Controls.Common.EFractialRound);
            this.familyEdit.RoundingIncrement = 0.01D;
            this.familyEdit.Separator = ",";
            // 
            // typeLabel
            // 
            resources.ApplyResources(this.typeLabel, "typeLabel");
            this.typeLabel.Name = "typeLabel";
            // 
            // familyLabel
            // 
            resources.ApplyResources(this.familyLabel, "familyLabel");
            this.familyLabel.Name = "familyLabel";
            this.familyLabel.UseWaitCursor = true;
            // 
            // materialLabel
            // 
            resources.ApplyResources(this.materialLabel, "materialLabel");
            this.materialLabel.Name = "materialLabel";
            // 
            // materialEdit
            // 
            this.materialEdit.BackColor = System.Drawing.SystemColors.Window;
            this.materialEdit.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.materialEdit.CorrectValue = "";
            this.materialEdit.DataType = default(REX.Controls.Common.EControlType);
            this.materialEdit.Epsilon = 0D;
            this.materialEdit.InvalidCharacters = "";
            resources.ApplyResources(this.materialEdit, "materialEdit");
            this.materialEdit.Name = "materialEdit";
            this.materialEdit.OnDisableAction = default(REX.Controls.Common.EOnDisable);
            this.materialEdit.RangeMax = 0D;
            this.materialEdit.RangeMin = 0D;
            this.materialEdit.ReadOnly = true;
            this.materialEdit.RememberCorrect = false;
            this.materialEdit.RoundingFractional = default(REX.Controls.Common.EFractialRound);
            this.materialEdit.RoundingIncrement = 0.01D;
            this.materialEdit.Separator = ",";
            // 
            // UserControlRevitElem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.materialEdit);
            this.Controls.Add(this.typeEdit);
            this.Controls.Add(this.familyEdit);
            this.Controls.Add(this.typeLabel);
            this.Controls.Add(this.familyLabel);
            this.Controls.Add(this.materialLabel);
            this.Name = "UserControlRevitElem";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private REX.Controls.Forms.REXEditBox typeEdit;
        private REX.Controls.Forms.REXEditBox familyEdit;
        private System.Windows.Forms.Label typeLabel;
        private System.Windows.Forms.Label familyLabel;
        private System.Windows.Forms.Label materialLabel;
        private REX.Controls.Forms.REXEditBox materialEdit;
    }
}
