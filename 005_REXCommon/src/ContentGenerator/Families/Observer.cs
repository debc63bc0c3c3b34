namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// A control that takes messages (a content level, shape parameters, a database) from the
	/// subjects it registered with.
	/// </summary>
	public interface Observer
	{
		void sendMessage(object message, Subject subject);
	}
}
