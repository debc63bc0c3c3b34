using System.Collections.Generic;

namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// A content page: its category, its tree's selected entry, and the families the user checked.
	/// </summary>
	public interface IElementControl
	{
		void UpdateTreeView();
		ContentCompositeLevel GetSelectedFamily();
		List<ContentCompositeLevel> GetSelectedFamilies();
		ECategoryType Category { get; }
	}
}
