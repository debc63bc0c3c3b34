using System.IO;
using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// An extension's data: defaults per unit system, and a versioned binary form. Save writes the
    /// version and then OnSave; Load reads the version into VersionLoaded and then OnLoad.
    /// </summary>
    public class REXData : REXExtensionObject
    {
        /// <summary>
        /// Why the data is written or read.
        /// </summary>
        public enum DataMode { Save, Load, Common, DataModeClient, Input }

        /// <summary>
        /// How the last load went: OK, or which stored page data did not match the data in hand.
        /// </summary>
        public enum OperationStatus { OperationStatusOK = 0, opNoError = OperationStatusOK, OperationStatusForm4Damage = 1, OperationStatusForm5Damage = 2, opTemplateInvalidFile = 3, opTemplateInvalidDifference = 4, loadError = 5, loadErrorNotExist = 6, errorCompareGeometry = 7, errorReinforcment = 8 }

        public REXData(REXExtension Ext)
            : base(Ext)
        {
            VersionCurrent = 1;
        }

        /// <summary>
        /// The version Save writes.
        /// </summary>
        public int VersionCurrent { get; set; }

        /// <summary>
        /// The version of the data Load last read.
        /// </summary>
        public int VersionLoaded { get; protected set; }

        /// <summary>
        /// The mode of the Save or Load in progress.
        /// </summary>
        public DataMode Mode { get; protected set; }

        /// <summary>
        /// The version of the data in hand: the version it was last loaded in, or the current one
        /// when it was never loaded.
        /// </summary>
        public int VersionData
        {
            get { return VersionLoaded > 0 ? VersionLoaded : VersionCurrent; }
        }

        /// <summary>
        /// Whether the host's updater may regenerate the module's output when the model changes.
        /// </summary>
        public bool EnableDynamicUpdate { get; set; }

        public OperationStatus Status { get; set; }

        /// <summary>
        /// The regional settings the loaded data was made with; null when the data did not say.
        /// </summary>
        public REXRegionalSettings LoadedRegionalSettings { get; set; }

        /// <summary>
        /// Sets the defaults of the extension's unit system.
        /// </summary>
        public void SetDefaults()
        {
            REXUnitsSystemType system = REXUnitsSystemType.METRIC;
            if (ThisExtension != null && ThisExtension.Context != null)
                system = ThisExtension.Context.Control.UnitsSystem;
            OnSetDefaults(system);
        }

        public bool Save(ref BinaryWriter Data, DataMode Mode)
        {
            this.Mode = Mode;
            Data.Write(VersionCurrent);
            return OnSave(ref Data);
        }

        public bool Load(ref BinaryReader Data, DataMode Mode)
        {
            this.Mode = Mode;
            VersionLoaded = Data.ReadInt32();
            return OnLoad(ref Data);
        }

        protected virtual void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
        }

        protected virtual bool OnSave(ref BinaryWriter Data)
        {
            return true;
        }

        protected virtual bool OnLoad(ref BinaryReader Data)
        {
            return true;
        }
    }
}
