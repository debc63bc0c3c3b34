/*
 * Holds version and legal-notice string constants.
 */
namespace REX.Common
{
    class REXFileProperties
    {
        public const string Major = "2022";
        public const string Minor = "0";
        public const string Patch = "1";
        public const string Compilation = "4742";

        /// <summary>
        /// Because every part is const, Version is joined at compile time as
        /// Major.Minor.Patch.Compilation, giving four dot-separated numbers.
        /// </summary>
        public const string Version = Major + "." + Minor + "." + Patch + "." + Compilation;

        public const string Company = "Example Software Corp.";
        public const string Copyright = "© 2020 Example Software Corp. All rights reserved.";
        public const string Trademark = "Example Software Corp.";
    }
}
