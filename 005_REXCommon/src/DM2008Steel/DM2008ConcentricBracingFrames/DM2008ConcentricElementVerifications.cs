/*
 * Collects the host's bars of the given types into concentric bracing elements, each tagged with
 * the storey its mid-height falls in. A single storey list built up front supplies the levels for
 * every bar, and progress advances once per bar. The list is filled in the constructor only, and
 * the properties expose it as built.
 */
using System.Collections.Generic;
using Autodesk.REX.Framework;
using DM2008Steel.DM2008GenericBar;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008SLVCombinations.SLV;
using RobotOM;

namespace DM2008Steel.DM2008ConcentricBracingFrames
{
    /// <summary>The members of the concentric bracing frames of the given types (the host's bars so
    /// defined), each with its storey, in bar number order.</summary>
    public class DM2008ConcentricElementVerifications
    {
        private readonly List<DM2008ConcentricBracingElement> elements = new List<DM2008ConcentricBracingElement>();

        public DM2008ConcentricElementVerifications(RobotApplication robotApp, List<DM2008SteelElementType> types, List<SLVCombination> slvCombinationsList, IREXProgress progress)
        {
            List<int> bars = GenericBar.BarsOfType(robotApp, types.ToArray());
            // Built once before the loop so that every bar is placed against the same set of
            // levels.
            DM2008StoreyList storeys = new DM2008StoreyList(robotApp);
            if (progress != null)
            {
                progress.Steps = bars.Count;
                progress.Position = 0;
            }
            foreach (int bar in bars)
            {
                GenericBar geometry = new GenericBar(robotApp, bar);
                // The mid-height of the two ends picks the storey. For example, ends at 3.0 and
                // 6.0 give 4.5, which falls in the storey whose levels bracket it. A height
                // outside all levels gives 0.
                elements.Add(new DM2008ConcentricBracingElement(robotApp, bar, storeys.StoreyOf((geometry.Start[2] + geometry.End[2]) / 2)));
                if (progress != null)
                    progress.Step();
            }
        }

        public List<DM2008ConcentricBracingElement> ElementList
        {
            get { return elements; }
        }

        public int ElementCount
        {
            get { return elements.Count; }
        }
    }
}
