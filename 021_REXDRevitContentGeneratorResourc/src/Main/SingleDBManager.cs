using System.Collections.Generic;
using System.IO;
using Autodesk.REX.Framework;
using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Families;

namespace REX.DRevitContentGenerator.Main
{
	/// <summary>
	/// The databases of one category. Regions: a level per region (named "Default" when the
	/// database names none) holding a level per database whose Tag is the database's file.
	/// </summary>
	public class SingleDBManager
	{
		private static readonly ECategoryType[] ContentCategories = { ECategoryType.DatabaseSection, ECategoryType.RebarShape, ECategoryType.Rebar, ECategoryType.Material };

		public SingleDBManager(ECategoryType type, IEnumerable<REXDatabase> databases)
		{
			Type = type;
			Regions = new ContentCompositeLevel("Regions", "");
			foreach (REXDatabase db in databases)
			{
				string regionName = string.IsNullOrEmpty(db.Region) ? "Default" : db.Region;
				ContentCompositeLevel region = (ContentCompositeLevel)Regions.GetChildOfName(regionName);
				if (region == null)
					Regions.Add(region = new ContentCompositeLevel(regionName, ""));
				ContentCompositeLevel level = new ContentCompositeLevel(db.Name, GeneralFunctions.levDatabase);
				level.Tag = db.FullPath;
				region.Add(level);
			}
		}

		public ECategoryType Type { get; private set; }

		public ContentCompositeLevel Regions { get; private set; }

		/// <summary>
		/// The database's whole content (every category), as the trees take it.
		/// </summary>
		public ContentCompositeLevel GetAllDatabase(string path)
		{
			return ReadDatabase(path);
		}

		/// <summary>
		/// A database level holding one level per category (GeneralFunctions.GetCategoryName), each
		/// holding the families (levFamily) and their types (levType, with the family type).
		/// </summary>
		internal static ContentCompositeLevel ReadDatabase(string path)
		{
			REXFamilyConverter converter = new REXFamilyConverter();
			ContentCompositeLevel root = new ContentCompositeLevel(Path.GetFileNameWithoutExtension(path ?? ""), GeneralFunctions.levDatabase);
			foreach (ECategoryType category in ContentCategories)
			{
				ContentCompositeLevel categoryLevel = new ContentCompositeLevel(GeneralFunctions.GetCategoryName(category), GeneralFunctions.levCategory);
				root.Add(categoryLevel);
				foreach (REXFamilyType type in converter.GetFamilies(path, category))
				{
					ContentCompositeLevel familyLevel = (ContentCompositeLevel)categoryLevel.GetChildOfName(type.FamilyName);
					if (familyLevel == null)
						categoryLevel.Add(familyLevel = new ContentCompositeLevel(type.FamilyName, GeneralFunctions.levFamily));
					ContentCompositeLevel typeLevel = new ContentCompositeLevel(type.GetTypeName(), GeneralFunctions.levType);
					typeLevel.family = type;
					if (category == ECategoryType.RebarShape)
						typeLevel.Tag = new ShapeParameters();
					familyLevel.Add(typeLevel);
				}
			}
			return root;
		}
	}
}
