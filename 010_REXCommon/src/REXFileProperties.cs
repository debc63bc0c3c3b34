namespace REX.Common
{
    class REXFileProperties
    {
        public const string Major = "2022";
        public const string Minor = "0";
        public const string Patch = "1";
        public const string Compilation = "4742";
        /// <summary>
        /// Joins the four parts above with dots at compile time, so editing any part updates
        /// Version automatically.
        /// </summary>
        public const string Version = Major + "." + Minor + "." + Patch + "." + Compilation;
        public const string Company = "Autodesk, Inc.";
        public const string Copyright = "© 2020 Autodesk, Inc. All rights reserved.";
        public const string Trademark = "Autodesk, Inc.";
    }
}
