using System.Collections.Generic;

namespace REX.Common.Robot.Design
{
	/// <summary>
	/// A family of the design settings (e.g. "rebar") with its naming templates per language.
	/// </summary>
	public class DesignFamilly
	{
		public string Name = "";
		public List<DesignLanguage> Languages = new List<DesignLanguage>();
	}
}
