/*
 * Reads one storey's top level, height and name from the Robot project once, at construction. It
 * also keeps a list of secondary columns that starts empty; callers fill it through
 * SecondaryColumns. ReducedForce fetches the storey's reduced forces for a load case and keeps
 * only their FX and FY components. TotalShearOnSecondaryColumns sums, over the listed columns,
 * each column's shear at this storey's level.
 */
using System.Collections.Generic;
using RobotOM;

namespace REX.NTC2008SecondaryElements.Main.NTC2008
{
	class Storey
	{
		private double level;
		private double h;
		private string name;
		private int id;
		private bool selected;
		private List<SecondaryColumn> secondaryColumnList;
		private RobotApplication robotAppl;

		public double Level 
		{
			get { return this.level; }
		}
		public List<SecondaryColumn> SecondaryColumns
		{
			get { return this.secondaryColumnList; }
		}
		public string Name
		{
			get { return this.name; }
		}
		public bool Selected
		{ 
			get{ return this.selected;}
			set{ this.selected = value;}
		}


		public Storey (RobotApplication robot, int storeyId)
		{
			robotAppl = robot;

			IRobotStorey robotStorey = robotAppl.Project.Structure.Storeys.Get(storeyId);

			this.id = storeyId;

			// The top level, not the base, is the height that TotalShearOnSecondaryColumns passes
			// to each column.
			this.level = robotStorey.TopLevel;
			this.h = robotStorey.Height;
			this.name = robotStorey.Name;

			this.secondaryColumnList = new List<SecondaryColumn>();

		}

		//Methods
		
		public Force ReducedForce(int loadCaseIndex)
		{
			RobotStoreyReducedForces storeyReducedForces = robotAppl.Project.Structure.Results.Storeys.ReducedForces(id, loadCaseIndex);

			return new Force(storeyReducedForces.FX, storeyReducedForces.FY);

		}

		public double TotalShearOnSecondaryColumns(int loadCaseIndex)
		{
			// With no columns in the list, the loop never runs and the total is 0.
			double totalShear = 0;
			foreach (SecondaryColumn sc in secondaryColumnList)
			{
				// Each call queries the Robot results again, so the cost grows with the number of
				// listed columns.
				totalShear = totalShear + sc.Shear(this.level, loadCaseIndex);
			}
			return totalShear;
		}

	}

}
