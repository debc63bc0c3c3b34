/*
 * Defines the plate blocks. PlateParams holds a material name and three dimensions.
 * FootPlateParams adds a hole diameter after those members. PlatesParams groups the upper, lower
 * and base plates and appends two flags. The material name is written under KEY_MATERIAL_NAME from
 * the field and read back into ContentList, which AnchorPlateParams relies on by passing other
 * members down to these hooks.
 */
using System.Collections.Generic;
using REX.Common.Steel.Connections;
using System.IO;

namespace REX.DSteelConnColumnB
{
    public partial class Data
    {
        public class PlateParams : REXSerializableContent
        {
            public string materialName;
            public double length;
            public double width;
            public double thick;
            public PlateParams()
            {
                // Registers the one content key that the conversion methods use for every plate.
                ContentList.Add(KEY_MATERIAL_NAME, new object());
            }

            protected override List<string> GetMembersStringList(long Version)
            {
                // materialName is written twice, plainly and under KEY_MATERIAL_NAME; only the
                // second copy is read into ContentList.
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
                    // Any other member returns false, so the derived classes can check their own
                    // members first and fall back here.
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

        public class FootPlateParams : PlateParams
        {
            /// <summary>
            /// Starts at 0.018 and is not reset by OnSetDefaults.
            /// </summary>
            public double diameter_d0 = 0.018;

            protected override List<string> GetMembersStringList(long Version)
            {
                // Appended after the base members, so the lower plate's stream is the plain plate
                // layout plus one more value.
                var res = base.GetMembersStringList(Version);
                res.Add("diameter_d0");
                return res;
            }
        }

        public class PlatesParams : REXSerializableContent
        {
            public PlateParams Up;
            public FootPlateParams Down;
            public PlateParams Base;
            public bool isBasePlate;
            public bool isCenterAnchor;

            public PlatesParams()
            {
                Up = new PlateParams();
                // Down is a FootPlateParams, so it carries the extra diameter while Up and Base
                // use the plain layout.
                Down = new FootPlateParams();
                Base = new PlateParams();
            }

            public override bool OnLoad(ref BinaryReader Data, long Version)
            {
                // Up, Down and Base are read in the same order OnSave writes them. The first
                // failure stops the read before the two flags.
                if (!Up.OnLoad(ref Data, Version) || !Down.OnLoad(ref Data, Version) || !Base.OnLoad(ref Data, Version))
                {
                    return false;
                }
                // isBasePlate and then isCenterAnchor, each one byte, follow the three plates.
                isBasePlate = Data.ReadBoolean();
                isCenterAnchor = Data.ReadBoolean();
                return true;
            }

            public override bool OnSave(ref BinaryWriter Data, long Version)
            {
                if (!Up.OnSave(ref Data, Version) || !Down.OnSave(ref Data, Version) || !Base.OnSave(ref Data, Version))
                {
                    return false;
                }
                Data.Write(isBasePlate);
                Data.Write(isCenterAnchor);
                return true;
            }
        }
    }
}
