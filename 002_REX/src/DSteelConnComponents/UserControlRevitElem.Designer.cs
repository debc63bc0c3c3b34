namespace REX.DSteelConnComponents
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlRevitElem));
            this.typeEdit = new REX.Controls.Forms.CREXEditbox.EditBox();
            this.familyEdit = new REX.Controls.Forms.CREXEditbox.EditBox();
            this.typeLabel = new System.Windows.Forms.Label();
            this.familyLabel = new System.Windows.Forms.Label();
            this.materialLabel = new System.Windows.Forms.Label();
            this.materialCombo = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // typeEdit
            // 
            this.typeEdit.BackColor = System.Drawing.SystemColors.Window;
            this.typeEdit.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.typeEdit.CorrectValue = "";
            this.typeEdit.DataType = REX.Controls.Forms.CREXEditbox.EditBox.EControlType.DECIMAL;
            this.typeEdit.Epsilon = 0D;
            this.typeEdit.InvalidCharacters = "";
            resources.ApplyResources(this.typeEdit, "typeEdit");
            this.typeEdit.Name = "typeEdit";
            this.typeEdit.OnDisableAction = REX.Controls.Forms.CREXEditbox.EditBox.EOnDisable.eSTANDARD;
            this.typeEdit.RangeMax = 0D;
            this.typeEdit.RangeMin = 0D;
            this.typeEdit.ReadOnly = true;
            this.typeEdit.RememberCorrect = false;
            this.typeEdit.RoundingFractional = REX.Controls.Forms.CREXEditbox.EFractialRound.ROUNDING_1;
            this.typeEdit.RoundingIncrement = 0.01D;
            this.typeEdit.Separator = ",";
            // 
            // familyEdit
            // 
            this.familyEdit.BackColor = System.Drawing.SystemColors.Window;
            this.familyEdit.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.familyEdit.CorrectValue = "";
            this.familyEdit.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.familyEdit.DataType = REX.Controls.Forms.CREXEditbox.EditBox.EControlType.DECIMAL;
            this.familyEdit.Epsilon = 0D;
            this.familyEdit.InvalidCharacters = "";
            resources.ApplyResources(this.familyEdit, "familyEdit");
            this.familyEdit.Name = "familyEdit";
            this.familyEdit.OnDisableAction = REX.Controls.Forms.CREXEditbox.EditBox.EOnDisable.eSTANDARD;
            this.familyEdit.RangeMax = 0D;
            this.familyEdit.RangeMin = 0D;
            this.familyEdit.ReadOnly = true;
            this.familyEdit.RememberCorrect = false;
            this.familyEdit.RoundingFractional = REX.Controls.Forms.CREXEditbox.EFractialRound.ROUNDING_1;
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
            // materialCombo
            // 
            this.materialCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.materialCombo.FormattingEnabled = true;
            resources.ApplyResources(this.materialCombo, "materialCombo");
            this.materialCombo.Name = "materialCombo";
            // 
            // UserControlRevitElem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.typeEdit);
            this.Controls.Add(this.familyEdit);
            this.Controls.Add(this.typeLabel);
            this.Controls.Add(this.familyLabel);
            this.Controls.Add(this.materialLabel);
            this.Controls.Add(this.materialCombo);
            this.Name = "UserControlRevitElem";
            this.ResumeLayout(false);
            this.PerformLayout();

    }



    #endregion

    private Controls.Forms.CREXEditbox.EditBox typeEdit;
    private Controls.Forms.CREXEditbox.EditBox familyEdit;
    private System.Windows.Forms.Label typeLabel;
    private System.Windows.Forms.Label familyLabel;
    private System.Windows.Forms.Label materialLabel;
    private System.Windows.Forms.ComboBox materialCombo;
    private Common.Robot.Tools.SectionParams m_Section;
  }
}
