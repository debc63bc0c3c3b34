namespace REX.Common.Robot.Design
{
	/// <summary>
	/// A naming template of one language: the metric and the imperial form ("%d" the diameter, "%s" the steel).
	/// </summary>
	public class DesignDescription
	{
		public string Metric = "";
		public string Imperial = "";
	}
}
