

namespace REX.DReinfBeam
{
  /// <summary>
  /// Structure definition of the main bars of the beam reinforcement
  /// </summary>
  struct RnfBeamBarParam
  {
    /// <summary>
    /// The number of Up bars
    /// </summary>
    public int intUpBarNum;

    /// <summary>
    /// The number of Down bars
    /// </summary>
    public int intDownBarNum;

    /// <summary>
    /// The index of cover for Up bars
    /// </summary>
    public int[] intUpBarIdx;

    /// <summary>
    /// The index of cover for Down bars
    /// </summary>
    public int[] intDownBarIdx;

    /// <summary>
    /// The space for Up bars - next before from support with longer bar, 
    /// slope until the half beam and then until the end
    /// </summary>
    public double[] dblUpBarLenLeft;
    /// <summary>
    /// The space for Up bars - before the support with longer bar up to end of the beam
    /// </summary>
    public double[] dblUpBarLenRight;
    /// <summary>
    /// The space for Down bars - in the middle of the beam with longer bar, 
    /// slope beginning at the end (?) until up to the end of the beam
    /// </summary>
    public double[] dblDownBarLenLeft;
    /// <summary>
    /// The space for Down bars - next behind from the middle of 
    /// the beam until up to the end of the beam
    /// </summary>
    public double[] dblDownBarLenRight;

    /// <summary>
    /// Flag to define, if the additional bars has just a standard bars over support. If false, additional bars are independend on main rebars bars
    /// </summary>
    public bool blnDivided;

    /// <summary>
    /// Addinional up bar index cover, when the additioanl bars are independent (blnDivided == false )
    /// </summary>
    public int[] intAddUpBarIdx;
    /// <summary>
    /// Addinional up bar index cover, when the additioanl bars are independent (blnDivided == false )
    /// </summary>
    public int[] intAddDownBarIdx;

    /// <summary>
    /// The length of an additional bar over support
    /// </summary>
    public double[] dblAddUpBarLenLeft;
    /// <summary>
    /// The length of an additional bar on the bottom of the beam
    /// </summary>
    public double[] dblAddDownBarLenLeft;
    /// <summary>
    /// The length of an additional bar over support at the end of the beam
    /// </summary>
    public double[] dblAddUpBarLenRight;
    /// <summary>
    /// The length of an additional bar on the bottom of the beam up to the end
    /// </summary>
    public double[] dblAddDownBarLenRight;

    // Secondary bar group is independent - when bars are seperated for each other
    // the number of seperated bars, spaces are similar to the main bars

    /// <summary>
    /// The number of additional up bars, when the additioanl bars are independent (blnDivided == false )
    /// </summary>
    public int[] intAddUpBarNum;
    /// <summary>
    /// The number of additional down bars, when the additioanl bars are independent (blnDivided == false )
    /// </summary>
    public int[] intAddDownBarNum;

    /// <summary>
    /// The index of cover for stir bars
    /// </summary>
    public int intDefBarIdx;

    // Primary rebar (up and down) divide section

    /// <summary>
    /// Flag for thedivision of the main bars, when a bar is too long
    /// </summary>
    public bool blnTopBarDivision;

    /// <summary>
    /// The type of the division for Up bars (@see REX.DReinfBeam.RnfBeamReinforcement.UpDivBar)
    /// </summary>
    /// <remarks>
    ///  0 - default
    ///  1 - by equal segments
    ///  2 - by Lmax length segments
    ///  3 - free
    /// </remarks>
    public int intTopBarDivisionType;

    /// <summary>
    /// The length of the longest segment for the Up bars division
    /// </summary>
    public double dblTopLmax;

    /// <summary>
    /// Flag to define, if the splice length of the Up bars 
    /// is given by the length (TRUE) or by the multiplication (FALSE) of diameter
    /// </summary>
    public bool blnTopLapSpliceMultiplierSet;
    /// <summary>
    /// Flag to define, if the splice length of the Up bars is the same for both direction
    /// </summary>
    public bool blnTopLapSpliceLengthSet;
    /// <summary>
    /// Length of the bar division over the support, could not be smaller than minimal length defined in Root.Settings.Reinforcement.BeamSettings.MinTopLapSplice2 (lap multiplier) or MinTopLapSplice (length)
    /// </summary>
    public double dblTopLapSpliceMultiplier;
    /// <summary>
    /// Length of the bar division over the support, could not be smaller than minimal length defined in Root.Settings.Reinforcement.BeamSettings.MinTopLapSplice2 (lap multiplier) or MinTopLapSplice (length)
    /// </summary>
    public double dblTopLapSpliceLength;

    /// <summary>
    /// The array of the segment lengths used for the Up bars only when it is user definde (intTopBarDivisionType = 3)
    /// </summary>
    public System.Collections.Generic.List<double> dblTopSegmentLength;

    /// <summary>
    /// The length of the bar splice, when the bar division is used
    /// </summary>
    public double dblTopLapSplice;

    /// <summary>
    /// The length of the bar over support (up from the filled support to the place, where the rebar changes direction into slope)
    /// </summary>
    public double dblTopLengthOverSupport;

    /// <summary>
    /// Flag for the bottom bars division
    /// @see blnTopBarDivision
    /// </summary>
    public bool blnBottomBarDivision;

    /// <summary>
    /// @see intTopBarDivisionType
    /// </summary>
    public int intBottomBarDivisionType;

    /// <summary>
    /// @see dblTopLmax
    /// </summary>
    public double dblBottomLmax;
    /// <summary>
    /// @see blnTopLapSpliceMultiplierSet
    /// </summary>
    public bool blnBottomLapSpliceMultiplierSet;
    /// <summary>
    /// @see blnTopLapSpliceLengthSet
    /// </summary>
    public bool blnBottomLapSpliceLengthSet;
    /// <summary>
    /// @see dblTopLapSpliceMultiplier
    /// </summary>
    public double dblBottomLapSpliceMultiplier;
    /// <summary>
    /// @see dblTopLapSpliceLength
    /// </summary>
    public double dblBottomLapSpliceLength;

    /// <summary>
    /// @see dblTopSegmentLength
    /// </summary>
    public System.Collections.Generic.List<double> dblBottomSegmentLength;

    /// <summary>
    /// @see dblTopLapSplice
    /// </summary>
    public double dblBottomLapSplice;

    /// <summary>
    /// @see dblTopLengthOverSupport
    /// </summary>
    public double dblBottomLengthOverSupport;

  }
}
