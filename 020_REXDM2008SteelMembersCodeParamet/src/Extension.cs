using System.Windows.Forms;
using Autodesk.REX.Framework;
using DM2008Steel.DM2008GlobalFunctions;
using REX.Common;
using REX.DM2008SteelMembersCodeParameters.Resources.Dialogs;
using REX.DM2008SteelMembersCodeParameters.Resources.Strings;
using ROHTMLLib;
using RobotOM;

namespace REX.DM2008SteelMembersCodeParameters
{
	/// <summary>
	/// The code-parameters extension: one page per kind of seismic member (CBF bracings, CBF beams
	/// and columns, EBF elements, EBF links, MRF columns). Each page writes its parameters to the
	/// analysis host's project as they are applied.
	/// </summary>
	public class Extension : REXExtension
	{
		private SubControlConcentricBracings m_CtrlConcentricBracings;
		private SubControlConcentricBracingElements m_CtrlConcentricElements;
		private SubControlEccentricBracingElements m_CtrlEccentricElements;
		private SubControlEccentricBracingLinks m_CtrlEccentricLinks;
		private SubControlMRFColumns m_CtrlMRFColumns;

		public Extension(REXApplication App)
			: base(App)
		{
		}

		public Data Data { get; private set; }

		public SubControlConcentricBracings CtrlConcentricBracings { get { return m_CtrlConcentricBracings; } }
		public SubControlConcentricBracingElements CtrlConcentricElements { get { return m_CtrlConcentricElements; } }
		public SubControlEccentricBracingElements CtrlEccentricElements { get { return m_CtrlEccentricElements; } }
		public SubControlEccentricBracingLinks CtrlEccentricLinks { get { return m_CtrlEccentricLinks; } }
		public SubControlMRFColumns CtrlMRFColumns { get { return m_CtrlMRFColumns; } }

		public override void OnCreate()
		{
			base.OnCreate();

			Data = new Data(this);
		}

		public override void OnCreateDialogs()
		{
			base.OnCreateDialogs();

			m_CtrlConcentricBracings = new SubControlConcentricBracings(this);
			m_CtrlConcentricElements = new SubControlConcentricBracingElements(this);
			m_CtrlEccentricElements = new SubControlEccentricBracingElements(this);
			m_CtrlEccentricLinks = new SubControlEccentricBracingLinks(this);
			m_CtrlMRFColumns = new SubControlMRFColumns(this);
		}

		public override void OnCreateLayout()
		{
			base.OnCreateLayout();

			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "ConcentricBracings", "", Texts.Title_CONC_Bracing, 2, m_CtrlConcentricBracings, null, 0));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "ConcentricElements", "", Texts.Title_CONC_Bracing_Elements, 2, m_CtrlConcentricElements, null, 1));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "EccentricElements", "", Texts.Title_ECC_Elements, 2, m_CtrlEccentricElements, null, 2));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "EccentricLinks", "", Texts.Title_ECC_Links, 2, m_CtrlEccentricLinks, null, 3));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "MRFColumns", "", Texts.Title_MRF_Columns, 2, m_CtrlMRFColumns, null, 4));
		}

		/// <summary>Each page lists the project's members of its kind and their parameters.</summary>
		public override void OnSetDialogs()
		{
			base.OnSetDialogs();

			m_CtrlConcentricBracings.SetData();
			m_CtrlConcentricElements.SetData();
			m_CtrlEccentricElements.SetData();
			m_CtrlEccentricLinks.SetData();
			m_CtrlMRFColumns.SetData();
			m_CtrlConcentricBracings.SetDialog();
			m_CtrlConcentricElements.SetDialog();
			m_CtrlEccentricElements.SetDialog();
			m_CtrlEccentricLinks.SetDialog();
			m_CtrlMRFColumns.SetDialog();
			Layout.SelectLayout("ConcentricBracings");
		}

		/// <summary>The parameters are in the project already.</summary>
		public override bool OnCanRun()
		{
			return true;
		}

		public override bool OnCanClose(REXCanCloseType Type)
		{
			return true;
		}

		/// <summary>
		/// The checks are for steel: a project of another kind (concrete, timber …) gets the module's
		/// refusal, and the module stops.
		/// </summary>
		public override bool OnInitialize()
		{
			string message = "";
			if (ControlFunctions.CheckProjectType(ref message, ((RobotApplication)Robot.RobotApplication).Project))
				return true;
			MessageBox.Show(message);
			return false;
		}

		/// <summary>
		/// The calculation notes: every page's table in one report, with the project's file name and
		/// the date at its foot.
		/// </summary>
		public override bool OnCreateNotes(IXHTMLDocument Doc)
		{
			m_CtrlConcentricBracings.CreateNotesTubes(Doc.Body);
			m_CtrlConcentricBracings.CreateNotes(Doc.Body);
			m_CtrlConcentricElements.CreateNotes(Doc.Body);
			m_CtrlEccentricElements.CreateNotes(Doc.Body);
			m_CtrlEccentricLinks.CreateNotes(Doc.Body);
			m_CtrlMRFColumns.CreateNotes(Doc.Body);
			NotesFunction.AddFileNameDate(Data.robotApp, Doc);
			return true;
		}

		public override string OnGetText(string Name)
		{
			if (Name == "REX_ModuleDescription")
				return Texts.REX_ModuleDescription;

			return Texts.ResourceManager.GetString(Name);
		}

		public override REXData GetData()
		{
			return Data;
		}
	}
}
