using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DSteelConnB2G.Main
{
  /// <summary>
  /// Class Presentation.
  /// </summary>
  public class Presentation : REXExtensionObject
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="Presentation"/> class.
    /// </summary>
    /// <param name="Ext">The ext.</param>
    public Presentation(REXExtension Ext) : base (Ext)
    {
      
    }       
  }
}
