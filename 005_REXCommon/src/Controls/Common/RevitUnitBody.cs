using Autodesk.Revit.DB;

namespace REX.Controls.Common
{
    /// <summary>
    /// Binds a unit control to a CAD-host spec and document, whose unit settings it then follows.
    /// </summary>
    public class RevitUnitBody
    {
        public ForgeTypeId Unit { get; set; }

        public Document RevitDocument { get; set; }
    }
}
