/*
 * Connects the Robot side of the program to the REX extension lifecycle through IREXExtension.
 * Every hook is empty or returns a fixed value. The checks return true, the text and command hooks
 * return an empty string or null, and OnClear reports itself as not implemented. The only link to
 * shared state is ThisMainExtension, which casts the framework's extension to this module's
 * Extension type.
 */
using System;
using Autodesk.REX.Framework;
using REX.Common;

using RobotOM;
using DM2008Steel.DM2008GlobalFunctions;
using REX.DM2008MRFVerifications.Main.DM2008;

using ROHTMLLib;

namespace REX.DM2008MRFVerifications.Main.Robot

{
    internal class ExtensionRobot : REXExtensionObject, IREXExtension
    {
        public ExtensionRobot(REXExtension Ext) : base(Ext)
        {
        }

        /// <summary>
        /// The cast throws InvalidCastException if the framework's extension object is not this
        /// module's Extension.
        /// </summary>
        internal Extension ThisMainExtension
        {
            get
            {
                return ((Extension)base.ThisExtension);
            }
        }

        public bool OnInitialize()
        {
            return (true);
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
        /// Always returns true, so this object never stops a run.
        /// </summary>
        public bool OnCanRun()
        {
            return true;
        }
        public void OnRun()
        {
        }

        /// <summary>
        /// Both OnCanClose overloads return true whatever the close type, so this object never
        /// blocks closing.
        /// </summary>
        public bool OnCanClose()
        {
            return true;
        }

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
        /// Returns an empty string for every name, so no text is supplied from here.
        /// </summary>
        public string OnGetText(string Name)
        {
            return ("");
        }

        /// <summary>
        /// Returns null for every command and ignores the struct passed by ref, leaving it as it
        /// was.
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

        /// <summary>
        /// Sets Implemented to false, so the caller is told that no clearing happened here, even
        /// though the return value is true.
        /// </summary>
        public bool OnClear(out bool Implemented)
        {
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
    }
}
