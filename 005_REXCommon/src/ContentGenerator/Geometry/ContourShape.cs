using System.Collections.Generic;

namespace REX.ContentGenerator.Geometry
{
	/// <summary>
	/// One closed outline of a section: its elements in order, each starting where the one before
	/// ends, the last ending at the first one's start.
	/// </summary>
	public class ContourShape
	{
		public List<ContourElem> ElemList = new List<ContourElem>();
	}
}
