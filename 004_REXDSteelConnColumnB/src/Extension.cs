/*
 * Drives the column-base connection module's dialogs, tabs and data for the REX framework. The
 * framework calls the On... overrides, and most of them run the base step and then the same step
 * on CurrentFactory, the Revit or Robot factory chosen in InitFactory. Nine tab controls are built
 * in OnCreateDialogs, registered as tabs in OnCreateLayout and refreshed through SetDialogs and
 * OnSetData. One extra code-parameters control is picked by design code, and many steps are
 * skipped or changed when the host is Robot.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Steel.Connections;
using REX.API.Steel;
using REX.DSteelConnColumnB.Resources.Strings;
using REX.DSteelConnColumnB.Resources.Dialogs;

namespace REX.DSteelConnColumnB
{
	internal sealed class Extension : ConnectionExtension<Data, Extension>
	{
		private Results m_ResultsRef;
		/// <summary>
		/// Created lazily by GetForm; SetDialogs and SetCodeDependentDialogs write its Text, so
		/// GetForm must have run before them.
		/// </summary>
		private MainForm m_FormRef;
		/// <summary>
		/// Created lazily by MainControl(); OnCreateDialogs calls SetImageList on it directly, so
		/// MainControl() or GetControl must have run first.
		/// </summary>
		private MainControl m_ControlRef;
		private UsrCtrlColumn m_CtrlColumn;
		private UsrCtrlPlates m_CtrlPlates;
		private UsrCtrlStiffeners m_CtrlStiffeners;
		private UsrCtrlAngles m_CtrlAngles;
		private UsrCtrlAnchorage m_CtrlAnchorage;
		private UsrCtrlWelds m_CtrlWelds;
		private UsrCtrlWedge m_CtrlWedge;
		private UsrCtrlBearing m_CtrlBearning;
		private UsrCtrlFoot m_CtrlFoot;

		/// <summary>
		/// CreateCodeDependentDialogs creates only the control matching the design code, and
		/// AISC360_10 or an unlisted code creates none. The code-dependent methods therefore check
		/// these fields for null.
		/// </summary>
		private UsrCtrlCodeParamsEC32 m_CtrlCodeEC32;
		private UsrCtrlCodeParamsPN90 m_CtrlCodePN90;
		private UsrCtrlCodeParamsCM66 m_CtrlCodeCM66;

		public Extension(REXApplication App)
			: base(App)
		{
			m_ResultsRef = new Results(this);
		}

		public bool IsRobotContext 
		{
			get { return REXInterfaceType.Robot == ThisApplication.Context2.Product.Type; }
		}

		public bool IsRevitContext
		{
			get { return REXInterfaceType.RevitNative == ThisApplication.Context2.Product.Type; }
		}

		public bool IsASDContext
		{
			get { return REXInterfaceType.ASD == ThisApplication.Context2.Product.Type; }
		}

		public RobotColumnBFactory RobotFactory 
		{
			get { return (RobotColumnBFactory)Factory_Robot; }
		}

		public RevitColumnBFactory RevitFactory
		{
			get { return (RevitColumnBFactory)Factory_Revit; }
		}

		public UsrCtrlColumn CtrlColumn
		{
			get { return m_CtrlColumn; }
		}

		public UsrCtrlPlates CtrlPlates
		{
			get { return m_CtrlPlates; }
		}

		public UsrCtrlStiffeners CtrlStiffeners
		{
			get { return m_CtrlStiffeners; }
		}

		public UsrCtrlAngles CtrlAngles
		{
			get { return m_CtrlAngles; }
		}

		public UsrCtrlBearing CtrlBearning
		{
			get { return m_CtrlBearning; }
		}

		public UsrCtrlWelds CtrlWelds
		{
			get { return m_CtrlWelds; }
		}

		public UsrCtrlWedge CtrlWedge
		{
			get { return m_CtrlWedge; }
		}

		public UsrCtrlFoot CtrlFoot
		{
			get { return m_CtrlFoot; }
		}
		public UsrCtrlAnchorage CtrlAnchorage
		{
			get { return m_CtrlAnchorage; }
		}
		
		/// <summary>
		/// Five controls are always refreshed, while the column, anchorage, welds and foot controls
		/// and the form title are refreshed only outside Robot. SetCodeDependentDialogs then
		/// refreshes those four again and rewrites the title, unless the code is AISC360_10.
		/// </summary>
		public void SetDialogs()
		{
			m_CtrlPlates.SetDialog();
			m_CtrlStiffeners.SetDialog();
			m_CtrlAngles.SetDialog();
			m_CtrlWedge.SetDialog();
			m_CtrlBearning.SetDialog();

			if (!IsRobotContext)
			{
				m_CtrlColumn.SetDialog();
				m_CtrlAnchorage.SetDialog();
				m_CtrlWelds.SetDialog();
				m_CtrlFoot.SetDialog();
				m_FormRef.Text = Texts.REX_ModuleDescription;
			}

			SetCodeDependentDialogs();
		}

		/// <summary>
		/// Outside Robot, Implemented is first set true and then overwritten by the factory's
		/// OnClear, and the method returns true whatever the factory did; in Robot the base handles
		/// it.
		/// </summary>
		public override bool OnClear(out bool Implemented)
		{
			if (!IsRobotContext)
			{
				Implemented = true;
				CurrentFactory.OnClear(out Implemented);
				return true;
			}

			return base.OnClear(out Implemented);
		}

		public override void OnCreate()
		{
			base.OnCreate();
			CurrentFactory.OnCreate();
		}

		/// <summary>
		/// The image list is set on the main control first, then the nine tab controls are built,
		/// and CreateCodeDependentDialogs adds at most one more, chosen by CodeNumber.
		/// </summary>
		public override void OnCreateDialogs()
		{
			base.OnCreateDialogs();
			m_ControlRef.SetImageList();

			m_CtrlColumn = new UsrCtrlColumn(this);
			m_CtrlPlates = new UsrCtrlPlates(this);
			m_CtrlStiffeners = new UsrCtrlStiffeners(this);
			m_CtrlAngles = new UsrCtrlAngles(this);
			m_CtrlAnchorage = new UsrCtrlAnchorage(this);
			m_CtrlWedge = new UsrCtrlWedge(this);
			m_CtrlWelds = new UsrCtrlWelds(this);
			m_CtrlBearning = new UsrCtrlBearing(this);
			m_CtrlFoot = new UsrCtrlFoot(this);

			CreateCodeDependentDialogs();
		}

		public override void OnCreateLayout()
		{
			base.OnCreateLayout();

			m_CtrlStiffeners.SetLayout();
			m_CtrlAngles.SetLayout();
			m_CtrlAnchorage.SetLayout();
			m_CtrlWedge.SetLayout();
			m_CtrlWelds.SetLayout();
			m_CtrlBearning.SetLayout();

			base.OnCreateDialogs();

			UI.HideCommand("ToolStripSeparatorBPrint");
			UI.HideCommand("ToolStripMenuItemPrint");

			// Layout options form a bit mask. The first value is assigned and replaces any earlier
			// bits, later values are ORed in, and outside Robot one more value is ORed in.
			Layout.ConstOptions = 14336;
			Layout.ConstOptions |= 65536;
			Layout.ConstOptions |= 1;

			// Each tab's name is the key used later by SelectLayout, GetItem and RemoveLayout. The
			// last argument orders the tabs 0 to 8, and the code-parameters tab takes 9.
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Column", "", Texts.Layout_Column, 2, m_CtrlColumn, null, 0));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "EndPlate", "", Texts.Layout_EndPlate, 2, m_CtrlPlates, null, 1));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Stiffeners", "", Texts.Layout_Stiffeners, 2, m_CtrlStiffeners, null, 2));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Angles", "", Texts.Layout_Angles, 2, m_CtrlAngles, null, 3));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Anchorage", "", Texts.Layout_Anchorage, 2, m_CtrlAnchorage, null, 4));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Wedge", "", Texts.Layout_Wedge, 2, m_CtrlWedge, null, 5));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Bearning", "", Texts.Layout_Bearning, 2, m_CtrlBearning, null, 6));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Welds", "", Texts.Layout_Welds, 2, m_CtrlWelds, null, 7));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Foot", "", Texts.Layout_Foot, 2, m_CtrlFoot, null, 8));

			CurrentFactory.OnCreateLayout();

			if (!IsRobotContext)
			{
				UI.HideCommand("toolStripSeparator7");
				UI.HideCommand("MenuItemPrint");
				UI.HideCommand("MenuItemCalculations");

				Layout.ConstOptions |= 49216;
				ExtensionContext.Control.RegionalSettingsSupport = true;

				// The Foot tab is removed outside Robot, yet its control is still created and
				// still receives SetData and SetDialog.
				Layout.RemoveLayout("Foot");

				// For a pinned base, the bearing tab is visible only when a bearing exists; for
				// other base types its visibility is left as added.
				if(ThisData.Global.columnBaseType == Data.ColumnBaseType.PINNED)
					Layout.GetItem("Bearning").Visible = ThisData.Bearing.Exists;
			}

			CreateCodeDependentLayout();
		}

		public override void OnSetDialogs()
		{
			base.OnSetDialogs();
			SetDialogs();

			Layout.SelectLayout("Column");
			CurrentFactory.OnSetDialogs();
		}

		public override void OnSetData()
		{
			base.OnSetData();

			if (!IsRobotContext)
			{
		 		// In a REPORT run outside Robot the method returns here, so neither the controls'
		 		// SetData nor the factory's OnSetData runs.
		 		if(ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.REPORT)
					return;
			}

			m_CtrlColumn.SetData();
			m_CtrlPlates.SetData();
			m_CtrlStiffeners.SetData();
			m_CtrlAngles.SetData();
			m_CtrlAnchorage.SetData();
			m_CtrlWedge.SetData();
			m_CtrlWelds.SetData();
			m_CtrlBearning.SetData();
			m_CtrlFoot.SetData();

			SetCodeDependentData();
			CurrentFactory.OnSetData();
		}

		public override bool OnCanRun()
		{
			return RunQuestion(Texts.MessageBox_CaptionQuestion, Texts.MessageBox_ErrorQuestion);
		}

		public override void OnRun()
		{
			base.OnRun();
			CurrentFactory.OnRun();
		}

		public override void OnShowResults()
		{
			base.OnShowResults();
		}

		public override bool OnCanClose(REXCanCloseType Type)
		{
			// Closing for LOAD or DEFAULT is always allowed without the base check; every other
			// close type defers to the base.
			if (REXCanCloseType.LOAD == Type || Type == REXCanCloseType.DEFAULT)
				return true;

			return base.OnCanClose(Type);
		}

		public override void OnClose()
		{
			base.OnClose();
		}

		public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
		{
			base.OnActivateLayout(LItem, Activate);
		}

		public override void OnErrorSelected(REXErrorsEventArgs e)
		{
			base.OnErrorSelected(e);
		}

		/// <summary>
		/// Two names map to fixed resource properties; any other name is looked up in the strings
		/// resource, which returns null for an unknown name.
		/// </summary>
		public override string OnGetText(string Name)
		{
			if (Name == "REX_ModuleDescription")
				return Texts.REX_ModuleDescription;
			if (Name == "REX_VersionInfo")
				return Texts.REX_VersionInfo;

			return Texts.ResourceManager.GetString(Name);
		}

		public override bool OnDataLoad()
		{
			// The current data is kept in ThisDataBufor, and ThisData becomes a fresh object with
			// defaults so the base load reads into it.
			ThisDataBufor = ThisData;

			ThisData = new Data(this);
			ThisData.SetDefaults();

			return base.OnDataLoad();
		}

		public override void OnDataLoaded(bool Result)
		{
			// If the load succeeded and its geometry fits the kept data, the kept object is
			// updated from the loaded one through ActualizeParameters, becomes ThisData again and
			// the dialogs are refreshed. Otherwise the freshly loaded object stays as ThisData and
			// the kept one is dropped.
			if (Result == true && ThisData.IfGeometryFit(ThisDataBufor))
			{
				ThisDataBufor.ActualizeParameters(ThisData);
				ThisData = ThisDataBufor;

				OnSetDialogs();
			}
		}

		public override bool OnDataSave()
		{
			// Outside Robot, OnSetData runs on every save, before the base saves the data.
			if (!IsRobotContext)
			{
				OnSetData();
			}

			return base.OnDataSave();
		}

		public override bool Create()
		{
			return base.Create();
		}

		public override void Setup()
		{
			base.Setup();
		}

		public override object OnCommand(ref REXCommand CommandStruct)
		{
			object RetVal = null;

			// The factory sees each command first; only a null answer lets the extension check its
			// own command and then pass it to the base.
			RetVal = CurrentFactory.OnCommand(ref CommandStruct);
			if (RetVal == null)
			{
				// A COM_MSG whose object is the string "APIInterface" returns this extension
				// itself. GetType is called on CommandObject, so any COM_MSG reaching this check
				// must carry a non-null object.
				if (CommandStruct.Command == REXCommandType.COM_MSG &&
					 CommandStruct.CommandObject.GetType().Equals(typeof(string)) &&
					 ((string)CommandStruct.CommandObject) == "APIInterface")
				{
					return this;
				}

				return base.OnCommand(ref CommandStruct);
			}

			return RetVal;
		}

		public override object Event(ref REXEvent EventStruct)
		{
			return base.Event(ref EventStruct);
		}
		
		public MainControl MainControl()
		{
			if (m_ControlRef == null)
			{
				m_ControlRef = new MainControl(this);
			}

			return m_ControlRef;
		}

		public override REXExtensionForm GetForm()
		{
			if (m_FormRef == null)
			{
				m_FormRef = new MainForm(this);
			}

			return m_FormRef;
		}

		public override REXExtensionControl GetControl()
		{
			return MainControl();
		}

		public override void OnPreferencesChanged()
		{
			// The base preference update runs between DFM's BeforeParamsChange and
			// AfterParamsChange calls, so keep that order when adding steps.
			DFM.BeforeParamsChange();
			base.OnPreferencesChanged();
			DFM.AfterParamsChange();
		}

		public override void OnRegionalSettingsChanged()
		{
			// Outside Robot the factory updates first, then seven controls reload their data and
			// dialogs in turn. The welds and foot controls are not refreshed here, and in Robot
			// nothing happens.
			if (!IsRobotContext)
			{
				CurrentFactory.OnRegionalSettingsChanged();

				m_CtrlBearning.SetData();
				m_CtrlBearning.SetDialog();

				m_CtrlColumn.SetData();
				m_CtrlColumn.SetDialog();

				m_CtrlStiffeners.SetData();
				m_CtrlStiffeners.SetDialog();

				m_CtrlPlates.SetData();
				m_CtrlPlates.SetDialog();

				m_CtrlAnchorage.SetData();
				m_CtrlAnchorage.SetDialog();

				m_CtrlAngles.SetData();
				m_CtrlAngles.SetDialog();

				m_CtrlWedge.SetData();
				m_CtrlWedge.SetDialog();
			}
		}

		#region Results Operations
		public Results Results
		{
			get { return m_ResultsRef; }
		}

		public override REXResults GetResults()
		{
			return m_ResultsRef;
		}

		public override REXData GetData()
		{
			return ThisData;
		}

		/// <summary>
		/// Every error is added under the fixed name "MyError". A CRITICAL error is also shown in a
		/// message box over the extension window, after which the framework's errors dialog is
		/// turned off.
		/// </summary>
		public void GenerateError(string s, REXErrorLevel level)
		{
			System.SystemBase.Errors.AddError("MyError", s, null, level);

			if (REXErrorLevel.CRITICAL == level)
			{
				MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), s,
					Texts.REX_ModuleDescription, MessageBoxButtons.OK);
				ExtensionContext.Control.ShowErrorsDialog = false;
			}
		}
		#endregion

		/// <summary>
		/// Column, plates and foot layouts are always set, and for AISC360_10 nothing else happens.
		/// Otherwise any old CodeParams tab is removed and a new one is added at position 9, after
		/// which Layout.Setup runs and the previously current tab is reselected by name. For
		/// example, EN1993_1_8 with Welds current adds the EC32 tab and selects Welds again. A null
		/// group control leads to Layout.Update only, and unlisted codes get no tab.
		/// </summary>
		public void CreateCodeDependentLayout()
		{
			m_CtrlColumn.SetLayout();
			m_CtrlPlates.SetLayout();
			m_CtrlFoot.SetLayout();

			if (CodeNumber == JointCodeNumber.AISC360_10)
				return;

			REXLayoutItem CurrItem = Layout.Current;

			string CurrName = "";
			if (CurrItem != null)
			{
				CurrName = CurrItem.Name;
			}

			if (Layout.GetItem("CodeParams") != null)
				Layout.RemoveLayout("CodeParams");

			// The group here follows ThisData.Global.code, while CreateCodeDependentDialogs chose
			// its control by CodeNumber. If the two fall in different groups, the null check sends
			// the case to Layout.Update.
			switch (ThisData.Global.code)
			{
				case JointCodeNumber.IS800_GENERAL:
				case JointCodeNumber.IS800_LSD:
				case JointCodeNumber.EN1993_1_8:
				case JointCodeNumber.EN1993_1_8_NA:
				case JointCodeNumber.GostR58278_2019:
				case JointCodeNumber.GostR58431_1_2019:
				case JointCodeNumber.GostR58431_2_2019:
				case JointCodeNumber.GostR58431_3_2019:
					{
						if (m_CtrlCodeEC32 != null)
						{
							m_CtrlCodeEC32.SetLayout();
							Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "CodeParams", "", Texts.Layout_CodeParams, 2, m_CtrlCodeEC32, null, 9));
							Layout.Setup();
							{
								if (CurrName.Length > 0)
									Layout.SelectLayout(CurrName);
							}
						}
						else
							Layout.Update();
						break;
					}
				case JointCodeNumber.CSA_S16_09:
				case JointCodeNumber.CM66:
				case JointCodeNumber.GostR34566_1_2013:
				case JointCodeNumber.GostR34566_1_2013_CJSC:
					{
						if (m_CtrlCodeCM66 != null)
						{
							m_CtrlCodeCM66.SetLayout();
							Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "CodeParams", "", Texts.Layout_CodeParams, 2, m_CtrlCodeCM66, null, 9));
							Layout.Setup();
							{
								if(CurrName.Length > 0)
									Layout.SelectLayout(CurrName);
							}
						}
						else
							Layout.Update();
						break;
					}
				case JointCodeNumber.SIA_V263:
				case JointCodeNumber.SNiP_II_23_81:
					{
						if (m_CtrlCodePN90 != null)
						{
							m_CtrlCodePN90.SetLayout();
							Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "CodeParams", "", Texts.Layout_CodeParams, 2, m_CtrlCodePN90, null, 9));
							Layout.Setup();
							{
								if (CurrName.Length > 0)
									Layout.SelectLayout(CurrName);
							}
						}
						else
							Layout.Update();
						break;
					}
			}
		}

		public void CreateCodeDependentDialogs()
		{
			// Three groups of design codes share one control each, as listed; any other code,
			// AISC360_10 included, creates none.
			switch (CodeNumber)
			{
				case JointCodeNumber.IS800_GENERAL:
				case JointCodeNumber.IS800_LSD:
				case JointCodeNumber.EN1993_1_8:
				case JointCodeNumber.EN1993_1_8_NA:
				case JointCodeNumber.GostR58278_2019:
				case JointCodeNumber.GostR58431_1_2019:
				case JointCodeNumber.GostR58431_2_2019:
				case JointCodeNumber.GostR58431_3_2019:
					m_CtrlCodeEC32 = new UsrCtrlCodeParamsEC32(this);
					break;
				case JointCodeNumber.CSA_S16_09:
				case JointCodeNumber.CM66:
				case JointCodeNumber.GostR34566_1_2013:
				case JointCodeNumber.GostR34566_1_2013_CJSC:
					m_CtrlCodeCM66 = new UsrCtrlCodeParamsCM66(this);
					break;

				case JointCodeNumber.SIA_V263:
				case JointCodeNumber.SNiP_II_23_81:
					m_CtrlCodePN90 = new UsrCtrlCodeParamsPN90(this);
					break;
			}
		}

		/// <summary>
		/// Title example: a pinned joint gives the pinned title text, then " - ", then the Robot
		/// factory's CodeName. The title is built first, then the column, anchorage, welds and foot
		/// controls refresh, then the group's control if it exists.
		/// </summary>
		public void SetCodeDependentDialogs()
		{
			if (CodeNumber == JointCodeNumber.AISC360_10)
				return;

			if (RobotFactory.JointType == RobotColumnBFactory.ColumnBTypes.Pinned)
				m_FormRef.Text = Texts.ROBOT_ColumnB_Pinned;
			else
				m_FormRef.Text = Texts.ROBOT_ColumnB_Fixed;

			m_FormRef.Text += " - ";
			m_FormRef.Text += RobotFactory.CodeName;

			m_CtrlColumn.SetDialog();
			m_CtrlAnchorage.SetDialog();
			m_CtrlWelds.SetDialog();
			m_CtrlFoot.SetDialog();

			switch (ThisData.Global.code)
			{
				case JointCodeNumber.IS800_GENERAL:
				case JointCodeNumber.IS800_LSD:
				case JointCodeNumber.EN1993_1_8:
				case JointCodeNumber.EN1993_1_8_NA:
				case JointCodeNumber.GostR58278_2019:
				case JointCodeNumber.GostR58431_1_2019:
				case JointCodeNumber.GostR58431_2_2019:
				case JointCodeNumber.GostR58431_3_2019:
					if(m_CtrlCodeEC32 != null)
						m_CtrlCodeEC32.SetDialog();
					break;
				case JointCodeNumber.CSA_S16_09:
				case JointCodeNumber.CM66:
				case JointCodeNumber.GostR34566_1_2013:
				case JointCodeNumber.GostR34566_1_2013_CJSC:
					if(m_CtrlCodeCM66 != null)
						m_CtrlCodeCM66.SetDialog();
					break;

				case JointCodeNumber.SIA_V263:
				case JointCodeNumber.SNiP_II_23_81:
					if(m_CtrlCodePN90 != null)
						m_CtrlCodePN90.SetDialog();
					break;
			}
		}

		public void SetCodeDependentData()
		{
			if (CodeNumber == JointCodeNumber.AISC360_10)
				return;

			switch (ThisData.Global.code)
			{
				case JointCodeNumber.IS800_GENERAL:
				case JointCodeNumber.IS800_LSD:
				case JointCodeNumber.EN1993_1_8:
				case JointCodeNumber.EN1993_1_8_NA:
				case JointCodeNumber.GostR58278_2019:
				case JointCodeNumber.GostR58431_1_2019:
				case JointCodeNumber.GostR58431_2_2019:
				case JointCodeNumber.GostR58431_3_2019:
					if (m_CtrlCodeEC32 != null)
						m_CtrlCodeEC32.SetData();
					break;

				case JointCodeNumber.CSA_S16_09:
				case JointCodeNumber.CM66:
				case JointCodeNumber.GostR34566_1_2013:
				case JointCodeNumber.GostR34566_1_2013_CJSC:
					if (m_CtrlCodeCM66 != null)
						m_CtrlCodeCM66.SetData();
					break;

				case JointCodeNumber.SIA_V263:
				case JointCodeNumber.SNiP_II_23_81:
					if (m_CtrlCodePN90 != null)
						m_CtrlCodePN90.SetData();
					break;
			}
		}

		public override REXConnectionBaseFactory<Data, Extension> InitFactory(ESteelConnectionContext context)
		{
			// Revit and Robot contexts each get their own factory; any other context gets null.
			switch (context)
			{
				case ESteelConnectionContext.Revit: return new RevitColumnBFactory(this);
				case ESteelConnectionContext.Robot: return new RobotColumnBFactory(this);
				default: return null;
			}
		}

		public override Data CreateEmptyData()
		{
			return new Data(this);
		}
	}
}
