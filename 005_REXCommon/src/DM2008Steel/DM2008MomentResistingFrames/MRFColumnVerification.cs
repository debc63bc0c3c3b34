using System.Collections.Generic;
using Autodesk.REX.Framework;
using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.DM2008GenericBar;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008MRFColumns;
using DM2008Steel.DM2008SLVCombinations.SLV;
using RobotOM;

namespace DM2008Steel.DM2008MomentResistingFrames
{
    /// <summary>The columns of the moment resisting frames (the host's bars defined as MRF columns), each
    /// to be checked until the user unticks it. A column without section or steel grade is reported.</summary>
    public class MRFColumnVerification
    {
        private readonly List<MRFColumn> columns = new List<MRFColumn>();

        public MRFColumnVerification(RobotApplication robotApp, List<SLVCombination> slvCombinationsList, DM2008RobotSchema schema, BarMessageManager messageManager, IREXProgress progress)
        {
            List<int> bars = GenericBar.BarsOfType(robotApp, DM2008SteelElementType.MRF_COLUMN);
            if (progress != null)
            {
                progress.Steps = bars.Count;
                progress.Position = 0;
            }
            foreach (int bar in bars)
            {
                MRFColumn column = new MRFColumn(robotApp, bar);
                if (column.NplRd <= 0 && messageManager != null)
                    messageManager.AddWarning(bar, BAR_MESSAGE_CODE.BAR_WARNING_DM2008_SECTION_NOT_VALID);
                columns.Add(column);
                if (progress != null)
                    progress.Step();
            }
        }

        public List<MRFColumn> GetMRFColumnList
        {
            get { return columns; }
        }
    }
}
