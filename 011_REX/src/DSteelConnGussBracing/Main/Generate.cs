/*
 * Empty extension object whose constructor only forwards the extension to its base.
 */
using REX.Common;
using RobotOM;
using REX.DSteelConnGuss;
using REX.Common.Geometry;

namespace REX.DSteelConnGussBracing.Main
{
	public class Generate : REXExtensionObject
	{
		public Generate(REXExtension Ext) : base(Ext)
		{
		}
	}
}
