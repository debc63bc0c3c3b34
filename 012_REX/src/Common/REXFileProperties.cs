/*
 * Holds build metadata for the assembly as compile-time string constants; the class keeps no state
 * and its constructor does nothing.
 */
namespace REX.Common {
    using System;
    using System.Runtime.CompilerServices;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection.Emit;
    using Autodesk.REX.Framework;
    
    internal class REXFileProperties {
        public const string Major = "2022";
        public const string Minor = "0";
        public const string Patch = "1";
        public const string Compilation = "4742";
        /// <summary>
        /// Version is a literal written separately from Major, Minor, Patch and Compilation, so a
        /// change to any of those parts must be repeated here by hand.
        /// </summary>
        public const string Version = "2022.0.1.4742";
        public const string Company = "Example Software Company";
        public const string Copyright = "© 2020 Example Software Company. All rights reserved.";
        public const string Trademark = "Example Software Company";
        
        public REXFileProperties() {
        }
    }
}
