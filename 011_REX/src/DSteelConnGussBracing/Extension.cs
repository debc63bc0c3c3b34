using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Steel.Connections;
using REX.DSteelConnGussBracing.Resources.Dialogs;
using REX.DSteelConnGussBracing.Resources.Strings;
using REX.DSteelConnGussComponents;

using Data = REX.DSteelConnGuss.Data;

namespace REX.DSteelConnGussBracing
{
	/// <summary>
	/// The gusset bracing's connection extension: it owns the pages (geometry L1, bars 1 & 3 L2,
	/// bars 2 & 4 L3, connectors 1 & 3 L4, connectors 2 & 4 L5, gusset plate L6) and routes the framework's calls to
	/// the analysis host's factory, which reads the open gusset joint into the data and writes it back.
	/// </summary>
	internal sealed class Extension : ConnectionExtension<Data, Extension>
	{
		/// <summary>The pictures of the bar positions UsrCtrlBarNew offers, by its combo's order.</summary>
		private static readonly string[] PositionCombos = { "Pos_long_arm", "Pos_long_arm_rot", "Pos_short_arm", "Pos_short_arm_rot", "Pos_isosceles", "Pos_isosceles_rot", "Pos_web", "Pos_flange", "Pos_flange_rot" };

		/// <summary>The gusset plate editor's plan pictures (simple, cross, flange connection) and its plate
		/// positions (bolted: vertical, diagonal; welded: at the main corner or not, vertical or diagonal).</summary>
		private static readonly string[] PlateImages = { "BMP_Plate_Simple", "BMP_Plate_Cross", "BMP_Plate_Flange" };
		private static readonly string[] PlateCombos = { "Combo_Plate_Bolted_Vertical", "Combo_Plate_Bolted_Diagonal", "Combo_Plate_Welded_Corner_Vertical", "Combo_Plate_Welded_Vertical", "Combo_Plate_Welded_Corner_Diagonal", "Combo_Plate_Welded_Diagonal" };

		private MainForm m_FormRef;
		private MainControl m_ControlRef;

		private UsrCtrlGeom m_CtrlGeom;
		private UsrCtrlBars m_CtrlBars13;
		private UsrCtrlBars m_CtrlBars24;
		private UsrCtrlChordConnectors m_CtrlConnectors13;
		private UsrCtrlChordConnectors m_CtrlConnectors24;
		private UsrCtrlPlate m_CtrlPlate;

		public Extension(REXApplication App)
			: base(App)
		{
		}

		/// <summary>The data the pages edit.</summary>
		public Data Data
		{
			get { return ThisData; }
		}

		internal RobotGussFactory RobotFactory
		{
			get { return (RobotGussFactory)Factory_Robot; }
		}

		public UsrCtrlGeom CtrlGeom { get { return m_CtrlGeom; } }
		public UsrCtrlBars CtrlBars13 { get { return m_CtrlBars13; } }
		public UsrCtrlBars CtrlBars24 { get { return m_CtrlBars24; } }
		public UsrCtrlChordConnectors CtrlConnectors13 { get { return m_CtrlConnectors13; } }
		public UsrCtrlChordConnectors CtrlConnectors24 { get { return m_CtrlConnectors24; } }
		public UsrCtrlPlate CtrlPlate { get { return m_CtrlPlate; } }

		public override void OnCreate()
		{
			base.OnCreate();
			CurrentFactory.OnCreate();
		}

		public override void OnCreateDialogs()
		{
			base.OnCreateDialogs();
			MainControl().SetImageList();

			m_CtrlGeom = new UsrCtrlGeom(this);
			m_CtrlBars13 = new UsrCtrlBars();
			m_CtrlBars13.SetProperties(this, new BarsBitmapManager(this, DiagSections.diag13), PositionCombos, DiagSections.diag13);
			m_CtrlBars24 = new UsrCtrlBars();
			m_CtrlBars24.SetProperties(this, new BarsBitmapManager(this, DiagSections.diag24), PositionCombos, DiagSections.diag24);
			m_CtrlConnectors13 = new UsrCtrlChordConnectors();
			m_CtrlConnectors13.SetParameters(this, new BarsBitmapManager(this, DiagSections.diag13), DiagSections.diag13);
			m_CtrlConnectors24 = new UsrCtrlChordConnectors();
			m_CtrlConnectors24.SetParameters(this, new BarsBitmapManager(this, DiagSections.diag24), DiagSections.diag24);
			m_CtrlPlate = new UsrCtrlPlate();
			m_CtrlPlate.SetParameters(this, ThisData, PlateImages, PlateCombos, Properties.Resources.ResourceManager);
		}

		public override void OnCreateLayout()
		{
			base.OnCreateLayout();

			m_CtrlGeom.SetLayout();
			m_CtrlBars13.SetLayout();
			m_CtrlBars24.SetLayout();
			m_CtrlConnectors13.SetLayout();
			m_CtrlConnectors24.SetLayout();
			m_CtrlPlate.SetLayout();

			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L1", "", Texts.Layout_Geometry, 0, m_CtrlGeom, null, 0));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L2", "", Texts.Layout_Bars13, 1, m_CtrlBars13, null, 1));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L3", "", Texts.Layout_Bars24, 1, m_CtrlBars24, null, 2));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L4", "", Texts.Layout_Connectors13, 2, m_CtrlConnectors13, null, 3));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L5", "", Texts.Layout_Connectors24, 2, m_CtrlConnectors24, null, 4));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "L6", "", Texts.Layout_Plate, 2, m_CtrlPlate, null, 5));

			CurrentFactory.OnCreateLayout();
		}

		/// <summary>
		/// Sets every page from the data; the geometry page first, as it shows the pages of the
		/// diagonals that exist.
		/// </summary>
		public override void OnSetDialogs()
		{
			base.OnSetDialogs();

			GetForm().Text = Texts.REX_ModuleDescription;
			if (!string.IsNullOrEmpty(ThisData.CodeName))
				GetForm().Text += " - " + ThisData.CodeName;

			m_CtrlGeom.SetDialog();
			m_CtrlBars13.SetDialog();
			m_CtrlBars24.SetDialog();
			m_CtrlConnectors13.SetDialog();
			m_CtrlConnectors24.SetDialog();
			m_CtrlPlate.SetDialog();

			Layout.SelectLayout("L1");
			CurrentFactory.OnSetDialogs();
		}

		/// <summary>
		/// Copies the pages' values into the data: the geometry page first (which diagonals exist),
		/// then the bars and the connectors of both pairs.
		/// </summary>
		public override void OnSetData()
		{
			base.OnSetData();

			m_CtrlGeom.SetData();
			m_CtrlBars13.SetData();
			m_CtrlBars24.SetData();
			m_CtrlConnectors13.SetData();
			m_CtrlConnectors24.SetData();
			m_CtrlPlate.SetData();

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
		/// The joint is kept by the host (the factory writes it with SetToRobot); the framework's
		/// store keeps nothing of it.
		/// </summary>
		public override bool OnDataSave()
		{
			return true;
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
		/// Logs the factory's error; a CRITICAL one is also shown.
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

		public override REXConnectionBaseFactory<Data, Extension> InitFactory(ESteelConnectionContext context)
		{
			switch (context)
			{
				case ESteelConnectionContext.Robot: return new RobotGussFactory(this);
				// The gusset bracing works in the analysis host only.
				default: return null;
			}
		}

		public override Data CreateEmptyData()
		{
			return new Data(this);
		}
	}
}
