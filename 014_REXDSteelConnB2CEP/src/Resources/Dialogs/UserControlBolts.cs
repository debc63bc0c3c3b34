using System;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Steel.Connections;

namespace REX.DSteelConnB2CEP.Resources.Dialogs
{
	/// <summary>
	/// Bolts page: the bolt (diameter and class from the host's lists), the rows and columns, the
	/// first row's distance, the spacings and the shear plane (Data.Bolts). The vertical spacing is
	/// one value for all rows when the spacing is equal; otherwise the rows keep their own.
	/// </summary>
	internal class UserControlBolts : UserControlBaseClass
	{
		private static readonly string[] ShearPortions = { "Unthreaded", "Threaded" };

		private ComboBox m_ShearPortion;

		public UserControlBolts(REXExtension Ext)
			: base(Ext)
		{
			SuspendLayout();
			GroupBox bolt = AddGroup("Bolt", 0, 3);
			BindChoice(bolt, "Diameter", () => ThisData.Bolts.diam, () => ThisData.Bolts.diam_idx, SetDiameter);
			BindChoice(bolt, "Class", () => ThisData.Bolts.cls, () => ThisData.Bolts.cls_idx, i =>
			{
				ThisData.Bolts.cls_idx = i;
				ThisData.Bolts.cls_selected = ThisData.Bolts.cls[i];
			});
			m_ShearPortion = BindChoice(bolt, "Shear plane", () => ShearPortions, () => (int)ThisData.Bolts.shearPortion, i => ThisData.Bolts.shearPortion = (Data.BoltsParams.ShearPortionType)i);

			GroupBox layout = AddGroup("Arrangement", 0, 7);
			BindValue(layout, "Rows", EUnitType.UT_Number, () => ThisData.Bolts.rows, v => SetRows((int)Math.Round(v)));
			BindValue(layout, "Columns", EUnitType.UT_Number, () => ThisData.Bolts.cols, v => ThisData.Bolts.cols = (int)Math.Round(v));
			BindValue(layout, "First row distance", EUnitType.UT_SectionDim, () => ThisData.Bolts.dist_h1, v => ThisData.Bolts.dist_h1 = v);
			BindValue(layout, "Horizontal spacing", EUnitType.UT_SectionDim, () => ThisData.Bolts.horSpac.Count > 0 ? ThisData.Bolts.horSpac[0] : 0, SetHorizontalSpacing);
			BindCheck(layout, "Equal vertical spacing", () => ThisData.Bolts.equalSpac, v => ThisData.Bolts.equalSpac = v);
			BindValue(layout, "Vertical spacing", EUnitType.UT_SectionDim, () => ThisData.Bolts.verSpac.Count > 0 ? ThisData.Bolts.verSpac[0] : 0, SetVerticalSpacing);
			BindCheck(layout, "Symmetric", () => ThisData.Bolts.symmetry, v => ThisData.Bolts.symmetry = v);
			Name = "UserControlBolts";
			ResumeLayout(false);
		}

		private void SetDiameter(int index)
		{
			ThisData.Bolts.diam_idx = index;
			ThisData.Bolts.diam_selected = ThisData.Bolts.diam[index];
			if (index < ThisData.Bolts.diams.Count)
				ThisData.Bolts.diameter = ThisData.Bolts.diams[index];
		}

		/// <summary>
		/// Keeps one vertical spacing between each two rows and a bolt count for each row: new rows
		/// take the last row's values.
		/// </summary>
		private void SetRows(int rows)
		{
			Data.BoltsParams bolts = ThisData.Bolts;
			bolts.rows = Math.Max(rows, 1);
			Resize(bolts.verSpac, bolts.rows - 1, 0.1);
			Resize(bolts.quantityH, bolts.rows, 2);
		}

		private static void Resize(System.Collections.Generic.List<double> list, int count, double fill)
		{
			double last = list.Count > 0 ? list[list.Count - 1] : fill;
			while (list.Count > count)
				list.RemoveAt(list.Count - 1);
			while (list.Count < count)
				list.Add(last);
		}

		private void SetHorizontalSpacing(double value)
		{
			if (ThisData.Bolts.horSpac.Count == 0)
				ThisData.Bolts.horSpac.Add(value);
			else
				ThisData.Bolts.horSpac[0] = value;
		}

		private void SetVerticalSpacing(double value)
		{
			if (!ThisData.Bolts.equalSpac)
				return;
			for (int i = 0; i < ThisData.Bolts.verSpac.Count; i++)
				ThisData.Bolts.verSpac[i] = value;
		}

		/// <summary>
		/// The shear plane counts in the Eurocode family of codes only.
		/// </summary>
		public void ShowCodeDependentControls(JointCodeNumber code)
		{
			m_ShearPortion.Enabled = code == JointCodeNumber.EC93 || code == JointCodeNumber.EC310 || code == JointCodeNumber.EC318 || code == JointCodeNumber.EC319;
		}
	}
}
