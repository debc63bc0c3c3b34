/*
 * Finds folders next to the running assembly and returns each path with a trailing backslash.
 */
using System;
using System.IO;
using System.Reflection;

namespace DM2008Steel.DM2008GlobalFunctions
{
    public static class PathFunctions
    {
        public static string GetAssemblyPath()
        {
            var uri = new UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            // CodeBase is a URI, so its path is unescaped to turn sequences such as %20 back into
            // spaces before the directory part is taken.
            return Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path)) + "\\";
        }

        public static string GetImagesPath()
        {
            return GetAssemblyPath() + "Images\\";
        }
    }
}
