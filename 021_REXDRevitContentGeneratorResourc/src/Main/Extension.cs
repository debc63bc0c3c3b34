using System.Collections.Generic;
using REX.Common;
using REX.ContentGenerator.Families;
using REX.DRevitContentGenerator.Resources.Dialogs;

namespace REX.DRevitContentGenerator.Main
{
	/// <summary>
	/// The content generator: one page per content category (catalogue sections, parametric
	/// sections, rebar shapes, rebar bar types, materials), each a checkable tree of the content
	/// database. Run (and OK) collects the checked families of every page into
	/// Manager.SelectedFamilies, the families to make in the host.
	/// </summary>
	public class Extension : REXExtension
	{
		internal Control_DBSection CtrlDBSection;
		internal Control_ParamSection CtrlParamSection;
		internal Control_Shape CtrlShape;
		internal Control_Rebars CtrlRebars;
		internal Control_Material CtrlMaterial;
		internal ControlDataBaseSelection CtrlDataBase;

		public Extension(REXApplication App)
			: base(App)
		{
			Manager = new ContentManager(this);
			RebarShapeDefinesHooks = true;
		}

		/// <summary>
		/// The databases, the parametric sections, the dialog's settings and the result.
		/// </summary>
		public ContentManager Manager { get; private set; }

		/// <summary>
		/// Whether a rebar shape's family gets its hooks from the shape (then the hook choices apply,
		/// except for the shape databases whose shapes have none).
		/// </summary>
		public bool RebarShapeDefinesHooks { get; set; }

		public override void OnCreateLayout()
		{
			CtrlDBSection = new Control_DBSection(this);
			CtrlParamSection = new Control_ParamSection(this);
			CtrlShape = new Control_Shape(this);
			CtrlRebars = new Control_Rebars(this);
			CtrlMaterial = new Control_Material(this);
			CtrlDataBase = new ControlDataBaseSelection();
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "DBSection", "", "Catalogue sections", 2, CtrlDBSection, null, 0));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "ParamSection", "", "Parametric sections", 2, CtrlParamSection, null, 1));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Shape", "", "Rebar shapes", 2, CtrlShape, null, 2));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Rebars", "", "Rebar bar types", 2, CtrlRebars, null, 3));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Material", "", "Materials", 2, CtrlMaterial, null, 4));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "DataBase", "", "Database", 2, CtrlDataBase, null, 5));
		}

		/// <summary>
		/// Joins each page's tree to the database manager and sends the database to the trees; the
		/// database chosen in the region/database selection goes through the manager to the trees fed
		/// from the databases (not the parametric sections').
		/// </summary>
		public override void OnSetDialogs()
		{
			CtrlDBSection.Initialize();
			CtrlParamSection.Initialize();
			CtrlShape.Initialize();
			CtrlRebars.Initialize();
			CtrlMaterial.Initialize();
			CtrlDataBase.registerInterest(Manager.DBManager);
			CtrlDataBase.Initialize(this, ECategoryType.DatabaseSection);
			Manager.DBManager.SendDatabase(Manager.DialogSettings.DatabasePath);
		}

		protected override bool KeepsData
		{
			get { return false; }
		}

		public override void OnRun()
		{
			List<ContentCompositeLevel> families = new List<ContentCompositeLevel>();
			foreach (IElementControl page in Pages)
				families.AddRange(page.GetSelectedFamilies());
			Manager.SelectedFamilies = families;
		}

		/// <summary>The pages, in layout order.</summary>
		public IEnumerable<IElementControl> Pages
		{
			get { return new IElementControl[] { CtrlDBSection, CtrlParamSection, CtrlShape, CtrlRebars, CtrlMaterial }; }
		}
	}
}
