/*
 * Adds anchor-specific plate blocks. AnchorPlateParams extends the plain plate layout with an
 * existence flag and a shape type, written after the base members. WashersParams reuses the plate
 * layout unchanged. AnchorBoltsParams stores four lengths with no custom encoding.
 */
using System;
using System.IO;
using System.Collections.Generic;
using REX.Common.Steel.Connections;

namespace REX.DSteelConnColumnB
{
    public partial class Data
    {
        public class AnchorPlateParams : PlateParams
        {
            public bool exist;
            public enum AnchorPlateType { rect, tube };
            public AnchorPlateType type;
            protected override List<string> GetMembersStringList(long Version)
            {
                // Base members come first, so the stream starts with the plain plate layout and
                // then adds exist and type.
                var res = base.GetMembersStringList(Version);
                res.Add("exist");
                res.Add("type");
                return res;
            }

            protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
            {
                // Every member except type is passed to PlateParams, which keeps its
                // KEY_MATERIAL_NAME handling working for anchor plates.
                if (!member.Equals("type"))
                {
                    return base.LoadSpecialMember(member, ref Data, Version);
                }
                // The enum is stored as an Int16, so new shapes must be added at the end.
                type = (AnchorPlateType)Data.ReadInt16();
                return true;
            }

            protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
            {
                if (!member.Equals("type"))
                {
                    return base.SaveSpecialMember(member, ref Data, Version);
                }
                Data.Write((Int16)type);
                return true;
            }
        }
        public class WashersParams : PlateParams
        {

        }

        public class AnchorBoltsParams : REXSerializableContent
        {
            public double L1;
            public double L2;
            public double L3;
            public double L4;
            protected override List<string> GetMembersStringList(long Version)
            {
                return new List<string> { "L1", "L2", "L3", "L4" };
            }
        }
    }
}
