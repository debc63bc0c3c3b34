namespace REX.Common.Robot.Design
{
	/// <summary>
	/// The naming template of a family in one culture (its name, e.g. "en-US", or "default").
	/// </summary>
	public class DesignLanguage
	{
		public string Name = "";
		public DesignDescription Description = new DesignDescription();
	}
}
