/*
 * Runs the column-base command on a CAD model through CommandRun and checks the base family
 * instance it creates, its links with the column and the values its pages show. Run hooks
 * Application.Idle for the length of the command. That handler gives the framework window to the
 * test's work once, and closes every other visible form after recording its text. Bases are found
 * by their category, and their links are read from entities stored on the elements. Geometry is
 * measured from the forms of the base's family. StartForApi is a second route: it starts the
 * extension in silent mode and drives its factory by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.DB.Structure;
using Autodesk.REX.Framework;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using HostRun;
using REX.DSteelConnColumnB;
using Xunit;

namespace Modules.Tests.DSteelConnColumnB
{
	/// <summary>The column base in the CAD host, started as HostRun starts it: DirectRevitAccess on the
	/// sample model's selected steel column, the framework window pressed by HOSTRUN_PRESS or by hand.</summary>
	public class ColumnBaseTests : IDisposable
	{
		/// <summary>
		/// The element id of the sample model's steel column, the one the loaded model selects.
		/// </summary>
		private const int Column = 30;
		/// <summary>
		/// Metres per foot. The tests expect model lengths in feet, so a 0.025 m plate is checked
		/// as 0.025 / 0.3048 ≈ 0.082 ft high.
		/// </summary>
		private const double Foot = 0.3048;
		private readonly string store = Path.Combine(Path.GetTempPath(), "rex-store-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// Not readonly, because one test replaces the model with one loaded with extra lines.
		/// </summary>
		private CadModel model = Load();
		/// <summary>
		/// The texts of the message boxes the Idle handler closed, gathered over all Run calls in a
		/// test.
		/// </summary>
		private readonly List<string> messages = new List<string>();

		public ColumnBaseTests()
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

		private static CadModel Load(params string[] extra)
		{
			string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "models", "column-base.txt");
			// With no extra lines the sample file is loaded as it is. Otherwise a temporary copy
			// drops the file's select lines, appends the extra ones, and is deleted once it has
			// been loaded.
			if (extra.Length == 0)
				return CadModel.Load(path);
			string copy = Path.Combine(Path.GetTempPath(), "column-base-" + Guid.NewGuid().ToString("N") + ".txt");
			File.WriteAllLines(copy, File.ReadAllLines(path).Where(l => !l.StartsWith("select")).Concat(extra));
			try { return CadModel.Load(copy); }
			finally { File.Delete(copy); }
		}

		/// <summary>Runs the command on the model's selection. With presses, the window presses them
		/// itself; else work gets the window once it shows. Message boxes are kept and answered No
		/// (to "go on in spite of the errors?").</summary>
		private Result Run(string presses, Action<Form> work = null)
		{
			Environment.SetEnvironmentVariable("HOSTRUN_PRESS", presses);
			EventHandler idle = (s, e) =>
			{
				// OpenForms is copied to a list first, because closing a form changes that
				// collection during the loop.
				foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
				{
					if (form is REXFrameworkWindow)
					{
						if (work != null && form.Visible)
						{
							// work is cleared before it runs, so it is called only once even
							// though Idle keeps being raised while it works.
							Action<Form> once = work;
							work = null;
							once(form);
						}
					}
					else if (form.Visible)
					{
						// Any other visible form is taken to be a message box, and its text is
						// kept for the assertions before it is closed.
						messages.Add(MessageOf(form));
						form.DialogResult = DialogResult.No;
						form.Close();
					}
				}
			};
			// The handler is removed in finally, so it cannot act on forms in later tests.
			System.Windows.Forms.Application.Idle += idle;
			try { return CommandRun.Run(model, new DirectRevitAccess(), TextWriter.Null); }
			finally { System.Windows.Forms.Application.Idle -= idle; }
		}

		/// <summary>A message box's texts: its controls' and those it draws itself (Mono's message box
		/// keeps its message in a field of its own).</summary>
		private static string MessageOf(Form form)
		{
			// Takes only the string fields declared on the form's own type, not inherited ones.
			IEnumerable<object> own = form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
				.Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(form));
			return string.Join(" ", Controls(form).Select(c => c.Text).Concat(own));
		}

		private static IEnumerable<Control> Controls(Control control)
		{
			// Walks the controls depth-first: each control is followed by all of its descendants.
			return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
		}

		private static Control Find(Form window, string page, params string[] path)
		{
			// The window's single list box is its page list. Selecting a page's name there
			// switches to that page before its controls are searched.
			ListBox list = Controls(window).OfType<ListBox>().Single();
			list.SelectedIndex = list.Items.IndexOf(page);
			Control found = window;
			foreach (string name in path)
				found = found.Controls.Find(name, true).First();
			return found;
		}

		private static void Press(Form window, string button)
		{
			Controls(window).OfType<Button>().Single(b => b.Text == button).PerformClick();
		}

		private List<FamilyInstance> Bases()
		{
			// Bases are the family instances in the structural connections category.
			return model.Document.Elements.OfType<FamilyInstance>().Where(e => e.Category.Id.IntegerValue == (int)BuiltInCategory.OST_StructConnections).ToList();
		}

		private static int Link(Element element, string field)
		{
			// The two links live in two entities whose names differ only in the last digit: 0
			// holds ColumnId and 1 holds ConnectionId. An element without the entity yields 0.
			IDictionary<string, object> entity = element.GetEntity("REX ES DSteelConnColumnB " + (field == "ColumnId" ? 0 : 1));
			return entity == null ? 0 : ((ElementId)entity[field]).IntegerValue;
		}

		private Element Get(int id)
		{
			return model.Document.GetElement(new ElementId(id));
		}

		[Fact]
		public void OkBuildsTheBaseOnTheColumnAndLinksThemBothWays()
		{
			List<string> pages = null;
			Assert.Equal(Result.Succeeded, Run(null, window =>
			{
				pages = Controls(window).OfType<ListBox>().Single().Items.Cast<string>().ToList();
				Press(window, "OK");
			}));

			// The eight pages, in their order in the list.
			Assert.Equal(new[] { "Column", "Base plate", "Stiffeners", "Angles", "Anchorage", "Wedge", "Bearing", "Welds" }, pages);
			FamilyInstance made = Assert.Single(Bases());
			// The base links to the column, and the column links back to the base.
			Assert.Equal(Column, Link(made, "ColumnId"));
			Assert.Equal(made.Id.IntegerValue, Link(Get(Column), "ConnectionId"));
			Assert.True(made.Symbol.Family.Geometry.OfType<FamilyForm>().Count() > 1);
			// The base is placed at height 0.
			Assert.Equal(0.0, made.Transform.Origin.Z, 6);
			Assert.Equal(new ElementId(10), made.LookupParameter("Material - down plate").AsElementId());
		}

		[Fact]
		public void ColumnPageShowsTheISectionsOwnWidthsAndThicknesses()
		{
			string[] shown = null;
			Run(null, window =>
			{
				shown = new[] { "hcEditBox", "bfcEditBox", "tfcEditBox", "twcEditBox" }.Select(box => Find(window, "Column", box).Text).ToArray();
				Press(window, "Cancel");
			});

			// The model's HEA 300: h 290, b 300, tf 14, tw 8.5 mm (its feet give 8.49999 mm), shown
			// in metres to the unit's 1 mm.
			Assert.Equal(new[] { "0.290", "0.300", "0.014", "0.008" }, shown);
		}

		[Fact]
		public void ClearRemovesTheBaseAndTheColumnsLink()
		{
			Run("ok");
			int made = Bases().Single().Id.IntegerValue;

			// Clear reports Succeeded, deletes the base and sets the column's link back to 0.
			Assert.Equal(Result.Succeeded, Run("clear"));

			Assert.Null(Get(made));
			Assert.Equal(0, Link(Get(Column), "ConnectionId"));
			Assert.Empty(Bases());
		}

		[Fact]
		public void CancelBuildsNothingAndIsReportedAsCancelled()
		{
			Assert.Equal(Result.Cancelled, Run("cancel"));
			Assert.Empty(Bases());
		}

		[Fact]
		public void SecondRunShowsTheValuesTheFirstStored()
		{
			Run(null, window =>
			{
				Find(window, "Base plate", "UsrCtrlDownPlate", "tpEditBox").Text = "25";
				Press(window, "OK");
			});

			// The framework's own store is emptied: what the second run shows comes from the base
			// the column links to.
			Directory.Delete(store, true);
			string shown = null;
			Run(null, window =>
			{
				shown = Find(window, "Base plate", "UsrCtrlDownPlate", "tpEditBox").Text;
				Press(window, "Cancel");
			});

			Assert.Equal("25", shown);
		}

		[Fact]
		public void PlateThicknessTypedInMillimetresIsBuiltInMetres()
		{
			Run(null, window =>
			{
				Find(window, "Base plate", "UsrCtrlDownPlate", "tpEditBox").Text = "25";
				Press(window, "OK");
			});

			// 25 typed in the millimetre box gives a plate 0.025 m thick, measured here in feet.
			Assert.Equal(0.025 / Foot, Height(Bases().Single(), "Material - down plate"), 6);
		}

		[Fact]
		public void ClearedSpacingBoxOnTheAnchoragePageGetsItsSpacingsBack()
		{
			string before = null, after = null;
			Exception thrown = null;
			Run(null, window =>
			{
				Control box = Find(window, "Anchorage", "eVEditBox");
				before = box.Text;
				box.Text = "";
				// OnLeave is protected, so it is invoked by reflection, as focus leaving the box
				// would. An exception from a handler arrives wrapped in TargetInvocationException
				// and is unwrapped so the test can assert there was none.
				try { typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty }); }
				catch (TargetInvocationException e) { thrown = e.InnerException; }
				after = box.Text;
				Press(window, "OK");
			});

			Assert.Null(thrown);
			Assert.NotEqual("", before);
			// Emptying the box and leaving it puts back the value it had before.
			Assert.Equal(before, after);
			Assert.Single(Bases());
		}

		[Fact]
		public void CrossWedgeWithOnlyItsThicknessIsASquareOfThatSide()
		{
			Run("ok");
			object factory = StartForApi();
			// Two arguments are passed: a one-element array holding the column, and true.
			Call(factory, "SetSelection", new object[] { Get(Column) }, true);
			Assert.True((bool)Call(factory, "CreateConnectionOnSelection"));
			Data data = (Data)Call(factory, "GetConnectionData");
			data.Wedge.type = Data.WedgeParams.Types.x;
			data.Wedge.thick = 0.1;
			// Only the thickness is given for the cross wedge. With width 0, its plan is a square
			// of side 0.1 m.
			data.Wedge.width = 0;
			data.Wedge.length = 0.05;
			Assert.True((bool)Call(factory, "SetConnectionData", data));
			FamilyInstance made = (FamilyInstance)Call(factory, "Execute");

			// The square is turned by 45 degrees: its plan spans its diagonal.
			Assert.Equal(0.1 * Math.Sqrt(2) / Foot, Span(made, "Material - wedge"), 6);
			// The wedge's height is its length, 0.05 m, measured here in feet.
			Assert.Equal(0.05 / Foot, Height(made, "Material - wedge"), 6);
		}

		/// <summary>The span along x of the base's form of the material parameter.</summary>
		private static double Span(FamilyInstance made, string material)
		{
			Solid solid = made.Symbol.Family.Geometry.OfType<FamilyForm>().First(f => f.MaterialParameter == material).Solid;
			double[] x = solid.Faces.OfType<PlanarFace>().SelectMany(f => f.Vertices).Select(p => p.X).ToArray();
			// The extent of the form's planar-face vertices along x; Height measures the same way
			// along z.
			return x.Max() - x.Min();
		}

		/// <summary>The height of the base's form of the material parameter.</summary>
		private static double Height(FamilyInstance made, string material)
		{
			Solid solid = made.Symbol.Family.Geometry.OfType<FamilyForm>().First(f => f.MaterialParameter == material).Solid;
			double[] z = solid.Faces.OfType<PlanarFace>().SelectMany(f => f.Vertices).Select(p => p.Z).ToArray();
			return z.Max() - z.Min();
		}

		/// <summary>The extension as another tool starts it (no user: the framework's silent mode) and
		/// the object its "APIInterface" command gives.</summary>
		private object StartForApi()
		{
			REXContext context = new REXContext();
			// Silent control mode: the framework shows no window.
			context.Control.ControlMode = REXControlMode.Silent;
			context.Product.Type = REXInterfaceType.RevitNative;
			UIDocument document = new UIDocument(model.Document);
			// The host application is handed over as ExternalCommandData built around the model's
			// document.
			context.Product.Objects.Add("ExternalCommandData", new ExternalCommandData(new UIApplication(new Autodesk.Revit.ApplicationServices.Application(), document)));
			new REXEnvironment("").LoadEngine(ref context);
			REX.DSteelConnColumnB.Application start = new REX.DSteelConnColumnB.Application();
			Assert.True(start.Create(ref context));
			REXCommand command = new REXCommand(REXCommandType.COM_MSG, "APIInterface");
			// The APIInterface command returns the extension itself, which Assert.Same checks. Its
			// CurrentFactory is the object the tests call by reflection.
			object api = start.ApplicationRef.GetExtension().OnCommand(ref command);
			Assert.Same(start.ApplicationRef.GetExtension(), api);
			return api.GetType().GetProperty("CurrentFactory").GetValue(api, null);
		}

		private static object Call(object target, string method, params object[] args)
		{
			// GetMethod looks up by name only, so an overloaded method would throw
			// AmbiguousMatchException. Because of params, Call(factory, "SetSelection", new
			// object[] { column }, true) passes two arguments: the array and true.
			return target.GetType().GetMethod(method).Invoke(target, args);
		}

		[Fact]
		public void AnotherToolReadsTheColumnsBaseAndRebuildsItWithItsData()
		{
			Run("ok");
			int first = Bases().Single().Id.IntegerValue;
			object factory = StartForApi();
			Call(factory, "SetSelection", new object[] { Get(Column) }, true);
			Assert.True((bool)Call(factory, "CreateConnectionOnSelection"));

			Data data = (Data)Call(factory, "GetConnectionData");
			// The data read back comes from the base the first run built.
			Assert.Equal(0.016, data.Angles.diameter, 9);
			data.Plates.Down.thick = 0.04;
			Assert.True((bool)Call(factory, "SetConnectionData", data));
			// Execute rebuilds the base: the old instance is gone, the new one has another id, and
			// the column now links to it.
			FamilyInstance made = (FamilyInstance)Call(factory, "Execute");

			Assert.Same(made, Assert.Single(Bases()));
			Assert.NotEqual(first, made.Id.IntegerValue);
			Assert.Equal(made.Id.IntegerValue, Link(Get(Column), "ConnectionId"));
			Assert.Equal(0.04 / Foot, Height(made, "Material - down plate"), 6);
		}

		private static string Text(string name)
		{
			// Reads the module's own resource texts, so the message checks follow its wording.
			return new System.Resources.ResourceManager("REX.DSteelConnColumnB.Resources.Strings.Texts", typeof(Data).Assembly).GetString(name);
		}

		[Fact]
		public void TwoSelectedBasesAreRejectedAndLeftAsTheyAre()
		{
			// A second steel column, id 40, is added, and the selection is reduced to the first
			// column. Each column gets a base, and then both bases are selected together.
			model = Load("40 FamilyInstance Name=\"HEA 300\" Symbol=@21 LevelId=@1 StructuralType=Column StructuralMaterialType=Steel Location=line(20,0,0;20,0,13.1234) Category=OST_StructuralColumns|\"Structural Columns\"",
				"param 40 \"Structural Material\" ElementId @10", "select 30");
			Run("ok");
			model.Selected[0] = new ElementId(40);
			Run("ok");
			List<ElementId> bases = Bases().Select(b => b.Id).ToList();
			model.Selected.Clear();
			model.Selected.AddRange(bases);

			Run("cancel");

			// With two bases selected, the module reports it in a message and leaves both bases in
			// place.
			Assert.Contains(messages, m => m.Contains(Text("RVT_ERROR_MoreThan1ConnSelected")));
			Assert.Equal(bases, Bases().Select(b => b.Id));
		}

		[Fact]
		public void ColumnOfAnotherMaterialThanSteelGetsNoBase()
		{
			((FamilyInstance)Get(Column)).StructuralMaterialType = StructuralMaterialType.Concrete;

			// A concrete column is refused with a message, and no base is made.
			Run("ok");

			Assert.Contains(messages, m => m.Contains(Text("RVT_ERROR_ColumnMaterialInvalid")));
			Assert.Empty(Bases());
		}
	}
}
