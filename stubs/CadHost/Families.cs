// Stand-in for the CAD host's family creation (Autodesk.Revit.Creation, Autodesk.Revit.DB): a new
// family holding solid and void forms, its type, and an instance of that type placed in the
// document; plus the structural class of a material.
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.DB
{
	public enum StructuralAssetClass { Undefined = 0, Basic = 1, Generic = 2, Metal = 3, Concrete = 4, Wood = 5, Liquid = 6, Gas = 7, Plastic = 8 }

	/// <summary>A solid (or a void cut from the others) of a family, bound to a material parameter.</summary>
	public class FamilyForm : GeometryObject
	{
		public FamilyForm(Solid solid, bool isVoid, string materialParameter)
		{
			Solid = solid;
			IsVoid = isVoid;
			MaterialParameter = materialParameter;
		}

		public Solid Solid { get; private set; }
		public bool IsVoid { get; private set; }
		public string MaterialParameter { get; private set; }
	}
}

namespace Autodesk.Revit.Creation
{
	/// <summary>Makes families, types and instances in the document.</summary>
	public class Document
	{
		private readonly Autodesk.Revit.DB.Document document;

		public Document(Autodesk.Revit.DB.Document document) { this.document = document; }

		/// <summary>
		/// A new family of the category with the forms. Each material parameter the forms name
		/// becomes a family parameter holding a material id (none yet).
		/// </summary>
		public Family NewFamily(string name, Category category, IList<FamilyForm> forms)
		{
			Family family = new Family { Name = name, Category = category };
			foreach (FamilyForm form in forms)
			{
				family.Geometry.Add(form);
				if (!string.IsNullOrEmpty(form.MaterialParameter) && family.LookupParameter(form.MaterialParameter) == null)
					family.AddParameter(new Parameter(new InternalDefinition { Name = form.MaterialParameter, ParameterGroup = BuiltInParameterGroup.PG_STRUCTURAL }, StorageType.ElementId, ElementId.InvalidElementId));
			}
			return document.Add(family);
		}

		public FamilySymbol NewFamilySymbol(Family family, string name)
		{
			return document.Add(new FamilySymbol { Name = name, Family = family, Category = family.Category });
		}

		/// <summary>
		/// An instance of the type placed by the transform; it gets its own copy of each family
		/// parameter.
		/// </summary>
		public FamilyInstance NewFamilyInstance(Transform placement, FamilySymbol symbol, StructuralType structuralType)
		{
			FamilyInstance instance = new FamilyInstance
			{
				Name = symbol.Name,
				Symbol = symbol,
				Category = symbol.Family.Category,
				StructuralType = structuralType,
				Location = new LocationPoint(placement.Origin),
				Transform = placement,
			};
			foreach (Parameter parameter in symbol.Family.Parameters)
				instance.AddParameter(new Parameter(parameter.Definition, parameter.StorageType, parameter.StorageType == StorageType.ElementId ? (object)parameter.AsElementId() : null));
			return document.Add(instance);
		}
	}
}
