using System;
using System.IO;

namespace REX.Common
{
    /// <summary>
    /// Binary writers and readers over memory, and their text form (base64), for copying and
    /// storing data.
    /// </summary>
    public static class REXSerialization
    {
        public static BinaryWriter CreateBinaryWriter()
        {
            return new BinaryWriter(new MemoryStream());
        }

        /// <summary>
        /// Puts what the writer holds, as text, into the first item of Data.
        /// </summary>
        public static bool SaveToString(ref string[] Data, BinaryWriter Writer)
        {
            Writer.Flush();
            MemoryStream stream = Writer.BaseStream as MemoryStream;
            if (stream == null || Data == null || Data.Length == 0)
                return false;
            Data[0] = Convert.ToBase64String(stream.ToArray());
            return true;
        }

        /// <summary>
        /// A reader over the text that SaveToString put into the first item of Data.
        /// </summary>
        public static BinaryReader CreateBinaryReader(ref string[] Data)
        {
            return new BinaryReader(new MemoryStream(Convert.FromBase64String(Data[0] ?? "")));
        }
    }
}
