/*
 * Covers the wedge block and the CM66 and PN90 design-code blocks. Each writes its layout by hand
 * in OnSave and reads the same sequence in OnLoad, testing Version wherever a member was added
 * later. The wedge section goes through Data's shared section helpers. The section's material and
 * name are written after the dimensions and loaded into ContentList for conversion.
 */
using System;
using System.IO;
using REX.Common.Steel.Connections;
using REX.Common.Robot.Tools;

namespace REX.DSteelConnColumnB
{
    public partial class Data
    {
        /// <summary>
        /// Does not use the named-member list; its OnLoad and OnSave define the byte layout
        /// directly.
        /// </summary>
        public class WedgeParams : REXSerializableContent
        {
            public enum Types { prof, x, no };
            public Types type;
            public enum ProfTypes { prof_I, prof_T, prof_L };
            public ProfTypes profType;
            public double height;
            public double length;
            public double width;
            public double thick;
            public SectionParams section = new SectionParams();
            public WedgeParams()
            {
                ContentList.Add(KEY_SECTION_MATERIAL_NAME, new object());
                ContentList.Add(KEY_SECTION_NAME, new object());
            }

            public override bool OnLoad(ref BinaryReader Data, long Version)
            {
                // Layout: section, type, profType (only when Version > 1), height, length, width,
                // thick, section material, section name.
                LoadSectionParams(ref section, ref Data, Version);
                type = (Types)Data.ReadInt16();
                // Streams from version 1 lack profType, so reading it there would take two bytes
                // from height.
                if (Version > 1)
                {
                    profType = (ProfTypes)Data.ReadInt16();
                }
                height = Data.ReadDouble();
                length = Data.ReadDouble();
                width = Data.ReadDouble();
                thick = Data.ReadDouble();
                // These strings go into ContentList, not into section, and ConvertContent2Context
                // later turns them into section.materialName and section.name.
                ContentList[KEY_SECTION_MATERIAL_NAME] = Data.ReadString();
                ContentList[KEY_SECTION_NAME] = Data.ReadString();
                return true;
            }

            public override bool OnSave(ref BinaryWriter Data, long Version)
            {
                SaveSectionParams(ref section, ref Data, Version);
                Data.Write((Int16)type);
                if (Version > 1)
                {
                    Data.Write((Int16)profType);
                }
                Data.Write(height);
                Data.Write(length);
                Data.Write(width);
                Data.Write(thick);
                Data.Write(section.materialName);
                Data.Write(section.name);
                return true;
            }
        }
        /// <summary>
        /// Stores CM66 settings by hand, as two Int16 enums and a double, then the K-coefficient
        /// pair.
        /// </summary>
        public class ParamsCM66 : REXSerializableContent
        {
            public enum CoeffPunchMethods { lescouarch, B_A_E_L };
            public CoeffPunchMethods coeffPunchMethod;
            public enum SteelConcrCoeffType { auto, manual };
            public SteelConcrCoeffType steelConcrCoeffType;
            public double manualSteelConcrCoeff;
            public enum CalcTypesCoeffK { coeff_K_1_5, coeff_K_auto, coeff_K_manual };
            public CalcTypesCoeffK calcTypeCoeffK;
            public double coeffK;

            public override bool OnLoad(ref BinaryReader Data, long Version)
            {
                coeffPunchMethod = (CoeffPunchMethods)Data.ReadInt16();
                steelConcrCoeffType = (SteelConcrCoeffType)Data.ReadInt16();
                manualSteelConcrCoeff = Data.ReadDouble();
                // Streams up to version 2 end after manualSteelConcrCoeff, so calcTypeCoeffK and
                // coeffK keep their previous values there.
                if (Version > 2)
                {
                    calcTypeCoeffK = (CalcTypesCoeffK)Data.ReadInt16();
                    coeffK = Data.ReadDouble();
                }
                return true;
            }

            public override bool OnSave(ref BinaryWriter Data, long Version)
            {
                Data.Write((Int16)coeffPunchMethod);
                Data.Write((Int16)steelConcrCoeffType);
                Data.Write(manualSteelConcrCoeff);
                // The K pair is written without a version check. Data.OnSave passes its current
                // version here, which is above 2, so the read side finds both values.
                Data.Write((Int16)calcTypeCoeffK);
                Data.Write(coeffK);
                return true;
            }
        }
        /// <summary>
        /// Two Int16 enums in fixed order, with no version-dependent members.
        /// </summary>
        public class ParamsPN90 : REXSerializableContent
        {
            public enum CalcModels { elastic, plastic };
            public CalcModels calcModel;
            public enum ColumnEndTypes { noFrez, frez };
            public ColumnEndTypes columnEndType;
            public override bool OnLoad(ref BinaryReader Data, long Version)
            {
                calcModel = (CalcModels)Data.ReadInt16();
                columnEndType = (ColumnEndTypes)Data.ReadInt16();
                return true;
            }

            public override bool OnSave(ref BinaryWriter Data, long Version)
            {
                Data.Write((Int16)calcModel);
                Data.Write((Int16)columnEndType);
                return true;
            }
        }
    }

}
