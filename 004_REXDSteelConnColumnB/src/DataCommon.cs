/*
 * Defines the global block, which holds design code, base type, default component material and the
 * lists of available materials, concretes and bolt sizes. It also defines the section shape block.
 * The availability lists and Location are not in the member list and are never serialized.
 * VerifyContent in Data reads the lists to replace unknown names. SectionShapeTypeParams bypasses
 * the named-member mechanism and writes a single Int16.
 */
using System.Collections.Generic;
using REX.Common.Steel.Connections;
using REX.API.Steel;
using REX.Common.Robot.Tools;
using System.IO;
using System;
using System.Drawing;

namespace REX.DSteelConnColumnB
{
    public partial class Data
    {
        public class GlobalParams : REXSerializableContent
        {
            public bool isFromStructure;
            /// <summary>
            /// One-element arrays, so OnSetDefaults can write slot 0 and TryToGet always has a
            /// fallback entry until other arrays are assigned.
            /// </summary>
            public string[] availableMaterials = new string[1];
            public string[] availableConcrets = new string[1];
            public string[] availableBoltDiameters = new string[1];
            public string[] availableAnchorBoltsClasses = new string[1];
            public string[] availableAnchorBoltDiameters = new string[1];
            public string[] availableBoltsClasses = new string[1];
            public double[] availableDimensionsBolts = new double[1];
            public string defComponentMaterialName = "";
            /// <summary>
            /// Starts at NONE and is saved as an Int16 by SaveSpecialMember.
            /// </summary>
            public JointCodeNumber code = JointCodeNumber.NONE;
            public ColumnBaseType columnBaseType;
            /// <summary>
            /// Not in the member list, so it is neither saved nor loaded.
            /// </summary>
            public Point Location = new Point(1, 1);

            public GlobalParams()
            {
                ContentList.Add(KEY_MATERIAL_NAME, new object());

            }

            protected override List<string> GetMembersStringList(long Version)
            {
                // defComponentMaterialName is written both as itself and as KEY_MATERIAL_NAME. On
                // load, the second copy goes into ContentList for later conversion.
                return new List<string> { "defComponentMaterialName", "isFromStructure", "code", "columnBaseType", "KEY_MATERIAL_NAME" };
            }

            protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
            {
                switch (member)
                {
                    case "code":
                        code = (JointCodeNumber)Data.ReadInt16();
                        break;
                    case "columnBaseType":
                        columnBaseType = (ColumnBaseType)Data.ReadInt16();
                        break;
                    case "KEY_MATERIAL_NAME":
                        ContentList[KEY_MATERIAL_NAME] = Data.ReadString();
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
                    case "code":
                        Data.Write((Int16)code);
                        break;
                    case "columnBaseType":
                        Data.Write((Int16)columnBaseType);
                        break;
                    case "KEY_MATERIAL_NAME":
                        // Writes the field's current name. LoadSpecialMember puts the same value
                        // into ContentList instead.
                        Data.Write(defComponentMaterialName);
                        break;
                    default:
                        return false;
                }
                return true;
            }
        }

        public class SectionShapeTypeParams : REXSerializableContent
        {
            public enum SectionShapeType { I, O, R };
            public SectionShapeType sectionShapeType;

            /// <summary>
            /// Reads and writes exactly 2 bytes whatever the version; the stored number is the
            /// position in the I, O, R list.
            /// </summary>
            public override bool OnLoad(ref BinaryReader Data, long Version)
            {
                sectionShapeType = (SectionShapeType)Data.ReadInt16();
                return true;
            }

            public override bool OnSave(ref BinaryWriter Data, long Version)
            {
                Data.Write((Int16)sectionShapeType);
                return true;
            }
        }

    }
}
