/*
 * Empty extension object; its only member, the constructor, passes the extension to the base
 * class.
 */
using REX.DSteelConnGuss;
using REX.Common;
using REX.Controls.Forms;
using System.Resources;
using System.Windows.Forms;
using RobotOM;

namespace REX.DSteelConnGussBracing.Main
{
	public class DataBar : REXExtensionObject
	{
		public DataBar(REXExtension Ext) : base(Ext)
		{
		}
	}
}
