using System;
using RobotOM;

namespace REX.NTC2008SecondaryElements.Main.NTC2008
{
	class SecondaryColumn
	{
		private int elementIndex;
		private RobotApplication robotAppl;

		//Properties

		public int ElementIndex
		{
			get { return this.elementIndex; }
		}

		//Constructor

		public SecondaryColumn(RobotApplication robot, int elementId)
		{
			this.robotAppl = robot;
			this.elementIndex = elementId;
		}
		/// <summary>
		/// The copy shares the same Robot application reference.
		/// </summary>
		public SecondaryColumn(SecondaryColumn secondaryColumn)
		{
			this.elementIndex = secondaryColumn.elementIndex;
			this.robotAppl = secondaryColumn.robotAppl;
		}

		//Methods

		public double Shear (double storeyLevel, int loadCaseId)
		{
			// Returns the magnitude of the bar's FZ and FY forces at the given height for the load
			// case.
			IRobotCase loadCase = robotAppl.Project.Structure.Cases.GetAll().Get(loadCaseId);

			RobotBarForceServer robotBarForces = (RobotBarForceServer) robotAppl.Project.Structure.Results.Bars.Forces;

			// Calcolo del `valore del rapporto (aNodo - pila) / (aNodo-aAsta) che definisce il punto sull'asta dove si sta misurando lo sforzo
			IRobotBar bar = (IRobotBar) robotAppl.Project.Structure.Bars.Get(elementIndex);

			int nodeStartIndex = bar.StartNode;
			int nodeEndIndex = bar.EndNode;

			IRobotNode nodeStart = (IRobotNode) robotAppl.Project.Structure.Nodes.Get(nodeStartIndex);
			IRobotNode nodeEnd = (IRobotNode) robotAppl.Project.Structure.Nodes.Get(nodeEndIndex);

			double zStart = nodeStart.Z;
			double zEnd = nodeEnd.Z;

			// The ratio is the fraction of the height span measured from the start node, where the
			// host measures the position along the bar from. For example, with nodes at 0 and 3 and
			// a level of 1, the ratio is 1/3, or 2/3 when the bar starts at the top.
			double ratio = 0;

			// Levels below the bar's height span, and levels on or below a horizontal bar, fall
			// back to ratio 0. A level above it (a storey top within the level tolerance) is read
			// at the upper node.
			if (storeyLevel <= zStart && storeyLevel <= zEnd) 
			{
				ratio = 0;
			}
			else if (storeyLevel > zStart && storeyLevel > zEnd)
			{
				ratio = zStart < zEnd ? 1 : 0;
			}
			else if (zStart < zEnd) 
			{
				ratio = Math.Abs((storeyLevel - zStart) / (zEnd - zStart));
			}
			else if (zStart != zEnd)
			{
				ratio = Math.Abs((zStart - storeyLevel) / (zStart - zEnd));
			}

			// calcolo del valore degli sforzi nel punto precedentemente elaborato

			IRobotBarForceData barForce = (IRobotBarForceData) robotBarForces.Value(elementIndex, loadCaseId, ratio);

			RobotBar secondaryColumn = (RobotBar) robotAppl.Project.Structure.Bars.Get(this.elementIndex);

			//caso di pilastro quasi verticale

			return (new Force(barForce.FZ, barForce.FY)).Module;

		}

	}
}
