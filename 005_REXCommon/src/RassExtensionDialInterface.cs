namespace REX.Common
{
	/// <summary>
	/// A page of a steel connection extension: its units and texts (SetLayout), its values from the
	/// extension's data (SetDialog), its values back into the data (SetData).
	/// </summary>
	public interface RassExtensionDialInterface
	{
		void SetLayout();
		void SetDialog();
		void SetData();
	}
}
