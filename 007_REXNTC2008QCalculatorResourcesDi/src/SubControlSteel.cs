/*
 * Converts radio-button and check-box choices on this steel panel into a q factor and keeps it in
 * step with the extension's Data object and the DFM unit store. Each choice handler enables or
 * disables the dependent radio groups and then calls UpdateQxy. UpdateQxy picks a base value q0
 * from the Group1/Group2/Group3 selection, multiplies it by Kr, and writes both numbers to Data
 * and to the edit boxes through DFM keys. SetDialog loads Data into the controls, and SetData
 * copies the controls back. The three save buttons store the result as Qx, Qy or Qz, together with
 * a text note from CalculationNotes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Autodesk.REX.Framework;
using REX.Controls.Forms;
using REX.Common;
using Color = System.Drawing.Color;
using REX.Controls.Common;
using REX.NTC2008QCalculator.Resources.Strings;

using REX.NTC2008QCalculator;

namespace REX.NTC2008QCalculator.Resources.Dialogs {
    public partial class SubControlSteel : REXExtensionControl {
        #region Constructors
        /// <summary>
        /// InitializeComponent must run first, because the edit boxes passed to AddUnitObject are
        /// only created there and would otherwise still be null.
        /// </summary>
        public SubControlSteel(REXExtension Ext)
            : base(Ext) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Each edit box is registered under a string key, and every later GetDataBase or
            // SetDataBase call in this class reaches the box only through that exact key, so a
            // renamed key has to be changed everywhere at once.
            ThisExtension.DFM.AddUnitObject(rexEditBoxSteelAlfauAlfa1, "SteelAlfauAlfa1", EUnitType.SCALAR, 1);
            ThisExtension.DFM.AddUnitObject(rexEditBoxSteelKr, "SteelKr", EUnitType.SCALAR, 1);
            ThisExtension.DFM.AddUnitObject(rexEditBoxSteelQ0, "SteelQ0", EUnitType.SCALAR, 1);
            ThisExtension.DFM.AddUnitObject(rexEditBoxSteelQxy, "SteelQxy", EUnitType.SCALAR, 1);
            // The alfa-ratio key gets 1.0 as its base minimum and 10.0 as its maximum, and the Qxy
            // key gets 1.0 and 100.0. SteelKr and SteelQ0 get no bounds here because the code
            // computes them itself.
            ThisExtension.DFM.SetBaseMinValue("SteelAlfauAlfa1", true, 1.0);
            ThisExtension.DFM.SetBaseMaxValue("SteelAlfauAlfa1", true, 10.0);
            ThisExtension.DFM.SetBaseMinValue("SteelQxy", true, 1.0);
            ThisExtension.DFM.SetBaseMaxValue("SteelQxy", true, 100.0);
        }
        #endregion

        #region Properties
        /// <summary>
        /// The cast throws InvalidCastException if the extension given to the constructor is not an
        /// Extension. The other methods repeat the same cast inline.
        /// </summary>
        internal Extension ThisMainExtension
        {
            get { return (Extension)ThisExtension; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Method for copying data from dialog to data
        /// </summary>
        public void SetData() {
            // Every method reads and writes the same shared Data instance of the extension, so a
            // change here is seen by all later handlers.
            Data d = ((Extension)ThisExtension).Data;

            // Only one radio button inside each group box can be checked, so at most one flag per
            // group ends up true. A disabled, unchecked group stores all false.
            d.SteelGroup1Type1 = radioButtonSteelGroup1Type1.Checked;
            d.SteelGroup1Type2 = radioButtonSteelGroup1Type2.Checked;
            d.SteelGroup1Type3 = radioButtonSteelGroup1Type3.Checked;

            d.SteelGroup2Type1 = radioButtonSteelGroup2Type1.Checked;
            d.SteelGroup2Type2 = radioButtonSteelGroup2Type2.Checked;
            d.SteelGroup2Type3 = radioButtonSteelGroup2Type3.Checked;
            d.SteelGroup2Type4 = radioButtonSteelGroup2Type4.Checked;
            d.SteelGroup2Type5 = radioButtonSteelGroup2Type5.Checked;
            d.SteelGroup2Type6 = radioButtonSteelGroup2Type6.Checked;
            d.SteelGroup2Type7 = radioButtonSteelGroup2Type7.Checked;

            d.SteelGroup3Type1 = radioButtonSteelGroup3Type1.Checked;
            d.SteelGroup3Type2 = radioButtonSteelGroup3Type2.Checked;
            d.SteelGroup3Type3 = radioButtonSteelGroup3Type3.Checked;
            d.SteelGroup3Type4 = radioButtonSteelGroup3Type4.Checked;
            d.SteelGroup3Type5 = radioButtonSteelGroup3Type5.Checked;

            // The check-box states are stored as they are shown, including boxes that handlers
            // have disabled or forced, such as RegH, which stays checked under Group1Type1.
            d.SteelRegPlan = checkBoxSteelRegPlan.Checked;
            d.SteelRegH = checkBoxSteelRegH.Checked;
            d.SteelAutoQ = checkBoxSteelAutoQxy.Checked;

            // The alfa ratio goes through validation first, so an invalid or empty entry is
            // reverted instead of being stored.
            SetDataSteelAlfauAlfa1();

            // Kr and q0 are read back from the unit store, where UpdateKr and UpdateQxy last wrote
            // them, and not from the read-only boxes.
            d.SteelKr = ThisExtension.DFM.GetDataBase("SteelKr");
            d.SteelQ0 = ThisExtension.DFM.GetDataBase("SteelQ0");

            // Qxy is validated the same way as the alfa ratio, so a manual entry that fails
            // validation leaves the earlier Data value in place.
            SetDataSteelQxy();
        }

        /// <summary>
        /// Copies the alfa-ratio box into Data when the box holds a valid, non-empty value, and
        /// calls SetContext on the extension. Otherwise it writes the stored Data value back into
        /// the box, so the dialog and Data agree again.
        /// </summary>
        private void SetDataSteelAlfauAlfa1()
        {
            Data d = ((Extension)ThisExtension).Data;
            // Refreshing the status first makes sure ControlState reflects the current text, and
            // not the state from before the last edit.
            rexEditBoxSteelAlfauAlfa1.RefreshValidationStatus();
            // A box that is not in STANDARD state, or that is empty, counts as invalid. The box is
            // then overwritten with d.SteelAlfauAlfa1, which discards the entry.
            if (rexEditBoxSteelAlfauAlfa1.ControlState != EControlState.STANDARD || rexEditBoxSteelAlfauAlfa1.Text == "")
                ThisExtension.DFM.SetDataBase("SteelAlfauAlfa1", d.SteelAlfauAlfa1);
            else
            {
                // SetContext runs only on the valid branch, after Data has taken the new value.
                d.SteelAlfauAlfa1 = ThisExtension.DFM.GetDataBase("SteelAlfauAlfa1");
                ThisExtension.SetContext();
            }
        }
        /// <summary>
        /// method for copying data from data to dialog
        /// </summary>
        public void SetDialog()
        {
            // Loads Data into the controls. Setting Checked on a control fires its handler, and
            // those handlers call UpdateQxy, which can overwrite d.SteelQxy and d.SteelAlfauAlfa1
            // along the way.
            Data d = ((Extension)ThisExtension).Data;
            // These two copies keep the user's stored values safe from the handlers fired below,
            // so they can be put back at the end.
            double sSteelAlfauAlfa1 = d.SteelAlfauAlfa1;
            double sSteelQxy = d.SteelQxy;

            // AutoQxy is set first, so every UpdateQxy fired by the radio buttons below already
            // knows whether it may overwrite SteelQxy.
            checkBoxSteelAutoQxy.Checked = d.SteelAutoQ;

            checkBoxSteelRegPlan.Checked = d.SteelRegPlan;
            checkBoxSteelRegH.Checked = d.SteelRegH;

            // Setting a radio button to true unchecks its siblings and runs its handler. The
            // handlers enable or disable the topology and structure-type groups and may select a
            // default button.
            radioButtonSteelGroup1Type1.Checked = d.SteelGroup1Type1;
            radioButtonSteelGroup1Type2.Checked = d.SteelGroup1Type2;
            radioButtonSteelGroup1Type3.Checked = d.SteelGroup1Type3;

            radioButtonSteelGroup2Type1.Checked = d.SteelGroup2Type1;
            radioButtonSteelGroup2Type2.Checked = d.SteelGroup2Type2;
            radioButtonSteelGroup2Type3.Checked = d.SteelGroup2Type3;
            radioButtonSteelGroup2Type4.Checked = d.SteelGroup2Type4;
            radioButtonSteelGroup2Type5.Checked = d.SteelGroup2Type5;
            radioButtonSteelGroup2Type6.Checked = d.SteelGroup2Type6;
            radioButtonSteelGroup2Type7.Checked = d.SteelGroup2Type7;

            radioButtonSteelGroup3Type1.Checked = d.SteelGroup3Type1;
            radioButtonSteelGroup3Type2.Checked = d.SteelGroup3Type2;
            radioButtonSteelGroup3Type3.Checked = d.SteelGroup3Type3;
            radioButtonSteelGroup3Type4.Checked = d.SteelGroup3Type4;
            radioButtonSteelGroup3Type5.Checked = d.SteelGroup3Type5;

            // Pushing all four Data values into the boxes before the recalculation gives UpdateQxy
            // and the validation logic the stored numbers to start from.
            ThisExtension.DFM.SetDataBase("SteelAlfauAlfa1", d.SteelAlfauAlfa1);
            ThisExtension.DFM.SetDataBase("SteelKr", d.SteelKr);
            ThisExtension.DFM.SetDataBase("SteelQ0", d.SteelQ0);
            ThisExtension.DFM.SetDataBase("SteelQxy", d.SteelQxy);
            // This final recalculation settles Kr, q0 and, in auto mode, Qxy for the fully loaded
            // selection.
            UpdateQxy();

            // In manual mode the user's Qxy value is restored. For example, a stored 3.0 survives
            // even if UpdateQxy computed 4.8 in between.
            if (!checkBoxSteelAutoQxy.Checked) {
                d.SteelQxy = sSteelQxy;
                ThisExtension.DFM.SetDataBase("SteelQxy", sSteelQxy);
            }
            // Without regular-plan mode, the alfa ratio is user input, so the value saved before
            // the handlers ran is written back to Data and to the box.
            if (!checkBoxSteelRegPlan.Checked) {
                d.SteelAlfauAlfa1 = sSteelAlfauAlfa1;
                ThisExtension.DFM.SetDataBase("SteelAlfauAlfa1", sSteelAlfauAlfa1);
            }
        }

        /// <summary>
        /// Method for disable topology questions
        /// </summary>
        private void DisableTopology() {
            // Only Enabled is changed here, so the checked topology stays selected.
            // UncheckTopology clears it separately.
            radioButtonSteelGroup2Type1.Enabled = false;
            radioButtonSteelGroup2Type2.Enabled = false;
            radioButtonSteelGroup2Type3.Enabled = false;
            radioButtonSteelGroup2Type4.Enabled = false;
            radioButtonSteelGroup2Type5.Enabled = false;
            radioButtonSteelGroup2Type6.Enabled = false;
            radioButtonSteelGroup2Type7.Enabled = false;
        }

        /// <summary>
        /// Method for disable structure type
        /// </summary>
        private void DisableStructureType() {
            radioButtonSteelGroup3Type1.Enabled = false;
            radioButtonSteelGroup3Type2.Enabled = false;
            radioButtonSteelGroup3Type3.Enabled = false;
            radioButtonSteelGroup3Type4.Enabled = false;
            radioButtonSteelGroup3Type5.Enabled = false;
        }

        /// <summary>
        /// Method for enable structure type
        /// </summary>
        private void EnableStructureType() {
            radioButtonSteelGroup3Type1.Enabled = true;
            radioButtonSteelGroup3Type2.Enabled = true;
            radioButtonSteelGroup3Type3.Enabled = true;
            radioButtonSteelGroup3Type4.Enabled = true;
            radioButtonSteelGroup3Type5.Enabled = true;
        }

        /// <summary>
        /// Method for enable topology questions
        /// </summary>
        private void EnableTopology() {
            radioButtonSteelGroup2Type1.Enabled = true;
            radioButtonSteelGroup2Type2.Enabled = true;
            radioButtonSteelGroup2Type3.Enabled = true;
            radioButtonSteelGroup2Type4.Enabled = true;
            radioButtonSteelGroup2Type5.Enabled = true;
            radioButtonSteelGroup2Type6.Enabled = true;
            radioButtonSteelGroup2Type7.Enabled = true;
        }

        /// <summary>
        /// Clearing Checked fires each button's CheckedChanged handler, but those handlers act only
        /// when their button becomes checked.
        /// </summary>
        private void UncheckTopology() {
            radioButtonSteelGroup2Type1.Checked = false;
            radioButtonSteelGroup2Type2.Checked = false;
            radioButtonSteelGroup2Type3.Checked = false;
            radioButtonSteelGroup2Type4.Checked = false;
            radioButtonSteelGroup2Type5.Checked = false;
            radioButtonSteelGroup2Type6.Checked = false;
            radioButtonSteelGroup2Type7.Checked = false;
        }

        /// <summary>
        /// Each Group3 handler calls UpdateQxy, so clearing this group can trigger several
        /// recalculations in a row.
        /// </summary>
        private void UncheckStructureType() {
            radioButtonSteelGroup3Type1.Checked = false;
            radioButtonSteelGroup3Type2.Checked = false;
            radioButtonSteelGroup3Type3.Checked = false;
            radioButtonSteelGroup3Type4.Checked = false;
            radioButtonSteelGroup3Type5.Checked = false;
        }

        /// <summary>
        /// Method for enable structure type when CDA
        /// </summary>
        private void EnableCorrectStructureType() {
            // Only the Group1Type3 ductility choice allows structure types. For every other
            // choice, the whole Group3 box is disabled and cleared in the else branch.
            if (radioButtonSteelGroup1Type3.Checked) { //ak je CDA

                // For Group2Type1, Group3 Types 1 to 3 become selectable and Type1 is selected by
                // default. Enabling checkBoxSteelRegPlan also fires its EnabledChanged handler,
                // which switches the alfa box.
                if (radioButtonSteelGroup2Type1.Checked) { //ramove
                    checkBoxSteelRegPlan.Enabled = true;
                    if (checkBoxSteelRegPlan.Checked) {
                        EnableStructureType();
                        radioButtonSteelGroup3Type1.Enabled = true;
                        radioButtonSteelGroup3Type2.Enabled = true;
                        radioButtonSteelGroup3Type3.Enabled = true;
                        radioButtonSteelGroup3Type4.Enabled = false;
                        radioButtonSteelGroup3Type5.Enabled = false;
                        radioButtonSteelGroup3Type1.Checked = true;
                    } // end radioButtonSteelGroup2Type1.Checked
                }

                // For Group2Type2, only Group3 Type1 and Type4 are offered, matching the two
                // branches UpdateQxy handles for this topology.
                if (radioButtonSteelGroup2Type2.Checked) { //ramove so spojenimi
                    checkBoxSteelRegPlan.Enabled = true;
                    if (checkBoxSteelRegPlan.Checked) {
                        EnableStructureType();
                        radioButtonSteelGroup3Type1.Enabled = true;
                        radioButtonSteelGroup3Type2.Enabled = false;
                        radioButtonSteelGroup3Type3.Enabled = false;
                        radioButtonSteelGroup3Type4.Enabled = true;
                        radioButtonSteelGroup3Type5.Enabled = false;
                        radioButtonSteelGroup3Type1.Checked = true;
                    } //end radioButtonSteelGroup2Type2.Checked
                }

                // These three topologies have no structure-type choice, and UpdateQxy gives them a
                // fixed q0. Disabling RegPlan also disables the alfa box through its
                // EnabledChanged handler.
                if (radioButtonSteelGroup2Type3.Checked ||
                    radioButtonSteelGroup2Type4.Checked ||
                    radioButtonSteelGroup2Type7.Checked) { //torzne, lyžicove(staticke), kotvove
                    DisableStructureType();
                    radioButtonSteelGroup3Type1.Enabled = false;
                    radioButtonSteelGroup3Type2.Enabled = false;
                    radioButtonSteelGroup3Type3.Enabled = false;
                    radioButtonSteelGroup3Type4.Enabled = false;
                    radioButtonSteelGroup3Type5.Enabled = false;
                    radioButtonSteelGroup3Type1.Checked = false;
                    checkBoxSteelRegPlan.Enabled = false;
                } //end radioButtonSteelGroup2Type3.Checked

                // For Group2Type5, only Group3Type5 is offered, and it is selected automatically.
                // UpdateQxy then uses alfau = 1.0, giving q0 = 2.0.
                if (radioButtonSteelGroup2Type5.Checked) { //excentricke
                    checkBoxSteelRegPlan.Enabled = true;
                    if (checkBoxSteelRegPlan.Checked) {
                        EnableStructureType();
                        radioButtonSteelGroup3Type1.Enabled = false;
                        radioButtonSteelGroup3Type2.Enabled = false;
                        radioButtonSteelGroup3Type3.Enabled = false;
                        radioButtonSteelGroup3Type4.Enabled = false;
                        radioButtonSteelGroup3Type5.Enabled = true;
                        radioButtonSteelGroup3Type5.Checked = true;
                    } //end radioButtonSteelGroup2Type5.Checked
                }

                // Group2Type6 offers the same Group3 subset as Group2Type1, but UpdateQxy maps it
                // to lower q0 values (4.4, 4.8 and 5.2).
                if (radioButtonSteelGroup2Type6.Checked) { //suvisle
                    checkBoxSteelRegPlan.Enabled = true;
                    if (checkBoxSteelRegPlan.Checked) {
                        EnableStructureType();
                        radioButtonSteelGroup3Type1.Enabled = true;
                        radioButtonSteelGroup3Type2.Enabled = true;
                        radioButtonSteelGroup3Type3.Enabled = true;
                        radioButtonSteelGroup3Type4.Enabled = false;
                        radioButtonSteelGroup3Type5.Enabled = false;
                        radioButtonSteelGroup3Type1.Checked = true;
                    } //end radioButtonSteelGroup2Type6.Checked
                }
            } else { //not CDA
                // If RegPlan is unchecked, the branches above leave Group3 as it is. The RegPlan
                // handler has already disabled and cleared it in that case.
                DisableStructureType();
                UncheckStructureType();
            }
            // A recalculation runs on every path, so Q0 and Qxy always match the structure-type
            // state set above.
            UpdateQxy();
        }

        /// <summary>
        /// Method for control if one topology is checked
        /// </summary>
        /// <returns></returns>
        private bool OneTopologyIsSelected() {
            // Returns true as soon as any Group2 button is checked. The ductility handlers use it
            // to select Group2Type1 only when nothing is chosen yet.
            if (radioButtonSteelGroup2Type1.Checked) { return true; }
            if (radioButtonSteelGroup2Type2.Checked) { return true; }
            if (radioButtonSteelGroup2Type3.Checked) { return true; }
            if (radioButtonSteelGroup2Type4.Checked) { return true; }
            if (radioButtonSteelGroup2Type5.Checked) { return true; }
            if (radioButtonSteelGroup2Type6.Checked) { return true; }
            if (radioButtonSteelGroup2Type7.Checked) { return true; }

            return false;
        }

        /// <summary>
        /// Method for validation of alfa a alfa1 value
        /// </summary>
        private void ControlSteelAlfauAlfauValue()
        {
            // Resets an enabled alfa box to 1.0 when it holds an invalid or empty entry. 1.0 is
            // the same value passed to SetBaseMinValue in the constructor.
            Data d = ((Extension)ThisExtension).Data;
            if (rexEditBoxSteelAlfauAlfa1.Enabled == true)
            {
                // A disabled box is left alone, because UpdateQxy manages its value, or clears it,
                // in that state.
                if (rexEditBoxSteelAlfauAlfa1.ControlState != EControlState.STANDARD || rexEditBoxSteelAlfauAlfa1.Text == "")
                {
                    d.SteelAlfauAlfa1 = 1.0;
                    ThisExtension.DFM.SetDataBase("SteelAlfauAlfa1", d.SteelAlfauAlfa1);
                }
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Group1Type1 switches off every dependent choice. UpdateQxy then gives q0 = 1.0 and Qxy =
        /// 1.0, whatever Kr is.
        /// </summary>
        private void radioButtonSteelNoDuct_CheckedChanged(object sender, System.EventArgs e) {
            //nestvarna, bez tvojnasobnej nosnosti
            if (radioButtonSteelGroup1Type1.Checked) {
                DisableTopology();
                DisableStructureType();
                UncheckStructureType();
                UncheckTopology();
                // RegH is forced on and locked, so Kr becomes 1.0. If it was unchecked before, its
                // own handler runs UpdateKr and UpdateQxy right away.
                checkBoxSteelRegH.Checked = true;
                checkBoxSteelRegH.Enabled = false;
                checkBoxSteelRegPlan.Enabled = false;
                UpdateQxy();
            } //end radioButtonSteelGroup1Type1.Checked
        }


        /// <summary>
        /// Group1Type2 enables the topologies but no structure types. If no topology was chosen
        /// yet, Group2Type1 is selected, which gives q0 = 4.0 in UpdateQxy.
        /// </summary>
        private void radioButtonSteelCDB_CheckedChanged(object sender, System.EventArgs e) {
            //knokle, s tvojnasobnou nosnosti
            if (radioButtonSteelGroup1Type2.Checked) {
                DisableStructureType();
                UncheckStructureType();
                EnableTopology();
                // Checking Group2Type1 here runs its handler, and so EnableCorrectStructureType.
                // That method does nothing for this ductility class except clear Group3 again.
                if (!OneTopologyIsSelected()) {
                    radioButtonSteelGroup2Type1.Checked = true;
                }
                // Disabling RegPlan also disables the alfa box through its EnabledChanged handler,
                // and UpdateQxy below then clears the box.
                checkBoxSteelRegPlan.Enabled = false;
                checkBoxSteelRegH.Enabled = true;
                UpdateQxy();
            } //end radioButtonSteelGroup1Type2.Checked
        }

        /// <summary>
        /// Group1Type3 enables the topologies and then lets EnableCorrectStructureType choose which
        /// structure types apply to the selected topology.
        /// </summary>
        private void radioButtonSteelCDA_CheckedChanged(object sender, System.EventArgs e) {
            //dimenzovane pre CDA, vsetky typy
            if (radioButtonSteelGroup1Type3.Checked) {
                // Structure types are cleared first, so a choice made under an earlier topology
                // cannot carry over. EnableCorrectStructureType then picks a default again.
                UncheckStructureType();
                EnableTopology();
                if (!OneTopologyIsSelected()) {
                    radioButtonSteelGroup2Type1.Checked = true;
                }
                checkBoxSteelRegH.Enabled = true;
                // This runs even when Group2Type1 was just selected above, because that selection
                // may have happened before RegH and the other states were set.
                EnableCorrectStructureType();
                UpdateQxy();
            } //end radioButtonSteelGroup1Type3.Checked
        }

        /// <summary>
        /// Every Group2 handler acts only when its button becomes checked, so switching topology
        /// recalculates once and not once for each unchecked sibling.
        /// </summary>
        private void radioButtonSteelGroup2Type1_CheckedChanged(object sender, System.EventArgs e) {
            //ramove
            if (radioButtonSteelGroup2Type1.Checked) {
                EnableCorrectStructureType();
            } //end radioButtonSteelGroup2Type1.Checked            
        }


        private void radioButtonSteelGroup2Type2_CheckedChanged(object sender, System.EventArgs e) {
            //ramove so spojenimi
            if (radioButtonSteelGroup2Type2.Checked) {
                EnableCorrectStructureType();
            } //end radioButtonSteelGroup2Type2.Checked
        }

        private void radioButtonSteelGroup2Type3_CheckedChanged(object sender, System.EventArgs e) {
            //torznociary, statisky neurcity
            if (radioButtonSteelGroup2Type3.Checked) {
                EnableCorrectStructureType();
            } //end radioButtonSteelGroup2Type3.Checked
        }

        private void radioButtonSteelGroup2Type4_CheckedChanged(object sender, System.EventArgs e) {
            //lyžicove, staticky neurcite
            if (radioButtonSteelGroup2Type4.Checked) {
                EnableCorrectStructureType();
            } //end radioButtonSteelGroup2Type4.Checked
        }

        private void radioButtonSteelGroup2Type5_CheckedChanged(object sender, System.EventArgs e) {
            //excentricke
            if (radioButtonSteelGroup2Type5.Checked) {
                EnableCorrectStructureType();
            } //end radioButtonSteelGroup2Type5.Checked
        }


        private void radioButtonSteelGroup2Type6_CheckedChanged(object sender, System.EventArgs e) {
            //suvisle
            if (radioButtonSteelGroup2Type6.Checked) {
                EnableCorrectStructureType();
            } //end radioButtonSteelGroup2Type6.Checked
        }

        private void radioButtonSteelGroup2Type7_CheckedChanged(object sender, System.EventArgs e) {
            //kotvove
            if (radioButtonSteelGroup2Type7.Checked) {
                EnableCorrectStructureType();
            } //end radioButtonSteelGroup2Type7.Checked
        }

        /// <summary>
        /// Kr depends only on RegH: checked gives 1.0, unchecked gives 0.8. UpdateQxy calls
        /// UpdateKr again itself.
        /// </summary>
        private void checkBoxSteelRegH_CheckedChanged(object sender, System.EventArgs e) {
            UpdateKr();
            UpdateQxy();
        }

        /// <summary>
        /// Each Group3 handler recalculates, including when its button is being unchecked.
        /// </summary>
        private void radioButtonSteelGroup3Type1_CheckedChanged(object sender, System.EventArgs e) {
            UpdateQxy();
        }

        private void radioButtonSteelGroup3Type2_CheckedChanged(object sender, System.EventArgs e) {
            UpdateQxy();
        }

        private void radioButtonSteelGroup3Type3_CheckedChanged(object sender, System.EventArgs e) {
            UpdateQxy();
        }

        private void radioButtonSteelGroup3Type4_CheckedChanged(object sender, System.EventArgs e) {
            UpdateQxy();
        }

        private void radioButtonSteelGroup3Type5_CheckedChanged(object sender, System.EventArgs e) {
            UpdateQxy();
        }

        /// <summary>
        /// When the plan is treated as regular and the box is enabled, the alfa ratio comes from
        /// the structure type, so the box is locked. Otherwise the user enters the ratio and Group3
        /// is cleared.
        /// </summary>
        private void checkBoxSteelRegPlan_CheckedChanged(object sender, System.EventArgs e)
        {
            // If RegPlan is checked but disabled, the code takes the else branch, so the alfa box
            // is enabled and Group3 cleared.
            if (checkBoxSteelRegPlan.Checked == true && checkBoxSteelRegPlan.Enabled == true)
            {
                rexEditBoxSteelAlfauAlfa1.Enabled = false;
                EnableCorrectStructureType();
            }
            else
            {
                rexEditBoxSteelAlfauAlfa1.Enabled = true;
                DisableStructureType();
                UncheckStructureType();
            }
            // After the alfa box has been enabled, an empty or invalid entry is replaced with 1.0
            // before the recalculation reads d.SteelAlfauAlfa1.
            ControlSteelAlfauAlfauValue();
            UpdateQxy();
        }

        /// <summary>
        /// In auto mode the Qxy box is locked and recalculated at once. Switching to manual only
        /// unlocks it and keeps the last computed value as the starting entry.
        /// </summary>
        private void checkBoxSteelAutoQxy_CheckedChanged(object sender, System.EventArgs e) {
            if (checkBoxSteelAutoQxy.Checked == true) {
                rexEditBoxSteelQxy.Enabled = false;
                UpdateQxy();
            } else {
                rexEditBoxSteelQxy.Enabled = true;
            }
        }
        
        /// <summary>
        /// Leaving the Qxy box either stores a valid entry in Data or reverts the box to the value
        /// in Data.
        /// </summary>
        private void rexEditBoxSteelQxy_Leave(object sender, System.EventArgs e)
        {
            SetDataSteelQxy();
        }

        /// <summary>
        /// Like SetDataSteelAlfauAlfa1, but it skips RefreshValidationStatus and SetContext, and it
        /// always recalculates afterwards so q0 reflects the accepted or reverted ratio.
        /// </summary>
        private void rexEditBoxSteelAlfauAlfa1_Leave(object sender, System.EventArgs e)
        {
            Data d = ((Extension)ThisExtension).Data;

            // An invalid or empty entry is overwritten with the last good value in Data.
            if (rexEditBoxSteelAlfauAlfa1.ControlState != EControlState.STANDARD || rexEditBoxSteelAlfauAlfa1.Text == "")
            {
                ThisExtension.DFM.SetDataBase("SteelAlfauAlfa1", d.SteelAlfauAlfa1);
            }
            else
            {
                d.SteelAlfauAlfa1 = ThisExtension.DFM.GetDataBase("SteelAlfauAlfa1");
            }
            UpdateQxy();
        }

        /// <summary>
        /// Method for saving Ductility Class to data
        /// </summary>
        private void SaveDuctilityClass() {
            // If no Group1 button is checked, none of the branches match and ductilityClass keeps
            // its earlier value.
            Data d = ((Extension)ThisExtension).Data;
            if (radioButtonSteelGroup1Type1.Checked) {
                d.ductilityClass = DuctilityClass.None;
            } else if (radioButtonSteelGroup1Type2.Checked) {
                d.ductilityClass = DuctilityClass.CDB;
            } else if(radioButtonSteelGroup1Type3.Checked) {
                d.ductilityClass = DuctilityClass.CDA;
            }
        }

        /// <summary>
        /// Event for saving q value to data - q factor X
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSaveQx_Click(object sender, System.EventArgs e) {
            // The recalculation makes sure the stored value matches the current selection. In
            // manual mode, UpdateQxy leaves SteelQxy untouched, so the user's entry is saved.
            UpdateQxy();
            Data d = ((Extension)ThisExtension).Data;
            // The value is read from the unit store, so it is the number shown in the Qxy box and
            // not necessarily d.SteelQxy.
            d.Qx = ThisExtension.DFM.GetDataBase("SteelQxy");
            d.QxNotes = CalculationNotes("Qx");
            SaveDuctilityClass();
        }

        /// <summary>
        /// Event for saving q value to data - q factor Y
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSaveQy_Click(object sender, System.EventArgs e) {
            // Same flow as buttonSaveQx_Click, but the value goes to Qy. The X and Y buttons store
            // the same SteelQxy value, so only the selection at the moment of the click makes them
            // differ.
            UpdateQxy();
            Data d = ((Extension)ThisExtension).Data;
            d.Qy = ThisExtension.DFM.GetDataBase("SteelQxy");
            d.QyNotes = CalculationNotes("Qy");
            SaveDuctilityClass();
        }

        /// <summary>
        /// Event for saving z q factor to data - q factor Z
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSaveQz_Click(object sender, System.EventArgs e) {
            // UpdateQxy still runs, so Data's steel fields are current, but Qz does not depend on
            // its result.
            UpdateQxy();
            Data d = ((Extension)ThisExtension).Data;
            // Qz is always the constant 1.5, and its note is only the steel name text, not a
            // CalculationNotes string.
            d.Qz = 1.5;
            d.QzNotes = Texts.Steel_Name;
            SaveDuctilityClass();
        }

        /// <summary>
        /// Updates the ratio live while the user types, but only when the box is enabled and the
        /// text validates, so partial or invalid input does not reach Data.
        /// </summary>
        private void rexEditBoxSteelAlfauAlfa1_TextChanged(object sender, System.EventArgs e)
        {
            if (rexEditBoxSteelAlfauAlfa1.Enabled == true)
            {
                Data d = ((Extension)ThisExtension).Data;
                if (rexEditBoxSteelAlfauAlfa1.ControlState == EControlState.STANDARD && rexEditBoxSteelAlfauAlfa1.Text != "")
                {
                    d.SteelAlfauAlfa1 = ThisExtension.DFM.GetDataBase("SteelAlfauAlfa1");
                    UpdateQxy();
                }
            }
        }

        /// <summary>
        /// In manual mode, each valid keystroke updates d.SteelQxy. No recalculation follows,
        /// because UpdateQxy would not overwrite a manual Qxy anyway.
        /// </summary>
        private void rexEditBoxSteelQxy_TextChanged(object sender, System.EventArgs e)
        {
            if (checkBoxSteelAutoQxy.Checked == false)
            {
                Data d = ((Extension)ThisExtension).Data;
                if (rexEditBoxSteelQxy.ControlState == EControlState.STANDARD && rexEditBoxSteelQxy.Text != "")
                {
                    d.SteelQxy = ThisExtension.DFM.GetDataBase("SteelQxy");
                }
            }
        }

        /// <summary>
        /// Keeps the alfa box in step with RegPlan. The box is editable only when RegPlan is
        /// enabled and unchecked, and in that case an invalid entry is reset to 1.0.
        /// </summary>
        private void checkBoxSteelRegPlan_EnabledChanged(object sender, System.EventArgs e)
        {
            if (checkBoxSteelRegPlan.Enabled == false)
            {
                rexEditBoxSteelAlfauAlfa1.Enabled = false;
            }
            else
            {
                if (checkBoxSteelRegPlan.Checked == true)
                {
                    rexEditBoxSteelAlfauAlfa1.Enabled = false;
                }
                else
                {
                    rexEditBoxSteelAlfauAlfa1.Enabled = true;
                    ControlSteelAlfauAlfauValue();
                }
            }
        }
        #endregion

        #region Calculation Notes
        /// <summary>
        /// Writes Kr both to Data and to the read-only Kr box, so SetData and CalculationNotes read
        /// the same number.
        /// </summary>
        private void UpdateKr() {
            Data d = ((Extension)ThisExtension).Data;

            // For example, with RegH unchecked and q0 = 6.0, UpdateQxy gives Qxy = 6.0 × 0.8 =
            // 4.8.
            if (checkBoxSteelRegH.Checked) {
                d.SteelKr = 1.0;
                ThisExtension.DFM.SetDataBase("SteelKr", 1.0);
            } else {
                d.SteelKr = 0.8;
                ThisExtension.DFM.SetDataBase("SteelKr", 0.8);
            }
        }

        /// <summary>
        /// Method for update q factor value
        /// </summary>
        /// <returns></returns>
        private bool UpdateQxy() {
            // Computes q0 from the Group1 choice, then the Group2 topology, then the Group3
            // structure type or the alfa ratio. Multiplies q0 by Kr for Qxy, stores everything in
            // Data and DFM, and always returns true.
            double qStatic = 0.0;
            double Qsvj = 0.0;
            double Kr = 0.0;
            double alfau = 0.0;

            Data d = ((Extension)ThisExtension).Data;

            // Kr is refreshed from RegH first, so the product below never uses a stale value.
            UpdateKr();
            Kr = d.SteelKr;

            // If no Group1 button is checked, q0 stays 0.0, and so does Qxy.
            if (radioButtonSteelGroup1Type1.Checked) {
                //nestvarny pristup / bez tvojnasobnej resp. neveduci ku tvojnasobnej nosnosti
                qStatic = 1.0;
            } else if (radioButtonSteelGroup1Type2.Checked) {
                //ak nestvarny mechanizm vznikne s tvojnasobnou resp. vedie ku vytvoreniu tvojnasobnej nosnosti    (5.1.4.2)
                if (radioButtonSteelGroup2Type1.Checked) { //ramové ocelové konštrukcie  (tab.29)
                    qStatic = 4.0;
                } else if (radioButtonSteelGroup2Type2.Checked) //ramove konstrukcie kde steny su spolu pospajane (tab. 29)
                {
                    qStatic = 4.0;
                } else if (radioButtonSteelGroup2Type3.Checked) //torzne konstrukcie VZPERNE SYSTEMY SA NEMAJU POUZIVAT!!!  (tab.29)
                {
                    qStatic = 4.0;
                } else if (radioButtonSteelGroup2Type4.Checked) //lyziove konstrukcie ASI SA TIEZ NEMAJU POUZIVAT!!!   (tab.29)
                {
                    qStatic = 2.0;
                } else if (radioButtonSteelGroup2Type5.Checked) //excentricky pripojene diagonaly    (tab.29)
                {
                    qStatic = 2.0;
                } else if (radioButtonSteelGroup2Type6.Checked) //suvisly plechovy stenovy pas    (tab.29)
                {
                    qStatic = 4.0;
                } else if (radioButtonSteelGroup2Type7.Checked) //kotvove lano  (tab.29)
                {
                    qStatic = 2.0;
                }
            } else if (radioButtonSteelGroup1Type3.Checked) {
                //akcelovy mechanizms dostatocnou presnostou (vypocetom alebo ak pomer alfaU/Alfa1 nie je mensí ako 5%)   (5.1.4.2.)
                if (radioButtonSteelGroup2Type1.Checked) {
                    // Without regular-plan mode, q0 scales with the user's ratio. For example, an
                    // alfa ratio of 1.5 gives q0 = 5.0 × 1.5 = 7.5.
                    if (!checkBoxSteelRegPlan.Checked) {
                        alfau = d.SteelAlfauAlfa1;
                        qStatic = 5.0 * alfau;
                    } else {
                        // In regular-plan mode the ratio comes from the structure type, for
                        // example Group3Type2 gives alfau 1.2 and q0 6.0. If no Group3 button is
                        // checked, q0 stays 0.0.
                        if (radioButtonSteelGroup3Type1.Checked) {
                            alfau = 1.1;
                            qStatic = 5.5;
                        } else if (radioButtonSteelGroup3Type2.Checked) {
                            alfau = 1.2;
                            qStatic = 6.0;
                        } else if (radioButtonSteelGroup3Type3.Checked) {
                            alfau = 1.3;
                            qStatic = 6.5;
                        }
                    }
                } else if (radioButtonSteelGroup2Type2.Checked) {
                    if (!checkBoxSteelRegPlan.Checked) {
                        alfau = d.SteelAlfauAlfa1;
                        qStatic = 5.0 * alfau;
                    } else {
                        if (radioButtonSteelGroup3Type1.Checked) {
                            alfau = 1.1;
                            qStatic = 5.5;
                        } else if (radioButtonSteelGroup3Type4.Checked) {
                            alfau = 1.2;
                            qStatic = 6.0;
                        }
                    }
                } else if (radioButtonSteelGroup2Type3.Checked) //torzne konstrukcie, VZPERNE SYSTEMY SA NEMAJU POUZIVAT!!! tab. 30
                {
                    qStatic = 4.0;
                } else if (radioButtonSteelGroup2Type4.Checked) //lyziove konstrukcie, ASI SA TIEZ NEMAJU POUZIVAT!!!   (tab. 30)
                {
                    qStatic = 2.5;
                } else if (radioButtonSteelGroup2Type5.Checked) //excentricky pripojene diagonaly    (tab. 30)
                {
                    // The alfa ratio multiplies 2.0 here. In regular-plan mode it is fixed at 1.0,
                    // giving q0 = 2.0.
                    if (!checkBoxSteelRegPlan.Checked) {
                        alfau = d.SteelAlfauAlfa1;
                        qStatic = 2.0 * alfau;
                    } else {
                        alfau = 1.0;
                        qStatic = 2.0 * alfau;
                    }
                } else if (radioButtonSteelGroup2Type6.Checked) //suvisly plechovy stenovy pas    (tab. 30)
                {
                    // Same pattern as Group2Type1, but with a base of 4.0. For example,
                    // Group3Type3 gives 4.0 × 1.3 = 5.2.
                    if (!checkBoxSteelRegPlan.Checked) {
                        alfau = d.SteelAlfauAlfa1;
                        qStatic = 4.0 * alfau;
                    } else {
                        if (radioButtonSteelGroup3Type1.Checked) {
                            alfau = 1.1;
                            qStatic = 4.4;
                        } else if (radioButtonSteelGroup3Type2.Checked) {
                            alfau = 1.2;
                            qStatic = 4.8;
                        } else if (radioButtonSteelGroup3Type3.Checked) {
                            alfau = 1.3;
                            qStatic = 5.2;
                        }
                    }
                } else if (radioButtonSteelGroup2Type7.Checked) //kotvove lano  'tab. 30
                {
                    qStatic = 2.0;
                }
            }

            // q0 = 1.0 bypasses Kr, so Group1Type1 always yields Qxy = 1.0. Any other q0,
            // including 0.0, is multiplied by Kr, for example 4.0 × 0.8 = 3.2.
            if (qStatic != 1) {
                Qsvj = qStatic * Kr;
            } else {
                Qsvj = 1.0;
            }

            // When RegPlan is enabled, alfau is written back to Data. If RegPlan is unchecked,
            // alfau was read from d.SteelAlfauAlfa1 just above, so the value stays the same. Only
            // in regular-plan mode is the computed ratio also shown in the box.
            if (checkBoxSteelRegPlan.Enabled) {
                d.SteelAlfauAlfa1 = alfau;
                if (checkBoxSteelRegPlan.Checked) //dimenzovane pre predpis
                {
                    ThisExtension.DFM.SetDataBase("SteelAlfauAlfa1", d.SteelAlfauAlfa1); //ak je to mozne, doplnit hodnotu a prepocitat
                }
            }
            else if (!checkBoxSteelRegPlan.Enabled)
            {
                // With RegPlan disabled the ratio has no meaning, so the box is emptied, while
                // d.SteelAlfauAlfa1 keeps its last value.
                rexEditBoxSteelAlfauAlfa1.Clear();
            }
             
            // q0 is always stored, even in manual Qxy mode, so the read-only q0 box always shows
            // the computed base value.
            ThisExtension.DFM.SetDataBase("SteelQ0", qStatic); //ak je to mozne, doplnit hodnotu a prepocitat
            d.SteelQ0 = qStatic;

            // Only auto mode overwrites Qxy. In manual mode the user's value in the box and in
            // Data is left as it is.
            if (checkBoxSteelAutoQxy.Checked == true) {
                ThisExtension.DFM.SetDataBase("SteelQxy", Qsvj);
                d.SteelQxy = Qsvj;
            }

            return true;
        }

        /// <summary>
        /// Validates the Qxy box and either takes its value into Data or writes Data's value back
        /// into the box, in the same way as SetDataSteelAlfauAlfa1 but without SetContext.
        /// </summary>
        private void SetDataSteelQxy()
        {
            Data d = ((Extension)ThisExtension).Data;
            rexEditBoxSteelQxy.RefreshValidationStatus();
            // Refreshing first updates ControlState for the current text, so a just-typed
            // out-of-range value is caught before it is stored.
            if (rexEditBoxSteelQxy.ControlState != EControlState.STANDARD || rexEditBoxSteelQxy.Text == "")
            {
                ThisExtension.DFM.SetDataBase("SteelQxy", d.SteelQxy);
            }
            else
            {
                d.SteelQxy = ThisExtension.DFM.GetDataBase("SteelQxy");
            }
        }

        /// <summary>
        /// Method for calculation notes of q factor
        /// </summary>
        /// <param name="qtype"></param>
        /// <returns></returns>
        private string CalculationNotes(string qtype) {
            // Builds a "; "-separated note, roughly "<steel type>; Kr = 0.80; <ductility>;
            // <topology>; AlfaU/Alfa1 = 1.20; Kr = 0.80; q0 = 6.00; ". The qtype argument is not
            // used in the text.
            string notes = REX.NTC2008QCalculator.Resources.Strings.Texts.Steel_type + "; ";
            string separator = "; ";

            Data d = ((Extension)ThisExtension).Data;

            // Recalculating first makes Kr, q0 and the ratio in Data match the current controls
            // before they are formatted.
            UpdateQxy();

            // The {0:0.00} format uses the current culture, so the decimal separator may be a
            // comma. Values are rounded to two places, for example 0.8 becomes 0.80.
            notes = notes + "Kr = " + string.Format("{0:0.00}", d.SteelKr) + separator;

            if (radioButtonSteelGroup1Type1.Checked) {
                notes = notes + REX.NTC2008QCalculator.Resources.Strings.Texts.Steel_Duct_none + separator;
            } else if (radioButtonSteelGroup1Type2.Checked) {
                notes = notes + REX.NTC2008QCalculator.Resources.Strings.Texts.Steel_Duct_CDB + separator;
                if (radioButtonSteelGroup2Type1.Checked) {
                    notes = notes + REX.NTC2008QCalculator.Resources.Strings.Texts.Steel_Type1 + separator;
                } else if (radioButtonSteelGroup2Type2.Checked) {
                    notes = notes + REX.NTC2008QCalculator.Resources.Strings.Texts.Steel_Type2 + separator;
                } else if (radioButtonSteelGroup2Type3.Checked) {
                    notes = notes + REX.NTC2008QCalculator.Resources.Strings.Texts.Steel_Type3 + separator;
                } else if (radioButtonSteelGroup2Type4.Checked) {
                    notes = notes + REX.NTC2008QCalculator.Resources.Strings.Texts.Steel_Type4 + separator;
                } else if (radioButtonSteelGroup2Type5.Checked) {
                    notes = notes + REX.NTC2008QCalculator.Resources.Strings.Texts.Steel_Type5 + separator;
                } else if (radioButtonSteelGroup2Type6.Checked) {
                    notes = notes + REX.NTC2008QCalculator.Resources.Strings.Texts.Steel_Type6 + separator;
                } else if (radioButtonSteelGroup2Type7.Checked) {
                    notes = notes + REX.NTC2008QCalculator.Resources.Strings.Texts.Steel_Type7 + separator;
                }

            } else if (radioButtonSteelGroup1Type3.Checked) {
                notes = notes + REX.NTC2008QCalculator.Resources.Strings.Texts.Steel_Duct_CDA + separator;

                // The alfa ratio is written only for the CDA topologies that use it in UpdateQxy
                // (Group2 Types 1, 2, 5 and 6). Types 3, 4 and 7 have a fixed q0.
                if (radioButtonSteelGroup2Type1.Checked) {
                    notes = notes + REX.NTC2008QCalculator.Resources.Strings.Texts.Steel_Type1 + separator;
                    notes = notes + "AlfaU/Alfa1 = " + string.Format("{0:0.00}", d.SteelAlfauAlfa1) + separator;
                } else if (radioButtonSteelGroup2Type2.Checked) {
                    notes = notes + REX.NTC2008QCalculator.Resources.Strings.Texts.Steel_Type2 + separator;
                    notes = notes + "AlfaU/Alfa1 = " + string.Format("{0:0.00}", d.SteelAlfauAlfa1) + separator;
                } else if (radioButtonSteelGroup2Type3.Checked) {
                    notes = notes + REX.NTC2008QCalculator.Resources.Strings.Texts.Steel_Type3 + separator;
                } else if (radioButtonSteelGroup2Type4.Checked) {
                    notes = notes + REX.NTC2008QCalculator.Resources.Strings.Texts.Steel_Type4 + separator;
                } else if (radioButtonSteelGroup2Type5.Checked) {
                    notes = notes + REX.NTC2008QCalculator.Resources.Strings.Texts.Steel_Type5 + separator;
                    notes = notes + "AlfaU/Alfa1 = " + string.Format("{0:0.00}", d.SteelAlfauAlfa1) + separator;
                } else if (radioButtonSteelGroup2Type6.Checked) {
                    notes = notes + REX.NTC2008QCalculator.Resources.Strings.Texts.Steel_Type6 + separator;
                    notes = notes + "AlfaU/Alfa1 = " + string.Format("{0:0.00}", d.SteelAlfauAlfa1) + separator;
                } else if (radioButtonSteelGroup2Type7.Checked) {
                    notes = notes + REX.NTC2008QCalculator.Resources.Strings.Texts.Steel_Type7 + separator;
                }
            }

            // Kr is written a second time here, next to q0, before the note is returned.
            notes = notes + "Kr = " + string.Format("{0:0.00}", d.SteelKr) + separator;
            notes = notes + "q0 = " + string.Format("{0:0.00}", d.SteelQ0) + separator;

            return notes;
        }
        #endregion
    }
}
