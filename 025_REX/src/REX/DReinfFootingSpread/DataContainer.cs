using System;
using Autodesk.REX.Framework;
namespace REX.DReinfFootingSpread
{
    /// <summary>
    /// Container with model data.
    /// </summary>
    public class DataContainer : API.REXElementData
    {

        #region Variables

        /// <summary>
        /// Container with input element's parameters needed for element reinforcement.
        /// </summary>
        object m_Data;

        /// <summary>
        /// Brief explanation of the reinforcement for model explorer window. 
        /// </summary>
        string m_description;

    

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor. Containers are created in all particular interfaces { Revit.AddIn.ButtonClass.cs, Robot.AddIn.ButtonClass.cs, Autocad.AddIn.AButtonClass.cs}
        /// </summary>
        public DataContainer() { Clear(); }
        #endregion

        #region Public Method

        /// <summary>
        /// Reset all fields in Data container.
        /// </summary>
        public void Clear() { m_description = ""; if (m_Data != null) { Data d = (Data)m_Data; if (d != null) d.Clear(); } }
        #endregion

        #region Properties
       

        /// <summary>
        /// Write-only property: the description can be set through the interchange but is never
        /// read back through this class.
        /// </summary>
        [InterChange("Short description")]
        public string SetShortDescription { set { m_description = value; } }

        /// <summary>
        /// The object is stored untyped, but the equality operator casts it to Data, so only a Data
        /// instance or null should be assigned here.
        /// </summary>
        [InterChange("Model data container")]
        public object DataObject
        {
            get { return m_Data; }
            set { m_Data = value; }
        }
        #endregion

        #region public static functions

        /// <summary>
        /// Compared with two Data Containers and returns the equal operator of Model Data Object
        /// </summary>
        public static bool operator ==(DataContainer d1, DataContainer d2)
        {
            // Casting to object forces reference null checks, so this operator does not call
            // itself recursively.
            if ((object)d1 != null && (object)d2 != null)
            {
                 Data First = (Data)d1.DataObject;
                 Data Second = (Data)d2.DataObject;

                // Containers are equal when their Data objects compare equal under Data's own
                // operator.
                return First == Second;
            }
            else
            {
                if ((object)d1 != null && (object)d2 == null) return false;
                else if ((object)d2 != null && (object)d1 == null) return false;
            }
            // Reached only when both containers are null, which counts as equal.
            return true;
        }
        public static bool operator !=(DataContainer d1, DataContainer d2)
        {
            if (d1 == d2)
                return false;
            else
                return true;
        }
        /// <summary>
        /// Equals and GetHashCode keep reference semantics from the base class, so they can
        /// disagree with the == operator.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
     }
}
