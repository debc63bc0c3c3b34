using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RobotOM;

namespace DM2008Steel
{
    /// <summary>
    /// What the DM2008 tools keep in the analysis host's project (its extension parameters, schema
    /// "DM2008Steel"): the list of seismic steel members with their roles, and each member's code
    /// parameters (buckling β and diagrams, rigid tube, λ and Ω checks). A parameter a member never
    /// got reads as the parameter's default.
    /// </summary>
    public class DM2008RobotSchema
    {
        public const string SchemaName = "DM2008Steel";
        private const string MembersName = "Members";

        private static readonly Dictionary<string, string> defaults = new Dictionary<string, string>
        {
            { "Type", "0" },
            { "BetaY", "1" },
            { "BetaZ", "1" },
            { "BucklingBetaY", "1" },
            { "BucklingBetaZ", "1" },
            { "BucklingYDiagram", "1" },
            { "BucklingZDiagram", "1" },
            { "BucklingType", "0" },
            { "RigidTube", "False" },
            { "Landa", "True" },
            { "OmegaConcActive", "True" },
            { "OmegaEccActive", "True" },
        };

        private readonly RobotApplication robotApp;

        public DM2008RobotSchema(RobotApplication robotApp)
        {
            this.robotApp = robotApp;
        }

        private RobotParamSchema Schema
        {
            get { return robotApp.Project.Structure.ExtParams.Schemas.Create(SchemaName); }
        }

        /// <summary>The member's value of the parameter; its default when the member has none.</summary>
        public void GetElementParameterValue(int uniqueID, string name, ref string value)
        {
            string stored;
            Schema.GetParam(0, Key(uniqueID, name), out stored);
            if (stored == "" && !defaults.TryGetValue(name, out stored))
                stored = "";
            value = stored;
        }

        public void SetElementParameter(int uniqueID, string name, string value)
        {
            Schema.SetParam(0, Key(uniqueID, name), value);
        }

        /// <summary>The bar numbers of the members, as stored.</summary>
        public List<int> GetMembers()
        {
            string text;
            Schema.GetParam(0, MembersName, out text);
            return text.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries).Select(w => int.Parse(w, CultureInfo.InvariantCulture)).ToList();
        }

        public void SetMembers(IEnumerable<int> barNumbers)
        {
            Schema.SetParam(0, MembersName, string.Join(" ", barNumbers.Select(n => n.ToString(CultureInfo.InvariantCulture))));
        }

        private static string Key(int uniqueID, string name)
        {
            return "Bar" + uniqueID.ToString(CultureInfo.InvariantCulture) + "." + name;
        }
    }
}
