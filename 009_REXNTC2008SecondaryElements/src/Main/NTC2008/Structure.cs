using System;
using System.Collections.Generic;
using REX.NTC2008SecondaryElements.Resources.Strings;
using RobotOM;

namespace REX.NTC2008SecondaryElements.Main.NTC2008
{
	/// <summary>
	/// The structure the check runs on: for each selected storey and seismic case, the share of the
	/// storey's shear each secondary column takes at the storey's top level, and the share they take
	/// together.
	/// </summary>
	class Structure
	{
		private readonly RobotApplication robotAppl;

		/// <summary>Levels closer than this are the same level (the rounding the module's edit boxes use):
		/// a storey at 6.4 + 3.2 = 9.600000000000001 still holds the columns ending at 9.6.</summary>
		private const double LevelTolerance = 1E-08;

		public Structure(RobotApplication robot)
		{
			robotAppl = robot;
			ResultsForColumns = new List<RowElementResults>();
			ResultsForStoreis = new List<RowElementResults>();
		}

		/// <summary>A row per secondary column, storey and case.</summary>
		public List<RowElementResults> ResultsForColumns { get; private set; }

		/// <summary>A row per storey and case: all the storey's secondary columns together.</summary>
		public List<RowElementResults> ResultsForStoreis { get; private set; }

		/// <summary>
		/// Fills the results for the selected storeys and cases. A storey's secondary columns are the
		/// secondary elements that reach from below its top level up to it or past it; the percentages
		/// are of the storey's reduced shear, and where that is nil while the columns carry shear, the
		/// columns take all of it (Texts.TextAllShear).
		/// </summary>
		public void CheckAllSecondaryElements(List<Storey> storeys, List<SeismicLoadCase> loadCases, SecondaryElementsList secondaryElements)
		{
			foreach (Storey storey in storeys)
			{
				if (!storey.Selected)
					continue;
				storey.SecondaryColumns.Clear();
				foreach (SecondaryElement element in secondaryElements)
				{
					if (Spans(element.elementNumber, storey.Level))
						storey.SecondaryColumns.Add(new SecondaryColumn(robotAppl, element.elementNumber));
				}
				foreach (SeismicLoadCase loadCase in loadCases)
				{
					if (!loadCase.Selected)
						continue;
					double storeyShear = storey.ReducedForce(loadCase.Number).Module;
					foreach (SecondaryColumn column in storey.SecondaryColumns)
					{
						double shear = column.Shear(storey.Level, loadCase.Number);
						ResultsForColumns.Add(Row(column.ElementIndex, storey, loadCase, shear, storeyShear));
					}
					ResultsForStoreis.Add(Row(0, storey, loadCase, storey.TotalShearOnSecondaryColumns(loadCase.Number), storeyShear));
				}
			}
		}

		/// <summary>
		/// The percentage is written in the user's number format, as the results page reads it.
		/// </summary>
		private static RowElementResults Row(int element, Storey storey, SeismicLoadCase loadCase, double shear, double storeyShear)
		{
			RowElementResults row = new RowElementResults();
			row.elementNumber = element;
			row.storeyName = storey.Name;
			row.loadCaseName = loadCase.Name;
			row.shear = shear;
			if (storeyShear > 0)
				row.percentage = (shear / storeyShear * 100.0).ToString("R");
			else
				row.percentage = shear > 0 ? Texts.TextAllShear : 0.0.ToString("R");
			return row;
		}

		private bool Spans(int barNumber, double level)
		{
			IRobotBar bar = (IRobotBar)robotAppl.Project.Structure.Bars.Get(barNumber);
			double zStart = ((IRobotNode)robotAppl.Project.Structure.Nodes.Get(bar.StartNode)).Z;
			double zEnd = ((IRobotNode)robotAppl.Project.Structure.Nodes.Get(bar.EndNode)).Z;
			return Math.Min(zStart, zEnd) < level - LevelTolerance && level <= Math.Max(zStart, zEnd) + LevelTolerance;
		}
	}
}
