namespace REX.Common
{
	/// <summary>
	/// REX file properties version class
	/// </summary>
	internal class REXFileProperties
	{
		/// <summary>
		/// The major part of version.
		/// </summary>
		public const string Major = "2022";
		/// <summary>
		/// The minor part of version.
		/// </summary>
		public const string Minor = "0";
		/// <summary>
		/// The patch part of version.
		/// </summary>
		public const string Patch = "1";
		/// <summary>
		/// The compilation part of version.
		/// </summary>
		public const string Compilation = "4742";

		/// <summary>
		/// The version
		/// </summary>
		public const string Version = REXFileProperties.Major + "." + REXFileProperties.Minor + "." + REXFileProperties.Patch + "." + REXFileProperties.Compilation;

		/// <summary>
		/// The company.
		/// </summary>
		public const string Company = "Example Software Ltd.";

		/// <summary>
		/// The copyright.
		/// </summary>
		public const string Copyright = "© 2020 Example Software Ltd. All rights reserved.";

		/// <summary>
		/// The trademark.
		/// </summary>
		public const string Trademark = "Example Software Ltd.";
	}
}
