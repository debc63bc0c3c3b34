using System.Collections.Generic;
using System.Windows.Forms;
using REX.ContentGenerator.Families;
using REX.DRevitContentGenerator.Resources.Dialogs;

namespace REX.DRevitContentGenerator.Main
{
	/// <summary>
	/// The parametric sections the user defines: a family level per material holding the sections
	/// (type levels with a REXFamilyType_ParamSection). Add asks for the new section's kind in
	/// DialogParametricSections; Remove takes the selected section out.
	/// </summary>
	public class ParamSectionManager
	{
		private readonly Extension ext;
		private readonly ContentCompositeLevel root;
		private ContentTreeView tree;

		public ParamSectionManager(Extension ext)
		{
			this.ext = ext;
			SectionNames = new Dictionary<ESectionType, string>();
			SectionNames[ESectionType.I] = "I section";
			SectionNames[ESectionType.U] = "U section";
			SectionNames[ESectionType.stRectangle] = "Rectangle";
			SectionNames[ESectionType.stCircle] = "Circle";
			root = new ContentCompositeLevel(GeneralFunctions.GetCategoryName(ECategoryType.ParametricSection), GeneralFunctions.levCategory);
			foreach (EMaterial material in new[] { EMaterial.etSteel, EMaterial.etConcrete, EMaterial.etWood })
				root.Add(new ContentCompositeLevel(MaterialName(material), GeneralFunctions.levFamily) { Tag = material });
		}

		/// <summary>Section type names, as the dialog labels them.</summary>
		public Dictionary<ESectionType, string> SectionNames { get; private set; }

		public List<ESectionType> GetSupportedSectionTypes()
		{
			return new List<ESectionType>(SectionNames.Keys);
		}

		/// <summary>The section types a material's sections can take.</summary>
		public List<ESectionType> GetSectionTypes(EMaterial mat)
		{
			switch (mat)
			{
				case EMaterial.etConcrete:
					return new List<ESectionType> { ESectionType.stRectangle, ESectionType.stCircle };
				case EMaterial.etWood:
					return new List<ESectionType> { ESectionType.stRectangle };
				default:
					return new List<ESectionType> { ESectionType.I, ESectionType.U };
			}
		}

		internal void FillTree(ContentTreeView treeView)
		{
			tree = treeView;
			tree.FillTree(root);
		}

		/// <summary>
		/// Asks for the new section (standard or tapered, material, type), preset from the selected
		/// level, and adds it.
		/// </summary>
		public void GenerateExampleSection(ContentCompositeLevel current)
		{
			REXFamilyType_ParamSection preset = current != null ? current.family as REXFamilyType_ParamSection : null;
			EMaterial material = preset != null ? preset.Parameters.Material : current != null && current.Tag is EMaterial ? (EMaterial)current.Tag : EMaterial.etSteel;
			using (DialogParametricSections dialog = new DialogParametricSections(ext, this))
			{
				if (dialog.LoadDialog(preset != null && preset.Parameters.Tapered, material, preset != null ? preset.Parameters.SectionType : ESectionType.I) == DialogResult.OK)
					AddSection(dialog.Tapered, dialog.Material, dialog.SectionType);
			}
		}

		/// <summary>
		/// Adds a section under its material's family, named by its type and a running number, and
		/// shows it selected.
		/// </summary>
		public ContentCompositeLevel AddSection(bool tapered, EMaterial material, ESectionType sectionType)
		{
			ContentCompositeLevel family = (ContentCompositeLevel)root.GetChildOfName(MaterialName(material));
			string baseName = SectionNames[sectionType] + (tapered ? " tapered" : "");
			int number = 1;
			while (family.GetChildOfName(baseName + " " + number) != null)
				number++;
			REXFamilyType_ParamSection section = new REXFamilyType_ParamSection { FamilyName = family.name, TypeName = baseName + " " + number };
			section.Parameters.SectionType = sectionType;
			section.Parameters.Tapered = tapered;
			section.Parameters.Material = material;
			ContentCompositeLevel level = new ContentCompositeLevel(section.TypeName, GeneralFunctions.levType) { family = section, select = true, value = true };
			family.Add(level);
			if (tree != null)
				tree.FillTree(root);
			return level;
		}

		/// <summary>Takes a section (a type level) out; families stay.</summary>
		public void RemoveSection(ContentCompositeLevel current)
		{
			if (current == null || current.level != GeneralFunctions.levType || current.parent == null)
				return;
			current.parent.Remove(current);
			if (tree != null)
				tree.FillTree(root);
		}

		private static string MaterialName(EMaterial material)
		{
			switch (material)
			{
				case EMaterial.etConcrete:
					return "Concrete";
				case EMaterial.etWood:
					return "Wood";
				default:
					return "Steel";
			}
		}
	}
}
