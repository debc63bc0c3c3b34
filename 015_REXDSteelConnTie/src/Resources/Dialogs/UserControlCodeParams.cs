/*
 * Edits the code-dependent bolt parameters of the connection: the factors mi and ks, the
 * varying-loads flag and the connection category D, E or F. SetLayout_Common fills the category
 * list, SetDialog_Common copies ThisData into the controls, and SetData_Common copies them back. A
 * stored category can therefore be selected only after the list has been filled. Choosing category
 * D greys out both factor inputs through the combo's change handler, and AdjustControls relabels
 * the ks input by the active design code. Geometry.varyingLoads is also written by the plates tab,
 * so whichever tab saves last sets it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using REX.Common;
using REX.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.Common.Engine.Controls;
using Autodesk.REX.Framework;

namespace REX.DSteelConnTie.Resources.Dialogs
{
    /// <summary>
    /// Klasa określająca 'kontrolkę użytkownika' umieszczoną
    /// w oknie **MainForm*. Zawiera ona parametry/dane zależne
    /// od przyjętej normy/procedury.
    /// </summary>
    internal class UserControlCodeParams : UserControlBaseClass
    {
        #region CONSTANTS
        /// <summary>
        /// Order matters: SetDialog_Common maps 'D', 'E' and 'F' to indexes 0, 1 and 2 of this
        /// array.
        /// </summary>
        private string[] availableConnectionCategories = { @"D", @"E", @"F" };
        #endregion // CONSTANTS

        #region CONSTRUCTORS

        /// <summary>
        /// Konstruktor parametryczny.
        /// </summary>
        /// <param name="Ext"> Obiekt rozszerzenia. </param>
        public UserControlCodeParams(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();

            // Runs after InitializeComponent, so the base class works on controls that already
            // exist.
            InitializeControl();
        } // UserControlCodeParams()

        #endregion // CONSTRUCTORS

        #region METHODS
        /// <summary>
        /// Only the ks label text changes: PN_EN_1993 gets its own text and every other code gets
        /// k{s}. The edit box and the stored value are untouched.
        /// </summary>
        public void AdjustControls()
        {
            switch (ThisData.code)
            {
                case Common.Steel.Connections.JointCodeNumber.PN_EN_1993:
                    ksLabel.Text = @"@a{s} =";
                    break;
                default:
                    ksLabel.Text = @"k{s} =";
                    break;
            }
        }
        #endregion // METHODS

        #region OVERRIDES

        protected override void InitializeControl_Common()
        {
            // Registering both boxes with DFM under utMinimalized lets GetDataBase and SetDataBase
            // convert between box text and base values.
            DFM.AddUnitObject(miEditBox, EUnitType.utMinimalized, 1);
            DFM.AddUnitObject(ksEditBox, EUnitType.utMinimalized, 1);

            // A base minimum of 1e-12 puts zero and negative entries for mi and ks below the
            // allowed minimum.
            DFM.SetBaseMinValue(miEditBox, true, 1e-12);
            DFM.SetBaseMinValue(ksEditBox, true, 1e-12);
        }

        /// <summary>
        /// Metoda zapisuje dane z kontrolki w bazie danych
        /// (klasa **CalculationData**).
        /// </summary>
        protected override void SetData_Common()
        {
            REXDFM dfm = ((REXExtension)ThisExtension).DFM;

            // GetDataBase returns the base-unit value, the counterpart of SetDataBase in
            // SetDialog_Common.
            ThisData.Bolts.mi = dfm.GetDataBase(miEditBox);
            ThisData.Bolts.ks = dfm.GetDataBase(ksEditBox);
            ThisData.Geometry.varyingLoads = varyingLoadsCheckBox.Checked;

            // Parametr mówiący o tym, czy połączenie kategorii D,E czy F:
            switch(connectionCategoryComboBox.Text)
            {
                // Empty text matches no case and leaves Bolts.category as it was. Because the
                // combo is a drop-down list, its text is otherwise one of the added items.
                case "D":
                    {
                        ThisData.Bolts.category = 'D';
                        break;
                    }
                case "E":
                    {
                        ThisData.Bolts.category = 'E';
                        break;
                    }
                case "F":
                    {
                        ThisData.Bolts.category = 'F';
                        break;
                    }
            }
        } // SetData_Common()

        /// <summary>
        /// Metoda zapisuje dane z bazy (klasa **CalculationData**)
        /// w kontrolce.
        /// </summary>
        protected override void SetDialog_Common()
        {
            DFM.SetDataBase(miEditBox, ThisData.Bolts.mi);
            DFM.SetDataBase(ksEditBox, ThisData.Bolts.ks);
            varyingLoadsCheckBox.Checked = ThisData.Geometry.varyingLoads;
            int existIndex = -1;
            string checkCategory = "";

            // Parametr mówiący o tym, czy połączenie kategorii D,E czy F:
            switch(ThisData.Bolts.category)
            {
                case 'E':
                    {
                        checkCategory = availableConnectionCategories[1];
                        break;
                    }
                case 'F':
                    {
                        checkCategory = availableConnectionCategories[2];
                        break;
                    }
                // Any stored character other than 'E' or 'F', for example an unset one, falls back
                // to category D.
                case 'D':
                default:
                    {
                        checkCategory = availableConnectionCategories[0];
                        break;
                    }
            }
            // IndexOf returns -1 while the list is still empty; the selection and Tag are then
            // left unchanged. Tag mirrors the chosen index.
            existIndex = connectionCategoryComboBox.Items.IndexOf(checkCategory);
            if (existIndex > -1)
            {
                // If this changes the index, the SelectedIndexChanged handler enables or greys the
                // factor inputs to match the loaded category.
                connectionCategoryComboBox.SelectedIndex = existIndex;
                connectionCategoryComboBox.Tag = existIndex;
            }

            // Dostosowanie wyglądu kontrolki:
            AdjustControls();
        } // SetDialog_Common()

        /// <summary>
        /// Metoda aktualizuje wygląd kontrolki użytkownika.
        /// </summary>
        protected override void SetLayout_Common()
        {
            REXTools.UpdateUnitName(ThisExtension, this);

            connectionCategoryComboBox.Items.AddRange(availableConnectionCategories);
            if (connectionCategoryComboBox.Items.Count > 0)
            {
                // Selecting index 0 makes D the initial category, and through the change handler
                // this disables the factor inputs.
                connectionCategoryComboBox.SelectedIndex = 0;
            }
        } // SetLayout_Common()

        #endregion // OVERRIDES

        private void connectionCategoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox sendingComboBox = sender as ComboBox;

            if (sendingComboBox != null)
            {
                // Only D turns the inputs off. Picking E gives enabled = true, so both factor rows
                // become editable in standard colour; picking D greys them without clearing the
                // stored mi and ks.
                bool enabled = sendingComboBox.Text != "D";

                ksFactorLabel.Enabled = enabled;
                ksLabel.Enabled = enabled;
                ksEditBox.Enabled = enabled;
                ksEditBox.OnDisableAction = enabled ? EOnDisable.showStandardColor : EOnDisable.showGrayColor;

                SlipFactorLabel.Enabled = enabled;
                miLabel.Enabled = enabled;
                miEditBox.Enabled = enabled;
                miEditBox.OnDisableAction = enabled ? EOnDisable.showStandardColor : EOnDisable.showGrayColor;
            }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label connectionCategoryLabel;
        private System.Windows.Forms.ComboBox connectionCategoryComboBox;
        private System.Windows.Forms.CheckBox varyingLoadsCheckBox;
        private System.Windows.Forms.Label ksFactorLabel;
        private System.Windows.Forms.Label SlipFactorLabel;
        private REX.Common.Engine.Controls.REXIndexLabel ksLabel;
        private REX.Common.Engine.Controls.REXIndexLabel miLabel;
        private REX.Controls.Forms.REXEditBox miEditBox;
        private REX.Controls.Forms.REXEditBox ksEditBox;

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then defers to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls, applies localized resources and hooks the category combo, a
        /// drop-down list with no free typing, to its change handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlCodeParams));
            this.connectionCategoryLabel = new System.Windows.Forms.Label();
            this.connectionCategoryComboBox = new System.Windows.Forms.ComboBox();
            this.varyingLoadsCheckBox = new System.Windows.Forms.CheckBox();
            this.ksFactorLabel = new System.Windows.Forms.Label();
            this.SlipFactorLabel = new System.Windows.Forms.Label();
            this.ksLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.miLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.miEditBox = new REX.Controls.Forms.REXEditBox();
            this.ksEditBox = new REX.Controls.Forms.REXEditBox();
            this.SuspendLayout();
            // 
            // connectionCategoryLabel
            // 
            resources.ApplyResources(this.connectionCategoryLabel, "connectionCategoryLabel");
            this.connectionCategoryLabel.Name = "connectionCategoryLabel";
            // 
            // connectionCategoryComboBox
            // 
            this.connectionCategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.connectionCategoryComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.connectionCategoryComboBox, "connectionCategoryComboBox");
            this.connectionCategoryComboBox.Name = "connectionCategoryComboBox";
            this.connectionCategoryComboBox.SelectedIndexChanged += new System.EventHandler(this.connectionCategoryComboBox_SelectedIndexChanged);
            // 
            // varyingLoadsCheckBox
            // 
            resources.ApplyResources(this.varyingLoadsCheckBox, "varyingLoadsCheckBox");
            this.varyingLoadsCheckBox.Name = "varyingLoadsCheckBox";
            this.varyingLoadsCheckBox.UseVisualStyleBackColor = true;
            // 
            // ksFactorLabel
            // 
            resources.ApplyResources(this.ksFactorLabel, "ksFactorLabel");
            this.ksFactorLabel.Name = "ksFactorLabel";
            // 
            // SlipFactorLabel
            // 
            resources.ApplyResources(this.SlipFactorLabel, "SlipFactorLabel");
            this.SlipFactorLabel.Name = "SlipFactorLabel";
            // 
            // ksLabel
            // 
            resources.ApplyResources(this.ksLabel, "ksLabel");
            this.ksLabel.IndexCoeff = 0.9;
            this.ksLabel.LeftAlign = false;
            this.ksLabel.Name = "ksLabel";
            // 
            // miLabel
            // 
            resources.ApplyResources(this.miLabel, "miLabel");
            this.miLabel.IndexCoeff = 0.9;
            this.miLabel.LeftAlign = false;
            this.miLabel.Name = "miLabel";
            // 
            // miEditBox
            // 
            this.miEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.miEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.miEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.miEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.miEditBox.Complex = false;
            this.miEditBox.ComplexSeparator = "\u00A0";
            this.miEditBox.ComplexSpaceSeparator = false;
            this.miEditBox.ComplexUnitOnEnd = false;
            this.miEditBox.CorrectValue = "";
            this.miEditBox.DataType = REX.Controls.Common.EControlType.ctDouble;
            this.miEditBox.Epsilon = 0D;
            this.miEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.miEditBox, "miEditBox");
            this.miEditBox.MaxTokens = 0;
            this.miEditBox.MinTokens = 0;
            this.miEditBox.Name = "miEditBox";
            this.miEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.showStandardColor;
            this.miEditBox.OriginalTextOnEnter = true;
            this.miEditBox.RangeMax = 0D;
            this.miEditBox.RangeMin = 0D;
            this.miEditBox.RememberCorrect = true;
            this.miEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.frNone;
            this.miEditBox.RoundingIncrement = 0.01;
            this.miEditBox.Separator = ",";
            this.miEditBox.Tag = "UC_SectionDim";
            // 
            // ksEditBox
            // 
            this.ksEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.ksEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.ksEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.ksEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.ksEditBox.Complex = false;
            this.ksEditBox.ComplexSeparator = "\u00A0";
            this.ksEditBox.ComplexSpaceSeparator = false;
            this.ksEditBox.ComplexUnitOnEnd = false;
            this.ksEditBox.CorrectValue = "";
            this.ksEditBox.DataType = REX.Controls.Common.EControlType.ctDouble;
            this.ksEditBox.Epsilon = 0D;
            this.ksEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.ksEditBox, "ksEditBox");
            this.ksEditBox.MaxTokens = 0;
            this.ksEditBox.MinTokens = 0;
            this.ksEditBox.Name = "ksEditBox";
            this.ksEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.showStandardColor;
            this.ksEditBox.OriginalTextOnEnter = true;
            this.ksEditBox.RangeMax = 0D;
            this.ksEditBox.RangeMin = 0D;
            this.ksEditBox.RememberCorrect = true;
            this.ksEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.frNone;
            this.ksEditBox.RoundingIncrement = 0.01;
            this.ksEditBox.Separator = ",";
            this.ksEditBox.Tag = "UC_SectionDim";
            this.ksEditBox.TokensRangeMinCheck = true;
            // 
            // UserControlCodeParams
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ksLabel);
            this.Controls.Add(this.miLabel);
            this.Controls.Add(this.miEditBox);
            this.Controls.Add(this.ksEditBox);
            this.Controls.Add(this.ksFactorLabel);
            this.Controls.Add(this.SlipFactorLabel);
            this.Controls.Add(this.varyingLoadsCheckBox);
            this.Controls.Add(this.connectionCategoryLabel);
            this.Controls.Add(this.connectionCategoryComboBox);
            this.Name = "UserControlCodeParams";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion // Component Designer generated code
    } // class UserControlCodeParams
} // namespace REX.DSteelConnTie.Resources.Dialogs
