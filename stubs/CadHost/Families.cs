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
		/// <summary>
		/// An instance of the type placed on the face at the location: its local Z is the face's
		/// normal, its X the reference direction laid onto the face.
		/// </summary>
		public FamilyInstance NewFamilyInstance(Face face, XYZ location, XYZ referenceDirection, FamilySymbol symbol)
		{
			PlanarFace planar = face as PlanarFace;
			XYZ z = planar != null ? planar.FaceNormal : new XYZ(0, 0, 1);
			double along = referenceDirection.X * z.X + referenceDirection.Y * z.Y + referenceDirection.Z * z.Z;
			XYZ x = new XYZ(referenceDirection.X - z.X * along, referenceDirection.Y - z.Y * along, referenceDirection.Z - z.Z * along);
			double length = System.Math.Sqrt(x.X * x.X + x.Y * x.Y + x.Z * x.Z);
			if (length < 1e-9)
				x = System.Math.Abs(z.X) < 0.9 ? new XYZ(1 - z.X * z.X, -z.X * z.Y, -z.X * z.Z) : new XYZ(-z.Y * z.X, 1 - z.Y * z.Y, -z.Y * z.Z);
			length = System.Math.Sqrt(x.X * x.X + x.Y * x.Y + x.Z * x.Z);
			x = new XYZ(x.X / length, x.Y / length, x.Z / length);
			XYZ y = new XYZ(z.Y * x.Z - z.Z * x.Y, z.Z * x.X - z.X * x.Z, z.X * x.Y - z.Y * x.X);
			return NewFamilyInstance(new Transform(location, x, y, z), symbol, StructuralType.NonStructural);
		}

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
