using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// The framework's services as an extension sees them.
    /// </summary>
    public class REXSystem
    {
        /// <summary>
        /// Where a data operation reads or writes: the data kept for the extension (local), or the
        /// stored copy it replaces or adds to.
        /// </summary>
        public enum DataOperationType { LoadLocal, SaveLocal, Replace, Add, Write = Replace }

        /// <summary>
        /// The kind of the system's messages.
        /// </summary>
        public enum SystemMesageType { Information, Warning, Error }

        private readonly Stack<byte[]> m_DataStack = new Stack<byte[]>();

        public REXSystem()
        {
            SystemBase = new REXSystemBase();
            RegionalSettings = new REXSystemRegionalSettings(this);
        }

        public REXSystemBase SystemBase { get; private set; }

        /// <summary>
        /// The extension whose window the system captions; set by the extension.
        /// </summary>
        internal REXExtension Extension { get; set; }

        /// <summary>
        /// The licence level the framework runs the extension at (the demo level without a framework).
        /// </summary>
        public REXLevel Level
        {
            get { return Extension != null && Extension.Context != null ? Extension.Context.System.Level : REXLevel.DEMO; }
        }

        /// <summary>
        /// The regional settings the extension runs with.
        /// </summary>
        public REXSystemRegionalSettings RegionalSettings { get; private set; }

        /// <summary>
        /// Gives the framework's window the title of the extension's form.
        /// </summary>
        public void SetCaption()
        {
            if (Extension == null || Extension.UI.MainForm == null)
                return;
            REXExtensionForm form = Extension.GetForm();
            if (form != null)
                Extension.UI.MainForm.Text = form.Text;
        }

        /// <summary>
        /// Keeps a copy of the extension's data on the data stack, then does the operation
        /// (LoadLocal: loads the data kept for the extension). The operation's result.
        /// </summary>
        public bool DataStackPush(DataOperationType Operation, REXData.DataMode Mode)
        {
            REXData data = Extension != null ? Extension.GetData() : null;
            if (data == null)
                return false;
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            data.Save(ref writer, Mode);
            writer.Flush();
            m_DataStack.Push(stream.ToArray());
            if (Operation == DataOperationType.LoadLocal)
                return Extension.LoadStoredData();
            return true;
        }

        /// <summary>
        /// Puts the extension's data back as the last DataStackPush kept it; false when the stack is empty.
        /// </summary>
        public bool DataStackPop(DataOperationType Operation, REXData.DataMode Mode)
        {
            REXData data = Extension != null ? Extension.GetData() : null;
            if (data == null || m_DataStack.Count == 0)
                return false;
            BinaryReader reader = new BinaryReader(new MemoryStream(m_DataStack.Pop()));
            return data.Load(ref reader, Mode);
        }

        /// <summary>
        /// Reads the extension's data from a file written as the framework keeps it (a template).
        /// </summary>
        public bool LoadFromFile(string FilePath)
        {
            REXData data = Extension != null ? Extension.GetData() : null;
            if (data == null || string.IsNullOrEmpty(FilePath) || !File.Exists(FilePath))
                return false;
            BinaryReader reader = new BinaryReader(new MemoryStream(File.ReadAllBytes(FilePath)));
            try
            {
                return data.Load(ref reader, REXData.DataMode.Load);
            }
            catch (EndOfStreamException)
            {
                return false;
            }
        }

        /// <summary>
        /// The texts of the errors of that kind the system holds, one a line.
        /// </summary>
        public string SystemMessage(SystemMesageType Type)
        {
            REXErrorLevel level = Type == SystemMesageType.Warning ? REXErrorLevel.Warning
                : Type == SystemMesageType.Error ? REXErrorLevel.Error : REXErrorLevel.Information;
            return string.Join("\n", SystemBase.Errors.Items.Where(e => e.Level == level).Select(e => e.Text));
        }
    }
}
