/*
 * Hosts two connector editors, left and right, for one pair of diagonals of a gusset bracing
 * joint, with a picture box and labels. SetParameters must run first: it binds the extension data
 * and hands each editor the connector parameters of one diagonal. SetLayout then titles the
 * editors' group boxes, SetDialog pushes data into the controls and SetData reads it back. When
 * the control's visibility changes, it refreshes the bitmap and recomputes which inputs are
 * enabled, on both pair controls held by the extension. onSetDialogFlag is shared state that makes
 * that visibility handler skip its work while SetDialog runs.
 */
#pragma warning disable RCS1036

using System;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Engine.Controls;
using static REX.DSteelConnGuss.Data;
using REX.DSteelConnGussComponents;
using REX.DSteelConnGussBracing.Resources.Strings;

namespace REX.DSteelConnGussBracing.Resources.Dialogs
{
    /// <summary>
    /// Connectors control class.
    /// </summary>
    public partial class UsrCtrlChordConnectors : REXExtensionControl
    {
        #region Private data

        private DSteelConnGuss.Data m_Data;
        private REXDFM dfm;
        private BarsBitmapManager m_bMgr;
        private DiagSections m_DiagSections;
        /// <summary>
        /// True only while SetDialog runs; the VisibleChanged handler returns immediately while it
        /// is set.
        /// </summary>
        private bool onSetDialogFlag;
        #endregion

        #region Basic

        /// <summary>
        /// Control constructor.
        /// </summary>
        public UsrCtrlChordConnectors()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets internal pointers.
        /// </summary>
        /// <param name="Ext">Extension object REXExtension.</param>
        public void SetParameters(REXExtension Ext, BarsBitmapManager bMgr, DiagSections diagSections)
        {
            this.ThisExtension = Ext;
            m_Data = ((Extension)ThisExtension).Data;
            m_DiagSections = diagSections;
            this.m_bMgr = bMgr;
            DSteelConnGuss.Data.ConnectorParams left;
            DSteelConnGuss.Data.ConnectorParams right;
            // diag13 gives the left editor the upper-left diagonal and the right editor the
            // lower-right one. diag24 and any other value give upper-right to the left editor and
            // lower-left to the right editor.
            switch (diagSections)
            {
                case DiagSections.diag13:
                    left = m_Data.diagonalUpperLeft.connector;
                    right = m_Data.diagonalLowerRight.connector;
                    break;
                case DiagSections.diag24:
                default:
                    left = m_Data.diagonalUpperRight.connector;
                    right = m_Data.diagonalLowerLeft.connector;
                    break;
            }
            usrCtrlConnectorsLeft.SetParameters(Ext, left, m_Data);
            usrCtrlConnectorsRight.SetParameters(Ext, right, m_Data);
        }

        /// <summary>
        /// Sets layot parameters.
        /// </summary>
        public void SetLayout()
        {
            REXTools.UpdateUnitName(ThisExtension, this);
            usrCtrlConnectorsLeft.SetLayout();
            usrCtrlConnectorsRight.SetLayout();
            usrCtrlConnectorsLeft.boltsGroupBox.Text = Texts.Bolts;
            usrCtrlConnectorsRight.boltsGroupBox.Text = Texts.Bolts;
            usrCtrlConnectorsLeft.weldsGroupBox.Text = Texts.Welds;
            usrCtrlConnectorsRight.weldsGroupBox.Text = Texts.Welds;
            // Appends the diagonal numbers to the titles, for example " 1" on the left and " 3" on
            // the right for diag13. Any value other than diag13 or diag24 leaves the plain titles.
            switch (m_DiagSections)
            {
                case DiagSections.diag13:
                    usrCtrlConnectorsLeft.boltsGroupBox.Text += " 1";
                    usrCtrlConnectorsRight.boltsGroupBox.Text += " 3";
                    usrCtrlConnectorsLeft.weldsGroupBox.Text += " 1";
                    usrCtrlConnectorsRight.weldsGroupBox.Text += " 3";
                    break;
                case DiagSections.diag24:
                    usrCtrlConnectorsLeft.boltsGroupBox.Text += " 2";
                    usrCtrlConnectorsRight.boltsGroupBox.Text += " 4";
                    usrCtrlConnectorsLeft.weldsGroupBox.Text += " 2";
                    usrCtrlConnectorsRight.weldsGroupBox.Text += " 4";
                    break;
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Sets the control's data.
        /// </summary>
        public void SetDialog()
        {
            // Raised before the child editors are filled, so that a visibility change during
            // filling does not run the handler.
            onSetDialogFlag = true;
            usrCtrlConnectorsLeft.SetDialog();
            usrCtrlConnectorsRight.SetDialog();

            // Shows the l1 and l2 labels only for the four EURO2004 variants and PN03200; every
            // other code hides them.
            bool visibility = m_Data.globalParams.code == JointCodeNumber.EURO2004
                || m_Data.globalParams.code == JointCodeNumber.EURO2004_POL
                || m_Data.globalParams.code == JointCodeNumber.EURO2004_FRA
                || m_Data.globalParams.code == JointCodeNumber.EURO2004_SWE
                || m_Data.globalParams.code == JointCodeNumber.PN03200;
            l1Label.Visible = visibility;
            l2Label.Visible = visibility;

            // The second argument is true only for the CM66 code.
            m_bMgr.ManageBitmaps(pictureBox, m_Data.globalParams.code == JointCodeNumber.CM66);
            onSetDialogFlag = false;
        }

        /// <summary>
        /// Reads the parameters from the controls.
        /// </summary>
        public void SetData()
        {
            // Both editors write back into the ConnectorParams objects given to them in
            // SetParameters, so SetParameters must have run first.
            usrCtrlConnectorsLeft.SetData();
            usrCtrlConnectorsRight.SetData();
        }

        #endregion

        #region Events

        private void UsrCtrlChordConnectors_VisibleChanged(object sender, EventArgs e)
        {
            if (onSetDialogFlag) return;

            // Recomputes enabled state for both the 1-3 and the 2-4 controls, not just this one. A
            // pair counts as continuous when the gusset's profile cut matches that pair's
            // diagonals.
            m_bMgr.ManageBitmaps(pictureBox, m_Data.globalParams.code == DSteelConnGuss.Data.JointCodeNumber.CM66);


           ((Extension)ThisExtension).CtrlConnectors13.SetProperControls(m_Data.diagonalUpperLeft, 
               m_Data.diagonalLowerRight, 
               m_Data.gussetCross.profileCut == DSteelConnGuss.Data.GussCrossProfCutParams.UperLeft_LowerRight);
            ((Extension)ThisExtension).CtrlConnectors24.SetProperControls(m_Data.diagonalUpperRight, 
                m_Data.diagonalLowerLeft, 
                m_Data.gussetCross.profileCut == DSteelConnGuss.Data.GussCrossProfCutParams.LowerLeft_UperRight);
        }

        /// <summary>
        /// Changes accessability of control's objects depending on boundary
        /// conditions
        /// </summary>
        public void SetProperControls(DSteelConnGuss.Data.BarParams bar1, DSteelConnGuss.Data.BarParams bar2, bool continuous)
        {
            // A bar's inputs are activated only when its fixType is 0.
            bool activation1 = (bar1.fixType != 0) ? false : true;
            bool activation2 = (bar2.fixType != 0) ? false : true;

            usrCtrlConnectorsLeft.SetProperControls(bar1.exist, activation1, continuous);
            usrCtrlConnectorsRight.SetProperControls(bar2.exist, activation2, continuous);
            // When the pair is continuous, only the left editor stays visible.
            usrCtrlConnectorsRight.Visible = !continuous;

        }

        #endregion
    }
}
#pragma warning restore RCS1036
