using System.Collections.Generic;
using RobotOM;

namespace DM2008Steel.DM2008SLVCombinations.SLV
{
    /// <summary>
    /// A combination of the life-safety limit state (SLV) the seismic checks run on: one of the
    /// analysis host's cases of seismic nature.
    /// </summary>
    public class SLVCombination
    {
        public SLVCombination(int number, string name)
        {
            Number = number;
            Name = name;
            Selected = true;
        }

        public int Number { get; private set; }
        public string Name { get; private set; }

        /// <summary>True when the checks use the combination.</summary>
        public bool Selected { get; set; }

        /// <summary>The project's seismic cases, each selected.</summary>
        public static List<SLVCombination> ReadFromRobot(RobotApplication robotApp)
        {
            List<SLVCombination> list = new List<SLVCombination>();
            RobotCollection<IRobotCase> cases = robotApp.Project.Structure.Cases.GetAll();
            for (int i = 1; i <= cases.Count; i++)
            {
                IRobotCase c = cases.Get(i);
                if (c.Nature == IRobotCaseNature.I_CN_SEISMIC)
                    list.Add(new SLVCombination(c.Number, c.Name));
            }
            return list;
        }

        /// <summary>The numbers of the selected combinations.</summary>
        public static List<int> SelectedNumbers(List<SLVCombination> list)
        {
            List<int> numbers = new List<int>();
            foreach (SLVCombination c in list)
                if (c.Selected)
                    numbers.Add(c.Number);
            return numbers;
        }

        public override string ToString()
        {
            return Number + ": " + Name;
        }
    }
}
