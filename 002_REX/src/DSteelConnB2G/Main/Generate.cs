using Autodesk.REX.Framework;
using System.Diagnostics.CodeAnalysis;
using REX.Common;
using REX.Common.Robot.Tools;
using RobotOM;
using REX.Geometry;

namespace REX.DSteelConnB2G.Main
{
  /// <summary>
  /// Class Generate.
  /// </summary>
  public class Generate : REXExtensionObject
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="Generate"/> class.
    /// </summary>
    /// <param name="Ext">The ext.</param>
    public Generate(REXExtension Ext) : base(Ext)
    {

    }
  }
}
