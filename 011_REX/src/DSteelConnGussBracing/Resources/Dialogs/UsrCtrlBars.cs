/*
 * Panel for one pair of gusset-cross diagonals, edited through a left and a right bar sub-control
 * that share one picture box. SetProperties must run first: it stores the data, the section and
 * the bitmap manager, and binds the left control to the upper diagonal and the right control to
 * the lower one of the chosen section. SetDialog then loads each existing diagonal's Robot profile
 * into its sub-control, sets or clears the angle limit, refits the controls for structure joints
 * and redraws. SetData passes edits back through both sub-controls, and visibility changes outside
 * SetDialog repeat the refit and redraw.
 */
using REX.Common;
using System;
using System.Windows.Forms;
using RobotOM;
using REX.DSteelConnGuss;
using REX.Controls.Forms;
using REX.DSteelConnGussComponents;
using REX.DSteelConnGussComponents.Common;
using REX.DSteelConnGussBracing.Resources.Strings;

namespace REX.DSteelConnGussBracing.Resources.Dialogs
{
	public partial class UsrCtrlBars : REXExtensionControl
	{
		/// <summary>
		/// Shared extension data; every method reads its diagonal and global parameters from here.
		/// </summary>
		private Data m_Data;
		private REXDFM dfm;
		/// <summary>
		/// Which diagonal pair (1 and 3, or 2 and 4) this panel shows; set once in SetProperties.
		/// </summary>
		private DiagSections m_DiagSections;
		/// <summary>
		/// Draws the bar picture into pictureBox; its ManageBitmaps is also handed to both
		/// sub-controls as a delegate.
		/// </summary>
		public BarsBitmapManager m_bMgr;
		/// <summary>
		/// True while SetDialog runs, so UsrCtrlBars_VisibleChanged returns at once instead of
		/// refitting and redrawing on its own.
		/// </summary>
		private bool onSetDialogFlag;

		public UsrCtrlBars()
		{
			InitializeComponent();
		}

		public void SetProperties(REXExtension Ext, BarsBitmapManager bMgr, string[] combos, DiagSections diagSections)
		{
			m_Data = ((Extension)Ext).Data;
			ThisExtension = Ext;
			m_DiagSections = diagSections;
			m_bMgr = bMgr;
			Data.DiagParams diagParamsL, diagParamsR;
			// diag13 maps left to upper-left and right to lower-right; any other value falls to
			// upper-right and lower-left, the diag24 pair.
			switch (diagSections) {
				case DiagSections.diag13: diagParamsL = m_Data.diagonalUpperLeft.bar; diagParamsR = m_Data.diagonalLowerRight.bar; break;
				default: diagParamsL = m_Data.diagonalUpperRight.bar; diagParamsR = m_Data.diagonalLowerLeft.bar; break;
			}
			// The last argument is 1 for the left control and 3 for the right when diagSections
			// has the enum's zero value, otherwise 2 and 4.
			usrCtrlBarLeft.SetProperties(Ext, diagParamsL, m_Data, combos, new ManageBitmapsDelegate(bMgr.ManageBitmaps), pictureBox, REX.DSteelConnGussBracing.Properties.Resources.ResourceManager, diagSections == 0 ? 1 : 2);
			usrCtrlBarRight.SetProperties(Ext, diagParamsR, m_Data, combos, new ManageBitmapsDelegate(bMgr.ManageBitmaps), pictureBox, REX.DSteelConnGussBracing.Properties.Resources.ResourceManager, diagSections == 0 ? 3 : 4);
			// The number label is shown only for joints taken from the structure.
			NumberLabel.Visible = m_Data.globalParams.isFromStructure;
		}

		public void SetLayout()
		{
			usrCtrlBarLeft.SetLayout();
			usrCtrlBarRight.SetLayout();
			rightGroupBox.Text = Texts.Bar;
			leftGroupBox.Text = Texts.Bar;
			// Titles become the Bar text plus " 1"/" 3" or " 2"/" 4"; any other section value
			// leaves the plain title on both boxes.
			switch(m_DiagSections)
			{
				case DiagSections.diag13: leftGroupBox.Text += @" 1"; rightGroupBox.Text += @" 3"; break;
				case DiagSections.diag24: leftGroupBox.Text += @" 2"; rightGroupBox.Text += @" 4"; break;
			}
		}

		public void SetDialog()
		{
			onSetDialogFlag = true;
			Extension ext = (Extension)ThisExtension;
			Data.GlobalParams.ConnectionType connType = m_Data.globalParams.connectionType;
			RJointProfile profile;
			switch (m_DiagSections)
			{
				case DiagSections.diag13:
					// Only an existing diagonal gets its Robot profile loaded; a missing one
					// leaves its sub-control untouched.
					if (m_Data.diagonalUpperLeft.exist)
					{
						profile = ((IRJointGussetDiagonale)((IRJointGussetCross)ext.RobotFactory.JointGusset).DiagLeftUpper).Profile;
						usrCtrlBarLeft.SetDialog(ext.RobotFactory.JointInfo, profile);
						// Outside a structure joint the angle is limited to 0–90; a joint from the
						// structure clears that limit.
						if (!m_Data.globalParams.isFromStructure)
						{
							usrCtrlBarLeft.SetAlphaLimit0_90();
						}
						else
						{
							usrCtrlBarLeft.ClearAlphaLimit();
						}
					}
					if (m_Data.diagonalLowerRight.exist)
					{
						profile = ((IRJointGussetDiagonale)((IRJointGussetCross)ext.RobotFactory.JointGusset).DiagRightLower).Profile;
						usrCtrlBarRight.SetDialog(ext.RobotFactory.JointInfo, profile);
						if (!m_Data.globalParams.isFromStructure)
						{
							usrCtrlBarRight.SetAlphaLimit0_90();
						}
						else
						{
							usrCtrlBarRight.ClearAlphaLimit();
						}
					}
					// For structure joints, enables or hides the sub-controls by whether each bar
					// exists, with the continuous flag taken from gussetCross.profileCut.
					if (m_Data.globalParams.isFromStructure)
					{
						((Extension)ThisExtension).CtrlBars13.FitProperControls(m_Data.diagonalUpperLeft, m_Data.diagonalLowerRight, m_Data.gussetCross.profileCut != 0);
					}
					break;
				case DiagSections.diag24:
				// Any section other than diag13 is handled as the diag24 pair, matching the
				// mapping in SetProperties.
				default:
					if (m_Data.diagonalUpperRight.exist)
					{
						profile = ((IRJointGussetDiagonale)((IRJointGussetCross)ext.RobotFactory.JointGusset).DiagRightUpper).Profile;
						usrCtrlBarLeft.SetDialog(ext.RobotFactory.JointInfo, profile);
						if (!m_Data.globalParams.isFromStructure)
						{
							usrCtrlBarLeft.SetAlphaLimit0_90();
						}
						else
						{
							usrCtrlBarLeft.ClearAlphaLimit();
						}
					}
					if (m_Data.diagonalLowerLeft.exist)
					{
						profile = ((IRJointGussetDiagonale)((IRJointGussetCross)ext.RobotFactory.JointGusset).DiagLeftLower).Profile;
						usrCtrlBarRight.SetDialog(ext.RobotFactory.JointInfo, profile);
						if (!m_Data.globalParams.isFromStructure)
						{
							usrCtrlBarRight.SetAlphaLimit0_90();
						}
						else
						{
							usrCtrlBarRight.ClearAlphaLimit();
						}
					}
					if (m_Data.globalParams.isFromStructure)
					{
						((Extension)ThisExtension).CtrlBars24.FitProperControls(m_Data.diagonalUpperRight, m_Data.diagonalLowerLeft, m_Data.gussetCross.profileCut != Data.GussCrossProfCutParams.LowerLeft_UperRight);
					}
					break;
			}
			// Redraw once all sub-controls are set, while the guard flag is still raised.
			m_bMgr.ManageBitmaps(pictureBox, false);
			onSetDialogFlag = false;
		}

		/// <summary>
		/// Edits are pushed back only by delegating to both sub-controls; this panel stores nothing
		/// itself.
		/// </summary>
		public void SetData()
		{
			usrCtrlBarLeft.SetData();
			usrCtrlBarRight.SetData();
		}

		/// <summary>
		/// A missing bar disables its sub-control and its profile selector; continuous also decides
		/// whether the right group box is shown at all.
		/// </summary>
		public void FitProperControls(Data.BarParams barL, Data.BarParams barR, bool continuous)
		{
			usrCtrlBarLeft.Enabled = barL.exist;
			usrCtrlBarLeft.m_ControlRobotProfile.Enable(barL.exist);
			usrCtrlBarRight.Enabled = barR.exist;
			usrCtrlBarRight.m_ControlRobotProfile.Enable(barR.exist);
			usrCtrlBarLeft.HideControls(barL.exist, continuous);
			usrCtrlBarRight.HideControls(barR.exist, continuous);
			rightGroupBox.Visible = continuous;
		}

		private void UsrCtrlBars_VisibleChanged(object sender, EventArgs e)
		{
			// Skipped during SetDialog, which refits and redraws by itself.
			if (onSetDialogFlag) return;
			if (m_DiagSections == DiagSections.diag13)
			{
				((Extension)ThisExtension).CtrlBars13.FitProperControls(m_Data.diagonalUpperLeft, m_Data.diagonalLowerRight, m_Data.gussetCross.profileCut != 0);
			}
			else if (m_DiagSections == DiagSections.diag24)
			{
				((Extension)ThisExtension).CtrlBars24.FitProperControls(m_Data.diagonalUpperRight, m_Data.diagonalLowerLeft, m_Data.gussetCross.profileCut != Data.GussCrossProfCutParams.LowerLeft_UperRight);
			}
			// Redraw on every other visibility change, even for a section value that matches
			// neither branch.
			m_bMgr.ManageBitmaps(pictureBox, false);
		}
	}
}
