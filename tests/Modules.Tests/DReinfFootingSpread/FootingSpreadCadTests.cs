using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using HostRun;
using REX.DReinfFootingSpread;
using Xunit;

namespace Modules.Tests.DReinfFootingSpread
{
	/// <summary>The spread footing in the CAD host, started as HostRun starts it: DirectRevitAccess on the
	/// sample model's selected footing (2.0 x 1.6 x 0.5 m under a 0.4 x 0.4 m column, with a bar set the user
	/// drew), the framework window pressed by HOSTRUN_PRESS or by hand.</summary>
	[Collection("Framework window")]
	public class FootingSpreadCadTests : IDisposable
	{
		private const int Footing = 31;
		private readonly string store = Path.Combine(Path.GetTempPath(), "rex-store-" + Guid.NewGuid().ToString("N"));
		private readonly CadModel model = CadModel.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "models", "footing-spread.txt"));
		private readonly List<string> messages = new List<string>();

		public FootingSpreadCadTests()
		{
			Environment.SetEnvironmentVariable("REX_STORE", store);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("REX_STORE", null);
			Environment.SetEnvironmentVariable("HOSTRUN_PRESS", null);
			if (Directory.Exists(store))
				Directory.Delete(store, true);
		}

		/// <summary>Runs the command on the model's selection; with presses the window presses them,
		/// else work gets the window once it shows.</summary>
		private Result Run(string presses, Action<Form> work = null)
		{
			Environment.SetEnvironmentVariable("HOSTRUN_PRESS", presses);
			EventHandler idle = (s, e) =>
			{
				foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
				{
					if (form is Autodesk.REX.Framework.REXFrameworkWindow)
					{
						if (work != null)
						{
							Action<Form> once = work;
							work = null;
							once(form);
						}
					}
					else
					{
						// a message box: kept and closed
						messages.Add(form.Text);
						form.Close();
					}
				}
			};
			System.Windows.Forms.Application.Idle += idle;
			try { return CommandRun.Run(model, new DirectRevitAccess(), TextWriter.Null); }
			finally { System.Windows.Forms.Application.Idle -= idle; }
		}

		private static IEnumerable<Control> Controls(Control control)
		{
			return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
		}

		private static Control Find(Form window, string page, string name)
		{
			ListBox list = Controls(window).OfType<ListBox>().Single();
			list.SelectedIndex = list.Items.IndexOf(page);
			return window.Controls.Find(name, true).First();
		}

		private static void Press(Form window, string button)
		{
			Controls(window).OfType<Button>().Single(b => b.Text == button).PerformClick();
		}

		private List<Rebar> Bars()
		{
			return model.Document.Elements.OfType<Rebar>().Where(r => r.GetHostId().IntegerValue == Footing).ToList();
		}

		[Fact]
		public void OkPutsTheEnginesBarsIntoTheFootingAndStoresTheData()
		{
			List<int> drawn = Bars().Select(b => b.Id.IntegerValue).ToList();
			List<string> pages = null;
			Assert.Equal(Result.Succeeded, Run(null, window =>
			{
				pages = Controls(window).OfType<ListBox>().Single().Items.Cast<string>().ToList();
				Press(window, "OK");
			}));

			Assert.Equal(new[] { "Geometry", "Bottom bars", "Top bars", "Dowels", "Stirrups", "Free-form bars" }, pages);
			List<Rebar> made = Bars().Where(b => !drawn.Contains(b.Id.IntegerValue)).ToList();
			// bottom layer: a set each way spread over the footing (2.0 m = 6.56 ft along X, 1.6 m along Y)
			List<Rebar> bottom = made.Where(b => b.Quantity > 1 && b.Style == RebarStyle.Standard).ToList();
			Assert.Equal(2, bottom.Count);
			Assert.All(bottom, b => Assert.InRange(b.Spacing * (b.Quantity - 1), 4.0, 6.6));
			// dowels: 8 bars round the column, each from the footing's bottom layer into the column
			List<Rebar> dowels = made.Where(b => b.Quantity == 1 && b.Style == RebarStyle.Standard).ToList();
			Assert.Equal(8, dowels.Count);
			Assert.All(dowels, d => Assert.True(d.Curves.Max(c => c.GetEndPoint(0).Z) > 0));
			// stirrups in the pier: a closed set of the stirrup hooks
			Rebar stirrups = Assert.Single(made, b => b.Style == RebarStyle.StirrupTie);
			Assert.Equal("Stirrup/Tie - 135 deg.", model.Document.GetElement(stirrups.HookStartTypeId).Name);
			Assert.NotNull(model.Document.GetElement(new ElementId(Footing)).GetEntity("REX DReinfFootingSpread"));
		}

		[Fact]
		public void SecondRunShowsTheStoredSpacingAndReplacesItsBars()
		{
			Run(null, window =>
			{
				((REX.Controls.Forms.REXEditBox)Find(window, "Bottom bars", "edtSpacel")).SetValue(0.5);
				Press(window, "OK");
			});
			List<int> first = Bars().Select(b => b.Id.IntegerValue).ToList();

			string shown = null;
			Assert.Equal(Result.Succeeded, Run(null, window =>
			{
				shown = Find(window, "Bottom bars", "edtSpacel").Text;
				Press(window, "OK");
			}));

			Assert.Equal("0.5", shown);
			Assert.Equal(first.Count, Bars().Count);
			// the module's bars of the first run are gone; the bar set the user drew stays
			Assert.Single(Bars(), b => first.Contains(b.Id.IntegerValue));
			Assert.Contains(Bars(), b => b.Quantity > 1 && Math.Abs(b.Spacing - 0.5) < 1e-9);
		}

		[Fact]
		public void AtTheDemoLevelASteelFootingGetsNoBars()
		{
			// the framework runs at the demo level, which takes concrete footings only
			model.Document.GetElement(new ElementId(Footing)).LookupParameter("Structural Material").Set(new ElementId(10));
			int before = Bars().Count;

			Run("ok");

			Assert.Equal(before, Bars().Count);
			Assert.NotEmpty(messages);
		}

		[Fact]
		public void ClearRemovesTheModulesBarsAndKeepsTheUsers()
		{
			int user = Bars().Single().Id.IntegerValue;
			Run("ok");
			Assert.True(Bars().Count > 1);

			Assert.Equal(Result.Succeeded, Run("clear"));

			Assert.Equal(user, Bars().Single().Id.IntegerValue);
		}
	}
}
