using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace REX.Common.Structural.Concrete
{
	/// <summary>
	/// A reinforcing bar size: its name, diameter and the parameters of each steel grade it comes in.
	/// </summary>
	public class REXBar
	{
		private readonly List<REXBarParam> m_Params = new List<REXBarParam>();

		public REXBar()
			: this("", 0)
		{
		}

		public REXBar(string name, double diameter, params REXBarParam[] parameters)
		{
			Name = name;
			Diameter = diameter;
			if (parameters != null)
				m_Params.AddRange(parameters);
		}

		public string Name { get; set; }
		public double Diameter { get; set; }

		public void AddParameter(REXBarParam param)
		{
			m_Params.Add(param);
		}

		public int CountParameter
		{
			get { return m_Params.Count; }
		}

		/// <summary>The index-th parameters; null when the bar has none at that index (an empty bar has none).</summary>
		public REXBarParam GetParameter(int index)
		{
			return index >= 0 && index < m_Params.Count ? m_Params[index] : null;
		}

		public ReadOnlyCollection<REXBarParam> CollectionParameter
		{
			get { return m_Params.AsReadOnly(); }
		}

		/// <summary>
		/// The index of the parameters in this bar's list; -1 if the bar has no such parameters.
		/// </summary>
		public int GetParameter(REXBarParam param)
		{
			return m_Params.IndexOf(param);
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
