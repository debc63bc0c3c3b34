/*
 * Empty extension object whose constructor only forwards the extension to its base.
 */
using REX.Common;
using REX.Common.Geometry;
using REX.DSteelConnGuss;

namespace REX.DSteelConnGussBracing.Main
{
	public class Presentation : REXExtensionObject
	{
		public Presentation(REXExtension Ext) : base(Ext)
		{
		}
	}
}
