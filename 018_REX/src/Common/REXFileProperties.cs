/*
 * Assembly metadata kept as compile-time string constants; Version joins Major, Minor, Patch and
 * Compilation with dots, so a change to any part changes Version.
 */
using System;


namespace REX.Common
{
    class REXFileProperties
    {
        public const string Major = "2022";
        public const string Minor = "0";
        public const string Patch = "1";
        public const string Compilation = "4742";
        public const string Version = Major + "." + Minor + "." + Patch + "." + Compilation;
        public const string Company = "Northwind Software";
        public const string Copyright = "© 2020 Northwind Software. All rights reserved.";
        public const string Trademark = "Northwind Software";
    }
}
