using System;
using System.IO;

namespace REX.Common
{
    /// <summary>
    /// The extensions' log: one line a message (time, level, text and the exception's message), appended
    /// to a file in the temp folder.
    /// </summary>
    public static class REXLogger
    {
        /// <summary>
        /// Both spellings the callers use share one value.
        /// </summary>
        public enum Level
        {
            Info = 0,
            Warning = 1,
            Error = 2,
            ERROR = Error
        }

        private static string m_Path = DefaultPath;

        private static string DefaultPath
        {
            get { return Path.Combine(Path.GetTempPath(), "REX.log"); }
        }

        /// <summary>
        /// The log file the next messages go to; an empty name selects the default log.
        /// </summary>
        public static void Set(string FileName)
        {
            m_Path = string.IsNullOrEmpty(FileName) ? DefaultPath : FileName;
        }

        public static void Log(Level Level, string Message, Exception Exc)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + Level + " " + Message;
            if (Exc != null)
                line += " " + Exc.GetType().Name + ": " + Exc.Message;
            File.AppendAllText(m_Path, line + Environment.NewLine);
        }
    }
}
