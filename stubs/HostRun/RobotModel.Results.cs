// Part of HostRun, the example that plays the host's part: the model lines for the analysis host's load
// cases, storeys and analysis results (RobotOM stand-in, RobotResults.cs). Forces in N, lengths in m.
//   case <number> "<name>" Nature=<IRobotCaseNature>
//   storey "<name>" Level=<floor level> Height=<height>          numbered from 1 in file order
//   forces <bar> <case> FX=<at start>,<at end> FY=.. FZ=.. [MX=.. MY=.. MZ=..]   the bar's internal forces
//   storeyforces <storey> <case> FX=.. FY=.. [FZ=..]              the storey's reduced forces
//   displacements <node> <case> UX=.. UY=.. UZ=.. [RX=.. RY=.. RZ=..]   the node's displacements (m, rad)
using System;
using System.Globalization;
using System.Linq;
using RobotOM;

namespace HostRun
{
	public partial class RobotModel
	{
		private void ApplyResults(string[] words)
		{
			RobotStructure structure = Project.Structure;
			switch (words[0])
			{
				case "case":
					RobotSimpleCase loadCase = new RobotSimpleCase { Number = int.Parse(words[1]), Name = words[2] };
					Assign(loadCase, words.Skip(3));
					structure.Cases.Add(loadCase);
					break;
				case "storey":
					RobotStorey storey = new RobotStorey { Name = words[1] };
					Assign(storey, words.Skip(2));
					structure.Storeys.Add(storey);
					break;
				case "forces":
					RobotBarForceData atStart = new RobotBarForceData(), atEnd = new RobotBarForceData();
					foreach (string assignment in words.Skip(3))
					{
						string name = assignment.Substring(0, assignment.IndexOf('='));
						string[] values = assignment.Substring(name.Length + 1).Split(',');
						if (values.Length != 2)
							throw new FormatException("forces take a value at the start and one at the end: " + assignment);
						Assign(atStart, new[] { name + "=" + values[0] });
						Assign(atEnd, new[] { name + "=" + values[1] });
					}
					structure.Results.Bars.Forces.Set(int.Parse(words[1]), int.Parse(words[2]), atStart, atEnd);
					break;
				case "storeyforces":
					RobotStoreyReducedForces reduced = new RobotStoreyReducedForces();
					Assign(reduced, words.Skip(3));
					structure.Results.Storeys.Set(int.Parse(words[1]), int.Parse(words[2]), reduced);
					break;
				case "displacements":
					RobotDisplacementData displacement = new RobotDisplacementData();
					Assign(displacement, words.Skip(3));
					structure.Results.Nodes.Displacements.Set(int.Parse(words[1]), int.Parse(words[2]), displacement);
					break;
			}
		}
	}
}
