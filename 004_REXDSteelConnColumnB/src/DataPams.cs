/*
 * Holds the EC32 design parameters, the welded or bolted connection choice, and the angle
 * connection block. ParamsEC32 serializes its enums as Int16 and its coefficients as plain
 * doubles. ConnectionTypeParams writes a single Int16 by hand. AnglesParams stores bolt and
 * material names both as fields and under the KEY_ entries, loading the latter into ContentList,
 * and serializes its section with Data's shared section helpers.
 */
using System;
using System.IO;
using System.Collections.Generic;
using REX.Common.Steel.Connections;
using REX.Common.Robot.Tools;

namespace REX.DSteelConnColumnB
{
    public partial class Data
    {
        public class ParamsEC32 : REXSerializableContent
        {
            public enum FrameTypes { sway, noSway };
            public enum ConcreteTypes { noCracked, cracked };
            /// <summary>
            /// Not in the member list, so it is not saved or loaded.
            /// </summary>
            public int cebFailureType;
            public FrameTypes frameType;
            public ConcreteTypes concreteType;
            public double columnLength;
            public double charactResist;
            public double frictionCoeff;
            public double betaCoeff;

            /// <summary>
            /// Each failure constant is a separate bit, so several can be combined and tested
            /// independently. For example, TensionSteelFailure | ShearSteelFailure gives 0x11, and
            /// testing that value with &amp; ShearSteelFailure is non-zero.
            /// </summary>
            public const int NoneFailure = 0x00000000;
            public const int TensionSteelFailure = 0x00000001;
            public const int TensionPullOutFailure = 0x00000002;
            public const int TensionConcreteConeFailure = 0x00000004;
            public const int TensionSplittingFailure = 0x00000008;
            public const int ShearSteelFailure = 0x00000010;
            public const int ShearWithLeverArm = 0x00000020;
            public const int ShearConcretePryOutFailure = 0x00000040;
            public const int ShearConcreteEdgeFailure = 0x00000080;
            protected override List<string> GetMembersStringList(long Version)
            {
                // The two enums come first and are handled by the special-member hooks; the four
                // doubles follow in this order.
                return new List<string> { "frameType", "concreteType", "columnLength", "charactResist", "frictionCoeff", "betaCoeff" };
            }

            protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
            {
                switch (member)
                {
                    case "frameType":
                        frameType = (FrameTypes)Data.ReadInt16();
                        break;
                    case "concreteType":
                        concreteType = (ConcreteTypes)Data.ReadInt16();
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
                    case "frameType":
                        Data.Write((Int16)frameType);
                        break;
                    case "concreteType":
                        Data.Write((Int16)concreteType);
                        break;
                    default:
                        return false;
                }
                return true;
            }
        }
        public class ConnectionTypeParams : REXSerializableContent
        {
            public enum ConnectType { welded, bolted };
            public ConnectType Type;
            /// <summary>
            /// One Int16 and no version handling, so new connection types must be appended to
            /// ConnectType.
            /// </summary>
            public override bool OnLoad(ref BinaryReader Data, long Version)
            {
                Type = (ConnectType)Data.ReadInt16();
                return true;
            }

            public override bool OnSave(ref BinaryWriter Data, long Version)
            {
                Data.Write((Int16)Type);
                return true;
            }
        }
        /// <summary>
        /// The *_idx members and the name strings are stored side by side; nothing shown here keeps
        /// them consistent with each other.
        /// </summary>
        public class AnglesParams : REXSerializableContent
        {
            public string materalName;
            public int material_idx;
            public string className;
            public int class_idx;
            public double diameter;
            public string diam;
            public int diam_idx;
            public double l;
            public double a;
            public double e;
            public int n;
            public SectionParams section = new SectionParams();
            public AnglesParams()
            {
                // Registers all five content keys that Data's conversion methods look up for
                // angles.
                ContentList.Add(KEY_MATERIAL_NAME, new object());
                ContentList.Add(KEY_CLASS_NAME, new object());
                ContentList.Add(KEY_DIAMETER_NAME, new object());
                ContentList.Add(KEY_SECTION_MATERIAL_NAME, new object());
                ContentList.Add(KEY_SECTION_NAME, new object());
            }

            protected override List<string> GetMembersStringList(long Version)
            {
                // The plain members come first, including the section, then five KEY_ entries that
                // repeat the names as they stood at save time.
                return new List<string>{"materalName", "material_idx", "className", "class_idx", "diameter", "diam", "diam_idx", "l", "a", "e", "n", "section",
                "KEY_MATERIAL_NAME","KEY_CLASS_NAME","KEY_DIAMETER_NAME","KEY_SECTION_MATERIAL_NAME","KEY_SECTION_NAME"};
            }

            protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
            {
                switch (member)
                {
                    case "section":
                        // Reads the full section layout: three strings, two Int32 values and 13
                        // doubles.
                        LoadSectionParams(ref section, ref Data, Version);
                        break;
                    case "KEY_MATERIAL_NAME":
                        // Each stored name goes into ContentList. ConvertContent2Context later
                        // writes the local form back into the matching field.
                        ContentList[KEY_MATERIAL_NAME] = Data.ReadString();
                        break;
                    case "KEY_CLASS_NAME":
                        ContentList[KEY_CLASS_NAME] = Data.ReadString();
                        break;
                    case "KEY_DIAMETER_NAME":
                        ContentList[KEY_DIAMETER_NAME] = Data.ReadString();
                        break;
                    case "KEY_SECTION_MATERIAL_NAME":
                        ContentList[KEY_SECTION_MATERIAL_NAME] = Data.ReadString();
                        break;
                    case "KEY_SECTION_NAME":
                        ContentList[KEY_SECTION_NAME] = Data.ReadString();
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
                    case "section":
                        SaveSectionParams(ref section, ref Data, Version);
                        break;
                    case "KEY_MATERIAL_NAME":
                        // Writes the field itself, so the stored name is the local one at save
                        // time.
                        Data.Write(materalName);
                        break;
                    case "KEY_CLASS_NAME":
                        Data.Write(className);
                        break;
                    case "KEY_DIAMETER_NAME":
                        Data.Write(diam);
                        break;
                    case "KEY_SECTION_MATERIAL_NAME":
                        Data.Write(section.materialName);
                        break;
                    case "KEY_SECTION_NAME":
                        Data.Write(section.name);
                        break;
                    default:
                        return false;
                }
                return true;
            }
        }
    }

}
