/*
 * Page that lists the footing's free-form bar groups in a read-only grid. The constructor builds
 * seven fixed columns. SetDialog rebuilds every row from Data.Arbitrary on each call. SetData
 * writes nothing back.
 */
using REX.Common;
using REX.Common.Engine.Controls;

namespace REX.DReinfFootingSpread.Resources.Dialogs
{
	/// <summary>
	/// Page L6, the footing's free-form bars (Data.Arbitrary), one row a bar group; read only.
	/// </summary>
	public partial class UserControlArbitrary : REXExtensionControl
	{
		public UserControlArbitrary(REXExtension Ext)
			: base(Ext)
		{
			InitializeComponent();
			dgvArbitrary.Columns.Add("Style", "Style");
			dgvArbitrary.Columns.Add("BarType", "Bar type");
			dgvArbitrary.Columns.Add("Material", "Material");
			dgvArbitrary.Columns.Add("Shape", "Shape");
			dgvArbitrary.Columns.Add("Count", "Count");
			dgvArbitrary.Columns.Add("Spacing", "Spacing [m]");
			dgvArbitrary.Columns.Add("Diameter", "Diameter [m]");
			// Each column gets at least its header's text width plus 10 pixels, so the Fill sizing
			// set in the designer cannot squeeze a header until it is cut off.
			foreach (System.Windows.Forms.DataGridViewColumn column in dgvArbitrary.Columns)
				column.MinimumWidth = System.Windows.Forms.TextRenderer.MeasureText(column.HeaderText, dgvArbitrary.Font).Width + 10;
		}

		public void SetDialog()
		{
			// Clearing first keeps repeated calls from adding the same rows twice; with no
			// Arbitrary data the grid stays empty.
			dgvArbitrary.Rows.Clear();
			Data.ArbitraryInfo info = ((Extension)ThisExtension).Data.Arbitrary;
			if (info == null)
				return;
			foreach (Data.ArbitraryBarInfo bar in info.ArbitraryBars)
				dgvArbitrary.Rows.Add(bar.Style, bar.BarType, bar.Material, bar.BarShape, bar.Count,
					ThisExtension.Units.FormatDisplayValue("UC_Length", bar.Spacing), ThisExtension.Units.FormatDisplayValue("UC_Length", bar.Diameter));
		}

		public void SetData()
		{
		}
	}
}
