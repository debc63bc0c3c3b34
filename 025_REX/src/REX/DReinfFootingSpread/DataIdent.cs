using System;
using System.IO;
using Autodesk.REX.Framework;

namespace REX.DReinfFootingSpread
{
    /// <summary>
    /// Container with element identification data.  
    /// </summary>
    public class DataIdent : API.REXElementData
    {
        #region Variables
        /// <summary>
        /// Element name in model.
        /// </summary>
        public string Name;

        /// <summary>
        /// Element position.
        /// </summary>
        public string Position;

        /// <summary>
        /// Element number in model (top left counter).
        /// </summary>
        public int Count;

        /// <summary>
        /// Indicator for adding an element into the model.
        /// </summary>
        public bool AddElement;

        /// <summary>
        /// Indicator for adding an element reinforcement into the model.
        /// </summary>
        public bool AddReinf;

        /// <summary>
        /// Element ID to Revit.
        /// </summary>
        public int RevitID;

        /// <summary>
        /// Element ID to Robot.
        /// </summary>
        public int RobotID;

        /// <summary>
        /// Element ID to ASD.
        /// </summary>
        public int AsdID;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor. Containers are created in all particular interfaces { Revit.AddIn.ButtonClass.cs, Robot.AddIn.ButtonClass.cs, Autocad.AddIn.AButtonClass.cs}.
        /// </summary>
        public DataIdent() { Clear(); }

        #endregion

        #region Public Method
        /// <summary>
        /// Resets fields in Data container.
        /// </summary>
        public void Clear()
        {
            Name = "";
            Position = "";
            Count = 0;
            AddElement = false;
            AddReinf = false;
            RevitID = 0;
            RobotID = 0;
            AsdID = 0;
        }
        /// <summary>
        /// Setting the default value of the data Container
        /// </summary>
        public void SetDefault()
        {
            // The counter shown in the model starts at 1, so values below 1 are raised to 1.
            if (Count < 1)
                Count = 1;
        }
        /// <summary>
        ///  Setting the default value for Revit and AutoCad interface
        /// </summary>
        public void SetDefault(REXInterfaceType ItfType, REXUnitsSystemType UnitSystem)
        {
            // Revit resets the name, count and add flags the same way for both unit systems; other
            // interfaces only enforce the minimum count.
            if (ItfType == REXInterfaceType.REVIT)
            {
                if (UnitSystem == REXUnitsSystemType.IMP)
                {
                    Name = Resources.Strings.Texts.NameFoot;
                    Count = 1;
                    AddElement = true;
                    AddReinf = true;
                   
                    return;
                }
                if (UnitSystem == REXUnitsSystemType.SI)
                {
                    Name = Resources.Strings.Texts.NameFoot;
                    Count = 1;
                    AddElement = true;
                    AddReinf = true;
                    return;
                }
            }
            else
            {
                if (Count < 1)
                    Count = 1;
            }
        }
       
        /// <summary>
        /// Save the data using save function with no double parameter
        /// </summary>
        public void Save(BinaryWriter Data)
        {
            // The field order here must match Load exactly.
            Data.Write(Name);
            Data.Write(Position);
            Data.Write(Count);
            Data.Write(AddElement);
            Data.Write(AddReinf);
            Data.Write(RevitID);
            Data.Write(RobotID);
            Data.Write(AsdID);
        }
        /// <summary>
        /// Save the data using save function with double parameter
        /// </summary>
        public void Save(BinaryWriter Data, double Version)
        {
            // The version argument is ignored because the identification layout does not change
            // between versions.
            Save(Data);
        }
        /// <summary>
        /// Load the data using Load function with  no double parameter
        /// </summary>
        public void Load(BinaryReader Data)
        {
            Name = Data.ReadString();
            Position = Data.ReadString();
            Count = Data.ReadInt32();
            // A stored count of 0 is read back as 1, keeping the counter at 1 or above; negative
            // values are left unchanged.
            if (Count == 0) Count = 1;
            AddElement = Data.ReadBoolean();
            AddReinf = Data.ReadBoolean();
            RevitID = Data.ReadInt32();
            RobotID = Data.ReadInt32();
            AsdID = Data.ReadInt32();
        }
        /// <summary>
        /// Load the data using Load function with double parameter
        /// </summary>
        public void Load(BinaryReader Data, double Version)
        {
            Load(Data);
        }
        #endregion

        #region public static functions
        public static bool operator ==(DataIdent cntr1, DataIdent cntr2)
        {
            // Only null status is checked, so any two non-null identification containers compare
            // equal, whatever their fields hold.
            if ((object)cntr1 != null && (object)cntr2 == null) return false;
            else if ((object)cntr2 != null && (object)cntr1 == null) return false;
            return true;
        }
        public static bool operator !=(DataIdent cntr1, DataIdent cntr2)
        {
            if (cntr1 == cntr2)
                return false;
            else
                return true;
        }
        /// <summary>
        /// Equals and GetHashCode keep reference semantics from the base class, unlike the ==
        /// operator.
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
