/*
 * Defines the stiffener and foot blocks. StiffParams covers simple and trapezoid stiffeners and
 * encodes its sub-type enum as Int16. StiffenersParams chains its four nested stiffener blocks in
 * a fixed order. FootParams stores the foot material, its section and its dimensions, and
 * serializes the section through Data's shared section helpers. As in the other blocks, name
 * strings are written from fields and read into ContentList for later conversion.
 */
using System;
using System.Collections.Generic;
using REX.Common.Steel.Connections;
using System.IO;
using REX.Common.Robot.Tools;

namespace REX.DSteelConnColumnB
{
    public partial class Data
    {
        public class FootStiffTypeParams : REXSerializableContent
        {
            /// <summary>
            /// Values are stored as Int16 positions, so new ones must be appended.
            /// </summary>
            public enum FootStiffType { jfst_0, jfst_1, jfst_2, jfst_3, jfst_4, jfst_5, jfst_6, jfst_7, jfst_8 };
            public FootStiffType footStiffType;

            /// <summary>
            /// Reads exactly one Int16 with no version handling, mirroring OnSave.
            /// </summary>
            public override bool OnLoad(ref BinaryReader Data, long Version)
            {
                footStiffType = (FootStiffType)Data.ReadInt16();
                return true;
            }

            public override bool OnSave(ref BinaryWriter Data, long Version)
            {
                Data.Write((Int16)footStiffType);
                return true;
            }
        }

        public class StiffParams : REXSerializableContent
        {
            /// <summary>
            /// NONE sits last, after the numbered sub-types, so adding it did not change the stored
            /// numbers of the existing values.
            /// </summary>
            public enum SubTypes { jfst_0, jfst_1, jfst_2, jfst_3, jfst_4, jfst_5, jfst_6, jfst_7, jfst_8, NONE };
            public SubTypes subType;
            public double height;
            public double length;
            public double thick;
            public double width;
            public double cutHorizontal;
            public double cutVertical;

            /// <summary>
            /// subType comes first and is the only member with custom handling. The six doubles
            /// follow in this order.
            /// </summary>
            protected override List<string> GetMembersStringList(long Version)
            {
                return new List<string> { "subType", "height", "length", "thick", "width", "cutHorizontal", "cutVertical" };
            }

            /// <summary>
            /// Any member other than subType returns false, leaving it to the default handling.
            /// </summary>
            protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
            {
                if (!member.Equals("subType"))
                {
                    return false;
                }
                subType = (SubTypes)Data.ReadInt16();
                return true;
            }

            protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
            {
                if (!member.Equals("subType"))
                {
                    return false;
                }
                Data.Write((Int16)subType);
                return true;
            }
        }

        public class StiffenersParams : REXSerializableContent
        {
            public StiffParams simpleStiff = new StiffParams();
            public StiffParams trapezoidStiff = new StiffParams();
            public ComplexStiff complexStiff = new ComplexStiff();
            public PinnComplStiffParams pinnComplStiff = new PinnComplStiffParams();


            /// <summary>
            /// The leading true only starts the &amp;&amp; chain. The chain stops at the first
            /// nested block that fails, and the order here must match OnSave.
            /// </summary>
            public override bool OnLoad(ref BinaryReader Data, long Version)
            {
                return true
                && simpleStiff.OnLoad(ref Data, Version)
                && trapezoidStiff.OnLoad(ref Data, Version)
                && complexStiff.OnLoad(ref Data, Version)
                && pinnComplStiff.OnLoad(ref Data, Version);
            }

            public override bool OnSave(ref BinaryWriter Data, long Version)
            {
                return true
                && simpleStiff.OnSave(ref Data, Version)
                && trapezoidStiff.OnSave(ref Data, Version)
                && complexStiff.OnSave(ref Data, Version)
                && pinnComplStiff.OnSave(ref Data, Version);
            }
        }

        /// <summary>
        /// Data.OnLoad reads this block only from newer streams. On older ones it keeps whatever
        /// values it already had.
        /// </summary>
        public class FootParams : REXSerializableContent
        {
            public string materialName;
            public SectionParams section = new SectionParams();
            public double length;
            public double width;
            public double height;
            public double tg;

            /// <summary>
            /// Registers the three content keys that ConvertContent2Context and
            /// ConvertContent2General index.
            /// </summary>
            public FootParams()
            {
                ContentList.Add(KEY_MATERIAL_NAME, new object());
                ContentList.Add(KEY_SECTION_MATERIAL_NAME, new object());
                ContentList.Add(KEY_SECTION_NAME, new object());
            }

            protected override List<string> GetMembersStringList(long Version)
            {
                // section sits between materialName and the dimensions. The three KEY_ entries
                // come last and repeat names that are already stored in materialName and inside
                // section.
                return new List<string> { "materialName", "section", "length", "width", "height", "tg", "KEY_MATERIAL_NAME", "KEY_SECTION_MATERIAL_NAME", "KEY_SECTION_NAME" };
            }

            protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
            {
                switch (member)
                {
                    case "KEY_MATERIAL_NAME":
                        ContentList[KEY_MATERIAL_NAME] = Data.ReadString();
                        break;
                    case "KEY_SECTION_MATERIAL_NAME":
                        ContentList[KEY_SECTION_MATERIAL_NAME] = Data.ReadString();
                        break;
                    case "KEY_SECTION_NAME":
                        ContentList[KEY_SECTION_NAME] = Data.ReadString();
                        break;
                    case "section":
                        // Uses the shared section helpers, so the foot section has the same layout
                        // as the column section: three strings, two Int32 values and 13 doubles.
                        LoadSectionParams(ref section, ref Data, Version);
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
                    case "KEY_MATERIAL_NAME":
                        Data.Write(materialName);
                        break;
                    case "KEY_SECTION_MATERIAL_NAME":
                        // Writes the nested section's current material and name, which load back
                        // into ContentList for conversion.
                        Data.Write(section.materialName);
                        break;
                    case "KEY_SECTION_NAME":
                        Data.Write(section.name);
                        break;
                    case "section":
                        SaveSectionParams(ref section, ref Data, Version);
                        break;
                    default:
                        return false;
                }
                return true;
            }
        }
    }
}
