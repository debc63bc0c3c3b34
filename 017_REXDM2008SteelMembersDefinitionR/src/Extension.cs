using System.Windows.Forms;
using Autodesk.REX.Framework;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008SteelElement;
using REX.Common;
using REX.DM2008SteelMembersDefinition.Resources.Dialogs;
using REX.DM2008SteelMembersDefinition.Resources.Strings;
using ROHTMLLib;
using RobotOM;

namespace REX.DM2008SteelMembersDefinition
{
	/// <summary>
	/// The members-definition extension: the seismic steel members page and the group options page.
	/// The members are written to the analysis host's project as they change; Run makes the groups
	/// the options ask for.
	/// </summary>
	public class Extension : REXExtension
	{
		private SubControlMembersDefinition m_CtrlMembers;
		private SubControlRobotGroup m_CtrlGroups;

		public Extension(REXApplication App)
			: base(App)
		{
		}

		public Data Data { get; private set; }

		public SubControlMembersDefinition CtrlMembers
		{
			get { return m_CtrlMembers; }
		}

		public SubControlRobotGroup CtrlGroups
		{
			get { return m_CtrlGroups; }
		}

		public override void OnCreate()
		{
			base.OnCreate();

			// The members page reads the project's members from its constructor on.
			Data = new Data(this);
		}

		public override void OnCreateDialogs()
		{
			base.OnCreateDialogs();

			m_CtrlMembers = new SubControlMembersDefinition(this);
			m_CtrlGroups = new SubControlRobotGroup(this);
		}

		public override void OnCreateLayout()
		{
			base.OnCreateLayout();

			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Members", "", Texts.Layout_Members, 2, m_CtrlMembers, null, 0));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Groups", "", Texts.Layout_Groups, 2, m_CtrlGroups, null, 1));
		}

		public override void OnSetDialogs()
		{
			base.OnSetDialogs();

			m_CtrlGroups.SetDialog();
			Layout.SelectLayout("Members");
		}

		/// <summary>The group page counts the members again once the list has changed.</summary>
		public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
		{
			base.OnActivateLayout(LItem, Activate);

			if (Activate && LItem.Name == "Groups")
				m_CtrlGroups.SetDialog();
		}

		/// <summary>The members are in the project already; Run only adds the groups asked for.</summary>
		public override bool OnCanRun()
		{
			return true;
		}

		/// <summary>Makes the analysis host's groups the options ask for, one per role with members.</summary>
		public override void OnRun()
		{
			base.OnRun();

			if (!Data.AddGroup)
				return;
			Data.barStatistics = Data.steelElementList.CountElementType(null);
			CreateGroup(Data.AddMRFPrimaryBeamGroup, Data.NameMRFPrimaryBeamGroup, DM2008SteelElementType.MRF_PRIMARY_BEAM);
			CreateGroup(Data.AddMRFSecondaryBeamGroup, Data.NameMRFSecondaryBeamGroup, DM2008SteelElementType.MRF_SECONDARY_BEAM);
			CreateGroup(Data.AddMRFColumnGroup, Data.NameMRFColumnGroup, DM2008SteelElementType.MRF_COLUMN);
			CreateGroup(Data.AddXConcentricGroup, Data.NameXConcentricGroup, DM2008SteelElementType.X_CONCENTRIC_BRACINGS);
			CreateGroup(Data.AddDiagonalConcentricBracingGroup, Data.NameDiagonalConcentricGroup, DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS);
			CreateGroup(Data.AddVConcentricGroup, Data.NameVConcentricGroup, DM2008SteelElementType.V_CONCENTRIC_BRACINGS);
			CreateGroup(Data.AddConcentricBracingBeamGroup, Data.NameConcentricBracingBeamGroup, DM2008SteelElementType.BEAM_CONCENTRIC_BRACINGS);
			CreateGroup(Data.AddVConcentricBracingBeamGroup, Data.NameVConcentricBracingBeamGroup, DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS);
			CreateGroup(Data.AddConcentricBracingColumnGroup, Data.NameConcentricBracingColumnGroup, DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS);
			CreateGroup(Data.AddHorizontalLinksGroup, Data.NameHorizontalLinksGroup, DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS);
			CreateGroup(Data.AddVerticalLinksGroup, Data.NameVerticalLinksGroup, DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS);
			CreateGroup(Data.AddEccentricBeamsGroup, Data.NameEccentricBracingsBeamsGroup, DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS);
			CreateGroup(Data.AddEccentricColumnsGroup, Data.NameEccentricBracingsColumnsGroup, DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS);
			CreateGroup(Data.AddEccentricDiagonalsGroup, Data.NameEccentricBracingsDiagonalsGroup, DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS);
		}

		/// <summary>A group of the role's members under the name; an existing group of that name is
		/// replaced only when the options say to overwrite.</summary>
		private void CreateGroup(bool add, string name, DM2008SteelElementType type)
		{
			if (!add || string.IsNullOrEmpty(name))
				return;
			RobotGroupServer groups = Data.robotApp.Project.Structure.Groups;
			if (groups.Find(IRobotObjectType.I_OT_BAR, name) > 0 && !Data.OverwriteExistingGroup)
				return;
			RobotSelection bars = Data.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
			foreach (SteelElement element in Data.steelElementList)
				if (element.dm2008ElementType == type)
					bars.AddOne(element.elementNumber);
			if (bars.Count > 0)
				groups.Create(IRobotObjectType.I_OT_BAR, name, bars.ToText());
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
		/// The calculation notes: the members page's notes in a report, with the project's file name
		/// and the date at its foot.
		/// </summary>
		public override bool OnCreateNotes(IXHTMLDocument Doc)
		{
			Doc.Body.AddHeader(1, Texts.Layout_Members).AddAttribute("align", "center");
			m_CtrlMembers.CreateNotes(Doc.Body);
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
