/*
 * Supplies the REX framework with this module's extension, text lookups, version strings and fixed
 * identifier. The constructor builds one Extension bound to this application, and GetText forwards
 * every lookup to that extension's OnGetText.
 */
using System;
using REX.Common;

namespace REX.DSteelConnColumnB
{
    public class FoundationApplication : REXApplication
    {
        #region Private data members

        /// <summary>
        /// Created once in the constructor and returned unchanged by GetExtension.
        /// </summary>
        private Extension AppExtension;

        #endregion

        #region Construction

        public FoundationApplication()
        {
            AppExtension = new Extension(this);
        }

        #endregion

        #region Public member functions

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
            string Result;

            // All three betas share "1.0", while any stage not listed yields an empty string.
            switch (Version)
            {
                case Autodesk.REX.Framework.REXVersionType.Beta01:
                case Autodesk.REX.Framework.REXVersionType.Beta02:
                case Autodesk.REX.Framework.REXVersionType.Beta03:
                    Result = "1.0";
                    break;
                case Autodesk.REX.Framework.REXVersionType.Final:
                    Result = "1.1";
                    break;
                case Autodesk.REX.Framework.REXVersionType.Update01:
                    Result = "1.5";
                    break;
                default:
                    Result = "";
                    break;
            }

            return Result;
        }

        public override Guid GetUniqueId()
        {
            // Parsed anew on each call, so the same identifier is always returned.
            const string strUniqueId = "00000000-db1a-45fc-9eed-810262792b5b";

            return new Guid(strUniqueId);
        }

        #endregion
    }
}
