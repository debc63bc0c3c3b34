/*
 * Empty extension object; its only member, the constructor, passes the extension to the base
 * class.
 */
using REX.Common;
using RobotOM;
using REX.Common.Geometry;
using REX.DSteelConnGuss;
using System.Xml.Serialization;
using REX.Controls.Forms;

namespace REX.DSteelConnGussBracing.Main
{
	public class Structure : REXExtensionObject
	{
		public Structure(REXExtension Ext) : base(Ext)
		{
		}
	}
}
