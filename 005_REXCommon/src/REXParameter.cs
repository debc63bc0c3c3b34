namespace REX.Common
{
	/// <summary>
	/// What the CAD host holds of an extension's data on an element.
	/// </summary>
	public static class REXParameter
	{
		/// <summary>
		/// ABSENT: the element holds no data of the extension; JUST_INITIALIZING: it is being
		/// written; Required: the element holds the extension's data (its bars are the
		/// extension's); Free, Default, Applied, Error, Unrulable: the states a check of the
		/// data gives.
		/// </summary>
		public enum ParameterState
		{
			ABSENT = 0,
			JUST_INITIALIZING = 1,
			Free = 2,
			Required = 3,
			Default = 4,
			Applied = 5,
			Error = 6,
			Unrulable = 7,
		}
	}
}
