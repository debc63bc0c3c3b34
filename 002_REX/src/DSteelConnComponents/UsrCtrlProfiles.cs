/*
 * Shows and edits the cross-section profiles of a steel joint: the main girder in one group box,
 * the left and right beams on two tabs, and a picture beside them. SetParameters must run first,
 * because it stores the shared Data and image names and creates the main-profile control that
 * SetLayout, SetDialog and SetData then use. SetDialog pushes the profiles and joint info into the
 * child controls, and SetData writes the controls back into Data. A tab change redraws the picture
 * and, for a symmetrical selection, copies the right beam onto the left.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.ComponentModel;

using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Robot.Components;
using REX.Common.Robot.Tools;
using REX.Controls.Forms;
using RobotOM;

using REX.DSteelConnBeamData;

namespace REX.DSteelConnComponents
{
    public class UsrCtrlProfiles : REXExtensionControl
    {
		private Data m_Data;
		private RJointProfile m_Main, m_BeamLeft, m_BeamRight;
		private RJointConnectionInfo m_JointInfo;
		private UserControlRevitElem m_ControlMainRevitProfile;
		private UserControlRobotElemWithLabels m_ControlMainRobotProfile;
		/// <summary>
		/// Resource names of six pictures: indices 0 to 2 serve the other codes and 3 to 5 serve
		/// CM66 and EURO, each trio in the order left profile, right profile, flange.
		/// </summary>
		private string[] m_Img;

		private Autodesk.REX.Framework.REXInterfaceType m_InterfaceType;
        private ResourceManager m_ResourceManager;
		/// <summary>
		/// True while SetDialog refreshes the children; both event handlers return at once while it
		/// is set, so events raised during the refresh neither move controls nor copy data.
		/// </summary>
		private bool SetDialogFlag = false;
		private string m_MainText;

		private IContainer components = null;
		private GroupBox GirderGroupBox;
		private GroupBox BeamsGroupBox;
		private TabControl SidesTabControl;
		private TabPage LeftTabPage;
		private TabPage RightTabPage;
		private REXPictureBox pictureBox;
		public UsrCtrlBeam usrCtrlBeamLeft;
		public UsrCtrlBeam usrCtrlBeamRight;
		private Panel mainPanel;

		public Button LeftSectionButton
		{
			get { return usrCtrlBeamLeft.m_ControlProfile.usrCtrlProfileLabels.sectionButton; }
		}

		public UsrCtrlProfiles()
		{
			InitializeComponent();
		}

		public Button RightSectionButton
		{
			get { return usrCtrlBeamRight.m_ControlProfile.usrCtrlProfileLabels.sectionButton; }
		}

        internal void SetParameters(REXExtension Ext, Data data, string[] img, ResourceManager ResourceManager, string mainText)
        {
            ThisExtension = Ext;
			m_Data = data;
			m_Img = img;
            // The interface type is set to Robot here, so the Robot main-profile control is the
            // one created below, and the later methods branch the same way.
            m_InterfaceType = Autodesk.REX.Framework.REXInterfaceType.REXInterfaceApp_Robot;
            m_ResourceManager = ResourceManager;
			m_MainText = mainText;

			usrCtrlBeamLeft.SetParameters(Ext, m_Data.BeamParamsLeft, m_Data.BeamLeft, m_Data, false);
			usrCtrlBeamRight.SetParameters(Ext, m_Data.BeamParamsRight, m_Data.BeamRight, m_Data, true);
            if ((Autodesk.REX.Framework.REXInterfaceType.REXInterfaceApp_Revit == m_InterfaceType))
            {
                m_ControlMainRevitProfile = new UserControlRevitElem(ThisExtension);
                mainPanel.Controls.Add(m_ControlMainRevitProfile);
            }
            else
            {
                m_ControlMainRobotProfile = new UserControlRobotElemWithLabels(ThisExtension, IRJointComponentType.IRJCS_Profile);
                mainPanel.Controls.Add(m_ControlMainRobotProfile);
            }
        }

		public void SetLayout()
		{
			REXTools.UpdateUnitName(ThisExtension, this);
            if ((Autodesk.REX.Framework.REXInterfaceType.REXInterfaceApp_Revit == m_InterfaceType))
            {
                m_ControlMainRevitProfile.SetLayout(m_Data.Girder);
            }
            else
            {
                m_ControlMainRobotProfile.SetLayout(m_Data.Girder, new SetDialogDelegate(SetDialog));
            }
            usrCtrlBeamLeft.SetLayoutConditional(new SetDialogDelegate(SetDialog));
			usrCtrlBeamRight.SetLayout(new SetDialogDelegate(SetDialog));
			GirderGroupBox.Text = m_MainText;
		}

		/// <summary>
		/// The right beam comes before the left one in the argument list.
		/// </summary>
		public void SetDialog(RJointConnectionInfo JointInfo, RJointProfile girder, RJointProfile beamRight, RJointProfile beamLeft)
		{
			m_JointInfo = JointInfo;
			m_Main = girder;
			m_BeamLeft = beamLeft;
			m_BeamRight = beamRight;
			SetDialog();
		}

		public void SetDialog()
		{
			SetDialogFlag = true;
            if ((Autodesk.REX.Framework.REXInterfaceType.REXInterfaceApp_Revit == m_InterfaceType))
            {
                m_ControlMainRevitProfile.SetDialog();
            }
            else
            {
                m_ControlMainRobotProfile.SetDialog(m_Main, m_JointInfo);
                // The girder profile is locked when the data came from an existing structure.
                m_ControlMainRobotProfile.Enabled = !m_Data.Global.isFromStructure;
            }
            usrCtrlBeamLeft.SetDialog(m_BeamLeft, m_JointInfo);
			usrCtrlBeamRight.SetDialog(m_BeamRight, m_JointInfo);

			SetProperPicture();

			UsrCtrlProfiles_VisibleChanged(null, null);
			SidesTabControl_SelectedIndexChanged(null, null);
			SetDialogFlag = false;
		}

		public void SetData()
		{
            if ((Autodesk.REX.Framework.REXInterfaceType.REXInterfaceApp_Revit == m_InterfaceType))
            {
                m_ControlMainRevitProfile.SetData();
            }
            else
            {
                m_ControlMainRobotProfile.SetData();
            }

            usrCtrlBeamLeft.SetData();
			usrCtrlBeamRight.SetData();
		}

		public bool IsVisible()
		{
			// Always reports visible.
			return true;
		}

		public void CopyRightToLeft()
		{
			// Does nothing unless the selection is symmetrical.
			if (m_Data.Selection.symmetrical)
			{
				// Writes the right control's edits into Data first, so the copy below uses current
				// values.
				usrCtrlBeamRight.SetData();

                if (ThisExtension.ThisApplication.Context2.Product.Type != Autodesk.REX.Framework.REXInterfaceType.REXInterfaceApp_Revit)
                {
                    if (ThisExtension.ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.REXInterfaceApp_Robot)
                    {
                        RobotApplication robotApp = ThisExtension.Robot.RobotApplication as RobotApplication;
                        // Under Robot, the left beam's section data are read from Robot for the
                        // right beam's profile at the joint node, before the right beam's data and
                        // parameters are copied over.
                        RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_BeamRight, ref m_Data.BeamLeft, robotApp, ThisExtension.Units, m_JointInfo.DefType);
                    }
                }

                m_Data.BeamLeft.Copy(m_Data.BeamRight);
                m_Data.BeamParamsLeft.Copy(m_Data.BeamParamsRight);

				// Points the left labels at the right profile and refreshes the left control so it
				// shows the copied values.
				usrCtrlBeamLeft.m_ControlProfile.usrCtrlProfileLabels.Profile = m_BeamRight;
				usrCtrlBeamLeft.SetDialog();
			}
		}

		private void UsrCtrlProfiles_VisibleChanged(object sender, EventArgs e)
		{
			if (SetDialogFlag) return;

			// With no left beam, the tabs are hidden and the right beam control is moved out of
			// its tab into the tab control's parent, at the tab page's location. Otherwise it goes
			// back into the right tab at the left control's position and the right tab is
			// selected, which raises SelectedIndexChanged if the index actually changes.
			if (!m_Data.Selection.beamExistLeft)
			{
				SidesTabControl.Visible = false;
				usrCtrlBeamRight.Parent = SidesTabControl.Parent;
				usrCtrlBeamRight.Location = RightTabPage.Location;
			}
			else
			{
				SidesTabControl.Visible = true;
				usrCtrlBeamRight.Parent = RightTabPage;
				usrCtrlBeamRight.Location = usrCtrlBeamLeft.Location;
				SidesTabControl.SelectedIndex = 1;
			}
		}

		private void SidesTabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (SetDialogFlag) return;

			SetProperPicture();
			// Every tab switch mirrors the right side onto the left when the selection is
			// symmetrical.
			CopyRightToLeft();
		}

		private void SetProperPicture()
		{
			// Example: with the EURO code, profile beams, a left beam present and tab 0 selected,
			// m_Img[3] is shown, and selecting tab 1 shows m_Img[4]. A beam type other than
			// profile or flange leaves the picture unchanged.
			if (m_Data.Global.code == Data.JointCodeNumber.CM66 || m_Data.Global.code == Data.JointCodeNumber.EURO)
			{
				if (m_Data.Selection.beamType == Data.SelectionParams.BeamType.profile && SidesTabControl.SelectedIndex == 0 && m_Data.Selection.beamExistLeft)
							pictureBox.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[3]);
				if (m_Data.Selection.beamType == Data.SelectionParams.BeamType.profile)
						if (SidesTabControl.SelectedIndex == 1 || !m_Data.Selection.beamExistLeft)
							pictureBox.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[4]);

				if (m_Data.Selection.beamType == Data.SelectionParams.BeamType.flange)
					pictureBox.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[5]);
			}
			else
			{
				if (m_Data.Selection.beamType == Data.SelectionParams.BeamType.profile && SidesTabControl.SelectedIndex == 0 && m_Data.Selection.beamExistLeft)
							pictureBox.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[0]);
				if (m_Data.Selection.beamType == Data.SelectionParams.BeamType.profile)
						if (SidesTabControl.SelectedIndex == 1 || !m_Data.Selection.beamExistLeft)
							pictureBox.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[1]);

				if (m_Data.Selection.beamType == Data.SelectionParams.BeamType.flange)
					pictureBox.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[2]);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the child controls from resources. The tab index is set to 0 before its handler
		/// is attached, so construction raises no SelectedIndexChanged.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(UsrCtrlProfiles));
			this.GirderGroupBox = new GroupBox();
			this.mainPanel = new Panel();
			this.BeamsGroupBox = new GroupBox();
			this.SidesTabControl = new TabControl();
			this.LeftTabPage = new TabPage();
			this.usrCtrlBeamLeft = new UsrCtrlBeam();
			this.RightTabPage = new TabPage();
			this.usrCtrlBeamRight = new UsrCtrlBeam();
			this.pictureBox = new REXPictureBox();
			this.GirderGroupBox.SuspendLayout();
			this.BeamsGroupBox.SuspendLayout();
			this.SidesTabControl.SuspendLayout();
			this.LeftTabPage.SuspendLayout();
			this.RightTabPage.SuspendLayout();
			((ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// GirderGroupBox
			// 
			this.GirderGroupBox.Controls.Add(this.mainPanel);
			resources.ApplyResources(this.GirderGroupBox, "GirderGroupBox");
			this.GirderGroupBox.Name = "GirderGroupBox";
			this.GirderGroupBox.TabStop = false;
			// 
			// mainPanel
			// 
			resources.ApplyResources(this.mainPanel, "mainPanel");
			this.mainPanel.Name = "mainPanel";
			// 
			// BeamsGroupBox
			// 
			this.BeamsGroupBox.Controls.Add(this.SidesTabControl);
			resources.ApplyResources(this.BeamsGroupBox, "BeamsGroupBox");
			this.BeamsGroupBox.Name = "BeamsGroupBox";
			this.BeamsGroupBox.TabStop = false;
			// 
			// SidesTabControl
			// 
			this.SidesTabControl.Controls.Add(this.LeftTabPage);
			this.SidesTabControl.Controls.Add(this.RightTabPage);
			resources.ApplyResources(this.SidesTabControl, "SidesTabControl");
			this.SidesTabControl.Name = "SidesTabControl";
			this.SidesTabControl.SelectedIndex = 0;
			this.SidesTabControl.SelectedIndexChanged += new EventHandler(this.SidesTabControl_SelectedIndexChanged);
			// 
			// LeftTabPage
			// 
			this.LeftTabPage.Controls.Add(this.usrCtrlBeamLeft);
			resources.ApplyResources(this.LeftTabPage, "LeftTabPage");
			this.LeftTabPage.Name = "LeftTabPage";
			this.LeftTabPage.UseVisualStyleBackColor = true;
			// 
			// usrCtrlBeamLeft
			// 
			resources.ApplyResources(this.usrCtrlBeamLeft, "usrCtrlBeamLeft");
			this.usrCtrlBeamLeft.Name = "usrCtrlBeamLeft";
			this.usrCtrlBeamLeft.ThisExtension = null;
			// 
			// RightTabPage
			// 
			this.RightTabPage.Controls.Add(this.usrCtrlBeamRight);
			resources.ApplyResources(this.RightTabPage, "RightTabPage");
			this.RightTabPage.Name = "RightTabPage";
			this.RightTabPage.UseVisualStyleBackColor = true;
			// 
			// usrCtrlBeamRight
			// 
			resources.ApplyResources(this.usrCtrlBeamRight, "usrCtrlBeamRight");
			this.usrCtrlBeamRight.Name = "usrCtrlBeamRight";
			this.usrCtrlBeamRight.ThisExtension = null;
			// 
			// pictureBox
			// 
			this.pictureBox.BackColor = Color.White;
			this.pictureBox.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.pictureBox, "pictureBox");
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.TabStop = false;
			// 
			// UsrCtrlProfiles
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.BeamsGroupBox);
			this.Controls.Add(this.GirderGroupBox);
			this.Name = "UsrCtrlProfiles";
			this.VisibleChanged += new EventHandler(this.UsrCtrlProfiles_VisibleChanged);
			this.GirderGroupBox.ResumeLayout(false);
			this.BeamsGroupBox.ResumeLayout(false);
			this.SidesTabControl.ResumeLayout(false);
			this.LeftTabPage.ResumeLayout(false);
			this.RightTabPage.ResumeLayout(false);
			((ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
