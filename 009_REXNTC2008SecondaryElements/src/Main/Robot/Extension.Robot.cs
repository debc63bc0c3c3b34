// COMMENT: For the description of events, see the Members overview

using System;
using REX.Common;
using Autodesk.REX.Framework;

namespace REX.NTC2008SecondaryElements.Main.Robot
{
    //-------------------------------------------
    /// <summary>
    /// Class of robot calculation engine
    /// </summary>
    class ExtensionRobot : REXExtensionObject, IREXExtension
    {

		#region Constructor

        /// <summary>
        /// The base class stores the extension passed in; ThisMainExtension later reads it back
        /// through ThisExtension.
        /// </summary>
        public ExtensionRobot(REXExtension Ext) : base(Ext)
        {
        }

		#endregion

		#region Properties

        // Getting a reference to the parent extension
        internal Main.Extension ThisMainExtension
        {
            get
            {
                // The explicit cast throws InvalidCastException unless the stored extension is a
                // Main.Extension.
                return (Main.Extension) ThisExtension;
            }
        }

		#endregion

		#region Methods

		#region Events

        /// <summary>
        /// Each handler below either does nothing or returns a fixed value; this one always returns
        /// true.
        /// </summary>
        public bool OnInitialize()
        {
            return true;
        }

        public void OnCreate()
        {
        }

        public void OnCreateDialogs()
        {
        }

        public void OnCreateLayout()
        {
        }

        public void OnSetDialogs()
        {
        }

        public void OnSetData()
        {
        }

        public void OnShowResults()
        {
        }

        public void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
        }

        public void OnErrorSelected(REXErrorsEventArgs e)
        {
        }

        /// <summary>
        /// OnCanRun always allows a run, and OnRun performs no work in this class.
        /// </summary>
        public bool OnCanRun()
        {
            return true;
        }

        public void OnRun()
        {

        }

        public bool OnCanClose()
        {
            return true;
        }

        /// <summary>
        /// Both OnCanClose overloads return true, whatever close type is given.
        /// </summary>
        public bool OnCanClose(REXCanCloseType Type)
        {
            return true;
        }

        public void OnClose()
        {
        }

        public void OnPreferencesChanged()
        {
        }

        /// <summary>
        /// Returns an empty string for any requested name.
        /// </summary>
        public string OnGetText(string Name)
        {
            return "";
        }

        /// <summary>
        /// OnCommand and OnEvent return null and leave their ref structures unchanged.
        /// </summary>
        public object OnCommand(ref REXCommand CommandStruct)
        {
            return null;
        }

        public object OnEvent(ref REXEvent EventStruct)
        {
            return null;
        }

        public void OnUpdateDialogs()
        {
        }

        /// <summary>
        /// The load, save and template hooks return true without reading or writing any data.
        /// </summary>
        public bool OnDataLoad()
        {
            return true;
        }

        public void OnDataLoaded(bool Result)
        {
        }

        public bool OnDataSave()
        {
            return true;
        }

        public void OnDataSaved(bool Result)
        {
        }

        public bool OnClear(out bool Implemented)
        {
            // Implemented is reported as false even though the method returns true.
            Implemented = false;
            return true;
        }

        public bool OnLoadTemplate()
        {
            return true;
        }

        public bool OnSaveTemplate()
        {
            return true;
        }

		#endregion  // Rex extension events

		#endregion // Methods
    }
}
