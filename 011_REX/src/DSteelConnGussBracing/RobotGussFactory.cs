/*
 * Moves the gusset data to and from one gusset cross joint of the host. Load finds the open joint,
 * or creates a standalone one, and ReadData copies its code, bolt catalogues, cut and four
 * diagonals into ThisData. WriteData copies them back and calls SetToRobot. The selection calls
 * fill m_JointInfo first: SetSelection stores bars or a joint number, then
 * CreateConnectionOnSelection or ReadConnectionFromSelection fetches the joint and reads it.
 * m_JointGusset and m_JointInfo are the state every step shares.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.REX.Framework;
using RobotOM;
using REX.Common;
using REX.Common.Robot.Tools;
using REX.Common.Steel.Connections;

using Data = REX.DSteelConnGuss.Data;

namespace REX.DSteelConnGussBracing
{
	/// <summary>
	/// Connects the gusset bracing's data to the analysis host's gusset joint: on start it reads the
	/// joint the host has open (or a new one) into the data, and on run writes the pages' values back
	/// (SetToRobot). The pages edit the diagonals' profiles in the joint held here (JointGusset).
	/// </summary>
	internal class RobotGussFactory : REXConnectionBaseFactory<Data, Extension>
	{
		/// <summary>
		/// The host's joint flags are ints. Writes use these two values, while reads treat any
		/// value above 0 as set.
		/// </summary>
		private const int TRUE = 1;
		private const int FALSE = 0;

		private RobotApplication m_RobotApp;
		private RJointGussetCross m_JointGusset;
		private RJointConnectionInfo m_JointInfo;
		/// <summary>
		/// The host's active steel connection code, set by Load. GetCodeNumber returns it, and
		/// GussCode maps it into the data's enum.
		/// </summary>
		private JointCodeNumber m_CodeNumber;

		public RobotGussFactory(REXExtension Extension)
			: base(Extension)
		{
			// Null when the host object is no RobotApplication, and Load then returns false.
			// SetApplication may replace it later.
			m_RobotApp = Extension.Robot.RobotApplication as RobotApplication;
		}

		/// <summary>The joint being edited (a copy the host hands out; written back on run).</summary>
		public RJointGussetCross JointGusset { get { return m_JointGusset; } }

		public RJointConnectionInfo JointInfo { get { return m_JointInfo; } }

		public override JointCodeNumber GetCodeNumber()
		{
			return m_CodeNumber;
		}

		/// <summary>
		/// Takes the joint the host has open; without one, a new standalone gusset joint with the host's
		/// defaults. False when the open joint is not a gusset cross.
		/// </summary>
		public bool Load()
		{
			if (m_RobotApp == null)
				return false;
			RJointConnectionServer connections = m_RobotApp.Project.Connections;
			m_CodeNumber = (JointCodeNumber)m_RobotApp.Project.Preferences.GetActiveCodeNumber(IRobotCodeType.I_CT_STEEL_CONNECTIONS);
			ThisData.CodeName = m_RobotApp.Project.Preferences.GetActiveCode(IRobotCodeType.I_CT_STEEL_CONNECTIONS);

			// Index -1 fetches the open joint. When an info comes back but no gusset cross,
			// another joint type is open, so Load fails.
			m_JointInfo = connections.GetInfo(-1);
			m_JointGusset = m_JointInfo != null ? connections.Get(-1) as RJointGussetCross : null;
			if (m_JointInfo != null && m_JointGusset == null)
				return false;
			// With nothing open, a standalone joint is made with diagonals 1 and 3 present, so the
			// pages start with one pair.
			if (m_JointGusset == null)
			{
				m_JointGusset = (RJointGussetCross)connections.Create(IRJointConnectionType.I_JCT_GUSSET_CROSS);
				m_JointInfo = connections.CreateInfo();
				m_JointInfo.DefType = IRJointConnectionDefType.I_JCDT_STANDALONE;
				m_JointInfo.Name = "Gusset";
				m_JointGusset.DiagLeftUpper.Exist = TRUE;
				m_JointGusset.DiagRightLower.Exist = TRUE;
			}
			return true;
		}

		/// <summary>
		/// Reads the joint into the data: the code, the catalogues, the cut, the shear-plane option and
		/// each diagonal (present, fixing, bar, connector).
		/// </summary>
		public bool ReadData()
		{
			// Needs Load or a selection call first, because those set m_JointGusset and
			// m_JointInfo.
			if (m_JointGusset == null)
				return false;

			Data.GlobalParams global = ThisData.globalParams;
			global.code = GussCode(m_CodeNumber, ThisData.CodeName);
			global.connectionType = Data.GlobalParams.ConnectionType.cross;
			global.isFromStructure = m_JointInfo.DefType == IRJointConnectionDefType.I_JCDT_IN_STRUCTURE;
			global.isAllShearPortion = m_JointGusset.ShearPlaneForAll > 0;
			global.allShearPortion = m_JointGusset.ShearPlaneThreaded > 0 ? Data.ShearPortionType.threaded : Data.ShearPortionType.unthreaded;
			Converter.Convert(m_JointGusset.BoltsClassVector, ref global.boltsClassVector);
			Converter.Convert(m_JointGusset.BoltsDimensionNamesVector, ref global.boltsDimensionNamesVector);
			RobotValuesArray diameters = m_JointGusset.BoltsDimensionsVector;
			// Host value arrays are 1-based, so Range(1, Count) reads items 1..Count into indexes
			// 0..Count-1. With Count 3, Get(1..3) lands at indexes 0..2. Names and sizes share
			// indexes, and ReadDiagonal relies on that.
			global.boltsDimensionsVector = Enumerable.Range(1, diameters.Count).Select(diameters.Get).ToArray();

			switch (m_JointGusset.CutType)
			{
				case IRJointGussetCrossCutType.I_JGCCT_LL_UR: ThisData.gussetCross.profileCut = Data.GussCrossProfCutParams.LowerLeft_UperRight; break;
				case IRJointGussetCrossCutType.I_JGCCT_ALL_CUT: ThisData.gussetCross.profileCut = Data.GussCrossProfCutParams.allCutted; break;
				// Every other cut type, including UL_LR, becomes UperLeft_LowerRight.
				default: ThisData.gussetCross.profileCut = Data.GussCrossProfCutParams.UperLeft_LowerRight; break;
			}

			// Same order as Data.Diagonals. The catalogues are read above first, because
			// ReadDiagonal looks up class and diameter names in them.
			RJointGussetDiagonale[] diagonals = { m_JointGusset.DiagLeftUpper, m_JointGusset.DiagRightUpper, m_JointGusset.DiagRightLower, m_JointGusset.DiagLeftLower };
			for (int i = 0; i < 4; i++)
				ReadDiagonal(diagonals[i], ThisData.Diagonals[i]);
			return true;
		}

		/// <summary>
		/// The data's code for the host's: CM66 and EN 1993-1-8 (and its NA) keep their numbers; the
		/// PN codes, the ENV Eurocodes and the national EN editions (by the code's name) take the
		/// data's own members, as the tube truss maps them.
		/// </summary>
		internal static Data.JointCodeNumber GussCode(JointCodeNumber code, string name)
		{
			// Example: EN1993_1_8 named "NF EN 1993-1-8" gives EURO2004_FRA, and a name starting
			// "SS " gives EURO2004_SWE. Any other name, or null, gives EURO2004.
			switch (code)
			{
				case JointCodeNumber.PN90:
				case JointCodeNumber.PN90p:
				case JointCodeNumber.PN90n:
				case JointCodeNumber.PN90np:
				case JointCodeNumber.PN90pp:
					return Data.JointCodeNumber.PN03200;
				case JointCodeNumber.PN_EN_1993:
					return Data.JointCodeNumber.EURO2004_POL;
				case JointCodeNumber.JointCodeCSN_ENV_1993_1997_04:
				case JointCodeNumber.JointCodeEurocodeSteel_ENV_DIS:
					return Data.JointCodeNumber.EURO;
				case JointCodeNumber.EN1993_1_8:
					if (name != null && name.StartsWith("NF "))
						return Data.JointCodeNumber.EURO2004_FRA;
					if (name != null && name.StartsWith("SS "))
						return Data.JointCodeNumber.EURO2004_SWE;
					return Data.JointCodeNumber.EURO2004;
				default:
					// Other codes pass their number through unchanged, so CM66's 2 stays 2. A host
					// code with no member here gives an unnamed value.
					return (Data.JointCodeNumber)(short)code;
			}
		}

		private void ReadDiagonal(RJointGussetDiagonale diagonal, Data.BarParams bar)
		{
			bar.exist = diagonal.Exist > 0;
			bar.fixType = diagonal.Bolted > 0 ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
			RobotDataManagers.ReadSectionData(m_JointInfo.Node, diagonal.Profile, ref bar.bar.section, m_RobotApp, ThisExtension.Units, m_JointInfo.DefType);
			bar.bar.alfa = diagonal.Angle;
			bar.bar.ec = diagonal.Eccentricity;
			// The host's position int is cast directly, so it must follow the 0..8 order of
			// DiagPosition.
			bar.bar.diagPosition = (Data.DiagPosition)diagonal.Position;

			RJointGussetConnector from = diagonal.Connector;
			Data.ConnectorParams connector = bar.connector;
			string[] classes = ThisData.globalParams.boltsClassVector;
			string[] diameterNames = ThisData.globalParams.boltsDimensionNamesVector;
			// A name not in the catalogue gives index -1, a null cls and diameter 0. The diameter
			// is read at the name's index in the dimensions array.
			connector.class_idx = System.Array.IndexOf(classes, from.ClassName);
			connector.cls = connector.class_idx >= 0 ? classes[connector.class_idx] : null;
			connector.diam_idx = System.Array.IndexOf(diameterNames, from.DiameterName);
			connector.diameter = connector.diam_idx >= 0 ? ThisData.globalParams.boltsDimensionsVector[connector.diam_idx] : 0;
			connector.nb = from.Number;
			// Spacings are 1-based as above, and each read makes a new list.
			connector.spacing = Enumerable.Range(1, from.Spacings.Count).Select(from.Spacings.Get).ToList();
			connector.e1 = from.E1;
			connector.e2 = from.E2;
			// Bolt and weld values are both read whatever the fixing, so switching the fixing on a
			// page keeps the other set.
			connector.shearPortion = from.Threaded > 0 ? Data.ShearPortionType.threaded : Data.ShearPortionType.unthreaded;
			connector.a = from.WeldA;
			connector.b = from.WeldB;
			connector.b_weld_exist = from.WeldBExist > 0;
			connector.l1 = from.WeldL1;
			connector.l2 = from.WeldL2;
		}

		/// <summary>
		/// Writes the data into the joint and the joint into the host; false when there is no joint.
		/// </summary>
		public bool WriteData()
		{
			if (m_JointGusset == null || m_JointInfo == null)
				return false;

			Data.GlobalParams global = ThisData.globalParams;
			// Only the shear-plane options, the cut and the diagonals are written. The plate data
			// is not touched here.
			m_JointGusset.ShearPlaneForAll = global.isAllShearPortion ? TRUE : FALSE;
			m_JointGusset.ShearPlaneThreaded = global.allShearPortion == Data.ShearPortionType.threaded ? TRUE : FALSE;
			switch (ThisData.gussetCross.profileCut)
			{
				case Data.GussCrossProfCutParams.LowerLeft_UperRight: m_JointGusset.CutType = IRJointGussetCrossCutType.I_JGCCT_LL_UR; break;
				case Data.GussCrossProfCutParams.allCutted: m_JointGusset.CutType = IRJointGussetCrossCutType.I_JGCCT_ALL_CUT; break;
				default: m_JointGusset.CutType = IRJointGussetCrossCutType.I_JGCCT_UL_LR; break;
			}

			// Same order as ReadData, so index i names the same diagonal both ways.
			RJointGussetDiagonale[] diagonals = { m_JointGusset.DiagLeftUpper, m_JointGusset.DiagRightUpper, m_JointGusset.DiagRightLower, m_JointGusset.DiagLeftLower };
			for (int i = 0; i < 4; i++)
				WriteDiagonal(ThisData.Diagonals[i], diagonals[i]);

			// Only this call pushes the edits into the host. Everything before it changes the
			// local joint object alone.
			m_JointGusset.SetToRobot(m_JointInfo);
			return true;
		}

		private void WriteDiagonal(Data.BarParams bar, RJointGussetDiagonale diagonal)
		{
			diagonal.Exist = bar.exist ? TRUE : FALSE;
			diagonal.Bolted = bar.fixType == Data.FixTypeParams.bolted ? TRUE : FALSE;
			// A joint in the structure takes its bars' sections; a standalone one the chosen section.
			if (m_JointInfo.DefType != IRJointConnectionDefType.I_JCDT_IN_STRUCTURE && !string.IsNullOrEmpty(bar.bar.section.name))
				diagonal.Profile.Section = bar.bar.section.name;
			// An empty material name leaves the joint's material as it was.
			if (!string.IsNullOrEmpty(bar.bar.section.materialName))
				diagonal.Profile.Material = bar.bar.section.materialName;
			diagonal.Angle = bar.bar.alfa;
			diagonal.Eccentricity = bar.bar.ec;
			diagonal.Position = (int)bar.bar.diagPosition;

			Data.ConnectorParams connector = bar.connector;
			RJointGussetConnector to = diagonal.Connector;
			// A null class is written as an empty string.
			to.ClassName = connector.cls ?? "";
			// The index is checked at both ends, so an index from another catalogue writes an
			// empty name rather than throwing.
			to.DiameterName = connector.diam_idx >= 0 && connector.diam_idx < ThisData.globalParams.boltsDimensionNamesVector.Length ? ThisData.globalParams.boltsDimensionNamesVector[connector.diam_idx] : "";
			to.Number = connector.nb;
			// The size must be set before the 1-based Set calls. With two spacings this runs
			// SetSize(2), Set(1, s0), Set(2, s1).
			to.Spacings.SetSize(connector.spacing.Count);
			for (int i = 0; i < connector.spacing.Count; i++)
				to.Spacings.Set(i + 1, connector.spacing[i]);
			to.E1 = connector.e1;
			to.E2 = connector.e2;
			to.Threaded = connector.shearPortion == Data.ShearPortionType.threaded ? TRUE : FALSE;
			to.WeldA = connector.a;
			to.WeldB = connector.b;
			to.WeldBExist = connector.b_weld_exist ? TRUE : FALSE;
			to.WeldL1 = connector.l1;
			to.WeldL2 = connector.l2;
		}

		#region Framework calls

		public override void LoadDB()
		{
			// The material list is filled before the base load runs.
			RobotDataManagers.LoadSteelMaterials(ref ThisData.globalParams.availableMaterials, m_RobotApp);
			base.LoadDB();
		}

		/// <summary>
		/// Reads the open joint; when it is no gusset cross, the module's message and the start stops.
		/// </summary>
		public override void OnCreate()
		{
			// ReadData runs only when Load succeeds. Either failure shows the critical message,
			// and SetCreateFail stops the start.
			if (!Load() || !ReadData())
			{
				ThisMainExtension.GenerateError(string.Format(Resources.Strings.Texts.ErrorSelectType, Resources.Strings.Texts.REX_ModuleDescription), REXErrorLevel.CRITICAL);
				ThisExtension.SetCreateFail();
			}
		}

		public override void OnRun()
		{
			// The result is ignored, so with no joint nothing is written.
			WriteData();
		}

		#endregion

		#region REXConnectionFactory members

		public override void SetApplication(object App)
		{
			m_RobotApp = App as RobotApplication;
		}

		public override void SetSelection(object[] Selection, bool Elements)
		{
			// An info is created if none exists, so the calls below always have one to fill.
			if (m_JointInfo == null)
				m_JointInfo = m_RobotApp.Project.Connections.CreateInfo();
			// With Elements set, the selection holds bar numbers: the node is cleared and the
			// element list replaced. Otherwise Selection[0] is the joint's number, so the array
			// must hold at least one item.
			if (Elements)
			{
				m_JointInfo.Node = 0;
				m_JointInfo.Elements.Clear();
				foreach (object element in Selection)
					m_JointInfo.Elements.AddOne((int)element);
			}
			else
				m_JointInfo.Number = (int)Selection[0];
		}

		public override bool CreateConnectionOnSelection()
		{
			if (m_JointInfo == null)
				return false;
			// Number 0 and IN_STRUCTURE are set before reading, so ReadData sets isFromStructure
			// to true.
			m_JointInfo.Number = 0;
			m_JointInfo.DefType = IRJointConnectionDefType.I_JCDT_IN_STRUCTURE;
			m_JointGusset = m_RobotApp.Project.Connections.Create(IRJointConnectionType.I_JCT_GUSSET_CROSS) as RJointGussetCross;
			return m_JointGusset != null && ReadData();
		}

		public override bool ReadConnectionFromSelection()
		{
			if (m_JointInfo == null)
				return false;
			// The info is fetched again by the number SetSelection stored.
			m_JointInfo = m_RobotApp.Project.Connections.GetInfo(m_JointInfo.Number);
			if (m_JointInfo == null)
				return false;
			m_JointGusset = m_RobotApp.Project.Connections.Get(m_JointInfo.Number) as RJointGussetCross;
			return m_JointGusset != null && ReadData();
		}

		/// <summary>Writes the joint; its number, or null when there is none.</summary>
		public override object Execute()
		{
			if (!WriteData())
				return null;
			// The joint's number is returned boxed as an int.
			return m_JointInfo.Number;
		}

		public override object GetConnectionData()
		{
			// The copy holds only what ActualizeParameters takes: the joint options, the four
			// diagonals and the cut, without the plate or the catalogue lists.
			Data copy = new Data(ThisExtension);
			copy.ActualizeParameters(ThisData);
			return copy;
		}

		public override bool SetConnectionData(object Data)
		{
			Data data = Data as Data;
			if (data == null)
				return false;
			ThisData.ActualizeParameters(data);
			return true;
		}

		public override object[] GetConnectionElements()
		{
			List<object> elements = new List<object>();
			// The guard is checked on every pass, so a null info yields an empty array. Elements
			// are read 1-based.
			for (int i = 1; m_JointInfo != null && i <= m_JointInfo.Elements.Count; i++)
				elements.Add(m_JointInfo.Elements.Get(i));
			return elements.ToArray();
		}

		public override void RemoveConnection()
		{
			// The joint is removed by its info's number. Without an info, nothing happens.
			if (m_JointInfo != null)
				m_RobotApp.Project.Connections.Delete(m_JointInfo.Number);
		}

		public override void Reset()
		{
			// Only the info is cleared. m_JointGusset stays until the next Load or selection read
			// replaces it.
			m_JointInfo = null;
		}

		#endregion
	}
}
