using System.Collections.Generic;
using DM2008Steel.DM2008GenericBar;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008MRFBeams;
using RobotOM;

namespace DM2008Steel.DM2008MomentResistingFrames
{
    /// <summary>The beams of the moment resisting frames: the host's bars defined as MRF primary, secondary
    /// or reduced-section beams.</summary>
    public class MRFBeamVerification
    {
        private readonly List<MRFBeam> beams = new List<MRFBeam>();

        public MRFBeamVerification(RobotApplication robotApp)
        {
            if (robotApp == null)
                return;
            foreach (int bar in GenericBar.BarsOfType(robotApp, DM2008SteelElementType.MRF_PRIMARY_BEAM, DM2008SteelElementType.MRF_SECONDARY_BEAM, DM2008SteelElementType.MRF_RBS_BEAM))
                beams.Add(new MRFBeam(robotApp, bar));
        }

        public List<MRFBeam> GetMRFBeamList
        {
            get { return beams; }
        }
    }
}
