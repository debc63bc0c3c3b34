/*
 * Creates the single Extension when the application is built and returns it for each extension
 * request, and sends text lookups to it.
 */
using System;
using REX.Common;

namespace REX.DSteelConnB2C
{
	/// <summary>
	/// The beam-to-column joint's application: it owns the one extension.
	/// </summary>
	public class FoundationApplication : REXApplication
	{
		private Extension AppExtension;

		public FoundationApplication()
		{
			AppExtension = new Extension(this);
		}

		public override REXExtension GetExtension()
		{
			return AppExtension;
		}

		public override string GetText(string Name)
		{
			return GetExtension().OnGetText(Name);
		}

		public override Guid GetUniqueId()
		{
			// The Guid is parsed from one constant on each call, so every call yields an equal
			// identifier.
			const string strUniqueId = "00000000-5b1c-4e2a-9d5e-3f1a2b7c5103";

			return new Guid(strUniqueId);
		}
	}
}
