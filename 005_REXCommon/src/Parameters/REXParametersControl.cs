using System.IO;

namespace REX.Common.Parameters
{
    /// <summary>
    /// Stores the extension's data (GetData, then GetResults) with a host element and loads it back.
    /// </summary>
    public abstract class REXParametersControl<TApplication, TElement> : REXAbstractParameters<TApplication, TElement>
    {
        protected REXParametersControl(REXExtension Ext)
            : base(Ext)
        {
        }

        /// <summary>
        /// Loads the data this extension stored with the element; false when it stored none.
        /// </summary>
        public bool LoadFromHost(TElement Element)
        {
            byte[] saved = Read(Element, ExtensionId);
            if (saved == null)
                return false;
            BinaryReader reader = new BinaryReader(new MemoryStream(saved));
            bool result = true;
            REXData data = ThisExtension.GetData();
            if (data != null)
                result &= data.Load(ref reader, REXData.DataMode.Load);
            REXResults results = ThisExtension.GetResults();
            if (results != null && reader.BaseStream.Position < reader.BaseStream.Length)
                result &= results.Load(ref reader, REXData.DataMode.Load);
            return result;
        }

        /// <summary>
        /// Stores the extension's data with the element: Replace (and the others) in place of what it
        /// stored there before; Add only where it stored nothing yet.
        /// </summary>
        public bool SaveToHost(TElement Element, REXSystem.DataOperationType Operation)
        {
            if (Operation == REXSystem.DataOperationType.Add && Read(Element, ExtensionId) != null)
                return false;
            return SaveToHost(Element);
        }

        /// <summary>
        /// Stores the extension's data with the element, in place of what it stored there before.
        /// </summary>
        public bool SaveToHost(TElement Element)
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            bool result = true;
            REXData data = ThisExtension.GetData();
            if (data != null)
                result &= data.Save(ref writer, REXData.DataMode.Save);
            REXResults results = ThisExtension.GetResults();
            if (results != null)
                result &= results.Save(ref writer, REXData.DataMode.Save);
            writer.Flush();
            Write(Element, ExtensionId, stream.ToArray());
            return result;
        }
    }
}
