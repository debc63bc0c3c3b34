using System.Globalization;
using RobotOM;

namespace REX.DM2008EccentricBracings
{
    /// <summary>
    /// The behaviour factors q (Qx, Qy, Qz) kept in the analysis host's project (its extension
    /// parameters, schema "NTC2008QCalculator"), so the value set here is the one read next time.
    /// </summary>
    public class QCalculatorSchema
    {
        public const string SchemaName = "NTC2008QCalculator";

        private readonly RobotApplication robotApp;

        public QCalculatorSchema(RobotApplication robotApp)
        {
            this.robotApp = robotApp;
        }

        /// <summary>The stored value of the parameter; the default when it was never set.</summary>
        public double GetParameterDefinitionDefaultValue(string name, double defaultValue)
        {
            string text;
            robotApp.Project.Structure.ExtParams.Schemas.Create(SchemaName).GetParam(0, name, out text);
            double value;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public void SaveParameterDefinitionDefaultValue(string name, double value)
        {
            robotApp.Project.Structure.ExtParams.Schemas.Create(SchemaName).SetParam(0, name, value.ToString("R", CultureInfo.InvariantCulture));
        }
    }
}
