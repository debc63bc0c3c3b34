using System.Collections.Generic;
using System.Resources;
using Autodesk.REX.Framework;
using RobotOM;
using REX.Common;
using REX.DSteelConnBeamData;
using REX.DSteelConnB2G.Resources.Dialogs;
using REX.DSteelConnComponents;
using HostCode = REX.Common.Steel.Connections.JointCodeNumber;

namespace REX.DSteelConnB2G
{
	/// <summary>
	/// The beam-to-girder joint's extension in the analysis host: it owns the joint's Data and its
	/// pages (the joint type selection, the members' profiles, and a part-editor page per component:
	/// angles, plates, stiffeners, seats, their bolts and welds), shows the pages the selection
	/// needs, and hands the pages the host's open joint and its members' profiles.
	/// </summary>
	internal sealed class Extension : REXExtension, RassExtensionInterface
	{
		private Data m_Data = new Data();
		private UsrCtrlSelectElement m_ControlSelection;
		private UsrCtrlProfiles m_ControlProfiles;
		private readonly List<KeyValuePair<string, UsrCtrlAngles>> m_Pages = new List<KeyValuePair<string, UsrCtrlAngles>>();

		private RJointConnectionInfo m_JointInfo;
		private RJointProfile m_Girder;
		private RJointProfile m_BeamRight;
		private RJointProfile m_BeamLeft;
		private readonly RJointProfile m_LeftAngle = new RJointProfile();
		private readonly RJointProfile m_RightAngle = new RJointProfile();
		private readonly RJointProfile m_LUSeat = new RJointProfile();
		private readonly RJointProfile m_LLSeat = new RJointProfile();
		private readonly RJointProfile m_RUSeat = new RJointProfile();
		private readonly RJointProfile m_RLSeat = new RJointProfile();

		public Extension(REXApplication App)
			: base(App)
		{
		}

		public Data Data { get { return m_Data; } }

		public UsrCtrlSelectElement ControlSelection { get { return m_ControlSelection; } }

		public UsrCtrlProfiles ControlProfiles { get { return m_ControlProfiles; } }

		/// <summary>The part-editor page of a component (layout item name: Angles, Plates, …), or null.</summary>
		public UsrCtrlAngles Page(string name)
		{
			foreach (KeyValuePair<string, UsrCtrlAngles> page in m_Pages)
				if (page.Key == name)
					return page.Value;
			return null;
		}

		/// <summary>The data is kept with the joint in the analysis host, not by the framework.</summary>
		protected override bool KeepsData
		{
			get { return false; }
		}

		/// <summary>Image names: prefix_0 … prefix_(count-1), all in Properties/Resources.resx.</summary>
		internal static string[] Names(string prefix, int count)
		{
			string[] names = new string[count];
			for (int i = 0; i < count; i++)
				names[i] = prefix + "_" + i;
			return names;
		}

		public override void OnCreate()
		{
			base.OnCreate();
			ReadJoint();
		}

		/// <summary>
		/// The host's steel materials and bolt table, for the part editors' combos; the host's open
		/// joint (-1: the current one) and its members (section, material and the section's dimensions,
		/// as the sibling factories read them): the first element is the girder, the second the right
		/// beam, a third the left beam (which sets beamExistLeft).
		/// </summary>
		private void ReadJoint()
		{
			RobotApplication app = Robot.RobotApplication as RobotApplication;
			m_Girder = new RJointProfile();
			m_BeamRight = new RJointProfile();
			m_BeamLeft = new RJointProfile();
			if (app == null)
				return;
			REX.Common.Robot.Tools.RobotDataManagers.LoadSteelMaterials(ref m_Data.Global.availableMaterials, app);
			m_Data.Global.code = Code((HostCode)app.Project.Preferences.GetActiveCodeNumber(IRobotCodeType.I_CT_STEEL_CONNECTIONS),
				app.Project.Preferences.GetActiveCode(IRobotCodeType.I_CT_STEEL_CONNECTIONS));
			RJointBeamGirder joint = app.Project.Connections.Get(-1) as RJointBeamGirder;
			if (joint != null)
			{
				REX.Common.Robot.Tools.Converter.Convert(joint.BoltsClassVector, ref m_Data.Global.BoltsClassVector);
				REX.Common.Robot.Tools.Converter.Convert(joint.BoltsDimensionNamesVector, ref m_Data.Global.BoltsDimensionNamesVector);
			}
			m_JointInfo = app.Project.Connections.GetInfo(-1);
			if (m_JointInfo == null)
				return;
			RobotNumbersArray elements = m_JointInfo.Elements;
			if (elements.Count >= 1)
				ReadMember(app, elements.Get(1), m_Girder, m_Data.Girder);
			if (elements.Count >= 2)
				ReadMember(app, elements.Get(2), m_BeamRight, m_Data.BeamRight);
			if (elements.Count >= 3)
				ReadMember(app, elements.Get(3), m_BeamLeft, m_Data.BeamLeft);
			m_Data.Selection.beamExistLeft = elements.Count >= 3;
			m_Data.Global.isFromStructure = m_JointInfo.DefType == IRJointConnectionDefType.I_JCDT_IN_STRUCTURE;
		}

		/// <summary>
		/// The joint code the parts' editors follow, from the project's steel connections code (as the
		/// tube truss reads it); a code they do not know keeps the Eurocode 2004 default.
		/// </summary>
		internal static Data.JointCodeNumber Code(HostCode code, string name)
		{
			switch (code)
			{
				case HostCode.CM66:
				case HostCode.CM66LS:
					return Data.JointCodeNumber.CM66;
				case HostCode.JointCodeCSN_ENV_1993_1997_04:
				case HostCode.JointCodeEurocodeSteel_ENV_DIS:
					return Data.JointCodeNumber.EURO;
				case HostCode.PN90:
				case HostCode.PN90p:
				case HostCode.PN90n:
				case HostCode.PN90np:
				case HostCode.PN90pp:
					return Data.JointCodeNumber.PN03200;
				case HostCode.PN_EN_1993:
					return Data.JointCodeNumber.EURO2004_POL;
				case HostCode.EN1993_1_8:
				case HostCode.EN1993_1_8_NA:
					if (name != null && name.StartsWith("NF "))
						return Data.JointCodeNumber.EURO2004_FRA;
					if (name != null && name.StartsWith("SS "))
						return Data.JointCodeNumber.EURO2004_SWE;
					return Data.JointCodeNumber.EURO2004;
				default:
					return Data.JointCodeNumber.EURO2004;
			}
		}

		private void ReadMember(RobotApplication app, int bar, RJointProfile profile, REX.Common.Robot.Tools.SectionParams section)
		{
			RobotBar robotBar = app.Project.Structure.Bars.Get(bar) as RobotBar;
			if (robotBar == null)
				return;
			profile.BarNumber = bar;
			if (robotBar.HasLabel(IRobotLabelType.I_LT_BAR_SECTION) == 1)
				profile.Section = robotBar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION).Name;
			if (robotBar.HasLabel(IRobotLabelType.I_LT_BAR_MATERIAL) == 1)
				profile.Material = robotBar.GetLabel(IRobotLabelType.I_LT_BAR_MATERIAL).Name;
			REX.Common.Robot.Tools.RobotDataManagers.ReadSectionData(m_JointInfo.Node, profile, ref section, app, Units, m_JointInfo.DefType);
		}

		public override void OnCreateDialogs()
		{
			base.OnCreateDialogs();
			ResourceManager rm = Properties.Resources.ResourceManager;
			string main = "Girder";

			m_ControlSelection = new UsrCtrlSelectElement(this, Names("sel", 22), Names("selc", 22));
			m_ControlProfiles = new UsrCtrlProfiles();
			m_ControlProfiles.SetParameters(this, m_Data, Names("prof", 6), rm, main);

			AddPage("Angles", new UsrCtrlAngles(this, Names("ang_l", 8), Names("ang_r", 8), Names("ang_old", 2),
				Names("angc_l", 8), Names("angc_r", 8), m_Data, Data.DialogType.angle, rm, main));
			AddPage("Plates", new UsrCtrlAngles(this, Names("pl_l", 4), Names("pl_r", 4), Names("plc", 2), Names("plc", 2),
				m_Data, Data.DialogType.plate, rm, main, main));
			AddPage("Stiffeners", new UsrCtrlAngles(this, Names("st", 4), Names("st", 4), Names("stc", 4), Names("stc", 4),
				m_Data, Data.DialogType.stiffener, rm, main, main));
			AddPage("Seats", new UsrCtrlAngles(this, Names("seat", 16), Names("seat", 16), Names("seatc", 6), Names("seatc", 6),
				m_Data, Data.DialogType.seat, rm, main, main));
			AddPage("AngleBolts", new UsrCtrlAngles(this, Names("bolts", 13), Names("bolts", 13), Names("boltsc", 2), Names("boltsc", 2),
				m_Data, Data.DialogType.angle_bolts, rm, main, main));
			AddPage("PlateBolts", new UsrCtrlAngles(this, Names("bolts", 13), Names("bolts", 13), Names("boltsc", 2), Names("boltsc", 2),
				m_Data, Data.DialogType.plate_bolts, rm, main, main));
			AddPage("StiffBolts", new UsrCtrlAngles(this, Names("bolts", 13), Names("bolts", 13), Names("boltsc", 2), Names("boltsc", 2),
				m_Data, Data.DialogType.stiff_bolts, rm, main, main));
			AddPage("SeatBolts", new UsrCtrlAngles(this, Names("bolts", 13), Names("bolts", 13), Names("boltsc", 2), Names("boltsc", 2),
				m_Data, Data.DialogType.seat_bolts, rm, main, main));
			AddPage("Welds", new UsrCtrlAngles(this, Names("welds", 9), Names("welds", 9), Names("weldsc", 2), Names("weldsc", 2),
				m_Data, Data.DialogType.weld, rm, main, main));
			AddPage("SeatWelds", new UsrCtrlAngles(this, Names("sbw", 9), Names("sbw", 9), Names("sbwc", 2), Names("sbwc", 2),
				m_Data, Data.DialogType.sb_weld, rm, main, main));
		}

		private void AddPage(string name, UsrCtrlAngles page)
		{
			m_Pages.Add(new KeyValuePair<string, UsrCtrlAngles>(name, page));
		}

		public override void OnCreateLayout()
		{
			base.OnCreateLayout();

			m_ControlSelection.SetLayout();
			m_ControlProfiles.SetLayout();
			// Hidden until its layout item shows it: its showing lays out one beam or the two beams' tabs.
			m_ControlProfiles.Visible = false;
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Selection", "", "Joint type", 2, m_ControlSelection, null, 0));
			Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, "Profiles", "", "Profiles", 2, m_ControlProfiles, null, 1));
			int index = 2;
			foreach (KeyValuePair<string, UsrCtrlAngles> page in m_Pages)
			{
				page.Value.SetLayout();
				Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.BOTTOM_WINDOW, page.Key, "", page.Key, 2, page.Value, null, index++));
			}
		}

		public override void OnSetDialogs()
		{
			base.OnSetDialogs();
			m_ControlSelection.SetDialog();
			m_ControlProfiles.SetDialog(m_JointInfo, m_Girder, m_BeamRight, m_BeamLeft);
			foreach (KeyValuePair<string, UsrCtrlAngles> page in m_Pages)
				page.Value.SetDialog();
			SetVisibleLayouts();
			Layout.SelectLayout("Selection");
		}

		public override void OnSetData()
		{
			base.OnSetData();
			m_ControlSelection.SetData();
			m_ControlProfiles.SetData();
			foreach (KeyValuePair<string, UsrCtrlAngles> page in m_Pages)
				page.Value.SetData();
		}

		/// <summary>
		/// A component page left gives its values to the data; the page shown is set again from the
		/// data, which the joint type page may have changed meanwhile (a plate for the angles …).
		/// </summary>
		public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
		{
			base.OnActivateLayout(LItem, Activate);
			UsrCtrlAngles page = Page(LItem.Name);
			if (page == null)
				return;
			if (Activate)
				page.SetDialog();
			else
				page.SetData();
		}

		public override bool OnCanClose(REXCanCloseType Type)
		{
			if (Type == REXCanCloseType.OK)
				OnSetData();
			return true;
		}

		#region RassExtensionInterface

		/// <summary>
		/// Shows a component's pages only while the selection has the component, and a bolts or
		/// welds page only while one of its sides is shown (UsrCtrlAngles.IsPageVisible).
		/// </summary>
		public void SetVisibleLayouts()
		{
			if (Layout.GetItem("Angles") == null)
				return;
			Data.SelectionParams sel = m_Data.Selection;
			foreach (KeyValuePair<string, UsrCtrlAngles> page in m_Pages)
			{
				bool selected;
				Data.DialogType type;
				switch (page.Key)
				{
					case "Angles": selected = sel.angle; type = Data.DialogType.angle; break;
					case "Plates": selected = sel.plate; type = Data.DialogType.plate; break;
					case "Stiffeners": selected = sel.stiff; type = Data.DialogType.stiffener; break;
					case "Seats": selected = sel.seat; type = Data.DialogType.seat; break;
					case "AngleBolts": selected = sel.angle; type = Data.DialogType.angle_bolts; break;
					case "PlateBolts": selected = sel.plate; type = Data.DialogType.plate_bolts; break;
					case "StiffBolts": selected = sel.stiff; type = Data.DialogType.stiff_bolts; break;
					case "SeatBolts": selected = sel.seat; type = Data.DialogType.seat_bolts; break;
					case "Welds": selected = sel.angle || sel.plate; type = Data.DialogType.weld; break;
					default: selected = sel.seat; type = Data.DialogType.sb_weld; break;
				}
				UsrCtrlAngles p = page.Value;
				Layout.GetItem(page.Key).Visible = selected && (p.IsPageVisible(type, Data.Side.left)
					|| p.IsPageVisible(type, Data.Side.main) || p.IsPageVisible(type, Data.Side.right));
			}
			Layout.Setup();
		}

		/// <summary>The bolt editors' pages.</summary>
		private IEnumerable<UsrCtrlBolts> BoltEditors()
		{
			foreach (KeyValuePair<string, UsrCtrlAngles> page in m_Pages)
				foreach (REXExtensionControl c in new REXExtensionControl[] { page.Value.leftControl, page.Value.mainControl, page.Value.rightControl })
				{
					if (c is UsrCtrlBolts)
						yield return (UsrCtrlBolts)c;
					else if (c is UsrCtrlBoltsSeatsBrackets)
					{
						yield return ((UsrCtrlBoltsSeatsBrackets)c).UsrCtrlBoltsUpSeatBracket;
						yield return ((UsrCtrlBoltsSeatsBrackets)c).UsrCtrlBoltsDownSeatBracket;
					}
				}
		}

		/// <summary>The parts' sizes changed: the bolt editors recentre their edge distances.</summary>
		public void SetE1()
		{
			foreach (UsrCtrlBolts bolts in BoltEditors())
			{
				bolts.SetDist_e1();
				bolts.SetDist_e2();
			}
		}

		public void SwitchRowsWithColumns(bool vertical)
		{
			foreach (UsrCtrlBolts bolts in BoltEditors())
				bolts.SwitchRowsWithColumns(vertical);
		}

		public RJointConnectionInfo GetJointInfo() { return m_JointInfo; }
		public RJointProfile GetLeftAngle() { return m_LeftAngle; }
		public RJointProfile GetRightAngle() { return m_RightAngle; }
		public RJointProfile GetLUSeat() { return m_LUSeat; }
		public RJointProfile GetLLSeat() { return m_LLSeat; }
		public RJointProfile GetRUSeat() { return m_RUSeat; }
		public RJointProfile GetRLSeat() { return m_RLSeat; }

		#endregion
	}
}
