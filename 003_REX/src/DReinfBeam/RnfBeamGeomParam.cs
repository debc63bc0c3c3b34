using System;

namespace REX.DReinfBeam
{
  /// <summary>
  /// Structure definition of the beam geometry data
  /// </summary>
	struct RnfBeamGeomParam
	{
    /// <summary>
    /// The outline beam points in plane
    /// </summary>
		public double[] dblOutline;
    /// <summary>
    /// Flag for outline points whether to be clockwise or not
    /// </summary>
		public bool blnIsOutlineClockwise;

    /// <summary>
    /// Type of the beam section
    /// </summary>
		public eBeamSection Section;
    /// <summary>
    /// Beam width
    /// </summary>
		public double dblB;
    /// <summary>
    /// Beam height
    /// </summary>
		public double dblH;

    /// <summary>
    /// Beam width when T section is
    /// </summary>
		public double dblH1;
    /// <summary>
    /// Beam width when is T section
    /// </summary>
		public double dblL1;
    /// <summary>
    /// Beam height when T section is
    /// </summary>
		public double dblL2;


    /// <summary>
    /// The number of continuous spans
    /// </summary>
		public int intSpanNum;

    /// <summary>
    /// The array of the support position of the beam
    /// </summary>
		public double[] dblSupPos;
    /// <summary>
    /// The array of the width of the support position of the beam
    /// </summary>
		public double[] dblSupWidth;

    /// <summary>
    /// stirrup line forming closed zone for going around whole beam cross-section (true)
    /// or only on side (false) by support.
    /// </summary>
		public int[] intStirLapEdge;

    /// <summary>
    /// Count of up bps meet support
    /// </summary>
		public int intTopEdgeNum;
    /// <summary>
    /// Count of up bps meet support
    /// </summary>
		public int intBottomEdgeNum;

    /// <summary>
    /// Support description
    /// </summary>
		public object objSupport;

    /// <summary>
    /// Array of support type
    /// </summary>
		public eBeamSupport[] Support;

    /// <summary>
    /// Array of cutting planes, if some beams does not have the crotch cut on the end of the beam
    /// </summary>
		public bool[] SectionDraw;

    /// <summary>
    /// Flag for the beam has only main bars
    /// </summary>
		public bool FormworkOnly;
	}
}
