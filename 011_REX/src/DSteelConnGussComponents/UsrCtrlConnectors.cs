/*
 * Edits one connector's bolt and weld parameters and keeps them in step with the DFM edit boxes.
 * SetParameters must run first because it supplies m_Data and dfm; SetLayout then fills the combos
 * and registers units, SetDialog copies connector values into the controls, and SetData copies
 * them back. SetProperControls enables the bolt or weld group for the current connector kind. Two
 * flags stop the event handlers from writing into the connector while code itself is setting
 * controls. The spacing list is always cut or padded to nb - 1 entries by UpdateRows and the two
 * Leave handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace REX.DSteelConnGussComponents
{
    public partial class UsrCtrlConnectors : REX.Common.REXExtensionControl
    {
        /// <summary>
        /// Connector whose fields every handler and SetData write into; the combos and edit boxes
        /// only mirror it.
        /// </summary>
        DSteelConnGuss.Data.ConnectorParams m_Connector;
        DSteelConnGuss.Data m_Data;
        REX.Common.REXDFM dfm;
        /// <summary>
        /// True only while SetDialog runs, so the checkbox and combo handlers skip their writes. It
        /// also makes EnableWelds return at once, so the EnableWelds call inside SetDialog leaves
        /// bEditBox unchanged.
        /// </summary>
        bool onSetDialogFlag = false;
        /// <summary>
        /// True only while SetProperControls sets the combo selections, so the combo handlers do
        /// not copy those programmatic selections (including -1) into the connector.
        /// </summary>
        bool onSetingControlsFlag = false;
       public UsrCtrlConnectors():base ()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fits the spacing list to nb - 1 gaps, keeping the first entries and padding with the
        /// last one. Example: nb = 4 and spacing [50, 70] gives [50, 70, 70]; nb = 1 or less gives
        /// an empty list. The result goes to both the connector and SpacingEditBox.
        /// </summary>
        private void UpdateRows()
        {
            List<double> newSpacings = new List<double>();
            int nbRows = m_Connector.nb;
            // An empty list has no last value, so padding uses 60; nb = 3 with no spacing gives
            // [60, 60].
            double lastValue = (m_Connector.spacing.Count > 0) ? m_Connector.spacing[m_Connector.spacing.Count-1] : 60;
            for (int i = 0; i < nbRows - 1; ++i)
                newSpacings.Add((i < m_Connector.spacing.Count) ? m_Connector.spacing[i] : lastValue);
            m_Connector.spacing.Clear();
            for (int i = 0; i < nbRows - 1; ++i)
                m_Connector.spacing.Add(newSpacings[i]);
            dfm.SetComplexDataBase(SpacingEditBox, newSpacings);                                
       }
        /// <summary>
        /// Must be called before SetLayout, SetDialog or SetData, which all read m_Data,
        /// m_Connector or dfm.
        /// </summary>
        public void SetParameters(REX.Common.REXExtension Ext, DSteelConnGuss.Data.ConnectorParams connector, DSteelConnGuss.Data data)
        {
            m_Data = data;
            m_Connector = connector;
            ThisExtension = Ext;
            dfm = ThisExtension.DFM;            
        }
        public void SetLayout()
        {
            // Clearing first lets SetLayout be called again without duplicating the items.
            classCombo.Items.Clear();
            diameterCombo.Items.Clear();

            // The item order matches boltsClassVector, so a combo index can be used directly as an
            // index into that vector.
            classCombo.Items.AddRange(m_Data.globalParams.boltsClassVector);

            diameterCombo.Items.AddRange(m_Data.globalParams.boltsDimensionNamesVector);

            dfm.AddUnitObject(nbEditBox, Autodesk.REX.Framework.EUnitType.Integers, 1);
            dfm.AddUnitObject(e1EditBox, Autodesk.REX.Framework.EUnitType.Length, 1);
            dfm.AddUnitObject(aEditBox, Autodesk.REX.Framework.EUnitType.Length, 1);
            dfm.AddUnitObject(bEditBox, Autodesk.REX.Framework.EUnitType.Length, 1);
            dfm.AddUnitObject(SpacingEditBox, Autodesk.REX.Framework.EUnitType.Length, 1);
            dfm.AddUnitObject(e2EditBox, Autodesk.REX.Framework.EUnitType.Length, 1);
            dfm.AddUnitObject(l1EditBox, Autodesk.REX.Framework.EUnitType.Length, 1);
            dfm.AddUnitObject(l2EditBox, Autodesk.REX.Framework.EUnitType.Length, 1);
            
            // With these limits the row count runs from 1 to 1000.
            dfm.SetBaseMinValue(nbEditBox, true, 1);
            dfm.SetBaseMaxValue(nbEditBox, true, (double)1000);


        }

        public void SetDialog()
        {
            onSetDialogFlag = true;
            if (m_Connector.cls != null)
                classCombo.SelectedItem = m_Connector.cls;
            // Falls back to the first class when cls is null or no item got selected.
            if ((classCombo.Items.Count > 0) && (classCombo.SelectedIndex < 0))
                classCombo.SelectedIndex = 0;

            if ((diameterCombo.Items.Count > m_Connector.diam_idx))
                diameterCombo.SelectedIndex = m_Connector.diam_idx;
            if ((diameterCombo.Items.Count > 0) && (diameterCombo.SelectedIndex < 0))
                diameterCombo.SelectedIndex = 0;
            // Edit boxes are set after the combos; hasBWeldCheckBox.Checked fires its handler, but
            // the flag makes it return early.
            dfm.SetDataBase(nbEditBox, (m_Connector.nb));
            dfm.SetDataBase(e1EditBox, m_Connector.e1);
            dfm.SetDataBase(aEditBox, m_Connector.a);
            dfm.SetDataBase(bEditBox, m_Connector.b);
            hasBWeldCheckBox.Checked = m_Connector.b_weld_exist;
            dfm.SetComplexDataBase(SpacingEditBox, m_Connector.spacing);           
            EnableWelds(m_Connector.b_weld_exist);
            dfm.SetDataBase(e2EditBox, m_Connector.e2);
            dfm.SetDataBase(l1EditBox, m_Connector.l1);
            dfm.SetDataBase(l2EditBox, m_Connector.l2);

            DSteelConnGuss.Data.JointCodeNumber code = m_Data.globalParams.code;            
            // The four EURO2004 variants and PN03200 show l1, l2 and the b-weld checkbox; every
            // other code hides them.
            bool isEuroCode = ((code == DSteelConnGuss.Data.JointCodeNumber.EURO2004)  ||
                               (code == DSteelConnGuss.Data.JointCodeNumber.EURO2004_POL) ||
                               (code == DSteelConnGuss.Data.JointCodeNumber.EURO2004_FRA) ||
                               (code == DSteelConnGuss.Data.JointCodeNumber.EURO2004_SWE) ||
                               (code == DSteelConnGuss.Data.JointCodeNumber.PN03200));
            l1EditBox.Visible = isEuroCode;
            l2EditBox.Visible = isEuroCode;
            l1Label.Visible= isEuroCode;
            l2Label.Visible = isEuroCode;
            hasBWeldCheckBox.Visible = isEuroCode;

            //shear portion type
            UnthreadedRadioButton.Enabled = !m_Data.globalParams.isAllShearPortion;
            ThreadedRadioButton.Enabled = !m_Data.globalParams.isAllShearPortion;
            // Any value other than unthreaded checks the threaded button.
            if (m_Connector.shearPortion == DSteelConnGuss.Data.ShearPortionType.unthreaded)
                UnthreadedRadioButton.Checked = true;
            else
                ThreadedRadioButton.Checked = true;

            onSetDialogFlag = false;
        }
        public void SetData()
        {
            // With no diameter selected, the stored diam_idx is kept and used for the lookup
            // below.
            if (diameterCombo.SelectedIndex > -1)
                m_Connector.diam_idx = diameterCombo.SelectedIndex;
            if (m_Connector.diam_idx >= 0)
                m_Connector.diameter = m_Data.globalParams.boltsDimensionsVector[m_Connector.diam_idx];
            if (classCombo.SelectedIndex > -1 && classCombo.SelectedItem != null)
            {
                m_Connector.class_idx = classCombo.SelectedIndex;
                m_Connector.cls = m_Data.globalParams.boltsClassVector[m_Connector.class_idx];
            }
            // The base value is truncated to int by the cast.
            m_Connector.nb = (int)dfm.GetDataBase(nbEditBox);
            m_Connector.e1 = dfm.GetDataBase(e1EditBox);
            m_Connector.a = dfm.GetDataBase(aEditBox);
            m_Connector.b = dfm.GetDataBase(bEditBox);
            
            m_Connector.e2 = dfm.GetDataBase(e2EditBox);

            m_Connector.l1 = dfm.GetDataBase(l1EditBox);
            m_Connector.l2 = dfm.GetDataBase(l2EditBox);
            // The raw list from the box is then fitted to nb - 1 by UpdateRows, which also writes
            // it back to the box.
            m_Connector.spacing = dfm.GetComplexDataBase(SpacingEditBox);
            
            UpdateRows();
            m_Connector.b_weld_exist = hasBWeldCheckBox.Checked;

            //shear portion type
            if (m_Data.globalParams.isAllShearPortion)
            {
                // When the global setting applies, it overrides whatever the radio buttons show.
                m_Connector.shearPortion = m_Data.globalParams.allShearPortion;
            }
            else
            {
                if (this.UnthreadedRadioButton.Checked)
                    m_Connector.shearPortion = DSteelConnGuss.Data.ShearPortionType.unthreaded;
                else
                    m_Connector.shearPortion = DSteelConnGuss.Data.ShearPortionType.threaded;
            }
        }
        

        /// <summary>
        /// Enables the bolts group only when a connector exists and is a bolt, and the welds group
        /// only when it exists and is not; with no connector both are disabled. Enabled edit boxes
        /// get the Clear disable action and disabled ones get Block.
        /// </summary>
        public void SetProperControls(bool conExist, bool isBolt, bool isContinuous)
        {
            DSteelConnGuss.Data.JointCodeNumber code = m_Data.globalParams.code;
            // True for any code outside the Eurocode list used in SetDialog.
            bool isBritishCode = !((code == DSteelConnGuss.Data.JointCodeNumber.EURO2004) || 
                                   (code == DSteelConnGuss.Data.JointCodeNumber.EURO2004_POL) ||
                                   (code == DSteelConnGuss.Data.JointCodeNumber.EURO2004_FRA) ||
                                   (code == DSteelConnGuss.Data.JointCodeNumber.EURO2004_SWE) ||
                                   (code == DSteelConnGuss.Data.JointCodeNumber.PN03200));

            bool isBolts = conExist && isBolt;
            bool isWelds = conExist && !isBolt;
            boltsGroupBox.Enabled = isBolts;
            foreach (Control c in boltsGroupBox.Controls)
            {
                if (((object)c) is REX.Controls.Forms.REXEditBox)
                {
                    (((object)c) as REX.Controls.Forms.REXEditBox).OnDisableAction = isBolts ? REX.Controls.Common.EOnDisable.Clear : REX.Controls.Common.EOnDisable.Block;
                    (((object)c) as REX.Controls.Forms.REXEditBox).Enabled = isBolts;
                }
            }
            onSetingControlsFlag = true;
            // When the bolts group is off, both combos are cleared to no selection.
            if (m_Connector.cls != null)
                classCombo.SelectedItem = isBolts ? m_Connector.cls : null;
            diameterCombo.SelectedIndex = isBolts ? (diameterCombo.Items.Count > m_Connector.diam_idx ? (int)m_Connector.diam_idx : -1) : -1;
            onSetingControlsFlag = false;
            weldsGroupBox.Enabled = isWelds;
            foreach (Control c in weldsGroupBox.Controls)
            {
                if (((object)c) is REX.Controls.Forms.REXEditBox)
                {
                    (((object)c) as REX.Controls.Forms.REXEditBox).OnDisableAction = isWelds ? REX.Controls.Common.EOnDisable.Clear : REX.Controls.Common.EOnDisable.Block;
                    (((object)c) as REX.Controls.Forms.REXEditBox).Enabled = isWelds;
                }
            }
            if (isWelds)
            {
                if (isBritishCode)
                {
                    // Outside the Eurocode list the b weld is forced on; setting Checked fires
                    // hasBWeldCheckBox_CheckedChanged, which stores true in b_weld_exist.
                    hasBWeldCheckBox.Checked = true;
                    bEditBox.Enabled = true;
                }
                else
                {
                    // A continuous connection disables the checkbox and the b field; otherwise b
                    // follows the stored b_weld_exist.
                    hasBWeldCheckBox.Enabled = !isContinuous;
                    bEditBox.Enabled = (!isContinuous) && (m_Connector.b_weld_exist);
                    bEditBox.OnDisableAction = bEditBox.Enabled ? REX.Controls.Common.EOnDisable.Clear : REX.Controls.Common.EOnDisable.Block;   
                }
            }
            
            if (isBolts)
            {               
                // For bolts, e1 is editable only when the connection is not continuous.
                e1EditBox.Enabled = (!isContinuous);
                e1EditBox.OnDisableAction = e1EditBox.Enabled ? REX.Controls.Common.EOnDisable.Clear : REX.Controls.Common.EOnDisable.Block;            
            }
        }
        private void EnableWelds(bool enable)
        {
            // Returns without effect while SetDialog is running.
            if (onSetDialogFlag) return;
            bEditBox.Enabled = enable;
            bEditBox.OnDisableAction = bEditBox.Enabled ? REX.Controls.Common.EOnDisable.Clear : REX.Controls.Common.EOnDisable.Block;
        }

        private void hasBWeldCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (onSetDialogFlag) return;
            CheckBox cb = (CheckBox)sender;
            // The checkbox writes straight into the connector, so the b field enables or disables
            // at once.
            m_Connector.b_weld_exist = cb.Checked;
            EnableWelds(m_Connector.b_weld_exist);
        }

        private void classCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (onSetDialogFlag || onSetingControlsFlag) return;
            if (classCombo.SelectedItem != null)
            {
                // A -1 index never reaches the lookup because SelectedItem is null in that case.
                m_Connector.class_idx = classCombo.SelectedIndex;
                m_Connector.cls = m_Data.globalParams.boltsClassVector[m_Connector.class_idx];
            }
        }

        private void diameterCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (onSetDialogFlag || onSetingControlsFlag) return;
            if (diameterCombo.SelectedIndex > -1)
                m_Connector.diam_idx = diameterCombo.SelectedIndex;
        }

        private void nbEditBox_Leave(object sender, EventArgs e)
        {
            // Rebuilds the spacing box from the stored spacing for the typed row count but leaves
            // the connector unchanged; the box text must parse as an integer.
            List<double> newSpacings = new List<double>();
            int nbRows = Convert.ToInt32(nbEditBox.Text);
            double lastValue = (m_Connector.spacing.Count > 0) ? m_Connector.spacing[m_Connector.spacing.Count-1] : 60;
            for (int i = 0; i < nbRows - 1; ++i)
                newSpacings.Add((i < m_Connector.spacing.Count) ? m_Connector.spacing[i] : lastValue);
            dfm.SetComplexDataBase(SpacingEditBox, newSpacings);
        }

        private void SpacingEditBox_Leave(object sender, EventArgs e)
        {
            List<double> temp_spacing = new List<double>();
            // Reads what the user typed before the stored list is overwritten.
            temp_spacing = dfm.GetComplexDataBase(SpacingEditBox);

            int nbRows = Convert.ToInt32(this.nbEditBox.Text);
            // Padding uses the last stored spacing, not the last typed one: with nb = 3, stored
            // [45] and typed 40, the result is [40, 45].
            double lastValue = (m_Connector.spacing.Count > 0) ? m_Connector.spacing[m_Connector.spacing.Count-1] : 60;
            m_Connector.spacing.Clear();
            for (int i = 0; i < nbRows - 1; ++i)
                m_Connector.spacing.Add((i < temp_spacing.Count) ? temp_spacing[i] : lastValue);
            
            // Reuses the row-count handler so that the box shows the fitted list.
            nbEditBox_Leave(nbEditBox, e);
            
        }
     

        private void UsrCtrlConnectors_VisibleChanged(object sender, EventArgs e)
        {
            // The control can become visible before SetParameters, while m_Data is still null.
            if (m_Data == null)
                return;
            if (this.Visible == true)
            {
                // Each time the control is shown, the radio buttons are set again from the global
                // shear portion setting.
                if (m_Data.globalParams.isAllShearPortion)
                {
                    if (m_Data.globalParams.allShearPortion == DSteelConnGuss.Data.ShearPortionType.unthreaded)
                        UnthreadedRadioButton.Checked = true;
                    else if (m_Data.globalParams.allShearPortion == DSteelConnGuss.Data.ShearPortionType.threaded)
                        ThreadedRadioButton.Checked = true;
                }
                UnthreadedRadioButton.Enabled = !m_Data.globalParams.isAllShearPortion;
                ThreadedRadioButton.Enabled = !m_Data.globalParams.isAllShearPortion;
            }
        }                
    }
}
