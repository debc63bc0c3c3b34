/*
 * Groups the anchor plate, washer, bolts and anchor rod lengths, and stores the anchor type after
 * them. OnLoad and OnSave process the nested blocks in the same order, each with its own layout.
 */
using System;
using System.IO;
using REX.Common.Steel.Connections;

namespace REX.DSteelConnColumnB
{
    public partial class Data
    {
        public class AnchorParams : REXSerializableContent
        {
            public enum AnchorType { pin, plate, rod, simple, NONE };
            public AnchorType Type;
            public AnchorPlateParams AnchorPlate = new AnchorPlateParams();
            public WashersParams Washer = new WashersParams();
            public FootBoltsParams Bolts = new FootBoltsParams();
            public AnchorBoltsParams Tigle = new AnchorBoltsParams();


            public override bool OnLoad(ref BinaryReader Data, long Version)
            {
                // The || chain stops at the first nested block that fails, so later blocks and
                // Type are not read. The order matches OnSave and must stay that way.
                if (!AnchorPlate.OnLoad(ref Data, Version) || !Washer.OnLoad(ref Data, Version) || !Bolts.OnLoad(ref Data, Version) || !Tigle.OnLoad(ref Data, Version))
                {
                    return false;
                }
                // Type follows all four nested blocks in the stream and is stored as an Int16.
                Type = (AnchorType)Data.ReadInt16();
                return true;
            }

            public override bool OnSave(ref BinaryWriter Data, long Version)
            {
                if (!AnchorPlate.OnSave(ref Data, Version) || !Washer.OnSave(ref Data, Version) || !Bolts.OnSave(ref Data, Version) || !Tigle.OnSave(ref Data, Version))
                {
                    return false;
                }
                Data.Write((Int16)Type);
                return true;
            }
        }
    }


}
