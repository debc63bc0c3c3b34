// Stand-in for the analysis host's reinforced-concrete beam (RobotOM): the RC beam the host's RC module
// holds as current, its spans with supports and sections, the steel it is reinforced with (grades and the
// bar database) and the bars it carries. The host program itself does not run here.
using System.Collections.Generic;

namespace RobotOM
{
	public enum IRConcrBeamSupportType { I_RCBSUPPORT_LEFTPIN = 0, I_RCBSUPPORT_OTHER = 1, I_RCBSUPPORT_FIXED = 2 }

	public enum IRConcrBeamSectionType { I_RCBSECTION_RECTANGLE = 0, I_RCBSECTION_T = 1, I_RCBSECTION_L_RIGHT = 2, I_RCBSECTION_L_LEFT = 3 }

	public enum IRConcrBeamSectionDimType { I_RCBDT_b = 0, I_RCBDT_h = 1, I_RCBDT_bl = 2, I_RCBDT_br = 3, I_RCBDT_bw = 4, I_RCBDT_hh = 5 }

	public enum IRConcrSteelType { I_RCBST_LONGMAT = 0, I_RCBST_TRANSMAT = 1 }

	public interface IRConcrBeam
	{
		string Name { get; }
		int UniqueId { get; }
		int NumberOfElements { get; set; }
		IRConcrBeamGeometry Geometry { get; }
		IRConcrSteel Steel { get; }
		IRConcrReinforcement Reinforcement { get; }
		IRConcrBeamCalcOptions CalculationOptions { get; }
	}

	public interface IRConcrBeamCalcOptions
	{
		double CoverBottom { get; set; }
	}

	public interface IRConcrBeamGeometry
	{
		short SpanNumber { get; }
		bool LeftCantilever { get; set; }
		bool RightCantilever { get; set; }
		IRConcrBeamSpan get_Span(short number);
	}

	public interface IRConcrBeamSpan
	{
		double Length { get; set; }
		IRConcrBeamSupport LeftSupport { get; }
		IRConcrBeamSupport RightSupport { get; }
		IRConcrBeamSegment get_segment(short number);
	}

	public interface IRConcrBeamSupport
	{
		IRConcrBeamSupportType Type { get; set; }
		double Width { get; set; }
	}

	public interface IRConcrBeamSegment
	{
		IRConcrBeamSectionType SectionType { get; set; }
		double get_Dim(IRConcrBeamSectionDimType dim);
	}

	public interface IRConcrSteel
	{
		string BarsDatabasePath { get; set; }
		string get_SelectedName(IRConcrSteelType type);
	}

	public interface IRConcrReinforcement
	{
		bool IsFrozen { get; set; }
		IRConcrReinforcingBars Bars { get; }
		void RemoveParametric();
	}

	public interface IRConcrReinforcingBars
	{
		int Count { get; }
	}
}
