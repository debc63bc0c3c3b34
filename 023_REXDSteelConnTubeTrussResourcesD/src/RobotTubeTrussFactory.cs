/*
 * Moves a tube-truss joint between the analysis host's project and the module's Data. LoadDB
 * fetches the steel materials, which ReadData then hands to Data. Load looks up the joint by
 * number, and ReadData copies its sections, angles, gaps, plates, welds and stiffeners into Data;
 * this runs on OnCreate, ReadConnectionFromSelection and Reset. OnRun and Execute copy the edited
 * values back with WriteData, which ends in SetToRobot. All of these share m_Joint and
 * m_JointInfo, which Load fills, so ReadData and WriteData return false until Load has found a
 * tube-truss joint.
 */
using System.Collections.Generic;
using Autodesk.REX.Framework;
using RobotOM;
using REX.Common;
using REX.Common.Robot.Tools;
using REX.Common.Steel.Connections;

namespace REX.DSteelConnTubeTruss
{
	/// <summary>
	/// Connects the tube-truss data to the joint held in the analysis host's project: it reads the open
	/// joint (members, angles, gaps, brackets, plates, stiffeners, welds) into Data and writes it back
	/// with SetToRobot.
	/// </summary>
	public class RobotTubeTrussFactory : REXConnectionBaseFactory<Data, Extension>
	{
		/// <summary>
		/// Set from the extension's host at construction and replaceable through SetApplication;
		/// every project access goes through it.
		/// </summary>
		private RobotApplication m_RobotApp;
		/// <summary>
		/// Null until Load finds a tube-truss joint, and again after RemoveConnection.
		/// </summary>
		private RJointTubeTruss m_Joint;
		/// <summary>
		/// Gives the joint's node (for section reads), definition type, number and element list.
		/// </summary>
		private RJointConnectionInfo m_JointInfo;
		/// <summary>
		/// Passed to the project's Connections.GetInfo and Get; it stays -1 until SetSelection
		/// supplies a number.
		/// </summary>
		private int m_Number = -1;
		/// <summary>
		/// Empty until LoadDB fills it, so Data receives an empty list if ReadData runs first.
		/// </summary>
		private string[] m_AvailableMaterials = new string[0];

		/// <summary>
		/// The host stores flags as integers: the writers put 1 or 0, while the readers treat any
		/// value above 0 as set.
		/// </summary>
		private const int TRUE = 1;
		private const int FALSE = 0;

		public RobotTubeTrussFactory(REXExtension Extension)
			: base(Extension)
		{
			m_RobotApp = Extension.Robot.RobotApplication as RobotApplication;
		}

		/// <summary>The project's steel materials.</summary>
		public string[] AvailableMaterials
		{
			get { return m_AvailableMaterials; }
		}

		public RJointTubeTruss Joint
		{
			get { return m_Joint; }
		}

		/// <summary>
		/// The tube-truss code of the host's joint code: the Polish steel code PN-90/B-03200, or one of
		/// the Eurocode 3 versions (general, Spanish, French, Swedish, Polish); NONE for any other.
		/// </summary>
		public static Data.JointCodeNumber TubeCode(JointCodeNumber code, string name)
		{
			// Example: EN1993_1_8 with a code name starting "NF " gives EURO2004_FRA, while a null
			// name or another prefix gives the general EURO2004.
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
				case JointCodeNumber.JointCodeUNE_EN_1993_2006_05:
					return Data.JointCodeNumber.EURO2004_ESP;
				case JointCodeNumber.EN1993_1_8:
				case JointCodeNumber.EN1993_1_8_NA:
					// Only the code name separates the French and Swedish annexes from the general
					// Eurocode, and the prefix test is case-sensitive.
					if (name != null && name.StartsWith("NF "))
						return Data.JointCodeNumber.EURO2004_FRA;
					if (name != null && name.StartsWith("SS "))
						return Data.JointCodeNumber.EURO2004_SWE;
					return Data.JointCodeNumber.EURO2004;
				default:
					return Data.JointCodeNumber.NONE;
			}
		}

		#region Robot access

		/// <summary>
		/// Reads the joint (m_Number; -1: the open one) and the code; false when it is no tube-truss joint.
		/// </summary>
		private bool Load()
		{
			// Cleared first so that a failed lookup cannot leave the previous joint in place.
			m_Joint = null;
			m_JointInfo = m_RobotApp.Project.Connections.GetInfo(m_Number);
			if (m_JointInfo == null)
				return false;
			// A connection of another kind casts to null here, which is what makes OnCreate report
			// the wrong-type error.
			m_Joint = m_RobotApp.Project.Connections.Get(m_Number) as RJointTubeTruss;
			return m_Joint != null;
		}

		private bool ReadData()
		{
			Data data = ThisData;
			REXUnits units = ThisExtension.Units;
			if (m_Joint == null)
				return false;

			// The name is stored because TubeCode needs it to tell the Eurocode annexes apart.
			data.CodeName = m_RobotApp.Project.Preferences.GetActiveCode(IRobotCodeType.I_CT_STEEL_CONNECTIONS);
			data.global.code = TubeCode((JointCodeNumber)m_RobotApp.Project.Preferences.GetActiveCodeNumber(IRobotCodeType.I_CT_STEEL_CONNECTIONS), data.CodeName);
			// The type is converted by its integer value, so Data.TubeType and the host's type
			// enum must keep the same numbering.
			data.global.tubeType = (Data.TubeType)(int)m_Joint.JointType;
			data.global.availableMaterials = m_AvailableMaterials;

			IRJointConnectionDefType def = m_JointInfo.DefType;
			// Sections are read at the joint's node, in the extension's units and the joint's
			// definition type.
			RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_Joint.Chord, ref data.flange.section, m_RobotApp, units, def);
			RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_Joint.Post, ref data.post.section, m_RobotApp, units, def);
			ReadDiagonal(data.diagLeft, m_Joint.DiagonalLeft, units, def);
			ReadDiagonal(data.diagRight, m_Joint.DiagonalRight, units, def);
			ReadDiagonal(data.diagLeftLower, m_Joint.DiagonalLeftLower, units, def);
			data.flange.barNumber = m_Joint.Chord.BarNumber;
			data.post.barNumber = m_Joint.Post.BarNumber;
			data.e0 = m_Joint.Eccentricity;

			ReadPlate(data.brackets.bracketH, m_Joint.BracketHorizontal);
			ReadPlate(data.brackets.bracketV, m_Joint.BracketVertical);
			ReadPlate(data.transversePlate, m_Joint.TransversePlate);
			ReadPlate(data.tranPlateDiagLeftPost, m_Joint.TransversePlateLeft);

			data.brackets.ab = m_Joint.WeldBrackets;
			data.thWeldsStiffs = m_Joint.WeldStiffeners;
			data.thWeldsTranPlate = m_Joint.WeldTransversePlate;
			data.thWeldsTranPlateLeft = m_Joint.WeldTransversePlateLeft;
			data.thStiffs = m_Joint.StiffenersThickness;
			// A stiffener counts as present for any positive stored value.
			data.isStiffWebChordDiagLeft = m_Joint.StiffenerDiagonalLeft > 0;
			data.isStiffWebChordDiagRight = m_Joint.StiffenerDiagonalRight > 0;
			data.isStiffWebChordPost = m_Joint.StiffenerPost > 0;
			return true;
		}

		/// <summary>
		/// Needs m_JointInfo from Load for the node; it copies the profile's section and bar number
		/// and the host's angle and gap into one Data.Diagonal.
		/// </summary>
		private void ReadDiagonal(Data.Diagonal diag, RJointTubeTrussDiagonal joint, REXUnits units, IRJointConnectionDefType def)
		{
			RobotDataManagers.ReadSectionData(m_JointInfo.Node, joint.Profile, ref diag.bar.section, m_RobotApp, units, def);
			diag.barNumber = joint.Profile.BarNumber;
			diag.alpha = joint.Angle;
			diag.g = joint.Gap;
		}

		private static void ReadPlate(Data.Plate plate, RJointTubeTrussPlate joint)
		{
			plate.exist = joint.Exist > 0;
			plate.length = joint.Length;
			plate.height = joint.Height;
			plate.thick = joint.Thickness;
			plate.materialName = joint.Material;
		}

		/// <summary>
		/// Mirrors ReadPlate field by field, with exist becoming 1 or 0.
		/// </summary>
		private static void WritePlate(Data.Plate plate, RJointTubeTrussPlate joint)
		{
			joint.Exist = plate.exist ? TRUE : FALSE;
			joint.Length = plate.length;
			joint.Height = plate.height;
			joint.Thickness = plate.thick;
			joint.Material = plate.materialName;
		}

		/// <summary>
		/// Copies the data into the joint and writes it into the project.
		/// </summary>
		private bool WriteData()
		{
			Data data = ThisData;
			if (m_Joint == null)
				return false;

			// Sections and bar numbers are not written back; only the type, eccentricity, angles,
			// gaps, plates, welds and stiffeners go to the host.
			m_Joint.JointType = (IRJointTubeTrussType)(int)data.global.tubeType;
			m_Joint.Eccentricity = data.e0;
			m_Joint.DiagonalLeft.Angle = data.diagLeft.alpha;
			m_Joint.DiagonalLeft.Gap = data.diagLeft.g;
			m_Joint.DiagonalRight.Angle = data.diagRight.alpha;
			m_Joint.DiagonalRight.Gap = data.diagRight.g;
			m_Joint.DiagonalLeftLower.Angle = data.diagLeftLower.alpha;
			m_Joint.DiagonalLeftLower.Gap = data.diagLeftLower.g;

			WritePlate(data.brackets.bracketH, m_Joint.BracketHorizontal);
			WritePlate(data.brackets.bracketV, m_Joint.BracketVertical);
			WritePlate(data.transversePlate, m_Joint.TransversePlate);
			WritePlate(data.tranPlateDiagLeftPost, m_Joint.TransversePlateLeft);

			m_Joint.WeldBrackets = data.brackets.ab;
			m_Joint.WeldStiffeners = data.thWeldsStiffs;
			m_Joint.WeldTransversePlate = data.thWeldsTranPlate;
			m_Joint.WeldTransversePlateLeft = data.thWeldsTranPlateLeft;
			m_Joint.StiffenersThickness = data.thStiffs;
			m_Joint.StiffenerDiagonalLeft = data.isStiffWebChordDiagLeft ? TRUE : FALSE;
			m_Joint.StiffenerDiagonalRight = data.isStiffWebChordDiagRight ? TRUE : FALSE;
			m_Joint.StiffenerPost = data.isStiffWebChordPost ? TRUE : FALSE;

			// Comes last so that the stored joint holds every value set above.
			m_Joint.SetToRobot(m_JointInfo);
			return true;
		}

		#endregion

		#region Framework calls

		public override void LoadDB()
		{
			// Data gets the same array, as ReadData later gives it again.
			RobotDataManagers.LoadSteelMaterials(ref m_AvailableMaterials, m_RobotApp);
			ThisData.global.availableMaterials = m_AvailableMaterials;
		}

		/// <summary>
		/// Reads the open joint; when it is no tube-truss joint, the module's message and the start stops.
		/// </summary>
		public override void OnCreate()
		{
			// ReadData runs only when Load has found a tube-truss joint; either failure raises the
			// critical error and marks creation as failed.
			if (!Load() || !ReadData())
			{
				ThisMainExtension.GenerateError(Resources.Strings.Texts.ErrorSelectType, REXErrorLevel.CRITICAL);
				ThisExtension.SetCreateFail();
			}
		}

		public override void OnRun()
		{
			// The result is dropped here, whereas Execute returns it to its caller.
			WriteData();
		}

		public override JointCodeNumber GetCodeNumber()
		{
			// Read fresh on each call from the same preference that ReadData uses for
			// data.global.code.
			return (JointCodeNumber)m_RobotApp.Project.Preferences.GetActiveCodeNumber(IRobotCodeType.I_CT_STEEL_CONNECTIONS);
		}

		#endregion

		#region Calls of other tools

		public override void SetApplication(object App)
		{
			m_RobotApp = App as RobotApplication;
		}

		/// <summary>
		/// A joint by number (Elements false); bars are not taken: the joint is made in the host.
		/// </summary>
		public override void SetSelection(object[] Selection, bool Elements)
		{
			// Only the first item is used, and it must convert to an int; an element selection or
			// an empty one keeps the previous number.
			if (!Elements && Selection != null && Selection.Length > 0)
				m_Number = System.Convert.ToInt32(Selection[0]);
		}

		public override bool CreateConnectionOnSelection()
		{
			return false;
		}

		public override bool ReadConnectionFromSelection()
		{
			// Same path as OnCreate, but a failure only returns false without raising an error.
			return Load() && ReadData();
		}

		public override object Execute()
		{
			return WriteData();
		}

		public override object GetConnectionData()
		{
			return ThisData;
		}

		public override bool SetConnectionData(object Data)
		{
			// Anything but a Data gives false; otherwise it goes to ThisData.ActualizeParameters,
			// and the ThisData object itself is kept.
			Data data = Data as Data;
			if (data == null)
				return false;
			ThisData.ActualizeParameters(data);
			return true;
		}

		public override object[] GetConnectionElements()
		{
			List<object> bars = new List<object>();
			// The elements collection is indexed from 1 to Count; without a joint info the result
			// is an empty array.
			if (m_JointInfo != null)
				for (int i = 1; i <= m_JointInfo.Elements.Count; i++)
					bars.Add(m_JointInfo.Elements.Get(i));
			return bars.ToArray();
		}

		public override void RemoveConnection()
		{
			// Deletes by the number the joint info holds, then clears both fields so ReadData and
			// WriteData return false until the next Load.
			if (m_JointInfo != null)
				m_RobotApp.Project.Connections.Delete(m_JointInfo.Number);
			m_Joint = null;
			m_JointInfo = null;
		}

		public override void Reset()
		{
			// When the joint can no longer be found, Data keeps its current values.
			if (Load())
				ReadData();
		}

		#endregion
	}
}
