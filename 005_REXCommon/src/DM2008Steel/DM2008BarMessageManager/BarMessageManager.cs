using System.Collections.Generic;
using System.Text;
using RobotOM;

namespace DM2008Steel.DM2008BarMessageManager
{
    /// <summary>
    /// The warnings the DM2008 checks give about bars (e.g. a bar without section data): the same
    /// message for several bars is written once with the bars' list.
    /// </summary>
    public class BarMessageManager
    {
        private readonly List<KeyValuePair<string, List<int>>> messages = new List<KeyValuePair<string, List<int>>>();

        public int Count { get { return messages.Count; } }

        public void Add(int barNumber, string message)
        {
            foreach (KeyValuePair<string, List<int>> m in messages)
            {
                if (m.Key == message)
                {
                    if (!m.Value.Contains(barNumber))
                        m.Value.Add(barNumber);
                    return;
                }
            }
            messages.Add(new KeyValuePair<string, List<int>>(message, new List<int> { barNumber }));
        }

        public void Clear()
        {
            messages.Clear();
        }

        /// <summary>One line a message: the message, then the bars as the host's list text.</summary>
        public string ToString(RobotApplication robotApp)
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, List<int>> m in messages)
            {
                RobotSelection bars = robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
                foreach (int bar in m.Value)
                    bars.AddOne(bar);
                text.Append(m.Key).Append(": ").Append(bars.ToText()).AppendLine();
            }
            return text.ToString();
        }
    }
}
