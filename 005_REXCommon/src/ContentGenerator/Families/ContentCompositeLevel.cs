using System.Windows.Forms;

namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// A level of a content database's tree: its level name (GeneralFunctions.lev*), the family a
	/// type level holds, what a page keeps with it (Tag), its tree node, and the user's check,
	/// selection and expansion.
	/// </summary>
	public class ContentCompositeLevel : CompositeLevel
	{
		public string level = "";
		public REXFamilyType family;
		public object Tag;
		public TreeNode node;
		public TreeView tree;
		public bool value;
		public bool select;
		public bool expanded;

		public ContentCompositeLevel()
		{
		}

		public ContentCompositeLevel(string name, string level)
		{
			this.name = name;
			this.level = level;
		}
	}
}
