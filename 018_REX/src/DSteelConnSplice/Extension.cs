using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Steel.Connections;
using REX.DSteelConnSplice.Resources.Dialogs;
using REX.DSteelConnSplice.Resources.Strings;

namespace REX.DSteelConnSplice
{
	/// <summary>
	/// The splice's connection extension: it owns the pages (geometry, general settings, web and
	/// flange plates, web and flange bolts, welds; layout items L1 to L9), routes the framework's
	/// calls to the analysis host's factory, and keeps the page list in step with the plates and
	/// joints the geometry page chooses.
	/// </summary>
	internal sealed class Extension : ConnectionExtension<Data, Extension>
	{
		private MainForm m_FormRef;
		private MainControl m_ControlRef;

		public UserControlGeom m_ControlGeom;
		private UserControlGeneralSettings m_ControlGeneralSettings;
		private UserControlWebPlates m_ControlWebPlates;
		private UserControlUpperFlangePlates m_ControlUpperFlangePlates;
		private UserControlLowerFlangePlates m_ControlLowerFlangePlates;
		private UserControlWebBolts m_ControlWebBolts;
		private UserControlUpperFlangeBolts m_ControlUpperFlangeBolts;
		private UserControlLowerFlangeBolts m_ControlLowerFlangeBolts;
		private UserControlWelds m_ControlWelds;

		public Extension(REXApplication App)
			: base(App)
		{
		}

		public bool IsRobotContext
		{
			get { return Context != null && REXInterfaceType.Robot == Context.Product.Type; }
		}

		public RobotSpliceFactory RobotFactory
		{
			get { return (RobotSpliceFactory)Factory_Robot; }
		}

		public UserControlGeom ControlGeom { get { return m_ControlGeom; } }
		public UserControlGeneralSettings ControlGeneralSettings { get { return m_ControlGeneralSettings; } }
		public UserControlWebPlates ControlWebPlates { get { return m_ControlWebPlates; } }
		public UserControlUpperFlangePlates ControlUpperFlangePlates { get { return m_ControlUpperFlangePlates; } }
		public UserControlLowerFlangePlates ControlLowerFlangePlates { get { return m_ControlLowerFlangePlates; } }
		public UserControlWebBolts ControlWebBolts { get { return m_ControlWebBolts; } }
		public UserControlUpperFlangeBolts ControlUpperFlangeBolts { get { return m_ControlUpperFlangeBolts; } }
		public UserControlLowerFlangeBolts ControlLowerFlangeBolts { get { return m_ControlLowerFlangeBolts; } }
		public UserControlWelds ControlWelds { get { return m_ControlWelds; } }

		/// <summary>
		/// Sets every page from the data; the geometry page first, because the others ask it
		/// whether the splice is symmetrical.
		/// </summary>
		public void SetDialogs()
		{
			SetCodeDependentDialogs();

			m_ControlGeom.SetDialog();
			m_ControlGeneralSettings.SetDialog();
			m_ControlWebPlates.SetDialog();
			m_ControlUpperFlangePlates.SetDialog();
			m_ControlLowerFlangePlates.SetDialog();
			m_ControlWebBolts.SetDialog();
			m_ControlUpperFlangeBolts.SetDialog();
			m_ControlLowerFlangeBolts.SetDialog();
			m_ControlWelds.SetDialog();
		}

		/// <summary>
		/// Shows the pages the data's plates and joints need: the plates of the web (L3), of the
		/// upper flange (L4) and, unless the splice is symmetrical, of the lower flange (L5); the
		/// bolts of each bolted plate set (L6 to L8); the welds when any plate is welded (L9).
		/// </summary>
		public void SetVisibleLayouts()
		{
			if (Layout.GetItem("L3") == null)
				return;

			Data.GeneralParams general = ThisData.General;
			bool web = ThisData.Plates[(int)Data.PlateParams.PlateType.Web].exist;
			bool upper = ThisData.Plates[(int)Data.PlateParams.PlateType.UpperFlangeExternal].exist || ThisData.Plates[(int)Data.PlateParams.PlateType.UpperFlangeInternal].exist;
			bool lower = ThisData.Plates[(int)Data.PlateParams.PlateType.LowerFlangeExternal].exist || ThisData.Plates[(int)Data.PlateParams.PlateType.LowerFlangeInternal].exist;

			Layout.GetItem("L3").Visible = web;
			Layout.GetItem("L4").Visible = upper;
			Layout.GetItem("L5").Visible = lower && !general.symmetrical;
			Layout.GetItem("L6").Visible = web && (general.primaryWebJointType == Data.GeneralParams.JointType.Bolted || general.secondaryWebJointType == Data.GeneralParams.JointType.Bolted);
			Layout.GetItem("L7").Visible = upper && (general.primaryUpperFlangeJointType == Data.GeneralParams.JointType.Bolted || general.secondaryUpperFlangeJointType == Data.GeneralParams.JointType.Bolted);
			Layout.GetItem("L8").Visible = lower && !general.symmetrical && (general.primaryLowerFlangeJointType == Data.GeneralParams.JointType.Bolted || general.secondaryLowerFlangeJointType == Data.GeneralParams.JointType.Bolted);
			Layout.GetItem("L9").Visible = (web && (general.primaryWebJointType == Data.GeneralParams.JointType.Welded || general.secondaryWebJointType == Data.GeneralParams.JointType.Welded))
				|| (upper && (general.primaryUpperFlangeJointType == Data.GeneralParams.JointType.Welded || general.secondaryUpperFlangeJointType == Data.GeneralParams.JointType.Welded))
				|| (lower && (general.primaryLowerFlangeJointType == Data.GeneralParams.JointType.Welded || general.secondaryLowerFlangeJointType == Data.GeneralParams.JointType.Welded));
			Layout.Setup();
		}

		/// <summary>
		/// Names the flange pages: a symmetrical splice has one page for both flanges (or both
		/// sides of a column splice); otherwise upper and lower (right and left) pages.
		/// </summary>
		public void UpdateLayoutsListTexts(bool symmetrical)
		{
			bool beam = ThisData.General.subType == Data.GeneralParams.SubType.beam2beam;
			Layout.GetItem("L4").Text = symmetrical ? Texts.Layout_FlangePlates : (beam ? Texts.Layout_UpperFlangePlates : Texts.Layout_RightPlates);
			Layout.GetItem("L5").Text = beam ? Texts.Layout_LowerFlangePlates : Texts.Layout_LeftPlates;
			Layout.GetItem("L7").Text = symmetrical ? Texts.Layout_FlangeBolts : (beam ? Texts.Layout_UpperFlangeBolts : Texts.Layout_RightBolts);
			Layout.GetItem("L8").Text = beam ? Texts.Layout_LowerFlangeBolts : Texts.Layout_LeftBolts;
			Layout.Update();
		}

		public override void OnCreate()
		{
			base.OnCreate();
			CurrentFactory.OnCreate();
		}

		public override void OnCreateDialogs()
		{
			base.OnCreateDialogs();
			MainControl().SetImageList(ThisData.General.symmetrical);

			m_ControlGeom = new UserControlGeom(this);
			m_ControlGeneralSettings = new UserControlGeneralSettings(this);
			m_ControlWebPlates = new UserControlWebPlates(this);
			m_ControlUpperFlangePlates = new UserControlUpperFlangePlates(this);
			m_ControlLowerFlangePlates = new UserControlLowerFlangePlates(this);
			m_ControlWebBolts = new UserControlWebBolts(this);
			m_ControlUpperFlangeBolts = new UserControlUpperFlangeBolts(this);
			m_ControlLowerFlangeBolts = new UserControlLowerFlangeBolts(this);
			m_ControlWelds = new UserControlWelds(this);

			m_ControlGeom.SetOnWebPlateOneSidedOnly(m_ControlWebPlates.OnWebPlateOneSidedOnly);
			CreateCodeDependentDialogs();
		}

		public override void OnCreateLayout()
		{
			base.OnCreateLayout();

			m_ControlGeom.SetLayout();
			m_ControlGeneralSettings.SetLayout();
			m_ControlWebPlates.SetLayout();
			m_ControlUpperFlangePlates.SetLayout();
			m_ControlLowerFlangePlates.SetLayout();
			m_ControlWebBolts.SetLayout();
			m_ControlUpperFlangeBolts.SetLayout();
			m_ControlLowerFlangeBolts.SetLayout();
			m_ControlWelds.SetLayout();

			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L1", "", Texts.Layout_Geometry, 2, m_ControlGeom, null, 0));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L2", "", Texts.Layout_GeneralSettings, 2, m_ControlGeneralSettings, null, 1));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L3", "", Texts.Layout_WebPlates, 2, m_ControlWebPlates, null, 2));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L4", "", Texts.Layout_UpperFlangePlates, 2, m_ControlUpperFlangePlates, null, 3));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L5", "", Texts.Layout_LowerFlangePlates, 2, m_ControlLowerFlangePlates, null, 4));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L6", "", Texts.Layout_WebBolts, 2, m_ControlWebBolts, null, 5));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L7", "", Texts.Layout_UpperFlangeBolts, 2, m_ControlUpperFlangeBolts, null, 6));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L8", "", Texts.Layout_LowerFlangeBolts, 2, m_ControlLowerFlangeBolts, null, 7));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L9", "", Texts.Layout_Welds, 2, m_ControlWelds, null, 8));

			CurrentFactory.OnCreateLayout();
			UpdateLayoutsListTexts(ThisData.General.symmetrical);
			SetVisibleLayouts();
			CreateCodeDependentLayout();
		}

		public override void OnSetDialogs()
		{
			base.OnSetDialogs();
			SetDialogs();

			Layout.SelectLayout("L1");
			CurrentFactory.OnSetDialogs();
		}

		/// <summary>
		/// Copies the pages' values into the data; the geometry page first, as the plates and
		/// joints it chooses decide what the other pages write.
		/// </summary>
		public override void OnSetData()
		{
			base.OnSetData();

			m_ControlGeom.SetData();
			m_ControlGeneralSettings.SetData();
			m_ControlWebPlates.SetData();
			m_ControlUpperFlangePlates.SetData();
			m_ControlLowerFlangePlates.SetData();
			m_ControlWebBolts.SetData();
			m_ControlUpperFlangeBolts.SetData();
			m_ControlLowerFlangeBolts.SetData();
			m_ControlWelds.SetData();

			CurrentFactory.OnSetData();
		}

		public override void OnRun()
		{
			base.OnRun();
			CurrentFactory.OnRun();
		}

		public override string OnGetText(string Name)
		{
			return Texts.ResourceManager.GetString(Name);
		}

		/// <summary>
		/// The splice is kept by the host (the factory writes it with SetToRobot); the framework's
		/// store keeps nothing of it.
		/// </summary>
		public override bool OnDataSave()
		{
			return true;
		}

		public override object OnCommand(ref REXCommand CommandStruct)
		{
			object RetVal = CurrentFactory != null ? CurrentFactory.OnCommand(ref CommandStruct) : null;
			if (RetVal == null)
				return base.OnCommand(ref CommandStruct);
			return RetVal;
		}

		public override void OnPreferencesChanged()
		{
			DFM.BeforeParamsChange();
			base.OnPreferencesChanged();
			DFM.AfterParamsChange();
		}

		public MainControl MainControl()
		{
			if (m_ControlRef == null)
				m_ControlRef = new MainControl(this);
			return m_ControlRef;
		}

		public override REXExtensionForm GetForm()
		{
			if (m_FormRef == null)
				m_FormRef = new MainForm(this);
			return m_FormRef;
		}

		public override REXExtensionControl GetControl()
		{
			return MainControl();
		}

		public override REXData GetData()
		{
			return ThisData;
		}

		/// <summary>
		/// Logs the factory's error; a CRITICAL one is also shown, and the framework's error
		/// dialog is then not shown for it again.
		/// </summary>
		public void GenerateError(string s, REXErrorLevel level)
		{
			System.SystemBase.Errors.AddError("MyError", s, null, level);

			if (REXErrorLevel.CRITICAL == level)
			{
				MessageBox.Show(GetWindowForParent(), s, Texts.REX_ModuleDescription, MessageBoxButtons.OK);
				ExtensionContext.Control.ShowErrorsDialog = false;
			}
		}

		#region Code dependent

		/// <summary>
		/// The splice has no page of its own for a code: the code shows in the geometry sketch,
		/// the bolts' labels and the window's title.
		/// </summary>
		public void CreateCodeDependentDialogs()
		{
		}

		public void CreateCodeDependentLayout()
		{
			Layout.Update();
		}

		/// <summary>
		/// Gives the pages the joint's code and puts its name in the window's title.
		/// </summary>
		public void SetCodeDependentDialogs()
		{
			JointCodeNumber code = CodeNumber;
			m_ControlGeom.SetCodeNumber(code);
			m_ControlWebBolts.SetCodeNumber(code);
			m_ControlUpperFlangeBolts.SetCodeNumber(code);
			m_ControlLowerFlangeBolts.SetCodeNumber(code);

			GetForm().Text = Texts.REX_ModuleDescription;
			if (!string.IsNullOrEmpty(ThisData.CodeName))
				GetForm().Text += " - " + ThisData.CodeName;
		}

		/// <summary>
		/// No page's value depends on the code, so there is nothing to copy into the data.
		/// </summary>
		public void SetCodeDependentData()
		{
		}

		#endregion

		public override REXConnectionBaseFactory<Data, Extension> InitFactory(ESteelConnectionContext context)
		{
			switch (context)
			{
				case ESteelConnectionContext.Robot: return new RobotSpliceFactory(this);
				// The splice works in the analysis host only.
				default: return null;
			}
		}

		public override Data CreateEmptyData()
		{
			return new Data(this);
		}
	}
}
