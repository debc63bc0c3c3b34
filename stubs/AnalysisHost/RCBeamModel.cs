// Stand-in for the analysis host's RC beam objects behind the RobotOM interfaces (the host's bbm and butl
// libraries): the beam, its geometry, steel and reinforcement, as plain objects a model file fills.
using System.Collections.Generic;
using RobotOM;

namespace bbm
{
	public class RCBeamCalcOptions : IRConcrBeamCalcOptions
	{
		public double CoverBottom { get; set; }
	}

	public class RCBeamSupport : IRConcrBeamSupport
	{
		public IRConcrBeamSupportType Type { get; set; }
		public double Width { get; set; }
	}

	public class RCBeamSegment : IRConcrBeamSegment
	{
		private readonly Dictionary<IRConcrBeamSectionDimType, double> dims = new Dictionary<IRConcrBeamSectionDimType, double>();

		public IRConcrBeamSectionType SectionType { get; set; }

		public double get_Dim(IRConcrBeamSectionDimType dim)
		{
			double value;
			return dims.TryGetValue(dim, out value) ? value : 0;
		}

		public void set_Dim(IRConcrBeamSectionDimType dim, double value) { dims[dim] = value; }
	}

	public class RCBeamSpan : IRConcrBeamSpan
	{
		public RCBeamSpan(RCBeamSupport left, RCBeamSupport right)
		{
			LeftSupport = left;
			RightSupport = right;
			Segments = new List<RCBeamSegment>();
		}

		public double Length { get; set; }
		public IRConcrBeamSupport LeftSupport { get; private set; }
		public IRConcrBeamSupport RightSupport { get; private set; }
		/// <summary>Segments, numbered from 1.</summary>
		public List<RCBeamSegment> Segments { get; private set; }

		public IRConcrBeamSegment get_segment(short number) { return Segments[number - 1]; }
	}

	public class RCBeamGeometry : IRConcrBeamGeometry
	{
		public RCBeamGeometry() { Spans = new List<RCBeamSpan>(); }

		/// <summary>Spans, numbered from 1; span i+1 shares its left support with span i's right one.</summary>
		public List<RCBeamSpan> Spans { get; private set; }
		public short SpanNumber { get { return (short)Spans.Count; } }
		public bool LeftCantilever { get; set; }
		public bool RightCantilever { get; set; }

		public IRConcrBeamSpan get_Span(short number) { return Spans[number - 1]; }
	}

	public class RCBeam : IRConcrBeam
	{
		public RCBeam()
		{
			Geometry = new RCBeamGeometry();
			Steel = new butl.RCSteel();
			Reinforcement = new butl.RCReinforcement();
			CalculationOptions = new RCBeamCalcOptions();
		}

		public string Name { get; set; }
		public int UniqueId { get; set; }
		public int NumberOfElements { get; set; }
		public RCBeamGeometry Geometry { get; private set; }
		public butl.RCSteel Steel { get; private set; }
		public butl.RCReinforcement Reinforcement { get; private set; }
		public RCBeamCalcOptions CalculationOptions { get; private set; }

		IRConcrBeamGeometry IRConcrBeam.Geometry { get { return Geometry; } }
		IRConcrSteel IRConcrBeam.Steel { get { return Steel; } }
		IRConcrReinforcement IRConcrBeam.Reinforcement { get { return Reinforcement; } }
		IRConcrBeamCalcOptions IRConcrBeam.CalculationOptions { get { return CalculationOptions; } }
	}
}

namespace butl
{
	/// <summary>The bar kinds; a longitudinal bar is 1 and a transverse one 2 (as callers that name the numbers write them).</summary>
	public enum IRCBarType { BT_LONGITUDINAL = 1, BT_TRANSVERSAL = 2, BT_TRANSVERSE = BT_TRANSVERSAL, BT_LONGITUDINAL_SHRINK = 3, BT_TRANSVERSE_SHRINK = 4 }

	/// <summary>The bar sub-kinds. A footing's bars combine flags (as callers that name the numbers write them):
	/// top 1, bottom 4, along the one direction (multiply) 128 or the other (plus) 256, dowel 8192; its stirrups have none.</summary>
	public enum IRCBarSubType
	{
		BST_NONE = 0, BST_LONG_MAIN_INTERNAL = 1, BST_LONG_MAIN_EXTERNAL = 2, BST_LONG_SHRINK = 3, BST_TRANS_MAIN = 4, BST_TRANS_SHRINK = 5, BST_LONG_MAIN_TOP = 6,
		I_CBST_SpreadBottom = 4 | 256, I_CBST_SpreadBottomReprise = 4 | 128, I_CBST_SpreadReprise = 1 | 256, I_CBST_SpreadTop = 1 | 128,
		I_CBST_SpreadDowel = 8192, I_CBST_SpreadStyrrup = BST_NONE,
	}

	/// <summary>The bar kinds as named constants.</summary>
	public static class BarTypes
	{
		public const IRCBarType BT_LONGITUDINAL = IRCBarType.BT_LONGITUDINAL;
		public const IRCBarType BT_LONGITUDINAL_SHRINK = IRCBarType.BT_LONGITUDINAL_SHRINK;
		public const IRCBarType BT_TRANSVERSE = IRCBarType.BT_TRANSVERSE;
		public const IRCBarType BT_TRANSVERSE_SHRINK = IRCBarType.BT_TRANSVERSE_SHRINK;
	}

	/// <summary>The longitudinal bar sub-kinds as named constants.</summary>
	public static class BarSubTypes
	{
		public const IRCBarSubType BST_LONG_MAIN_INTERNAL = IRCBarSubType.BST_LONG_MAIN_INTERNAL;
		public const IRCBarSubType BST_LONG_MAIN_TOP = IRCBarSubType.BST_LONG_MAIN_TOP;
	}

	public class RCSteel : IRConcrSteel
	{
		private readonly Dictionary<IRConcrSteelType, string> names = new Dictionary<IRConcrSteelType, string>();

		public string BarsDatabasePath { get; set; }

		public string get_SelectedName(IRConcrSteelType type)
		{
			string name;
			return names.TryGetValue(type, out name) ? name : "";
		}

		public void set_SelectedName(IRConcrSteelType type, string name) { names[type] = name; }
	}

	/// <summary>One bar the beam carries: its shape code, diameter, steel, kind and its points.</summary>
	public class RCBar
	{
		public RCBar()
		{
			Points = new List<double[]>();
			Segments = new List<double[]>();
			Spans = new List<short>();
		}

		public string ShapeCode { get; set; }
		public double Diameter { get; set; }
		public string Steel { get; set; }
		public IRCBarType Type { get; set; }
		public IRCBarSubType SubType { get; set; }
		/// <summary>True for bars the RC module generated (parametric), false for bars drawn freely.</summary>
		public bool Parametric { get; set; }
		public int Count { get; set; }
		public double Spacing { get; set; }
		/// <summary>Where the copies start: one point a copy.</summary>
		public List<double[]> Points { get; private set; }
		/// <summary>The bar's shape: its segments (length, bend angle in radians from the previous one, bend diameter)
		/// in the plane of DirY (the first segment's direction) and DirZ.</summary>
		public List<double[]> Segments { get; private set; }
		public double[] DirY { get; set; }
		public double[] DirZ { get; set; }
		/// <summary>The span (from 1) of each copy.</summary>
		public List<short> Spans { get; private set; }
	}

	public class RCReinforcingBars : IRConcrReinforcingBars
	{
		public RCReinforcingBars() { Items = new List<RCBar>(); }

		public List<RCBar> Items { get; private set; }
		public int Count { get { return Items.Count; } }
		public void Add(RCBar bar) { Items.Add(bar); }
	}

	public class RCReinforcement : IRConcrReinforcement
	{
		public RCReinforcement() { Bars = new RCReinforcingBars(); }

		public bool IsFrozen { get; set; }
		public RCReinforcingBars Bars { get; private set; }
		IRConcrReinforcingBars IRConcrReinforcement.Bars { get { return Bars; } }

		public void RemoveParametric() { Bars.Items.RemoveAll(b => b.Parametric); }

		public void Freeze(bool freeze) { IsFrozen = freeze; }

		public void RemoveAll() { Bars.Items.Clear(); }
	}
}
