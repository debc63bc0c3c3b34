using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Robot.Tools;
using RobotOM;
using REX.Geometry;

namespace REX.DSteelConnB2G.Main
{
  /// <summary>
  /// Class DataBar.
  /// </summary>
  public class DataBar:REXExtensionObject
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="DataBar"/> class.
    /// </summary>
    /// <param name="Ext">The ext.</param>
    public DataBar(REXExtension Ext) : base (Ext)
    {
      
    }
  }
}
