/*
 * Data holders for spread footing reinforcement. RnfSpreadFoot collects the generated bars,
 * stirrups, dowels and Robot stirrups, together with their material indices, distribution zones
 * and distribution vectors. The Param structs hold the inputs: bar layers, dowels, footing and
 * column geometry, steel elements and stirrups.
 */
using REX.Common.Reinforcement;

namespace REX.DReinfFootingSpread
{
  /// <summary>
  /// The counts are stored apart from their arrays, so code filling one must keep the other
  /// matching. Copying this struct shares its arrays, because arrays are reference types, and in a
  /// default value every array is null.
  /// </summary>
  struct RnfSpreadFoot
  {
    public int numBar;
    public RnfBar[] Bar;
    public int[] idxBarMat;
    public RnfDistZone[][] BarDistZone;
    public double[][] BarDistVec;
    public RnfStirrup Stir;
    public int idxStirMat;
    public RnfDistZone[] StirDistZone;
    public double[] StirDistVec;
    public int numStir;
    public int numDowel;
    public RnfBar[] Dowel;
    public int idxDowelMat;
    public int numRobotStir;
    public RnfStirrup[] RobotStir;
    public RnfDistZone[][] RobotStirDistZone;
    public double[][] RobotStirDistVec;
  }

  /// <summary>
  /// Top and bottom layers each have an upper and a lower direction with bar index, spacing and
  /// side cover; only top upper and bottom lower carry a distance-edge value.
  /// </summary>
  struct RnfSpreadFootBarParam
  {
    public bool blnAddTop;
    public double dblTopCover;
    public int intTopUpperDistEdge;
    public int intTopUpperIdx;
    public double dblTopUpperSpacing;
    public double dblTopUpperSideCover;
    public int intTopLowerIdx;
    public double dblTopLowerSpacing;
    public double dblTopLowerSideCover;
    public double dblBottomCover;
    public int intBottomUpperIdx;
    public double dblBottomUpperSpacing;
    public double dblBottomUpperSideCover;
    public int intBottomLowerDistEdge;
    public int intBottomLowerIdx;
    public double dblBottomLowerSpacing;
    public double dblBottomLowerSideCover;
  }

  struct RnfSpreadFootDowelsParam
  {
    public bool blnAdd;
    public eSpreadFootDowel Shape;
    public int intIdx;
    public double dblCover;
    public double dblLengthInColumn;
    public double dblLengthInFoot;
    public int intNumSideA;
    public int intNumSideB;
  }

  /// <summary>
  /// Each outline array comes with its own clockwise flag; Radius, SteelProfile and
  /// SteelProfileHeight sit beside ColumnShape.
  /// </summary>
  struct RnfSpreadFootGeomParam
  {
    public eSpreadFoot FootShape;
    public bool blnIsBottomOutlineClockwise;
    public double[] dblOutlineBottom;
    public bool blnIsTopOutlineClockwise;
    public double[] dblOutlineTop;
    public double dblBottomHeight;
    public double dblBottomLevel;
    public eSpreadFootColumn ColumnShape;
    public bool blnIsColumnOutlineClockwise;
    public double[] dblOutlineColumn;
    public double dblRadius;
    public bool SteelProfileInsert;
    public string SteelProfile;
    public double SteelProfileHeight;
    public bool DrawFormworks;
  }

  struct RnfSpreadFootSteelElemParam
  {
    public RnfSteelElem[] Elem;
  }

  struct RnfSpreadFootStirParam
  {
    public bool blnAdd;
    public int intIdx;
    public double dblCover;
    public double dblSpacing;
  }
}
