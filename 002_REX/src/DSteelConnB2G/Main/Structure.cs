using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Robot.Tools;
using RobotOM;


namespace REX.DSteelConnB2G.Main
{
    /// <summary>
    /// Class Structure.
    /// </summary>
    public class Structure : REXExtensionObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Structure"/> class.
        /// </summary>
        /// <param name="Ext">The ext.</param>
        public Structure(REXExtension Ext) : base(Ext)
        {
        }
    }
}
