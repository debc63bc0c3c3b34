using System;

namespace REX.Common.Reinforcement
{
    /// <summary>
    /// Builds the distribution zones of a bar set along its distribution direction.
    /// </summary>
    class AREXRnfDistZone
    {
        private RnfDistZone[] zones;

        /// <summary>
        /// Zone i runs to zonePos[i + 1] with spacing[i]; as many bars as fit. The first zone's first
        /// bar is on zonePos[0], each later zone's one spacing after the last bar of the zone before.
        /// </summary>
        public AREXRnfDistZone(double[] zonePos, double[] spacing)
        {
            zones = new RnfDistZone[zonePos.Length - 1];
            double last = zonePos[0];
            for (int i = 0; i < zones.Length; i++)
            {
                zones[i] = MakeZone(i == 0 ? last : last + spacing[i], zonePos[i + 1], spacing[i]);
                if (zones[i].intElemNum > 0)
                    last = zones[i].dblStartPos + (zones[i].intElemNum - 1) * spacing[i];
            }
        }

        /// <summary>
        /// Bars from startPos to endPos at spacing; distType (RnfStirDistType) SIMPLE gives one
        /// zone, BOTTOM_DENSE / BOTH_DENSE add a zone of denseLength at denseSpacing at the start
        /// (and at the end).
        /// </summary>
        public AREXRnfDistZone(double endPos, double spacing, double denseLength, double denseSpacing, int distType, double startPos)
        {
            bool denseStart = denseLength > 0 && (distType == (int)RnfStirDistType.BOTTOM_DENSE || distType == (int)RnfStirDistType.BOTH_DENSE);
            bool denseEnd = denseLength > 0 && distType == (int)RnfStirDistType.BOTH_DENSE;
            System.Collections.Generic.List<RnfDistZone> list = new System.Collections.Generic.List<RnfDistZone>();
            double start = startPos, end = endPos;
            if (denseStart)
            {
                list.Add(MakeZone(start, start + denseLength, denseSpacing));
                start += list[0].intElemNum * denseSpacing;
            }
            RnfDistZone last = new RnfDistZone();
            if (denseEnd)
            {
                last = MakeZone(end - denseLength, end, denseSpacing);
                end = last.dblStartPos - spacing;
            }
            if (end >= start - REX.Common.Geometry.REXGeometry.EpsilonLength)
                list.Add(MakeZone(start, end, spacing));
            if (denseEnd)
                list.Add(last);
            zones = list.ToArray();
        }

        private static RnfDistZone MakeZone(double start, double end, double spacing)
        {
            RnfDistZone zone = new RnfDistZone();
            zone.dblStartPos = start;
            zone.dblSpacing = spacing;
            double len = end - start;
            zone.intElemNum = (spacing > 0 && len > 0) ? (int)System.Math.Floor(len / spacing + 1e-6) + 1 : (len < -REX.Common.Geometry.REXGeometry.EpsilonLength ? 0 : 1);
            return zone;
        }

        public RnfDistZone[] GetZonesArray()
        {
            return zones;
        }

        public AREXRnfDistZone(RnfDistZone[] zones)
        {
            this.zones = zones;
        }

        public int NumZones
        {
            get { return zones.Length; }
        }

        /// <summary>
        /// No zones yet; OnLoad fills them.
        /// </summary>
        public AREXRnfDistZone()
        {
            zones = new RnfDistZone[0];
        }

        public void OnSave(ref System.IO.BinaryWriter data)
        {
            data.Write(zones.Length);
            foreach (RnfDistZone zone in zones)
            {
                data.Write(zone.dblStartPos);
                data.Write(zone.dblSpacing);
                data.Write(zone.intElemNum);
            }
        }

        /// <summary>
        /// Reads what OnSave wrote; false if the stream ends early.
        /// </summary>
        public bool OnLoad(ref System.IO.BinaryReader data)
        {
            try
            {
                RnfDistZone[] read = new RnfDistZone[data.ReadInt32()];
                for (int i = 0; i < read.Length; i++)
                {
                    read[i].dblStartPos = data.ReadDouble();
                    read[i].dblSpacing = data.ReadDouble();
                    read[i].intElemNum = data.ReadInt32();
                }
                zones = read;
                return true;
            }
            catch (System.IO.EndOfStreamException)
            {
                return false;
            }
        }
    }
}
