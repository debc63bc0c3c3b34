using System;
using REX.Common;

namespace REX.DReinfFootingSpread
{
	/// <summary>
	/// The spread footing's application: it owns the one extension and answers the framework's text,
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
				case Autodesk.REX.Framework.REXVersionType.Beta01:
				case Autodesk.REX.Framework.REXVersionType.Beta02:
				case Autodesk.REX.Framework.REXVersionType.Beta03:
					return "1.0";
				case Autodesk.REX.Framework.REXVersionType.Final:
					return "1.1";
				default:
					return "";
			}
		}

		public override Guid GetUniqueId()
		{
			return new Guid("00000000-7e15-4c4e-9a6e-0025d5f00725");
		}
	}
}
