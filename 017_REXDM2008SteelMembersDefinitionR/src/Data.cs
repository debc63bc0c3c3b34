/*
 * Holds one module run's state. The constructor takes the analysis host's application and builds
 * the schema and the member lists on it, and it also holds per-role counts, two staleness flags
 * and the group options. Only the group options go through OnSave and OnLoad, field by field in
 * one fixed order: fifteen booleans, fourteen names, then six booleans. OnSetDefaults resets only
 * those options, clearing every flag and giving each group its default name.
 */
using System.IO;
using Autodesk.REX.Framework;
using DM2008Steel;
using DM2008Steel.DM2008SteelElement;
using REX.Common;
using REX.NTC2008SecondaryElements.Main.NTC2008;
using RobotOM;

namespace REX.DM2008SteelMembersDefinition
{
	/// <summary>
	/// The module's data: the analysis host's project, its seismic steel members (kept in the
	/// project), the secondary elements they may not include, the members counted per role, and the
	/// group options (which groups to make, their names, overwriting, inactive members). The group
	/// options are what the framework keeps between runs.
	/// </summary>
	public class Data : REXData
	{
		/// <summary>
		/// Taken from the extension's host link in the constructor; the schema and both element
		/// lists below are built on it.
		/// </summary>
		public RobotApplication robotApp;
		public DM2008RobotSchema dm2008RobotSchema;
		/// <summary>
		/// Extension.OnRun counts this list by role, and CreateGroup walks it to pick each role's
		/// members by element number.
		/// </summary>
		public SteelElementList steelElementList;
		/// <summary>
		/// Starts empty; Run replaces it with CountElementType's result before making groups.
		/// </summary>
		public SteelElementStatistics barStatistics = new SteelElementStatistics();
		public SecondaryElementsList secElementsList;

		/// <summary>True while the group page's counts belong to the present member list.</summary>
		public bool BarGroupsCountUpdated;
		/// <summary>True while the pages' bar selection texts belong to the present member list.</summary>
		public bool BarSelectionStringsUpdated;

		/// <summary>True when at least one group is to be made.</summary>
		public bool AddGroup;
		/// <summary>
		/// One flag per role. Run makes a role's group only when this flag and AddGroup are both
		/// true, the matching name is not empty, and the role has at least one member.
		/// </summary>
		public bool AddMRFPrimaryBeamGroup;
		public bool AddMRFSecondaryBeamGroup;
		public bool AddMRFColumnGroup;
		public bool AddXConcentricGroup;
		public bool AddDiagonalConcentricBracingGroup;
		public bool AddVConcentricGroup;
		public bool AddConcentricBracingBeamGroup;
		public bool AddVConcentricBracingBeamGroup;
		public bool AddConcentricBracingColumnGroup;
		public bool AddHorizontalLinksGroup;
		public bool AddVerticalLinksGroup;
		public bool AddEccentricBeamsGroup;
		public bool AddEccentricColumnsGroup;
		public bool AddEccentricDiagonalsGroup;

		/// <summary>
		/// Group names in the same order as the flags above. An empty or null name makes Run skip
		/// that group even when its flag is set.
		/// </summary>
		public string NameMRFPrimaryBeamGroup;
		public string NameMRFSecondaryBeamGroup;
		public string NameMRFColumnGroup;
		public string NameXConcentricGroup;
		public string NameDiagonalConcentricGroup;
		public string NameVConcentricGroup;
		public string NameConcentricBracingBeamGroup;
		public string NameVConcentricBracingBeamGroup;
		public string NameConcentricBracingColumnGroup;
		public string NameHorizontalLinksGroup;
		public string NameVerticalLinksGroup;
		public string NameEccentricBracingsBeamsGroup;
		public string NameEccentricBracingsColumnsGroup;
		public string NameEccentricBracingsDiagonalsGroup;

		/// <summary>True to replace a group of the same name.</summary>
		public bool OverwriteExistingGroup;
		/// <summary>
		/// Saved and loaded with the group options, after OverwriteExistingGroup.
		/// </summary>
		public bool InactiveXBracings;
		public bool InactiveDiagonalBracings;
		public bool InactiveVBracings;
		public bool InactiveEBFDiagonal;
		public bool InactiveEBFLinks;

		/// <summary>
		/// The host application must already be reachable through Ext.Robot, because the
		/// constructor casts it and builds the schema and lists on it. Extension builds Data in
		/// OnCreate, before the pages exist.
		/// </summary>
		public Data(REXExtension Ext)
			: base(Ext)
		{
			robotApp = (RobotApplication)Ext.Robot.RobotApplication;
			dm2008RobotSchema = new DM2008RobotSchema(robotApp);
			steelElementList = new SteelElementList(robotApp, null);
			secElementsList = new SecondaryElementsList(robotApp);
			// Runs last, so the host objects above are already set when the options get their
			// defaults.
			SetDefaults();
		}

		/// <summary>
		/// Sets only options and names; none of these values depends on the units system.
		/// </summary>
		protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
		{
			AddMRFPrimaryBeamGroup = false;
			AddMRFSecondaryBeamGroup = false;
			AddMRFColumnGroup = false;
			AddXConcentricGroup = false;
			AddDiagonalConcentricBracingGroup = false;
			AddVConcentricGroup = false;
			AddConcentricBracingBeamGroup = false;
			AddVConcentricBracingBeamGroup = false;
			AddConcentricBracingColumnGroup = false;
			AddHorizontalLinksGroup = false;
			AddVerticalLinksGroup = false;
			AddEccentricBeamsGroup = false;
			AddEccentricColumnsGroup = false;
			AddEccentricDiagonalsGroup = false;
			// With AddGroup false, Run returns at once whatever the role flags say.
			AddGroup = false;
			NameMRFPrimaryBeamGroup = "MRF primary beams";
			NameMRFSecondaryBeamGroup = "MRF secondary beams";
			NameMRFColumnGroup = "MRF columns";
			NameXConcentricGroup = "CBF X bracings";
			NameDiagonalConcentricGroup = "CBF diagonal bracings";
			NameVConcentricGroup = "CBF V bracings";
			NameConcentricBracingBeamGroup = "CBF beams";
			NameVConcentricBracingBeamGroup = "CBF V bracing beams";
			NameConcentricBracingColumnGroup = "CBF columns";
			NameHorizontalLinksGroup = "EBF horizontal links";
			NameVerticalLinksGroup = "EBF vertical links";
			NameEccentricBracingsBeamsGroup = "EBF beams";
			NameEccentricBracingsColumnsGroup = "EBF columns";
			NameEccentricBracingsDiagonalsGroup = "EBF diagonals";
			OverwriteExistingGroup = false;
			InactiveXBracings = false;
			InactiveDiagonalBracings = false;
			InactiveVBracings = false;
			InactiveEBFDiagonal = false;
			InactiveEBFLinks = false;
		}

		/// <summary>
		/// Writes the options in the exact order OnLoad reads them. BinaryWriter.Write(string)
		/// throws ArgumentNullException on null, so every name must be non-null when saving. A
		/// string takes a length prefix plus its UTF-8 bytes: the default "MRF columns" has 11
		/// characters and takes 1 + 11 = 12 bytes. Each boolean takes one byte.
		/// </summary>
		protected override bool OnSave(ref BinaryWriter Data)
		{
			Data.Write(AddMRFPrimaryBeamGroup);
			Data.Write(AddMRFSecondaryBeamGroup);
			Data.Write(AddMRFColumnGroup);
			Data.Write(AddXConcentricGroup);
			Data.Write(AddDiagonalConcentricBracingGroup);
			Data.Write(AddVConcentricGroup);
			Data.Write(AddConcentricBracingBeamGroup);
			Data.Write(AddVConcentricBracingBeamGroup);
			Data.Write(AddConcentricBracingColumnGroup);
			Data.Write(AddHorizontalLinksGroup);
			Data.Write(AddVerticalLinksGroup);
			Data.Write(AddEccentricBeamsGroup);
			Data.Write(AddEccentricColumnsGroup);
			Data.Write(AddEccentricDiagonalsGroup);
			// AddGroup comes after the fourteen role flags, not first, and OnLoad reads it at this
			// same place.
			Data.Write(AddGroup);
			Data.Write(NameMRFPrimaryBeamGroup);
			Data.Write(NameMRFSecondaryBeamGroup);
			Data.Write(NameMRFColumnGroup);
			Data.Write(NameXConcentricGroup);
			Data.Write(NameDiagonalConcentricGroup);
			Data.Write(NameVConcentricGroup);
			Data.Write(NameConcentricBracingBeamGroup);
			Data.Write(NameVConcentricBracingBeamGroup);
			Data.Write(NameConcentricBracingColumnGroup);
			Data.Write(NameHorizontalLinksGroup);
			Data.Write(NameVerticalLinksGroup);
			Data.Write(NameEccentricBracingsBeamsGroup);
			Data.Write(NameEccentricBracingsColumnsGroup);
			Data.Write(NameEccentricBracingsDiagonalsGroup);
			// OverwriteExistingGroup leads the last six booleans; CreateGroup reads it to decide
			// whether an existing group of the same name is replaced or left alone.
			Data.Write(OverwriteExistingGroup);
			Data.Write(InactiveXBracings);
			Data.Write(InactiveDiagonalBracings);
			Data.Write(InactiveVBracings);
			Data.Write(InactiveEBFDiagonal);
			Data.Write(InactiveEBFLinks);
			return true;
		}

		/// <summary>
		/// Reads the fields back in the order OnSave wrote them. Adding, removing or moving a field
		/// in one method without the other shifts every later value. Data that ends early makes the
		/// reader throw EndOfStreamException.
		/// </summary>
		protected override bool OnLoad(ref BinaryReader Data)
		{
			AddMRFPrimaryBeamGroup = Data.ReadBoolean();
			AddMRFSecondaryBeamGroup = Data.ReadBoolean();
			AddMRFColumnGroup = Data.ReadBoolean();
			AddXConcentricGroup = Data.ReadBoolean();
			AddDiagonalConcentricBracingGroup = Data.ReadBoolean();
			AddVConcentricGroup = Data.ReadBoolean();
			AddConcentricBracingBeamGroup = Data.ReadBoolean();
			AddVConcentricBracingBeamGroup = Data.ReadBoolean();
			AddConcentricBracingColumnGroup = Data.ReadBoolean();
			AddHorizontalLinksGroup = Data.ReadBoolean();
			AddVerticalLinksGroup = Data.ReadBoolean();
			AddEccentricBeamsGroup = Data.ReadBoolean();
			AddEccentricColumnsGroup = Data.ReadBoolean();
			AddEccentricDiagonalsGroup = Data.ReadBoolean();
			// AddGroup is read back at its saved place, after the role flags, so Run's early
			// return sees the stored choice.
			AddGroup = Data.ReadBoolean();
			NameMRFPrimaryBeamGroup = Data.ReadString();
			NameMRFSecondaryBeamGroup = Data.ReadString();
			NameMRFColumnGroup = Data.ReadString();
			NameXConcentricGroup = Data.ReadString();
			NameDiagonalConcentricGroup = Data.ReadString();
			NameVConcentricGroup = Data.ReadString();
			NameConcentricBracingBeamGroup = Data.ReadString();
			NameVConcentricBracingBeamGroup = Data.ReadString();
			NameConcentricBracingColumnGroup = Data.ReadString();
			NameHorizontalLinksGroup = Data.ReadString();
			NameVerticalLinksGroup = Data.ReadString();
			NameEccentricBracingsBeamsGroup = Data.ReadString();
			NameEccentricBracingsColumnsGroup = Data.ReadString();
			NameEccentricBracingsDiagonalsGroup = Data.ReadString();
			// The overwrite option and the five inactive options end the record, so a new field
			// can be appended after InactiveEBFLinks in both methods without moving the others.
			OverwriteExistingGroup = Data.ReadBoolean();
			InactiveXBracings = Data.ReadBoolean();
			InactiveDiagonalBracings = Data.ReadBoolean();
			InactiveVBracings = Data.ReadBoolean();
			InactiveEBFDiagonal = Data.ReadBoolean();
			InactiveEBFLinks = Data.ReadBoolean();
			return true;
		}
	}
}
