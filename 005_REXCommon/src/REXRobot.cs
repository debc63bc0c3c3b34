using REX.Common.Parameters;
using RobotOM;

namespace REX.Common
{
    /// <summary>
    /// The analysis host as an extension sees it: the application object the host started the
    /// module with, and the module's parameters stored in the host.
    /// </summary>
    public class REXRobot : REXExtensionObject
    {
        public REXRobot(REXExtension Ext)
            : base(Ext)
        {
            Parameters = new REXRobotParameters(Ext);
        }

        public object RobotApplication
        {
            get
            {
                object application;
                if (ThisExtension.Context != null && ThisExtension.Context.Product.Objects.TryGetValue("RobotApplication", out application))
                    return application;
                return null;
            }
        }

        /// <summary>
        /// Whether the analysis host is there to work with: the host handed its application over
        /// (a project open in it).
        /// </summary>
        public bool Connect()
        {
            RobotApplication application = RobotApplication as RobotApplication;
            return application != null && application.Project != null;
        }

        /// <summary>
        /// The module's data stored with the host's joints and elements.
        /// </summary>
        public REXParametersControl<RobotApplication, int> Parameters { get; private set; }
    }
}
