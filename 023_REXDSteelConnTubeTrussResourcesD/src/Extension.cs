using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Steel.Connections;
using REX.DSteelConnTubeTruss.Resources.Dialogs;
using REX.DSteelConnTubeTruss.Resources.Strings;

namespace REX.DSteelConnTubeTruss
{
	/// <summary>
	/// Connection extension of the tube-truss joint. It runs in the analysis host: the Robot factory
	/// reads the host's tube-truss joint into the data and writes it back; the extension owns the
	/// pages (geometry, diagonals, brackets/stiffeners/plates).
	/// </summary>
	public sealed class Extension : ConnectionExtension<Data, Extension>
	{
		private MainForm m_FormRef;
		private REXExtensionControl m_ControlRef;

		private UsrCtrlGeometry m_CtrlGeometry;
		private UsrCtrlDiagonals m_CtrlDiagonals;
		private UsrCtrlBrackets m_CtrlBrackets;

		public Extension(REXApplication App)
			: base(App)
		{
		}

		public Data Data
		{
			get { return ThisData; }
		}

		public RobotTubeTrussFactory RobotFactory
		{
			get { return (RobotTubeTrussFactory)Factory_Robot; }
		}

		public UsrCtrlGeometry CtrlGeometry
		{
			get { return m_CtrlGeometry; }
		}

		public UsrCtrlDiagonals CtrlDiagonals
		{
			get { return m_CtrlDiagonals; }
		}

		public UsrCtrlBrackets CtrlBrackets
		{
			get { return m_CtrlBrackets; }
		}

		public override void OnCreate()
		{
			base.OnCreate();
			CurrentFactory.OnCreate();
		}

		public override void OnCreateDialogs()
		{
			base.OnCreateDialogs();

			m_CtrlGeometry = new UsrCtrlGeometry(this);
			m_CtrlDiagonals = new UsrCtrlDiagonals(this);
			m_CtrlBrackets = new UsrCtrlBrackets(this);
		}

		public override void OnCreateLayout()
		{
			base.OnCreateLayout();

			m_CtrlGeometry.SetLayout();
			m_CtrlDiagonals.SetLayout();
			m_CtrlBrackets.SetLayout();

			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Geometry", "", Texts.Layout_Geometry, 2, m_CtrlGeometry, null, 0));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Diagonals", "", Texts.Layout_Diagonals, 2, m_CtrlDiagonals, null, 1));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Brackets", "", Texts.Layout_Brackets, 2, m_CtrlBrackets, null, 2));

			CurrentFactory.OnCreateLayout();
		}

		/// <summary>
		/// The geometry page first: it hands the joint and chord types to the brackets page.
		/// </summary>
		public override void OnSetDialogs()
		{
			base.OnSetDialogs();
			if (m_FormRef != null)
				m_FormRef.Text = Texts.REX_ModuleDescription + " - " + ThisData.CodeName;

			m_CtrlGeometry.SetDialog();
			m_CtrlDiagonals.SetDialog();
			m_CtrlBrackets.SetDialog();

			Layout.SelectLayout("Geometry");
			CurrentFactory.OnSetDialogs();
		}

		public override void OnSetData()
		{
			base.OnSetData();

			m_CtrlGeometry.SetData();
			m_CtrlDiagonals.SetData();
			m_CtrlBrackets.SetData();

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

		public override bool OnCanClose(REXCanCloseType Type)
		{
			if (REXCanCloseType.LOAD == Type || Type == REXCanCloseType.DEFAULT)
				return true;

			return base.OnCanClose(Type);
		}

		public override string OnGetText(string Name)
		{
			return Texts.ResourceManager.GetString(Name);
		}

		public override object OnCommand(ref REXCommand CommandStruct)
		{
			object RetVal = CurrentFactory.OnCommand(ref CommandStruct);
			return RetVal ?? base.OnCommand(ref CommandStruct);
		}

		public override REXExtensionForm GetForm()
		{
			if (m_FormRef == null)
				m_FormRef = new MainForm(this);

			return m_FormRef;
		}

		public override REXExtensionControl GetControl()
		{
			if (m_ControlRef == null)
				m_ControlRef = new REXExtensionControl(this);

			return m_ControlRef;
		}

		public override void OnPreferencesChanged()
		{
			DFM.BeforeParamsChange();
			base.OnPreferencesChanged();
			DFM.AfterParamsChange();
		}

		public override REXData GetData()
		{
			return ThisData;
		}

		public override REXConnectionBaseFactory<Data, Extension> InitFactory(ESteelConnectionContext context)
		{
			switch (context)
			{
				case ESteelConnectionContext.Robot: return new RobotTubeTrussFactory(this);
				// The tube-truss joint has no factory outside the analysis host.
				default: return null;
			}
		}

		public override Data CreateEmptyData()
		{
			return new Data(this);
		}
	}
}
