namespace REX.ContentGenerator.Families
{
	/// <summary>
	/// A control or manager that sends messages to the observers registered with it.
	/// </summary>
	public interface Subject
	{
		void registerInterest(Observer obs);
	}
}
