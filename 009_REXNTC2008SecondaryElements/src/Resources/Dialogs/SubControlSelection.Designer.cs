namespace REX.NTC2008SecondaryElements.Resources.Dialogs
{
    partial class SubControlSelection : REX.Common.REXExtensionControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button buttonSeismicAdd;
        private System.Windows.Forms.Button buttonSeismicRemove;
        private REX.Controls.Forms.REXEditBox rexEditBoxSeismicFilter;
        private System.Windows.Forms.Button buttonSeismicInvert;
        private System.Windows.Forms.Button buttonSeismicNone;
        private System.Windows.Forms.Button buttonSeismicAll;
        private System.Windows.Forms.CheckedListBox checkedListBoxStories;
        private System.Windows.Forms.Button buttonAddStories;
        private System.Windows.Forms.Button buttonRemoveStories;
        private REX.Controls.Forms.REXEditBox rexEditBoxStoriesFilter;
        private System.Windows.Forms.CheckedListBox checkedListBoxSeismic;
        private System.Windows.Forms.Button buttonStoriesInversion;
        private System.Windows.Forms.Button buttonStoriesNone;
        private System.Windows.Forms.Button buttonStoriesAll;
        private System.Windows.Forms.GroupBox groupBoxSeismic;
        private System.Windows.Forms.GroupBox groupBoxStories;
        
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlSelection));
            this.buttonSeismicAdd = new System.Windows.Forms.Button();
            this.buttonSeismicRemove = new System.Windows.Forms.Button();
            this.rexEditBoxSeismicFilter = new REX.Controls.Forms.REXEditBox();
            this.buttonSeismicInvert = new System.Windows.Forms.Button();
            this.buttonSeismicNone = new System.Windows.Forms.Button();
            this.buttonSeismicAll = new System.Windows.Forms.Button();
            this.checkedListBoxStories = new System.Windows.Forms.CheckedListBox();
            this.rexEditBoxStoriesFilter = new REX.Controls.Forms.REXEditBox();
            this.checkedListBoxSeismic = new System.Windows.Forms.CheckedListBox();
            this.buttonStoriesInversion = new System.Windows.Forms.Button();
            this.buttonStoriesNone = new System.Windows.Forms.Button();
            this.buttonStoriesAll = new System.Windows.Forms.Button();
            this.groupBoxSeismic = new System.Windows.Forms.GroupBox();
            this.groupBoxStories = new System.Windows.Forms.GroupBox();
            this.buttonAddStories = new System.Windows.Forms.Button();
            this.buttonRemoveStories = new System.Windows.Forms.Button();
            this.groupBoxSeismic.SuspendLayout();
            this.groupBoxStories.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSeismicAdd
            // 
            this.buttonSeismicAdd.AccessibleDescription = null;
            this.buttonSeismicAdd.AccessibleName = null;
            resources.ApplyResources(this.buttonSeismicAdd, "buttonSeismicAdd");
            this.buttonSeismicAdd.BackgroundImage = global::REX.NTC2008SecondaryElements.Properties.Resources.BUTTON_and;
            this.buttonSeismicAdd.Font = null;
            this.buttonSeismicAdd.Name = "buttonSeismicAdd";
            this.buttonSeismicAdd.UseVisualStyleBackColor = true;
            this.buttonSeismicAdd.Click += new System.EventHandler(this.buttonSeismicAdd_Click);
            // 
            // buttonSeismicRemove
            // 
            this.buttonSeismicRemove.AccessibleDescription = null;
            this.buttonSeismicRemove.AccessibleName = null;
            resources.ApplyResources(this.buttonSeismicRemove, "buttonSeismicRemove");
            this.buttonSeismicRemove.BackgroundImage = global::REX.NTC2008SecondaryElements.Properties.Resources.BUTTON_sub;
            this.buttonSeismicRemove.Font = null;
            this.buttonSeismicRemove.Name = "buttonSeismicRemove";
            this.buttonSeismicRemove.UseVisualStyleBackColor = true;
            this.buttonSeismicRemove.Click += new System.EventHandler(this.buttonSeismicRemove_Click);
            // 
            // rexEditBoxSeismicFilter
            // 
            this.rexEditBoxSeismicFilter.AccessibleDescription = null;
            this.rexEditBoxSeismicFilter.AccessibleName = null;
            resources.ApplyResources(this.rexEditBoxSeismicFilter, "rexEditBoxSeismicFilter");
            this.rexEditBoxSeismicFilter.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxSeismicFilter.BackgroundImage = null;
            this.rexEditBoxSeismicFilter.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxSeismicFilter.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxSeismicFilter.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxSeismicFilter.Complex = false;
            this.rexEditBoxSeismicFilter.ComplexSpaceSeparator = false;
            this.rexEditBoxSeismicFilter.ComplexUnitOnEnd = false;
            this.rexEditBoxSeismicFilter.CorrectValue = "";
            this.rexEditBoxSeismicFilter.DataType = REX.Controls.Common.EControlType.ASCIIString;
            this.rexEditBoxSeismicFilter.Epsilon = 0;
            this.rexEditBoxSeismicFilter.Font = null;
            this.rexEditBoxSeismicFilter.InvalidCharacters = "";
            this.rexEditBoxSeismicFilter.MaxTokens = 0;
            this.rexEditBoxSeismicFilter.MinTokens = 0;
            this.rexEditBoxSeismicFilter.Name = "rexEditBoxSeismicFilter";
            this.rexEditBoxSeismicFilter.OnDisableAction = REX.Controls.Common.EOnDisable.RETAIN;
            this.rexEditBoxSeismicFilter.OriginalTextOnEnter = false;
            this.rexEditBoxSeismicFilter.RangeMax = 0;
            this.rexEditBoxSeismicFilter.RangeMin = 0;
            this.rexEditBoxSeismicFilter.RememberCorrect = false;
            this.rexEditBoxSeismicFilter.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_8;
            this.rexEditBoxSeismicFilter.RoundingIncrement = 1E-08;
            this.rexEditBoxSeismicFilter.Separator = ".";
            // 
            // buttonSeismicInvert
            // 
            this.buttonSeismicInvert.AccessibleDescription = null;
            this.buttonSeismicInvert.AccessibleName = null;
            resources.ApplyResources(this.buttonSeismicInvert, "buttonSeismicInvert");
            this.buttonSeismicInvert.BackgroundImage = null;
            this.buttonSeismicInvert.Font = null;
            this.buttonSeismicInvert.Name = "buttonSeismicInvert";
            this.buttonSeismicInvert.UseVisualStyleBackColor = true;
            this.buttonSeismicInvert.Click += new System.EventHandler(this.buttonSeismicInvert_Click);
            // 
            // buttonSeismicNone
            // 
            this.buttonSeismicNone.AccessibleDescription = null;
            this.buttonSeismicNone.AccessibleName = null;
            resources.ApplyResources(this.buttonSeismicNone, "buttonSeismicNone");
            this.buttonSeismicNone.BackgroundImage = null;
            this.buttonSeismicNone.Font = null;
            this.buttonSeismicNone.Name = "buttonSeismicNone";
            this.buttonSeismicNone.UseVisualStyleBackColor = true;
            this.buttonSeismicNone.Click += new System.EventHandler(this.buttonSeismicNone_Click);
            // 
            // buttonSeismicAll
            // 
            this.buttonSeismicAll.AccessibleDescription = null;
            this.buttonSeismicAll.AccessibleName = null;
            resources.ApplyResources(this.buttonSeismicAll, "buttonSeismicAll");
            this.buttonSeismicAll.BackgroundImage = null;
            this.buttonSeismicAll.Font = null;
            this.buttonSeismicAll.Name = "buttonSeismicAll";
            this.buttonSeismicAll.UseVisualStyleBackColor = true;
            this.buttonSeismicAll.Click += new System.EventHandler(this.buttonSeismicAll_Click);
            // 
            // checkedListBoxStories
            // 
            this.checkedListBoxStories.AccessibleDescription = null;
            this.checkedListBoxStories.AccessibleName = null;
            resources.ApplyResources(this.checkedListBoxStories, "checkedListBoxStories");
            this.checkedListBoxStories.BackgroundImage = null;
            this.checkedListBoxStories.Font = null;
            this.checkedListBoxStories.FormattingEnabled = true;
            this.checkedListBoxStories.Name = "checkedListBoxStories";
            this.checkedListBoxStories.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxStories_ItemCheck);
            // 
            // rexEditBoxStoriesFilter
            // 
            this.rexEditBoxStoriesFilter.AccessibleDescription = null;
            this.rexEditBoxStoriesFilter.AccessibleName = null;
            resources.ApplyResources(this.rexEditBoxStoriesFilter, "rexEditBoxStoriesFilter");
            this.rexEditBoxStoriesFilter.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxStoriesFilter.BackgroundImage = null;
            this.rexEditBoxStoriesFilter.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxStoriesFilter.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxStoriesFilter.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxStoriesFilter.Complex = false;
            this.rexEditBoxStoriesFilter.ComplexSpaceSeparator = false;
            this.rexEditBoxStoriesFilter.ComplexUnitOnEnd = false;
            this.rexEditBoxStoriesFilter.CorrectValue = "";
            this.rexEditBoxStoriesFilter.DataType = REX.Controls.Common.EControlType.ASCIIString;
            this.rexEditBoxStoriesFilter.Epsilon = 0;
            this.rexEditBoxStoriesFilter.Font = null;
            this.rexEditBoxStoriesFilter.InvalidCharacters = "";
            this.rexEditBoxStoriesFilter.MaxTokens = 0;
            this.rexEditBoxStoriesFilter.MinTokens = 0;
            this.rexEditBoxStoriesFilter.Name = "rexEditBoxStoriesFilter";
            this.rexEditBoxStoriesFilter.OnDisableAction = REX.Controls.Common.EOnDisable.RETAIN;
            this.rexEditBoxStoriesFilter.OriginalTextOnEnter = false;
            this.rexEditBoxStoriesFilter.RangeMax = 0;
            this.rexEditBoxStoriesFilter.RangeMin = 0;
            this.rexEditBoxStoriesFilter.RememberCorrect = false;
            this.rexEditBoxStoriesFilter.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_8;
            this.rexEditBoxStoriesFilter.RoundingIncrement = 1E-08;
            this.rexEditBoxStoriesFilter.Separator = ".";
            // 
            // checkedListBoxSeismic
            // 
            this.checkedListBoxSeismic.AccessibleDescription = null;
            this.checkedListBoxSeismic.AccessibleName = null;
            resources.ApplyResources(this.checkedListBoxSeismic, "checkedListBoxSeismic");
            this.checkedListBoxSeismic.BackgroundImage = null;
            this.checkedListBoxSeismic.Font = null;
            this.checkedListBoxSeismic.FormattingEnabled = true;
            this.checkedListBoxSeismic.Name = "checkedListBoxSeismic";
            this.checkedListBoxSeismic.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxSeismic_ItemCheck);
            // 
            // buttonStoriesInversion
            // 
            this.buttonStoriesInversion.AccessibleDescription = null;
            this.buttonStoriesInversion.AccessibleName = null;
            resources.ApplyResources(this.buttonStoriesInversion, "buttonStoriesInversion");
            this.buttonStoriesInversion.BackgroundImage = null;
            this.buttonStoriesInversion.Font = null;
            this.buttonStoriesInversion.Name = "buttonStoriesInversion";
            this.buttonStoriesInversion.UseVisualStyleBackColor = true;
            this.buttonStoriesInversion.Click += new System.EventHandler(this.buttonStoriesInversion_Click);
            // 
            // buttonStoriesNone
            // 
            this.buttonStoriesNone.AccessibleDescription = null;
            this.buttonStoriesNone.AccessibleName = null;
            resources.ApplyResources(this.buttonStoriesNone, "buttonStoriesNone");
            this.buttonStoriesNone.BackgroundImage = null;
            this.buttonStoriesNone.Font = null;
            this.buttonStoriesNone.Name = "buttonStoriesNone";
            this.buttonStoriesNone.UseVisualStyleBackColor = true;
            this.buttonStoriesNone.Click += new System.EventHandler(this.buttonStoriesNone_Click);
            // 
            // buttonStoriesAll
            // 
            this.buttonStoriesAll.AccessibleDescription = null;
            this.buttonStoriesAll.AccessibleName = null;
            resources.ApplyResources(this.buttonStoriesAll, "buttonStoriesAll");
            this.buttonStoriesAll.BackgroundImage = null;
            this.buttonStoriesAll.Font = null;
            this.buttonStoriesAll.Name = "buttonStoriesAll";
            this.buttonStoriesAll.UseVisualStyleBackColor = true;
            this.buttonStoriesAll.Click += new System.EventHandler(this.buttonStoriesAll_Click);
            // 
            // groupBoxSeismic
            // 
            this.groupBoxSeismic.AccessibleDescription = null;
            this.groupBoxSeismic.AccessibleName = null;
            resources.ApplyResources(this.groupBoxSeismic, "groupBoxSeismic");
            this.groupBoxSeismic.BackgroundImage = null;
            this.groupBoxSeismic.Controls.Add(this.checkedListBoxSeismic);
            this.groupBoxSeismic.Font = null;
            this.groupBoxSeismic.Name = "groupBoxSeismic";
            this.groupBoxSeismic.TabStop = false;
            // 
            // groupBoxStories
            // 
            this.groupBoxStories.AccessibleDescription = null;
            this.groupBoxStories.AccessibleName = null;
            resources.ApplyResources(this.groupBoxStories, "groupBoxStories");
            this.groupBoxStories.BackgroundImage = null;
            this.groupBoxStories.Controls.Add(this.checkedListBoxStories);
            this.groupBoxStories.Font = null;
            this.groupBoxStories.Name = "groupBoxStories";
            this.groupBoxStories.TabStop = false;
            // 
            // buttonAddStories
            // 
            this.buttonAddStories.AccessibleDescription = null;
            this.buttonAddStories.AccessibleName = null;
            resources.ApplyResources(this.buttonAddStories, "buttonAddStories");
            this.buttonAddStories.BackgroundImage = global::REX.NTC2008SecondaryElements.Properties.Resources.BUTTON_and;
            this.buttonAddStories.Font = null;
            this.buttonAddStories.Name = "buttonAddStories";
            this.buttonAddStories.UseVisualStyleBackColor = true;
            this.buttonAddStories.Click += new System.EventHandler(this.buttonAddStories_Click);
            // 
            // buttonRemoveStories
            // 
            this.buttonRemoveStories.AccessibleDescription = null;
            this.buttonRemoveStories.AccessibleName = null;
            resources.ApplyResources(this.buttonRemoveStories, "buttonRemoveStories");
            this.buttonRemoveStories.BackgroundImage = global::REX.NTC2008SecondaryElements.Properties.Resources.BUTTON_sub;
            this.buttonRemoveStories.Font = null;
            this.buttonRemoveStories.Name = "buttonRemoveStories";
            this.buttonRemoveStories.UseVisualStyleBackColor = true;
            this.buttonRemoveStories.Click += new System.EventHandler(this.buttonRemoveStories_Click);
            // 
            // SubControlSelection
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.buttonSeismicAdd);
            this.Controls.Add(this.buttonSeismicRemove);
            this.Controls.Add(this.rexEditBoxSeismicFilter);
            this.Controls.Add(this.buttonSeismicInvert);
            this.Controls.Add(this.buttonSeismicNone);
            this.Controls.Add(this.buttonSeismicAll);
            this.Controls.Add(this.buttonAddStories);
            this.Controls.Add(this.buttonRemoveStories);
            this.Controls.Add(this.rexEditBoxStoriesFilter);
            this.Controls.Add(this.buttonStoriesInversion);
            this.Controls.Add(this.buttonStoriesNone);
            this.Controls.Add(this.buttonStoriesAll);
            this.Controls.Add(this.groupBoxSeismic);
            this.Controls.Add(this.groupBoxStories);
            this.Font = null;
            this.Name = "SubControlSelection";
            this.groupBoxSeismic.ResumeLayout(false);
            this.groupBoxStories.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
