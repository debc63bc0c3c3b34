/*
 * Shows in a property grid the family type the observed tree selects, narrowed to its dimension
 * parameters for a catalogue section. Initialize stores the category that Category returns.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using REX.Common;
using REX.ContentGenerator.Families;

namespace REX.DRevitContentGenerator.Resources.Dialogs
{
	/// <summary>
	/// Shows the parameters of the family the tree selected (nothing for family and category levels).
	/// </summary>
	public class ContentPropertyGrid : PropertyGrid, Observer, Subject
	{
		private readonly List<Observer> ObserverList = new List<Observer>();
		private ECategoryType type;

		public void Initialize(REXExtension ext, ECategoryType type)
		{
			this.type = type;
			ToolbarVisible = false;
			HelpVisible = false;
		}

		public void registerInterest(Observer obs)
		{
			// Null and already registered observers are ignored, so registering twice still leaves
			// one entry.
			if (obs == null || ObserverList.Contains(obs))
				return;
			ObserverList.Add(obs);
		}

		public void sendMessage(object message, Subject subject)
		{
			ContentCompositeLevel ccl = message as ContentCompositeLevel;
			REXFamilyType family = ccl != null ? ccl.family : null;
			// A message that is not a level, or a level without a family such as a family or
			// category level, clears the grid.
			if (family == null)
				SelectedObject = null;
			else if (family is REXFamilyType_DBSection)
				SelectedObject = ((REXFamilyType_DBSection)family).Parameters.Dimensions;
			else
				SelectedObject = family;
		}

		public ECategoryType Category
		{
			get { return type; }
		}
	}
}
