/*
 * Provides the reinforced-concrete tab of a dialog. The user picks a ductility class, a structural
 * topology and a frame or wall sub-type, and the tab turns these choices plus a few parameters
 * into a value q0 and a final value qxy. The constructor binds each numeric edit box to a string
 * key in the extension's DFM data manager. From then on every value lives in two places: a field
 * of the shared Data object and its DFM entry, and the code writes both together. Event handlers
 * enable or clear dependent controls and then call UpdateQxy, which runs UpdateKw first and then
 * writes q0 and qxy back. SetDialog copies Data into the controls and SetData copies the controls
 * back into Data. The save buttons store the result, a text note and the ductility class in Data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using RobotOM;
using REX.Controls.Forms;
using REX.Controls.Common;
using REX.Common;

using REX.NTC2008QCalculator.Resources.Dialogs;
using REX.NTC2008QCalculator.Resources.Strings;

using Autodesk.REX.Framework;

namespace REX.NTC2008QCalculator.Resources.Dialogs
{
    /// <summary>
    /// Class implementing the calculation of Q for reinforced concrete structures
    /// </summary>
    /*!
    *  \n
          This class represents the RC tab dialog
    */
    public class SubControlRC : REXExtensionControl
    {
        #region "Constructor"

        /// <summary>
        /// Sub-control constructor
        /// </summary>
        /// <param name="Ext">Extension instance</param>
        /*! 
        *  \n
          Sub-control constructor instance.
         \n 
          @param Ext  extension instance
        */
        public SubControlRC(REXExtension Ext)
            : base(Ext)
        {
            // Must run first: the DFM registrations below refer to edit boxes that this call
            // creates. The designer sets the default Checked states before it attaches their
            // CheckedChanged handlers, so those defaults do not trigger the handlers here.
            InitializeComponent();
            // add unit controls to the REX data manager
            this.ThisExtension.DFM.AddUnitObject(this.rexEditBoxRCAlfauAlfa1, "RCAlfauAlfa1", EUnitType.utVoid, 1);
            // The user-entered ratio is given base limits of 1 to 10. Code elsewhere checks
            // ControlState before accepting a typed value.
            this.ThisExtension.DFM.SetBaseMinValue("RCAlfauAlfa1", true, 1);
            this.ThisExtension.DFM.SetBaseMaxValue("RCAlfauAlfa1", true, 10);

            // Kr, Kw and q0 get no limits because the code computes them itself, in UpdateKr,
            // UpdateKw and UpdateQxy, instead of taking them from typing.
            this.ThisExtension.DFM.AddUnitObject(this.rexEditBoxRCKr, "RCKr", EUnitType.utVoid, 1);

            this.ThisExtension.DFM.AddUnitObject(this.rexEditBoxRCAlfa0, "RCAlfa0", EUnitType.utVoid, 1);
            // Alfa0 is limited to 0.5 to 2. Through UpdateKw, Kw = (1 + alfa0) / 3 therefore spans
            // 0.5 (for 0.5) to 1.0 (for 2).
            this.ThisExtension.DFM.SetBaseMinValue("RCAlfa0", true, 0.5);
            this.ThisExtension.DFM.SetBaseMaxValue("RCAlfa0", true, 2);

            this.ThisExtension.DFM.AddUnitObject(this.rexEditBoxRCKw, "RCKw", EUnitType.utVoid, 1);

            this.ThisExtension.DFM.AddUnitObject(this.rexEditBoxRCQ0, "RCQ0", EUnitType.utVoid, 1);

            this.ThisExtension.DFM.AddUnitObject(this.rexEditBoxRCQxy, "RCQxy", EUnitType.utVoid, 1);
            // The final value qxy is limited to 1 to 100. The user can only type it when automatic
            // calculation is unticked.
            this.ThisExtension.DFM.SetBaseMinValue("RCQxy", true, 1);
            this.ThisExtension.DFM.SetBaseMaxValue("RCQxy", true, 100);

            // Computes the starting result. The designer checks the non-dissipative button, so
            // UpdateKw does nothing and q0 = 1. With automatic qxy ticked by default, qxy is also
            // 1.
            UpdateQxy();
        }
        #endregion

        #region "Class methods"

        /// <summary>
        /// Gets this extension instance
        /// </summary>
        /// <value>The this main extension.</value>
        /*! 
        *  \n
          Gets the extension instance
         \n 
          @return extension instance
        */
        internal Extension ThisMainExtension
        {
            get
            {
                // The base property is cast to the concrete Extension type to reach its Data
                // object. If the extension is of any other type, the cast throws
                // InvalidCastException.
                return (Extension)this.ThisExtension;
            }
        }

        /// <summary>
        /// Transmit all dialog settings to extension shared data (Saves data from dialog).
        /// </summary>
        /*! 
        *  \n
         Transmit all dialog settings to extension shared data (Saves data from dialog).
        */
        public void SetData()
        {
            // Radio and check states are copied as they stand. The three user-editable numbers
            // then go through helpers that can reject the entry. Kr, Kw and q0 are read straight
            // from DFM because the code wrote them there.
            Data data = this.ThisMainExtension.Data;

            data.RCGroup1Type1 = radioButtonRCGroup1Type1.Checked;
            data.RCGroup1Type2 = radioButtonRCGroup1Type2.Checked;
            data.RCGroup1Type3 = radioButtonRCGroup1Type3.Checked;

            data.RCGroup2Type1 = radioButtonRCGroup2Type1.Checked;
            data.RCGroup2Type2 = radioButtonRCGroup2Type2.Checked;
            data.RCGroup2Type3 = radioButtonRCGroup2Type3.Checked;
            data.RCGroup2Type4 = radioButtonRCGroup2Type4.Checked;

            data.RCGroup3aType1 = radioButtonRCGroup3aType1.Checked;
            data.RCGroup3aType2 = radioButtonRCGroup3aType2.Checked;
            data.RCGroup3aType3 = radioButtonRCGroup3aType3.Checked;

            data.RCGroup3bType1 = radioButtonRCGroup3bType1.Checked;
            data.RCGroup3bType2 = radioButtonRCGroup3bType2.Checked;
            data.RCGroup3bType3 = radioButtonRCGroup3bType3.Checked;
            
            data.RCHReg = checkBoxRCHReg.Checked;
            data.RCPlanReg = checkBoxRCPlanReg.Checked;

            data.RCAutoQxy = checkBoxRCAutoQxy.Checked;

            // A helper may call SetDialog, which writes Data back into every control. For that
            // reason all radio and check flags have to be saved into Data first, or their
            // on-screen state would be replaced by older values.
            SetDataRCAlfauAlfa1();
            SetDataRCAlfa0();
            data.RCKr = this.ThisExtension.DFM.GetDataBase("RCKr");
            data.RCKw = this.ThisExtension.DFM.GetDataBase("RCKw");
            data.RCQ0 = this.ThisExtension.DFM.GetDataBase("RCQ0");
            SetDataRCQxy();
        }

        /// <summary>
        /// Calls RefreshValidationStatus so ControlState reflects the current text. A non-normal
        /// state or empty text puts the last accepted data value back into the box and rebuilds the
        /// dialog. Otherwise the DFM value becomes the new data value and the extension context is
        /// refreshed.
        /// </summary>
        private void SetDataRCAlfauAlfa1()
        {
            Data data = this.ThisMainExtension.Data;
            rexEditBoxRCAlfauAlfa1.RefreshValidationStatus();
            if (rexEditBoxRCAlfauAlfa1.ControlState != EControlState.csNormal || rexEditBoxRCAlfauAlfa1.Text == "")
            {
                this.ThisExtension.DFM.SetDataBase("RCAlfauAlfa1", data.RCAlfauAlfa1);
                SetDialog();
            }
            else
            {
                data.RCAlfauAlfa1 = this.ThisExtension.DFM.GetDataBase("RCAlfauAlfa1");
                this.ThisExtension.SetContext();
            }
        }

        /// <summary>
        /// Follows the same accept-or-restore pattern as SetDataRCAlfauAlfa1, for alfa0.
        /// </summary>
        private void SetDataRCAlfa0()
        {
            Data data = this.ThisMainExtension.Data;
            rexEditBoxRCAlfa0.RefreshValidationStatus();
            if (rexEditBoxRCAlfa0.ControlState != EControlState.csNormal || rexEditBoxRCAlfa0.Text == "")
            {
                this.ThisExtension.DFM.SetDataBase("RCAlfa0", data.RCAlfa0);
                SetDialog();
            }
            else
            {
                data.RCAlfa0 = this.ThisExtension.DFM.GetDataBase("RCAlfa0");
                this.ThisExtension.SetContext();
            }
        }

        /// <summary>
        /// Follows the same accept-or-restore pattern, for qxy. A typed qxy that fails validation
        /// falls back to the value last held in Data.
        /// </summary>
        private void SetDataRCQxy()
        {
            Data data = this.ThisMainExtension.Data;
            rexEditBoxRCQxy.RefreshValidationStatus();
            if (rexEditBoxRCQxy.ControlState != EControlState.csNormal || rexEditBoxRCQxy.Text == "")
            {
                this.ThisExtension.DFM.SetDataBase("RCQxy", data.RCQxy);
                SetDialog();
            }
            else
            {
                data.RCQxy = this.ThisExtension.DFM.GetDataBase("RCQxy");
                this.ThisExtension.SetContext();
            }
        }

        /// <summary>
        /// Copy all data to dialog controls (Update dialog from saved data).
        /// </summary>
        /*! 
        *  \n
          Copy all data to dialog controls (Update dialog from saved data).
        */
        public void SetDialog()
        {
            // Takes a snapshot of the three user-editable values before touching any control. Each
            // Checked assignment below that changes a state fires its CheckedChanged handler, and
            // those handlers can overwrite these Data fields: UpdateQxy stores alfa,
            // ControlAlfauAlfa1 and SetControlAlfa0 may reset to 1.0, and automatic mode rewrites
            // qxy.
            Data data = this.ThisMainExtension.Data;

            double DataRCAlfauAlfa1 = data.RCAlfauAlfa1;
            double DataRCAlfa0 = data.RCAlfa0;
            double DataRCQxy = data.RCQxy;

            // Check boxes are restored before the radio buttons, so the handlers fired by the
            // radio assignments see the saved regularity and automatic-qxy flags.
            checkBoxRCAutoQxy.Checked = data.RCAutoQxy;
            checkBoxRCPlanReg.Checked = data.RCPlanReg;
            checkBoxRCHReg.Checked = data.RCHReg;

            // Loads the saved ratios into the edit boxes before the radio changes trigger
            // recalculation.
            this.ThisExtension.DFM.SetDataBase("RCAlfauAlfa1", data.RCAlfauAlfa1);
            this.ThisExtension.DFM.SetDataBase("RCAlfa0", data.RCAlfa0);

            // Setting a radio button to true unchecks its siblings in the same group box. Each
            // real change runs its handler, so the enabled and cleared state of the other controls
            // is rebuilt as the buttons are assigned in this order.
            radioButtonRCGroup1Type1.Checked = data.RCGroup1Type1;
            radioButtonRCGroup1Type2.Checked = data.RCGroup1Type2;
            radioButtonRCGroup1Type3.Checked = data.RCGroup1Type3;

            radioButtonRCGroup2Type1.Checked = data.RCGroup2Type1;
            radioButtonRCGroup2Type2.Checked = data.RCGroup2Type2;
            radioButtonRCGroup2Type3.Checked = data.RCGroup2Type3;
            radioButtonRCGroup2Type4.Checked = data.RCGroup2Type4;

            radioButtonRCGroup3aType1.Checked = data.RCGroup3aType1;
            radioButtonRCGroup3aType2.Checked = data.RCGroup3aType2;
            radioButtonRCGroup3aType3.Checked = data.RCGroup3aType3;

            radioButtonRCGroup3bType1.Checked = data.RCGroup3bType1;
            radioButtonRCGroup3bType2.Checked = data.RCGroup3bType2;
            radioButtonRCGroup3bType3.Checked = data.RCGroup3bType3;

            // These values are read from Data after the radio handlers have run, so they carry
            // whatever those handlers recomputed rather than only the values saved earlier.
            this.ThisExtension.DFM.SetDataBase("RCKr", data.RCKr);
            this.ThisExtension.DFM.SetDataBase("RCQ0", data.RCQ0);
            this.ThisExtension.DFM.SetDataBase("RCQxy", data.RCQxy);


            // If the non-dissipative button was already checked, assigning true again is no change
            // and fires no handler. These calls still disable and clear the alfa0 and ratio boxes
            // and clear Kw for that class.
            if (this.radioButtonRCGroup1Type1.Checked)
            {
                this.SetControlAlfa0();
                this.SetControlAlfauAlfa1();
                this.rexEditBoxRCKw.Clear();
            }

            // With automatic qxy off, the user's own qxy from the snapshot wins. For example, a
            // saved 2.5 is put back even if a handler recomputed another value during the restore.
            if (!checkBoxRCAutoQxy.Checked)
            {
                data.RCQxy = DataRCQxy;
                this.ThisExtension.DFM.SetDataBase("RCQxy", DataRCQxy);
            }

            // UpdateQxy stores its alfa into Data whenever the plan-regularity box is enabled.
            // This restores the user's saved ratio when regularity is not ticked.
            if (!checkBoxRCPlanReg.Checked)
            {
                data.RCAlfauAlfa1 = DataRCAlfauAlfa1;
                this.ThisExtension.DFM.SetDataBase("RCAlfauAlfa1", DataRCAlfauAlfa1);
            }

            // SetControlAlfa0 may have reset alfa0 to 1.0. While the box is enabled, the saved
            // value is put back.
            if ( rexEditBoxRCAlfa0.Enabled )
            {
                data.RCAlfa0 = DataRCAlfa0;
                this.ThisExtension.DFM.SetDataBase("RCAlfa0", DataRCAlfa0);
            }

        }

        #region "RC Q calculation methods"                
        
        /// <summary>
        /// Maps the checked topology button to 0 to 3 (frame, walls, torsion, pendulum in
        /// UpdateQxy's switch) and returns -1 when none is checked. A -1 matches no case, so for a
        /// dissipative class q0 stays 0.
        /// </summary>
        private int RCTopologyType()
        {
            int type = -1;
            if (radioButtonRCGroup2Type1.Checked) type = 0;
            else if (radioButtonRCGroup2Type2.Checked) type = 1;
            else if (radioButtonRCGroup2Type3.Checked) type = 2;
            else if (radioButtonRCGroup2Type4.Checked) type = 3;
            return type;
        }

        /// <summary>
        /// Uses separate ifs rather than else-if, so the last checked button in order wins. Inside
        /// one group box only one can be checked, so the result is the same. -1 leaves alfa at 0 in
        /// UpdateQxy's frame branch.
        /// </summary>
        private int RCFrameType()
        {
            int type = -1;
            if (radioButtonRCGroup3aType1.Checked) type = 0;
            if (radioButtonRCGroup3aType2.Checked) type = 1;
            if (radioButtonRCGroup3aType3.Checked) type = 2;
            return type;
        }
        
        /// <summary>
        /// Maps the wall sub-type to 0 to 2 in the same way, with -1 when none is checked.
        /// </summary>
        private int RCWallType()
        {
            int type = -1;
            if (radioButtonRCGroup3bType1.Checked) type = 0;
            if (radioButtonRCGroup3bType2.Checked) type = 1;
            if (radioButtonRCGroup3bType3.Checked) type = 2;
            return type;
        }

        /// <summary>
        /// Disables the topology group box and both sub-type group boxes together.
        /// </summary>
        private void DisableAllRCGroupBox()
        {
            groupBoxRC3a.Enabled = false;
            groupBoxTopologyRC.Enabled = false;
            groupBoxRC3a.Enabled = false;
            groupBoxRC3b.Enabled = false;
        }

        /// <summary>
        /// Once all four are cleared, RCTopologyType returns -1 until one is checked again.
        /// </summary>
        private void UncheckRCTopologyType()
        {
            radioButtonRCGroup2Type1.Checked = false;
            radioButtonRCGroup2Type2.Checked = false;
            radioButtonRCGroup2Type3.Checked = false;
            radioButtonRCGroup2Type4.Checked = false;
        }
        
        private void UncheckRCFrameType()
        {
            radioButtonRCGroup3aType1.Checked = false;
            radioButtonRCGroup3aType2.Checked = false;
            radioButtonRCGroup3aType3.Checked = false;
        }

        private void UncheckRCWallType()
        {
            radioButtonRCGroup3bType1.Checked = false;
            radioButtonRCGroup3bType2.Checked = false;
            radioButtonRCGroup3bType3.Checked = false;
        }

        /// <summary>
        /// Makes sure a dissipative class always has a topology by falling back to frame. Checking
        /// it runs the frame handler, which in turn selects a frame type.
        /// </summary>
        private void ControlTopologySelection()
        {
            if (radioButtonRCGroup2Type1.Checked == false && radioButtonRCGroup2Type2.Checked == false && radioButtonRCGroup2Type3.Checked == false && radioButtonRCGroup2Type4.Checked == false)
            {
                radioButtonRCGroup2Type1.Checked = true;
            }
        }

        /// <summary>
        /// Only resets the ratio when plan regularity cannot supply a fixed alfa, meaning its box
        /// is unticked or disabled. An invalid or empty ratio then becomes 1.0 in both Data and
        /// DFM, so later formulas multiply by 1.
        /// </summary>
        private void ControlAlfauAlfa1()
        {
            if (rexEditBoxRCAlfauAlfa1.ControlState != EControlState.csNormal || rexEditBoxRCAlfauAlfa1.Text == "")
            {
                if (checkBoxRCPlanReg.Checked == false || checkBoxRCPlanReg.Enabled == false)
                {
                    Data data = this.ThisMainExtension.Data;
                    data.RCAlfauAlfa1 = 1.0;
                    this.ThisExtension.DFM.SetDataBase("RCAlfauAlfa1", data.RCAlfauAlfa1);
                }
            }
        }

        /// <summary>
        /// Defaults to the first frame type when none is chosen. Without it, alfa would stay 0 and
        /// a frame q0 would come out as 0.
        /// </summary>
        private void ControlFrameTypeSelection()
        {
            if (radioButtonRCGroup3aType1.Checked == false && radioButtonRCGroup3aType2.Checked == false && radioButtonRCGroup3aType3.Checked == false)
            {
                radioButtonRCGroup3aType1.Checked = true;
            }
        }

        /// <summary>
        /// Defaults to the first wall type when none is chosen, for the same reason.
        /// </summary>
        private void ControlWallTypeSelection()
        {
            if (radioButtonRCGroup3bType1.Checked == false && radioButtonRCGroup3bType2.Checked == false && radioButtonRCGroup3bType3.Checked == false)
            {
                radioButtonRCGroup3bType1.Checked = true;
            }
        }

        /// <summary>
        /// Kr is 1.0 when the height-regularity box is ticked and 0.8 otherwise. For example, q0 =
        /// 3.0 with no height regularity gives an automatic qxy of 3.0 × 0.8 = 2.4.
        /// </summary>
        private void UpdateKr()
        {
            Data data = this.ThisMainExtension.Data;

            if (checkBoxRCHReg.Checked)
            {
                this.ThisExtension.DFM.SetDataBase("RCKr", 1.0);
                data.RCKr = 1.0;
            }
            else
            {
                this.ThisExtension.DFM.SetDataBase("RCKr", 0.8);
                data.RCKr = 0.8;
            }
        }


        /// <summary>
        /// The ratio applies to a frame topology, to wall type 3, or to wall types 1 and 2 in the
        /// high-ductility class. Only then is plan regularity offered. If ticked, UpdateQxy
        /// supplies a fixed alfa, so the box is locked. If unticked, the user's saved ratio is
        /// reloaded for editing. For example, low ductility with wall type 1 takes the else branch.
        /// </summary>
        private void SetControlAlfauAlfa1()
        {
            if (radioButtonRCGroup2Type1.Checked == true || radioButtonRCGroup3bType3.Checked == true || (radioButtonRCGroup3bType2.Checked == true && radioButtonRCGroup1Type3.Checked == true) || (radioButtonRCGroup3bType1.Checked == true && radioButtonRCGroup1Type3.Checked == true))
            {
                checkBoxRCPlanReg.Enabled = true;
                if (checkBoxRCPlanReg.Checked == true)
                {
                    rexEditBoxRCAlfauAlfa1.Enabled = false;
                }
                else
                {
                    rexEditBoxRCAlfauAlfa1.Enabled = true;
                    Data data = this.ThisMainExtension.Data;
                    this.ThisExtension.DFM.SetDataBase("RCAlfauAlfa1", data.RCAlfauAlfa1);
                }
            }
            else
            {
                checkBoxRCPlanReg.Enabled = false;
                rexEditBoxRCAlfauAlfa1.Enabled = false;
                this.rexEditBoxRCAlfauAlfa1.Clear();
            }
            // Runs after the possible Clear so an emptied box with plan regularity disabled resets
            // the stored ratio to 1.0 rather than keeping a stale one.
            ControlAlfauAlfa1();
        }

        /// <summary>
        /// Alfa0 feeds Kw only for the walls and torsion topologies. There the saved value is
        /// reloaded and, if the box is not in its normal state, falls back to 1.0, which gives Kw =
        /// (1 + 1) / 3 ≈ 0.67. For every other topology the box is disabled and cleared.
        /// </summary>
        private void SetControlAlfa0()
        {
            if (radioButtonRCGroup2Type2.Checked == true || radioButtonRCGroup2Type3.Checked == true) 
            {
                rexEditBoxRCAlfa0.Enabled = true;
                Data data = this.ThisMainExtension.Data;
                this.ThisExtension.DFM.SetDataBase("RCAlfa0", data.RCAlfa0);
                if ( this.rexEditBoxRCAlfa0.ControlState != EControlState.csNormal )
                {
                    data.RCAlfa0 = 1.0;
                    this.ThisExtension.DFM.SetDataBase("RCAlfa0", data.RCAlfa0);
                }
            }
            else
            {
                rexEditBoxRCAlfa0.Enabled = false;
                this.rexEditBoxRCAlfa0.Clear();
            }
        }
        #endregion

        #region "Actions after control calue change"

        /// <summary>
        /// Runs on both check and uncheck. When frame is chosen, the frame group takes over from
        /// the wall group, both sub-type selections are cleared and the first frame type is picked.
        /// When frame is left, only the frame choice is cleared, and the handler of the newly
        /// chosen topology sets its own state.
        /// </summary>
        private void radioButtonRCGroup2Type1_CheckedChanged(object sender, EventArgs e)
        {
            this.ControlFrameTypeSelection();
            if (radioButtonRCGroup2Type1.Checked == true)
            {
                groupBoxRC3a.Enabled = true;
                groupBoxRC3b.Enabled = false;
                UncheckRCWallType();
                UncheckRCFrameType();
                radioButtonRCGroup3aType1.Checked = true;
            }
            else
            {
                groupBoxRC3a.Enabled = true;
                UncheckRCFrameType();
            }
            this.SetControlAlfauAlfa1();

            // Recalculates last, after all the enabling above, because UpdateQxy reads the Enabled
            // flag of the plan-regularity box.
            this.UpdateQxy();
        }

        /// <summary>
        /// On leaving the box, an invalid or empty entry is replaced by the last accepted ratio and
        /// a valid one is stored. Then q0 and qxy are recomputed.
        /// </summary>
        private void rexEditBoxRCAlfauAlfa1_Leave(object sender, EventArgs e)
        {
            Data data = this.ThisMainExtension.Data;
            if (rexEditBoxRCAlfauAlfa1.ControlState != EControlState.csNormal || rexEditBoxRCAlfauAlfa1.Text == "")
            {
                this.ThisExtension.DFM.SetDataBase("RCAlfauAlfa1", data.RCAlfauAlfa1);
            }
            else
            {
                data.RCAlfauAlfa1 = this.ThisExtension.DFM.GetDataBase("RCAlfauAlfa1");
            }
            UpdateQxy();
        }

        /// <summary>
        /// The frame type only changes the fixed alfa chosen inside UpdateQxy, so recalculating is
        /// enough.
        /// </summary>
        private void radioButtonRCGroup3aType1_CheckedChanged(object sender, EventArgs e)
        {
            UpdateQxy();
        }

        private void radioButtonRCGroup3aType2_CheckedChanged(object sender, EventArgs e)
        {
            UpdateQxy();
        }

        private void radioButtonRCGroup3aType3_CheckedChanged(object sender, EventArgs e)
        {
            UpdateQxy();
        }

        /// <summary>
        /// Wall types change whether the ratio applies at all, so the ratio controls are re-decided
        /// before recalculating.
        /// </summary>
        private void radioButtonRCGroup3bType1_CheckedChanged(object sender, EventArgs e)
        {
            this.SetControlAlfauAlfa1();
            UpdateQxy();
        }

        private void radioButtonRCGroup3bType2_CheckedChanged(object sender, EventArgs e)
        {
            this.SetControlAlfauAlfa1();
            UpdateQxy();
        }

        private void radioButtonRCGroup3bType3_CheckedChanged(object sender, EventArgs e)
        {
            this.SetControlAlfauAlfa1();
            UpdateQxy();
        }

        /// <summary>
        /// When ticked, UpdateQxy writes the fixed alfa into the now-locked box. When unticked, the
        /// box is only unlocked: nothing is recomputed until a valid value is typed or the box is
        /// left.
        /// </summary>
        private void checkBoxRCPlanReg_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxRCPlanReg.Checked == true)
            {
                rexEditBoxRCAlfauAlfa1.Enabled = false;
                UpdateQxy();
            }
            else
            {
                rexEditBoxRCAlfauAlfa1.Enabled = true;
            }
        }

        /// <summary>
        /// Uses the same restore-or-accept pattern as the ratio box. Alfa0 changes Kw, so q0 is
        /// recomputed afterwards.
        /// </summary>
        private void rexEditBoxRCAlfa0_Leave(object sender, EventArgs e)
        {
            Data data = this.ThisMainExtension.Data;
            if (rexEditBoxRCAlfa0.ControlState != EControlState.csNormal || rexEditBoxRCAlfa0.Text == "")
            {
                this.ThisExtension.DFM.SetDataBase("RCAlfa0", data.RCAlfa0);
            }
            else
            {
                data.RCAlfa0 = this.ThisExtension.DFM.GetDataBase("RCAlfa0");
            }
            UpdateQxy();
        }

        /// <summary>
        /// Mirrors the frame handler for the walls topology and defaults to the first wall type. It
        /// also calls SetControlAlfa0, because for walls Kw depends on alfa0.
        /// </summary>
        private void radioButtonRCGroup2Type2_CheckedChanged(object sender, EventArgs e)
        {
            this.ControlWallTypeSelection();
            if (radioButtonRCGroup2Type2.Checked == true)
            {
                groupBoxRC3a.Enabled = false;
                groupBoxRC3b.Enabled = true;
                UncheckRCFrameType();
                UncheckRCWallType();
                radioButtonRCGroup3bType1.Checked = true;
            }
            else
            {
                groupBoxRC3b.Enabled = true;
                UncheckRCWallType();
            }
            this.SetControlAlfauAlfa1();
            this.SetControlAlfa0();

            UpdateQxy();
        }

        /// <summary>
        /// Acts only when the button becomes checked and relies on the newly checked class's
        /// handler when it is unchecked. The height-regularity box is unlocked by the
        /// non-dissipative handler's else branch, not here.
        /// </summary>
        private void radioButtonRCGroup1Type2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonRCGroup1Type2.Checked == true)
            {
                groupBoxTopologyRC.Enabled = true;
                ControlTopologySelection();
                this.SetControlAlfa0();
                this.SetControlAlfauAlfa1();
                UpdateQxy();
            }
        }

        /// <summary>
        /// Also runs when the button is being unchecked, so these steps happen on every change. The
        /// handler of the newly checked class then applies its own state.
        /// </summary>
        private void radioButtonRCGroup1Type3_CheckedChanged(object sender, EventArgs e)
        {
            ControlTopologySelection();
            if (radioButtonRCGroup1Type3.Checked == true)
            {
                groupBoxTopologyRC.Enabled = true;
            }
            SetControlAlfa0();

            // Both boxes are cleared so stale numbers do not remain. SetControlAlfauAlfa1 reloads
            // the ratio when it applies, and UpdateKw inside UpdateQxy refills Kw.
            this.rexEditBoxRCKw.Clear();
            this.rexEditBoxRCAlfauAlfa1.Clear();
            this.SetControlAlfauAlfa1();
            UpdateQxy();
        }

        /// <summary>
        /// The non-dissipative class has no topology, so every dependent group is switched off.
        /// Height regularity is forced on, so its handler sets Kr to 1.0, and then locked. In this
        /// class q0 is 1 and Kr is not applied to qxy anyway.
        /// </summary>
        private void radioButtonRCGroup1Type1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonRCGroup1Type1.Checked == true)
            {
                UncheckRCTopologyType();
                groupBoxTopologyRC.Enabled = false;
                groupBoxRC3a.Enabled = false;
                groupBoxRC3b.Enabled = false;
                SetControlAlfa0();

                this.rexEditBoxRCAlfauAlfa1.Clear();
                this.rexEditBoxRCKw.Clear();

                checkBoxRCHReg.Checked = true;
                checkBoxRCHReg.Enabled = false;
            }
            else 
            {
                checkBoxRCHReg.Enabled = true;
            }
            UpdateQxy();
        }

        /// <summary>
        /// Torsion has no frame or wall sub-type, so both sub-type groups are cleared and disabled.
        /// Alfa0 is re-evaluated because it applies to torsion.
        /// </summary>
        private void radioButtonRCGroup2Type3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonRCGroup2Type3.Checked == true)
            {
                UncheckRCFrameType();
                UncheckRCWallType();
                groupBoxRC3a.Enabled = false;
                groupBoxRC3b.Enabled = false;
            }
            this.SetControlAlfa0();
            UpdateQxy();
        }

        /// <summary>
        /// Pendulum uses neither Kw nor alfa0. UpdateKw, reached through UpdateQxy, takes its else
        /// branch, which clears the Kw box and disables the alfa0 box.
        /// </summary>
        private void radioButtonRCGroup2Type4_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonRCGroup2Type4.Checked == true)
            {
                UncheckRCFrameType();
                UncheckRCWallType();
                groupBoxRC3a.Enabled = false;
                groupBoxRC3b.Enabled = false;
                UpdateQxy();
            }
        }

        /// <summary>
        /// Kr must be updated before qxy because the automatic qxy multiplies q0 by Kr.
        /// </summary>
        private void checkBoxRCHReg_CheckedChanged(object sender, EventArgs e)
        {
            UpdateKr();
            UpdateQxy();
        }

        /// <summary>
        /// When ticked, the computed value replaces manual entry. When unticked, the last computed
        /// qxy stays in the box as the starting point for the user's own value.
        /// </summary>
        private void checkBoxRCAutoQxy_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxRCAutoQxy.Checked == true)
            {
                rexEditBoxRCQxy.Enabled = false;
                UpdateQxy();
            }
            else
            {
                rexEditBoxRCQxy.Enabled = true;
            }
        }

        /// <summary>
        /// Takes a typed alfa0 only when it is valid, non-empty and the box is enabled. If writing
        /// to a disabled box raises this event, it neither changes data.RCAlfa0 nor starts a
        /// recalculation.
        /// </summary>
        private void rexEditBoxRCAlfa0_TextChanged(object sender, EventArgs e)
        {
            Data data = this.ThisMainExtension.Data;
            if (rexEditBoxRCAlfa0.ControlState == EControlState.csNormal && rexEditBoxRCAlfa0.Text != "" && rexEditBoxRCAlfa0.Enabled == true)
            {
                data.RCAlfa0 = this.ThisExtension.DFM.GetDataBase("RCAlfa0");
                UpdateQxy();
            }
        }

        /// <summary>
        /// In automatic mode the box is written by UpdateQxy, so its text is not read back. qxy is
        /// the final output, so no recalculation follows.
        /// </summary>
        private void rexEditBoxRCQxy_TextChanged(object sender, EventArgs e)
        {
            if (checkBoxRCAutoQxy.Checked == false)
            {
                Data data = this.ThisMainExtension.Data;
                if (rexEditBoxRCQxy.ControlState == EControlState.csNormal && rexEditBoxRCQxy.Text != "")
                {
                    data.RCQxy = this.ThisExtension.DFM.GetDataBase("RCQxy");
                }
            }
        }

        /// <summary>
        /// A manual qxy that is invalid or empty on leaving is replaced by the last value held in
        /// Data.
        /// </summary>
        private void rexEditBoxRCQxy_Leave(object sender, EventArgs e)
        {
            if (checkBoxRCAutoQxy.Checked == false)
            {
                Data data = this.ThisMainExtension.Data;
                if (rexEditBoxRCQxy.ControlState == EControlState.csNormal && rexEditBoxRCQxy.Text != "")
                {
                    data.RCQxy = this.ThisExtension.DFM.GetDataBase("RCQxy");
                }
                else
                {
                    this.ThisExtension.DFM.SetDataBase("RCQxy", data.RCQxy);
                }
            }
        }

        /// <summary>
        /// The Enabled guard matters. When plan regularity is ticked, UpdateQxy writes its fixed
        /// alfa into the locked box. If that write raises this event, the guard stops it from
        /// changing Data or calling UpdateQxy again.
        /// </summary>
        private void rexEditBoxRCAlfauAlfa1_TextChanged(object sender, EventArgs e)
        {
            if (rexEditBoxRCAlfauAlfa1.Enabled == true)
            {
                Data data = this.ThisMainExtension.Data;
                if (rexEditBoxRCAlfauAlfa1.ControlState == EControlState.csNormal && rexEditBoxRCAlfauAlfa1.Text != "")
                {
                    data.RCAlfauAlfa1 = this.ThisExtension.DFM.GetDataBase("RCAlfauAlfa1");
                    UpdateQxy();
                }
            }
        }


        /// <summary>
        /// Maps the three ductility buttons to None, CDB and CDA. If none is checked, the stored
        /// class is left unchanged.
        /// </summary>
        private void SaveDuctilityClass()
        {
            Data dataResult = this.ThisMainExtension.Data;

            if (radioButtonRCGroup1Type1.Checked == true)
            {
                dataResult.ductilityClass = DuctilityClass.None;
            }
            else if (radioButtonRCGroup1Type2.Checked == true)
            {
                dataResult.ductilityClass = DuctilityClass.CDB;
            }
            else if (radioButtonRCGroup1Type3.Checked == true)
            {
                dataResult.ductilityClass = DuctilityClass.CDA;
            }

        }



        /// <summary>
        /// Recomputes first so the saved value matches the current controls. The value comes from
        /// the DFM qxy entry, which holds the user's own number when automatic mode is off.
        /// </summary>
        private void buttonSaveQx_Click(object sender, EventArgs e)
        {
            UpdateQxy();

            Data data = this.ThisMainExtension.Data;

            data.Qx = this.ThisExtension.DFM.GetDataBase("RCQxy");
            data.QxNotes = RCCalculationNotes(Texts.RC_type);;

            SaveDuctilityClass();
        }

        /// <summary>
        /// Follows the same steps as the X save but fills the Y fields.
        /// </summary>
        private void buttonSaveQy_Click(object sender, EventArgs e)
        {
            this.UpdateQxy();

            Data data = this.ThisMainExtension.Data;
            
            data.Qy = this.ThisExtension.DFM.GetDataBase("RCQxy");
            data.QyNotes = RCCalculationNotes(Texts.RC_type);

            SaveDuctilityClass();
        }

        /// <summary>
        /// The Z value is a fixed 1.5 whatever the selections, and its note holds only the
        /// structure-type text. UpdateQxy still runs so Data stays consistent with the controls.
        /// </summary>
        private void buttonSaveQz_Click(object sender, EventArgs e)
        {
            this.UpdateQxy();

            Data data = this.ThisMainExtension.Data;

            data.Qz = 1.5;
            data.QzNotes = Texts.RC_type;

            SaveDuctilityClass();
        }
        #endregion

        /// <summary>
        /// Computes q0 by nesting switches on ductility, then topology, then sub-type. Kw comes
        /// from UpdateKw, which runs first, and alfa is either a fixed number (plan regularity
        /// ticked and enabled) or the user's ratio. Afterwards alfa, q0 and, in automatic mode, qxy
        /// are written to both Data and DFM.
        /// </summary>
        private void UpdateQxy()
        {
            UpdateKw();
            // With no ductility button checked, the index stays 0 and the result is 1.
            int type = 0;
            if (radioButtonRCGroup1Type1.Checked) type = 0;
            else if (radioButtonRCGroup1Type2.Checked) type = 1;
            else if (radioButtonRCGroup1Type3.Checked) type = 2;
            Data data = this.ThisMainExtension.Data;
            double value = 0;
            // Read only after UpdateKw so the formulas use the freshly computed Kw.
            double kw = data.RCKw;
            double alfa = 0;
            int topology = 0;
            int frame = 0;
            int wall = 0;
            switch (type)
            {
                case 0: // non-dissipative
                    // The non-dissipative class gives q0 = 1 whatever the other choices.
                    value = 1;
                    break;
                case 1: // low ductility
                    topology = RCTopologyType();
                    switch (topology)
                    {
                        // frame
                        case 0:
                            frame = RCFrameType();
                            switch (frame)
                            {
                                // With plan regularity, the fixed alfa rises by frame type: 1.1,
                                // 1.2, 1.3. Otherwise the user's ratio is used.
                                case 0:
                                    if (checkBoxRCPlanReg.Checked && checkBoxRCPlanReg.Enabled)
                                    {
                                        alfa = 1.1;
                                    }
                                    else
                                    {
                                        alfa = data.RCAlfauAlfa1;
                                    }
                                    break;
                      
                                case 1:
                                    if (checkBoxRCPlanReg.Checked && checkBoxRCPlanReg.Enabled)
                                    {
                                        alfa = 1.2;
                                    }
                                    else
                                    {
                                        alfa = data.RCAlfauAlfa1;
                                    }
                                    break;
                       
                                case 2:
                                    if (checkBoxRCPlanReg.Checked && checkBoxRCPlanReg.Enabled)
                                    {
                                        alfa = 1.3;
                                    }
                                    else
                                    {
                                        alfa = data.RCAlfauAlfa1;
                                    }
                                    break;
                            }
                            // Low-ductility frame: q0 = Kw × alfa × 3. For example, Kw = 1 and
                            // frame type 2 with plan regularity give 1 × 1.2 × 3 = 3.6.
                            value = kw * alfa * 3;
                            break;
                        // walls
                        case 1:
                            wall = RCWallType();
                            switch (wall)
                            {
                                case 0:
                                    // This wall type takes a fixed 3 (its alfa is 1.0) times kw, as every wall branch.
                                    value = kw * 3;
                                    break;
                      
                                case 1:
                                    // For example, walls with alfa0 = 1 give Kw ≈ 0.667, and with
                                    // fixed alfa 1.1 the result is 0.667 × 1.1 × 3 ≈ 2.2.
                                    if (checkBoxRCPlanReg.Checked && checkBoxRCPlanReg.Enabled)
                                    {
                                        alfa = 1.1;
                                    }
                                    else
                                    {
                                        alfa = data.RCAlfauAlfa1;
                                    }
                                    value = kw * alfa * 3;
                                    break;
                      
                                case 2:
                                    if (checkBoxRCPlanReg.Checked && checkBoxRCPlanReg.Enabled)
                                    {
                                        alfa = 1.2;
                                    }
                                    else
                                    {
                                        alfa = data.RCAlfauAlfa1;
                                    }
                                    value = kw * alfa * 3;
                                    break;
                            }
                            break;
                        // torsion
                        case 2:
                            // Low-ductility torsion ignores alfa: q0 = 2 × Kw. With alfa0 = 0.5,
                            // Kw = 0.5 and q0 = 1.0.
                            value = 2 * kw;
                            break;
                        // pendulum
                        case 3:
                            // Pendulum gives a constant and ignores Kw.
                            value = 1.5;
                            break;
                    }
                    break;
                case 2: // high ductility
                    topology = RCTopologyType();
                    switch (topology)
                    {
                        // frame
                        case 0:
                            frame = RCFrameType();
                            switch (frame)
                            {
                                case 0:
                                    if (checkBoxRCPlanReg.Checked && checkBoxRCPlanReg.Enabled)
                                    {
                                        alfa = 1.1;
                                    }
                                    else
                                    {
                                        alfa = data.RCAlfauAlfa1;
                                    }
                                    break;

                                case 1:
                                    if (checkBoxRCPlanReg.Checked && checkBoxRCPlanReg.Enabled)
                                    {
                                        alfa = 1.2;
                                    }
                                    else
                                    {
                                        alfa = data.RCAlfauAlfa1;
                                    }
                                    break;

                                case 2:
                                    if (checkBoxRCPlanReg.Checked && checkBoxRCPlanReg.Enabled)
                                    {
                                        alfa = 1.3;
                                    }
                                    else
                                    {
                                        alfa = data.RCAlfauAlfa1;
                                    }
                                    break;
                            }
                            // High-ductility frames multiply the low-ductility formula by 1.5. For
                            // example, Kw = 1 and fixed alfa 1.3 give 1 × 1.3 × 4.5 = 5.85.
                            value = kw * alfa * 3 * 1.5;
                            break;

                        // walls
                        case 1:
                            wall = RCWallType();
                            switch (wall)
                            {
                                case 0:
                                    // High-ductility walls of types 1 and 2 use factor 4. For
                                    // example, alfa0 = 2 gives Kw = 1, and with alfa 1.0 the
                                    // result is q0 = 4.0.
                                    if (checkBoxRCPlanReg.Checked && checkBoxRCPlanReg.Enabled)
                                    {
                                        alfa = 1.0;
                                    }
                                    else
                                    {
                                        alfa = data.RCAlfauAlfa1;
                                    }
                                    value = kw * alfa * 4;
                                    break;

                                case 1:
                                    if (checkBoxRCPlanReg.Checked && checkBoxRCPlanReg.Enabled)
                                    {
                                        alfa = 1.1;
                                    }
                                    else
                                    {
                                        alfa = data.RCAlfauAlfa1;
                                    }
                                    value = kw * alfa * 4;
                                    break;

                                case 2:
                                    if (checkBoxRCPlanReg.Checked && checkBoxRCPlanReg.Enabled)
                                    {
                                        alfa = 1.2;
                                    }
                                    else
                                    {
                                        alfa = data.RCAlfauAlfa1;
                                    }
                                    // Wall type 3 uses the frame factor 3 × 1.5 instead of 4. For
                                    // example, Kw = 1 and alfa 1.2 give 5.4.
                                    value = kw * alfa * 3 * 1.5;
                                    break;
                            }
                            break;
                        // torsion
                        case 2:
                            // High-ductility torsion: q0 = 3 × Kw.
                            value = 3 * kw;
                            break;
                        // pendulum
                        case 3:
                            value = 2;
                            break;
                    }
                    break;
            }
            // The enabled state of the plan-regularity box marks whether alfa applies. Only then
            // is alfa stored in Data. It is shown in the box only when ticked, because when
            // unticked the box holds the user's own ratio. If alfa does not apply, the box is
            // cleared.
            if (checkBoxRCPlanReg.Enabled == true)
            {
                data.RCAlfauAlfa1 = alfa;
                if (checkBoxRCPlanReg.Checked)
                {
                    this.ThisExtension.DFM.SetDataBase("RCAlfauAlfa1", alfa);
                }
            }
            else 
            {
                rexEditBoxRCAlfauAlfa1.Clear();
            }

            // q0 is always stored, including 0 when a needed selection is missing.
            data.RCQ0 = value;
            this.ThisExtension.DFM.SetDataBase("RCQ0", value);

            if (checkBoxRCAutoQxy.Checked)
            {
                // An exact 1 (the non-dissipative case, or a product that happens to equal 1) is
                // copied unscaled. Any other q0 is scaled by Kr. For example, q0 = 3.6 and Kr =
                // 0.8 give 2.88.
                if (value != 1)
                {
                    data.RCQxy = value * data.RCKr;
                    this.ThisExtension.DFM.SetDataBase("RCQxy", data.RCQxy);
                }
                else
                {
                    data.RCQxy = value;
                    this.ThisExtension.DFM.SetDataBase("RCQxy", data.RCQxy);
                }
            }
        }

        /// <summary>
        /// Acts only for the dissipative classes. Frames fix Kw at 1 and lock alfa0. Walls and
        /// torsion compute (1 + alfa0) / 3, so alfa0 = 0.5 gives 0.5. Any other topology clears the
        /// Kw box and locks alfa0 but keeps the previous data.RCKw.
        /// </summary>
        private void UpdateKw()
        {
            Data data = this.ThisMainExtension.Data;
            if (radioButtonRCGroup1Type2.Checked || radioButtonRCGroup1Type3.Checked)
            {
                 if (radioButtonRCGroup2Type1.Checked)
                {
                    data.RCKw = 1;
                    this.ThisExtension.DFM.SetDataBase("RCKw", data.RCKw);
                    rexEditBoxRCAlfa0.Enabled = false;
                }
                else if (radioButtonRCGroup2Type2.Checked || radioButtonRCGroup2Type3.Checked)
                {
                    data.RCKw = (1 + data.RCAlfa0) / 3;
                    this.ThisExtension.DFM.SetDataBase("RCKw", data.RCKw);
                    rexEditBoxRCAlfa0.Enabled = true;
                }
                else
                {
                    rexEditBoxRCKw.Clear();
                    rexEditBoxRCAlfa0.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Builds a "; "-separated summary of the current selection from Data. Ratios are formatted
        /// with two decimals in the current culture. Every note ends with a separator.
        /// </summary>
        private string RCCalculationNotes(string structureType)
        {
            Data data = this.ThisMainExtension.Data;
            // The structure type heads the note. For a low-ductility first frame type with alfa
            // 1.1, Kw 1, Kr 1 and q0 3.3, the note continues with frame text, CDB text,
            // "Alfau/Alfa1 = 1.10", "Kw = 1.00", "Kr = 1.00" and "q0 = 3.30".
            string notes = structureType+"; ";
            string separator = "; ";
            int type = 0;
            if (radioButtonRCGroup1Type1.Checked) type = 0;
            else if (radioButtonRCGroup1Type2.Checked) type = 1;
            else if (radioButtonRCGroup1Type3.Checked) type = 2;
            int topology = 0; int frame = 0; int wall = 0;
            switch (type)
            {
                case 0: // non-dissipative
                    // The non-dissipative class has no topology, so only its ductility text is
                    // added before Kr and q0.
                    notes += REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Duct_none + separator;
                    break;
                case 1: // low ductility
                    topology = RCTopologyType();
                    switch (topology)
                    {
                        // frame
                        case 0:
                            frame = RCFrameType();
                            switch (frame)
                            {
                                case 0:
                                    // Low-ductility frames list the alfa ratio as well as Kw.
                                    notes += REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Frame_Type1 + separator + REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Duct_CDB + separator + 
                                             "Alfau/Alfa1 = " + String.Format("{0:0.00}", data.RCAlfauAlfa1) + separator;
                                    notes += "Kw = " + String.Format("{0:0.00}", data.RCKw) + separator;
                                    break;
                      
                                case 1:
                                    notes += REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Frame_Type2 + separator + REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Duct_CDB + separator +
                                             "Alfau/Alfa1 = " + String.Format("{0:0.00}", data.RCAlfauAlfa1) + separator;
                                    notes += "Kw = " + String.Format("{0:0.00}", data.RCKw) + separator;
                                    break;
                       
                                case 2:
                                    notes += REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Frame_Type3 + separator + REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Duct_CDB + separator +
                                             "Alfau/Alfa1 = " + String.Format("{0:0.00}", data.RCAlfauAlfa1) + separator;
                                    notes += "Kw = " + String.Format("{0:0.00}", data.RCKw) + separator;
                                    break;
                            }
                            break;
                        // walls
                        case 1:
                            wall = RCWallType();
                            switch (wall)
                            {
                                case 0:
                                    // Low-ductility walls list Kw but no ratio.
                                    notes += REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Wall_Type1 + separator + REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Duct_CDB + separator;
                                    notes += "Kw = " + String.Format("{0:0.00}", data.RCKw) + separator;
                                    break;
                      
                                case 1:
                                    notes += REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Wall_Type2 + separator + REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Duct_CDB + separator;
                                    notes += "Kw = " + String.Format("{0:0.00}", data.RCKw) + separator;
                                    break;
                      
                                case 2:
                                    notes += REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Wall_Type3 + separator + REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Duct_CDB + separator ;
                                    notes += "Kw = " + String.Format("{0:0.00}", data.RCKw) + separator;
                                    break;
                            }
                            break;
                        // torsion
                        case 2:
                            notes += REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Torsion + separator + REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Duct_CDB + separator;
                            notes += "Kw = " + String.Format("{0:0.00}", data.RCKw) + separator;
                            break;
                        // pendulum
                        case 3:
                            // Pendulum lists neither ratio nor Kw, matching a q0 that uses
                            // neither.
                            notes += REX.NTC2008QCalculator.Resources.Strings.Texts.RC_pendulum + separator + REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Duct_CDB + separator;
                            break;
                    }
                    break;
                case 2: // high ductility
                    topology = RCTopologyType();
                    switch (topology)
                    {
                        // frame
                        case 0:
                            frame = RCFrameType();
                            switch (frame)
                            {
                                case 0:
                                    notes += REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Frame_Type1 + separator + REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Duct_CDA + separator +
                                             "Alfau/Alfa1 = " + String.Format("{0:0.00}", data.RCAlfauAlfa1) + separator;
                                    notes += "Kw = " + String.Format("{0:0.00}", data.RCKw) + separator;
                                    break;

                                case 1:
                                    notes += REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Frame_Type2 + separator + REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Duct_CDA + separator + 
                                             "Alfau/Alfa1 = " + String.Format("{0:0.00}", data.RCAlfauAlfa1) + separator;
                                    notes += "Kw = " + String.Format("{0:0.00}", data.RCKw) + separator;
                                    break;

                                case 2:
                                    notes += REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Frame_Type3 + separator + REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Duct_CDA + separator + 
                                             "Alfau/Alfa1 = " + String.Format("{0:0.00}", data.RCAlfauAlfa1) + separator;
                                    notes += "Kw = " + String.Format("{0:0.00}", data.RCKw) + separator;
                                    break;
                            }
                            break;

                        // walls
                        case 1:
                            wall = RCWallType();
                            switch (wall)
                            {
                                case 0:
                                    // High-ductility walls list the ratio, unlike the
                                    // low-ductility wall notes.
                                    notes += REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Wall_Type1 + separator + REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Duct_CDA + separator +
                                             "Alfau/Alfa1 = " + String.Format("{0:0.00}", data.RCAlfauAlfa1) + separator + "Kw = " + String.Format("{0:0.00}", data.RCKw) + separator;
                                    break;

                                case 1:
                                    notes += REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Wall_Type2 + separator + REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Duct_CDA + separator + 
                                             "Alfau/Alfa1 = " + String.Format("{0:0.00}", data.RCAlfauAlfa1) + separator + "Kw = " + String.Format("{0:0.00}", data.RCKw) + separator;
                                    break;

                                case 2:
                                    notes += REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Wall_Type3 + separator + REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Duct_CDA + separator + 
                                             "Alfau/Alfa1 = " + String.Format("{0:0.00}", data.RCAlfauAlfa1) + separator + "Kw = " + String.Format("{0:0.00}", data.RCKw) + separator;
                                    break;
                            }
                            break;
                        // torsion
                        case 2:
                            notes += REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Torsion + separator + REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Duct_CDA + separator +
                                     "Kw = " + String.Format("{0:0.00}", data.RCKw) + separator;
                            break;
                        // pendulum
                        case 3:
                            notes += REX.NTC2008QCalculator.Resources.Strings.Texts.RC_pendulum + separator + REX.NTC2008QCalculator.Resources.Strings.Texts.RC_Duct_CDA + separator;
                            break;
                    }
                    break;
            }
            // Kr and q0 close every note, whatever branch ran above.
            notes += "Kr = " + String.Format("{0:0.00}", data.RCKr) + separator;
            notes += "q0 = " + String.Format("{0:0.00}", data.RCQ0) + separator;
            return notes;
            
        }


        #endregion
        #region Designer support code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            // The components container exists only if the designer created one, so it is disposed
            // only when present and only on an explicit Dispose call.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlRC));
            this.groupBoxRC3b = new System.Windows.Forms.GroupBox();
            this.radioButtonRCGroup3bType3 = new System.Windows.Forms.RadioButton();
            this.radioButtonRCGroup3bType2 = new System.Windows.Forms.RadioButton();
            this.radioButtonRCGroup3bType1 = new System.Windows.Forms.RadioButton();
            this.groupBoxRCParameters = new System.Windows.Forms.GroupBox();
            this.rexEditBoxRCQxy = new REX.Controls.Forms.REXEditBox();
            this.rexEditBoxRCQ0 = new REX.Controls.Forms.REXEditBox();
            this.rexEditBoxRCKw = new REX.Controls.Forms.REXEditBox();
            this.rexEditBoxRCAlfa0 = new REX.Controls.Forms.REXEditBox();
            this.rexEditBoxRCKr = new REX.Controls.Forms.REXEditBox();
            this.rexEditBoxRCAlfauAlfa1 = new REX.Controls.Forms.REXEditBox();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBoxRCAutoQxy = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBoxRCHReg = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxRCPlanReg = new System.Windows.Forms.CheckBox();
            this.groupBoxRC3a = new System.Windows.Forms.GroupBox();
            this.radioButtonRCGroup3aType3 = new System.Windows.Forms.RadioButton();
            this.radioButtonRCGroup3aType2 = new System.Windows.Forms.RadioButton();
            this.radioButtonRCGroup3aType1 = new System.Windows.Forms.RadioButton();
            this.groupBoxTopologyRC = new System.Windows.Forms.GroupBox();
            this.radioButtonRCGroup2Type4 = new System.Windows.Forms.RadioButton();
            this.radioButtonRCGroup2Type3 = new System.Windows.Forms.RadioButton();
            this.radioButtonRCGroup2Type2 = new System.Windows.Forms.RadioButton();
            this.radioButtonRCGroup2Type1 = new System.Windows.Forms.RadioButton();
            this.groupBoxDuctRC = new System.Windows.Forms.GroupBox();
            this.radioButtonRCGroup1Type3 = new System.Windows.Forms.RadioButton();
            this.radioButtonRCGroup1Type2 = new System.Windows.Forms.RadioButton();
            this.radioButtonRCGroup1Type1 = new System.Windows.Forms.RadioButton();
            this.buttonSaveQy = new System.Windows.Forms.Button();
            this.buttonSaveQz = new System.Windows.Forms.Button();
            this.buttonSaveQx = new System.Windows.Forms.Button();
            this.groupBoxRC3b.SuspendLayout();
            this.groupBoxRCParameters.SuspendLayout();
            this.groupBoxRC3a.SuspendLayout();
            this.groupBoxTopologyRC.SuspendLayout();
            this.groupBoxDuctRC.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxRC3b
            // 
            this.groupBoxRC3b.AccessibleDescription = null;
            this.groupBoxRC3b.AccessibleName = null;
            resources.ApplyResources(this.groupBoxRC3b, "groupBoxRC3b");
            this.groupBoxRC3b.BackgroundImage = null;
            this.groupBoxRC3b.Controls.Add(this.radioButtonRCGroup3bType3);
            this.groupBoxRC3b.Controls.Add(this.radioButtonRCGroup3bType2);
            this.groupBoxRC3b.Controls.Add(this.radioButtonRCGroup3bType1);
            this.groupBoxRC3b.Font = null;
            this.groupBoxRC3b.Name = "groupBoxRC3b";
            this.groupBoxRC3b.TabStop = false;
            // 
            // radioButtonRCGroup3bType3
            // 
            this.radioButtonRCGroup3bType3.AccessibleDescription = null;
            this.radioButtonRCGroup3bType3.AccessibleName = null;
            resources.ApplyResources(this.radioButtonRCGroup3bType3, "radioButtonRCGroup3bType3");
            this.radioButtonRCGroup3bType3.BackgroundImage = null;
            this.radioButtonRCGroup3bType3.Font = null;
            this.radioButtonRCGroup3bType3.Name = "radioButtonRCGroup3bType3";
            this.radioButtonRCGroup3bType3.TabStop = true;
            this.radioButtonRCGroup3bType3.UseVisualStyleBackColor = true;
            this.radioButtonRCGroup3bType3.CheckedChanged += new System.EventHandler(this.radioButtonRCGroup3bType3_CheckedChanged);
            // 
            // radioButtonRCGroup3bType2
            // 
            this.radioButtonRCGroup3bType2.AccessibleDescription = null;
            this.radioButtonRCGroup3bType2.AccessibleName = null;
            resources.ApplyResources(this.radioButtonRCGroup3bType2, "radioButtonRCGroup3bType2");
            this.radioButtonRCGroup3bType2.BackgroundImage = null;
            this.radioButtonRCGroup3bType2.Font = null;
            this.radioButtonRCGroup3bType2.Name = "radioButtonRCGroup3bType2";
            this.radioButtonRCGroup3bType2.TabStop = true;
            this.radioButtonRCGroup3bType2.UseVisualStyleBackColor = true;
            this.radioButtonRCGroup3bType2.CheckedChanged += new System.EventHandler(this.radioButtonRCGroup3bType2_CheckedChanged);
            // 
            // radioButtonRCGroup3bType1
            // 
            this.radioButtonRCGroup3bType1.AccessibleDescription = null;
            this.radioButtonRCGroup3bType1.AccessibleName = null;
            resources.ApplyResources(this.radioButtonRCGroup3bType1, "radioButtonRCGroup3bType1");
            this.radioButtonRCGroup3bType1.BackgroundImage = null;
            this.radioButtonRCGroup3bType1.Font = null;
            this.radioButtonRCGroup3bType1.Name = "radioButtonRCGroup3bType1";
            this.radioButtonRCGroup3bType1.TabStop = true;
            this.radioButtonRCGroup3bType1.UseVisualStyleBackColor = true;
            this.radioButtonRCGroup3bType1.CheckedChanged += new System.EventHandler(this.radioButtonRCGroup3bType1_CheckedChanged);
            // 
            // groupBoxRCParameters
            // 
            this.groupBoxRCParameters.AccessibleDescription = null;
            this.groupBoxRCParameters.AccessibleName = null;
            resources.ApplyResources(this.groupBoxRCParameters, "groupBoxRCParameters");
            this.groupBoxRCParameters.BackgroundImage = null;
            this.groupBoxRCParameters.Controls.Add(this.rexEditBoxRCQxy);
            this.groupBoxRCParameters.Controls.Add(this.rexEditBoxRCQ0);
            this.groupBoxRCParameters.Controls.Add(this.rexEditBoxRCKw);
            this.groupBoxRCParameters.Controls.Add(this.rexEditBoxRCAlfa0);
            this.groupBoxRCParameters.Controls.Add(this.rexEditBoxRCKr);
            this.groupBoxRCParameters.Controls.Add(this.rexEditBoxRCAlfauAlfa1);
            this.groupBoxRCParameters.Controls.Add(this.label6);
            this.groupBoxRCParameters.Controls.Add(this.checkBoxRCAutoQxy);
            this.groupBoxRCParameters.Controls.Add(this.label5);
            this.groupBoxRCParameters.Controls.Add(this.checkBoxRCHReg);
            this.groupBoxRCParameters.Controls.Add(this.label4);
            this.groupBoxRCParameters.Controls.Add(this.label3);
            this.groupBoxRCParameters.Controls.Add(this.label2);
            this.groupBoxRCParameters.Controls.Add(this.label1);
            this.groupBoxRCParameters.Controls.Add(this.checkBoxRCPlanReg);
            this.groupBoxRCParameters.Font = null;
            this.groupBoxRCParameters.Name = "groupBoxRCParameters";
            this.groupBoxRCParameters.TabStop = false;
            // 
            // rexEditBoxRCQxy
            // 
            this.rexEditBoxRCQxy.AccessibleDescription = null;
            this.rexEditBoxRCQxy.AccessibleName = null;
            resources.ApplyResources(this.rexEditBoxRCQxy, "rexEditBoxRCQxy");
            this.rexEditBoxRCQxy.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxRCQxy.BackgroundImage = null;
            this.rexEditBoxRCQxy.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxRCQxy.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxRCQxy.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxRCQxy.Complex = false;
            this.rexEditBoxRCQxy.ComplexSpaceSeparator = false;
            this.rexEditBoxRCQxy.ComplexUnitOnEnd = false;
            this.rexEditBoxRCQxy.CorrectValue = "";
            this.rexEditBoxRCQxy.DataType = REX.Controls.Common.EControlType.ctDouble;
            resources.ApplyResources(this.rexEditBoxRCQxy, "rexEditBoxRCQxy");
            this.rexEditBoxRCQxy.Epsilon = 0D;
            this.rexEditBoxRCQxy.Font = null;
            this.rexEditBoxRCQxy.InvalidCharacters = "";
            this.rexEditBoxRCQxy.MaxTokens = 0;
            this.rexEditBoxRCQxy.MinTokens = 0;
            this.rexEditBoxRCQxy.Name = "rexEditBoxRCQxy";
            this.rexEditBoxRCQxy.OnDisableAction = REX.Controls.Common.EOnDisable.cdClearData;
            this.rexEditBoxRCQxy.OriginalTextOnEnter = false;
            this.rexEditBoxRCQxy.RangeMax = 0D;
            this.rexEditBoxRCQxy.RangeMin = 0D;
            this.rexEditBoxRCQxy.RememberCorrect = false;
            this.rexEditBoxRCQxy.RoundingFractional = REX.Controls.Common.EFractialRound.cfRound;
            this.rexEditBoxRCQxy.RoundingIncrement = 1E-08D;
            this.rexEditBoxRCQxy.Separator = ".";
            this.rexEditBoxRCQxy.TextChanged += new System.EventHandler(this.rexEditBoxRCQxy_TextChanged);
            this.rexEditBoxRCQxy.Leave += new System.EventHandler(this.rexEditBoxRCQxy_Leave);
            // 
            // rexEditBoxRCQ0
            // 
            this.rexEditBoxRCQ0.AccessibleDescription = null;
            this.rexEditBoxRCQ0.AccessibleName = null;
            resources.ApplyResources(this.rexEditBoxRCQ0, "rexEditBoxRCQ0");
            this.rexEditBoxRCQ0.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxRCQ0.BackgroundImage = null;
            this.rexEditBoxRCQ0.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxRCQ0.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxRCQ0.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxRCQ0.Complex = false;
            this.rexEditBoxRCQ0.ComplexSpaceSeparator = false;
            this.rexEditBoxRCQ0.ComplexUnitOnEnd = false;
            this.rexEditBoxRCQ0.CorrectValue = "";
            this.rexEditBoxRCQ0.DataType = REX.Controls.Common.EControlType.ctDouble;
            resources.ApplyResources(this.rexEditBoxRCQ0, "rexEditBoxRCQ0");
            this.rexEditBoxRCQ0.Epsilon = 0D;
            this.rexEditBoxRCQ0.Font = null;
            this.rexEditBoxRCQ0.InvalidCharacters = "";
            this.rexEditBoxRCQ0.MaxTokens = 0;
            this.rexEditBoxRCQ0.MinTokens = 0;
            this.rexEditBoxRCQ0.Name = "rexEditBoxRCQ0";
            this.rexEditBoxRCQ0.OnDisableAction = REX.Controls.Common.EOnDisable.cdClearData;
            this.rexEditBoxRCQ0.OriginalTextOnEnter = false;
            this.rexEditBoxRCQ0.RangeMax = 0D;
            this.rexEditBoxRCQ0.RangeMin = 0D;
            this.rexEditBoxRCQ0.RememberCorrect = false;
            this.rexEditBoxRCQ0.RoundingFractional = REX.Controls.Common.EFractialRound.cfRound;
            this.rexEditBoxRCQ0.RoundingIncrement = 1E-08D;
            this.rexEditBoxRCQ0.Separator = ".";
            // 
            // rexEditBoxRCKw
            // 
            this.rexEditBoxRCKw.AccessibleDescription = null;
            this.rexEditBoxRCKw.AccessibleName = null;
            resources.ApplyResources(this.rexEditBoxRCKw, "rexEditBoxRCKw");
            this.rexEditBoxRCKw.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxRCKw.BackgroundImage = null;
            this.rexEditBoxRCKw.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxRCKw.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxRCKw.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxRCKw.Complex = false;
            this.rexEditBoxRCKw.ComplexSpaceSeparator = false;
            this.rexEditBoxRCKw.ComplexUnitOnEnd = false;
            this.rexEditBoxRCKw.CorrectValue = "";
            this.rexEditBoxRCKw.DataType = REX.Controls.Common.EControlType.ctDouble;
            resources.ApplyResources(this.rexEditBoxRCKw, "rexEditBoxRCKw");
            this.rexEditBoxRCKw.Epsilon = 0D;
            this.rexEditBoxRCKw.Font = null;
            this.rexEditBoxRCKw.InvalidCharacters = "";
            this.rexEditBoxRCKw.MaxTokens = 0;
            this.rexEditBoxRCKw.MinTokens = 0;
            this.rexEditBoxRCKw.Name = "rexEditBoxRCKw";
            this.rexEditBoxRCKw.OnDisableAction = REX.Controls.Common.EOnDisable.cdClearData;
            this.rexEditBoxRCKw.OriginalTextOnEnter = false;
            this.rexEditBoxRCKw.RangeMax = 0D;
            this.rexEditBoxRCKw.RangeMin = 0D;
            this.rexEditBoxRCKw.RememberCorrect = false;
            this.rexEditBoxRCKw.RoundingFractional = REX.Controls.Common.EFractialRound.cfRound;
            this.rexEditBoxRCKw.RoundingIncrement = 1E-08D;
            this.rexEditBoxRCKw.Separator = ".";
            // 
            // rexEditBoxRCAlfa0
            // 
            this.rexEditBoxRCAlfa0.AccessibleDescription = null;
            this.rexEditBoxRCAlfa0.AccessibleName = null;
            resources.ApplyResources(this.rexEditBoxRCAlfa0, "rexEditBoxRCAlfa0");
            this.rexEditBoxRCAlfa0.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxRCAlfa0.BackgroundImage = null;
            this.rexEditBoxRCAlfa0.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxRCAlfa0.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxRCAlfa0.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxRCAlfa0.Complex = false;
            this.rexEditBoxRCAlfa0.ComplexSpaceSeparator = false;
            this.rexEditBoxRCAlfa0.ComplexUnitOnEnd = false;
            this.rexEditBoxRCAlfa0.CorrectValue = "";
            this.rexEditBoxRCAlfa0.DataType = REX.Controls.Common.EControlType.ctDouble;
            resources.ApplyResources(this.rexEditBoxRCAlfa0, "rexEditBoxRCAlfa0");
            this.rexEditBoxRCAlfa0.Epsilon = 0D;
            this.rexEditBoxRCAlfa0.Font = null;
            this.rexEditBoxRCAlfa0.InvalidCharacters = "";
            this.rexEditBoxRCAlfa0.MaxTokens = 0;
            this.rexEditBoxRCAlfa0.MinTokens = 0;
            this.rexEditBoxRCAlfa0.Name = "rexEditBoxRCAlfa0";
            this.rexEditBoxRCAlfa0.OnDisableAction = REX.Controls.Common.EOnDisable.cdClearData;
            this.rexEditBoxRCAlfa0.OriginalTextOnEnter = false;
            this.rexEditBoxRCAlfa0.RangeMax = 0D;
            this.rexEditBoxRCAlfa0.RangeMin = 0D;
            this.rexEditBoxRCAlfa0.RememberCorrect = false;
            this.rexEditBoxRCAlfa0.RoundingFractional = REX.Controls.Common.EFractialRound.cfRound;
            this.rexEditBoxRCAlfa0.RoundingIncrement = 1E-08D;
            this.rexEditBoxRCAlfa0.Separator = ".";
            this.rexEditBoxRCAlfa0.TextChanged += new System.EventHandler(this.rexEditBoxRCAlfa0_TextChanged);
            this.rexEditBoxRCAlfa0.Leave += new System.EventHandler(this.rexEditBoxRCAlfa0_Leave);
            // 
            // rexEditBoxRCKr
            // 
            this.rexEditBoxRCKr.AccessibleDescription = null;
            this.rexEditBoxRCKr.AccessibleName = null;
            resources.ApplyResources(this.rexEditBoxRCKr, "rexEditBoxRCKr");
            this.rexEditBoxRCKr.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxRCKr.BackgroundImage = null;
            this.rexEditBoxRCKr.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxRCKr.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxRCKr.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxRCKr.Complex = false;
            this.rexEditBoxRCKr.ComplexSpaceSeparator = false;
            this.rexEditBoxRCKr.ComplexUnitOnEnd = false;
            this.rexEditBoxRCKr.CorrectValue = "";
            this.rexEditBoxRCKr.DataType = REX.Controls.Common.EControlType.ctDouble;
            resources.ApplyResources(this.rexEditBoxRCKr, "rexEditBoxRCKr");
            this.rexEditBoxRCKr.Epsilon = 0D;
            this.rexEditBoxRCKr.Font = null;
            this.rexEditBoxRCKr.InvalidCharacters = "";
            this.rexEditBoxRCKr.MaxTokens = 0;
            this.rexEditBoxRCKr.MinTokens = 0;
            this.rexEditBoxRCKr.Name = "rexEditBoxRCKr";
            this.rexEditBoxRCKr.OnDisableAction = REX.Controls.Common.EOnDisable.cdClearData;
            this.rexEditBoxRCKr.OriginalTextOnEnter = false;
            this.rexEditBoxRCKr.RangeMax = 0D;
            this.rexEditBoxRCKr.RangeMin = 0D;
            this.rexEditBoxRCKr.RememberCorrect = false;
            this.rexEditBoxRCKr.RoundingFractional = REX.Controls.Common.EFractialRound.cfRound;
            this.rexEditBoxRCKr.RoundingIncrement = 1E-08D;
            this.rexEditBoxRCKr.Separator = ".";
            // 
            // rexEditBoxRCAlfauAlfa1
            // 
            this.rexEditBoxRCAlfauAlfa1.AccessibleDescription = null;
            this.rexEditBoxRCAlfauAlfa1.AccessibleName = null;
            resources.ApplyResources(this.rexEditBoxRCAlfauAlfa1, "rexEditBoxRCAlfauAlfa1");
            this.rexEditBoxRCAlfauAlfa1.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxRCAlfauAlfa1.BackgroundImage = null;
            this.rexEditBoxRCAlfauAlfa1.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxRCAlfauAlfa1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxRCAlfauAlfa1.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxRCAlfauAlfa1.Complex = false;
            this.rexEditBoxRCAlfauAlfa1.ComplexSpaceSeparator = false;
            this.rexEditBoxRCAlfauAlfa1.ComplexUnitOnEnd = false;
            this.rexEditBoxRCAlfauAlfa1.CorrectValue = "";
            this.rexEditBoxRCAlfauAlfa1.DataType = REX.Controls.Common.EControlType.ctDouble;
            resources.ApplyResources(this.rexEditBoxRCAlfauAlfa1, "rexEditBoxRCAlfauAlfa1");
            this.rexEditBoxRCAlfauAlfa1.Epsilon = 0D;
            this.rexEditBoxRCAlfauAlfa1.Font = null;
            this.rexEditBoxRCAlfauAlfa1.InvalidCharacters = "";
            this.rexEditBoxRCAlfauAlfa1.MaxTokens = 0;
            this.rexEditBoxRCAlfauAlfa1.MinTokens = 0;
            this.rexEditBoxRCAlfauAlfa1.Name = "rexEditBoxRCAlfauAlfa1";
            this.rexEditBoxRCAlfauAlfa1.OnDisableAction = REX.Controls.Common.EOnDisable.cdClearData;
            this.rexEditBoxRCAlfauAlfa1.OriginalTextOnEnter = false;
            this.rexEditBoxRCAlfauAlfa1.RangeMax = 0D;
            this.rexEditBoxRCAlfauAlfa1.RangeMin = 0D;
            this.rexEditBoxRCAlfauAlfa1.RememberCorrect = false;
            this.rexEditBoxRCAlfauAlfa1.RoundingFractional = REX.Controls.Common.EFractialRound.cfRound;
            this.rexEditBoxRCAlfauAlfa1.RoundingIncrement = 1E-08D;
            this.rexEditBoxRCAlfauAlfa1.Separator = ".";
            this.rexEditBoxRCAlfauAlfa1.TextChanged += new System.EventHandler(this.rexEditBoxRCAlfauAlfa1_TextChanged);
            this.rexEditBoxRCAlfauAlfa1.Leave += new System.EventHandler(this.rexEditBoxRCAlfauAlfa1_Leave);
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            // 
            // checkBoxRCAutoQxy
            // 
            this.checkBoxRCAutoQxy.AccessibleDescription = null;
            this.checkBoxRCAutoQxy.AccessibleName = null;
            resources.ApplyResources(this.checkBoxRCAutoQxy, "checkBoxRCAutoQxy");
            this.checkBoxRCAutoQxy.BackgroundImage = null;
            this.checkBoxRCAutoQxy.Checked = true;
            this.checkBoxRCAutoQxy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRCAutoQxy.Font = null;
            this.checkBoxRCAutoQxy.Name = "checkBoxRCAutoQxy";
            this.checkBoxRCAutoQxy.UseVisualStyleBackColor = true;
            this.checkBoxRCAutoQxy.CheckedChanged += new System.EventHandler(this.checkBoxRCAutoQxy_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // checkBoxRCHReg
            // 
            this.checkBoxRCHReg.AccessibleDescription = null;
            this.checkBoxRCHReg.AccessibleName = null;
            resources.ApplyResources(this.checkBoxRCHReg, "checkBoxRCHReg");
            this.checkBoxRCHReg.BackgroundImage = null;
            this.checkBoxRCHReg.Checked = true;
            this.checkBoxRCHReg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRCHReg.Font = null;
            this.checkBoxRCHReg.Name = "checkBoxRCHReg";
            this.checkBoxRCHReg.UseVisualStyleBackColor = true;
            this.checkBoxRCHReg.CheckedChanged += new System.EventHandler(this.checkBoxRCHReg_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // checkBoxRCPlanReg
            // 
            this.checkBoxRCPlanReg.AccessibleDescription = null;
            this.checkBoxRCPlanReg.AccessibleName = null;
            resources.ApplyResources(this.checkBoxRCPlanReg, "checkBoxRCPlanReg");
            this.checkBoxRCPlanReg.BackgroundImage = null;
            this.checkBoxRCPlanReg.Checked = true;
            this.checkBoxRCPlanReg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRCPlanReg.Font = null;
            this.checkBoxRCPlanReg.Name = "checkBoxRCPlanReg";
            this.checkBoxRCPlanReg.UseVisualStyleBackColor = true;
            this.checkBoxRCPlanReg.CheckedChanged += new System.EventHandler(this.checkBoxRCPlanReg_CheckedChanged);
            // 
            // groupBoxRC3a
            // 
            this.groupBoxRC3a.AccessibleDescription = null;
            this.groupBoxRC3a.AccessibleName = null;
            resources.ApplyResources(this.groupBoxRC3a, "groupBoxRC3a");
            this.groupBoxRC3a.BackgroundImage = null;
            this.groupBoxRC3a.Controls.Add(this.radioButtonRCGroup3aType3);
            this.groupBoxRC3a.Controls.Add(this.radioButtonRCGroup3aType2);
            this.groupBoxRC3a.Controls.Add(this.radioButtonRCGroup3aType1);
            this.groupBoxRC3a.Font = null;
            this.groupBoxRC3a.Name = "groupBoxRC3a";
            this.groupBoxRC3a.TabStop = false;
            // 
            // radioButtonRCGroup3aType3
            // 
            this.radioButtonRCGroup3aType3.AccessibleDescription = null;
            this.radioButtonRCGroup3aType3.AccessibleName = null;
            resources.ApplyResources(this.radioButtonRCGroup3aType3, "radioButtonRCGroup3aType3");
            this.radioButtonRCGroup3aType3.BackgroundImage = null;
            this.radioButtonRCGroup3aType3.Font = null;
            this.radioButtonRCGroup3aType3.Name = "radioButtonRCGroup3aType3";
            this.radioButtonRCGroup3aType3.TabStop = true;
            this.radioButtonRCGroup3aType3.UseVisualStyleBackColor = true;
            this.radioButtonRCGroup3aType3.CheckedChanged += new System.EventHandler(this.radioButtonRCGroup3aType3_CheckedChanged);
            // 
            // radioButtonRCGroup3aType2
            // 
            this.radioButtonRCGroup3aType2.AccessibleDescription = null;
            this.radioButtonRCGroup3aType2.AccessibleName = null;
            resources.ApplyResources(this.radioButtonRCGroup3aType2, "radioButtonRCGroup3aType2");
            this.radioButtonRCGroup3aType2.BackgroundImage = null;
            this.radioButtonRCGroup3aType2.Font = null;
            this.radioButtonRCGroup3aType2.Name = "radioButtonRCGroup3aType2";
            this.radioButtonRCGroup3aType2.TabStop = true;
            this.radioButtonRCGroup3aType2.UseVisualStyleBackColor = true;
            this.radioButtonRCGroup3aType2.CheckedChanged += new System.EventHandler(this.radioButtonRCGroup3aType2_CheckedChanged);
            // 
            // radioButtonRCGroup3aType1
            // 
            this.radioButtonRCGroup3aType1.AccessibleDescription = null;
            this.radioButtonRCGroup3aType1.AccessibleName = null;
            resources.ApplyResources(this.radioButtonRCGroup3aType1, "radioButtonRCGroup3aType1");
            this.radioButtonRCGroup3aType1.BackgroundImage = null;
            this.radioButtonRCGroup3aType1.Font = null;
            this.radioButtonRCGroup3aType1.Name = "radioButtonRCGroup3aType1";
            this.radioButtonRCGroup3aType1.TabStop = true;
            this.radioButtonRCGroup3aType1.UseVisualStyleBackColor = true;
            this.radioButtonRCGroup3aType1.CheckedChanged += new System.EventHandler(this.radioButtonRCGroup3aType1_CheckedChanged);
            // 
            // groupBoxTopologyRC
            // 
            this.groupBoxTopologyRC.AccessibleDescription = null;
            this.groupBoxTopologyRC.AccessibleName = null;
            resources.ApplyResources(this.groupBoxTopologyRC, "groupBoxTopologyRC");
            this.groupBoxTopologyRC.BackgroundImage = null;
            this.groupBoxTopologyRC.Controls.Add(this.radioButtonRCGroup2Type4);
            this.groupBoxTopologyRC.Controls.Add(this.radioButtonRCGroup2Type3);
            this.groupBoxTopologyRC.Controls.Add(this.radioButtonRCGroup2Type2);
            this.groupBoxTopologyRC.Controls.Add(this.radioButtonRCGroup2Type1);
            this.groupBoxTopologyRC.Font = null;
            this.groupBoxTopologyRC.Name = "groupBoxTopologyRC";
            this.groupBoxTopologyRC.TabStop = false;
            // 
            // radioButtonRCGroup2Type4
            // 
            this.radioButtonRCGroup2Type4.AccessibleDescription = null;
            this.radioButtonRCGroup2Type4.AccessibleName = null;
            resources.ApplyResources(this.radioButtonRCGroup2Type4, "radioButtonRCGroup2Type4");
            this.radioButtonRCGroup2Type4.BackgroundImage = null;
            this.radioButtonRCGroup2Type4.Font = null;
            this.radioButtonRCGroup2Type4.Name = "radioButtonRCGroup2Type4";
            this.radioButtonRCGroup2Type4.TabStop = true;
            this.radioButtonRCGroup2Type4.UseVisualStyleBackColor = true;
            this.radioButtonRCGroup2Type4.CheckedChanged += new System.EventHandler(this.radioButtonRCGroup2Type4_CheckedChanged);
            // 
            // radioButtonRCGroup2Type3
            // 
            this.radioButtonRCGroup2Type3.AccessibleDescription = null;
            this.radioButtonRCGroup2Type3.AccessibleName = null;
            resources.ApplyResources(this.radioButtonRCGroup2Type3, "radioButtonRCGroup2Type3");
            this.radioButtonRCGroup2Type3.BackgroundImage = null;
            this.radioButtonRCGroup2Type3.Font = null;
            this.radioButtonRCGroup2Type3.Name = "radioButtonRCGroup2Type3";
            this.radioButtonRCGroup2Type3.TabStop = true;
            this.radioButtonRCGroup2Type3.UseVisualStyleBackColor = true;
            this.radioButtonRCGroup2Type3.CheckedChanged += new System.EventHandler(this.radioButtonRCGroup2Type3_CheckedChanged);
            // 
            // radioButtonRCGroup2Type2
            // 
            this.radioButtonRCGroup2Type2.AccessibleDescription = null;
            this.radioButtonRCGroup2Type2.AccessibleName = null;
            resources.ApplyResources(this.radioButtonRCGroup2Type2, "radioButtonRCGroup2Type2");
            this.radioButtonRCGroup2Type2.BackgroundImage = null;
            this.radioButtonRCGroup2Type2.Font = null;
            this.radioButtonRCGroup2Type2.Name = "radioButtonRCGroup2Type2";
            this.radioButtonRCGroup2Type2.TabStop = true;
            this.radioButtonRCGroup2Type2.UseVisualStyleBackColor = true;
            this.radioButtonRCGroup2Type2.CheckedChanged += new System.EventHandler(this.radioButtonRCGroup2Type2_CheckedChanged);
            // 
            // radioButtonRCGroup2Type1
            // 
            this.radioButtonRCGroup2Type1.AccessibleDescription = null;
            this.radioButtonRCGroup2Type1.AccessibleName = null;
            resources.ApplyResources(this.radioButtonRCGroup2Type1, "radioButtonRCGroup2Type1");
            this.radioButtonRCGroup2Type1.BackgroundImage = null;
            this.radioButtonRCGroup2Type1.Font = null;
            this.radioButtonRCGroup2Type1.Name = "radioButtonRCGroup2Type1";
            this.radioButtonRCGroup2Type1.TabStop = true;
            this.radioButtonRCGroup2Type1.UseVisualStyleBackColor = true;
            this.radioButtonRCGroup2Type1.CheckedChanged += new System.EventHandler(this.radioButtonRCGroup2Type1_CheckedChanged);
            // 
            // groupBoxDuctRC
            // 
            this.groupBoxDuctRC.AccessibleDescription = null;
            this.groupBoxDuctRC.AccessibleName = null;
            resources.ApplyResources(this.groupBoxDuctRC, "groupBoxDuctRC");
            this.groupBoxDuctRC.BackgroundImage = null;
            this.groupBoxDuctRC.Controls.Add(this.radioButtonRCGroup1Type3);
            this.groupBoxDuctRC.Controls.Add(this.radioButtonRCGroup1Type2);
            this.groupBoxDuctRC.Controls.Add(this.radioButtonRCGroup1Type1);
            this.groupBoxDuctRC.Name = "groupBoxDuctRC";
            this.groupBoxDuctRC.TabStop = false;
            // 
            // radioButtonRCGroup1Type3
            // 
            this.radioButtonRCGroup1Type3.AccessibleDescription = null;
            this.radioButtonRCGroup1Type3.AccessibleName = null;
            resources.ApplyResources(this.radioButtonRCGroup1Type3, "radioButtonRCGroup1Type3");
            this.radioButtonRCGroup1Type3.BackgroundImage = null;
            this.radioButtonRCGroup1Type3.Font = null;
            this.radioButtonRCGroup1Type3.Name = "radioButtonRCGroup1Type3";
            this.radioButtonRCGroup1Type3.UseVisualStyleBackColor = true;
            this.radioButtonRCGroup1Type3.CheckedChanged += new System.EventHandler(this.radioButtonRCGroup1Type3_CheckedChanged);
            // 
            // radioButtonRCGroup1Type2
            // 
            this.radioButtonRCGroup1Type2.AccessibleDescription = null;
            this.radioButtonRCGroup1Type2.AccessibleName = null;
            resources.ApplyResources(this.radioButtonRCGroup1Type2, "radioButtonRCGroup1Type2");
            this.radioButtonRCGroup1Type2.BackgroundImage = null;
            this.radioButtonRCGroup1Type2.Font = null;
            this.radioButtonRCGroup1Type2.Name = "radioButtonRCGroup1Type2";
            this.radioButtonRCGroup1Type2.UseVisualStyleBackColor = true;
            this.radioButtonRCGroup1Type2.CheckedChanged += new System.EventHandler(this.radioButtonRCGroup1Type2_CheckedChanged);
            // 
            // radioButtonRCGroup1Type1
            // 
            this.radioButtonRCGroup1Type1.AccessibleDescription = null;
            this.radioButtonRCGroup1Type1.AccessibleName = null;
            resources.ApplyResources(this.radioButtonRCGroup1Type1, "radioButtonRCGroup1Type1");
            this.radioButtonRCGroup1Type1.BackgroundImage = null;
            this.radioButtonRCGroup1Type1.Checked = true;
            this.radioButtonRCGroup1Type1.Font = null;
            this.radioButtonRCGroup1Type1.Name = "radioButtonRCGroup1Type1";
            this.radioButtonRCGroup1Type1.TabStop = true;
            this.radioButtonRCGroup1Type1.UseVisualStyleBackColor = true;
            this.radioButtonRCGroup1Type1.CheckedChanged += new System.EventHandler(this.radioButtonRCGroup1Type1_CheckedChanged);
            // 
            // buttonSaveQy
            // 
            this.buttonSaveQy.AccessibleDescription = null;
            this.buttonSaveQy.AccessibleName = null;
            resources.ApplyResources(this.buttonSaveQy, "buttonSaveQy");
            this.buttonSaveQy.BackgroundImage = null;
            this.buttonSaveQy.Font = null;
            this.buttonSaveQy.Name = "buttonSaveQy";
            this.buttonSaveQy.UseVisualStyleBackColor = true;
            this.buttonSaveQy.Click += new System.EventHandler(this.buttonSaveQy_Click);
            // 
            // buttonSaveQz
            // 
            this.buttonSaveQz.AccessibleDescription = null;
            this.buttonSaveQz.AccessibleName = null;
            resources.ApplyResources(this.buttonSaveQz, "buttonSaveQz");
            this.buttonSaveQz.BackgroundImage = null;
            this.buttonSaveQz.Font = null;
            this.buttonSaveQz.Name = "buttonSaveQz";
            this.buttonSaveQz.UseVisualStyleBackColor = true;
            this.buttonSaveQz.Click += new System.EventHandler(this.buttonSaveQz_Click);
            // 
            // buttonSaveQx
            // 
            this.buttonSaveQx.AccessibleDescription = null;
            this.buttonSaveQx.AccessibleName = null;
            resources.ApplyResources(this.buttonSaveQx, "buttonSaveQx");
            this.buttonSaveQx.BackgroundImage = null;
            this.buttonSaveQx.Font = null;
            this.buttonSaveQx.Name = "buttonSaveQx";
            this.buttonSaveQx.UseVisualStyleBackColor = true;
            this.buttonSaveQx.Click += new System.EventHandler(this.buttonSaveQx_Click);
            // 
            // SubControlRC
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.buttonSaveQy);
            this.Controls.Add(this.buttonSaveQz);
            this.Controls.Add(this.buttonSaveQx);
            this.Controls.Add(this.groupBoxRC3b);
            this.Controls.Add(this.groupBoxRCParameters);
            this.Controls.Add(this.groupBoxRC3a);
            this.Controls.Add(this.groupBoxTopologyRC);
            this.Controls.Add(this.groupBoxDuctRC);
            this.Font = null;
            this.Name = "SubControlRC";
            this.groupBoxRC3b.ResumeLayout(false);
            this.groupBoxRC3b.PerformLayout();
            this.groupBoxRCParameters.ResumeLayout(false);
            this.groupBoxRCParameters.PerformLayout();
            this.groupBoxRC3a.ResumeLayout(false);
            this.groupBoxRC3a.PerformLayout();
            this.groupBoxTopologyRC.ResumeLayout(false);
            this.groupBoxTopologyRC.PerformLayout();
            this.groupBoxDuctRC.ResumeLayout(false);
            this.groupBoxDuctRC.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Holds the wall sub-types read by RCWallType. It is enabled only for the walls topology.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxRC3b;
        private System.Windows.Forms.RadioButton radioButtonRCGroup3bType3;
        private System.Windows.Forms.RadioButton radioButtonRCGroup3bType2;
        private System.Windows.Forms.RadioButton radioButtonRCGroup3bType1;
        private System.Windows.Forms.GroupBox groupBoxRCParameters;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Ticked by default. When ticked, UpdateQxy writes qxy and the qxy box is locked.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxRCAutoQxy;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Ticked by default, which gives Kr = 1.0. It is forced on and locked for the
        /// non-dissipative class.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxRCHReg;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Ticked by default. When ticked and enabled, it makes UpdateQxy use the fixed alfa
        /// values.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxRCPlanReg;
        /// <summary>
        /// Holds the frame sub-types read by RCFrameType. It is enabled only for the frame
        /// topology.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxRC3a;
        private System.Windows.Forms.RadioButton radioButtonRCGroup3aType3;
        private System.Windows.Forms.RadioButton radioButtonRCGroup3aType2;
        private System.Windows.Forms.RadioButton radioButtonRCGroup3aType1;
        /// <summary>
        /// Holds the topology buttons read by RCTopologyType. It is disabled for the
        /// non-dissipative class.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxTopologyRC;
        private System.Windows.Forms.RadioButton radioButtonRCGroup2Type4;
        private System.Windows.Forms.RadioButton radioButtonRCGroup2Type3;
        private System.Windows.Forms.RadioButton radioButtonRCGroup2Type2;
        private System.Windows.Forms.RadioButton radioButtonRCGroup2Type1;
        /// <summary>
        /// Holds the ductility buttons. Their order maps to the indexes 0, 1 and 2 used by
        /// UpdateQxy and RCCalculationNotes.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxDuctRC;
        private System.Windows.Forms.RadioButton radioButtonRCGroup1Type3;
        private System.Windows.Forms.RadioButton radioButtonRCGroup1Type2;
        private System.Windows.Forms.RadioButton radioButtonRCGroup1Type1;
        private System.Windows.Forms.Button buttonSaveQy;
        private System.Windows.Forms.Button buttonSaveQz;
        private System.Windows.Forms.Button buttonSaveQx;
        /// <summary>
        /// The edit boxes are bound to DFM keys in the constructor. Their values are read and
        /// written through those keys rather than through the Text property.
        /// </summary>
        private REX.Controls.Forms.REXEditBox rexEditBoxRCQxy;
        private REX.Controls.Forms.REXEditBox rexEditBoxRCQ0;
        private REX.Controls.Forms.REXEditBox rexEditBoxRCKw;
        private REX.Controls.Forms.REXEditBox rexEditBoxRCAlfa0;
        private REX.Controls.Forms.REXEditBox rexEditBoxRCKr;
        private REX.Controls.Forms.REXEditBox rexEditBoxRCAlfauAlfa1;
		#endregion
	}
}
