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
                // In the CAD host a module attaches to the analysis host that runs beside it, if one does.
                if (ThisExtension.Context != null && ThisExtension.Context.Product.Type == Autodesk.REX.Framework.REXInterfaceType.RevitNative)
                    return RobotOM.RobotApplication.Running;
                return null;
            }
        }

        /// <summary>
        /// The module's data stored with the host's joints and elements.
        /// </summary>
        public REXParametersControl<RobotApplication, int> Parameters { get; private set; }
    }
}
