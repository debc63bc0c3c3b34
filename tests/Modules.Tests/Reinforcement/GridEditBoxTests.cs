using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using Xunit;

namespace Modules.Tests.Reinforcement
{
	/// <summary>The unit column of the bar-division grid (DataGridViewREXEditBoxColumn): typed text is
	/// read in display units through the extension's DFM and kept in base units; numbers are checked
	/// against the column's range and validation.</summary>
	public class GridEditBoxTests
	{
		private class Extension : REXExtension
		{
			public Extension(REXApplication app) : base(app) { }
		}

		private class Application : REXApplication
		{
			private readonly Extension extension;
			public Application() { extension = new Extension(this); }
			public override REXExtension GetExtension() { return extension; }
		}

		private class Start : REXFoundationApplication
		{
			protected override void OnCreateApplication() { ApplicationRef = new Application(); }
		}

		private static DataGridView Grid(DataGridREXEditBoxValidation valid)
		{
			REXContext context = new REXContext();
			context.Product.Type = REXInterfaceType.Robot;
			context.Control.UnitsSystem = REXUnitsSystemType.METRIC;
			new REXEnvironment(REXConst.ENG_DedicatedVersionName).LoadEngine(ref context);
			Start start = new Start();
			Assert.True(start.Create(ref context));
			DataGridView grid = new DataGridView { AllowUserToAddRows = false };
			grid.Columns.Add(new DataGridViewREXEditBoxColumn("Length", start.ApplicationRef.GetExtension(), EUnitType.UT_SectionDim, true, 0.5, true, 0.01, valid));
			grid.Rows.Add(1);
			return grid;
		}

		[Fact]
		public void TypedTextIsKeptInBaseUnitsAndShownInDisplayUnits()
		{
			DataGridView grid = Grid(null);
			DataGridViewCell cell = grid.Rows[0].Cells[0];
			cell.Value = "250";
			Assert.Equal(0.25, (double)cell.Value, 9);
			Assert.Equal("250 mm", cell.FormattedValue);
			cell.Value = "abc";
			Assert.Equal(0.25, (double)cell.Value, 9);
		}

		[Fact]
		public void NumbersOutsideRangeOrRefusedByValidationAreNotStored()
		{
			DataGridView grid = Grid((value, row, column, g) => value != 0.3);
			DataGridViewCell cell = grid.Rows[0].Cells[0];
			cell.Value = 0.2;
			cell.Value = 0.6;       // above the maximum
			Assert.Equal(0.2, (double)cell.Value, 9);
			cell.Value = 0.005;     // below the minimum
			Assert.Equal(0.2, (double)cell.Value, 9);
			cell.Value = 0.3;       // refused by the column's validation
			Assert.Equal(0.2, (double)cell.Value, 9);
			cell.Value = 0.5;       // the maximum itself is allowed
			Assert.Equal(0.5, (double)cell.Value, 9);
		}
	}
}
