using System;
using REX.Common;

namespace REX.DSteelConnGussBracing
{
	/// <summary>
	/// The gusset bracing's application: it owns the one extension and passes text lookups to it.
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
			const string strUniqueId = "00000000-6c2d-4f3b-8e6f-4a2b3c8d6011";

			return new Guid(strUniqueId);
		}
	}
}
