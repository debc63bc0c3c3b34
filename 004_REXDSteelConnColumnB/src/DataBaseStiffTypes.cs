/*
 * Stores which stiffener scheme and which pinned-base completion are chosen, plus the dimensions
 * of two stiffener kinds. All three enums are written as Int16 through the special-member hooks.
 * The two dimension classes need no custom encoding and serialize their four doubles in list
 * order. None of these layouts depends on the stream version.
 */
using System;
using System.Collections.Generic;
using REX.Common.Steel.Connections;
using System.IO;

namespace REX.DSteelConnColumnB
{
    public partial class Data
    {
        public class BaseStiffTypesParams : REXSerializableContent
        {
            /// <summary>
            /// Every enum here is saved as its numeric position. Reordering or inserting values
            /// changes the meaning of stored files, while appending at the end keeps them readable.
            /// </summary>
            public enum StiffTypes { none, simple, trapezoid, complex };
            public StiffTypes stiffType;
            public enum PinnCompls { none, welds, angles };
            public PinnCompls pinnCompl;
            public enum PinnComplStiffTypes { LRdiag, Ldiag, Rdiag, LRI, RI, LI, none, LRdiagCM66, LdiagCM66, RdiagCM66, LRICM66, RICM66, LICM66, noneCM66, Single0, Double0, Single45, Double45, Double0_0_45, Double45_0_45 };
            public PinnComplStiffTypes pinnComplStiffType;

            public bool isUpperPlate;

            /// <summary>
            /// isUpperPlate has no special case, so it is written the default way after the three
            /// enums.
            /// </summary>
            protected override List<string> GetMembersStringList(long Version)
            {
                return new List<string> { "stiffType", "pinnCompl", "pinnComplStiffType", "isUpperPlate" };
            }

            protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
            {
                switch (member)
                {
                    case "stiffType":
                        stiffType = (StiffTypes)Data.ReadInt16();
                        break;
                    case "pinnCompl":
                        pinnCompl = (PinnCompls)Data.ReadInt16();
                        break;
                    case "pinnComplStiffType":
                        pinnComplStiffType = (PinnComplStiffTypes)Data.ReadInt16();
                        break;
                    default:
                        return false;
                }
                return true;
            }

            protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
            {
                switch (member)
                {
                    case "stiffType":
                        Data.Write((Int16)stiffType);
                        break;
                    case "pinnCompl":
                        Data.Write((Int16)pinnCompl);
                        break;
                    case "pinnComplStiffType":
                        Data.Write((Int16)pinnComplStiffType);
                        break;
                    default:
                        return false;
                }
                return true;
            }


        }

        /// <summary>
        /// Four plain doubles, written in the listed order. OnSetDefaults zeroes all of them.
        /// </summary>
        public class ComplexStiff : REXSerializableContent
        {
            public double height;
            public double length;
            public double thickPlateHor;
            public double thickStiff;

            protected override List<string> GetMembersStringList(long Version)
            {
                return new List<string> { "height", "length", "thickPlateHor", "thickStiff" };
            }
        }

        /// <summary>
        /// Four plain doubles in the listed order; thickHoriz is the last item in its stream.
        /// </summary>
        public class PinnComplStiffParams : REXSerializableContent
        {
            public double length;
            public double width;
            public double thick;
            public double thickHoriz;

            protected override List<string> GetMembersStringList(long Version)
            {
                return new List<string> { "length", "width", "thick", "thickHoriz" };
            }
        }
    }


}
