/*
 * Gives the extension a handler for every IREXExtension host callback, and each body is empty.
 * Queries asking for permission or success return true, OnGetText returns an empty string for any
 * name, and OnCommand and OnEvent return null. As a result none of these calls changes any data or
 * blocks the host.
 */
using System;

using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DM2008EccentricBracings.Main.Robot
{
    internal class ExtensionRobot : REXExtensionObject, IREXExtension
    {
        public ExtensionRobot(REXExtension Ext)
            : base(Ext)
        {
        }

        /// <summary>
        /// Casts the base ThisExtension to the program's Extension type; the cast throws if the
        /// host holds an extension of another type.
        /// </summary>
        internal Extension ThisMainExtension { get { return (Extension)ThisExtension; } }

      #region IREXExtension Membri di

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
        /// Always true, so this handler never refuses a run, and the OnRun that follows then does
        /// nothing.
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
        /// Accepts closing whatever the close type, the same as the overload without arguments.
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

        public string OnGetText(string Name)
        {
            return "";
        }

        public object OnCommand(ref REXCommand CommandStruct)
        {
            return null;
        }

        public object OnEvent(ref REXEvent EventStruct)
        {
            return null;
        }

        #endregion

      #region IREXExtension2 Membri di

      public void OnUpdateDialogs()
      {
      }

      /// <summary>
      /// Load and save report success without reading or writing anything.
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

      /// <summary>
      /// Reports Implemented as false while the return value still reports success.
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
      #endregion
    }
}
