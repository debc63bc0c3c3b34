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
        /// Connects to the analysis host: the one that handed its application over, else the one
        /// running (then kept as the extension's); whether it has a project open.
        /// </summary>
        public bool Connect()
        {
            RobotApplication application = RobotApplication as RobotApplication;
            if (application == null && ThisExtension.Context != null && RobotOM.RobotApplication.Running != null)
            {
                application = RobotOM.RobotApplication.Running;
                ThisExtension.Context.Product.Objects["RobotApplication"] = application;
            }
            return application != null && application.Project != null;
        }

        /// <summary>
        /// The module's data stored with the host's joints and elements.
        /// </summary>
        public REXParametersControl<RobotApplication, int> Parameters { get; private set; }
    }
}
