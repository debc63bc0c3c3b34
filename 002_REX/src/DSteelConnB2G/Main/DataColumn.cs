using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Robot.Tools;
using RobotOM;

namespace REX.DSteelConnB2G.Main
{
  /// <summary>
  /// Class DataColumn.
  /// </summary>
  public class DataColumn:REXExtensionObject
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="DataColumn"/> class.
    /// </summary>
    /// <param name="Ext">The ext.</param>
    public DataColumn(REXExtension Ext) : base (Ext)
    {
      
    }
  }
}
