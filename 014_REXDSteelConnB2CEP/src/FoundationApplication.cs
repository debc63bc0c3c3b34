/*
 * Supplies the REX framework with this application's extension object, text lookup, version
 * strings and fixed identity. One Extension is built in the constructor, receiving this instance,
 * and every GetExtension call returns that same object; text requests go through it.
 */
using System;

using REX.Common;
using Autodesk.REX.Framework;


namespace REX.DSteelConnB2CEP
{
    public class FoundationApplication : REXApplication
    {
        #region Extension
        private Extension AppExtension;
        #endregion

        #region C-Tor
        public FoundationApplication()
        {
            // extension object
            AppExtension = new Extension(this);
        }
        #endregion


        #region Overrides
        public override REXExtension GetExtension()
        {
            return AppExtension;
        }

        public override string GetText(string Name)
        {
            return GetExtension().OnGetText(Name);
        }

        public override string GetVersion(REXVersionType Version)
        {
            switch (Version)
            {
                case REXVersionType.eRootVersion:        return "1.1";
                case REXVersionType.eFoundationVersion:  return "1.0";
                case REXVersionType.eDatabaseVersion:    return "1.0";
                case REXVersionType.eFrameworkVersion:   return "1.0";
                case REXVersionType.eAppVersion:         return "1.5";
            }

            // Any version type not matched above gets an empty string, not an exception.
            return "";
        }

        public override Guid GetUniqueId()
        {
            // Each call builds a new Guid, but from the same literal, so the identity never
            // changes.
            return new Guid("00000000-02bd-4877-890c-26de361cb4f3");
        }
        #endregion
    }
}
