using System.Collections.Generic;
using DM2008Steel.Resources.Strings;
using RobotOM;

namespace DM2008Steel.DM2008BarMessageManager
{
    /// <summary>
    /// Messages about bars gathered during a pass, shown together: one line per message, with the
    /// bars it concerns as the host's selection text.
    /// </summary>
    public class BarMessageManager
    {
        private readonly SortedDictionary<BAR_MESSAGE_CODE, List<int>> warnings = new SortedDictionary<BAR_MESSAGE_CODE, List<int>>();

        public void AddWarning(int barNumber, BAR_MESSAGE_CODE code)
        {
            List<int> bars;
            if (!warnings.TryGetValue(code, out bars))
                warnings[code] = bars = new List<int>();
            bars.Add(barNumber);
        }

        /// <summary>Forgets the messages of the last pass.</summary>
        public void Clear()
        {
            warnings.Clear();
        }

        /// <summary>The messages, one a line; empty when there is none.</summary>
        public string ToString(RobotApplication robotApp)
        {
            string text = "";
            foreach (KeyValuePair<BAR_MESSAGE_CODE, List<int>> warning in warnings)
            {
                RobotSelection bars = robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
                foreach (int bar in warning.Value)
                    bars.AddOne(bar);
                text += Message(warning.Key) + " " + bars.ToText() + "\r\n";
            }
            return text;
        }

        private static string Message(BAR_MESSAGE_CODE code)
        {
            switch (code)
            {
                case BAR_MESSAGE_CODE.BAR_WARNING_DM2008_SECTION_NOT_VALID:
                    return Texts.BarMessage_Section_Not_Valid;
            }
            return code.ToString();
        }
    }
}
