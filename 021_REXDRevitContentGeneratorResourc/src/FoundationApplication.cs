/*
 * Application object that builds its single Extension in the constructor and hands that same
 * instance back on every GetExtension call, with a fixed version and id.
 */
using System;
using REX.Common;
using REX.DRevitContentGenerator.Main;

namespace REX.DRevitContentGenerator
{
	/// <summary>
	/// The module's application object: it owns the one extension.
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

		/// <summary>
		/// The same string is returned for every version type.
		/// </summary>
		public override string GetVersion(Autodesk.REX.Framework.REXVersionType Version)
		{
			return "1.0";
		}

		public override Guid GetUniqueId()
		{
			return new Guid("00000000-7c41-4f0e-9a2d-5e3a9b1c0021");
		}
	}
}
