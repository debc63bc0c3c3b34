/*
 * Gives the notes viewer its application object. It creates a single Extension with the
 * application and returns that instance on every GetExtension call. It also reports the fixed
 * version text "1.0" for any version type and a constant GUID as its id.
 */
using System;
using REX.Common;

namespace REX.DM2008Notes
{
    /// <summary>
    /// The viewer's application object: it owns the one extension.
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

        public override string GetVersion(Autodesk.REX.Framework.REXVersionType Version)
        {
            return "1.0";
        }

        public override Guid GetUniqueId()
        {
            return new Guid("00000000-3d8e-4b6a-8c1f-5e3a9b1c0024");
        }
    }
}
