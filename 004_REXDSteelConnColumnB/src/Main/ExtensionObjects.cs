/*
 * Defines the five extension object types of the column base connection module. Each one only
 * passes the owning extension to the shared base constructor and adds no state or behaviour of its
 * own.
 */
using REX.Common;

namespace REX.DSteelConnColumnB.Main
{
    public class DataBar : REXExtensionObject
    {
        public DataBar(REXExtension Ext) : base(Ext)
        {
        }
    }
    public class DataColumn : REXExtensionObject
    {
        public DataColumn(REXExtension Ext) : base(Ext)
        {
        }
    }
    public class Structure : REXExtensionObject
    {
        public Structure(REXExtension Ext) : base(Ext)
        {
        }
    }
    public class Presentation : REXExtensionObject
    {
        public Presentation(REXExtension Ext) : base(Ext)
        {
        }
    }
    public class Generate : REXExtensionObject
    {
        public Generate(REXExtension Ext) : base(Ext)
        {
        }
    }
}
