/*
 * Describes the anchor bolts of the base: bolt names, arrangement, row and column counts, and
 * spacings. GetMembersStringList gives, for a stream version, the member names to serialize and
 * their order, with newer members appended behind version checks. LoadSpecialMember and
 * SaveSpecialMember encode the entries that need custom handling: enums as Int16, spacing lists,
 * and name strings. Names are written from the fields under the KEY_ entries but read back into
 * ContentList, where ConvertContent2Context later turns them into local names.
 */
using System;
using System.Collections.Generic;
using REX.Common.Steel.Connections;
using System.IO;

namespace REX.DSteelConnColumnB
{
    public partial class Data
    {
        public class FootBoltsParams : REXSerializableContent
        {
            public string diameterName;
            public string className;
            public string materialName;

            public double area;

            /// <summary>
            /// Stored as an Int16 of its position, so the order of these values must not change.
            /// </summary>
            public enum BoltsArrangement { _2hor, _2vert, _4comb };
            public BoltsArrangement arrangement;
            public int rows;
            public int cols;

            public double spacingH;
            public double spacingV;

            /// <summary>
            /// Per-gap spacings. Streams up to version 2 have no such lists, and OnLoad rebuilds
            /// them from the uniform spacingH and spacingV.
            /// </summary>
            public List<double> vecSpacingH;
            public List<double> vecSpacingV;

            public bool equalHorSpacing;
            public bool equalVertSpacing;

            public int diameter;
            public double distance;
            public double friction;

            public enum ShearPortionType { unthreaded, threaded };
            public ShearPortionType shearPortion;

            public FootBoltsParams()
            {
                // Registers the three content keys with placeholder values so the conversion
                // methods can index them before anything is loaded.
                ContentList.Add(KEY_MATERIAL_NAME, new object());
                ContentList.Add(KEY_DIAMETER_NAME, new object());
                ContentList.Add(KEY_CLASS_NAME, new object());

                vecSpacingH = new List<double>();
                vecSpacingV = new List<double>();
            }

            /// <summary>
            /// materialName appears both as a plain member and as KEY_MATERIAL_NAME, so the
            /// material is written twice. The counts grow with version: 15 names up to version 2,
            /// 19 for versions 3–4, and 20 from version 5, always added at the end.
            /// </summary>
            protected override List<string> GetMembersStringList(long Version)
            {
                var res = new List<string> {"diameterName", "className", "area", "arrangement", "rows", "cols", "spacingH", "spacingV", "diameter",
                        "distance", "friction", "materialName", "KEY_MATERIAL_NAME", "KEY_CLASS_NAME", "KEY_DIAMETER_NAME" };
                if (Version > 2)
                {
                    res.Add("vecSpacingH");
                    res.Add("vecSpacingV");
                    res.Add("equalHorSpacing");
                    res.Add("equalVertSpacing");
                }
                if (Version > 4)
                {
                    res.Add("shearPortion");
                }
                return res;
            }

            /// <summary>
            /// Returns false for any member it does not handle itself, so the caller treats that
            /// member some other way.
            /// </summary>
            protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
            {
                switch (member)
                {
                    case "arrangement":
                        arrangement = (BoltsArrangement)Data.ReadInt16();
                        break;
                    case "KEY_MATERIAL_NAME":
                        // The stored name goes into ContentList, not into materialName. The field
                        // is set only later, when ConvertContent2Context converts the entry.
                        ContentList[KEY_MATERIAL_NAME] = Data.ReadString();
                        break;
                    case "KEY_CLASS_NAME":
                        ContentList[KEY_CLASS_NAME] = Data.ReadString();
                        break;
                    case "KEY_DIAMETER_NAME":
                        ContentList[KEY_DIAMETER_NAME] = Data.ReadString();
                        break;
                    case "vecSpacingH":
                        // Replaces the list created in the constructor with the one read from the
                        // stream.
                        vecSpacingH = LoadDblList(ref Data);
                        break;
                    case "vecSpacingV":
                        vecSpacingV = LoadDblList(ref Data);
                        break;
                    case "shearPortion":
                        shearPortion = (ShearPortionType)Data.ReadInt16();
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
                    case "arrangement":
                        Data.Write((Int16)arrangement);
                        break;
                    case "KEY_MATERIAL_NAME":
                        // Writes the current field value, not the ContentList entry, so the stream
                        // holds the name as it stood at save time.
                        Data.Write(materialName);
                        break;
                    case "KEY_CLASS_NAME":
                        Data.Write(className);
                        break;
                    case "KEY_DIAMETER_NAME":
                        Data.Write(diameterName);
                        break;
                    case "vecSpacingH":
                        SaveDblList(vecSpacingH, ref Data);
                        break;
                    case "vecSpacingV":
                        SaveDblList(vecSpacingV, ref Data);
                        break;
                    case "shearPortion":
                        Data.Write((Int16)shearPortion);
                        break;
                    default:
                        return false;
                }
                return true;
            }

            /// <summary>
            /// Streams up to version 2 carry only the uniform spacings, so the per-gap lists are
            /// filled from them after a successful base load.
            /// </summary>
            public override bool OnLoad(ref BinaryReader Data, long Version)
            {
                bool res = base.OnLoad(ref Data, Version);
                if (res && Version <= 2)
                {
                    // Adds rows / 2 and cols / 2 entries using integer division. For example, rows
                    // 4 and cols 3 append two spacingV values and one spacingH value, and rows 5
                    // still gives two. Entries are appended to whatever the lists already hold.
                    for (int i = 0; i < rows / 2; i++)
                    {
                        vecSpacingV.Add(spacingV);
                    }
                    for (int i = 0; i < cols / 2; i++)
                    {
                        vecSpacingH.Add(spacingH);
                    }
                }
                return res;
            }
        }
    }
}
