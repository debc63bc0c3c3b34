using RobotOM;

namespace DM2008Steel.DM2008MRFColumns
{
    /// <summary>A column of a moment resisting frame; ToBeChecked is the user's tick.</summary>
    public class MRFColumn : DM2008GenericBar.GenericBar
    {
        public MRFColumn(RobotApplication robotApp, int barNumber)
            : base(robotApp, barNumber)
        {
            ToBeChecked = true;
        }

        public bool ToBeChecked { get; set; }

        /// <summary>The column's row: tick, number, section, material.</summary>
        public object[] ToDataGridViewElementSelection()
        {
            return new object[] { ToBeChecked, Definition, SectionName, MaterialName };
        }
    }
}
