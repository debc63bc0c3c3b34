using System;
using REX.Common;

namespace REX.DSteelConnColumnC
{
	/// <summary>
	/// The module's application: it owns the one extension and answers the framework's text,
	/// version and id queries.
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

		public override string GetVersion(Autodesk.REX.Framework.REXVersionType Version)
		{
			switch (Version)
			{
				case Autodesk.REX.Framework.REXVersionType.Final:
					return "1.0";
				default:
					return "";
			}
		}

		public override Guid GetUniqueId()
		{
			return new Guid("00000000-7e16-4c4e-9a6e-0016d57e1e16");
		}
	}
}
