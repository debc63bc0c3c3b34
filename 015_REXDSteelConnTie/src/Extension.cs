using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Steel.Connections;
using REX.DSteelConnTie.Resources.Dialogs;
using REX.DSteelConnTie.Resources.Strings;

namespace REX.DSteelConnTie
{
	/// <summary>
	/// Connection extension of the tie joint. It runs in the analysis host only: the Robot factory
	/// reads the host's tie joint into the data and writes it back; the extension owns the pages
	/// (geometry, connectors with the bolts, plates, code parameters) and keeps the code-dependent
	/// ones in step with the host's joint code.
	/// </summary>
	internal sealed class Extension : ConnectionExtension<Data, Extension>
	{
		private MainForm m_FormRef;
		private MainControl m_ControlRef;

		public UserControlGeom m_ControlGeom;
		private UserControlConnectors m_ControlConnectors;
		private UserControlPlates m_ControlPlates;
		private UserControlCodeParams m_ControlCodeParams;

		public Extension(REXApplication App)
			: base(App)
		{
		}

		public bool IsRobotContext
		{
			get { return ThisApplication.Context2 != null && REXInterfaceType.Robot == ThisApplication.Context2.Product.Type; }
		}

		public RobotTieFactory RobotFactory
		{
			get { return (RobotTieFactory)Factory_Robot; }
		}

		public UserControlGeom ControlGeom
		{
			get { return m_ControlGeom; }
		}

		public UserControlConnectors ControlConnectors
		{
			get { return m_ControlConnectors; }
		}

		public UserControlPlates ControlPlates
		{
			get { return m_ControlPlates; }
		}

		public UserControlCodeParams ControlCodeParams
		{
			get { return m_ControlCodeParams; }
		}

		/// <summary>
		/// Sets every page from the data, then the code-dependent ones.
		/// </summary>
		public void SetDialogs()
		{
			m_ControlGeom.SetDialog();
			m_ControlConnectors.SetDialog();
			m_ControlPlates.SetDialog();

			SetCodeDependentDialogs();
		}

		/// <summary>
		/// Shows the pages the joint has: the code parameters page only while it exists.
		/// </summary>
		public void SetVisibleLayouts()
		{
			REXLayoutItem item = Layout.GetItem("CodeParams");
			if (item != null)
				item.Visible = m_ControlCodeParams != null;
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
			MainControl().SetImageList();

			m_ControlGeom = new UserControlGeom(this);
			m_ControlConnectors = new UserControlConnectors(this);
			m_ControlPlates = new UserControlPlates(this);

			CreateCodeDependentDialogs();
		}

		public override void OnCreateLayout()
		{
			base.OnCreateLayout();

			m_ControlGeom.SetLayout();
			m_ControlConnectors.SetLayout();
			m_ControlPlates.SetLayout();

			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Geometry", "", Texts.Layout_Geometry, 2, m_ControlGeom, null, 0));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Connectors", "", Texts.Layout_Connectors, 2, m_ControlConnectors, null, 1));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Plates", "", Texts.Layout_Plates, 2, m_ControlPlates, null, 2));

			CurrentFactory.OnCreateLayout();

			CreateCodeDependentLayout();
		}

		public override void OnSetDialogs()
		{
			base.OnSetDialogs();
			SetDialogs();

			Layout.SelectLayout("Geometry");
			CurrentFactory.OnSetDialogs();
		}

		public override void OnSetData()
		{
			base.OnSetData();

			m_ControlGeom.SetData();
			m_ControlConnectors.SetData();
			m_ControlPlates.SetData();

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
			if (RetVal == null)
			{
				// A COM_MSG "APIInterface" the factory leaves returns this extension as the API object.
				if (CommandStruct.Command == REXCommandType.COM_MSG && CommandStruct.CommandObject is string &&
					(string)CommandStruct.CommandObject == "APIInterface")
					return this;

				return base.OnCommand(ref CommandStruct);
			}

			return RetVal;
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

		/// <summary>
		/// Every error is logged; a CRITICAL one also shows a message box and suppresses the
		/// framework's errors dialog.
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

		#region Code-dependent pages

		/// <summary>
		/// The code parameters page, made once.
		/// </summary>
		public void CreateCodeDependentDialogs()
		{
			if (m_ControlCodeParams == null)
				m_ControlCodeParams = new UserControlCodeParams(this);
		}

		/// <summary>
		/// The title (joint and code name), and the pages whose symbols and options follow the code.
		/// </summary>
		public void SetCodeDependentDialogs()
		{
			if (m_FormRef != null)
				m_FormRef.Text = Texts.REX_ModuleDescription + " - " + ThisData.CodeName;

			m_ControlGeom.SetCodeNumber(CodeNumber);
			m_ControlConnectors.AdjustControls();
			m_ControlPlates.SetControlsDependingCode();

			if (m_ControlCodeParams != null)
			{
				m_ControlCodeParams.AdjustControls();
				m_ControlCodeParams.SetDialog();
			}
		}

		public void SetCodeDependentData()
		{
			if (m_ControlCodeParams != null)
				m_ControlCodeParams.SetData();
		}

		/// <summary>
		/// Puts the code parameters page last in the layout, keeping the page selected before.
		/// </summary>
		public void CreateCodeDependentLayout()
		{
			if (m_ControlCodeParams == null)
				return;

			REXLayoutItem CurrItem = Layout.Current;
			string CurrName = CurrItem != null ? CurrItem.Name : "";

			if (Layout.GetItem("CodeParams") != null)
				Layout.RemoveLayout("CodeParams");

			m_ControlCodeParams.SetLayout();
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "CodeParams", "", Texts.Layout_CodeParams, 2, m_ControlCodeParams, null, 3));
			Layout.Setup();
			if (CurrName.Length > 0)
				Layout.SelectLayout(CurrName);
		}

		#endregion

		public override REXConnectionBaseFactory<Data, Extension> InitFactory(ESteelConnectionContext context)
		{
			switch (context)
			{
				case ESteelConnectionContext.Robot: return new RobotTieFactory(this);
				// The tie joint has no factory outside the analysis host.
				default: return null;
			}
		}

		public override Data CreateEmptyData()
		{
			return new Data(this);
		}
	}
}
