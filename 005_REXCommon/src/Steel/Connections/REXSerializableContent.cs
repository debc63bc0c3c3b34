using System.Collections.Generic;
using System.IO;

namespace REX.Common.Steel.Connections
{
    /// <summary>
    /// A block of data saved member by member (see REXSerializableObject), with ContentList: the
    /// general (model-independent) names beside the members.
    /// </summary>
    public class REXSerializableContent : REXSerializableObject
    {
        public REXSerializableContent()
        {
            ContentList = new Dictionary<string, object>();
        }

        /// <summary>
        /// With the keys of the general names the block keeps in ContentList (none set yet).
        /// </summary>
        public REXSerializableContent(string[] ContentKeys)
            : this()
        {
            foreach (string key in ContentKeys)
                ContentList[key] = null;
        }

        /// <summary>
        /// A copy of the pattern's general names.
        /// </summary>
        public REXSerializableContent(REXSerializableContent pattern)
        {
            ContentList = new Dictionary<string, object>(pattern.ContentList);
            Content = pattern.Content;
        }

        public Dictionary<string, object> ContentList { get; private set; }

        /// <summary>
        /// The general name of the block's own content (its material), for blocks with one.
        /// </summary>
        public object Content { get; set; }

        /// <summary>
        /// Reads a list of numbers written by SaveDblList: its count, then the numbers.
        /// </summary>
        protected static List<double> LoadDblList(ref BinaryReader Data)
        {
            int count = Data.ReadInt32();
            List<double> list = new List<double>(count);
            for (int i = 0; i < count; i++)
                list.Add(Data.ReadDouble());
            return list;
        }

        /// <summary>
        /// Writes a list of numbers (none for a missing list): its count, then the numbers.
        /// </summary>
        protected static void SaveDblList(List<double> List, ref BinaryWriter Data)
        {
            Data.Write(List == null ? 0 : List.Count);
            if (List != null)
                foreach (double d in List)
                    Data.Write(d);
        }
    }
}
