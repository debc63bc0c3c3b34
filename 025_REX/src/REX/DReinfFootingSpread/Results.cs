using System;

using Autodesk.REX.Framework;

using REX.Common;

namespace REX.DReinfFootingSpread
{
    /// <summary>
    /// Class that implements a structure for saving and loading module results.
    /// </summary>
    class Results : REXResults
    {
        #region Public fields

        public Double C;
        public Double D;

        #endregion

        #region Initialization

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Ext">The REX extension used.</param>
        public Results(REXExtension Ext) :
        base(Ext)
        {
            // Raise this when the stored layout changes, and guard the new reads in OnLoad by the
            // version loaded.
            this.VersionCurrent = 1;
        }

        /// <summary>
        /// Setting the default values of the data.
        /// </summary>
        /// <param name="UnitsSystem">System of units used.</param>
        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            // Every supported unit system sets both values to zero; for any other system they keep
            // their field defaults, which are also zero.
            if (UnitsSystem == REXUnitsSystemType.Italian)
            {
                this.C = 0;
                this.D = 0;
            }
            else if (UnitsSystem == REXUnitsSystemType.US)
            {
                this.C = 0;
                this.D = 0;
            }
        }

        #endregion

        #region Read/Write methods

        /// <summary>
        /// Writing the results in a corresponding data file.
        /// </summary>
        /// <returns>True - the writing is successful, False - the writing fails.</returns>
        protected override Boolean OnSave(ref System.IO.BinaryWriter Data)
        {
            Data.Write(this.C);
            Data.Write(this.D);
            return true;
        }

        /// <summary>
        /// Reading the results from a corresponding data file.
        /// </summary>
        /// <returns>True - the reading is successful, False - the reading fails.</returns>
        protected override Boolean OnLoad(ref System.IO.BinaryReader Data)
        {
            // Files older than version 1 hold no values, so C and D keep their defaults and the
            // load still succeeds.
            if (this.VersionLoaded >= 1)
            {
                this.C = Data.ReadDouble();
                this.D = Data.ReadDouble();
            }
            return true;
        }

        #endregion
    }
}
