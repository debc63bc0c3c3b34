using Autodesk.REX.Framework;
using REX.API.Steel;

namespace REX.Common.Steel.Connections
{
    /// <summary>
    /// A connection module's work in one host: it reads the connection from the host's selection
    /// into the extension's data, builds or writes it back, clears it, and answers the calls of
    /// other tools (set the selection or the data, create the connection, execute, get the data
    /// and elements). The connection extension forwards the framework's calls to the factory of
    /// its host (ConnectionExtension.CurrentFactory).
    /// </summary>
    public abstract class REXConnectionBaseFactory<TData, TExtension> : REXExtensionObject
        where TData : REXConnectionData<TData>
        where TExtension : ConnectionExtension<TData, TExtension>
    {
        protected REXConnectionBaseFactory(REXExtension Extension)
            : base(Extension)
        {
        }

        public REXApplication ThisApplication
        {
            get { return ThisExtension.ThisApplication; }
        }

        public TExtension ThisMainExtension
        {
            get { return (TExtension)ThisExtension; }
        }

        public TData ThisData
        {
            get { return ThisMainExtension.ThisData; }
        }

        /// <summary>
        /// True when another tool drives the extension with no user (the framework's silent control
        /// mode): the data and selection then come from the caller, not from the host's selection.
        /// </summary>
        public bool IsAPIContext()
        {
            return ThisContext != null && ThisContext.Control.ControlMode == REXControlMode.Silent;
        }

        /// <summary>
        /// The joint code the connection is designed to. Outside the analysis host there is no
        /// active joint code: connections follow AISC 360-10, which has no code-parameter page.
        /// </summary>
        public virtual JointCodeNumber GetCodeNumber()
        {
            return JointCodeNumber.AISC360_10;
        }

        #region Catalogues

        /// <summary>
        /// Loads the host's catalogues (materials, bolts …) into the data's lists; the base has
        /// none of its own.
        /// </summary>
        public virtual void LoadDB()
        {
        }

        /// <summary>
        /// Loads the named catalogue database of the content type; the base has none of its own.
        /// </summary>
        public virtual void LoadDB(EContentType Type, string DbName)
        {
        }

        #endregion

        #region Framework calls

        public virtual void OnCreate()
        {
        }

        public virtual void OnCreateLayout()
        {
        }

        public virtual void OnSetDialogs()
        {
        }

        public virtual void OnSetData()
        {
        }

        public virtual void OnRun()
        {
        }

        /// <summary>
        /// Clears the connection in the host; the base clears nothing.
        /// </summary>
        public virtual bool OnClear(out bool Implemented)
        {
            Implemented = false;
            return false;
        }

        /// <summary>
        /// A command from the host or another tool; null when not handled.
        /// </summary>
        public virtual object OnCommand(ref REXCommand CommandStruct)
        {
            return null;
        }

        public virtual void OnRegionalSettingsChanged()
        {
        }

        /// <summary>
        /// Asks the factory about its elements, data or geometry; null for a question it does not
        /// know.
        /// </summary>
        public virtual object Query(string query, params object[] args)
        {
            return null;
        }

        /// <summary>
        /// Places the window where the host keeps it (save: keeps the window's place).
        /// </summary>
        public virtual void LocateDialog(bool Save)
        {
        }

        #endregion

        #region Calls of other tools

        /// <summary>
        /// Hands the factory the host's application object.
        /// </summary>
        public abstract void SetApplication(object App);

        /// <summary>
        /// Sets the connection's selection: elements, or (elements false) the connection's own id.
        /// </summary>
        public abstract void SetSelection(object[] Selection, bool Elements);

        /// <summary>
        /// Makes a new connection on the selection; false when the selection does not fit.
        /// </summary>
        public abstract bool CreateConnectionOnSelection();

        /// <summary>
        /// Reads the connection the selection holds into the data; false when there is none (the
        /// base reads none).
        /// </summary>
        public virtual bool ReadConnectionFromSelection()
        {
            return false;
        }

        /// <summary>
        /// Builds or writes the connection from the data; what was made, or null.
        /// </summary>
        public abstract object Execute();

        /// <summary>
        /// A copy of the data, with its content names in the general form.
        /// </summary>
        public abstract object GetConnectionData();

        /// <summary>
        /// Takes over the given data's parameters; false when it is not this connection's data.
        /// </summary>
        public abstract bool SetConnectionData(object Data);

        public abstract object[] GetConnectionElements();

        public abstract void RemoveConnection();

        /// <summary>
        /// Forgets the connection read, so the next one starts anew.
        /// </summary>
        public abstract void Reset();

        #endregion
    }
}
