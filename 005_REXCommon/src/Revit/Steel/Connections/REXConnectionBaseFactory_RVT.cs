using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.REX.Framework;
using REX.Common.Geometry;
using REX.Common.Steel.Connections;
using REX.ContentGenerator.Families;

namespace REX.Common.Revit.Steel.Connections
{
	/// <summary>
	/// A steel connection module's work in the CAD host: the host's command data, document and
	/// selection, the connection analyzer, the host's catalogues (RevitData) and the connection
	/// object the module makes (Connection). The module reads the connection from the selection
	/// (SetConnectionFromSelection) and sets its data's defaults (SetDataParameters); CreateConnection
	/// turns the connection's solids into a family of the document.
	/// </summary>
	public abstract class REXConnectionBaseFactory_RVT<TData, TRevitData, TConnection, TExtension> : REXConnectionBaseFactory<TData, TExtension>
		where TData : REXConnectionData<TData>
		where TRevitData : REXRevitData
		where TConnection : REXRvtSteelConnection<TData, TRevitData, TConnection, TExtension>
		where TExtension : ConnectionExtension<TData, TExtension>
	{
		protected REXConnectionBaseFactory_RVT(REXExtension Extension)
			: base(Extension)
		{
			SetApplication(Extension.Revit.CommandData());
			RevitData = (TRevitData)CreateRevitDataObject();
			Connection = (TConnection)CreateConnectionObject();
		}

		public ExternalCommandData CommandData { get; private set; }

		public Document ActiveDocument { get; private set; }

		/// <summary>
		/// The ids of the elements the connection is made from (the host's selection at the start).
		/// </summary>
		public List<ElementId> SelectedElements { get; private set; }

		public RexRevitConnectionAnalyzer ConnectionAnalyzer { get; private set; }

		public TRevitData RevitData { get; private set; }

		public TConnection Connection { get; private set; }

		#region Module's part

		public abstract REXRvtSteelConnection<TData, TRevitData, TConnection, TExtension> CreateConnectionObject();

		public abstract REXRevitData CreateRevitDataObject();

		/// <summary>
		/// The text of the progress while the connection's family is made.
		/// </summary>
		public abstract string GetGenerationDescription();

		public abstract string GetModuleDescription();

		/// <summary>
		/// Sets the data's defaults for a new connection, or checks the loaded data against the
		/// host's lists.
		/// </summary>
		public abstract void SetDataParameters();

		/// <summary>
		/// Reads the connection from the selected elements into the connection object and the data;
		/// throws ConnectionGenerationException when the selection does not make one (and, unless
		/// CreateNewIfNotExist, when no connection is stored on it).
		/// </summary>
		public abstract void SetConnectionFromSelection(bool CreateNewIfNotExist);

		#endregion

		/// <summary>
		/// Reads the host's catalogues, then the connection from the selection, and sets the data.
		/// </summary>
		public override void OnCreate()
		{
			RevitData.Initialize();
			SetConnectionFromSelection(true);
			SetDataParameters();
		}

		public override void LoadDB(REX.API.Steel.EContentType Type, string DbName)
		{
			RevitData.LoadDB(Type, DbName);
			RevitData.SetDatabasesToData(true);
		}

		/// <summary>
		/// A family of the document named name, of the connection's solids (turned from the data's
		/// base units into the host's), with its type named typeName; null when the connection has no
		/// solid. With progress the steps are shown.
		/// </summary>
		protected FamilySymbol CreateConnection(string name, string typeName, bool progress)
		{
			List<REXSolid> solids = Connection.GetSolidList().Where(s => s != null && s.GetSimpleSolids().Count > 0).ToList();
			if (solids.Count == 0)
				return null;
			double scale = ThisExtension.Units.Interface(1.0, EUnitType.mLength);
			foreach (REXSolid solid in solids)
				solid.Recalculate(scale);

			REXFamilyFactory factory = new REXFamilyFactory(ActiveDocument);
			IREXProgress bar = ThisExtension.System.SystemBase.Tools.Prograss;
			if (progress)
			{
				bar.Show(ThisExtension.GetWindowForParent());
				bar.Header = GetGenerationDescription();
				bar.Steps = factory.GetStepsCount(solids);
				bar.Position = 0;
			}
			FamilySymbol symbol = factory.CreateFamily(name, solids, progress ? () => bar.Step() : (System.Action)null);
			if (progress)
				bar.Hide();
			if (symbol != null)
			{
				symbol.Name = typeName;
				RevitData.Families[name] = symbol.Family;
			}
			return symbol;
		}

		/// <summary>
		/// Sets the instance's material parameter of the part (its GetMaterial(true)) to the
		/// document's material the part names (GetMaterial(false)); a material the document does not
		/// have is left unset.
		/// </summary>
		protected void SetMaterial<TElement>(FamilyInstance Instance, TElement Part)
			where TElement : REXRvtConnectionElement<TData, TRevitData, TConnection, TExtension>
		{
			Parameter parameter = Instance.LookupParameter(Part.GetMaterial(true));
			if (parameter == null)
				return;
			string name = Part.GetMaterial(false);
			Material material = REX.Common.Revit.Geometry.REXGeometryRvt.FilterElements(ActiveDocument, new System.Type[] { typeof(Material) })
				.OfType<Material>().FirstOrDefault(m => m.Name == name);
			if (material != null)
				parameter.Set(material.Id);
		}

		/// <summary>
		/// Takes the data's base units into the host's: the points of the list, in place.
		/// </summary>
		protected void Recalculate2Base(List<REXxyz> Points)
		{
			if (Points == null)
				return;
			double scale = ThisExtension.Units.Base(1.0, EUnitType.mLength);
			foreach (REXxyz point in Points)
			{
				point.x *= scale;
				point.y *= scale;
				point.z *= scale;
			}
		}

		#region Calls of other tools

		/// <summary>
		/// Takes the host's command data: its document and selection.
		/// </summary>
		public override void SetApplication(object App)
		{
			CommandData = App as ExternalCommandData;
			ActiveDocument = CommandData != null && CommandData.Application.ActiveUIDocument != null ? CommandData.Application.ActiveUIDocument.Document : null;
			SelectedElements = ActiveDocument != null ? new List<ElementId>(CommandData.Application.ActiveUIDocument.Selection.GetElementIds()) : new List<ElementId>();
			ConnectionAnalyzer = CommandData != null ? new RexRevitConnectionAnalyzer(CommandData) : null;
		}

		/// <summary>
		/// The elements (or the connection's own element) to make or read the connection from, as
		/// elements or their ids.
		/// </summary>
		public override void SetSelection(object[] Selection, bool Elements)
		{
			SelectedElements.Clear();
			foreach (object item in Selection)
			{
				if (item is Element)
					SelectedElements.Add(((Element)item).Id);
				else if (item is ElementId)
					SelectedElements.Add((ElementId)item);
				else if (item is int)
					SelectedElements.Add(new ElementId((int)item));
			}
		}

		public override bool CreateConnectionOnSelection()
		{
			try
			{
				SetConnectionFromSelection(true);
				SetDataParameters();
				return true;
			}
			catch (ConnectionGenerationException)
			{
				return false;
			}
		}

		public override bool ReadConnectionFromSelection()
		{
			try
			{
				SetConnectionFromSelection(false);
				SetDataParameters();
				return true;
			}
			catch (ConnectionGenerationException)
			{
				return false;
			}
		}

		/// <summary>
		/// Forgets the connection read: the next starts from a new connection object.
		/// </summary>
		public override void Reset()
		{
			Connection = (TConnection)CreateConnectionObject();
		}

		#endregion
	}
}
