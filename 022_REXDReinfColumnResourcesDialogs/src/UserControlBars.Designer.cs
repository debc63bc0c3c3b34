namespace REX.DReinfColumn.Resources.Dialogs
{
  partial class UserControlBars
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlBars));
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.grpBundles = new System.Windows.Forms.GroupBox();
      this.chkBundles = new System.Windows.Forms.CheckBox();
      this.lblBundle = new System.Windows.Forms.Label();
      this.updnBundleCount = new System.Windows.Forms.NumericUpDown();
      this.chkBarsExist = new System.Windows.Forms.CheckBox();
      this.label7 = new System.Windows.Forms.Label();
      this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
      this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
      this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
      this.editBox5 = new REX.Controls.Forms.REXEditBox();
      this.label29 = new System.Windows.Forms.Label();
      this.label23 = new System.Windows.Forms.Label();
      this.label16 = new System.Windows.Forms.Label();
      this.label11 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.label13 = new System.Windows.Forms.Label();
      this.label12 = new System.Windows.Forms.Label();
      this.pictureBox1 = new REX.Controls.Forms.REXPictureBox();
      this.comboBox9 = new UserComboBox();
      this.comboBox4 = new UserComboBox();
      this.comboBox2 = new UserComboBox();
      this.comboBox1 = new UserComboBox();
      this.groupBox1.SuspendLayout();
      this.grpBundles.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.updnBundleCount)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.grpBundles);
      this.groupBox1.Controls.Add(this.chkBarsExist);
      this.groupBox1.Controls.Add(this.label7);
      this.groupBox1.Controls.Add(this.numericUpDown3);
      this.groupBox1.Controls.Add(this.numericUpDown2);
      this.groupBox1.Controls.Add(this.numericUpDown1);
      this.groupBox1.Controls.Add(this.editBox5);
      this.groupBox1.Controls.Add(this.comboBox9);
      this.groupBox1.Controls.Add(this.label23);
      this.groupBox1.Controls.Add(this.label16);
      this.groupBox1.Controls.Add(this.label11);
      this.groupBox1.Controls.Add(this.label10);
      this.groupBox1.Controls.Add(this.label9);
      this.groupBox1.Controls.Add(this.label8);
      this.groupBox1.Controls.Add(this.label4);
      this.groupBox1.Controls.Add(this.comboBox4);
      this.groupBox1.Controls.Add(this.comboBox2);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.comboBox1);
      this.groupBox1.Controls.Add(this.label13);
      this.groupBox1.Controls.Add(this.label12);
      this.groupBox1.Controls.Add(this.label29);
      this.groupBox1.Controls.Add(this.label1);
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // grpBundles
      // 
      this.grpBundles.Controls.Add(this.chkBundles);
      this.grpBundles.Controls.Add(this.lblBundle);
      this.grpBundles.Controls.Add(this.updnBundleCount);
      resources.ApplyResources(this.grpBundles, "grpBundles");
      this.grpBundles.Name = "grpBundles";
      this.grpBundles.TabStop = false;
      // 
      // chkBundles
      // 
      resources.ApplyResources(this.chkBundles, "chkBundles");
      this.chkBundles.Checked = true;
      this.chkBundles.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkBundles.Name = "chkBundles";
      this.chkBundles.UseVisualStyleBackColor = true;
      this.chkBundles.CheckedChanged += new System.EventHandler(this.chkBundles_CheckedChanged);
      // 
      // lblBundle
      // 
      resources.ApplyResources(this.lblBundle, "lblBundle");
      this.lblBundle.Name = "lblBundle";
      // 
      // updnBundleCount
      // 
      resources.ApplyResources(this.updnBundleCount, "updnBundleCount");
      this.updnBundleCount.Name = "updnBundleCount";
      // 
      // chkBarsExist
      // 
      resources.ApplyResources(this.chkBarsExist, "chkBarsExist");
      this.chkBarsExist.Name = "chkBarsExist";
      this.chkBarsExist.UseVisualStyleBackColor = true;
      this.chkBarsExist.CheckedChanged += new System.EventHandler(this.chkBarsExist_CheckedChanged);
      // 
      // label7
      // 
      resources.ApplyResources(this.label7, "label7");
      this.label7.Name = "label7";
      // 
      // numericUpDown3
      // 
      resources.ApplyResources(this.numericUpDown3, "numericUpDown3");
      this.numericUpDown3.Maximum = new decimal(new int[] { 27, 0, 0, 0 });
      this.numericUpDown3.Name = "numericUpDown3";
      // 
      // numericUpDown2
      // 
      resources.ApplyResources(this.numericUpDown2, "numericUpDown2");
      this.numericUpDown2.Maximum = new decimal(new int[] { 27, 0, 0, 0 });
      this.numericUpDown2.Name = "numericUpDown2";
      this.numericUpDown2.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
      // 
      // numericUpDown1
      // 
      resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
      this.numericUpDown1.Name = "numericUpDown1";
      this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
      // 
      // editBox5
      // 
      this.editBox5.BackColor = System.Drawing.SystemColors.Window;
      this.editBox5.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.editBox5.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.editBox5.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.editBox5.Complex = false;
      this.editBox5.ComplexSpaceSeparator = false;
      this.editBox5.ComplexUnitOnEnd = false;
      this.editBox5.CorrectValue = "";
      this.editBox5.DataType = default(REX.Controls.Common.EControlType);
      this.editBox5.Epsilon = 0D;
      this.editBox5.InvalidCharacters = "";
      resources.ApplyResources(this.editBox5, "editBox5");
      this.editBox5.MaxTokens = 0;
      this.editBox5.MinTokens = 0;
      this.editBox5.Name = "editBox5";
      this.editBox5.OnDisableAction = default(REX.Controls.Common.EOnDisable);
      this.editBox5.OriginalTextOnEnter = false;
      this.editBox5.RangeMax = 0D;
      this.editBox5.RangeMin = 0D;
      this.editBox5.RememberCorrect = false;
      this.editBox5.RoundingFractional = default(REX.Controls.Common.EFractialRound);
      this.editBox5.RoundingIncrement = 0.01D;
      this.editBox5.Separator = ".";
      this.editBox5.Tag = "UC_BarDiameter";
      // 
      // label29
      // 
      resources.ApplyResources(this.label29, "label29");
      this.label29.Name = "label29";
      // 
      // label23
      // 
      resources.ApplyResources(this.label23, "label23");
      this.label23.Name = "label23";
      // 
      // label16
      // 
      resources.ApplyResources(this.label16, "label16");
      this.label16.Name = "label16";
      // 
      // label11
      // 
      resources.ApplyResources(this.label11, "label11");
      this.label11.Name = "label11";
      // 
      // label10
      // 
      resources.ApplyResources(this.label10, "label10");
      this.label10.Name = "label10";
      // 
      // label9
      // 
      resources.ApplyResources(this.label9, "label9");
      this.label9.Name = "label9";
      // 
      // label8
      // 
      resources.ApplyResources(this.label8, "label8");
      this.label8.Name = "label8";
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // label13
      // 
      resources.ApplyResources(this.label13, "label13");
      this.label13.Name = "label13";
      // 
      // label12
      // 
      resources.ApplyResources(this.label12, "label12");
      this.label12.Name = "label12";
      // 
      // pictureBox1
      // 
      this.pictureBox1.BackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.pictureBox1, "pictureBox1");
      this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.TabStop = false;
      // 
      // comboBox9
      // 
      this.comboBox9.BackColor = System.Drawing.SystemColors.Window;
      this.comboBox9.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
      this.comboBox9.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.comboBox9.ColorBackgroundStandard = System.Drawing.Color.LightGray;
      this.comboBox9.Complex = false;
      this.comboBox9.ComplexSpaceSeparator = false;
      this.comboBox9.ComplexUnitOnEnd = false;
      this.comboBox9.CorrectValue = "";
      this.comboBox9.DataType = default(REX.Controls.Common.EControlType);
      this.comboBox9.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox9.DropDownWidthLimit = 400;
      this.comboBox9.Epsilon = 0D;
      this.comboBox9.FormattingEnabled = true;
      this.comboBox9.InvalidCharacters = "";
      this.comboBox9.ListValidation = false;
      resources.ApplyResources(this.comboBox9, "comboBox9");
      this.comboBox9.MaxTokens = 0;
      this.comboBox9.MinTokens = 0;
      this.comboBox9.Name = "comboBox9";
      this.comboBox9.OnDisableAction = default(REX.Controls.Common.EOnDisable);
      this.comboBox9.OriginalTextOnEnter = false;
      this.comboBox9.RangeMax = 0D;
      this.comboBox9.RangeMin = 0D;
      this.comboBox9.RememberCorrect = false;
      this.comboBox9.RoundingFractional = default(REX.Controls.Common.EFractialRound);
      this.comboBox9.RoundingIncrement = 1E-08D;
      this.comboBox9.Separator = ".";
      this.comboBox9.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.comboBox9.TextBoxMode = false;
      this.comboBox9.SelectedIndexChanged += new System.EventHandler(this.comboBox9_SelectedIndexChanged);
      // 
      // comboBox4
      // 
      this.comboBox4.BackColor = System.Drawing.SystemColors.Window;
      this.comboBox4.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
      this.comboBox4.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.comboBox4.ColorBackgroundStandard = System.Drawing.Color.LightGray;
      this.comboBox4.Complex = false;
      this.comboBox4.ComplexSpaceSeparator = false;
      this.comboBox4.ComplexUnitOnEnd = false;
      this.comboBox4.CorrectValue = "";
      this.comboBox4.DataType = default(REX.Controls.Common.EControlType);
      this.comboBox4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox4.DropDownWidthLimit = 400;
      this.comboBox4.Epsilon = 0D;
      this.comboBox4.FormattingEnabled = true;
      this.comboBox4.InvalidCharacters = "";
      this.comboBox4.ListValidation = false;
      resources.ApplyResources(this.comboBox4, "comboBox4");
      this.comboBox4.MaxTokens = 0;
      this.comboBox4.MinTokens = 0;
      this.comboBox4.Name = "comboBox4";
      this.comboBox4.OnDisableAction = default(REX.Controls.Common.EOnDisable);
      this.comboBox4.OriginalTextOnEnter = false;
      this.comboBox4.RangeMax = 0D;
      this.comboBox4.RangeMin = 0D;
      this.comboBox4.RememberCorrect = false;
      this.comboBox4.RoundingFractional = default(REX.Controls.Common.EFractialRound);
      this.comboBox4.RoundingIncrement = 1E-08D;
      this.comboBox4.Separator = ".";
      this.comboBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.comboBox4.TextBoxMode = false;
      this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged);
      // 
      // comboBox2
      // 
      this.comboBox2.BackColor = System.Drawing.SystemColors.Window;
      this.comboBox2.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
      this.comboBox2.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.comboBox2.ColorBackgroundStandard = System.Drawing.Color.LightGray;
      this.comboBox2.Complex = false;
      this.comboBox2.ComplexSpaceSeparator = false;
      this.comboBox2.ComplexUnitOnEnd = false;
      this.comboBox2.CorrectValue = "";
      this.comboBox2.DataType = default(REX.Controls.Common.EControlType);
      this.comboBox2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox2.DropDownWidthLimit = 400;
      this.comboBox2.Epsilon = 0D;
      this.comboBox2.FormattingEnabled = true;
      this.comboBox2.InvalidCharacters = "";
      this.comboBox2.ListValidation = false;
      resources.ApplyResources(this.comboBox2, "comboBox2");
      this.comboBox2.MaxTokens = 0;
      this.comboBox2.MinTokens = 0;
      this.comboBox2.Name = "comboBox2";
      this.comboBox2.OnDisableAction = default(REX.Controls.Common.EOnDisable);
      this.comboBox2.OriginalTextOnEnter = false;
      this.comboBox2.RangeMax = 0D;
      this.comboBox2.RangeMin = 0D;
      this.comboBox2.RememberCorrect = false;
      this.comboBox2.RoundingFractional = default(REX.Controls.Common.EFractialRound);
      this.comboBox2.RoundingIncrement = 1E-08D;
      this.comboBox2.Separator = ".";
      this.comboBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.comboBox2.TextBoxMode = false;
      this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
      // 
      // comboBox1
      // 
      this.comboBox1.BackColor = System.Drawing.SystemColors.Window;
      this.comboBox1.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
      this.comboBox1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.comboBox1.ColorBackgroundStandard = System.Drawing.Color.LightGray;
      this.comboBox1.Complex = false;
      this.comboBox1.ComplexSpaceSeparator = false;
      this.comboBox1.ComplexUnitOnEnd = false;
      this.comboBox1.CorrectValue = "";
      this.comboBox1.DataType = default(REX.Controls.Common.EControlType);
      this.comboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox1.DropDownWidthLimit = 400;
      this.comboBox1.Epsilon = 0D;
      this.comboBox1.ForeColor = System.Drawing.SystemColors.WindowText;
      this.comboBox1.FormattingEnabled = true;
      this.comboBox1.InvalidCharacters = "";
      this.comboBox1.ListValidation = false;
      resources.ApplyResources(this.comboBox1, "comboBox1");
      this.comboBox1.MaxTokens = 0;
      this.comboBox1.MinTokens = 0;
      this.comboBox1.Name = "comboBox1";
      this.comboBox1.OnDisableAction = default(REX.Controls.Common.EOnDisable);
      this.comboBox1.OriginalTextOnEnter = false;
      this.comboBox1.RangeMax = 0D;
      this.comboBox1.RangeMin = 0D;
      this.comboBox1.RememberCorrect = false;
      this.comboBox1.RoundingFractional = default(REX.Controls.Common.EFractialRound);
      this.comboBox1.RoundingIncrement = 1E-08D;
      this.comboBox1.Separator = ".";
      this.comboBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.comboBox1.TextBoxMode = false;
      this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
      // 
      // UserControlBars
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.groupBox1);
      this.Name = "UserControlBars";
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.grpBundles.ResumeLayout(false);
      this.grpBundles.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.updnBundleCount)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label label1;
    private UserComboBox comboBox1;
    private System.Windows.Forms.Label label2;
    private UserComboBox comboBox2;
    private UserComboBox comboBox4;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label16;
    private REX.Controls.Forms.REXPictureBox pictureBox1;
    private System.Windows.Forms.Label label23;
    private System.Windows.Forms.Label label29;
    private UserComboBox comboBox9;
    private REX.Controls.Forms.REXEditBox editBox5;
    private System.Windows.Forms.NumericUpDown numericUpDown2;
    private System.Windows.Forms.NumericUpDown numericUpDown1;
    private System.Windows.Forms.NumericUpDown numericUpDown3;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.CheckBox chkBarsExist;
    private System.Windows.Forms.NumericUpDown updnBundleCount;
    private System.Windows.Forms.CheckBox chkBundles;
    private System.Windows.Forms.Label lblBundle;
    private System.Windows.Forms.GroupBox grpBundles;
  }
}
