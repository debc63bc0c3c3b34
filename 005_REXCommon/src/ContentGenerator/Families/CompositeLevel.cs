using System.Collections;
using System.Collections.Generic;

namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// A named level of a tree with its children in the order added.
	/// </summary>
	public class CompositeLevel : IEnumerable<CompositeLevel>
	{
		public string name = "";
		public CompositeLevel parent;
		private readonly List<CompositeLevel> children = new List<CompositeLevel>();

		public virtual string GetName()
		{
			return name;
		}

		public void Add(CompositeLevel child)
		{
			child.parent = this;
			children.Add(child);
		}

		public bool Remove(CompositeLevel child)
		{
			if (!children.Remove(child))
				return false;
			child.parent = null;
			return true;
		}

		public int Count
		{
			get { return children.Count; }
		}

		/// <summary>
		/// The first child of that name; null when there is none.
		/// </summary>
		public CompositeLevel GetChildOfName(string childName)
		{
			return children.Find(c => c.name == childName);
		}

		public IEnumerator<CompositeLevel> GetEnumerator()
		{
			return children.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
