// Part of HostRun: the analysis host's RC beam and RC footing in a model file, and the print of the bars they carry.
//   version <host version>                          the host's version ("24.7.0.3700")
//   rcbeam <id> "<name>" b=.. h=.. cover=.. long=<steel> trans=<steel> bars=<bar database file, beside the model>
//   rcspan length=<clear span> left=<support width> right=<support width>   spans in order (a rectangular section)
//   rcbar <IRCBarType> <IRCBarSubType> shape=<code> d=.. steel=<name> diry=x,y,z dirz=x,y,z segments=<length>,<angle>,<bend>;..
//         at=x,y,z;.. spans=<span>,..   a bar drawn freely on the RC beam (not the module's): its segments, one point and span a copy
//   rcfoot <id> "<name>" shape=rectangular|trapezoidal type=rectangular|complicated pier=infmt|rmt|custompr
//          length=.. width=.. bandng=.. bandhg=.. bandlg=.. height=.. exlen=.. exwd=.. exlenn=.. exwdn=.. exlenh=.. exwdh=..
//          cover=<nominal> piercover=<nominal pier cover> long=<steel> trans=<steel> bars=<bar database file> [elements=1] [rotation=0]
//       the RC footing open in the RC module: its dimensions by the host's names (a dimension left out is 0), printed
//       back the same way with the bars it carries
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using RobotOM;

namespace HostRun
{
	public partial class RobotModel
	{
		/// <summary>The folder of the model file being read (bar databases are beside it).</summary>
		public static string Folder = "";

		private bool ApplyConcrete(string[] words)
		{
			Dictionary<string, string> v = words.Skip(1).Where(w => w.Contains("=")).ToDictionary(w => w.Substring(0, w.IndexOf('=')), w => w.Substring(w.IndexOf('=') + 1).Trim('"'));
			switch (words[0])
			{
				case "version":
					Application.Version = words[1];
					return true;
				case "rcbeam":
					bbm.RCBeam beam = new bbm.RCBeam { UniqueId = int.Parse(words[1]), Name = words[2].Trim('"'), NumberOfElements = 1 };
					beam.CalculationOptions.CoverBottom = Num(v["cover"]);
					beam.Steel.set_SelectedName(IRConcrSteelType.I_RCBST_LONGMAT, v["long"]);
					beam.Steel.set_SelectedName(IRConcrSteelType.I_RCBST_TRANSMAT, v["trans"]);
					beam.Steel.BarsDatabasePath = Path.Combine(Folder, v["bars"]);
					concreteDims = new double[] { Num(v["b"]), Num(v["h"]) };
					Application.CurrentConcreteBeam = beam;
					return true;
				case "rcfoot":
					bsf.RCFoot foot = new bsf.RCFoot { UniqueId = int.Parse(words[1]), Name = words[2], NumberOfElements = v.ContainsKey("elements") ? int.Parse(v["elements"]) : 1, FootRotation = v.ContainsKey("rotation") ? Num(v["rotation"]) : 0 };
					foot.Geometry.Shape = (IRConcrFootingShapeType)Enum.Parse(typeof(IRConcrFootingShapeType), "I_CFST_" + v["shape"].ToUpperInvariant());
					foot.Geometry.Type = (IRConcrFootingType)Enum.Parse(typeof(IRConcrFootingType), "I_CFT_" + (v.ContainsKey("type") ? v["type"] : "rectangular").ToUpperInvariant());
					foot.Geometry.PierType = (IRConcrFootingPierType)Enum.Parse(typeof(IRConcrFootingPierType), "I_CFPT_" + v["pier"].ToUpperInvariant());
					foreach (IRConcrFootingDimType dim in Enum.GetValues(typeof(IRConcrFootingDimType)))
						if (v.ContainsKey(DimName(dim)))
							foot.Geometry.SetDim(dim, Num(v[DimName(dim)]));
					foot.CalculationOptions.NominalCover = Num(v["cover"]);
					foot.CalculationOptions.NominalPierCover = Num(v["piercover"]);
					foot.Steel.set_SelectedName(IRConcrSteelType.I_RCBST_LONGMAT, v["long"]);
					foot.Steel.set_SelectedName(IRConcrSteelType.I_RCBST_TRANSMAT, v["trans"]);
					foot.Steel.BarsDatabasePath = Path.Combine(Folder, v["bars"]);
					Application.CurrentConcreteFooting = foot;
					return true;
				case "rcbar":
					butl.RCBar bar = new butl.RCBar { Type = (butl.IRCBarType)Enum.Parse(typeof(butl.IRCBarType), words[1]), SubType = (butl.IRCBarSubType)Enum.Parse(typeof(butl.IRCBarSubType), words[2]),
						ShapeCode = v["shape"], Diameter = Num(v["d"]), Steel = v["steel"], DirY = Nums(v["diry"]), DirZ = Nums(v["dirz"]) };
					bar.Segments.AddRange(v["segments"].Split(';').Select(Nums));
					bar.Points.AddRange(v["at"].Split(';').Select(Nums));
					bar.Spans.AddRange(v["spans"].Split(',').Select(short.Parse));
					bar.Count = bar.Points.Count;
					Application.CurrentConcreteBeam.Reinforcement.Bars.Add(bar);
					return true;
				case "rcspan":
					bbm.RCBeamGeometry g = Application.CurrentConcreteBeam.Geometry;
					bbm.RCBeamSupport left = g.Spans.Count > 0 ? (bbm.RCBeamSupport)g.Spans[g.Spans.Count - 1].RightSupport : new bbm.RCBeamSupport { Width = Num(v["left"]) };
					bbm.RCBeamSpan span = new bbm.RCBeamSpan(left, new bbm.RCBeamSupport { Width = Num(v["right"]) }) { Length = Num(v["length"]) };
					bbm.RCBeamSegment segment = new bbm.RCBeamSegment { SectionType = IRConcrBeamSectionType.I_RCBSECTION_RECTANGLE };
					segment.set_Dim(IRConcrBeamSectionDimType.I_RCBDT_b, concreteDims[0]);
					segment.set_Dim(IRConcrBeamSectionDimType.I_RCBDT_h, concreteDims[1]);
					span.Segments.Add(segment);
					g.Spans.Add(span);
					return true;
			}
			return false;
		}

		private double[] concreteDims = new double[2];

		/// <summary>The first name the enum declares for the value (later names are other spellings of it).</summary>
		private static string Name(Enum value)
		{
			return value.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
				.First(f => Equals(f.GetValue(null), value)).Name;
		}

		private static double Num(string s) { return double.Parse(s, CultureInfo.InvariantCulture); }

		private static double[] Nums(string s) { return s.Split(',').Select(Num).ToArray(); }

		private static string DimName(IRConcrFootingDimType dim) { return dim.ToString().Substring("I_CFDT_".Length).ToLowerInvariant(); }

		/// <summary>The current RC footing as a model line (none without one).</summary>
		private IEnumerable<string> DescribeConcrete()
		{
			bsf.RCFoot foot = Application.CurrentConcreteFooting;
			if (foot == null)
				yield break;
			yield return string.Format(CultureInfo.InvariantCulture, "rcfoot {0} \"{1}\" shape={2} type={3} pier={4} {5} cover={6} piercover={7} long={8} trans={9} bars={10} elements={11} rotation={12}",
				foot.UniqueId, foot.Name, foot.Geometry.Shape.ToString().Substring(7).ToLowerInvariant(), foot.Geometry.Type.ToString().Substring(6).ToLowerInvariant(),
				foot.Geometry.PierType.ToString().Substring(7).ToLowerInvariant(),
				string.Join(" ", Enum.GetValues(typeof(IRConcrFootingDimType)).Cast<IRConcrFootingDimType>().Select(d => DimName(d) + "=" + Text(foot.Geometry.GetDim(d)))),
				Text(foot.CalculationOptions.NominalCover), Text(foot.CalculationOptions.NominalPierCover),
				foot.Steel.get_SelectedName(IRConcrSteelType.I_RCBST_LONGMAT), foot.Steel.get_SelectedName(IRConcrSteelType.I_RCBST_TRANSMAT),
				Path.GetFileName(foot.Steel.BarsDatabasePath ?? ""), foot.NumberOfElements, Text(foot.FootRotation));
		}

		/// <summary>The bars the current RC footing carries: one line a bar.</summary>
		private void PrintFootingBars(TextWriter output)
		{
			bsf.RCFoot foot = Application.CurrentConcreteFooting;
			if (foot == null)
				return;
			output.WriteLine("rcfoot " + foot.UniqueId + " bars: " + foot.Reinforcement.Bars.Count + (foot.Reinforcement.IsFrozen ? " (frozen)" : ""));
			PrintBars(output, foot.Reinforcement);
		}

		/// <summary>The bars the current RC beam carries: one line a bar.</summary>
		public void PrintConcreteBars(TextWriter output)
		{
			bbm.RCBeam beam = Application.CurrentConcreteBeam;
			if (beam == null)
				return;
			output.WriteLine("rcbeam " + beam.UniqueId + " bars: " + beam.Reinforcement.Bars.Count);
			PrintBars(output, beam.Reinforcement);
		}

		private static void PrintBars(TextWriter output, butl.RCReinforcement reinforcement)
		{
			foreach (butl.RCBar bar in reinforcement.Bars.Items)
			{
				double length = bar.Segments.Sum(s => s[0]);
				double[] p = bar.Points.Count > 0 ? bar.Points[0] : new double[3];
				output.WriteLine(string.Format(CultureInfo.InvariantCulture, "  {0} {1} shape={2} d={3:0.###} steel={4} count={5} spacing={6:0.###} length={7:0.###} at=({8:0.###},{9:0.###},{10:0.###}) spans={11}{12}",
					Name(bar.Type), Name(bar.SubType), bar.ShapeCode, bar.Diameter, bar.Steel, bar.Count, bar.Spacing, length, p[0], p[1], p[2],
					string.Join(",", bar.Spans.Distinct()), bar.Parametric ? "" : " arbitrary"));
			}
		}
	}
}
