/*
 * Defines the bearing and weld blocks. BearParams has the same member order and KEY_MATERIAL_NAME
 * handling as PlateParams. BearingParams appends a nested BearParams plate, a thickness limit and
 * an existence flag after those members. WeldsParams stores seven plain values in list order.
 */
using System.Collections.Generic;
using REX.Common.Steel.Connections;
using System.IO;

namespace REX.DSteelConnColumnB
{
    public partial class Data
    {
        public class BearParams : REXSerializableContent
        {
            public string materialName;
            public double length;
            public double width;
            public double thick;
            public BearParams()
            {
                ContentList.Add(KEY_MATERIAL_NAME, new object());
            }

            protected override List<string> GetMembersStringList(long Version)
            {
                // materialName is written twice: as itself and under KEY_MATERIAL_NAME. The second
                // copy is read into ContentList.
                return new List<string> { "materialName", "length", "width", "thick", "KEY_MATERIAL_NAME" };
            }

            protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
            {
                if (member == "KEY_MATERIAL_NAME")
                {
                    ContentList[KEY_MATERIAL_NAME] = Data.ReadString();
                }
                else
                {
                    return false;
                }
                return true;
            }

            protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
            {
                if (member == "KEY_MATERIAL_NAME")
                {
                    Data.Write(materialName);
                }
                else
                {
                    return false;
                }
                return true;
            }
        }

        public class BearingParams : BearParams
        {
            public BearParams Plate = new BearParams();
            public double limitBearingThick;
            /// <summary>
            /// Starts true and is not touched by OnSetDefaults, so a new bearing exists unless a
            /// load or an edit says otherwise.
            /// </summary>
            public bool Exists = true;
            protected override List<string> GetMembersStringList(long Version)
            {
                // The base bear members come first, then the nested plate, limitBearingThick and
                // Exists. Appending keeps the leading layout identical to BearParams.
                var res = base.GetMembersStringList(Version);
                res.Add("Plate");
                res.Add("limitBearingThick");
                res.Add("Exists");
                return res;
            }
            protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
            {
                if (!member.Equals("Plate"))
                {
                    return base.LoadSpecialMember(member, ref Data, Version);
                }
                // The nested plate reads its full BearParams layout in place of this member, which
                // includes its own KEY_MATERIAL_NAME entry.
                Plate.OnLoad(ref Data, Version);
                return true;
            }
            protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
            {
                if (!member.Equals("Plate"))
                {
                    return base.SaveSpecialMember(member, ref Data, Version);
                }

                Plate.OnSave(ref Data, Version);
                return true;
            }
        }

        public class WeldsParams : REXSerializableContent
        {
            public double aPlate;
            public double aWedge;
            public double aWasher;
            public double aStiff;
            public double aBearn;
            public double aPlates;
            public bool isPlatesWeld;

            protected override List<string> GetMembersStringList(long Version)
            {
                // All seven are plain members, written in this order.
                return new List<string> { "aPlate", "aWedge", "aWasher", "aStiff", "aBearn", "aPlates", "isPlatesWeld" };
            }
        }
    }
}
