/*
 * A WinForms user control that shows and edits one bar of a steel connection: its section
 * dimensions, its angle alfa, its eccentricity ec, and its placement, picked from an image combo
 * box. SetProperties must run first, because it stores the extension's unit formatter, the shared
 * data, the bar and the image resources, and creates the nested profile control. SetLayout must
 * then run to register units and label texts. SetDialog pushes bar values into the controls, and
 * SetData writes alfa and ec back into the bar. The combo box handler maps the picked image index
 * back to a placement for the bar's profile family.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.Common.Engine.Controls;
using REX.Common.Robot.Components;
using REX.DSteelConnGuss;
using REX.Common.Robot.Tools;
using REX.DSteelConnGussComponents.Common;
using RobotOM;

namespace REX.DSteelConnGussComponents
{
	/// <summary>
	/// Holds references to caller-owned objects (bar, data, picture box, resources) and edits the
	/// bar in place instead of keeping its own copy.
	/// </summary>
	public class UsrCtrlBarNew : REXExtensionControl
	{
		//============================================================================
		// Variables
		//--------------------------------------------------------------------------------
		private Data m_Data = null;							// Global input data

		private REXDFM dfm = null;							// Data formating manager

		private Data.DiagParams m_Bar = null;				// Current bar

		/// <summary>
		/// Indexed from 0 to 8 by SetComboBitmaps, so it must hold at least nine resource names:
		/// 0-3 for arm placements, 4-5 for isosceles placements, 6-8 for web and flange placements.
		/// </summary>
		private string[] m_Combos = null;					// Filenames of comboed images.

		/// <summary>
		/// Read by SetLayout, SetDialog and SetData to decide whether the nested profile control is
		/// used; it is assigned only in SetProperties.
		/// </summary>
		private Autodesk.REX.Framework.REXInterfaceType m_InterfaceType;

		private RJointConnectionInfo m_JointInfo = null;	// Information about connected element

		private RJointProfile m_Profile = null;				// Part of a information about connected element

		private ManageBitmapsDelegate m_ManageBitmaps = null;	// Method for managind bitmaps

		private PictureBox m_PictureBox = null;				// Picture box showing images in comboboxes

		/// <summary>
		/// Source of the bitmaps whose names are listed in m_Combos.
		/// </summary>
		private System.Resources.ResourceManager m_ResourceManager = null;

		/// <summary>
		/// Number written into every index label, so several instances of this control can be told
		/// apart.
		/// </summary>
		private int m_IndexNumber = 0;

		/// <summary>
		/// Kept true while SetDialog fills the controls, so the combo box's SelectedIndexChanged
		/// handler does not overwrite the bar's placement during programmatic updates.
		/// </summary>
		private bool onSetDialogFlag = false;

		private System.ComponentModel.IContainer components = null;

		public REX.Controls.Forms.REXEditBox r1EditBox;
		public REX.Controls.Forms.REXEditBox tw1EditBox;
		public REX.Controls.Forms.REXEditBox tf1EditBox;
		public REX.Controls.Forms.REXEditBox bf1EditBox;
		public REX.Controls.Forms.REXEditBox h1EditBox;
		public REX.Controls.Forms.REXEditBox alfa1EditBox;
		public REX.Controls.Forms.REXEditBox ec1EditBox;
		private REX.Common.Engine.Controls.ComboBoxImage positionComboBox;
		public REX.Common.Engine.Controls.REXIndexLabel ecIndexLabel;
		public REX.Common.Engine.Controls.REXIndexLabel alphaIndexLabel;
		public REX.Common.Engine.Controls.REXIndexLabel rIndexLabel;
		public REX.Common.Engine.Controls.REXIndexLabel twIndexLabel;
		public REX.Common.Engine.Controls.REXIndexLabel tfIndexLabel;
		public REX.Common.Engine.Controls.REXIndexLabel bfIndexLabel;
		public REX.Common.Engine.Controls.REXIndexLabel hIndexLabel;
		public System.Windows.Forms.Panel panel;
		public UserControlRobotElem m_ControlRobotProfile;
		//================================================================================
		// Constructor
		//--------------------------------------------------------------------------------
		public UsrCtrlBarNew()
		{
			this.InitializeComponent();
			positionComboBox.AdjustToCurrentResolution();
		}

		//================================================================================
		// Methods
		//--------------------------------------------------------------------------------
		public void SetProperties( REXExtension Ext, Data.DiagParams bar, Data data, string[] combos,
			ManageBitmapsDelegate manageBitmaps, PictureBox pictureBox, System.Resources.ResourceManager ResourceManager,
			int indexNumber )
		{
			// The extension must already expose a DFM, because dfm is taken from it here and every
			// later unit call goes through it.
			this.ThisExtension = Ext;
			this.dfm = Ext.DFM;

			m_Data = data;
			m_Bar = bar;
			m_Combos = combos;
			m_ManageBitmaps = manageBitmaps;
			m_PictureBox = pictureBox;
			m_ResourceManager = ResourceManager;
			m_IndexNumber = indexNumber;

			// Since the interface type is set to undefined just before the check, the check passes
			// and the profile control is created and placed into the panel.
			m_InterfaceType = Autodesk.REX.Framework.REXInterfaceType.REX_IT_UNDEFINED;
			if (Autodesk.REX.Framework.REXInterfaceType.REX_IT_ROBOT != m_InterfaceType)
			{
				m_ControlRobotProfile = new UserControlRobotElem(this.ThisExtension, IRJointComponentType.I_JCT_BRACE);
				this.panel.Controls.Add(m_ControlRobotProfile);
			}
		}

		/// <summary>
		/// Needs SetProperties first, since it uses dfm, m_Bar and m_ControlRobotProfile. Each
		/// dimension box is registered as a length and alfa as an angle, with precision 1.
		/// </summary>
		public void SetLayout()
		{
			// Update labels
			REX.Common.Engine.Controls.REXTools.UpdateUnitName(ThisExtension, this);

			dfm.AddUnitObject(h1EditBox, Autodesk.REX.Framework.EUnitType.UT_LENGTH_CONSTANTS, 1);
			dfm.AddUnitObject(bf1EditBox, Autodesk.REX.Framework.EUnitType.UT_LENGTH_CONSTANTS, 1);
			dfm.AddUnitObject(tf1EditBox, Autodesk.REX.Framework.EUnitType.UT_LENGTH_CONSTANTS, 1);
			dfm.AddUnitObject(tw1EditBox, Autodesk.REX.Framework.EUnitType.UT_LENGTH_CONSTANTS, 1);
			dfm.AddUnitObject(r1EditBox, Autodesk.REX.Framework.EUnitType.UT_LENGTH_CONSTANTS, 1);
			dfm.AddUnitObject(alfa1EditBox, Autodesk.REX.Framework.EUnitType.UT_ANGLE, 1);
			dfm.AddUnitObject(ec1EditBox, Autodesk.REX.Framework.EUnitType.UT_LENGTH_CONSTANTS, 1);

			REX.Common.Engine.Controls.REXTools.UpdateUnitName(ThisExtension, this);
			if (Autodesk.REX.Framework.REXInterfaceType.REX_IT_ROBOT != m_InterfaceType)
			{
				// Passes SetDialog(JointInfo, profile) as a callback, so the profile control can
				// hand back a newly chosen profile and have this control refresh itself.
				m_ControlRobotProfile.SetLayout(m_Bar.section, this.SetDialog);
			}

			// The index number goes inside the braces; for example, m_IndexNumber = 2 gives "h{2}
			// =" and "t{f2} =".
			hIndexLabel.Text = "h{" + m_IndexNumber.ToString() + "} =";
			tfIndexLabel.Text = "t{f" + m_IndexNumber.ToString() + "} =";
			bfIndexLabel.Text = "b{f" + m_IndexNumber.ToString() + "} =";
			twIndexLabel.Text = "t{w" + m_IndexNumber.ToString() + "} =";
			rIndexLabel.Text = "r{" + m_IndexNumber.ToString() + "} =";
			ecIndexLabel.Text = "e{c" + m_IndexNumber.ToString() + "} =";
			alphaIndexLabel.Text = "@a{" + m_IndexNumber.ToString() + "} =";
		}

		/// <summary>
		/// Callback target for the profile control; it stores the joint info and profile that the
		/// parameterless SetDialog forwards, then refreshes everything.
		/// </summary>
		public void SetDialog(RJointConnectionInfo JointInfo, RJointProfile profile)
		{
			m_Profile = profile;
			m_JointInfo = JointInfo;
			this.SetDialog();
		}


		/// <summary>
		/// Sets alpha range limits criteria
		/// </summary>
		public void SetAlphaLimit0_90()
		{
			alfa1EditBox.RangeMin = 0;
			alfa1EditBox.RangeMinCheck = true;

			alfa1EditBox.RangeMax = 90;
			alfa1EditBox.RangeMaxCheck = true;
		}



		/// <summary>
		/// Clears alpha range limits criteria
		/// </summary>
		public void ClearAlphaLimit()
		{
			// Both bounds go back to 0 and both checks are turned off, which undoes
			// SetAlphaLimit0_90.
			alfa1EditBox.RangeMin = 0;
			alfa1EditBox.RangeMinCheck = false;

			alfa1EditBox.RangeMax = 0;
			alfa1EditBox.RangeMaxCheck = false;
		}


		/// <summary>
		/// Raising the flag first and clearing it last keeps positionComboBox_SelectedIndexChanged
		/// inactive while SelectedIndex is set in SetComboBitmaps.
		/// </summary>
		public void SetDialog()
		{
			this.onSetDialogFlag = true;

			this.positionComboBox.Tag = null;

			// Set edit boxes
			dfm.SetDataBase(h1EditBox, m_Bar.section.Dimens.h);
			dfm.SetDataBase(bf1EditBox, m_Bar.section.Dimens.bf);
			dfm.SetDataBase(tf1EditBox, m_Bar.section.Dimens.tf);
			dfm.SetDataBase(tw1EditBox, m_Bar.section.Dimens.tw);
			dfm.SetDataBase(r1EditBox, m_Bar.section.Dimens.r);
			dfm.SetDataBase(alfa1EditBox, m_Bar.alfa);
			dfm.SetDataBase(ec1EditBox, m_Bar.ec);

			// When the data comes from the structure, alfa is fixed, and so are the section button
			// and material combo below.
			this.alfa1EditBox.Enabled = !m_Data.globalParams.isFromStructure;

			//--- Robot --
			if (Autodesk.REX.Framework.REXInterfaceType.REX_IT_ROBOT != m_InterfaceType)
			{
				m_ControlRobotProfile.SetDialog(m_Profile, m_JointInfo);
				m_ControlRobotProfile.usrCtrlProfile.sectionButton.Enabled = !m_Data.globalParams.isFromStructure;
				m_ControlRobotProfile.usrCtrlProfile.materialCombo.Enabled = !m_Data.globalParams.isFromStructure;
			}
			
			// The placement must be corrected before the combo box is rebuilt, because
			// SetComboBitmaps picks its image set and selected index from m_Bar.diagPosition.
			this.SetProperDiagPosition();
			this.SetComboBitmaps();

			this.onSetDialogFlag = false;
		}

		/// <summary>
		/// Section dimensions are written back by the profile control's own SetData; only alfa and
		/// ec are read from this control's edit boxes.
		/// </summary>
		public void SetData()
		{
			//--- Robot --
			if (Autodesk.REX.Framework.REXInterfaceType.REX_IT_ROBOT != m_InterfaceType)
			{
				this.m_ControlRobotProfile.SetData();
			}
			m_Bar.alfa = dfm.GetDataBase(alfa1EditBox);
			m_Bar.ec = dfm.GetDataBase(ec1EditBox);
		}

		/// <summary>
		/// A fixed list of shapeType codes counts as a channel; any other code returns false.
		/// </summary>
		private bool isChannelProfile()
		{
			switch (m_Bar.section.shapeType)
			{
				case 37:
				case 38:
				case 39:
				case 40:
				case 97:
				case 1102:
				case 1202:
					return true;

				default:
					break;
			}
			return false;
		}

		private bool isIsoscelesProfile()
		{
			// A profile counts as isosceles when h and b differ by less than 1e-12; for example, h
			// = 0.1 and b = 0.1 give true.
			return Math.Abs(this.m_Bar.section.Dimens.h - this.m_Bar.section.Dimens.b) < 1e-12;
		}

		/// <summary>
		/// Moves the stored placement into the family that matches the profile. Channel overrides
		/// isosceles, because isIsosceles is forced false for channels. For example, flange_rot on
		/// a plain angle with h differing from b becomes long_arm_rot, and long_arm on an isosceles
		/// angle becomes isosceles.
		/// </summary>
		private void SetProperDiagPosition()
		{
			bool isChannel = RobotDataManagers.IsChannelProfile(m_Bar.section);
			bool isIsosceles = RobotDataManagers.IsIsoscelesProfile(m_Bar.section) && !isChannel;

			switch (m_Bar.diagPosition)
			{
				case Data.DiagPosition.long_arm:
				case Data.DiagPosition.long_arm_rot:
				case Data.DiagPosition.short_arm:
				case Data.DiagPosition.short_arm_rot:
					if (isChannel)
					{
						this.m_Bar.diagPosition = Data.DiagPosition.web;
					}
					if (isIsosceles)
					{
						this.m_Bar.diagPosition = Data.DiagPosition.isosceles;
					}
					break;

				case Data.DiagPosition.isosceles:
				case Data.DiagPosition.isosceles_rot:
					if (isChannel)
					{
						this.m_Bar.diagPosition = Data.DiagPosition.web;
					}
					if (!isChannel & !isIsosceles)
					{
						this.m_Bar.diagPosition = Data.DiagPosition.long_arm;
					}
					break;

				case Data.DiagPosition.web:
				case Data.DiagPosition.flange:
					if (!isChannel & isIsosceles)
					{
						this.m_Bar.diagPosition = Data.DiagPosition.isosceles;
					}
					if (!isChannel & !isIsosceles)
					{
						this.m_Bar.diagPosition = Data.DiagPosition.long_arm;
					}
					break;

				case Data.DiagPosition.flange_rot:
					if (!isChannel & isIsosceles)
					{
						this.m_Bar.diagPosition = Data.DiagPosition.isosceles;
					}
					if (!isChannel & !isIsosceles)
					{
						this.m_Bar.diagPosition = Data.DiagPosition.long_arm_rot;
					}
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Rebuilds the image list and the items from scratch, so images and items share indices:
		/// item k draws image k. The selected index then follows the placement; for example,
		/// short_arm selects 2 and flange_rot also selects 2, within their own families.
		/// </summary>
		private void SetComboBitmaps()
		{
			this.positionComboBox.Items.Clear();
			this.positionComboBox.ImageList.Images.Clear();
			// Every image is held at 55 by 55 pixels in the list.
			this.positionComboBox.ImageList.ImageSize = new Size(55, 55);
			
			switch (m_Bar.diagPosition)
			{
				case Data.DiagPosition.long_arm:
				case Data.DiagPosition.long_arm_rot:
				case Data.DiagPosition.short_arm:
				case Data.DiagPosition.short_arm_rot:
					this.positionComboBox.ImageList.Images.Add(
						(Bitmap)(m_ResourceManager.GetObject(m_Combos[0])));
					this.positionComboBox.ImageList.Images.Add(
						(Bitmap)(m_ResourceManager.GetObject(m_Combos[1])));
					this.positionComboBox.ImageList.Images.Add(
						(Bitmap)(m_ResourceManager.GetObject(m_Combos[2])));
					this.positionComboBox.ImageList.Images.Add(
						(Bitmap)(m_ResourceManager.GetObject(m_Combos[3])));

					this.positionComboBox.Items.Add(
						new ImageComboItem(0));
					this.positionComboBox.Items.Add(
						new ImageComboItem(1));
					this.positionComboBox.Items.Add(
						new ImageComboItem(2));
					this.positionComboBox.Items.Add(
						new ImageComboItem(3));
					break;

				case Data.DiagPosition.isosceles:
				case Data.DiagPosition.isosceles_rot:
					this.positionComboBox.ImageList.Images.Add(
						(Bitmap)(m_ResourceManager.GetObject(m_Combos[4])));
					this.positionComboBox.ImageList.Images.Add(
						(Bitmap)(m_ResourceManager.GetObject(m_Combos[5])));

					this.positionComboBox.Items.Add(
						new ImageComboItem(0));
					this.positionComboBox.Items.Add(
						new ImageComboItem(1));
					break;

				case Data.DiagPosition.web:
				case Data.DiagPosition.flange:
				case Data.DiagPosition.flange_rot:
					this.positionComboBox.ImageList.Images.Add(
						(Bitmap)(m_ResourceManager.GetObject(m_Combos[6])));
					this.positionComboBox.ImageList.Images.Add(
						(Bitmap)(m_ResourceManager.GetObject(m_Combos[7])));
					this.positionComboBox.ImageList.Images.Add(
						(Bitmap)(m_ResourceManager.GetObject(m_Combos[8])));

					this.positionComboBox.Items.Add(
						new ImageComboItem(0));
					this.positionComboBox.Items.Add(
						new ImageComboItem(1));
					this.positionComboBox.Items.Add(
						new ImageComboItem(2));
					break;

				default:
					break;
			}

			// Any value not listed leaves the selection as it was after the items were cleared.
			switch (m_Bar.diagPosition)
			{
				case Data.DiagPosition.long_arm:
				case Data.DiagPosition.isosceles:
				case Data.DiagPosition.web:
					this.positionComboBox.SelectedIndex = 0;
					break;

				case Data.DiagPosition.long_arm_rot:
				case Data.DiagPosition.isosceles_rot:
				case Data.DiagPosition.flange:
					this.positionComboBox.SelectedIndex = 1;
					break;

				case Data.DiagPosition.short_arm:
				case Data.DiagPosition.flange_rot:
					this.positionComboBox.SelectedIndex = 2;
					break;

				case Data.DiagPosition.short_arm_rot:
					this.positionComboBox.SelectedIndex = 3;
					break;

				default:
					break;
			}

			// Lets the owner redraw the picture box for the new selection.
			m_ManageBitmaps(m_PictureBox, false);
		}



		/// <summary>
		/// visible drives every edit box and the combo box; continuous also gates ec. A hidden edit
		/// box is set to remember its value as empty when it is disabled. Only direct children of
		/// this control are visited, so boxes inside the profile panel are untouched.
		/// </summary>
		public void HideControls( bool visible, bool continuous )
		{
			// alfa stays disabled whenever the data comes from the structure, whatever visible
			// says.
			alfa1EditBox.Enabled = (m_Data.globalParams.isFromStructure) ? false : visible;

			foreach (Control ctrl in this.Controls)
			{
				if (ctrl is REXEditBox)
				{
					(ctrl as REXEditBox).OnDisableAction = (visible) ? EOnDisable.EOD_NONE : EOnDisable.EOD_REMEMBER_AS_EMPTY;
				}
			}

			ControlEnable.Enable(positionComboBox, visible, false);

			// ec is enabled only when both flags are true; for example, visible = true with
			// continuous = false disables ec and marks it as empty.
			bool enabled = continuous & visible;

			ec1EditBox.Enabled = enabled;
			ec1EditBox.OnDisableAction = (continuous & visible) ? EOnDisable.EOD_NONE : EOnDisable.EOD_REMEMBER_AS_EMPTY;
		}

		/// <summary>
		/// Turns the picked index back into a placement, reading the family in the same
		/// channel-before-isosceles order as SetProperDiagPosition. For example, a channel with
		/// index 2 gives flange_rot. An index the family does not use leaves diagPosition
		/// unchanged.
		/// </summary>
		private void positionComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.onSetDialogFlag)
			{
				return;
			}

			bool isChannel = this.isChannelProfile();
			bool isIsosceles = this.isIsoscelesProfile() && !isChannel;

			if (!isIsosceles && !isChannel)
			{
				switch (this.positionComboBox.SelectedIndex)
				{
					case 0:
						this.m_Bar.diagPosition = Data.DiagPosition.long_arm;
						break;

					case 1:
						this.m_Bar.diagPosition = Data.DiagPosition.long_arm_rot;
						break;

					case 2:
						this.m_Bar.diagPosition = Data.DiagPosition.short_arm;
						break;

					case 3:
						this.m_Bar.diagPosition = Data.DiagPosition.short_arm_rot;
						break;

					default:
						break;
				}
			}

			if (isIsosceles)
			{
				switch (this.positionComboBox.SelectedIndex)
				{
					case 0:
						this.m_Bar.diagPosition = Data.DiagPosition.isosceles;
						break;

					case 1:
						this.m_Bar.diagPosition = Data.DiagPosition.isosceles_rot;
						break;

					default:
						break;
				}
			}

			if (isChannel)
			{
				switch (this.positionComboBox.SelectedIndex)
				{
					case 0:
						this.m_Bar.diagPosition = Data.DiagPosition.web;
						break;

					case 1:
						this.m_Bar.diagPosition = Data.DiagPosition.flange;
						break;

					case 2:
						this.m_Bar.diagPosition = Data.DiagPosition.flange_rot;
						break;

					default:
						break;
				}
			}
			this.m_ManageBitmaps(m_PictureBox, false);
		}

		/// <summary>
		/// Disposes the designer container's components when disposing is true, then lets the base
		/// class release the control itself.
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
		/// Creates the child controls, applies sizes and texts from this control's resources, and
		/// wires the combo box's SelectedIndexChanged to the handler above.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlBarNew));
			this.r1EditBox = new REX.Controls.Forms.REXEditBox();
			this.tw1EditBox = new REX.Controls.Forms.REXEditBox();
			this.tf1EditBox = new REX.Controls.Forms.REXEditBox();
			this.bf1EditBox = new REX.Controls.Forms.REXEditBox();
			this.h1EditBox = new REX.Controls.Forms.REXEditBox();
			this.alfa1EditBox = new REX.Controls.Forms.REXEditBox();
			this.ec1EditBox = new REX.Controls.Forms.REXEditBox();
			this.ecIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
			this.alphaIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
			this.rIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
			this.twIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
			this.tfIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
			this.bfIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
			this.hIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
			this.positionComboBox = new REX.Common.Engine.Controls.ComboBoxImage();
			this.panel = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// r1EditBox
			// 
			this.r1EditBox.BackColor = System.Drawing.SystemColors.Window;
			this.r1EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.r1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.r1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
			this.r1EditBox.Complex = false;
			this.r1EditBox.ComplexSeparator = ",";
			this.r1EditBox.ComplexSpaceSeparator = false;
			this.r1EditBox.ComplexUnitOnEnd = false;
			this.r1EditBox.CorrectValue = "";
			this.r1EditBox.DataType = REX.Controls.Common.EControlType.CT_DOUBLE;
			resources.ApplyResources(this.r1EditBox, "r1EditBox");
			this.r1EditBox.Epsilon = 0D;
			this.r1EditBox.InvalidCharacters = "";
			this.r1EditBox.MaxTokens = 0;
			this.r1EditBox.MinTokens = 0;
			this.r1EditBox.Name = "r1EditBox";
			this.r1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.EOD_NONE;
			this.r1EditBox.OriginalTextOnEnter = true;
			this.r1EditBox.RangeMax = 0D;
			this.r1EditBox.RangeMin = 0D;
			this.r1EditBox.RememberCorrect = true;
			this.r1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.FR_NONE;
			this.r1EditBox.RoundingIncrement = 1E-08D;
			this.r1EditBox.Separator = ".";
			// 
			// tw1EditBox
			// 
			this.tw1EditBox.BackColor = System.Drawing.SystemColors.Window;
			this.tw1EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.tw1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.tw1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
			this.tw1EditBox.Complex = false;
			this.tw1EditBox.ComplexSeparator = ",";
			this.tw1EditBox.ComplexSpaceSeparator = false;
			this.tw1EditBox.ComplexUnitOnEnd = false;
			this.tw1EditBox.CorrectValue = "";
			this.tw1EditBox.DataType = REX.Controls.Common.EControlType.CT_DOUBLE;
			resources.ApplyResources(this.tw1EditBox, "tw1EditBox");
			this.tw1EditBox.Epsilon = 0D;
			this.tw1EditBox.InvalidCharacters = "";
			this.tw1EditBox.MaxTokens = 0;
			this.tw1EditBox.MinTokens = 0;
			this.tw1EditBox.Name = "tw1EditBox";
			this.tw1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.EOD_NONE;
			this.tw1EditBox.OriginalTextOnEnter = true;
			this.tw1EditBox.RangeMax = 0D;
			this.tw1EditBox.RangeMin = 0D;
			this.tw1EditBox.RememberCorrect = true;
			this.tw1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.FR_NONE;
			this.tw1EditBox.RoundingIncrement = 1E-08D;
			this.tw1EditBox.Separator = ".";
			// 
			// tf1EditBox
			// 
			this.tf1EditBox.BackColor = System.Drawing.SystemColors.Window;
			this.tf1EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.tf1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.tf1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
			this.tf1EditBox.Complex = false;
			this.tf1EditBox.ComplexSeparator = ",";
			this.tf1EditBox.ComplexSpaceSeparator = false;
			this.tf1EditBox.ComplexUnitOnEnd = false;
			this.tf1EditBox.CorrectValue = "";
			this.tf1EditBox.DataType = REX.Controls.Common.EControlType.CT_DOUBLE;
			resources.ApplyResources(this.tf1EditBox, "tf1EditBox");
			this.tf1EditBox.Epsilon = 0D;
			this.tf1EditBox.InvalidCharacters = "";
			this.tf1EditBox.MaxTokens = 0;
			this.tf1EditBox.MinTokens = 0;
			this.tf1EditBox.Name = "tf1EditBox";
			this.tf1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.EOD_NONE;
			this.tf1EditBox.OriginalTextOnEnter = true;
			this.tf1EditBox.RangeMax = 0D;
			this.tf1EditBox.RangeMin = 0D;
			this.tf1EditBox.RememberCorrect = true;
			this.tf1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.FR_NONE;
			this.tf1EditBox.RoundingIncrement = 1E-08D;
			this.tf1EditBox.Separator = ".";
			// 
			// bf1EditBox
			// 
			this.bf1EditBox.BackColor = System.Drawing.SystemColors.Window;
			this.bf1EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.bf1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.bf1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
			this.bf1EditBox.Complex = false;
			this.bf1EditBox.ComplexSeparator = ",";
			this.bf1EditBox.ComplexSpaceSeparator = false;
			this.bf1EditBox.ComplexUnitOnEnd = false;
			this.bf1EditBox.CorrectValue = "";
			this.bf1EditBox.DataType = REX.Controls.Common.EControlType.CT_DOUBLE;
			resources.ApplyResources(this.bf1EditBox, "bf1EditBox");
			this.bf1EditBox.Epsilon = 0D;
			this.bf1EditBox.InvalidCharacters = "";
			this.bf1EditBox.MaxTokens = 0;
			this.bf1EditBox.MinTokens = 0;
			this.bf1EditBox.Name = "bf1EditBox";
			this.bf1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.EOD_NONE;
			this.bf1EditBox.OriginalTextOnEnter = true;
			this.bf1EditBox.RangeMax = 0D;
			this.bf1EditBox.RangeMin = 0D;
			this.bf1EditBox.RememberCorrect = true;
			this.bf1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.FR_NONE;
			this.bf1EditBox.RoundingIncrement = 1E-08D;
			this.bf1EditBox.Separator = ".";
			// 
			// h1EditBox
			// 
			this.h1EditBox.BackColor = System.Drawing.SystemColors.Window;
			this.h1EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.h1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.h1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
			this.h1EditBox.Complex = false;
			this.h1EditBox.ComplexSeparator = ",";
			this.h1EditBox.ComplexSpaceSeparator = false;
			this.h1EditBox.ComplexUnitOnEnd = false;
			this.h1EditBox.CorrectValue = "";
			this.h1EditBox.DataType = REX.Controls.Common.EControlType.CT_DOUBLE;
			resources.ApplyResources(this.h1EditBox, "h1EditBox");
			this.h1EditBox.Epsilon = 0D;
			this.h1EditBox.InvalidCharacters = "";
			this.h1EditBox.MaxTokens = 0;
			this.h1EditBox.MinTokens = 0;
			this.h1EditBox.Name = "h1EditBox";
			this.h1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.EOD_NONE;
			this.h1EditBox.OriginalTextOnEnter = true;
			this.h1EditBox.RangeMax = 0D;
			this.h1EditBox.RangeMin = 0D;
			this.h1EditBox.RememberCorrect = true;
			this.h1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.FR_NONE;
			this.h1EditBox.RoundingIncrement = 1E-08D;
			this.h1EditBox.Separator = ".";
			// 
			// alfa1EditBox
			// 
			this.alfa1EditBox.BackColor = System.Drawing.SystemColors.Window;
			this.alfa1EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.alfa1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.alfa1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
			this.alfa1EditBox.Complex = false;
			this.alfa1EditBox.ComplexSeparator = ",";
			this.alfa1EditBox.ComplexSpaceSeparator = false;
			this.alfa1EditBox.ComplexUnitOnEnd = false;
			this.alfa1EditBox.CorrectValue = "";
			this.alfa1EditBox.DataType = REX.Controls.Common.EControlType.CT_DOUBLE;
			this.alfa1EditBox.Epsilon = 0D;
			this.alfa1EditBox.InvalidCharacters = "";
			resources.ApplyResources(this.alfa1EditBox, "alfa1EditBox");
			this.alfa1EditBox.MaxTokens = 0;
			this.alfa1EditBox.MinTokens = 0;
			this.alfa1EditBox.Name = "alfa1EditBox";
			this.alfa1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.EOD_NONE;
			this.alfa1EditBox.OriginalTextOnEnter = true;
			this.alfa1EditBox.RangeMax = 0D;
			this.alfa1EditBox.RangeMin = 0D;
			this.alfa1EditBox.RememberCorrect = true;
			this.alfa1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.FR_NONE;
			this.alfa1EditBox.RoundingIncrement = 1E-08D;
			this.alfa1EditBox.Separator = ".";
			// 
			// ec1EditBox
			// 
			this.ec1EditBox.BackColor = System.Drawing.SystemColors.Window;
			this.ec1EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.ec1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.ec1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
			this.ec1EditBox.Complex = false;
			this.ec1EditBox.ComplexSeparator = ",";
			this.ec1EditBox.ComplexSpaceSeparator = false;
			this.ec1EditBox.ComplexUnitOnEnd = false;
			this.ec1EditBox.CorrectValue = "";
			this.ec1EditBox.DataType = REX.Controls.Common.EControlType.CT_DOUBLE;
			this.ec1EditBox.Epsilon = 0D;
			this.ec1EditBox.InvalidCharacters = "";
			resources.ApplyResources(this.ec1EditBox, "ec1EditBox");
			this.ec1EditBox.MaxTokens = 0;
			this.ec1EditBox.MinTokens = 0;
			this.ec1EditBox.Name = "ec1EditBox";
			this.ec1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.EOD_NONE;
			this.ec1EditBox.OriginalTextOnEnter = true;
			this.ec1EditBox.RangeMax = 0D;
			this.ec1EditBox.RangeMin = 0D;
			this.ec1EditBox.RememberCorrect = true;
			this.ec1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.FR_NONE;
			this.ec1EditBox.RoundingIncrement = 1E-08D;
			this.ec1EditBox.Separator = ".";
			// 
			// ecIndexLabel
			// 
			this.ecIndexLabel.IndexCoeff = 0.9;
			this.ecIndexLabel.LeftAlign = false;
			resources.ApplyResources(this.ecIndexLabel, "ecIndexLabel");
			this.ecIndexLabel.Name = "ecIndexLabel";
			// 
			// alphaIndexLabel
			// 
			this.alphaIndexLabel.IndexCoeff = 0.9;
			this.alphaIndexLabel.LeftAlign = false;
			resources.ApplyResources(this.alphaIndexLabel, "alphaIndexLabel");
			this.alphaIndexLabel.Name = "alphaIndexLabel";
			// 
			// rIndexLabel
			// 
			this.rIndexLabel.IndexCoeff = 0.9;
			this.rIndexLabel.LeftAlign = false;
			resources.ApplyResources(this.rIndexLabel, "rIndexLabel");
			this.rIndexLabel.Name = "rIndexLabel";
			// 
			// twIndexLabel
			// 
			this.twIndexLabel.IndexCoeff = 0.9;
			this.twIndexLabel.LeftAlign = false;
			resources.ApplyResources(this.twIndexLabel, "twIndexLabel");
			this.twIndexLabel.Name = "twIndexLabel";
			// 
			// tfIndexLabel
			// 
			this.tfIndexLabel.IndexCoeff = 0.9;
			this.tfIndexLabel.LeftAlign = false;
			resources.ApplyResources(this.tfIndexLabel, "tfIndexLabel");
			this.tfIndexLabel.Name = "tfIndexLabel";
			// 
			// bfIndexLabel
			// 
			this.bfIndexLabel.IndexCoeff = 0.9;
			this.bfIndexLabel.LeftAlign = false;
			resources.ApplyResources(this.bfIndexLabel, "bfIndexLabel");
			this.bfIndexLabel.Name = "bfIndexLabel";
			// 
			// hIndexLabel
			// 
			this.hIndexLabel.IndexCoeff = 0.9;
			this.hIndexLabel.LeftAlign = false;
			resources.ApplyResources(this.hIndexLabel, "hIndexLabel");
			this.hIndexLabel.Name = "hIndexLabel";
			// 
			// positionComboBox
			// 
			this.positionComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.positionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.positionComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.positionComboBox, "positionComboBox");
			this.positionComboBox.Name = "positionComboBox";
			this.positionComboBox.SelectedIndexChanged += new System.EventHandler(this.positionComboBox_SelectedIndexChanged);
			// 
			// panel
			// 
			resources.ApplyResources(this.panel, "panel");
			this.panel.Name = "panel";
			// 
			// UsrCtrlBarNew
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.panel);
			this.Controls.Add(this.ecIndexLabel);
			this.Controls.Add(this.alphaIndexLabel);
			this.Controls.Add(this.rIndexLabel);
			this.Controls.Add(this.twIndexLabel);
			this.Controls.Add(this.tfIndexLabel);
			this.Controls.Add(this.bfIndexLabel);
			this.Controls.Add(this.hIndexLabel);
			this.Controls.Add(this.r1EditBox);
			this.Controls.Add(this.tw1EditBox);
			this.Controls.Add(this.tf1EditBox);
			this.Controls.Add(this.bf1EditBox);
			this.Controls.Add(this.h1EditBox);
			this.Controls.Add(this.alfa1EditBox);
			this.Controls.Add(this.ec1EditBox);
			this.Controls.Add(this.positionComboBox);
			this.Name = "UsrCtrlBarNew";
			this.ResumeLayout(false);
			this.PerformLayout();
		}


	}
}
