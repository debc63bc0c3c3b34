/*
 * Converts between bar descriptions and numeric shape codes, using the table fixed by the
 * eRobotRnfCode passed to the constructor, which is the only state. Four lookups turn hook angles
 * into a shape code, a segment-order array, a start index and ±1 rotation factors; the
 * round-stirrup lookup returns two attribute values instead. GetShapeParam reads a RobotRebar's
 * shape code, segments and axes back into hook angles, lengths, directions, bend diameter and a
 * closed flag. Every code a lookup returns under BA, BS or PN is accepted by GetShapeParam under
 * the same code, while the miss value 999 makes it return false.
 */
using System;
using REX.Common.Robot.Reinforcement;
using REX.Common.Reinforcement;
using REX.Geometry;
using REX.Geometry.Robot;
using RobotOM;

namespace REX.Common.Robot.Reinforcement
{
    /// <summary>
    /// Holds no state besides m_Code, so one instance serves one code table for its whole life, and
    /// a caller working with two tables needs two instances. Every method reports through out
    /// parameters and assigns each of them before its switch. That is why the C#
    /// definite-assignment rules hold on every path, including paths where no case matches and the
    /// method falls straight through to its return.
    /// </summary>
    internal class RobotRebarShape
    {
        /// <summary>
        /// Set in the constructor and never changed. Each public method switches on it first. BA,
        /// BS and PN each have their own tables. Any other enum value skips every table, so the
        /// method returns the defaults assigned at its top (shape code 999 for the lookups, all
        /// zeros and true for GetShapeParam).
        /// </summary>
        private eRobotRnfCode m_Code;
        /// <summary>
        /// Degrees per radian (180/π). Segment angles read from a RobotRebar are multiplied by it
        /// and then cast to int, which drops the fraction toward zero. For example, 1.5707963 rad
        /// gives 90.0000 and becomes 90, and 2.3561945 rad gives 135.0000 and becomes 135, while
        /// 1.57079 rad gives 89.9996 and becomes 89.
        /// </summary>
        const double RAD2DEG = 57.2957795131;

        /// <summary>
        /// Accepts any eRobotRnfCode without checking it. A value outside BA, BS and PN only shows
        /// up later: as shape code 999 from the lookups, or as an all-zero GetShapeParam result
        /// that still returns true.
        /// </summary>
        public RobotRebarShape(eRobotRnfCode _Code)
        {
            m_Code = _Code;
        }

        /// <summary>
        /// Find suitable shape code from robot standard shape list that corresponds to Revit stirrup (closed, U, four leg and seismic).
        /// </summary>
        /// <param name="_HookStartAngle">angle of the first hook</param>
        /// <param name="_HookEndAngle">angle of the second hook</param>
        /// <param name="_StirType">type of the stirrup</param>
        /// <param name="_IsClosed">bool true: stirrup is closed, otherwise open</param>
        /// <param name="_ShapeCode">out robot shape code</param>
        /// <param name="_StartPntIdx">out index of the shape segment which should be placed at the begining of the stirup</param>
        /// <param name="_AttrSegIdx">out index of the shape segments which needs to be substituted with length</param>
        /// <param name="_Rot">out rotation which indicates used shape is left or right rotated</param>
        /// <returns>True if succeed</returns>

        public bool GetStirCode( int _HookStartAngle
             , int _HookEndAngle
             , RnfStirType _StirType
             , bool _IsClosed
             , out ushort _ShapeCode
             , out int _StartPntIdx
             , out int[] _AttrSegIdx
             , out double[] _Rot )
        {
            // Defaults that survive when no branch matches. The start index begins at 3, not 0. So
            // a BA, BS or PN call with an unmatched stirrup type or angle pair returns 3 together
            // with code 999, while the default case at the end resets it to 0 for other codes.
            _StartPntIdx = 3;
            // 999 is the not-found marker used by every lookup here. Because the method returns
            // true on every path, the caller detects a miss only through this value or through
            // _AttrSegIdx still being null.
            _ShapeCode = 999;
            // Stays null on a miss. Each matched branch allocates a new array, so results from
            // separate calls never share an array and a caller may modify what it receives.
            _AttrSegIdx = null;
            // Both rotation factors default to +1. Only the seismic stirrups under BA and PN
            // replace the pair, with {1, -1}. No other stirrup branch, including BS seismic,
            // changes it.
            _Rot = new double[2] { 1d, 1d };

            // Dispatch is by code table, then by stirrup type, then, in most branches, by an exact
            // match on both hook angles. Where angles are tested, both must be equal and one of 0,
            // 90, 135 or 180. A mixed pair such as 90/135 matches nothing and keeps the defaults.
            switch (m_Code)
            {
                // BA table. Each stirrup type tests the same four equal-angle pairs. If all four
                // miss, the defaults remain. For example, U_LETTER with hooks 90/135 returns code
                // 999, a null segment array, start index 3 and rotation {1, 1}.
                case eRobotRnfCode.BA:
                    {
                        // A _StirType value not handled by the four cases below leaves this switch
                        // with every default intact.
                        switch (_StirType)
                        {
                            // U-shaped stirrups get start index 2 in every matched angle case.
                            // Every array here begins with 1, 0, so segment 1 is listed before
                            // segment 0.
                            case RnfStirType.U_LETTER:
                                if (_HookStartAngle == 0 && _HookEndAngle == 0)
                                {
                                    // With 0/0 hooks the result is code 221 with the three entries
                                    // {1, 0, 2}. The 90 and 135 cases add the values 100 and 101
                                    // in different positions. The order of entries therefore
                                    // differs from code to code and must be kept exactly when
                                    // these tables are edited.
                                    _ShapeCode = 221;
                                    _AttrSegIdx = new int[3] { 1, 0, 2 };
                                    _StartPntIdx = 2;
                                }
                                else if (_HookStartAngle == 90 && _HookEndAngle == 90)
                                {
                                    // With 90/90 hooks, 100 is third and 101 is fifth. The 135/135
                                    // case below instead puts them fourth and fifth, after segment
                                    // 2. The position of each value is part of the result for that
                                    // code.
                                    _ShapeCode = 422;
                                    _AttrSegIdx = new int[5] { 1, 0, 100, 2, 101 };
                                    _StartPntIdx = 2;
                                }
                                else if (_HookStartAngle == 135 && _HookEndAngle == 135)
                                {
                                    _ShapeCode = 429;
                                    _AttrSegIdx = new int[5] { 1, 0, 2, 100, 101 };
                                    _StartPntIdx = 2;
                                }
                                else if (_HookStartAngle == 180 && _HookEndAngle == 180)
                                {
                                    // With 180/180 hooks the result is code 400 with only two
                                    // entries, {1, 0}. This is the shortest U-stirrup array in
                                    // this table, so a consumer has to take the entry count from
                                    // the array rather than assume three or five entries.
                                    _ShapeCode = 400;
                                    _AttrSegIdx = new int[2] { 1, 0 };
                                    _StartPntIdx = 2;
                                }
                                break;
                            // CLOSED under BA never sets the start index, so it stays at the
                            // default 3, and every matched angle pair yields the two-entry array
                            // {0, 1}. Hooks of 0 and 90 both give code 500, so by code alone a
                            // closed stirrup with 0° hooks cannot be told apart from one with 90°
                            // hooks.
                            case RnfStirType.CLOSED:
                                if (_HookStartAngle == 0 && _HookEndAngle == 0)
                                {
                                    _ShapeCode = 500;
                                    _AttrSegIdx = new int[2] { 0, 1 };
                                }
                                else if (_HookStartAngle == 90 && _HookEndAngle == 90)
                                {
                                    _ShapeCode = 500;
                                    _AttrSegIdx = new int[2] { 0, 1 };
                                }
                                else if (_HookStartAngle == 135 && _HookEndAngle == 135)
                                {
                                    // 135/135 gives 520 and 180/180 gives 522. These are the only
                                    // two angle pairs in this branch that produce a distinct code.
                                    _ShapeCode = 520;
                                    _AttrSegIdx = new int[2] { 0, 1 };
                                }
                                else if (_HookStartAngle == 180 && _HookEndAngle == 180)
                                {
                                    _ShapeCode = 522;
                                    _AttrSegIdx = new int[2] { 0, 1 };
                                }
                                break;
                            // FOUR_LEG is handled exactly like CLOSED in this table: the same four
                            // codes, the same {0, 1} array, the default start index 3 and
                            // unchanged rotation.
                            case RnfStirType.FOUR_LEG:
                                if (_HookStartAngle == 0 && _HookEndAngle == 0)
                                {
                                    _ShapeCode = 500;
                                    _AttrSegIdx = new int[2] { 0, 1 };
                                }
                                else if (_HookStartAngle == 90 && _HookEndAngle == 90)
                                {
                                    _ShapeCode = 500;
                                    _AttrSegIdx = new int[2] { 0, 1 };
                                }
                                else if (_HookStartAngle == 135 && _HookEndAngle == 135)
                                {
                                    _ShapeCode = 520;
                                    _AttrSegIdx = new int[2] { 0, 1 };
                                }
                                else if (_HookStartAngle == 180 && _HookEndAngle == 180)
                                {
                                    _ShapeCode = 522;
                                    _AttrSegIdx = new int[2] { 0, 1 };
                                }
                                break;
                            // SEISMIC under BA produces one result for all four equal angle pairs:
                            // code 624, the indices 0 to 4 in natural order, start index 4 and
                            // rotation {1, -1}. The angle test only decides whether anything
                            // matches, so a 90/135 pair still returns 999 with start index 3.
                            case RnfStirType.SEISMIC:
                                if (_HookStartAngle == 0 && _HookEndAngle == 0)
                                {
                                    _ShapeCode = 624;
                                    _AttrSegIdx = new int[5] { 0, 1, 2, 3, 4 };
                                    _StartPntIdx = 4;
                                    // The second rotation factor is flipped by replacing the whole
                                    // default array, not by editing one element. The array
                                    // allocated at the top is then simply discarded.
                                    _Rot = new double[2] { 1d, -1d };
                                }
                                else if (_HookStartAngle == 90 && _HookEndAngle == 90)
                                {
                                    _ShapeCode = 624;
                                    _AttrSegIdx = new int[5] { 0, 1, 2, 3, 4 };
                                    _StartPntIdx = 4;
                                    _Rot = new double[2] { 1d, -1d };
                                }
                                else if (_HookStartAngle == 135 && _HookEndAngle == 135)
                                {
                                    _ShapeCode = 624;
                                    _AttrSegIdx = new int[5] { 0, 1, 2, 3, 4 };
                                    _StartPntIdx = 4;
                                    _Rot = new double[2] { 1d, -1d };
                                }
                                else if (_HookStartAngle == 180 && _HookEndAngle == 180)
                                {
                                    _ShapeCode = 624;
                                    _AttrSegIdx = new int[5] { 0, 1, 2, 3, 4 };
                                    _StartPntIdx = 4;
                                    _Rot = new double[2] { 1d, -1d };
                                }
                                break;
                        }
                        break;
                    }
                // BS table. Unlike BA and PN, only the U-letter case looks at the hook angles.
                // CLOSED, FOUR_LEG and SEISMIC return a fixed code for any angles, including mixed
                // or unlisted values such as 45/90.
                case eRobotRnfCode.BS:
                    {
                        switch (_StirType)
                        {
                            case RnfStirType.U_LETTER:
                                // U stirrups with 0/0 hooks give code 38. They get the same {1, 0,
                                // 2} order and start index 2 that BA pairs with code 221.
                                if (_HookStartAngle == 0 && _HookEndAngle == 0)
                                {
                                    _ShapeCode = 38;
                                    _AttrSegIdx = new int[3] { 1, 0, 2 };
                                    _StartPntIdx = 2;
                                }
                                else if (_HookStartAngle == 90 && _HookEndAngle == 90)
                                {
                                    // 90/90 and 135/135 share code 55 and the same five-entry
                                    // order. Under BS, therefore, the hook angle cannot be
                                    // recovered from the code for these two cases.
                                    _ShapeCode = 55;
                                    _AttrSegIdx = new int[5] { 1, 0, 100, 2, 101 };
                                    _StartPntIdx = 2;
                                }
                                else if (_HookStartAngle == 135 && _HookEndAngle == 135)
                                {
                                    _ShapeCode = 55;
                                    _AttrSegIdx = new int[5] { 1, 0, 100, 2, 101 };
                                    _StartPntIdx = 2;
                                }
                                else if (_HookStartAngle == 180 && _HookEndAngle == 180)
                                {
                                    // 180/180 gives code 72 with {1, 0} and start index 2, the
                                    // counterpart of BA's 400 case with the same two-entry array.
                                    _ShapeCode = 72;
                                    _AttrSegIdx = new int[2] { 1, 0 };
                                    _StartPntIdx = 2;
                                }
                                break;
                            case RnfStirType.CLOSED:
                                // Code 60 for any pair of hook angles. The start index stays at
                                // the default 3 and the rotation stays {1, 1}.
                                _ShapeCode = 60;
                                _AttrSegIdx = new int[2] { 0, 1 };
                                break;
                            // FOUR_LEG falls back to the same shape 60 and the same {0, 1} array
                            // as CLOSED.
                            case RnfStirType.FOUR_LEG:
                                _ShapeCode = 60;
                                _AttrSegIdx = new int[2] { 0, 1 };
                                break;
                            case RnfStirType.SEISMIC:
                                // SEISMIC under BS reuses code 55, the code U stirrups get for 90
                                // or 135 hooks. Here it comes with the order {2, 1, 0, 3, 4} and
                                // start index 3. The rotation is not flipped, unlike the BA and PN
                                // seismic cases, so it stays {1, 1}.
                                _ShapeCode = 55;
                                _AttrSegIdx = new int[5] { 2, 1, 0, 3, 4 };
                                _StartPntIdx = 3;
                                break;
                        }
                        break;
                    }
                // PN table. The U-letter and seismic cases match BA, except that 180/180 U
                // stirrups give code 420 with a five-entry array instead of 400 with two. Closed
                // and four-leg stirrups get a three-entry array ending in 100 instead of BA's {0,
                // 1}.
                case eRobotRnfCode.PN:
                    {
                        switch (_StirType)
                        {
                            case RnfStirType.U_LETTER:
                                if (_HookStartAngle == 0 && _HookEndAngle == 0)
                                {
                                    _ShapeCode = 221;
                                    _AttrSegIdx = new int[3] { 1, 0, 2 };
                                    _StartPntIdx = 2;
                                }
                                else if (_HookStartAngle == 90 && _HookEndAngle == 90)
                                {
                                    _ShapeCode = 422;
                                    _AttrSegIdx = new int[5] { 1, 0, 100, 2, 101 };
                                    _StartPntIdx = 2;
                                }
                                else if (_HookStartAngle == 135 && _HookEndAngle == 135)
                                {
                                    _ShapeCode = 429;
                                    _AttrSegIdx = new int[5] { 1, 0, 2, 100, 101 };
                                    _StartPntIdx = 2;
                                }
                                else if (_HookStartAngle == 180 && _HookEndAngle == 180)
                                {
                                    // 180/180 gives code 420 with the same order as the 90/90
                                    // case, {1, 0, 100, 2, 101}, and start index 2.
                                    _ShapeCode = 420;
                                    _AttrSegIdx = new int[5] { 1, 0, 100, 2, 101 };
                                    _StartPntIdx = 2;
                                }
                                break;
                            // CLOSED under PN uses the BA codes (500, 500, 520, 522), but every
                            // array carries a third entry, 100. The start index stays 3 and the
                            // rotation stays {1, 1}.
                            case RnfStirType.CLOSED:
                                if (_HookStartAngle == 0 && _HookEndAngle == 0)
                                {
                                    _ShapeCode = 500;
                                    _AttrSegIdx = new int[3] { 0, 1, 100 };
                                }
                                else if (_HookStartAngle == 90 && _HookEndAngle == 90)
                                {
                                    _ShapeCode = 500;
                                    _AttrSegIdx = new int[3] { 0, 1, 100 };
                                }
                                else if (_HookStartAngle == 135 && _HookEndAngle == 135)
                                {
                                    _ShapeCode = 520;
                                    _AttrSegIdx = new int[3] { 0, 1, 100 };
                                }
                                else if (_HookStartAngle == 180 && _HookEndAngle == 180)
                                {
                                    _ShapeCode = 522;
                                    _AttrSegIdx = new int[3] { 0, 1, 100 };
                                }
                                break;
                            // FOUR_LEG repeats the PN closed case entry for entry, including the
                            // trailing 100.
                            case RnfStirType.FOUR_LEG:
                                if (_HookStartAngle == 0 && _HookEndAngle == 0)
                                {
                                    _ShapeCode = 500;
                                    _AttrSegIdx = new int[3] { 0, 1, 100 };
                                }
                                else if (_HookStartAngle == 90 && _HookEndAngle == 90)
                                {
                                    _ShapeCode = 500;
                                    _AttrSegIdx = new int[3] { 0, 1, 100 };
                                }
                                else if (_HookStartAngle == 135 && _HookEndAngle == 135)
                                {
                                    _ShapeCode = 520;
                                    _AttrSegIdx = new int[3] { 0, 1, 100 };
                                }
                                else if (_HookStartAngle == 180 && _HookEndAngle == 180)
                                {
                                    _ShapeCode = 522;
                                    _AttrSegIdx = new int[3] { 0, 1, 100 };
                                }
                                break;
                            // SEISMIC is identical to the BA seismic branch: any matching equal
                            // pair yields 624, {0, 1, 2, 3, 4}, start index 4 and rotation {1,
                            // -1}.
                            case RnfStirType.SEISMIC:
                                if (_HookStartAngle == 0 && _HookEndAngle == 0)
                                {
                                    _ShapeCode = 624;
                                    _AttrSegIdx = new int[5] { 0, 1, 2, 3, 4 };
                                    _StartPntIdx = 4;
                                    _Rot = new double[2] { 1d, -1d };
                                }
                                else if (_HookStartAngle == 90 && _HookEndAngle == 90)
                                {
                                    _ShapeCode = 624;
                                    _AttrSegIdx = new int[5] { 0, 1, 2, 3, 4 };
                                    _StartPntIdx = 4;
                                    _Rot = new double[2] { 1d, -1d };
                                }
                                else if (_HookStartAngle == 135 && _HookEndAngle == 135)
                                {
                                    _ShapeCode = 624;
                                    _AttrSegIdx = new int[5] { 0, 1, 2, 3, 4 };
                                    _StartPntIdx = 4;
                                    _Rot = new double[2] { 1d, -1d };
                                }
                                else if (_HookStartAngle == 180 && _HookEndAngle == 180)
                                {
                                    _ShapeCode = 624;
                                    _AttrSegIdx = new int[5] { 0, 1, 2, 3, 4 };
                                    _StartPntIdx = 4;
                                    _Rot = new double[2] { 1d, -1d };
                                }
                                break;
                        }
                        break;
                    }
                // For codes other than BA, BS and PN, the shape code is set again to the 999 it
                // already held, and the start index drops from 3 to 0. The start index is thus the
                // only output that tells this path apart from an unmatched stirrup under a known
                // code.
                default:
                    _ShapeCode = 999;
                    _StartPntIdx = 0;
                    break;
            }

            // Returns true on every path, matched or not. The outcome of the lookup is carried
            // only by the out values.
            return true;
        }

        /// <summary>
        ///  Find suitable shape code from robot standard shape list that corresponds to Revit round stirupp (spiral).
        /// </summary>
        /// <param name="_HookAngle">hook angle</param>
        /// <param name="_Diam">diameter of the stirrup</param>
        /// <param name="_BarDiam">diameter of the bar</param>
        /// <param name="_LapSplice">lap splice</param>
        /// <param name="_ShapeCode">out robot shape code</param>
        /// <param name="_AttrValues">out robot attribute values</param>
        /// <returns>True if succeed</returns>
        
        public bool GetRoundStirCode(int _HookAngle
            , double _Diam
            , double _BarDiam
            , double _LapSplice
            , out ushort _ShapeCode
            , out double[] _AttrValues)
        {
            // Starts as 999 and is replaced only when both the code table and the hook angle match
            // a case below.
            _ShapeCode = 999;
            // Always a new two-element array, even on a miss, so a caller can read indices 0 and 1
            // without a null check. On a miss both values are 0.0.
            _AttrValues = new double[2];

            // Dispatch is on the code table, then on the single hook angle, which must be exactly
            // 0, 90, 135 or 180. An angle such as 45 or -90 leaves code 999 and values {0, 0}.
            switch (m_Code)
            {
                // PN stores _Diam unchanged as the first value. BA and BS below add _BarDiam to
                // it, so only those two tables read _BarDiam.
                case eRobotRnfCode.PN:
                    {
                        switch (_HookAngle)
                        {
                            // Worked example: _HookAngle 0, _Diam 0.30 and _LapSplice 0.45 give
                            // code 800 and values {0.30, 0.45}.
                            case 0:
                                _ShapeCode = 800;
                                _AttrValues[0] = _Diam;
                                _AttrValues[1] = _LapSplice;
                                break;
                            case 90:
                                _ShapeCode = 8001;
                                _AttrValues[0] = _Diam;
                                _AttrValues[1] = _LapSplice;
                                break;
                            case 135:
                                _ShapeCode = 8002;
                                _AttrValues[0] = _Diam;
                                _AttrValues[1] = _LapSplice;
                                break;
                            // 180 reuses the 135 code 8002 with identical values, so the code
                            // alone cannot separate these two hook angles.
                            case 180:
                                _ShapeCode = 8002;
                                _AttrValues[0] = _Diam;
                                _AttrValues[1] = _LapSplice;
                                break;
                        }
                        break;
                    }
                // BA uses the same codes as PN (800, 8001, 8002), but the first value is _Diam
                // plus _BarDiam. With _Diam 0.30 and _BarDiam 0.012 it becomes 0.312, while the
                // lap splice passes through unchanged.
                case eRobotRnfCode.BA:
                    {
                        switch (_HookAngle)
                        {
                            case 0:
                                _ShapeCode = 800;
                                _AttrValues[0] = _Diam + _BarDiam;
                                _AttrValues[1] = _LapSplice;
                                break;
                            case 90:
                                _ShapeCode = 8001;
                                _AttrValues[0] = _Diam + _BarDiam;
                                _AttrValues[1] = _LapSplice;
                                break;
                            case 135:
                                _ShapeCode = 8002;
                                _AttrValues[0] = _Diam + _BarDiam;
                                _AttrValues[1] = _LapSplice;
                                break;
                            case 180:
                                _ShapeCode = 8002;
                                _AttrValues[0] = _Diam + _BarDiam;
                                _AttrValues[1] = _LapSplice;
                                break;
                        }
                        break;
                    }
                // BS has its own codes, 9930 to 9932. Again 135 and 180 share one code, and the
                // diameter is enlarged by _BarDiam as in BA.
                case eRobotRnfCode.BS:
                    {
                        switch (_HookAngle)
                        {
                            case 0:
                                _ShapeCode = 9930;
                                _AttrValues[0] = _Diam + _BarDiam;
                                _AttrValues[1] = _LapSplice;
                                break;
                            case 90:
                                _ShapeCode = 9931;
                                _AttrValues[0] = _Diam + _BarDiam;
                                _AttrValues[1] = _LapSplice;
                                break;
                            case 135:
                                _ShapeCode = 9932;
                                _AttrValues[0] = _Diam + _BarDiam;
                                _AttrValues[1] = _LapSplice;
                                break;
                            case 180:
                                _ShapeCode = 9932;
                                _AttrValues[0] = _Diam + _BarDiam;
                                _AttrValues[1] = _LapSplice;
                                break;
                        }
                        break;
                    }
            }

            // Returns true even when the code or angle went unmatched. Code 999 with values {0, 0}
            // marks that case.
            return true;
        }

        /// <summary>
        /// Find suitable shape code from robot standard shape list that corresponds to Revit straigth bar.
        /// </summary>
        /// <param name="_HookStartAngle">angle of the first hook</param>
        /// <param name="_HookEndAngle">angle of the second hook</param>
        /// <param name="_ShapeCode">out robot shape code</param>
        /// <param name="_AttrSegIdx">out index of the shape segments which needs to be substituted with length</param>
        /// <param name="_Rot">out rotation which indicates used shape is left or right rotated</param>
        /// <returns>True if succeed</returns>

        public bool GetSimpleBarCode( int _HookStartAngle
             , int _HookEndAngle
             , out ushort _ShapeCode
             , out int _StartPntIdx
             , out int[] _AttrSegIdx
             , out double[] _Rot
            )
        {
            // Straight bars start at point index 0, unlike stirrups, whose default is 3. No branch
            // below changes it, so every path returns 0.
            _StartPntIdx = 0;
            // Stays 999 when the code table or either hook angle is unmatched.
            _ShapeCode = 999;
            // Null on a miss. Several matches allocate a one-element array whose only entry is 0,
            // the same content as an explicit {0}.
            _AttrSegIdx = null;
            // Rotation defaults to {1, 1}. Branches here only ever set the first factor to -1,
            // never the second.
            _Rot = new double[2] { 1d, 1d };

            // Nested dispatch: code table, then start-hook angle, then end-hook angle, for up to
            // 16 combinations per table. An end angle outside 0, 90, 135 and 180 leaves the
            // defaults, as does an unlisted start angle.
            switch (m_Code)
            {
                // BA table. Reversed angle pairs share one code in all but one case. The first
                // rotation factor, and whether 100 or 101 comes first, tell the two orders apart.
                case eRobotRnfCode.BA:
                    {
                        switch (_HookStartAngle)
                        {
                            case 0:
                                switch (_HookEndAngle)
                                {
                                    // No hooks: code 0 with the single index 0 and rotation {1,
                                    // 1}.
                                    case 0:
                                        _ShapeCode = 0;
                                        _AttrSegIdx = new int[1];
                                        break;
                                    // 0/90 gives code 104 with {0, 101} and a first rotation of
                                    // -1. The reverse pair 90/0 below returns the same 104 but
                                    // with {0, 100} and a rotation of +1, so the two orders differ
                                    // only in those two outputs.
                                    case 90:
                                        _ShapeCode = 104;
                                        _AttrSegIdx = new int[2] { 0, 101 };
                                        _Rot[0] = -1d;
                                        break;
                                    // 0/135 gives code 102 with one entry and rotation -1. Under
                                    // PN the same pair gives 105 with {0, 101}.
                                    case 135:
                                        _ShapeCode = 102;
                                        _AttrSegIdx = new int[1];
                                        _Rot[0] = -1d;
                                        break;
                                    // 0/180 gives 120 with {0, 101} and rotation -1. Its reverse,
                                    // 180/0, is the one BA pair that uses a different code.
                                    case 180:
                                        _ShapeCode = 120;
                                        _AttrSegIdx = new int[2] { 0, 101 };
                                        _Rot[0] = -1d;
                                        break;
                                }
                                break;
                            // Start hook 90: the end angle chooses among 104, 221, 222 and 224.
                            case 90:
                                switch (_HookEndAngle)
                                {
                                    case 0:
                                        _ShapeCode = 104;
                                        _AttrSegIdx = new int[2] { 0, 100 };
                                        break;
                                    // 90/90 gives code 221 with {0, 100, 101} and no rotation
                                    // change. GetStirCode and GetnBarCode return the same 221 with
                                    // other arrays, so one code can come with different segment
                                    // orders depending on the lookup that produced it.
                                    case 90:
                                        _ShapeCode = 221;
                                        _AttrSegIdx = new int[3] { 0, 100, 101 };
                                        break;
                                    // 90/135 gives 222 with 101 before 100 and rotation -1. The
                                    // reverse pair 135/90 gives 222 with 100 before 101 and
                                    // rotation +1.
                                    case 135:
                                        _ShapeCode = 222;
                                        _AttrSegIdx = new int[3] { 0, 101, 100 };
                                        _Rot[0] = -1d;
                                        break;
                                    case 180:
                                        _ShapeCode = 224;
                                        _AttrSegIdx = new int[3] { 0, 101, 100 };
                                        _Rot[0] = -1d;
                                        break;
                                }
                                break;
                            // Start hook 135 under BA: a hookless end gives 102, a 90 end gives
                            // 222, 135 gives 202 and 180 gives 223.
                            case 135:
                                switch (_HookEndAngle)
                                {
                                    // 135/0 gives 102 with one entry and rotation +1, mirroring
                                    // the 0/135 result above, which had rotation -1.
                                    case 0:
                                        _ShapeCode = 102;
                                        _AttrSegIdx = new int[1];
                                        break;
                                    case 90:
                                        _ShapeCode = 222;
                                        _AttrSegIdx = new int[3] { 0, 100, 101 };
                                        break;
                                    // 135/135 gives 202 with a single entry. PN's 135/135 gives
                                    // 202 with three entries.
                                    case 135:
                                        _ShapeCode = 202;
                                        _AttrSegIdx = new int[1];
                                        break;
                                    // 135/180 gives 223 with {0, 100, 101} and rotation -1. The
                                    // reverse, 180/135, gives the same array with rotation +1.
                                    case 180:
                                        _ShapeCode = 223;
                                        _AttrSegIdx = new int[3] { 0, 100, 101 };
                                        _Rot[0] = -1d;
                                        break;
                                }
                                break;
                            // Start hook 180 under BA.
                            case 180:
                                switch (_HookEndAngle)
                                {
                                    // 180/0 gives 103, not the 120 that 0/180 returns. This is the
                                    // only BA pair whose reverse uses a different code.
                                    case 0:
                                        _ShapeCode = 103;
                                        _AttrSegIdx = new int[1];
                                        break;
                                    case 90:
                                        _ShapeCode = 224;
                                        _AttrSegIdx = new int[3] { 0, 100, 101 };
                                        break;
                                    case 135:
                                        _ShapeCode = 223;
                                        _AttrSegIdx = new int[3] { 0, 100, 101 };
                                        break;
                                    // 180/180 gives code 220 with {0, 100, 101} and no rotation
                                    // change.
                                    case 180:
                                        _ShapeCode = 220;
                                        _AttrSegIdx = new int[3] { 0, 100, 101 };
                                        break;
                                }
                                break;
                        }

                        break;
                    }
                // BS table. Pairs made of 90 and 135 collapse together: 90/90, 90/135, 135/90 and
                // 135/135 all give 35, and any 90 or 135 paired with 180 in either order gives 85.
                case eRobotRnfCode.BS:
                    {
                        switch (_HookStartAngle)
                        {
                            case 0:
                                switch (_HookEndAngle)
                                {
                                    // No hooks: code 20 with the single entry 0.
                                    case 0:
                                        _ShapeCode = 20;
                                        _AttrSegIdx = new int[1];
                                        break;
                                    // 0/90 gives 37 with {0, 100} and rotation -1. The reverse,
                                    // 90/0, gives the same array with rotation +1.
                                    case 90:
                                        _ShapeCode = 37;
                                        _AttrSegIdx = new int[2] { 0, 100 };
                                        _Rot[0] = -1d;
                                        break;
                                    // 0/135 also yields 37 with rotation -1, but the array is {1,
                                    // 0} rather than the {0, 100} of 0/90. These two inputs
                                    // therefore differ only in segment order.
                                    case 135:
                                        _ShapeCode = 37;
                                        _AttrSegIdx = new int[2] { 1, 0 };
                                        _Rot[0] = -1d;
                                        break;
                                    // 0/180 gives 39 with {0, 101} and rotation -1. 180/0 gives 39
                                    // with {0, 100} and rotation +1.
                                    case 180:
                                        _ShapeCode = 39;
                                        _AttrSegIdx = new int[2] { 0, 101 };
                                        _Rot[0] = -1d;
                                        break;
                                }
                                break;
                            case 90:
                                switch (_HookEndAngle)
                                {
                                    case 0:
                                        _ShapeCode = 37;
                                        _AttrSegIdx = new int[2] { 0, 100 };
                                        break;
                                    // 90/90 and 90/135 both give 35 with one entry and no rotation
                                    // change.
                                    case 90:
                                        _ShapeCode = 35;
                                        _AttrSegIdx = new int[1];
                                        break;
                                    case 135:
                                        _ShapeCode = 35;
                                        _AttrSegIdx = new int[1];
                                        break;
                                    // 90/180 gives 85 with {0, 100, 101} and rotation -1. The
                                    // reverse, 180/90, gives the same array with rotation +1, so
                                    // only the sign separates them.
                                    case 180:
                                        _ShapeCode = 85;
                                        _AttrSegIdx = new int[3] { 0, 100, 101 };
                                        _Rot[0] = -1d;
                                        break;
                                }
                                break;
                            case 135:
                                switch (_HookEndAngle)
                                {
                                    // 135/0 returns exactly what 90/0 returns, 37 with {0, 100},
                                    // so under BS the 135 start hook is treated like 90
                                    // throughout.
                                    case 0:
                                        _ShapeCode = 37;
                                        _AttrSegIdx = new int[2] { 0, 100 };
                                        break;
                                    case 90:
                                        _ShapeCode = 35;
                                        _AttrSegIdx = new int[1];
                                        break;
                                    case 135:
                                        _ShapeCode = 35;
                                        _AttrSegIdx = new int[1];
                                        break;
                                    case 180:
                                        _ShapeCode = 85;
                                        _AttrSegIdx = new int[3] { 0, 100, 101 };
                                        _Rot[0] = -1d;
                                        break;
                                }
                                break;
                            case 180:
                                switch (_HookEndAngle)
                                {
                                    case 0:
                                        _ShapeCode = 39;
                                        _AttrSegIdx = new int[2] { 0, 100 };
                                        break;
                                    case 90:
                                        _ShapeCode = 85;
                                        _AttrSegIdx = new int[3] { 0, 100, 101 };
                                        break;
                                    case 135:
                                        _ShapeCode = 85;
                                        _AttrSegIdx = new int[3] { 0, 100, 101 };
                                        break;
                                    // 180/180 gives 33 with a single entry and rotation {1, 1}.
                                    case 180:
                                        _ShapeCode = 33;
                                        _AttrSegIdx = new int[1];
                                        break;
                                }
                                break;
                        }
                        break;
                    }
                // PN table. It follows BA except that 0/135 and 135/0 give 105 with two entries,
                // 180/0 gives 120 like 0/180, and 135/135 gives 202 with three entries.
                case eRobotRnfCode.PN:
                    {
                        switch (_HookStartAngle)
                        {
                            case 0:
                                switch (_HookEndAngle)
                                {
                                    case 0:
                                        _ShapeCode = 0;
                                        _AttrSegIdx = new int[1];
                                        break;
                                    case 90:
                                        _ShapeCode = 104;
                                        _AttrSegIdx = new int[2] { 0, 101 };
                                        _Rot[0] = -1d;
                                        break;
                                    // 0/135 gives code 105 with {0, 101} and rotation -1, where BA
                                    // returns 102 with a single entry.
                                    case 135:
                                        _ShapeCode = 105;
                                        _AttrSegIdx = new int[2] { 0, 101 };
                                        _Rot[0] = -1d;
                                        break;
                                    case 180:
                                        _ShapeCode = 120;
                                        _AttrSegIdx = new int[2] { 0, 101 };
                                        _Rot[0] = -1d;
                                        break;
                                }
                                break;
                            case 90:
                                switch (_HookEndAngle)
                                {
                                    case 0:
                                        _ShapeCode = 104;
                                        _AttrSegIdx = new int[2] { 0, 100 };
                                        break;
                                    case 90:
                                        _ShapeCode = 221;
                                        _AttrSegIdx = new int[3] { 0, 100, 101 };
                                        break;
                                    case 135:
                                        _ShapeCode = 222;
                                        _AttrSegIdx = new int[3] { 0, 101, 100 };
                                        _Rot[0] = -1d;
                                        break;
                                    case 180:
                                        _ShapeCode = 224;
                                        _AttrSegIdx = new int[3] { 0, 101, 100 };
                                        _Rot[0] = -1d;
                                        break;
                                }
                                break;
                            // Start hook 135: under PN every end angle gets a two- or three-entry
                            // array, never the single-entry form BA uses for 135/0 and 135/135.
                            case 135:
                                switch (_HookEndAngle)
                                {
                                    // 135/0 gives 105 with {0, 100} and rotation +1, mirroring
                                    // 0/135's {0, 101} with -1.
                                    case 0:
                                        _ShapeCode = 105;
                                        _AttrSegIdx = new int[2] { 0, 100 };
                                        break;
                                    case 90:
                                        _ShapeCode = 222;
                                        _AttrSegIdx = new int[3] { 0, 100, 101 };
                                        break;
                                    case 135:
                                        _ShapeCode = 202;
                                        _AttrSegIdx = new int[3] { 0, 100, 101 };
                                        break;
                                    case 180:
                                        _ShapeCode = 223;
                                        _AttrSegIdx = new int[3] { 0, 100, 101 };
                                        _Rot[0] = -1d;
                                        break;
                                }
                                break;
                            case 180:
                                switch (_HookEndAngle)
                                {
                                    // 180/0 gives 120 with {0, 100} and rotation +1, mirroring
                                    // 0/180's {0, 101} with -1. In PN every reversed pair
                                    // therefore shares its code.
                                    case 0:
                                        _ShapeCode = 120;
                                        _AttrSegIdx = new int[2] { 0, 100 };
                                        break;
                                    case 90:
                                        _ShapeCode = 224;
                                        _AttrSegIdx = new int[3] { 0, 100, 101 };
                                        break;
                                    case 135:
                                        _ShapeCode = 223;
                                        _AttrSegIdx = new int[3] { 0, 100, 101 };
                                        break;
                                    case 180:
                                        _ShapeCode = 220;
                                        _AttrSegIdx = new int[3] { 0, 100, 101 };
                                        break;
                                }
                                break;
                        }
                        break;
                    }
            }

            // Always true. A miss shows only as code 999 and a null segment array.
            return true;
        }

        /// <summary>
        /// Find suitable shape code from robot standard shape list that corresponds to Revit n bar.
        /// </summary>
        /// <param name="_HookStartAngle">angle of the first hook</param>
        /// <param name="_HookEndAngle">angle of the second hook</param>
        /// <param name="_ShapeCode">out robot shape code</param>
        /// <param name="_AttrSegIdx">out index of the shape segments which needs to be substituted with length</param>
        /// <param name="_Rot">out rotation which indicates used shape is left or right rotated</param>
        /// <returns>True if succeed</returns>

        public bool GetnBarCode( int _HookStartAngle
             , int _HookEndAngle
             , out ushort _ShapeCode
             , out int _StartPntIdx
             , out int[] _AttrSegIdx
             , out double[] _Rot
            )
        {
            // The start index begins at 0, but every matched branch below sets it to 1 or 2, so 0
            // appears only together with code 999.
            _StartPntIdx = 0;
            _ShapeCode = 999;
            _AttrSegIdx = null;
            _Rot = new double[2] { 1d, 1d };

            // Code table first, then only the start-hook angle. PN and BA share one branch through
            // the stacked case labels.
            switch (m_Code)
            {
                case eRobotRnfCode.PN:
                case eRobotRnfCode.BA:
                    {
                        switch (_HookStartAngle)
                        {
                            // 0° hooks give code 221 with {1, 0, 2}, the same code and order the U
                            // stirrup gets in GetStirCode, but with start index 1 instead of 2 and
                            // the second rotation factor flipped.
                            case 0:
                                _ShapeCode = 221;
                                _AttrSegIdx = new int[3] { 1, 0, 2 };
                                _StartPntIdx = 1;
                                // Every matched n-bar result sets the second rotation factor to -1
                                // and leaves the first at +1. GetSimpleBarCode only ever flips the
                                // first factor.
                                _Rot[1] = -1d;
                                break;
                            // 90 gives 422 with {1, 0, 100, 2, 101}, the same pair of code and
                            // array as the 90/90 U stirrup.
                            case 90:
                                _ShapeCode = 422;
                                _AttrSegIdx = new int[5] { 1, 0, 100, 2, 101 };
                                _StartPntIdx = 1;
                                _Rot[1] = -1d;
                                break;
                            case 135:
                                _ShapeCode = 429;
                                _AttrSegIdx = new int[5] { 1, 0, 2, 100, 101 };
                                _StartPntIdx = 1;
                                _Rot[1] = -1d;
                                break;
                            // 180 gives code 420 with five entries. Here BA and PN agree, whereas
                            // for 180/180 U stirrups BA uses 400 and PN uses 420.
                            case 180:
                                _ShapeCode = 420;
                                _AttrSegIdx = new int[5] { 1, 0, 100, 2, 101 };
                                _StartPntIdx = 1;
                                _Rot[1] = -1d;
                                break;
                        }

                        break;
                    }
                // BS: 90 and 135 both give 55 with start index 2, while 0 and 180 use start index
                // 1. Unlike the shared PN/BA branch, the start index here depends on the hook
                // angle.
                case eRobotRnfCode.BS:
                    {
                        switch (_HookStartAngle)
                        {
                            case 0:
                                _ShapeCode = 38;
                                _AttrSegIdx = new int[3] { 1, 0, 2 };
                                _StartPntIdx = 1;
                                _Rot[1] = -1d;
                                break;
                            case 90:
                                _ShapeCode = 55;
                                _AttrSegIdx = new int[5] { 1, 0, 100, 2, 101 };
                                _StartPntIdx = 2;
                                _Rot[1] = -1d;
                                break;
                            case 135:
                                _ShapeCode = 55;
                                _AttrSegIdx = new int[5] { 1, 0, 100, 2, 101 };
                                _StartPntIdx = 2;
                                _Rot[1] = -1d;
                                break;
                            case 180:
                                _ShapeCode = 72;
                                _AttrSegIdx = new int[2] { 1, 0 };
                                _StartPntIdx = 1;
                                _Rot[1] = -1d;
                                break;
                        }

                        break;
                    }
            }

            // Returns true whether or not anything matched.
            return true;
        }


        /// <summary>
        /// Find suitable shape code from robot standard shape list that corresponds to Revit L bar.
        /// </summary>
        /// <param name="_HookStartAngle">angle of the first hook</param>
        /// <param name="_HookEndAngle">angle of the second hook</param>
        /// <param name="_Reverse">true if should be checked combination HookEndAngle-HookStartAngle</param>
        /// <param name="_ShapeCode">out robot shape code</param>
        /// <param name="_AttrSegIdx">out index of the shape segments which needs to be substituted with length</param>
        /// <param name="_Rot">out rotation which indicates used shape is left or right rotated</param>
        /// <returns>True if succeed</returns>

        public bool GetLBarCode( int _HookStartAngle
             , int _HookEndAngle
             , bool _Reverse
             , out ushort _ShapeCode
             , out int _StartPntIdx
             , out int[] _AttrSegIdx
             , out double[] _Rot
         )
        {
            // Same defaults as the other lookups: code 999, null array, rotation {1, 1} and start
            // index 0.
            _StartPntIdx = 0;
            _ShapeCode = 999;
            _AttrSegIdx = null;
            _Rot = new double[2] { 1d, 1d };

            // Working copies of the two angles. The table below is written once for the normal
            // order and reused for the reversed one.
            int nHStartAngle;
            int nHEndAngle;

            // With _Reverse the angles are swapped before the lookup and the start index is preset
            // to 2. For example, start 0 and end 90 with _Reverse looks up the 90/0 entry, which
            // under PN or BA is code 104.
            if (_Reverse)
            {
                _StartPntIdx = 2;
                nHStartAngle = _HookEndAngle;
                nHEndAngle = _HookStartAngle;
            }
            else
            {
                nHStartAngle = _HookStartAngle;
                nHEndAngle = _HookEndAngle;
            }

            // Dispatch is on the code table, then the possibly swapped start angle, then the end
            // angle.
            switch (m_Code)
            {
                // PN and BA share one L-bar table through stacked labels.
                case eRobotRnfCode.PN:
                case eRobotRnfCode.BA:
                    {
                        // Every matched case in this table sets the start index to 1 and the
                        // second rotation factor to -1. Only 0/135 and 0/180 also flip the first
                        // factor.
                        switch (nHStartAngle)
                        {
                            case 0:
                                switch (nHEndAngle)
                                {
                                    // No hooks: code 104 with {1, 0}.
                                    case 0:
                                        _ShapeCode = 104;
                                        _AttrSegIdx = new int[2] { 1, 0 };
                                        _StartPntIdx = 1;
                                        _Rot[1] = -1d;
                                        break;
                                    // 0/90 gives code 221 with {1, 0, 101} and rotation {1, -1}.
                                    case 90:
                                        _ShapeCode = 221;
                                        _AttrSegIdx = new int[3] { 1, 0, 101 };
                                        _StartPntIdx = 1;
                                        _Rot[1] = -1d;
                                        break;
                                    // 0/135 and 0/180 also flip the first rotation factor, giving
                                    // {-1, -1}, and place 101 between segments 1 and 0.
                                    case 135:
                                        _ShapeCode = 222;
                                        _AttrSegIdx = new int[3] { 1, 101, 0 };
                                        _StartPntIdx = 1;
                                        _Rot[0] = -1d;
                                        _Rot[1] = -1d;
                                        break;
                                    case 180:
                                        _ShapeCode = 224;
                                        _AttrSegIdx = new int[3] { 1, 101, 0 };
                                        _StartPntIdx = 1;
                                        _Rot[0] = -1d;
                                        _Rot[1] = -1d;
                                        break;
                                }
                                break;
                            // Start 90: every end angle gives the same result as 0/0, namely code
                            // 104, {1, 0} and rotation {1, -1}. The end angle only has to be one
                            // of the four listed values.
                            case 90:
                                switch (nHEndAngle)
                                {
                                    case 0:
                                        _ShapeCode = 104;
                                        _AttrSegIdx = new int[2] { 1, 0 };
                                        _StartPntIdx = 1;
                                        _Rot[1] = -1d;
                                        break;
                                    case 90:
                                        _ShapeCode = 104;
                                        _AttrSegIdx = new int[2] { 1, 0 };
                                        _StartPntIdx = 1;
                                        _Rot[1] = -1d;
                                        break;
                                    case 135:
                                        _ShapeCode = 104;
                                        _AttrSegIdx = new int[2] { 1, 0 };
                                        _StartPntIdx = 1;
                                        _Rot[1] = -1d;
                                        break;
                                    case 180:
                                        _ShapeCode = 104;
                                        _AttrSegIdx = new int[2] { 1, 0 };
                                        _StartPntIdx = 1;
                                        _Rot[1] = -1d;
                                        break;
                                }
                                break;
                            // Start 135: only end 0 gives a distinct shape. Ends 90, 135 and 180
                            // fall back to the plain 104 result.
                            case 135:
                                switch (nHEndAngle)
                                {
                                    // 135/0 gives code 222 with {0, 100, 1}. This array starts
                                    // with segment 0 and carries 100 where the 0/135 case carries
                                    // 101.
                                    case 0:
                                        _ShapeCode = 222;
                                        _AttrSegIdx = new int[3] { 0, 100, 1 };
                                        _StartPntIdx = 1;
                                        _Rot[1] = -1d;
                                        break;
                                    case 90:
                                        _ShapeCode = 104;
                                        _AttrSegIdx = new int[2] { 1, 0 };
                                        _StartPntIdx = 1;
                                        _Rot[1] = -1d;
                                        break;
                                    case 135:
                                        _ShapeCode = 104;
                                        _AttrSegIdx = new int[2] { 1, 0 };
                                        _StartPntIdx = 1;
                                        _Rot[1] = -1d;
                                        break;
                                    case 180:
                                        _ShapeCode = 104;
                                        _AttrSegIdx = new int[2] { 1, 0 };
                                        _StartPntIdx = 1;
                                        _Rot[1] = -1d;
                                        break;
                                }
                                break;
                            // Start 180: 180/0 gives 224 with {0, 100, 1}, and every other end
                            // angle gives 104.
                            case 180:
                                switch (nHEndAngle)
                                {
                                    case 0:
                                        _ShapeCode = 224;
                                        _AttrSegIdx = new int[3] { 0, 100, 1 };
                                        _StartPntIdx = 1;
                                        _Rot[1] = -1d;
                                        break;
                                    case 90:
                                        _ShapeCode = 104;
                                        _AttrSegIdx = new int[2] { 1, 0 };
                                        _StartPntIdx = 1;
                                        _Rot[1] = -1d;
                                        break;
                                    case 135:
                                        _ShapeCode = 104;
                                        _AttrSegIdx = new int[2] { 1, 0 };
                                        _StartPntIdx = 1;
                                        _Rot[1] = -1d;
                                        break;
                                    case 180:
                                        _ShapeCode = 104;
                                        _AttrSegIdx = new int[2] { 1, 0 };
                                        _StartPntIdx = 1;
                                        _Rot[1] = -1d;
                                        break;
                                }
                                break;
                        }

                        break;
                    }
                // BS L-bar table. Code 52 with {1, 0, 100, 101} covers most pairs, 85 is used for
                // 0/180 and 180/0, and 37 only for 0/0.
                case eRobotRnfCode.BS:
                    {
                        switch (nHStartAngle)
                        {
                            case 0:
                                switch (nHEndAngle)
                                {
                                    // No hooks: code 37 with {1, 0}, rotation {1, -1}.
                                    case 0:
                                        _ShapeCode = 37;
                                        _AttrSegIdx = new int[2] { 1, 0 };
                                        _StartPntIdx = 1;
                                        _Rot[1] = -1d;
                                        break;
                                    case 90:
                                        _ShapeCode = 52;
                                        _AttrSegIdx = new int[4] { 1, 0, 100, 101 };
                                        _StartPntIdx = 1;
                                        _Rot[1] = -1d;
                                        break;
                                    case 135:
                                        _ShapeCode = 52;
                                        _AttrSegIdx = new int[4] { 1, 0, 100, 101 };
                                        _StartPntIdx = 1;
                                        _Rot[1] = -1d;
                                        break;
                                    // 0/180 gives code 85 with {1, 101, 0} and both rotation
                                    // factors -1. 180/0 below returns the identical result, so
                                    // under BS swapping 0 and 180 has no effect.
                                    case 180:
                                        _ShapeCode = 85;
                                        _AttrSegIdx = new int[3] { 1, 101, 0 };
                                        _StartPntIdx = 1;
                                        _Rot[0] = -1d;
                                        _Rot[1] = -1d;
                                        break;
                                }
                                break;
                            // Start 90 and start 135 ignore the end angle beyond requiring one of
                            // the four listed values. Their labels are stacked so that all four
                            // share one body.
                            case 90:
                                switch (nHEndAngle)
                                {
                                    case 0:
                                    case 90:
                                    case 135:
                                    case 180:
                                        _ShapeCode = 52;
                                        _AttrSegIdx = new int[4] { 1, 0, 100, 101 };
                                        _StartPntIdx = 1;
                                        _Rot[1] = -1d;
                                        break;
                                }
                                break;
                            case 135:
                                switch (nHEndAngle)
                                {
                                    case 0:
                                    case 90:
                                    case 135:
                                    case 180:
                                        _ShapeCode = 52;
                                        _AttrSegIdx = new int[4] { 1, 0, 100, 101 };
                                        _StartPntIdx = 1;
                                        _Rot[1] = -1d;
                                        break;
                                }
                                break;
                            case 180:
                                switch (nHEndAngle)
                                {
                                    case 0:
                                        _ShapeCode = 85;
                                        _AttrSegIdx = new int[3] { 1, 101, 0 };
                                        _StartPntIdx = 1;
                                        _Rot[0] = -1d;
                                        _Rot[1] = -1d;
                                        break;
                                    // 180 paired with 90, 135 or 180 falls back to 52, as do the
                                    // 90 and 135 start hooks.
                                    case 90:
                                    case 135:
                                    case 180:
                                        _ShapeCode = 52;
                                        _AttrSegIdx = new int[4] { 1, 0, 100, 101 };
                                        _StartPntIdx = 1;
                                        _Rot[1] = -1d;
                                        break;
                                }
                                break;
                        }

                        break;
                    }
            }

            // Always true. Code 999 with a null array marks a miss.
            return true;
        }

        /// <summary>
        /// Get shape parameters from robot bar that defines the shape of the bar.
        /// </summary>
        /// <param name="_Bar">robot bar</param>
        /// <param name="_HookStartAngle">out angle of the first hook</param>
        /// <param name="_HookEndAngle">out angle of the second hook</param>
        /// <param name="_HookStartLen">out length of the first hook</param>
        /// <param name="_HookEndLen">out length of the second hook</param>
        /// <param name="_HookBendDiam">out (diameter of bending - bar diameter)</param>
        /// <param name="_HookStartDir">out direction of the first hook segment</param>
        /// <param name="_HookEndDir">out direction of the second hook segment</param>
        /// <param name="_StartSegIdx">out start segment index. Shape segments are generated in bas on these segments</param>
        /// <param name="_IsClosed">out true if bar is closed, otherwise open</param>
        /// <returns>True if succeed</returns>

        public bool GetShapeParam(RobotRebar _Bar
            , out int _HookStartAngle
            , out int _HookEndAngle
            , out double _HookStartLen
            , out double _HookEndLen
            , out double _HookBendDiam
            , out double[] _HookStartDir
            , out double[] _HookEndDir
            , out int _StartSegIdx
            , out bool _IsClosed)
        {
            // Its VecUnit method is applied to most direction vectors below. Components copied
            // from DirY or DirZ are passed in, and the returned array replaces the out value.
            AREXRnfGeom rnfGeom = new AREXRnfGeom();
            AREXRnfUtil rnfUtil = new AREXRnfUtil();

            // Every out value starts at zero or false, and each case assigns only what its shape
            // carries. For example, code 104 under BA returns zero hook angles and lengths and
            // sets only the start index and bend diameter.
            _StartSegIdx = 0;
            _HookStartAngle = 0;
            _HookEndAngle = 0;
            _HookStartLen = 0d;
            _HookEndLen = 0d;
            _HookBendDiam = 0d;
            // Zero vectors of length 3 by default. A case replaces the whole array rather than
            // filling it in.
            _HookStartDir = new double[3];
            _HookEndDir = new double[3];
            // A closed bar is reported only by cases that set this explicitly. In particular, 300,
            // 81 and 528 read both hooks yet leave it false.
            _IsClosed = false;

            // Dispatch is on the code table, then on the bar's own ShapeCode. Within BA, BS and PN
            // an unknown shape code returns false at once, before the bend-diameter and angle
            // adjustments at the end. Any other table skips the switch and returns true with all
            // defaults.
            switch (m_Code)
            {
                // BA table. Cases follow three patterns: bend diameter only, usually with a start
                // index; bend diameter plus the first hook, read from segments 0 and 1; and both
                // hooks, which also read the last segment.
                case eRobotRnfCode.BA:
                    {
                        // For most cases the bar must have at least two segments, because
                        // Segments[1] supplies the bend diameter and often the start angle.
                        switch (_Bar.ShapeCode)
                        {
                            // Codes 0 and 800 read nothing from the bar. The result is all
                            // defaults: start index 0 and bend diameter 0, which the final
                            // adjustment leaves alone because it is not positive.
                            case 0:
                                break;
                            case 800:
                                break;
                            // Start-hook pattern: segment 1's Angle gives the hook angle, segment
                            // 1's Diameter the bend diameter, segment 0's Length the hook length,
                            // and the bar's DirZ axis the hook direction. Example: an Angle of
                            // 2.3561945 rad becomes 135, and a Length of 0.12 becomes
                            // _HookStartLen 0.12.
                            case 101:
                                _StartSegIdx = 1;
                                // The angle is converted to degrees and truncated here. A negative
                                // result is made positive only after the switch.
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                // The returned array is what the caller receives, so the temporary
                                // array built on the previous line is not the one handed out.
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 102:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 103:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            // Codes 104 and 105 carry no hook data here, only start index 1 and
                            // the bend diameter, so hook angles and lengths stay 0.
                            case 104:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 105:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 120:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            // Both-hooks pattern: the end hook takes its angle and length from the
                            // last segment, index Count - 1. For a three-segment bar that is
                            // Segments[2], and for a two-segment bar it is the same Segments[1]
                            // the start angle uses.
                            case 200:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                // The end direction is the same array object as the start
                                // direction, not a copy. Changing an element of either out array
                                // after the call changes the other.
                                _HookEndDir = _HookStartDir;
                                break;
                            // 201, 202, 203 and 220 read both hooks like 200, but build a separate
                            // end-direction array from DirZ, so the two out arrays are
                            // independent.
                            case 201:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 202:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 203:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 220:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            // Stacked labels: 221 and 2210 share one body that sets only the start
                            // index and bend diameter.
                            case 221:
                            case 2210:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 222:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 223 and 224 read the start hook along DirZ but no end hook, so
                            // _HookEndAngle and _HookEndLen stay 0.
                            case 223:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 224:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 233:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 234:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 300 reads both hooks but marks the bar open explicitly. The end hook
                            // points along negated DirZ, opposite to the start hook.
                            case 300:
                                _StartSegIdx = 1;
                                _IsClosed = false;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                // Negating each component before VecUnit reverses the axis: a DirZ
                                // of (0, 0, 1) becomes (0, 0, -1).
                                _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 326:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 329 keeps start index 0 and reads an end hook from the last segment,
                            // plus a start length from segment 0 but no start angle. So
                            // _HookStartAngle stays 0 while _HookStartLen is set. The end
                            // direction is the raw DirZ components, without the VecUnit step.
                            case 329:
                                _StartSegIdx = 0;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                break;
                            // 330 and 331 start at segment 3. They are bend-diameter-only codes,
                            // so a start index of 3 does not imply any hook data.
                            case 330:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 331:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 332:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 333 leaves the start index at its default 0 while still reading the
                            // bend diameter.
                            case 333:
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 334:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 335:
                                _StartSegIdx = 4;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 400 and 420 use DirY rather than DirZ: the start hook points along
                            // DirY and the end hook along its negation, and the start segment is
                            // 2.
                            case 400:
                                _StartSegIdx = 2;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 420:
                                _StartSegIdx = 2;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 421:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 422:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 4240 keeps start index 0, 4241 and 426 use 1, and 428 to 430 use 2.
                            // All of them carry only the bend diameter in this table.
                            case 4240:
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 4241:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 426:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 428:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 429:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 430:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // Closed pattern shared by 500, 520, 521, 522 and 524: _IsClosed is
                            // true, the start segment is 2, the start hook points along DirY and
                            // the end hook along negated DirZ. The two hook directions therefore
                            // come from different axes.
                            case 500:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                // For a closed bar the end direction uses the Z axis, while for
                                // the open 400/420 shapes it uses the negated Y axis.
                                _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 520:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 521:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 522:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 524:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 525 to 527 are treated as bend-diameter-only shapes with start
                            // segment 2, and do not set the closed flag.
                            case 525:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 526:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 527:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 528 reads the same hook data as the closed codes but leaves
                            // _IsClosed false. Its start direction is the negated DirY without
                            // VecUnit, and its end direction is DirZ rather than its negation.
                            case 528:
                                _StartSegIdx = 2;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 529 is like 528 but sets the closed flag and passes the start
                            // direction through VecUnit.
                            case 529:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 533 reads only the end hook, along DirZ, plus the bend diameter. The
                            // start angle and length stay 0.
                            case 533:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 534 and 535 start at segment 0 and point both hooks along DirZ.
                            // 5340, between them, carries only the bend diameter.
                            case 534:
                                _StartSegIdx = 0;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 5340:
                                _StartSegIdx = 0;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 535:
                                _StartSegIdx = 0;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 621 starts at segment 3, and 6210 and 6211 at segment 4, all with
                            // bend diameter only.
                            case 621:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 6210:
                                _StartSegIdx = 4;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 6211:
                                _StartSegIdx = 4;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 624 under BA reads both hooks along DirZ from start segment 1. Under
                            // PN the same code returns only the bend diameter, so the per-table
                            // cases are not interchangeable.
                            case 624:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 720 and 7200 start at segment 4, with the start hook along negated
                            // DirY and the end hook along negated DirZ.
                            case 720:
                            case 7200:
                                _StartSegIdx = 4;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 8001 and 8002, the codes GetRoundStirCode returns, point both hooks
                            // along negated DirY. The two arrays are built separately, with equal
                            // contents.
                            case 8001:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 8002:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            // From 21000 on, every code reads the bend diameter. 21000 keeps start
                            // index 0, 21xxx and 23xxx use 1, 24xxx use 3, and 22000 uses 2, with
                            // the other 22xxx codes using 1 or 3. Start-hook data is read only for
                            // codes ending in 120, 220, 223 and 224 within the 21xxx and 22xxx
                            // groups.
                            case 21000:
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 21104:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 21105:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 21120:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 21202:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 21220:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 21221:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 21222:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 21223:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 21224:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            // 22000 is the only code in the 22xxx group with start segment 2.
                            case 22000:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 22104:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 22105:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 22120:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 22202:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 22220:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 22221:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 22222:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 22223:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 22224:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            // All 23xxx codes return start index 1 and the bend diameter only,
                            // even those whose endings match hooked 21xxx codes.
                            case 23104:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 23105:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 23120:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 23202:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 23220:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 23221:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 23222:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 23223:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 23224:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // All 24xxx codes return start index 3 and the bend diameter only.
                            case 24104:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24105:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24120:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24202:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24220:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24221:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24222:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24223:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24224:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // An unlisted shape code under BA returns false at once. The out
                            // values keep their initial zeros, and the adjustments after the
                            // switch are skipped.
                            default:
                                return false;
                        }

                        break;
                    }
                // BS table. Most codes differ from BA's, but 21000 to 24224 repeat BA's
                // assignments case for case.
                case eRobotRnfCode.BS:
                    {
                        switch (_Bar.ShapeCode)
                        {
                            // 20 and 9930 read nothing, like BA's 0 and 800. They are the
                            // straight-bar and round-stirrup results of the lookups for this
                            // table.
                            case 20:
                                break;
                            case 9930:
                                break;
                            // 32, 34, 39 and 85 follow the start-hook pattern along DirZ from
                            // start segment 1.
                            case 32:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 33:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 34:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            // 35 reads both hooks like 33, but as in BA's 200 the end direction is
                            // the start-direction array itself, so both out parameters refer to
                            // one object.
                            case 35:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = _HookStartDir;
                                break;
                            case 37:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 38:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 39:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            // 43 leaves the start index at 0 while reading the bend diameter. 430
                            // below uses 1.
                            case 43:
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 430:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 52, 53 and 55 return start segment 2 and the bend diameter. 52 and
                            // 55 are among the codes the lookups produce for this table.
                            case 52:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 53:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 55:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 60 follows BA's closed pattern for 500: closed flag, start segment
                            // 2, a start hook along DirY and an end hook along negated DirZ.
                            case 60:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 72 starts at segment 2 with hooks along DirY and negated DirY, like
                            // BA's 400.
                            case 72:
                                _StartSegIdx = 2;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 73 reads only the end hook and does not read a bend diameter, so
                            // _HookBendDiam stays 0. Its end direction is the negated DirY without
                            // VecUnit.
                            case 73:
                                _StartSegIdx = 2;
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                break;
                            // 74 reads both hooks along DirZ, starting from segment 2.
                            case 74:
                                _StartSegIdx = 2;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 81 reads both hooks and keeps the bar open. Its end direction is the
                            // negated DirZ without VecUnit.
                            case 81:
                                _StartSegIdx = 1;
                                _IsClosed = false;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                                break;
                            case 85:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            // 9900 and 9901 start at segment 0, with both hooks along DirZ.
                            case 9900:
                                _StartSegIdx = 0;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 9901:
                                _StartSegIdx = 0;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 9910, 9911, 9913 and 9920 carry only start segment 2 and the bend
                            // diameter.
                            case 9910:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 9911:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 9912 and 9921 are the BS closed codes besides 60 and use the same
                            // pattern.
                            case 9912:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 9913:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 9920:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 9921:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 9931 and 9932, returned by GetRoundStirCode for this table, point
                            // both hooks along negated DirY.
                            case 9931:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 9932:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 9950 and 9951 start at segment 4 with hooks along negated DirY and
                            // negated DirZ, matching BA's 720.
                            case 9950:
                                _StartSegIdx = 4;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 9951:
                                _StartSegIdx = 4;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 9960 to 9962 return only the bend diameter and start index 1.
                            case 9960:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 9961:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 9962:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // This and the cases after it repeat the BA block for 21000 to 24224
                            // exactly.
                            case 21000:
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 21104:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 21105:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 21120:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 21202:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 21220:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 21221:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 21222:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 21223:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 21224:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 22000:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 22104:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 22105:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 22120:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 22202:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 22220:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 22221:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 22222:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 22223:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 22224:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 23104:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 23105:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 23120:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 23202:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 23220:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 23221:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 23222:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 23223:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 23224:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24104:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24105:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24120:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24202:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24220:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24221:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24222:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24223:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24224:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // An unknown BS shape code returns false without the final
                            // adjustments.
                            default:
                                return false;
                        }
                        break;
                    }
                // PN table. It mostly repeats BA's cases, but some codes read different data: 202
                // gives only the bend diameter here where BA reads both hooks, 428 reads the end
                // hook, and 624 reads no hooks. Codes 102, 103, 200 and 201 are absent, so they
                // return false.
                case eRobotRnfCode.PN:
                    {
                        switch (_Bar.ShapeCode)
                        {
                            case 0:
                                break;
                            case 800:
                                break;
                            case 101:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 104:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 105:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 120:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            // 202 here returns only start segment 1 and the bend diameter.
                            // GetSimpleBarCode's PN 135/135 result therefore reads back with zero
                            // hook angles.
                            case 202:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 220:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 221:
                            case 2210:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 222:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 223:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 224:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            // 300 as in BA, except that the end direction is the negated DirZ
                            // without VecUnit.
                            case 300:
                                _StartSegIdx = 1;
                                _IsClosed = false;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                                break;
                            case 420:
                                _StartSegIdx = 2;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 421:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 422:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 4240:
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 4241:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 428 in PN reads the end hook along negated DirY and, unlike nearly
                            // every other case, does not read a bend diameter, so _HookBendDiam
                            // stays 0.
                            case 428:
                                _StartSegIdx = 2;
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 429:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 430:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 500:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 520:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 521:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 522:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 524:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 525:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 526:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 527:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 528 here passes the start direction through VecUnit, which BA's 528
                            // does not. _IsClosed still stays false.
                            case 528:
                                _StartSegIdx = 2;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 529:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 533:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 534:
                                _StartSegIdx = 0;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 5340:
                                _StartSegIdx = 0;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 535:
                                _StartSegIdx = 0;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 621:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 6210:
                                _StartSegIdx = 4;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 6211:
                                _StartSegIdx = 4;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 624 returns only the bend diameter and start segment 1. A PN seismic
                            // stirrup from GetStirCode therefore reports zero hook angles and
                            // lengths.
                            case 624:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 720:
                            case 7200:
                                _StartSegIdx = 4;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 8001:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 8002:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = new double[] { -_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z };
                                _HookEndDir = rnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 21000:
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 21104:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 21105:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 21120:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 21202:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 21220:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 21221:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 21222:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 21223:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 21224:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 22000:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 22104:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 22105:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 22120:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 22202:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 22220:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 22221:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 22222:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 22223:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 22224:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = new double[] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
                                _HookStartDir = rnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 23104:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 23105:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 23120:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 23202:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 23220:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 23221:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 23222:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 23223:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 23224:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24104:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24105:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24120:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24202:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24220:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24221:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24222:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24223:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24224:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // An unknown PN shape code returns false.
                            default:
                                return false;
                        }
                        break;
                    }
            }

            // Only a positive bend diameter is reduced by the bar's own diameter. Example: a
            // Segments[1].Diameter of 0.08 with a _Bar.Diameter of 0.016 gives 0.064. Codes that
            // leave it at 0 are never driven negative.
            if (_HookBendDiam > 0d)
            {
                _HookBendDiam = _HookBendDiam - _Bar.Diameter;
            }

            // Hook angles are reported as magnitudes. A segment angle of -1.5707963 rad gives
            // -90.0000, the cast yields -90, and Abs turns it into 90, so the sign of the bend is
            // dropped.
            if (_HookStartAngle < 0)
            {
                _HookStartAngle = System.Math.Abs(_HookStartAngle);
            }

            if (_HookEndAngle < 0)
            {
                _HookEndAngle = System.Math.Abs(_HookEndAngle);
            }

            // Reached for every matched shape code, and for code tables other than BA, BS and PN.
            return true;
        }

    }
}
