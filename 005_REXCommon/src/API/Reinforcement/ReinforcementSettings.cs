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
		/// <summary>The concrete code the shape codes depend on.</summary>
		public string ReinfCode { get; set; } = "";
		/// <summary>The culture of the bar names (the regional settings' region).</summary>
		public string CultureInfoName { get; set; } = "";
		/// <summary>Descriptions of the functions of bars and of stirrups, and the host's bar types for them.</summary>
		public List<string> BarFuncDesc { get; set; } = new List<string>();
		public List<string> StirFuncDesc { get; set; } = new List<string>();
		public List<int> RstBarRebarBarFamilyId { get; set; } = new List<int>();
		public List<int> RstStirRebarBarFamilyId { get; set; } = new List<int>();

		/// <summary>The key under which the settings travel in the context's product data.</summary>
		public const string ContextKey = "ReinforcementSettings";

		/// <summary>Takes the values of the settings the caller handed over in the context (none: unchanged).</summary>
		public void Read(ref Autodesk.REX.Framework.REXContext Context)
		{
			object data;
			if (Context != null && Context.Product.Data.TryGetValue(ContextKey, out data) && data is ReinforcementSettings)
				CopyFrom((ReinforcementSettings)data);
		}

		/// <summary>Hands the settings back to the caller in the context.</summary>
		public void Write(ref Autodesk.REX.Framework.REXContext Context)
		{
			if (Context != null)
				Context.Product.Data[ContextKey] = this;
		}

		/// <summary>Takes all values of the other settings (lists copied).</summary>
		public void CopyFrom(ReinforcementSettings Other)
		{
			if (Other == null || Other == this)
				return;
			ElementNames = new List<string>(Other.ElementNames);
			ElementIDs = new List<int>(Other.ElementIDs);
			IsReinfObject = Other.IsReinfObject;
			FormworkOnly = Other.FormworkOnly;
			IsFreezed = Other.IsFreezed;
			BarDbName = Other.BarDbName;
			ShapeDbName = Other.ShapeDbName;
			RsaBarDiamName = new List<string>(Other.RsaBarDiamName);
			RsaBarSteel = new List<string>(Other.RsaBarSteel);
			RsaStirDiamName = new List<string>(Other.RsaStirDiamName);
			RsaStirSteel = new List<string>(Other.RsaStirSteel);
			LongSteelName = Other.LongSteelName;
			TranSteelName = Other.TranSteelName;
			IsLongSteelRibbed = Other.IsLongSteelRibbed;
			IsTranSteelRibbed = Other.IsTranSteelRibbed;
			REXdiams = new List<double>(Other.REXdiams);
			ROBOTdiams = new List<double>(Other.ROBOTdiams);
			ReinfCode = Other.ReinfCode;
			CultureInfoName = Other.CultureInfoName;
			BarFuncDesc = new List<string>(Other.BarFuncDesc);
			StirFuncDesc = new List<string>(Other.StirFuncDesc);
			RstBarRebarBarFamilyId = new List<int>(Other.RstBarRebarBarFamilyId);
			RstStirRebarBarFamilyId = new List<int>(Other.RstStirRebarBarFamilyId);
		}
	}
}
