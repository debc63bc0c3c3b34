using REX.DSteelConnGuss;
using REX.Common;
using REX.Common.Presentation;
using REX.UIC.Literals;
using REX.Controls.Forms;
using REX.Controls.Events;
using REX.Controls.Forms.Components;
using REX.Controls.Forms.DataGrid;
using System.Resources;
using System.Windows.Forms;
using RobotOM;

namespace REX.DSteelConnGussBracing.Main
{
	/// <summary>
	/// Holds no members of its own; only passes the extension on to REXExtensionObject.
	/// </summary>
	public class DataBar : REXExtensionObject
	{
		public DataBar(REXExtension Ext) : base(Ext)
		{
		}
	}
}
