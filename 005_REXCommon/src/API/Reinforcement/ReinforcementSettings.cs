using System.Collections.Generic;

namespace REX.API.Reinforcement
{
	/// <summary>
	/// What a caller (the analysis host's transfer, the detailing host's drawing) tells a reinforcement
	/// module about the elements and bars it hands over, and what the module answers.
	/// </summary>
	public class ReinforcementSettings
	{
		public ReinforcementSettings()
		{
			ElementNames = new List<string>();
			ElementIDs = new List<int>();
			RsaBarDiamName = new List<string>();
			RsaBarSteel = new List<string>();
			RsaStirDiamName = new List<string>();
			RsaStirSteel = new List<string>();
			REXdiams = new List<double>();
			ROBOTdiams = new List<double>();
			BarDbName = "";
			ShapeDbName = "";
			LongSteelName = "";
			TranSteelName = "";
		}

		public List<string> ElementNames { get; set; }
		public List<int> ElementIDs { get; set; }
		/// <summary>The element is a reinforced-concrete element (its bars may be transferred).</summary>
		public bool IsReinfObject { get; set; }
		/// <summary>Only the formwork (geometry) is asked for, no bars.</summary>
		public bool FormworkOnly { get; set; }
		public bool IsFreezed { get; set; }
		public string BarDbName { get; set; }
		public string ShapeDbName { get; set; }
		public List<string> RsaBarDiamName { get; set; }
		public List<string> RsaBarSteel { get; set; }
		public List<string> RsaStirDiamName { get; set; }
		public List<string> RsaStirSteel { get; set; }
		public string LongSteelName { get; set; }
		public string TranSteelName { get; set; }
		public bool IsLongSteelRibbed { get; set; }
		public bool IsTranSteelRibbed { get; set; }
		public List<double> REXdiams { get; set; }
		public List<double> ROBOTdiams { get; set; }
	}
}
