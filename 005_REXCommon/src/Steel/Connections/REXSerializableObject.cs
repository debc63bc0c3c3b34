using System.IO;

namespace REX.Common.Steel.Connections
{
    /// <summary>
    /// Something that writes itself to and reads itself from a binary stream, by version.
    /// </summary>
    public class REXSerializableObject
    {
        public virtual bool OnSave(ref BinaryWriter Data, long Version)
        {
            return true;
        }

        public virtual bool OnLoad(ref BinaryReader Data, long Version)
        {
            return true;
        }
    }
}
