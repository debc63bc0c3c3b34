using System.Collections.Generic;
using System.IO;
using Autodesk.REX.Framework;
using DM2008Steel;
using DM2008Steel.DM2008SteelElement;
using REX.Common;
using RobotOM;

namespace REX.DM2008SteelMembersCodeParameters
{
	/// <summary>
	/// The module's data: the analysis host's project, its seismic steel members (defined by the
	/// members definition and kept in the project), the members each page lists, and the β values the
	/// pages apply. The β values are what the framework keeps between runs.
	/// </summary>
	public class Data : REXData
	{
		public RobotApplication robotApp;
		public DM2008RobotSchema schema;
		public ParametersManager ParametersManager;
		public SteelElementList steelElementList;

		public List<SteelElement> concentricBracingsTube = new List<SteelElement>();
		public List<SteelElement> concentricBracingBuckling = new List<SteelElement>();
		public List<SteelElement> concentricBracingElementBuckling = new List<SteelElement>();
		public List<SteelElement> eccentricBracingElementBuckling = new List<SteelElement>();
		public List<SteelElement> eccentricBracingsLinks = new List<SteelElement>();
		public List<SteelElement> mrfColumns = new List<SteelElement>();

		public double ConcentricBracingElementBetaY;
		public double ConcentricBracingElementBetaZ;
		public double EccentricBracingElementBetaY;
		public double EccentricBracingElementBetaZ;
		public double MRFColumnBetaY;
		public double MRFColumnBetaZ;

		public Data(REXExtension Ext)
			: base(Ext)
		{
			robotApp = (RobotApplication)Ext.Robot.RobotApplication;
			schema = new DM2008RobotSchema(robotApp);
			ParametersManager = new ParametersManager(robotApp);
			steelElementList = new SteelElementList(robotApp, null);
			SetDefaults();
		}

		/// <summary>The index of the bar's member in the list; -1 when the bar is not in it.</summary>
		public int GetElementIndex(List<SteelElement> elements, int barNumber)
		{
			return elements.FindIndex(e => e.elementNumber == barNumber);
		}

		protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
		{
			ConcentricBracingElementBetaY = 1;
			ConcentricBracingElementBetaZ = 1;
			EccentricBracingElementBetaY = 1;
			EccentricBracingElementBetaZ = 1;
			MRFColumnBetaY = 1;
			MRFColumnBetaZ = 1;
		}

		protected override bool OnSave(ref BinaryWriter Data)
		{
			Data.Write(ConcentricBracingElementBetaY);
			Data.Write(ConcentricBracingElementBetaZ);
			Data.Write(EccentricBracingElementBetaY);
			Data.Write(EccentricBracingElementBetaZ);
			Data.Write(MRFColumnBetaY);
			Data.Write(MRFColumnBetaZ);
			return true;
		}

		protected override bool OnLoad(ref BinaryReader Data)
		{
			ConcentricBracingElementBetaY = Data.ReadDouble();
			ConcentricBracingElementBetaZ = Data.ReadDouble();
			EccentricBracingElementBetaY = Data.ReadDouble();
			EccentricBracingElementBetaZ = Data.ReadDouble();
			MRFColumnBetaY = Data.ReadDouble();
			MRFColumnBetaZ = Data.ReadDouble();
			return true;
		}
	}
}
