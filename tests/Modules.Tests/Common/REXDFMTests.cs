/*
 * Each test builds a small extension through a foundation application for the analysis-host
 * product with metric units, registers one edit box with the extension's DFM and logs its ok and
 * error events. The test then sets base values or typed text on the box and checks the shown text,
 * the unit symbol, the base value read back and the events in order. xUnit makes a new instance
 * for every fact, so each test starts with a fresh box, extension and empty event list.
 */
using System.Collections.Generic;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Controls.Common;
using REX.Controls.Forms;
using Xunit;

namespace Modules.Tests.Common
{
	/// <summary>REXDFM as a module's pages use it: through the extension's DFM, on REXEditBox
	/// controls registered by their Tag, in an extension the framework created.</summary>
	public class REXDFMTests
	{
		private class Extension : REXExtension
		{
			public Extension(REXApplication app) : base(app) { }

			/// <summary>
			/// The unit-change test expects the box to be shown in inches after this call, and that
			/// goes through the DFM calls around the base call.
			/// </summary>
			public override void OnPreferencesChanged()
			{
				DFM.BeforeParamsChange();
				base.OnPreferencesChanged();
				DFM.AfterParamsChange();
			}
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

		private readonly REXExtension extension;
		/// <summary>
		/// The Tag chooses the unit: a base value of 0.02 shows as "20" with "mm". The tag
		/// "UC_SectionDim 2" used further down gives squared units instead.
		/// </summary>
		private readonly REXEditBox box = new REXEditBox { Name = "plateThick", Tag = "UC_SectionDim" };
		private readonly List<string> events = new List<string>();

		public REXDFMTests()
		{
			REXContext context = new REXContext();
			context.Product.Type = REXInterfaceType.Robot;
			context.Control.UnitsSystem = REXUnitsSystemType.METRIC;
			new REXEnvironment(REXConst.ENG_DedicatedVersionName).LoadEngine(ref context);
			Start start = new Start();
			Assert.True(start.Create(ref context));
			extension = start.ApplicationRef.GetExtension();
			extension.DFM.AddUnitObject(box);
			// The handlers log "ok" or "error" with the box text, so tests can compare the exact
			// order of events.
			extension.DFM.ControlUnitObjectOk += o => events.Add("ok " + o.Text);
			extension.DFM.ControlUnitObjectError += o => events.Add("error " + o.Text);
		}

		[Fact]
		public void ShowsDisplayUnitsAndStoresBaseUnits()
		{
			extension.DFM.SetDataBase(box, 0.02);
			Assert.Equal("20", box.Text);
			Assert.Equal("mm", box.UnitSymbol);
			// Setting a value from code raises no event. Only typed text is reported.
			Assert.Empty(events);

			box.Text = "25";
			// The typed "25" mm reads back as 0.025 in base units.
			Assert.Equal(0.025, extension.DFM.GetDataBase(box), 9);
			Assert.Equal(new[] { "ok 25" }, events);

			REXEditBox area = new REXEditBox { Name = "area", Tag = "UC_SectionDim 2" };
			extension.DFM.AddUnitObject(area);
			extension.DFM.SetDataBase(area, 0.0001);
			Assert.Equal("100", area.Text);
			Assert.Equal("mm2", area.UnitSymbol);
		}

		[Fact]
		public void LimitsAndUserValidatorsRaiseErrors()
		{
			// The limits are a minimum of 0.01 (10 mm) and a validator that accepts values below
			// 0.05 (50 mm). "5" is below the minimum and "60" fails the validator, so both are
			// errors; "30" passes, and the validator last saw 0.03.
			extension.DFM.SetBaseMinValue(box, true, 0.01);
			double checkedValue = 0;
			extension.DFM.SetUserValidFunction(box, (value, control) => { checkedValue = value; return value < 0.05; });

			box.Text = "5";
			box.Text = "60";
			box.Text = "30";
			Assert.Equal(new[] { "error 5", "error 60", "ok 30" }, events);
			Assert.Equal(0.03, checkedValue, 9);

			// Text that is not a number leaves the box as the only control in a not-ok state.
			box.Text = "x";
			Assert.Equal(new[] { box }, extension.DFM.GetObjectsOfNotOkState());
		}

		[Fact]
		public void ReformatsOnUnitSystemChange()
		{
			// The 0.1 maximum is set before the switch. 0.0254 shows rounded as "25" mm.
			extension.DFM.SetBaseMaxValue(box, true, 0.1);
			extension.DFM.SetDataBase(box, 0.0254);
			Assert.Equal("25", box.Text);

			extension.Preferences.UnitsSystem = REXUnitsSystemType.IMPERIAL;
			extension.OnPreferencesChanged();

			Assert.Equal("1.00", box.Text);
			Assert.Equal("in", box.UnitSymbol);
			// The base value does not change with the units. Typed "5" in is 0.127, which is over
			// the 0.1 maximum, so it is an error.
			Assert.Equal(0.0254, extension.DFM.GetDataBase(box), 9);
			box.Text = "5";
			Assert.Equal("error 5", events[events.Count - 1]);
		}

		/// <summary>ValidateDataBase only checks a value; the user's next edit must still be reported.</summary>
		[Fact]
		public void ValidateDataBaseLeavesTheNextEditReported()
		{
			// This check raises no event, so the only event logged is the one for the later typed
			// "40".
			Assert.True(extension.DFM.ValidateDataBase(box, 0.03));
			box.Text = "40";
			Assert.Equal(new[] { "ok 40" }, events);
		}
	}
}
