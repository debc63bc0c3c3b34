using System.Collections.Generic;
using REX.Common.Reinforcement;


namespace REX.DReinfBeam
{
  /// <summary>
  /// Structure definition of the the beam reinforcement
  /// </summary>
	struct RnfBeamReinforcement
	{
    /// <summary>
    /// The number of stirrups
    /// </summary>
		public int intStirNum;
    /// <summary>
    /// The array of the stirrup data (size of (intStirNum,0))
    /// </summary>
		public RnfStirrup[] Stir;
    /// <summary>
    /// The type of the reinforcement stirrup
    /// </summary>
		public RnfStirType StirType;
    /// <summary>
    /// The vector of the stirrup (size of (intStirNum,blnSymetric[k]?1:2,1))
    /// </summary>
		public RnfDistZone[][][] DZone;

    /// <summary>
    /// The number of up bars
    /// </summary>
		public int intUpBarNum;
    /// <summary>
    /// The vector of the up bars (size of (intUpBarNum,2))
    /// </summary>
		public RnfBar[][] UpBar;

    /// <summary>
    /// The number of down bars
    /// </summary>
		public int intDownBarNum;
    /// <summary>
    /// The vector of the down bars (size of (intDownBarNum,2))
    /// </summary>
		public RnfBar[][] DownBar;

    /// <summary>
    /// The number of the stir bars
    /// </summary>
		public int intDefBarNum;
    /// <summary>
    /// The vector of the stir bars (size of (intDefBarNum))
    /// </summary>
		public RnfBar[] DefBar;

    /// <summary>
    /// The array of additional up bars numbers for each context zone
    /// </summary>
		public int[] intAddUpBarNum;
    /// <summary>
    /// The matrix of additional up bars (size of (intAddUpBarNum, number of the soccurences (current 2)))
    /// </summary>
		public RnfBar[][] AddUpBar;

    /// <summary>
    /// The array of additional up bars numbers for each context zone
    /// </summary>
		public int[] intAddDownBarNum;
    /// <summary>
    /// The matrix of additional down bars (size of (intAddDownBarNum, number of the soccurences (current 2)))
    /// </summary>
		public RnfBar[][] AddDownBar;

    /// <summary>
    /// The number of additional stirrups inside the dense zones, when the cover is smaller than the dense zone cover
    /// </summary>
		public int intShrStirNum;
    /// <summary>
    /// The array of additional stirrups used for dense zone
    /// </summary>
		public RnfStirrup[] ShrStir;
    /// <summary>
    /// The number of additional bars on the shrink stirup
    /// </summary>
		public int intShrBarNum;
    /// <summary>
    /// The array of the bars for the shrink stirrup
    /// </summary>
		public RnfBar[] ShrBar;
    /// <summary>
    /// The matrix of the distributions (size of (intShrStirNum,blnSymetric?1:2,1))
    /// </summary>
		public RnfDistZone[][][] ShrDZone;

    /// <summary>
    /// The table of the using additional up bars and the length of divided segements
    /// </summary>
		public List<AREXRnfDividedBar> UpDivBar;
    /// <summary>
    /// The table of the using additional down bars and the length of divided segements
    /// </summary>
		public List<AREXRnfDividedBar> DownDivBar;

    /// <summary>
    /// Private members of a struct, so only its own code can fill them. In a default instance these
    /// lists are null, and copying the struct shares the same list objects between the copies.
    /// </summary>
    private List<double> UpBarMinSegLen;
    private List<double> UpBarMaxSegLen;

    /// <summary>
    /// Same rules as the up-bar lists: null until filled, and shared by reference when the struct
    /// is copied.
    /// </summary>
    private List<double> DownBarMinSegLen;
    private List<double> DownBarMaxSegLen;
	}
}
