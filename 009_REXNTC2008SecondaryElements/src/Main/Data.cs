using System.Collections.Generic;
using System.IO;
using Autodesk.REX.Framework;
using REX.Common;
using REX.NTC2008SecondaryElements.Main.NTC2008;
using RobotOM;

namespace REX.NTC2008SecondaryElements.Main
{
	/// <summary>
	/// The check's data: the analysis host's storeys and seismic load cases (each with its selection),
	/// the secondary elements, the limits in percent and the structure the check runs on. The limits
	/// are what the framework keeps between runs.
	/// </summary>
	public class Data : REXData
	{
		internal List<Storey> ExistingStoreys = new List<Storey>();
		public List<SeismicLoadCase> ExistingSeismicLoadCases = new List<SeismicLoadCase>();
		internal Structure CurrentStructure;
		public SecondaryElementsList secElementsList;

		/// <summary>The largest share (percent) of a storey's shear the secondary columns may take.</summary>
		public double MaxShearStorey;
		/// <summary>The largest share (percent) of a storey's shear one secondary column may take.</summary>
		public double MaxShearForElement;

		/// <summary>True while the results shown belong to the present list and selection.</summary>
		public bool ResultsUpdated;
		/// <summary>True once the list of secondary elements was changed.</summary>
		public bool listModified;

		public Data(REXExtension Ext)
			: base(Ext)
		{
			RobotApplication robot = (RobotApplication)Ext.Robot.RobotApplication;
			CurrentStructure = new Structure(robot);
			secElementsList = new SecondaryElementsList(robot);
			if (robot != null)
			{
				// Storeys and cases are numbered from 1 in the host; every one starts selected.
				for (int i = 1; i <= robot.Project.Structure.Storeys.Count; i++)
				{
					Storey storey = new Storey(robot, i);
					storey.Selected = true;
					ExistingStoreys.Add(storey);
				}
				RobotCollection<IRobotCase> cases = robot.Project.Structure.Cases.GetAll();
				for (int i = 1; i <= cases.Count; i++)
				{
					IRobotCase loadCase = cases.Get(i);
					if (loadCase.Nature == IRobotCaseNature.I_CN_SEISMIC)
						ExistingSeismicLoadCases.Add(new SeismicLoadCase(loadCase.Number, loadCase.Name));
				}
			}
			SetDefaults();
		}

		protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
		{
			MaxShearStorey = 15;
			MaxShearForElement = 15;
		}

		protected override bool OnSave(ref BinaryWriter Data)
		{
			Data.Write(MaxShearStorey);
			Data.Write(MaxShearForElement);
			return true;
		}

		protected override bool OnLoad(ref BinaryReader Data)
		{
			MaxShearStorey = Data.ReadDouble();
			MaxShearForElement = Data.ReadDouble();
			return true;
		}
	}
}
