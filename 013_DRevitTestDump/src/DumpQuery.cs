/*
 * Holds the options of one dump query as read by Dumper.ParseXmlQuery: the kind taken from the
 * query's root element name, the unstable-values flag, the run moment and the bar numbers. Options
 * missing from the query keep the defaults below.
 */
using System.Collections.Generic;

namespace DRevitTestDump
{
	public class DumpQuery
	{
		public enum DumpKind
		{
			/// <summary>
			/// none has no case in Dumper.CreateDumper, so a query of that kind only logs a failure
			/// there.
			/// </summary>
			none = 0,
            barCount,
            barReleases,
			allElements,
			allWalls,
			allFloors,
			allBraces,
			allBeams,
			allColumns,
			allFootings,
			allLoads,
			allLevels,
			allConnections,
			allFamilies,
			allFamilySymbols,
			allWallTypes,
			allFloorTypes,
			allMaterials,
			allGrids,
			allViews,
			projectInfo
		};

		public DumpKind Kind { get {return kind;} set {kind = value;} }
        /// <summary>
        /// Used by DumperBarReleases to choose elements by their "RM User Number"; ParseXmlQuery
        /// fills it from the query's barsNumbers attribute ("1 2 5").
        /// </summary>
        public List<int> BarsNumbers { get { return barsNumbers; } set { barsNumbers = value; } }
		public bool UnstableValues { get {return unstableValues;} set {unstableValues = value;} }
		public string RunMoment { get {return runMoment;} set{runMoment = value;} }

		private DumpKind kind = DumpKind.none;
        private List<int> barsNumbers = new List<int>();
		private bool unstableValues = false;
		private string runMoment = "";
	}
}
