using System.Collections.Generic;

namespace REX.Common.Robot.Design
{
	/// <summary>
	/// The families of the design settings.
	/// </summary>
	public class DesignFamilies
	{
		public List<DesignFamilly> Families = new List<DesignFamilly>();
	}
}
