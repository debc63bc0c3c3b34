using REX.Common;
using RobotOM;
using REX.Common.Geometry;
using REX.DSteelConnGuss;
using REX.Common.Presentation;
using System.Xml.Serialization;
using REX.OpenGL;
using REX.Controls.Forms;
using REX.UIC;

namespace REX.DSteelConnGussBracing.Main
{
	/// <summary>
	/// Holds no members yet; only the extension reaches the base.
	/// </summary>
	public class Structure : REXExtensionObject
	{
		public Structure(REXExtension Ext) : base(Ext)
		{
		}
	}
}
