/*
 * Maps bar and stirrup descriptions to shape codes of the standard chosen at construction, and
 * reads hook data back from a bar whose shape code is already set. Each code-choosing method first
 * gives its out parameters fixed defaults and then overwrites some of them by branching on the
 * stored standard. So a caller always receives assigned outputs, even when no branch matches.
 * GetShapeParam works the other way round: it branches on the standard and then on _Bar.ShapeCode,
 * copying hook angles, lengths, the bend diameter and hook directions out of the bar's segments
 * and axis vectors. It ends with a shared step that trims the bend diameter and makes both angles
 * non-negative. The standard field is written once by the constructor and afterwards only read, so
 * the methods need no call order and can be called any number of times on one instance.
 */
using System;
using REX.Common.Reinforcement;

namespace REX.Common.Robot.Reinforcement
{
    /// <summary>
    /// Keeps one shape-code standard and answers every query against it. Nothing else is stored
    /// between calls, so the same arguments always produce the same outputs on a given instance.
    /// Degree values handed out by GetShapeParam are whole numbers: a radian angle is multiplied by
    /// RAD2DEG, which is 180 divided by pi rounded to ten decimals, and the product is cast to int.
    /// </summary>
    class RobotRebarShapeNew
    {  
        #region Members
        
        //---------------------------------------------
        //Current shape code standard
        eRobotRnfShapeCode m_Code;
        //---------------------------------------------
        const double RAD2DEG = 57.2957795131;
        
        #endregion      //Members

        #region Constructors

        /// <summary>
        /// The standard passed here is the only state of the instance. Every public method switches
        /// on it. A value a method does not list goes to that method's default branch; in
        /// GetShapeParam, which has no outer default, it leaves all outputs at their initial zeros.
        /// </summary>
        public RobotRebarShapeNew(eRobotRnfShapeCode _Code)
        {
            // No check is made on the value, so any member of eRobotRnfShapeCode is accepted. The
            // effect of an unusual value shows up only later, in which branch each method takes.
            m_Code = _Code;
        }
        #endregion //Constructors

        #region Public Methods
        //================================================================================================
        public bool GetStirCode(int _HookStartAngle, int _HookEndAngle,
                                RnfStirType _StirType, bool _IsClosed,
                                out string _NewShapeCode, out int _StartPntIdx,
                                out int[] _AttrSegIdx, out double[] _Rot)
        {
            // Chooses a stirrup shape code from the standard, the stirrup type and, under ACI_2009
            // only, the pair of hook angles. The outputs start as start point index 0, an empty
            // code, a null segment index array and a rotation array of two 1 values. A matching
            // branch overwrites only what it needs, so unmatched inputs come back with exactly
            // these values. True is returned on every path, so a caller has to inspect the
            // outputs, for example _AttrSegIdx for null, to see whether a branch matched.
            _StartPntIdx = 0;
            _NewShapeCode = "";
            _AttrSegIdx = null;
            // The rotation array always has two entries, both starting at 1. In this method a
            // branch may change only the first entry, and only to -1, so the possible results are
            // {1, 1} and {-1, 1}.
            _Rot = new double[] { 1, 1 };
            // ACI_2009 has its own table keyed on hook angles. DBJ_M50 is only a label on the
            // default branch, so DBJ_M50 and every other standard not named here receive identical
            // codes.
            switch (m_Code)
            {
                //---------------------------------------------
                //Stirrup ACI 2009
                case eRobotRnfShapeCode.ACI_2009:
                    // Under ACI_2009 only U_LETTER, CLOSED and FOUR_LEG produce a code. Any other
                    // stirrup type, SEISMIC included, reaches the inner default and keeps all the
                    // initial outputs.
                    switch (_StirType)
                    {
                        case RnfStirType.U_LETTER:
                            // The two hook angles must be equal and one of 0, 90, 135 or 180
                            // degrees. A mixed pair, such as 90 at the start and 135 at the end,
                            // matches none of the four tests. The code then stays empty and
                            // _AttrSegIdx stays null, while the method still returns true.
                            if (_HookStartAngle == 0 && _HookEndAngle == 0)
                            {
                                _NewShapeCode = "17";
                                // A U-shaped stirrup attributes three segments, indices 0 through
                                // 2. Both rotation signs stay at 1 in all four U branches.
                                _AttrSegIdx = new int[] { 0, 1, 2 };
                            }
                            else if (_HookStartAngle == 90 && _HookEndAngle == 90)
                            {
                                // Hooks of 90 degrees select a code of their own, different from
                                // both the straight-ended case above and the 135/180 cases below.
                                _NewShapeCode = "S6";
                                _AttrSegIdx = new int[] { 0, 1, 2 };
                            }
                            //-------------------------------
                            else if (_HookStartAngle == 135 && _HookEndAngle == 135)
                            {
                                // Hooks of 135 and of 180 degrees give the same code and the same
                                // three segment indices. Only the angle test differs between the
                                // two branches.
                                _NewShapeCode = "S3";
                                _AttrSegIdx = new int[] { 0, 1, 2 };
                            }
                            //-------------------------------
                            else if (_HookStartAngle == 180 && _HookEndAngle == 180)
                            {
                                // Same result as the 135-degree branch. A 180-degree pair is coded
                                // exactly like a 135-degree pair under this standard.
                                _NewShapeCode = "S3";
                                _AttrSegIdx = new int[] { 0, 1, 2 };
                            }
                            // Leaving here skips the closed-stirrup tests. A U stirrup with
                            // unmatched angles therefore ends with the defaults and is not retried
                            // as another type.
                            break;
                        // CLOSED and FOUR_LEG share one body. Under ACI_2009 a four-leg stirrup is
                        // coded exactly like a closed one, with the same code, segments and
                        // rotation.
                        case RnfStirType.CLOSED:
                        case RnfStirType.FOUR_LEG:
                            // Closed shapes attribute four segments, 0 through 3, and set the
                            // first rotation sign to -1 in each matched branch. Angles 0 and 90
                            // give one code and angles 135 and 180 give another. Unequal angles
                            // again leave the defaults, including rotation {1, 1}, because the
                            // sign is flipped only inside a matched branch.
                            if (_HookStartAngle == 0 && _HookEndAngle == 0)
                            {
								_NewShapeCode = "T2";
								_AttrSegIdx = new int[] { 0, 1, 2, 3 };
								 // Only the first sign is changed, so the result is {-1, 1}; the
								 // second entry keeps its initial 1.
								 _Rot[0] = -1;
                            }
                            else if (_HookStartAngle == 90 && _HookEndAngle == 90)
                            {
								// A 90-degree pair gives the same code, segments and rotation as
								// the straight-ended pair above.
								_NewShapeCode = "T2";
								_AttrSegIdx = new int[] { 0, 1, 2, 3 };
								 _Rot[0] = -1;
                            }
                            //-------------------------------
                            else if (_HookStartAngle == 135 && _HookEndAngle == 135)
                            {
								// The 135-degree pair switches to the second closed code. Segments
								// and rotation are the same as in the two branches above.
								_NewShapeCode = "T1";
								_AttrSegIdx = new int[] { 0, 1, 2, 3 };
								 _Rot[0] = -1;
                            }
                            //-------------------------------
                            else if (_HookStartAngle == 180 && _HookEndAngle == 180)
                            {
								// A 180-degree pair matches the 135-degree branch exactly.
								_NewShapeCode = "T1";
								_AttrSegIdx = new int[] { 0, 1, 2, 3 };
								_Rot[0] = -1;
                            }
                            break;
                        // Stirrup types other than U_LETTER, CLOSED and FOUR_LEG land here and
                        // leave every output at its initial value.
                        default:
                            break;
                    }
                    break;
                //---------------------------------------------
                //Stirrup ARABIC
                case eRobotRnfShapeCode.DBJ_M50:
                // DBJ_M50 and every standard not handled above share these codes. Here the result
                // depends only on _StirType; the hook angles are not part of any test in this
                // branch.
                default:
                    switch (_StirType)
                    {
                        case RnfStirType.U_LETTER:
                            // A U-shaped stirrup gets three attributed segments, 0 through 2, and
                            // keeps rotation {1, 1} and start point index 0.
                            _NewShapeCode = "21";
                            _AttrSegIdx = new int[] { 0, 1, 2 };
                            break;
                        case RnfStirType.CLOSED:
                        case RnfStirType.FOUR_LEG:
                            // Closed and four-leg stirrups take four segments, 0 through 3, and
                            // rotation {-1, 1}, matching the ACI_2009 closed layout but with one
                            // fixed code whatever the hooks.
                            _NewShapeCode = "31";
                            _AttrSegIdx = new int[] { 0, 1, 2, 3 };
                            _Rot[0] = -1;
                            break;
                        // The seismic stirrup is the only case in this method with five attributed
                        // segments, 0 through 4, and the only one that moves the start point index
                        // from 0 to 1. This inner switch has no default label, so any other
                        // stirrup type simply leaves the initial outputs.
                        case RnfStirType.SEISMIC:
                            _NewShapeCode = "41";
                            _AttrSegIdx = new int[] { 0, 1, 2, 3, 4 };
                            _StartPntIdx = 1;
                            break;
                    }
                    break;
            }
            // Reached on every path, whether or not a code was assigned, so the return value
            // carries no information about a match.
            return true;
        }
        //===========================================================
        public bool GetRoundStirCode(int _HookAngle, double _Diam, double _BarDiam, double _LapSplice,out string _NewShapeCode,
                                     out double[] _AttrValues)
        {
            // Fills the two attribute values of a round stirrup. _AttrValues is a new two-element
            // array on each call, and the code output is set before the switch and not changed
            // afterwards.
            _NewShapeCode = "";
            _AttrValues = new double[2] ;
            // BS, DBJ_M50 and GOST are only labels stacked on the default branch, so every
            // standard runs the same body. Example: _Diam 0.30 and _LapSplice 0.45 give
            // _AttrValues {0.30, 0.45}, always in that order, diameter first.
            switch (m_Code)
            {
                case eRobotRnfShapeCode.BS:
                case eRobotRnfShapeCode.DBJ_M50:
                case eRobotRnfShapeCode.GOST:
                default:
                    // Index 0 receives the diameter as passed, with no adjustment for the bar
                    // diameter.
                    _AttrValues[0] = _Diam;
                    _AttrValues[1] = _LapSplice;
                    break;
            }
            return true;
        }
        //================================================================================================
        public bool GetSimpleBarCode(int _HookStartAngle, int _HookEndAngle,
                                out string _NewShapeCode, out int _StartPntIdx,
                                out int[] _AttrSegIdx, out double[] _Rot)
        {
            // Chooses the code for a straight bar. The outputs start from the same defaults as the
            // other bar methods: start point index 0, an empty code, a null segment array and
            // rotation {1, 1}. Only the stored standard decides which branch runs.
            _StartPntIdx = 0;
            _NewShapeCode = "";
            _AttrSegIdx = null;
            _Rot = new double[] { 1, 1 };
            switch (m_Code)
            {
                // ACI_2009 assigns nothing, so under that standard the caller receives the
                // defaults, including a null _AttrSegIdx and start point index 0.
                case eRobotRnfShapeCode.ACI_2009:
                    break;
                default:
                    _NewShapeCode = "00";
                    // new int[1] is a one-element array whose only entry is 0, so segment 0 is the
                    // one attributed. The start point index becomes 1 rather than the 0 used by
                    // the other bar methods.
                    _AttrSegIdx = new int[1];
                    _StartPntIdx = 1;
                    break;
            }
            return true;
        }
        //================================================================================================
        public bool GetnBarCode(int _HookStartAngle, int _HookEndAngle,
                                out string _NewShapeCode, out int _StartPntIdx,
                                out int[] _AttrSegIdx, out double[] _Rot)
        {
            // Chooses a bar code under which both branches attribute segments 0 to 2, keep the
            // start point at 0 and set both rotation signs to -1. The standards therefore differ
            // only in the code string returned.
            _StartPntIdx = 0;
            _NewShapeCode = "";
            _AttrSegIdx = null;
            _Rot = new double[] { 1, 1 };
            switch (m_Code)
            {
                // Under ACI_2009 this is the same code that GetUBarCode returns, and the same one
                // GetStirCode gives a U stirrup with no hooks.
                case eRobotRnfShapeCode.ACI_2009:
                    _NewShapeCode = "17";
                    _AttrSegIdx = new int[] { 0, 1, 2 };
                    _StartPntIdx = 0;
                    // Both signs are flipped here, giving {-1, -1}. GetUBarCode returns the same
                    // code and segments but keeps {1, 1}, so the rotation array is the only output
                    // that tells the two apart.
                    _Rot[0] = -1;
                    _Rot[1] = -1;
                    break;
                case eRobotRnfShapeCode.DBJ_M50:
                default:
                    // Every non-ACI standard gets the code that GetUBarCode and the non-ACI U
                    // stirrup in GetStirCode also return.
                    _NewShapeCode = "21";
                    _AttrSegIdx = new int[] { 0, 1, 2 };
                    _StartPntIdx = 0;
                    _Rot[0] = -1;
                    _Rot[1] = -1;
                    break;
            }
            return true;
        }
        //================================================================================================
        public bool GetUBarCode(int _HookStartAngle, int _HookEndAngle,
                                out string _NewShapeCode, out int _StartPntIdx,
                                out int[] _AttrSegIdx, out double[] _Rot)
        {
            // Same layout as GetnBarCode except that the rotation signs stay at {1, 1}. Only the
            // standard decides the code; both branches attribute segments 0 to 2 with start point
            // index 0.
            _StartPntIdx = 0;
            _NewShapeCode = "";
            _AttrSegIdx = null;
            _Rot = new double[] { 1, 1 };
            // Only ACI_2009 is singled out. DBJ_M50 is a label on the default, so all other
            // standards share the second code.
            switch (m_Code)
            {
                // This matches GetnBarCode's ACI_2009 result in every output except rotation.
                case eRobotRnfShapeCode.ACI_2009:
                    _NewShapeCode = "17";
                    _AttrSegIdx = new int[] { 0, 1, 2 };
                    _StartPntIdx = 0;
                    break;
                // DBJ_M50 and the default share one body, as in the other bar methods.
                case eRobotRnfShapeCode.DBJ_M50:
                default:
                    _NewShapeCode = "21";
                    _AttrSegIdx = new int[] { 0, 1, 2 };
                    _StartPntIdx = 0;
                    break;
            }
            return true;
        }
        //================================================================================================
        public bool GetZBarCode(int _HookStartAngle, int _HookEndAngle,
                                out string _NewShapeCode, out int _StartPntIdx,
                                out int[] _AttrSegIdx, out double[] _Rot)
        {
            // Chooses a Z bar code. Unlike the other bar methods, its attributed list carries a
            // fourth entry after the segment indices 0 to 2.
            _StartPntIdx = 0;
            _NewShapeCode = "";
            _AttrSegIdx = null;
            _Rot = new double[] { 1, 1};
            switch (m_Code)
            {
                case eRobotRnfShapeCode.ACI_2009:
                    // ACI_2009 changes only the second rotation sign and assigns neither code nor
                    // segments. The caller sees an empty code, a null _AttrSegIdx, start point 0
                    // and rotation {1, -1}.
                    _Rot[1] = -1;

                    break;
                case eRobotRnfShapeCode.DBJ_M50:
                case eRobotRnfShapeCode.BS:
                default:
                    _NewShapeCode = "26";
                    // The attributed list holds four entries, and the last is 110 rather than the
                    // next segment index. Code that walks this array as segment positions meets
                    // that value as the fourth element.
                    _AttrSegIdx = new int[] { 0, 1, 2, 110 };
                    _StartPntIdx = 0;
                    // Both signs become -1 for DBJ_M50, BS and all other non-ACI standards, giving
                    // rotation {-1, -1}.
                    _Rot[0] = -1;
                    _Rot[1] = -1;
                    break;
            }
            return true;
        }
        //===========================================================
        public bool GetLBarCode(int _HookStartAngle, int _HookEndAngle, bool _Reverse,
                                out string _NewShapeCode, out int _StartPntIdx,
                                out int[] _AttrSegIdx, out double[] _Rot)
        {
            // Chooses an L bar code. BS and the default branch share the code and the rotation
            // {-1, 1}, but list the two attributed segments in opposite orders. The reverse flag
            // is applied only after the standard has been handled.
            _StartPntIdx = 0;
            _NewShapeCode = "";
            _AttrSegIdx = null;
            _Rot = new double[] { 1, 1 };
            switch (m_Code)
            {
                // ACI_2009 leaves all outputs at their defaults, apart from the reverse adjustment
                // after the switch.
                case eRobotRnfShapeCode.ACI_2009:
					break;
                case eRobotRnfShapeCode.BS:
                    _NewShapeCode = "11";
                    _AttrSegIdx = new int[] { 0, 1 };
                    _StartPntIdx = 0;
                    _Rot[0] = -1;
                    break;
                default:
                    _NewShapeCode = "11";
                    // The indices are in reverse order compared with BS. A caller reading
                    // _AttrSegIdx[0] gets segment 1 here and segment 0 under BS.
                    _AttrSegIdx = new int[] { 1, 0 };
                    _StartPntIdx = 0;
                    _Rot[0] = -1;
                    break;
            }
            // Applied after the switch, so it overrides the start index for every standard,
            // ACI_2009 included. Example: BS with _Reverse true returns code 11, segments {0, 1},
            // rotation {-1, 1} and start point index 2 instead of 0. With _Reverse false the index
            // stays at the 0 set in the branch.
            if (_Reverse)
                _StartPntIdx = 2;
            return true;
        }
        //================================================================================================
        public bool GetShapeParam(RobotRebarNew _Bar,
                                  out int _HookStartAngle, out int _HookEndAngle,
                                  out double _HookStartLen, out double _HookEndLen,
                                  out double _HookBendDiam, out double[] _HookStartDir, out double[] _HookEndDir,
                                  out int _StartSegIdx, out bool _IsClosed)
        {
            // Reads hook and bend data from a bar that already carries a shape code. Segment 1
            // supplies the start hook angle and the bend diameter, segment 0 the start hook
            // length, and the last segment the end hook angle and length; directions come from the
            // bar's DirZ or DirY vector, sometimes negated. Angles are radians times RAD2DEG cast
            // to int, which truncates toward zero, so 2.356 rad gives 134.99 and then 134. False
            // is returned only for an unlisted code under NF, BS or ISO.
            REX.Common.Reinforcement.AREXRnfGeom RnfGeom= new REX.Common.Reinforcement.AREXRnfGeom();
            REX.Common.Reinforcement.AREXRnfUtil RnfUtil = new REX.Common.Reinforcement.AREXRnfUtil();
            // Every output starts at zero, a zero vector or false. A case that fills only some
            // values leaves the rest in this state, and those are the values the caller receives.
            _StartSegIdx = 0;
            _HookStartAngle = 0;
            _HookEndAngle = 0;
            _HookStartLen = 0;
            _HookEndLen = 0;
            _HookBendDiam =0;
            _HookStartDir = new double[]{0,0,0};
            _HookEndDir = new double[]{0,0,0};
            _IsClosed = false;
            // Only NF, BS and ISO have cases. Any other standard passes through untouched and
            // reaches the shared tail with a zero bend diameter and zero angles, which that tail
            // leaves as they are, so the method returns true with all-zero outputs.
            switch (m_Code)
            {
                //---------------------------------------------
                //France
                case eRobotRnfShapeCode.NF:
                    // Cases are grouped by shape code, and codes that share a body appear as
                    // stacked labels. Whenever a case reads the bend diameter or start angle it
                    // uses Segments[1], so such a bar needs at least two segments. End values use
                    // Segments.Count - 1, the last segment.
                    switch (_Bar.ShapeCode)
                    {
                        // Codes 0 and 800 are accepted without reading the bar at all, so they
                        // return true with every output at its initial value. An unlisted code
                        // returns false instead.
                        case 0:
                        case 800:
                            break;
#region //----------------101----------------
                        case 101:   //1 hook up and 
                        case 102:   //1 hook down and
                        case 103:   //1 hook up or
                            // These three codes read only the start hook: angle and bend diameter
                            // from segment 1, length from segment 0 and direction from DirZ. The
                            // start segment index is 1, and all end values stay zero.
                            _StartSegIdx = 1;
                            // Worked conversion: a segment angle of 1.5708 rad times RAD2DEG is
                            // 90.0002, which the cast truncates to 90. A stored angle slightly
                            // below, such as 1.5707, gives 89.994 and becomes 89, because the cast
                            // does not round.
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            // The raw diameter of segment 1 is kept here. After the switch the
                            // bar's own diameter is subtracted from it, but only if it is
                            // positive.
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            // A new three-element array is built from DirZ's components, so this
                            // raw copy does not share storage with the bar's axis object.
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            // The raw copy is replaced by whatever RnfGeom.VecUnit returns for it;
                            // the same helper instance serves all directions in this call.
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            break;
                        // Codes 104 and 105 set the start index and bend diameter but no hook
                        // angle, length or direction. Those outputs stay zero, so the angle step
                        // after the switch has nothing to change.
                        case 104:   //1 straight helical up or
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        case 105:   //1 straight helical down or
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
#endregion
#region //----------------120----------------
                        // Code 120 reads the same start-hook values as 101 to 103 and leaves the
                        // end hook at zero.
                        case 120://1 hook up and 1 helical down (archimedian)
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            break;
#endregion                           
#region //----------------200----------------
                        // Code 200 fills both hooks. The end angle and length come from the last
                        // segment: for a bar of five segments, Segments.Count - 1 is 4.
                        case 200:   //2 hooks up and
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            // Assigning the array rather than a copy makes _HookEndDir and
                            // _HookStartDir the same object, so a caller that writes into one
                            // output also changes the other. Codes 201 to 203 build a separate end
                            // array instead.
                            _HookEndDir = _HookStartDir;
                            break;
                        // Codes 201, 202 and 203 share one body. Both hooks point along DirZ, each
                        // direction in its own array passed through VecUnit.
                        case 201:   //2 hooks up or
                        case 202:    //2 hooks down and
                        case 203:    //2 hooks down or
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
							break;
#endregion
#region //----------------220----------------
                        // Code 220 reads both hooks exactly as 201 to 203 do, with start index 1
                        // and both directions along DirZ.
                        case 220:          //2 hooks up - archimedian down ?
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
                            break;
#endregion
#region //----------------221/2210----------------
                        // Codes 221 and 2210 share a body that records only the start segment
                        // index 1 and the bend diameter; angles, lengths and directions stay zero.
                        case 221:   //2 straight helicals - up, down and
                        case 2210:  //2 straight helicals - up, down or
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
#endregion
#region //----------------222----------------
                        case 222:   //2 straight helicals - down, up and
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
#endregion
#region //----------------223/224----------------
                        // Codes 223 and 224 read the start hook only, the same set of values as
                        // 101 to 103, with nothing for the end.
                        case 223://2 hooks up - archimedian down or
                        case 224://2 straight helicals - up, up
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            break;
#endregion
#region //----------------233----------------
                        // Codes 233 and 234 each keep only start index 1 and the bend diameter.
                        case 233:    //2 straight helicals - up, up
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
#endregion
#region //----------------234----------------
                        case 234:    //2 hook down and hook up
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
#endregion
#region //----------------300----------------
                        // Code 300 reads the same values as 200, but its end direction is DirZ
                        // negated, so the two hooks point opposite ways along the same axis.
                        case 300://1 straight and 2 hooks - up, down, up or
                            _StartSegIdx = 1;
                            _IsClosed = false;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            // Negating every component before the VecUnit call reverses the
                            // vector. For a DirZ of (0, 0, 1), the end direction is (0, 0, -1)
                            // when it enters that call.
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
                            break;
#endregion
#region //----------------326----------------
                        // Code 326 records only start index 1 and the bend diameter, like the
                        // other codes below that name no hooks.
                        case 326:   //1 hook and 3 straight - up, down, up, up
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        #endregion
#region //----------------329----------------
                        // Code 329 copies the start hook length from segment 0 without a start
                        // angle or direction. It fills the end hook from the last segment along
                        // DirZ, and its start segment index is 0.
                        case 329:   //1 straight and 3 hooks - up, down, down, up
                            _StartSegIdx = 0;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            break;
#endregion
#region //----------------330----------------
                        // Codes 330, 331 and 334 use start index 3, 332 uses 1, 335 uses 4, and
                        // 333 keeps the initial 0. All of them read only the bend diameter besides
                        // the index.
                        case 330:   //4 hooks up, up, down, up
                            _StartSegIdx = 3;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
#endregion
#region //----------------331----------------
                        case 331:   //4 hooks up, up, down, down
                            _StartSegIdx = 3;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
#endregion
#region //----------------332----------------
                        case 332:   //4 hooks up, down, up, up
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
#endregion
#region //----------------333/334/335------------------
						// Code 333 never assigns _StartSegIdx, so it returns the 0 set at the top
						// of the method.
						case 333:   //4 hooks up, down, up, down
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						case 334:   //4 hooks up, down, down, up
                            _StartSegIdx = 3;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						case 335:   //4 hooks up, down, down, down
                            _StartSegIdx = 4;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
#endregion
#region //----------------400----------------
                        // Code 400 takes hook directions from DirY rather than DirZ: the start
                        // along DirY and the end along DirY negated. The start segment index is 2.
                        case 400://2 hooks and 1 straight - up, up, Y
                            _StartSegIdx = 2;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
							break;
#endregion
#region //----------------420----------------
						// Code 420 repeats the body of 400 line for line, with the same index and
						// the same DirY-based directions.
						case 420:   //2 hooks and 1 straight - up, down or
                            _StartSegIdx = 2;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
							break;
#endregion
#region //----------------421----------------
						// Codes 421 and 422 keep start index 2 and the bend diameter only.
						case 421:   //2 hooks and 1 straight - up, up, XY
                            _StartSegIdx = 2;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
#endregion
#region //----------------422----------------
						case 422:   //2 hooks and 1 straight - down, up, XY
                            _StartSegIdx = 2;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
#endregion
#region //----------------4240----------------
						// Code 4240 sets only the bend diameter and leaves the start index at 0;
						// 4241 below uses index 1.
						case 4240:  //1 straight helical up, 2 hooks and 1 straight
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
#endregion
#region //----------------4241----------------
						case 4241:  //2 straight helical up, 1 hook and 1 straight
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
#endregion
#region //----------------426----------------
						// Code 426 uses index 1, while 428, 429 and 430 use index 2. None of them
						// reads hook angles or directions under NF.
						case 426:   //3 straight and 1 hook - down, Y, Y, up
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
#endregion
#region //----------------428----------------
						case 428:   //3 straight and 1 hook - up, Y, Y, up
                            _StartSegIdx = 2;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
#endregion
#region //----------------429----------------
						case 429:   //3 straight XZ helical and 1 hook up
                            _StartSegIdx = 2;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
#endregion
#region //----------------430----------------
						case 430:   //up, up, up
                            _StartSegIdx = 2;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------500----------------
						// Code 500 is marked closed. Its start hook runs along DirY and its end
						// hook along DirZ negated, so the two hook directions lie on different
						// axes.
						case 500://2 straight and 2 hooks - up, Y, down or
                            _StartSegIdx = 2;
                            // _IsClosed changes only through an explicit assignment in a case.
                            // Under NF, codes 500, 520, 521, 522, 524 and 529 set it true; 528
                            // does not.
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
							break;
#endregion
#region //----------------520----------------
						// Codes 520, 521, 522 and 524 repeat the body of 500: start index 2,
						// closed, start hook along DirY and end hook along DirZ negated.
						case 520:   //2 straight, 2 hooks - up, XY, down or
                            _StartSegIdx = 2;
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
							break;
#endregion
#region //----------------521----------------
						case 521:   //2 straight, 2 helical - up, XY, down or
                            _StartSegIdx = 2;
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
                            break;
#endregion
#region //----------------522----------------
						case 522:   //2 straight, 2 helical - down, XY, up and
                            _StartSegIdx = 2;
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
                            break;
#endregion
#region //----------------524----------------
						case 524:   //2 straight, 2 helical - up, XY, up and
                            _StartSegIdx = 2;
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
							break;
						#endregion
#region //----------------525/526/527----------------
						// Codes 525, 526 and 527 record only start index 2 and the bend diameter,
						// and stay marked as not closed.
						case 525:   //2 straight, 2 helical - up, XY, down
						case 526:   //2 straight, 2 helical - up, XY, XY and
						case 527:   //2 straight, 2 helical - up, XY, XY or
                            _StartSegIdx = 2;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------528----------------
						// Codes 528 and 529 reverse the pattern of 500: the start hook points
						// along DirY negated and the end hook along DirZ as it stands.
						case 528:   //2 straight, 2 helical - down, XY, XZ and
                            _StartSegIdx = 2;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
							break;
						#endregion
#region //----------------529----------------
						case 529:   //2 straight, 2 helical - down, XY, XZ or
                            _StartSegIdx = 2;
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
                            break;
						#endregion
#region //----------------533----------------
						// Code 533 reads the end hook along DirZ, plus the bend diameter; the
						// start angle, length and direction stay zero.
						case 533:   //4 straight - up, XY, XY, up
                            _StartSegIdx = 2;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
                            break;
						#endregion
#region //----------------5340----------------
						// Code 5340 keeps start index 0 and only the bend diameter. Codes 534 and
						// 535 below also start at index 0 but fill both hooks along DirZ.
						case 5340:  //up, XY, XY, XY
                            _StartSegIdx = 0;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
#endregion
#region //----------------534/535----------------
						// Both hooks use the same unnegated DirZ, each in its own array, so the
						// start and end directions are equal in value but not the same object.
						case 534:   //4 straight - up, XY, XY, XY and
						case 535:   //XY, XY, XY, up
                            _StartSegIdx = 0;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
							break;
#endregion
#region //----------------621----------------
						// Code 621 uses start index 3, and 6210 and 6211 below use 4. None of them
						// reads hook values.
						case 621:   //2 straight, 4 hook - up, XY, XY, XY, XY
                            _StartSegIdx = 3;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------6210/6211----------------
						case 6210:  //2 straight, 3 hook - up, XY, XY, XY, down
						case 6211:  //2 straight, 3 hook - up, XY, XY, down, XY
                            _StartSegIdx = 4;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        #endregion
#region //----------------624----------------
						// Code 624 fills both hooks along DirZ with start index 1, as 201 to 203
						// do. Under ISO the same code keeps only the index and the bend diameter.
						case 624:   //up, XY, XY, XY, XY, up
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
							break;
#endregion
#region //----------------720/7200----------------
						// Codes 720 and 7200 use start index 4, with the start hook along DirY
						// negated and the end hook along DirZ negated. The bar is not marked
						// closed.
						case 720:   //2 up and 5 XY - swastica
						case 7200:  //2 up and 5 XY - swastica or
                            _StartSegIdx = 4;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
                            break;
						#endregion
#region //----------------8001/8002----------------
						// Codes 8001 and 8002 point both hooks along DirY negated, each in its own
						// array, with start index 1.
						case 8001:  //XY, XY, up, down, XY
						case 8002:  //XY, XY, up, down
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
                            break;
						#endregion
#region //----------------21000----------------
						// Code 21000 keeps start index 0 and reads only the bend diameter from
						// segment 1.
						case 21000:
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------21104----------------
						// These five codes set start index 1 and the bend diameter only; no hook
						// is read.
						case 21104:     //up, up or
						case 21105:     //up, up, Z or
						case 21202:		//up, up, down
						case 21221:     //ups with up Z
						case 21222:     //ups with up Z
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------21120----------------
						// These four codes add the start hook along DirZ to start index 1, while
						// the end hook stays zero.
						case 21120:     //1 hook up and 1 helical down
						case 21220:     //2 up and 2 down
						case 21223:     //ups with down Z
						case 21224:     //ups with down Z
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            break;
						#endregion
#region //----------------22000----------------
						// Code 22000 uses start index 2, where 21000 keeps 0; both read only the
						// bend diameter.
						case 22000:     
                            _StartSegIdx = 2;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------22104----------------
						// The codes in this group use start index 3, where their 211xx and 212xx
						// counterparts above use 1.
						case 22104:
						case 22105:
						case 22202:
						case 22221:
						case 22222:
                            _StartSegIdx = 3;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------22120----------------
						// This group matches the 21120 group exactly: start index 1 and the start
						// hook along DirZ.
						case 22120:
						case 22220:
						case 22223:
						case 22224:
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            break;
						#endregion
#region //----------------23104----------------
						// Every 231xx and 232xx code listed records only start index 1 and the
						// bend diameter. This includes 23120 and 23220, whose 21xxx and 22xxx
						// counterparts read a start hook.
						case 23104:
						case 23105:
						case 23120:
						case 23202:
						case 23220:
						case 23221:
						case 23222:
						case 23223:
						case 23224:
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------24104----------------
						// The 24xxx group mirrors the 23xxx group with start index 3.
						case 24104:
						case 24105:
						case 24120:
						case 24202:
						case 24220:
						case 24221:
						case 24222:
						case 24223:
						case 24224:
                            _StartSegIdx = 3;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
                        // An unlisted NF code returns false at once and skips the bend diameter
                        // and angle steps. Its outputs keep the initial zeros, because no case
                        // body ran.
                        default:
                            return false;
                    }
                    break;
                //---------------------------------------------
                //British
                case eRobotRnfShapeCode.BS:
                    // British codes use a different numbering, but their bodies reuse the NF
                    // patterns: start hook from segments 1 and 0, end hook from the last segment,
                    // directions from DirY or DirZ.
                    switch (_Bar.ShapeCode)
                    {
                        // Codes 20 and 9930 are accepted with every output left at zero. Any code
                        // missing from this list returns false.
                        case 20:
                        case 9930:
                            break;
#region //----------------32----------------
						// Code 32 reads only the start hook along DirZ, with start index 1, as
						// code 39 below does.
						case 32:   //1 helical up
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            break;
						#endregion
#region //----------------33----------------
						// Code 33 fills both hooks along DirZ, each direction built in its own
						// array.
						case 33:   //1 hook up and 1 helical down
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
							break;
#endregion
#region //----------------34----------------
						// Code 34 reads only the start hook, exactly like 32.
						case 34:   //1 helical up and 1 hook down
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
							break;
#endregion
#region //----------------35----------------
						// Code 35 fills both hooks like 33, but see the end direction below.
						case 35:   //1 hook up and 1 straight helical down
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            // As in NF 200, the end direction becomes the same array object as the
                            // start direction, so writing into one output changes the other.
                            _HookEndDir = _HookStartDir;
                            break;
#endregion
#region //----------------37----------------
						// Codes 37, 38 and 430 set start index 1 and the bend diameter only; 43
						// below keeps start index 0.
						case 37:   //1 straight helical up
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------38----------------
						case 38:   //1 straight helical down
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------39----------------
						case 39:   //1 helical down
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            break;
						#endregion
#region //----------------43----------------
						// Code 43 assigns only the bend diameter, so its start index is the
						// initial 0.
						case 43:   //1 straight hook up
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
#endregion
#region //----------------430----------------
						case 430:   //1 straight helical up
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------52/53/55----------------
						// Codes 52, 53 and 55 share start index 2 and the bend diameter, with no
						// hook values.
						case 52:   //2 straight - up, Y
						case 53:   //2 straight helicals - up, XZ
						case 55:   //2 straight - up, XY
                            _StartSegIdx = 2;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------60----------------
						// Code 60 is marked closed and follows the NF 500 pattern: start hook
						// along DirY and end hook along DirZ negated, with start index 2.
						case 60:   //2 straight, 2 hooks - up, Y, hook down
                            _StartSegIdx = 2;
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
                            break;
						#endregion
#region //----------------72----------------
						// Code 72 is not marked closed and points both hooks along DirY, the end
						// one negated, like NF 400.
						case 72:    //2 straight, 2 hooks - up, Y, hook down
                            _StartSegIdx = 2;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
							break;
#endregion
#region //----------------73----------------
						// Code 73 reads the end hook only. The start angle, length and direction
						// and the bend diameter stay zero, so the bend diameter step after the
						// switch leaves it at zero.
						case 73:    //2 straight, 1 hook - up, Y, hook down
                            _StartSegIdx = 2;
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            break;
						#endregion
#region //----------------74----------------
						// Code 74 uses start index 2 but takes both hooks along DirZ rather than
						// DirY.
						case 74:   //2 straight, 1 helical, 1 hook - up, Y, XZ, hook down and
                            _StartSegIdx = 2;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
                            break;
						#endregion
#region //----------------81----------------
						// Code 81 fills both hooks, with the start along DirZ and the end along
						// DirZ negated, and start index 1.
						case 81:   //1 hook, 2 straight, 1 hook - up, Y, Y, hook down
                            _StartSegIdx = 1;
                            _IsClosed = false;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            break;
						#endregion
#region //----------------85----------------
						// Code 85 reads the start hook only, along DirZ, with start index 1.
						case 85:   //1 hook up and 1 straight
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
							break;
#endregion
#region //----------------9900/9901----------------
						// Codes 9900 and 9901 keep start index 0 and fill both hooks along DirZ.
						case 9900:
						case 9901:
                            _StartSegIdx = 0;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
                            break;
						#endregion
#region //----------------9910/9911/9912/9913/9920/9921----------------
						// This group sets start index 2 and the bend diameter. A further test
						// inside the body then adds both hooks and the closed flag, but only for
						// two of the six codes.
						case 9910:
						case 9911:
						case 9912:
						case 9913:
						case 9920:
						case 9921:
                            _StartSegIdx = 2;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            // Codes 9910, 9911, 9913 and 9920 skip this block and return zero hook
                            // values with _IsClosed false. For 9912 and 9921 the values follow the
                            // pattern of code 60: start along DirY and end along DirZ negated.
                            if (_Bar.ShapeCode == 9912 || _Bar.ShapeCode == 9921)
                            {
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                                _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                                _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
                                _IsClosed = true;
                            }
                            break;
						#endregion
#region //----------------9931/9932----------------
						// Codes 9931 and 9932 point both hooks along DirY negated, as NF 8001
						// does, with start index 1.
						case 9931:
						case 9932:
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
                            break;
						#endregion
#region //----------------9950/9951----------------
						// Codes 9950 and 9951 use start index 4 and the same directions as NF 720.
						case 9950:
						case 9951:
                            _StartSegIdx = 4;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
                            break;
						#endregion
#region //----------------9960/9961/9962----------------
						// Codes 9960 to 9962 keep start index 1 and the bend diameter only.
						case 9960:  //XY, XYhelical, XY
						case 9961:  //XY, XYhelical, down
						case 9962:  //up, XYhelical, XY
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------21000----------------
						// From here the five-digit British groups repeat the NF five-digit groups
						// body for body; only their trailing comments differ.
						case 21000:
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------21104----------------
						case 21104:     //2 up or
						case 21105:     //helical up, Z or
						case 21202:		//up, down
						case 21221:     //helical up, helical up
						case 21222:     //helical down, helical up
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------21120----------------
						// As under NF, this group reads the start hook along DirZ with start index
						// 1.
						case 21120:     //helical up, helical down
						case 21220:     //2 down
						case 21223:     //helical up, down
						case 21224:     //helical up, down
                            _StartSegIdx =1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            break;
						#endregion
#region //----------------22000----------------
						// Code 22000 uses start index 2, the same as under NF and ISO.
						case 22000:     
                            _StartSegIdx = 2;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------22104----------------
						// Start index 3, the same as the matching NF group.
						case 22104:     //2 up
						case 22105:     //helical up, helical Z
						case 22202:		//up, down
						case 22221:     //helical up, helical up
						case 22222:     //helical down, helical up
                            _StartSegIdx = 3;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------22120----------------
						// Start hook along DirZ with start index 1, identical to the NF 22120
						// group.
						case 22120:     //helical up, helical down
						case 22220:     //2 down
						case 22223:     //helical up, down
						case 22224:     //helical up, down
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            break;
						#endregion
#region //----------------23104----------------
						// Only start index 1 and the bend diameter, for all nine codes.
						case 23104:     //2 up
						case 23105:     //helical up, helical Z
						case 23120:     //helical up, helical down
						case 23202:		//up, down
						case 23220:     //2 down
						case 23221:     //helical up, helical up
						case 23222:     //helical down, helical up
						case 23223:     //helical up, down
						case 23224:     //helical up, down
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------24104----------------
						// Start index 3 and the bend diameter for all nine codes, mirroring the
						// 23xxx group.
						case 24104:     //2 up
						case 24105:     //helical up, helical Z
						case 24120:     //helical up, helical down
						case 24202:		//up, down
						case 24220:     //2 down
						case 24221:     //helical up, helical up
						case 24222:     //helical down, helical up
						case 24223:     //helical up, down
						case 24224:     //helical up, down
                            _StartSegIdx = 3;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
                        // An unlisted British code returns false without the final adjustments.
                        default:
                            return false;
                    }
                    break;
                //---------------------------------------------
                //ISO (all standards and shape codes)
                case eRobotRnfShapeCode.ISO:
                    // The ISO list is a reduced form of the NF list. Some NF codes, such as 102,
                    // 200 and 400, have no ISO case and so return false here, and several shared
                    // codes have different bodies.
                    switch (_Bar.ShapeCode)
                    {
                        case 0:
                        case 800:
                            break;
#region //----------------101----------------
						// ISO 101 stands alone, with no stacked labels, and reads the start hook
						// only.
						case 101:   //1 hook up and 
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            break;
						#endregion
#region //----------------104----------------
						// Codes 104 and 105 keep only start index 1 and the bend diameter, as
						// under NF.
						case 104:   //1 straight helical up or
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------105----------------
						case 105:   //1 straight helical down or
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------120----------------
						case 120://1 hook up and 1 helical down (archimedian)
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            break;
						#endregion
#region //----------------202----------------
						// ISO 202 keeps only start index 1 and the bend diameter. Under NF, 202
						// shares the two-hook body of 201.
						case 202:   //1 straight helical down
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------220----------------
						// Code 220 fills both hooks along DirZ, as under NF.
						case 220:          //2 hooks up - archimedian down ?
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
                            break;
						#endregion
#region //----------------221/2210----------------
						// Start index 1 and the bend diameter only, for both codes.
						case 221:   //2 straight helicals - up, down and
                        case 2210:  //2 straight helicals - up, down or
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------222----------------
						case 222:   //2 straight helicals - down, up and
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------223/224----------------
						case 223:  //2 hooks up - archimedian down or
						case 224:  //2 straight helicals - up, up
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            break;
						#endregion
#region //----------------300----------------
						// ISO 300 fills both hooks, with the start along DirZ and the end along
						// DirZ negated.
						case 300:// 1 straight and 2 hooks - up, down, up or
                            _StartSegIdx = 1;
                            _IsClosed = false;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            break;
						#endregion
#region //----------------420----------------
						// Code 420 uses DirY for the start and DirY negated for the end, as under
						// NF.
						case 420:   //2 hooks and 1 straight - up, down or
                            _StartSegIdx = 2;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
							break;
						#endregion
#region //----------------421----------------
						// Code 421 and 422 below keep start index 2 and the bend diameter only.
						case 421:   //2 hooks and 1 straight - up, up, XY
                            _StartSegIdx = 2;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------422----------------
						case 422:   //2 hooks and 1 straight - down, up, XY
                            _StartSegIdx = 2;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------4240----------------
						case 4240:  //1 straight helical up, 2 hooks and 1 straight
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------4241----------------
						case 4241:  //2 straight helical up, 1 hook and 1 straight
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------428----------------
						// ISO 428 reads the end hook along DirY negated and no bend diameter,
						// while NF 428 reads only the bend diameter. Both use start index 2.
						case 428:   //3 straight and 1 hook - up, Y, Y, up
                            _StartSegIdx = 2;
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
                            break;
						#endregion
#region //----------------429----------------
						case 429:   //3 straight XZ helical and 1 hook up
                            _StartSegIdx = 2;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------430----------------
						case 430:   //up, up, up
                            _StartSegIdx = 2;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------500----------------
						// Codes 500 to 524 under ISO repeat their NF bodies, each marked closed
						// with start along DirY and end along DirZ negated.
						case 500://2 straight and 2 hooks - up, Y, down or
                            _StartSegIdx = 2;
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
							break;
						#endregion
#region //----------------520----------------
						case 520:   //2 straight, 2 hooks - up, XY, down or
                            _StartSegIdx = 2;
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
							break;
						#endregion
#region //----------------521----------------
						case 521:   //2 straight, 2 helical - up, XY, down or
                            _StartSegIdx = 2;
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
                            break;
						#endregion
#region //----------------522----------------
						case 522:   //2 straight, 2 helical - down, XY, up and
                            _StartSegIdx = 2;
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
                            break;
						#endregion
#region //----------------524----------------
						case 524:   //2 straight, 2 helical - up, XY, up and
                            _StartSegIdx = 2;
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
							break;
						#endregion
#region //----------------525/526/527----------------
						case 525:   //2 straight, 2 helical - up, XY, down
						case 526:   //2 straight, 2 helical - up, XY, XY and
						case 527:   //2 straight, 2 helical - up, XY, XY or
                            _StartSegIdx = 2;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------528----------------
						// ISO 528, like NF 528, is not marked closed, while 529 below is.
						case 528:   //2 straight, 2 helical - down, XY, XZ and
                            _StartSegIdx = 2;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
							break;
						#endregion
#region //----------------529----------------
						case 529:   //2 straight, 2 helical - down, XY, XZ or
                            _StartSegIdx = 2;
                            _IsClosed = true;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
                            break;
						#endregion
#region //----------------533----------------
						// Code 533 reads the end hook along DirZ with start index 2, as under NF.
						case 533:   //4 straight - up, XY, XY, up
                            _StartSegIdx = 2;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
                            break;
						#endregion
#region //----------------5340----------------
						// Code 5340 keeps start index 0 and only the bend diameter.
						case 5340:  //up, XY, XY, XY
                            _StartSegIdx = 0;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------534/535----------------
						case 534:   //4 straight - up, XY, XY, XY and
						case 535:   //XY, XY, XY, up
                            _StartSegIdx = 0;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
							break;
						#endregion
#region //----------------621----------------
						// Code 621 uses start index 3, and 6210 and 6211 use 4, with no hook
						// values.
						case 621:   //2 straight, 4 hook - up, XY, XY, XY, XY
                            _StartSegIdx = 3;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------6210/6211----------------
						case 6210:  //2 straight, 3 hook - up, XY, XY, XY, down
						case 6211:  //2 straight, 3 hook - up, XY, XY, down, XY
                            _StartSegIdx = 4;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
                        #endregion
#region //----------------624----------------
						// ISO 624 sets only start index 1 and the bend diameter, while NF 624 also
						// fills both hooks.
						case 624:   //up, XY, XY, XY, XY, up
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
#endregion
#region //----------------720----------------
						// Codes 720 and 7200 use start index 4 with the same directions as under
						// NF.
						case 720:   //2 up and 5 XY - swastica
						case 7200:  //2 up and 5 XY - swastica or
                            _StartSegIdx = 4;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
                            break;
						#endregion
#region //----------------8001/8002----------------
						// Codes 8001 and 8002 point both hooks along DirY negated, as under NF and
						// BS.
						case 8001:  //XY, XY, up, down, XY
						case 8002:  //XY, XY, up, down
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                            _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                            _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                            _HookEndDir = RnfGeom.VecUnit(_HookEndDir);
                            break;
						#endregion
#region //----------------21000----------------
						// From here the five-digit ISO groups match the NF ones in every body.
						case 21000:
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------21104----------------
						case 21104:     //up, up or
						case 21105:     //up, up, Z or
						case 21202:		//up, up, down
						case 21221:     //ups with up Z
						case 21222:     //ups with up Z
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------21120----------------
						case 21120:     //1 hook up and 1 helical down
						case 21220:     //2 up and 2 down
						case 21223:     //ups with down Z
						case 21224:     //ups with down Z
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            break;
						#endregion
#region //----------------22000----------------
						case 22000:     
                            _StartSegIdx = 2;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------22104----------------
						case 22104:
						case 22105:
						case 22202:
						case 22221:
						case 22222:
                            _StartSegIdx = 3;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------22120----------------
						case 22120:
						case 22220:
						case 22223:
						case 22224:
                            _StartSegIdx = 1;
                            _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            _HookStartLen = _Bar.Segments[0].Length;
                            _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                            _HookStartDir = RnfGeom.VecUnit(_HookStartDir);
                            break;
						#endregion
#region //----------------23104----------------
						case 23104:
						case 23105:
						case 23120:
						case 23202:
						case 23220:
						case 23221:
						case 23222:
						case 23223:
						case 23224:
                            _StartSegIdx = 1;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
#region //----------------24104----------------
						case 24104:
						case 24105:
						case 24120:
						case 24202:
						case 24220:
						case 24221:
						case 24222:
						case 24223:
						case 24224:
                            _StartSegIdx = 3;
                            _HookBendDiam = _Bar.Segments[1].Diameter;
                            break;
						#endregion
                        // An unlisted ISO code returns false, as under the other two standards.
                        default:
                            return false;
                    }
                    // After this break, control reaches the shared tail. A positive bend diameter
                    // is reduced by _Bar.Diameter, for example 0.160 minus 0.016 gives 0.144,
                    // while a zero diameter stays zero. Negative start and end angles are then
                    // replaced by their absolute values.
                    break;
            }
            //-------------------------------------
            //Adjust the bend diameter accordingly
            if(_HookBendDiam > 0)
                _HookBendDiam=_HookBendDiam - _Bar.Diameter;
            //-------------------------------------
            //Make shure that the angles are positive
            if(_HookStartAngle < 0)
                  _HookStartAngle=System.Math.Abs(_HookStartAngle);
            // The end angle gets the same treatment as the start angle. A segment angle of -2.356
            // rad gives -134.99, which is truncated toward zero to -134, and Abs turns it into
            // 134.
            if(_HookEndAngle < 0)
                  _HookEndAngle=System.Math.Abs(_HookEndAngle);
            //-------------------------------------
            return true;
		}
        #endregion //Public Methods
    }
}
