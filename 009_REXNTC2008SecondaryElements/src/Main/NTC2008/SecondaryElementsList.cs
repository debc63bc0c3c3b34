using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using REX.NTC2008SecondaryElements.Resources.Strings;
using RobotOM;

namespace REX.NTC2008SecondaryElements.Main.NTC2008
{
	/// <summary>
	/// The bars of the analysis host the user takes as secondary elements, each once, in the order
	/// added. The project keeps them (its extension parameters, schema "NTC2008SecondaryElements"):
	/// a new list starts with the ones kept there.
	/// </summary>
	public class SecondaryElementsList : IEnumerable<SecondaryElement>
	{
		private const string SchemaName = "NTC2008SecondaryElements";

		private readonly RobotApplication robotAppl;
		private readonly List<SecondaryElement> elements = new List<SecondaryElement>();

		public SecondaryElementsList(RobotApplication robot)
		{
			robotAppl = robot;
			if (robot != null)
			{
				string kept;
				robot.Project.Structure.ExtParams.Schemas.Create(SchemaName).GetParam(0, "Elements", out kept);
				AddElements(kept);
			}
		}

		/// <summary>Keeps the list in the project, the bars' numbers in order.</summary>
		public void SaveToRobot()
		{
			robotAppl.Project.Structure.ExtParams.Schemas.Create(SchemaName).SetParam(0, "Elements", string.Join(" ", elements.Select(e => e.elementNumber)));
		}

		public int Count
		{
			get { return elements.Count; }
		}

		/// <summary>
		/// Adds the bars the text names by number (separated by spaces, commas or semicolons); numbers
		/// of no bar in the host and bars already in the list are passed over.
		/// </summary>
		public void AddElements(string text)
		{
			if (robotAppl == null || string.IsNullOrEmpty(text))
				return;
			foreach (string word in text.Split(new[] { ' ', ',', ';', '\t' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int number;
				if (!int.TryParse(word, out number) || robotAppl.Project.Structure.Bars.Exist(number) == 0 || ElementAlreadyPresent(number))
					continue;
				elements.Add(Describe(number));
			}
		}

		public bool ElementAlreadyPresent(int elementNumber)
		{
			return elements.Any(e => e.elementNumber == elementNumber);
		}

		public void RemoveElements(List<int> elementNumbers)
		{
			elements.RemoveAll(e => elementNumbers.Contains(e.elementNumber));
		}

		public void Clear()
		{
			elements.Clear();
		}

		public IEnumerator<SecondaryElement> GetEnumerator()
		{
			return elements.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		private SecondaryElement Describe(int number)
		{
			RobotStructure structure = robotAppl.Project.Structure;
			RobotBar bar = (RobotBar)structure.Bars.Get(number);
			RobotNode start = (RobotNode)structure.Nodes.Get(bar.StartNode);
			RobotNode end = (RobotNode)structure.Nodes.Get(bar.EndNode);
			double rise = Math.Abs(end.Z - start.Z);
			double run = Math.Sqrt(Math.Pow(end.X - start.X, 2) + Math.Pow(end.Y - start.Y, 2));
			IRobotLabel section = bar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION);
			IRobotLabel material = bar.GetLabel(IRobotLabelType.I_LT_BAR_MATERIAL);

			SecondaryElement element = new SecondaryElement();
			element.elementNumber = number;
			element.elementType = rise > run ? Texts.ElementType_Column : Texts.ElementType_Beam;
			element.sectionName = section != null ? section.Name : "";
			element.gamma = bar.Gamma * 180.0 / Math.PI;
			element.materialName = material != null ? material.Name : "";
			return element;
		}
	}
}
