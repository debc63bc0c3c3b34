using Autodesk.REX.Framework;
using REX.Controls.Common;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace REX.Common
{
    /// <summary>
    /// Registers unit-aware input controls under a string key and converts their values between
    /// three scales. The base scale is the stored value. The display scale is what the control
    /// shows. The interface scale belongs to the host product or named context. A control counts
    /// only once it has been added through one of the AddUnitObject or AddDisplayUnitObject
    /// overloads.
    /// </summary>
    public class REXDFM : REXExtensionObject
    {
        /// <summary>
        /// Raised from the text-changed handler, and only when the change did not come from this
        /// class setting a value itself.
        /// </summary>
        public delegate void EventHandlerChange(IUnitObject sender);
        /// <summary>
        /// Raised when a user edit leaves the control in a state other than CS_OK or
        /// CS_TextChanged.
        /// </summary>
        public event EventHandlerChange ControlUnitObjectError;
        /// <summary>
        /// Raised when a user edit leaves the control in CS_OK or CS_TextChanged.
        /// </summary>
        public event EventHandlerChange ControlUnitObjectOk;

        public delegate void EventHandlerLost(IUnitObject sender);
        /// <summary>
        /// Passed straight through from every registered control, with no state check and no
        /// m_ObjectInit guard.
        /// </summary>
        public event EventHandlerLost ControlUnitObjectLostFocus;

        /// <summary>
        /// BimObject für eine Unit Control
        /// </summary>
        private class FormsControlData
        {
            /// <summary>
            /// Parameter mit welche UnitName und PowerFactor angegeben werden in Interface
            /// </summary>
            public int power;
            /// <summary>
            /// Parameter mit welche UnitName und PowerFactor angegeben werden in Interface
            /// </summary>
            public string nameUnit;
            /// <summary>
            /// Object mit UnitState
            /// </summary>
            public IUnitObject UnitObject; //Save GetState
            /// <summary>
            /// Parameter für complex Data
            /// </summary>
            public List<double> val_list;

            /// <summary>
            /// Parameter für double Data
            /// </summary>
            public double val;
            /// <summary>
            /// Min Wert
            /// </summary>
            public double min;
            /// <summary>
            /// Max Wert
            /// </summary>
            public double max;

            /// <summary>
            /// Event für Erfolgreiche Result der UserValidation
            /// </summary>
            public event UserValidation EventUserValidate;

            /// <summary>
            /// Event für Erfolgreiche Result der UserValidation für complex Data
            /// </summary>
            public event UserValidationComplex EventUserValidateComplex;

            /// <summary>
            /// DisplayDefinition
            /// </summary>
            public DisplayDefinition displayUnitDef;

            /// <summary>
            /// Constructor
            /// </summary>
            public FormsControlData()
            {
                // Starts empty so that AfterParamsChange on a complex control never reaches a null
                // list, even if BeforeParamsChange was not called first.
                val_list = new List<double>();
            }

            /// <summary>
            /// Setze Event für Erfolgreiche Result der UserValidation
            /// </summary>
            /// <param name="ValidFunction"></param>
            public void SetUserValidation(UserValidation ValidFunction)
            {
                // Assignment, not +=, so each call replaces any earlier validator and passing null
                // removes it.
                EventUserValidate = ValidFunction;
            }

            /// <summary>
            /// Setze Event für Erfolgreiche Result der UserValidation für complex Data
            /// </summary>
            /// <param name="ValidFunction"></param>
            public void SetUserValidationComplex(UserValidationComplex ValidFunction)
            {
                // Assignment, not +=, so each call replaces any earlier complex validator and
                // passing null removes it.
                EventUserValidateComplex = ValidFunction;
            }

            /// <summary>
            /// Aktivieren UserValidation
            /// </summary>
            /// <param name="Value"></param>
            /// <returns></returns>
            public bool InvokeUserValidation(double Value)
            {
                // With no validator set, every value is accepted.
                if (EventUserValidate == null)
                {
                    return true;
                }
                // Value is expected in base units here, because Validate converts the control's
                // display value before it calls this.
                return EventUserValidate(Value, UnitObject);
            }

            /// <summary>
            /// Aktivieren UserValidation für complex Data
            /// </summary>
            /// <param name="Values"></param>
            /// <returns></returns>
            public bool InvokeUserValidationComplex(List<double> Values)
            {
                // With no validator set, every list is accepted, including an empty one.
                if (EventUserValidateComplex == null)
                {
                    return true;
                }
                // Each item in Values is already in base units, because ValidateComplex converts
                // them before it calls this.
                return EventUserValidateComplex(Values, UnitObject);
            }
        }

        /// <summary>
        /// Klasse für Anzeige der bestimmte unit
        /// </summary>
        public class DisplayDefinition
        {
            /// <summary>
            /// Unit Name
            /// </summary>
            public string UnitDefinition;
            /// <summary>
            /// BimDisplayTyp
            /// </summary>
            public REXUnitsDisplayTypes DisplayType;
            /// <summary>
            /// RoundingIncrement
            /// </summary>
            public double RoundingIncrement;
            /// <summary>
            /// EngFormat
            /// </summary>
            public bool EngineeringFormat;
            /// <summary>
            /// Power Faktor
            /// </summary>
            public double Power = 1;
            /// <summary>
            /// UnitSymbol 
            /// </summary>
            public string UnitSymbol = "";
            /// <summary>
            /// Derimal Separator
            /// </summary>
            public string Separator = ".";

            /// <summary>
            /// Constructor
            /// </summary>
            public DisplayDefinition() { }

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="Units"></param>
            /// <param name="UnitName"></param>
            /// <param name="Power"></param>
            public DisplayDefinition(REXUnits Units, string UnitName, double Power)
            {
                // Settings come from the current unit configuration, so a definition built before
                // a unit change keeps the old symbol, precision and separator.
                ReadFromCategory(Units, UnitName, Power);
            }

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="Units"></param>
            /// <param name="UnitType"></param>
            /// <param name="Power"></param>
            public DisplayDefinition(REXUnits Units, EUnitType UnitType, double Power)
            {
                ReadFromCategory(Units, UnitType, Power);
            }

            /// <summary>
            /// Einstellen Parameter von Categorie
            /// </summary>
            /// <param name="Units"></param>
            /// <param name="UnitType"></param>
            /// <param name="Power"></param>
            public void ReadFromCategory(REXUnits Units, EUnitType UnitType, double Power)
            {
                // Resolves the enum to its unit name and uses the same path as the string
                // overload.
                ReadFromCategory(Units, REXUnits.GetUnitName(UnitType), Power);
            }

            /// <summary>
            /// Funktion Vergleich von Klasse
            /// </summary>
            /// <param name="obj"></param>
            /// <returns></returns>
            public override bool Equals(object obj)
            {
                // Compares all seven display fields by value. Objects of any other type fall back
                // to reference equality.
                DisplayDefinition temp = obj as DisplayDefinition;
                if (temp != null)
                {
                    // Power and RoundingIncrement are compared with exact double equality, so
                    // values that differ only by floating-point error count as different.
                    return ((temp.DisplayType == this.DisplayType) && (temp.EngineeringFormat == this.EngineeringFormat) && (temp.Power == this.Power) && (temp.RoundingIncrement == this.RoundingIncrement)
                        && (temp.Separator == this.Separator) && (temp.UnitDefinition == this.UnitDefinition) && (temp.UnitSymbol == this.UnitSymbol));
                }
                else
                {
                    return base.Equals(obj);
                }
            }

            /// <summary>
            /// Einstellen Parameter von Categorie
            /// </summary>
            /// <param name="Units"></param>
            /// <param name="UnitName"></param>
            /// <param name="Power"></param>
            public void ReadFromCategory(REXUnits Units, string UnitName, double Power)
            {
                // Plain text and an empty unit name have no numeric display type. PT_Display makes
                // SetUnitObject give the control NoData, so the numeric getters return 0 and the
                // setters refuse.
                if (UnitName == "" || UnitName == "UC_Text")
                {
                    DisplayType = REXUnitsDisplayTypes.PT_Display;
                }
                else
                {
                    // Only real unit names are passed to DisplayType. The precision, exponential
                    // and symbol lookups below still run for "" and "UC_Text".
                    DisplayType = Units.UnitsBase.DisplayType(UnitName);
                }
                // Power is stored before the precision and symbol lookups, and both of those
                // depend on it.
                this.Power = Power;
                RoundingIncrement = Units.UnitsBase.Precision(UnitName, Power);
                EngineeringFormat = Units.UnitsBase.Exponential(UnitName);
                UnitSymbol = Units.DisplayName(UnitName, Power);
                // Read again on every call so that AfterParamsChange picks up a changed separator.
                Separator = Units.UnitsBase.DecimalSeparatorDisplay;
            }
        }

        /// <summary>
        /// Dictionary für interne Speicherung
        /// </summary>
        private Dictionary<string, FormsControlData> m_ObjectControl;

        /// <summary>
        /// Variable für Initialisierung
        /// </summary>
        private bool m_ObjectInit = false;

        /// <summary>
        /// Variable ob die Unitobjekte neu erstellt werden dürfen
        /// </summary>
        private bool m_AllowReplaceObject;

        /// <summary>
        /// InterfaceType
        /// </summary>
        private REXInterfaceType m_interfaceType;

        /// <summary>
        /// InterfaceName
        /// </summary>
        private string m_interfaceName;

        /// <summary>
        /// Constructor mit Context des Extensions
        /// </summary>
        /// <param name="extension"></param>
        public REXDFM(REXExtension extension) : base(extension)
        {
            // Takes the interface type from the running product. The interface name is used only
            // when the type is IT_LandDeskTop.
            m_interfaceType = extension.Context.Product.Type;
            m_interfaceName = "Common";
            m_ObjectControl = new Dictionary<string, FormsControlData>();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="extension"></param>
        /// <param name="contextWork"></param>
        public REXDFM(REXExtension extension, REXInterfaceType contextWork) : base(extension)
        {
            // Lets the caller choose an interface type other than the running product's.
            m_interfaceType = contextWork;
            m_interfaceName = "Common";
            m_ObjectControl = new Dictionary<string, FormsControlData>();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="extension"></param>
        /// <param name="contextWorkName"></param>
        public REXDFM(REXExtension extension, string contextWorkName) : base(extension)
        {
            // A named context always uses IT_LandDeskTop, so every interface conversion in this
            // instance goes through the name-based Units overloads.
            m_interfaceType = REXInterfaceType.IT_LandDeskTop;
            m_interfaceName = contextWorkName;
            m_ObjectControl = new Dictionary<string, FormsControlData>();
        }

        /// <summary>
        /// Löschen Unitobjekte
        /// </summary>
        public void Clear()
        {
            // Resets the guard flag as well, so a later user edit is reported even if a set
            // operation was left unfinished.
            m_ObjectInit = false;
            // Handlers already attached to the controls stay attached. Their events still reach
            // this instance after Clear.
            m_ObjectControl.Clear();
        }

        /// <summary>
        /// Anzahl der Unitobjekte
        /// </summary>
        public int Count
        {
            get { return m_ObjectControl.Count; }
        }

        /// <summary>
        /// Parament
        /// </summary>
        public bool AllowReplaceObject
        {
            get
            {
                return m_AllowReplaceObject;
            }
            set
            {
                m_AllowReplaceObject = value;
            }
        }

        /// <summary>
        /// Funktion wie listet alle Unitobjekte auf welche nicht check sind
        /// </summary>
        /// <returns></returns>
        public List<REX.Controls.Common.IUnitObject> GetObjectsOfNotOkState()
        {
            // Collects every registered control whose state is not exactly CS_OK. This includes
            // CS_TextChanged, which the getters still accept as readable.
            List<IUnitObject> notOkState = new List<IUnitObject>();
            foreach (FormsControlData obj in m_ObjectControl.Values)
            {
                if (obj.UnitObject.GetState() != EControlState.CS_OK)
                {
                    notOkState.Add(obj.UnitObject);
                }
            }
            return notOkState;
        }

        /// <summary>
        /// Funktion für REX Form, wie erzeugen neue Unitobjekte aus usercontrol Objekte
        /// </summary>
        /// <param name="myUserControl"></param>
        public void CreateGroupControl(UserControl myUserControl)
        {
            // Content must itself be a ContentControl. Otherwise null is passed on to the next
            // overload.
            CreateGroupControl(myUserControl.Content as ContentControl);
        }

        /// <summary>
        /// Funktion für REX Form, wie erzeugen neue Unitobjekte aus contentcontrol Objekte
        /// </summary>
        /// <param name="contentControl"></param>
        public void CreateGroupControl(ContentControl contentControl)
        {
            // Only logical children are walked. A control placed inside a non-ContentControl
            // container, such as a Panel, is not found here.
            foreach (object c in LogicalTreeHelper.GetChildren(contentControl))
            {
                var uc = c as IUnitObject;
                if (uc != null)
                {
                    // Registered under its unique name with unit and power taken from its Tag.
                    // With AllowReplaceObject false, a duplicate name is skipped without notice.
                    AddUnitObject(uc);
                }
                if (c is ContentControl)
                {
                    // Goes down one level from a ContentControl child, registers the unit objects
                    // there and recurses into grandchildren that are ContentControls.
                    foreach (var t in LogicalTreeHelper.GetChildren(c as ContentControl))
                    {
                        if (t is IUnitObject)
                        {
                            AddUnitObject(t as IUnitObject);
                        }
                        if (t is ContentControl)
                        {
                            CreateGroupControl(t as ContentControl);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Funktion für erzeugen neue Unitobjekte aus myUnitObject
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <returns></returns>
        public bool AddUnitObject(IUnitObject myUnitObject)
        {
            // Unit and power come from the control's Tag through GetUnitandPowerformString.
            return AddUnitObject(myUnitObject, myUnitObject.GetUniqueName());
        }

        /// <summary>
        ///  Funktion für erzeugen neue Unitobjekte aus myUnitObject mit DisplayDefinition
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="displayUnitDef"></param>
        /// <returns></returns>
        public bool AddDisplayUnitObject(IUnitObject myUnitObject, DisplayDefinition displayUnitDef)
        {
            // The definition object is kept by reference and its Power field is overwritten during
            // registration.
            return AddDisplayUnitObject(myUnitObject, myUnitObject.GetUniqueName(), displayUnitDef);
        }

        /// <summary>
        ///  Funktion für erzeugen neue Unitobjekte aus myUnitObject mit Namensangabe
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="nameUnitObject"></param>
        /// <returns></returns>
        public bool AddUnitObject(IUnitObject myUnitObject, string nameUnitObject)
        {
            int powerValue = 1;
            string unitValue = "";
            // Example: Tag "UC_Length 2" gives unit "UC_Length" and power 2. A null Tag gives unit
            // "" and power 1.
            GetUnitandPowerformString(myUnitObject.Tag, out unitValue, out powerValue);
            return AddUnitObject(myUnitObject, nameUnitObject, unitValue, powerValue);
        }

        /// <summary>
        /// Funktion für erzeugen neue Unitobjekte aus myUnitObject mit Namensangabe mit DisplayDefinition
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="nameUnitObject"></param>
        /// <param name="displayUnitDef"></param>
        /// <returns></returns>
        public bool AddDisplayUnitObject(IUnitObject myUnitObject, string nameUnitObject, DisplayDefinition displayUnitDef)
        {
            int powerValue = 1;
            string unitValue = "";
            // The Tag still supplies the unit name and power. The power then overwrites
            // displayUnitDef.Power.
            GetUnitandPowerformString(myUnitObject.Tag, out unitValue, out powerValue);
            return AddUnitObject(myUnitObject, nameUnitObject, unitValue, powerValue, displayUnitDef);
        }

        /// <summary>
        /// Funktion für erzeugen neue Unitobjekte aus myUnitObject mit bestimmte UnitName und PowerFactor
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="UnitType"></param>
        /// <param name="power"></param>
        /// <returns></returns>
        public bool AddUnitObject(IUnitObject myUnitObject, EUnitType UnitType)
        {
            return AddUnitObject(myUnitObject, UnitType, 1);
        }

        public bool AddUnitObject(IUnitObject myUnitObject, EUnitType UnitType, int power)
        {
            // The Tag is ignored when the unit type is given explicitly.
            string unitValue = REXUnits.GetUnitName(UnitType);
            return AddUnitObject(myUnitObject, myUnitObject.GetUniqueName(), unitValue, power);
        }

        /// <summary>
        /// A combo box with a value: its edit box is the unit object; in list mode the combo shows the
        /// edit box's text and a typed text goes back to the edit box when read.
        /// </summary>
        public bool AddUnitObject(REX.Controls.Forms.REXComboBox myComboBox, EUnitType UnitType, int power)
        {
            return AddUnitObject(myComboBox.EditBox, UnitType, power);
        }

        public bool SetBaseMaxValue(REX.Controls.Forms.REXComboBox myComboBox, bool CheckVal, double baseVal)
        {
            return SetBaseMaxValue(myComboBox.EditBox, CheckVal, baseVal);
        }

        public bool SetBaseMinValue(REX.Controls.Forms.REXComboBox myComboBox, bool CheckVal, double baseVal)
        {
            return SetBaseMinValue(myComboBox.EditBox, CheckVal, baseVal);
        }

        public bool SetDataBase(REX.Controls.Forms.REXComboBox myComboBox, double Value)
        {
            bool result = SetDataBase(myComboBox.EditBox, Value);
            if (!myComboBox.TextBoxMode)
                myComboBox.Text = myComboBox.EditBox.Text;
            return result;
        }

        public double GetDataBase(REX.Controls.Forms.REXComboBox myComboBox)
        {
            if (!myComboBox.TextBoxMode && myComboBox.EditBox.Text != myComboBox.Text)
                myComboBox.EditBox.Text = myComboBox.Text;
            return GetDataBase(myComboBox.EditBox);
        }

        /// <summary>
        /// Funktion für erzeugen neue Unitobjekte aus myUnitObject mit bestimmte UnitName und PowerFactor mit DisplayDefinition
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="UnitType"></param>
        /// <param name="power"></param>
        /// <param name="displayUnitDef"></param>
        /// <returns></returns>
        public bool AddDisplayUnitObject(IUnitObject myUnitObject, EUnitType UnitType, int power, DisplayDefinition displayUnitDef)
        {
            // The given power is written into displayUnitDef during registration.
            string unitValue = REXUnits.GetUnitName(UnitType);
            return AddUnitObject(myUnitObject, myUnitObject.GetUniqueName(), unitValue, power, displayUnitDef);
        }

        /// <summary>
        /// Funktion für erzeugen neue Unitobjekte aus myUnitObject mit bestimmte UnitName und PowerFactor mit Namensangabe
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="nameUnitObject"></param>
        /// <param name="UnitType"></param>
        /// <param name="power"></param>
        /// <returns></returns>
        public bool AddUnitObject(IUnitObject myUnitObject, string nameUnitObject, EUnitType UnitType, int power)
        {
            string unitValue = REXUnits.GetUnitName(UnitType);
            return AddUnitObject(myUnitObject, nameUnitObject, unitValue, power);
        }

        /// <summary>
        /// Funktion für erzeugen neue Unitobjekte aus myUnitObject mit bestimmte UnitName und PowerFactor mit Namensangabe mit DisplayDefinition
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="nameUnitObject"></param>
        /// <param name="UnitType"></param>
        /// <param name="power"></param>
        /// <param name="displayUnitDef"></param>
        /// <returns></returns>
        public bool AddDisplayUnitObject(IUnitObject myUnitObject, string nameUnitObject, EUnitType UnitType, int power, DisplayDefinition displayUnitDef)
        {
            string unitValue = REXUnits.GetUnitName(UnitType);
            return AddUnitObject(myUnitObject, nameUnitObject, unitValue, power, displayUnitDef);
        }

        /// <summary>
        /// Funktion für erzeugen neue Unitobjekte aus myUnitObject mit bestimmte UnitName und PowerFactor mit Namensangabe
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="nameUnitObject"></param>
        /// <param name="UnitType"></param>
        /// <param name="power"></param>
        /// <returns></returns>
        private bool AddUnitObject(IUnitObject myUnitObject, string nameUnitObject, string UnitType, int power)
        {
            // A null definition makes registration build display settings from the unit name and
            // power.
            DisplayDefinition displayUnitDef = null;
            return AddUnitObject(myUnitObject, nameUnitObject, UnitType, power, displayUnitDef);
        }

        /// <summary>
        /// Funktion für erzeugen neue Unitobjekte aus myUnitObject mit bestimmte UnitName und PowerFactor mit Namensangabe mit DisplayDefinition
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="nameUnitObject"></param>
        /// <param name="unitType"></param>
        /// <param name="power"></param>
        /// <param name="displayUnitDef"></param>
        private bool AddUnitObject(IUnitObject myUnitObject, string nameUnitObject, string unitType, int power, DisplayDefinition displayUnitDef)
        {
            // A null control is refused before any handler is attached.
            if (myUnitObject == null)
            {
                return false;
            }

            // The duplicate check happens before handlers are attached, so a refused add leaves
            // the control untouched.
            if (!m_AllowReplaceObject)
            {
                if (m_ObjectControl.ContainsKey(nameUnitObject))
                {
                    return false;
                }
            }

            FormsControlData fcd = new FormsControlData();
            // Handlers are added on every successful add or replace. Adding the same control twice
            // attaches them twice.
            myUnitObject.AddTextChangedHandler(this.UnitObject_TextChanged);
            myUnitObject.AddLostFocusHandler(this.UnitObject_LostFocus);
            myUnitObject.AddEnabledChangedHandler(this.UnitObject_EnableChange);

            // Ownership stays with the caller. Only a reference to the control is kept.
            fcd.UnitObject = myUnitObject;
            fcd.power = power;
            fcd.nameUnit = unitType;
            fcd.displayUnitDef = displayUnitDef;

            // Uses the running product's type, not m_interfaceType, so a named or overridden
            // context inside Revit still gets a Revit unit body.
            if (ThisExtension.Context.Product.Type == REXInterfaceType.IT_Revit)
            {
                // Must run before SetUnitObject, which calls Reset and then applies the display
                // settings.
                CreateRevitBody(myUnitObject, unitType);
            }

            if (displayUnitDef != null)
            {
                // Mutates the caller's definition, so a definition shared between controls ends up
                // with the power of the last one registered.
                displayUnitDef.Power = power;
                SetUnitObject(myUnitObject, displayUnitDef);
            }
            else
            {
                // Builds a fresh definition from the current unit configuration.
                SetUnitObject(myUnitObject, unitType, power);
            }

            if (!m_ObjectControl.ContainsKey(nameUnitObject))
            {
                // True only for a newly added name.
                m_ObjectControl.Add(nameUnitObject, fcd);
                return true;
            }
            else
            {
                if (m_AllowReplaceObject)
                {
                    // Replacement swaps in fresh FormsControlData. Any stored validators, saved
                    // values and ranges for that name are lost, and false is returned.
                    m_ObjectControl[nameUnitObject] = fcd;
                }
            }

            return false;
        }

        /// <summary>
        /// Funktion erzeugen RevitBody
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="nameUnitObject"></param>
        private void CreateRevitBody(IUnitObject myUnitObject, string nameUnitObject)
        {
            // Plain text, number and coefficient fields get no Revit unit body and keep their own
            // formatting.
            if (
                nameUnitObject == "UC_Text" ||
                nameUnitObject == "UC_Number" ||
                nameUnitObject == "UC_Coefficient")
            {
                return;
            }

            // Maps each UC_ name to a Revit spec. Several names share a spec, for example all four
            // cost-per-time names use Time.
            RevitUnitBody unit = new RevitUnitBody();
            global::Autodesk.Revit.DB.ForgeTypeId unitTypeId;

            if (nameUnitObject == "UC_Length")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Length;
            }
            else if (nameUnitObject == "UC_Angle")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Angle;
            }
            else if (nameUnitObject == "UC_SectionDim")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.SectionDimension;
            }
            else if (nameUnitObject == "UC_StructureDim")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Length;
            }
            else if (nameUnitObject == "UC_SectionChar")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.SectionProperty;
            }
            else if (nameUnitObject == "UC_SectionDiam")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.SectionDimension;
            }
            else if (nameUnitObject == "UC_Displacement")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Displacement;
            }
            else if (nameUnitObject == "UC_SecDimDistLen")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.SectionDimension;
            }
            else if (nameUnitObject == "UC_DispDistLen")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Displacement;
            }
            else if (nameUnitObject == "UC_AngleLen")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Length;
            }
            else if (nameUnitObject == "UC_ConnectionDim")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Length;
            }
            else if (nameUnitObject == "UC_CoverChar")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.ReinforcementCover;
            }
            else if (nameUnitObject == "UC_Spacing")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.ReinforcementSpacing;
            }
            else if (nameUnitObject == "UC_Station")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Stationing;
            }
            else if (nameUnitObject == "UC_Elevation")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Length;
            }
            else if (nameUnitObject == "UC_Coordinate")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Distance;
            }
            else if (nameUnitObject == "UC_Rotation")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Rotation;
            }
            else if (nameUnitObject == "UC_BarDiameter")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.BarDiameter;
            }
            else if (nameUnitObject == "UC_CrackWidth")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.CrackWidth;
            }
            else if (nameUnitObject == "UC_Surface")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Area;
            }
            else if (nameUnitObject == "UC_Volume")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Volume;
            }
            else if (nameUnitObject == "UC_SectionArea")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.SectionArea;
            }
            else if (nameUnitObject == "UC_SectionModulus")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.SectionModulus;
            }
            else if (nameUnitObject == "UC_MomentOfInertia")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.MomentOfInertia;
            }
            else if (nameUnitObject == "UC_WarpingConstant")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.WarpingConstant;
            }
            else if (nameUnitObject == "UC_AreaDistLen")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.SurfaceAreaPerUnitLength;
            }
            else if (nameUnitObject == "UC_Force")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Force;
            }
            else if (nameUnitObject == "UC_ForceDistLen")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.LinearForce;
            }
            else if (nameUnitObject == "UC_ForceDistSurf")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.AreaForce;
            }
            else if (nameUnitObject == "UC_ForceDistVol")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.UnitWeight;
            }
            else if (nameUnitObject == "UC_SurfForce")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.AreaForce;
            }
            else if (nameUnitObject == "UC_Moment")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Moment;
            }
            else if (nameUnitObject == "UC_Stress")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Stress;
            }
            else if (nameUnitObject == "UC_Pressure")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.HvacPressure;
            }
            else if (nameUnitObject == "UC_MomentDistLen")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.LinearMoment;
            }
            else if (nameUnitObject == "UC_Mass")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Mass;
            }
            else if (nameUnitObject == "UC_Weight")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Weight;
            }
            else if (nameUnitObject == "UC_MassDens")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.MassDensity;
            }
            else if (nameUnitObject == "UC_MassDistLen")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.MassPerUnitLength;
            }
            else if (nameUnitObject == "UC_WeightDistLen")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.WeightPerUnitLength;
            }
            else if (nameUnitObject == "UC_Time")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Time;
            }
            else if (nameUnitObject == "UC_Speed")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Speed;
            }
            else if (nameUnitObject == "UC_Accel")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Acceleration;
            }
            else if (nameUnitObject == "UC_Flux")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.LuminousFlux;
            }
            else if (nameUnitObject == "UC_Frequency")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.ElectricalFrequency;
            }
            else if (nameUnitObject == "UC_FrequencyPolar")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.ElectricalFrequency;
            }
            else if (nameUnitObject == "UC_SpeedPolar")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Speed;
            }
            else if (nameUnitObject == "UC_AccelPolar")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Acceleration;
            }
            else if (nameUnitObject == "UC_StructuralVelocity")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.StructuralVelocity;
            }
            else if (nameUnitObject == "UC_Energy")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Energy;
            }
            else if (nameUnitObject == "UC_Power")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.HvacPower;
            }
            else if (nameUnitObject == "UC_PowerTime")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.HvacPower;
            }
            else if (nameUnitObject == "UC_PowerFlux")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.HvacPower;
            }
            else if (nameUnitObject == "UC_ImpactRes")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.HvacPower;
            }
            else if (nameUnitObject == "UC_Temp")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.HvacTemperature;
            }
            else if (nameUnitObject == "UC_TempGradient")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.HvacTemperature;
            }
            else if (nameUnitObject == "UC_Percent")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.DemandFactor;
            }
            else if (nameUnitObject == "UC_CostTimeWork")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Time;
            }
            else if (nameUnitObject == "UC_CostTimeMachine")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Time;
            }
            else if (nameUnitObject == "UC_CostCurr")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Currency;
            }
            else if (nameUnitObject == "UC_CostCurrDivLen")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Currency;
            }
            else if (nameUnitObject == "UC_CostCurrDivArea")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.CostPerArea;
            }
            else if (nameUnitObject == "UC_CostCurrDivVol")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Currency;
            }
            else if (nameUnitObject == "UC_CostCurrDivMass")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Currency;
            }
            else if (nameUnitObject == "UC_CostCurrDivTimeWork")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Time;
            }
            else if (nameUnitObject == "UC_CostCurrDivTimeMachine")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Time;
            }
            else if (nameUnitObject == "UC_ReinforcementArea")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.ReinforcementArea;
            }
            else if (nameUnitObject == "UC_ReinforcementAreaDisLen")
            {
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.ReinforcementAreaPerUnitLength;
            }
            else
            {
                // Any name not listed, including an empty one, falls back to Length.
                unitTypeId = global::Autodesk.Revit.DB.SpecTypeId.Length;
            }

            unit.Unit = unitTypeId;
            // Binds to the document active at registration time. A later document switch is not
            // followed.
            unit.RevitDocument = ThisExtension.Revit.ActiveDocument;
            // Hands the formatting body to the control, which then uses Revit's unit settings for
            // this spec.
            myUnitObject.SetExternalUnitBody(unit);
        }

        /// <summary>
        /// Löschen ein Unitobjekt
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <returns></returns>
        public bool RemoveUnitObject(IUnitObject myUnitObject)
        {
            // Matches by unique name, so a control registered under a custom key is still found.
            foreach (KeyValuePair<string, FormsControlData> keyPair in m_ObjectControl)
            {
                FormsControlData fcd = keyPair.Value;
                if (fcd.UnitObject.GetUniqueName().CompareTo(myUnitObject.GetUniqueName()) == 0)
                {
                    // Returning right after Remove keeps the enumerator from being advanced over a
                    // modified dictionary.
                    m_ObjectControl.Remove(keyPair.Key);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Löschen ein Unitobjekt
        /// </summary>
        /// <param name="nameUnitObject"></param>
        /// <returns></returns>
        public bool RemoveUnitObject(string nameUnitObject)
        {
            // An unknown name returns false and nothing changes.
            if (m_ObjectControl.ContainsKey(nameUnitObject))
            {
                m_ObjectControl.Remove(nameUnitObject);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Funktion einstellen UserValidation Event
        /// </summary>
        /// <param name="fcd"></param>
        /// <param name="myFunction"></param>
        /// <returns></returns>
        private bool SetUserValidFunction(FormsControlData fcd, UserValidation myFunction)
        {
            if (fcd != null)
            {
                if (myFunction != null)
                {
                    // The control calls Validate, which converts the value to base units before
                    // passing it on to myFunction.
                    fcd.UnitObject.SetUserValidation(Validate);
                    // Stores a delegate to myFunction rather than myFunction itself, so the result
                    // is the same as calling myFunction directly.
                    fcd.SetUserValidation(myFunction.Invoke);
                }
                else
                {
                    // Clears both the control's hook and the stored delegate, so a later edit runs
                    // no user check.
                    fcd.UnitObject.SetUserValidation((UserValidation)null);
                    fcd.SetUserValidation(null);
                }
            }
            return false;
        }

        /// <summary>
        /// Funktion einstellen UserValidation Complex Event
        /// </summary>
        /// <param name="fcd"></param>
        /// <param name="myFunction"></param>
        /// <returns></returns>
        private bool SetUserValidFunctionComplex(FormsControlData fcd, UserValidationComplex myFunction)
        {
            if (fcd != null)
            {
                if (myFunction != null)
                {
                    // The control calls ValidateComplex, which converts each item to base units
                    // first.
                    fcd.UnitObject.SetUserValidationComplex(ValidateComplex);
                    fcd.SetUserValidationComplex(myFunction.Invoke);
                }
                else
                {
                    fcd.UnitObject.SetUserValidationComplex((UserValidationComplex)null);
                    fcd.SetUserValidationComplex(null);
                }
            }
            return false;
        }
        /// <summary>
        /// Funktion einstellen UserValidation Event
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="myFunction"></param>
        /// <returns></returns>
        public bool SetUserValidFunction(IUnitObject myUnitObject, UserValidation myFunction)
        {
            // Looked up by unique name. An unregistered control gives null, and nothing happens.
            FormsControlData fcd = GetObject(myUnitObject);
            return SetUserValidFunction(fcd, myFunction);
        }

        /// <summary>
        /// Funktion einstellen UserValidation Complex Event
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="myFunction"></param>
        /// <returns></returns>
        public bool SetUserValidFunctionComplex(IUnitObject myUnitObject, UserValidationComplex myFunction)
        {
            FormsControlData fcd = GetObject(myUnitObject);
            return SetUserValidFunctionComplex(fcd, myFunction);
        }

        /// <summary>
        /// Funktion einstellen UserValidation Event
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="myFunction"></param>
        /// <returns></returns>
        public bool SetUserValidFunction(string myUnitObject, UserValidation myFunction)
        {
            // Looked up by registration key.
            FormsControlData fcd = GetObject(myUnitObject);
            return SetUserValidFunction(fcd, myFunction);
        }

        /// <summary>
        /// Funktion einstellen UserValidation Complex Event
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="myFunction"></param>
        /// <returns></returns>
        public bool SetUserValidFunctionComplex(string myUnitObject, UserValidationComplex myFunction)
        {
            FormsControlData fcd = GetObject(myUnitObject);
            return SetUserValidFunctionComplex(fcd, myFunction);
        }

        /// <summary>
        /// Implementtierung UserValidation 
        /// </summary>
        /// <param name="Value"></param>
        /// <param name="UnitObject"></param>
        /// <returns></returns>
        private bool Validate(double Value, IUnitObject UnitObject)
        {
            bool returnValue;
            // Looks the control up again on each call, so a validator replaced through
            // SetUserValidFunction takes effect at once.
            FormsControlData fcd = GetObject(UnitObject);

            if (fcd != null)
            {
                // Uses the unit name and power even when a display definition is set, so the user
                // function receives values converted with the unit's own display settings.
                double temp = ThisExtension.Units.Base(Value, fcd.nameUnit, fcd.power);
                returnValue = fcd.InvokeUserValidation(temp);
            }
            else
            {
                // A control that is no longer registered accepts any value.
                returnValue = true;
            }
            return returnValue;
        }

        /// <summary>
        /// Implementtierung UserValidation Complex
        /// </summary>
        /// <param name="Value"></param>
        /// <param name="UnitObject"></param>
        /// <returns></returns>
        private bool ValidateComplex(List<double> Value, IUnitObject UnitObject)
        {
            bool returnValue;
            FormsControlData fcd = GetObject(UnitObject);
            if (fcd != null)
            {
                // A new list is built so that the control's own list is never converted in place.
                List<double> values = new List<double>();
                foreach (double item in Value)
                {
                    double tempValue = ThisExtension.Units.Base(item, fcd.nameUnit, fcd.power);
                    values.Add(tempValue);
                }
                returnValue = fcd.InvokeUserValidationComplex(values);
            }
            else
            {
                // A control that is no longer registered accepts any list.
                returnValue = true;
            }
            return returnValue;
        }

        /// <summary>
        /// Bestimmte Value von bestimmte Unitobjekt als Double mit Namensangabe - Wert Interface
        /// </summary>
        /// <param name="nameUnitObject"></param>
        /// <returns></returns>
        public double GetDataInterface(string nameUnitObject)
        {
            return GetDataInterface(GetObject(nameUnitObject));
        }

        /// <summary>
        /// Bestimmte Value von bestimmte Unitobjekt als Double mit Objekt - Wert Interface
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <returns></returns>
        public double GetDataInterface(IUnitObject myUnitObject)
        {
            return GetDataInterface(GetObject(myUnitObject));
        }

        /// <summary>
        /// Bestimmte Value von bestimmte Unitobjekt als Double mit FormControlData - Wert interace
        /// </summary>
        /// <param name="fcd"></param>
        /// <returns></returns>
        private double GetDataInterface(FormsControlData fcd)
        {
            // 0 is returned for a missing control, an unreadable state, a NoData control or any
            // exception.
            double retVal = 0;
            try
            {
                if (fcd != null)
                {
                    IUnitObject uo = fcd.UnitObject;
                    // CS_TextChanged counts as readable, so a value typed but not yet confirmed is
                    // still returned.
                    if (uo.GetState() == EControlState.CS_OK || uo.GetState() == EControlState.CS_TextChanged)
                    {
                        if (uo.DataType != EControlType.NoData)
                        {
                            // Goes through the base value first, so a display definition is
                            // honoured before converting to the interface scale.
                            double temp = GetDataBase(fcd);
                            if (m_interfaceType == REXInterfaceType.IT_LandDeskTop)
                            {
                                // The name-based overload is used for every IT_LandDeskTop
                                // instance, including the named-context constructor.
                                retVal = ThisExtension.Units.Interface(temp, fcd.nameUnit, fcd.power, m_interfaceName);
                            }
                            else
                            {
                                retVal = ThisExtension.Units.Interface(temp, fcd.nameUnit, fcd.power, m_interfaceType);
                            }
                        }
                    }
                }
            }
            catch { }
            return retVal;
        }

        /// <summary>
        /// Bestimmte ComplexValue von bestimmte Unitobjekt als Double mit Namensangabe - Wert Interface
        /// </summary>
        /// <param name="nameUnitObject"></param>
        /// <returns></returns>
        public List<double> GetComplexDataInterface(string nameUnitObject)
        {
            return GetComplexDataInterface(GetObject(nameUnitObject));
        }

        /// <summary>
        /// Bestimmte ComplexValue von bestimmte Unitobjekt als Double mit Objekt - Wert Interface
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <returns></returns>
        public List<double> GetComplexDataInterface(IUnitObject myUnitObject)
        {
            return GetComplexDataInterface(GetObject(myUnitObject));
        }

        /// <summary>
        /// Bestimmte ComplexValue von bestimmte Unitobjekt als Double mit FormControlData - Wert interace
        /// </summary>
        /// <param name="fcd"></param>
        /// <returns></returns>
        private List<double> GetComplexDataInterface(FormsControlData fcd)
        {
            // An empty list means no data. Missing control, bad state, NoData and exceptions
            // cannot be told apart.
            List<double> retValList = new List<double>();
            try
            {
                if (fcd != null)
                {
                    IUnitObject uo = fcd.UnitObject;
                    if (uo.GetState() == EControlState.CS_OK || uo.GetState() == EControlState.CS_TextChanged)
                    {
                        if (uo.DataType != EControlType.NoData)
                        {
                            List<double> tempList = GetComplexDataBase(fcd);
                            // Items are converted one by one in order, so indices match the
                            // control's list.
                            foreach (double item in tempList)
                            {
                                if (m_interfaceType == REXInterfaceType.IT_LandDeskTop)
                                {
                                    retValList.Add(ThisExtension.Units.Interface(item, fcd.nameUnit, fcd.power, m_interfaceName));
                                }
                                else
                                {
                                    retValList.Add(ThisExtension.Units.Interface(item, fcd.nameUnit, fcd.power, m_interfaceType));
                                }
                            }
                        }
                    }
                }
            }
            catch { }
            return retValList;
        }

        /// <summary>
        /// Bestimmte ComplexValue von bestimmte Unitobjekt als Double mit Namensangabe - Wert Base
        /// </summary>
        /// <param name="nameUnitObject"></param>
        /// <returns></returns>
        public List<double> GetComplexDataBase(string nameUnitObject)
        {
            return GetComplexDataBase(GetObject(nameUnitObject));
        }

        /// <summary>
        /// Bestimmte ComplexValue von bestimmte Unitobjekt als Double mit Objekt - Wert Base
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <returns></returns>
        public List<double> GetComplexDataBase(IUnitObject myUnitObject)
        {
            return GetComplexDataBase(GetObject(myUnitObject));
        }

        /// <summary>
        /// Bestimmte ComplexValue von bestimmte Unitobjekt als Double mit FormControlData - Wert Base
        /// </summary>
        /// <param name="fcd"></param>
        /// <returns></returns>
        private List<double> GetComplexDataBase(FormsControlData fcd)
        {
            // Same rules as GetDataBase, applied per item.
            List<double> retValList = new List<double>();
            try
            {
                if (fcd != null)
                {
                    IUnitObject uo = fcd.UnitObject;
                    if (uo.GetState() == EControlState.CS_OK || uo.GetState() == EControlState.CS_TextChanged)
                    {
                        if (uo.DataType != EControlType.NoData)
                        {
                            List<double> tempList = uo.GetComplexDoubleValue();
                            foreach (double item in tempList)
                            {
                                // A display definition with a unit name takes priority over the
                                // registered unit name.
                                if (this.IsDisplayDef(fcd))
                                {
                                    retValList.Add(ThisExtension.Units.CalculateToBase(item, fcd.power, fcd.displayUnitDef.UnitDefinition));
                                }
                                else
                                {
                                    retValList.Add(ThisExtension.Units.Base(item, fcd.nameUnit, fcd.power));
                                }
                            }
                        }
                    }
                }
            }
            catch { }
            return retValList;
        }

        /// <summary>
        /// Bestimmte Value von bestimmte Unitobjekt als Double mit Namensangabe - Wert Base
        /// </summary>
        /// <param name="nameUnitObject"></param>
        /// <returns></returns>
        public double GetDataBase(string nameUnitObject)
        {
            return GetDataBase(GetObject(nameUnitObject));
        }

        /// <summary>
        /// Bestimmte Value von bestimmte Unitobjekt als Double mit Objekt - Wert Base
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <returns></returns>
        public double GetDataBase(IUnitObject myUnitObject)
        {
            return GetDataBase(GetObject(myUnitObject));
        }

        /// <summary>
        /// Bestimmte Value von bestimmte Unitobjekt als Double mit FormControlData - Wert Base
        /// </summary>
        /// <param name="fcd"></param>
        /// <returns></returns>
        private double GetDataBase(FormsControlData fcd)
        {
            // Any exception from reading or converting is swallowed and gives 0.
            try
            {
                if (fcd != null)
                {
                    IUnitObject uo = fcd.UnitObject;
                    if (uo.GetState() == EControlState.CS_OK || uo.GetState() == EControlState.CS_TextChanged)
                    {
                        if (uo.DataType != EControlType.NoData)
                        {
                            // A display definition that has a non-empty UnitDefinition converts
                            // through that unit. Otherwise the registered unit name and power are
                            // used.
                            return IsDisplayDef(fcd) ?
                               ThisExtension.Units.CalculateToBase(uo.GetValue(), fcd.power, fcd.displayUnitDef.UnitDefinition) :
                               ThisExtension.Units.Base(uo.GetValue(), fcd.nameUnit, fcd.power);
                        }
                    }
                }
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// Bestimmte Value von bestimmte Unitobjekt als Double mit Namensangabe - Wert Display
        /// </summary>
        /// <param name="nameUnitObject"></param>
        /// <returns></returns>
        public double GetDataDisplay(string nameUnitObject)
        {
            return GetDataDisplay(GetObject(nameUnitObject));
        }

        /// <summary>
        /// Bestimmte Value von bestimmte Unitobjekt als Double mit Objekt - Wert Display
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <returns></returns>
        public double GetDataDisplay(IUnitObject myUnitObject)
        {
            return GetDataDisplay(GetObject(myUnitObject));
        }

        /// <summary>
        /// Bestimmte Value von bestimmte Unitobjekt als Double mit FormControlData - Wert Display
        /// </summary>
        /// <param name="fcd"></param>
        /// <returns></returns>
        private double GetDataDisplay(FormsControlData fcd)
        {
            try
            {
                if (fcd != null)
                {
                    IUnitObject uo = fcd.UnitObject;
                    if (uo.GetState() == EControlState.CS_OK || uo.GetState() == EControlState.CS_TextChanged)
                    {
                        if (uo.DataType != EControlType.NoData)
                        {
                            // Raw control value with no conversion. The state and type checks are
                            // the same as on the converting getters.
                            return uo.GetValue();
                        }
                    }
                }
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// Bestimmte ComplexValue von bestimmte Unitobjekt als Double mit Namensangabe - Wert Display
        /// </summary>
        /// <param name="nameUnitObject"></param>
        /// <returns></returns>
        public List<double> GetComplexDataDisplay(string nameUnitObject)
        {
            return GetComplexDataDisplay(GetObject(nameUnitObject));
        }

        /// <summary>
        /// Bestimmte ComplexValue von bestimmte Unitobjekt als Double mit Objekt - Wert Display
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <returns></returns>
        public List<double> GetComplexDataDisplay(IUnitObject myUnitObject)
        {
            return GetComplexDataDisplay(GetObject(myUnitObject));
        }

        /// <summary>
        /// Bestimmte ComplexValue von bestimmte Unitobjekt als Double mit FormControlData - Wert Display
        /// </summary>
        /// <param name="fcd"></param>
        /// <returns></returns>
        private List<double> GetComplexDataDisplay(FormsControlData fcd)
        {
            try
            {
                if (fcd != null)
                {
                    IUnitObject uo = fcd.UnitObject;
                    if (uo.GetState() == EControlState.CS_OK || uo.GetState() == EControlState.CS_TextChanged)
                    {
                        if (uo.DataType != EControlType.NoData)
                        {
                            // Returns the control's own list. Changes made to it by the caller are
                            // not converted.
                            return uo.GetComplexDoubleValue();
                        }
                    }
                }
            }
            catch { }
            return new List<double>();
        }

        /// <summary>
        /// Bestimmte Text von bestimmte Unitobjekt als String mit Namensangabe - Wert Interface
        /// </summary>
        /// <param name="nameUnitObject"></param>
        /// <returns></returns>
        public string GetDataText(string nameUnitObject)
        {
            return GetDataText(GetObject(nameUnitObject));
        }

        /// <summary>
        /// Bestimmte Text von bestimmte Unitobjekt als String mit Objekt - Wert Interface
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <returns></returns>
        public string GetDataText(IUnitObject myUnitObject)
        {
            return GetDataText(GetObject(myUnitObject));
        }

        /// <summary>
        /// Bestimmte Text von bestimmte Unitobjekt als String mit FormControlData - Wert Interface
        /// </summary>
        /// <param name="fcd"></param>
        /// <returns></returns>
        private string GetDataText(FormsControlData fcd)
        {
            // Returns the raw text, whatever the state. An unknown name or control gives "".
            return fcd != null ? fcd.UnitObject.Text : "";
        }

        /// <summary>
        /// Funktion wie einstellen ein Double Wert für Unitobjekt Interface Wert mit Namensangabe
        /// </summary>
        /// <param name="nameUnitObject"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public bool SetDataInterface(string nameUnitObject, double Value)
        {
            return SetDataInterface(GetObject(nameUnitObject), Value);
        }

        /// <summary>
        /// Funktion wie einstellen ein Double Wert für Unitobjekt Interface Wert mit Objekt
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public bool SetDataInterface(IUnitObject myUnitObject, double Value)
        {
            return SetDataInterface(GetObject(myUnitObject), Value);
        }

        /// <summary>
        /// Funktion wie einstellen ein Double Wert für Unitobjekt Interface Wert mit FormControlData
        /// </summary>
        /// <param name="fcd"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        private bool SetDataInterface(FormsControlData fcd, double Value)
        {
            if (fcd != null)
            {
                IUnitObject uo = fcd.UnitObject;

                // NoData controls, such as plain text or PT_Display units, refuse numeric values
                // and return false.
                if (uo.DataType != EControlType.NoData)
                {
                    // Suppresses the Ok and Error events while the value is written.
                    m_ObjectInit = true;
                    if (m_interfaceType == REXInterfaceType.IT_LandDeskTop)
                    {
                        // Interface to base first, and SetDataBase then converts base to display,
                        // so the display definition applies.
                        Value = ThisExtension.Units.Base(Value, fcd.nameUnit, fcd.power, m_interfaceName);
                    }
                    else
                    {
                        Value = ThisExtension.Units.Base(Value, fcd.nameUnit, fcd.power, m_interfaceType);
                    }
                    SetDataBase(fcd, Value);
                    // SetDataBase has already cleared the flag. Clearing it again keeps the same
                    // end state.
                    m_ObjectInit = false;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Funktion wie Validate Data Wert für Unitobjekt Interface Wert mit Namensangabe
        /// </summary>
        /// <param name="nameUnitObject"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public bool ValidateDataInterface(string nameUnitObject, double Value)
        {
            return ValidateDataInterface(GetObject(nameUnitObject), Value);
        }

        /// <summary>
        /// Funktion wie Validate Data Wert für Unitobjekt Interface Wert mit Objekt
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public bool ValidateDataInterface(IUnitObject myUnitObject, double Value)
        {
            return ValidateDataInterface(GetObject(myUnitObject), Value);
        }

        /// <summary>
        /// Funktion wie Validate Data Wert für Unitobjekt Interface Wert mit FormControlData
        /// </summary>
        /// <param name="fcd"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        private bool ValidateDataInterface(FormsControlData fcd, double Value)
        {
            if (fcd != null)
            {
                // Validation needs IUnitObject2. Controls that only implement IUnitObject always
                // report false.
                IUnitObject2 uo = fcd.UnitObject as IUnitObject2;
                if (uo == null)
                {
                    return false;
                }
                if (uo.DataType != EControlType.NoData)
                {
                    if (m_interfaceType == REXInterfaceType.IT_LandDeskTop)
                    {
                        Value = ThisExtension.Units.Base(Value, fcd.nameUnit, fcd.power, m_interfaceName);
                    }
                    else
                    {
                        Value = ThisExtension.Units.Base(Value, fcd.nameUnit, fcd.power, m_interfaceType);
                    }
                    // Checks the value without writing it into the control.
                    return ValidateDataBase(fcd, Value);
                }
            }
            return false;
        }

        /// <summary>
        /// Funktion wie einstellen ein Double Wert für Unitobjekt Interface Wert mit Namensangabe
        /// </summary>
        /// <param name="nameUnitObject"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public bool SetComplexDataInterface(string nameUnitObject, List<double> Value)
        {
            return SetComplexDataInterface(GetObject(nameUnitObject), Value);
        }

        /// <summary>
        /// Funktion wie einstellen ein Double Wert für Unitobjekt Interface Wert mit Objekt
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public bool SetComplexDataInterface(IUnitObject myUnitObject, List<double> Value)
        {
            return SetComplexDataInterface(GetObject(myUnitObject), Value);
        }

        /// <summary>
        /// Funktion wie einstellen ein Double Wert für Unitobjekt Interface Wert mit FormControlData
        /// </summary>
        /// <param name="fcd"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        private bool SetComplexDataInterface(FormsControlData fcd, List<double> Value)
        {
            if (fcd != null)
            {
                IUnitObject uo = fcd.UnitObject;
                if (uo.DataType != EControlType.NoData)
                {
                    m_ObjectInit = true;
                    List<double> ValueNew = new List<double>();
                    // Each item is converted in list order, and an empty list writes an empty list
                    // to the control.
                    foreach (double item in Value)
                    {
                        double tempValue = item;
                        if (m_interfaceType == REXInterfaceType.IT_LandDeskTop)
                        {
                            tempValue = ThisExtension.Units.Base(tempValue, fcd.nameUnit, fcd.power, m_interfaceName);
                        }
                        else
                        {
                            tempValue = ThisExtension.Units.Base(tempValue, fcd.nameUnit, fcd.power, m_interfaceType);
                        }
                        ValueNew.Add(tempValue);
                    }
                    // Converted to base here. SetComplexDataBase then converts from base to
                    // display.
                    SetComplexDataBase(fcd, ValueNew);
                    m_ObjectInit = false;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Funktion wie einstellen ein Double Wert für Unitobjekt Base Wert mit Namensangabe
        /// </summary>
        /// <param name="nameUnitObject"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public bool SetComplexDataBase(string nameUnitObject, List<double> Value)
        {
            return SetComplexDataBase(GetObject(nameUnitObject), Value);
        }

        /// <summary>
        /// Funktion wie einstellen ein Double Wert für Unitobjekt Base Wert mit Objekt
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public bool SetComplexDataBase(IUnitObject myUnitObject, List<double> Value)
        {
            return SetComplexDataBase(GetObject(myUnitObject), Value);
        }

        /// <summary>
        /// Funktion wie einstellen ein Double Wert für Unitobjekt Base Wert mit FormControlData
        /// </summary>
        /// <param name="fcd"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        private bool SetComplexDataBase(FormsControlData fcd, List<double> Value)
        {
            if (fcd != null)
            {
                IUnitObject uo = fcd.UnitObject;
                if (uo.DataType != EControlType.NoData)
                {
                    m_ObjectInit = true;
                    List<double> ValueNew = new List<double>();
                    foreach (double item in Value)
                    {
                        double tempValue = item;
                        // Uses the display definition's unit when one is set, the same choice
                        // GetComplexDataBase makes in the opposite direction.
                        if (this.IsDisplayDef(fcd))
                        {
                            tempValue = ThisExtension.Units.CalculateFromBase(tempValue, fcd.power, fcd.displayUnitDef.UnitDefinition);
                        }
                        else
                        {
                            tempValue = ThisExtension.Units.Display(tempValue, fcd.nameUnit, fcd.power);
                        }
                        ValueNew.Add(tempValue);

                    }
                    // The whole list is written in one call, so TextChanged fires under the guard.
                    uo.SetComplexValue(ValueNew);
                    m_ObjectInit = false;
                    return true;
                }

            }

            return false;
        }

        /// <summary>
        /// Funktion wie einstellen ein Double Wert für Unitobjekt Base Wert mit Namensangabe
        /// </summary>
        /// <param name="nameUnitObject"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public bool SetDataBase(string nameUnitObject, double Value)
        {
            return SetDataBase(GetObject(nameUnitObject), Value);
        }

        /// <summary>
        /// Funktion wie einstellen ein Double Wert für Unitobjekt Base Wert mit Objekt
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public bool SetDataBase(IUnitObject myUnitObject, double Value)
        {
            return SetDataBase(GetObject(myUnitObject), Value);
        }

        /// <summary>
        /// Funktion wie einstellen ein Double Wert für Unitobjekt Base Wert mit FormControlData
        /// </summary>
        /// <param name="fcd"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        private bool SetDataBase(FormsControlData fcd, double Value)
        {
            if (fcd != null)
            {
                IUnitObject uo = fcd.UnitObject;
                if (uo.DataType != EControlType.NoData)
                {
                    m_ObjectInit = true;
                    // Mirrors GetDataBase. A value set here and read back returns the same base
                    // value apart from rounding.
                    if (IsDisplayDef(fcd))
                    {
                        uo.SetValue(ThisExtension.Units.CalculateFromBase(Value, fcd.power, fcd.displayUnitDef.UnitDefinition));
                    }
                    else
                    {
                        uo.SetValue(ThisExtension.Units.Display(Value, fcd.nameUnit, fcd.power));
                    }
                    m_ObjectInit = false;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Funktion wie Validate Data Wert für Unitobjekt Base Wert mit Namensangabe
        /// </summary>
        /// <param name="nameUnitObject"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public bool ValidateDataBase(string nameUnitObject, double Value)
        {
            return ValidateDataBase(GetObject(nameUnitObject), Value);
        }

        /// <summary>
        /// Funktion wie Validate Data Wert für Unitobjekt Base Wert mit Objekt
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public bool ValidateDataBase(IUnitObject myUnitObject, double Value)
        {
            return ValidateDataBase(GetObject(myUnitObject), Value);
        }

        /// <summary>
        /// Funktion wie Validate Data Wert für Unitobjekt Base Wert
        /// </summary>
        /// <param name="fcd"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        private bool ValidateDataBase(FormsControlData fcd, double Value)
        {
            if (fcd != null)
            {
                // Validation needs IUnitObject2. A control that only implements IUnitObject gives
                // false.
                IUnitObject2 uo = fcd.UnitObject as IUnitObject2;
                if (uo == null)
                {
                    return false;
                }
                if (uo.DataType != EControlType.NoData)
                {
                    if (IsDisplayDef(fcd))
                    {
                        // The value is converted to the display scale first, because the control
                        // checks values in display units.
                        return uo.ValidateValue(ThisExtension.Units.CalculateFromBase(Value, fcd.power, fcd.displayUnitDef.UnitDefinition));
                    }
                    else
                    {
                        return uo.ValidateValue(ThisExtension.Units.Display(Value, fcd.nameUnit, fcd.power));
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Funktion wie einstellen ein Double Wert für Unitobjekt Display Wert mit Namensangabe
        /// </summary>
        /// <param name="nameUnitObject"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public bool SetDataDisplay(string nameUnitObject, double Value)
        {
            return SetDataDisplay(GetObject(nameUnitObject), Value);
        }

        /// <summary>
        /// Funktion wie einstellen ein Double Wert für Unitobjekt Display Wert mit Objekt
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public bool SetDataDisplay(IUnitObject myUnitObject, double Value)
        {
            return SetDataDisplay(GetObject(myUnitObject), Value);
        }

        /// <summary>
        /// Funktion wie einstellen ein Double Wert für Unitobjekt Display Wert mit FormControlData
        /// </summary>
        /// <param name="fcd"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        private bool SetDataDisplay(FormsControlData fcd, double Value)
        {
            if (fcd != null)
            {
                IUnitObject uo = fcd.UnitObject;
                if (uo.DataType != EControlType.NoData)
                {
                    m_ObjectInit = true;
                    // Written as given. The caller must already supply display-scale units.
                    uo.SetValue(Value);
                    m_ObjectInit = false;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Funktion wie Validate Data Wert für Unitobjekt Display Wert mit Namensangabe
        /// </summary>
        /// <param name="nameUnitObject"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public bool ValidateDataDisplay(string nameUnitObject, double Value)
        {
            return ValidateDataDisplay(GetObject(nameUnitObject), Value);
        }

        /// <summary>
        /// Funktion wie Validate Data Wert für Unitobjekt Display Wert mit Objekt
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public bool ValidateDataDisplay(IUnitObject myUnitObject, double Value)
        {
            return ValidateDataDisplay(GetObject(myUnitObject), Value);
        }

        /// <summary>
        /// Funktion wie Validate Data Wert für Unitobjekt Display Wert
        /// </summary>
        /// <param name="fcd"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        private bool ValidateDataDisplay(FormsControlData fcd, double Value)
        {
            if (fcd != null)
            {
                IUnitObject2 uo = fcd.UnitObject as IUnitObject2;
                if (uo == null)
                {
                    return false;
                }
                if (uo.DataType != EControlType.NoData)
                {
                    // Checked in display units exactly as given.
                    return uo.ValidateValue(Value);
                }
            }
            return false;
        }

        /// <summary>
        /// Funktion wie einstellen ein Double Wert für Unitobjekt Display Wert mit Namensangabe
        /// </summary>
        /// <param name="nameUnitObject"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public bool SetComplexDataDisplay(string nameUnitObject, List<double> Value)
        {
            return SetComplexDataDisplay(GetObject(nameUnitObject), Value);
        }

        /// <summary>
        /// Funktion wie einstellen ein Double Wert für Unitobjekt Display Wert mit Objekt
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public bool SetComplexDataDisplay(IUnitObject myUnitObject, List<double> Value)
        {
            return SetComplexDataDisplay(GetObject(myUnitObject), Value);
        }

        /// <summary>
        /// Funktion wie einstellen ein Double Wert für Unitobjekt Display Wert mit FormControlData
        /// </summary>
        /// <param name="fcd"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        private bool SetComplexDataDisplay(FormsControlData fcd, List<double> Value)
        {
            if (fcd != null)
            {
                IUnitObject uo = fcd.UnitObject;
                if (uo.DataType != EControlType.NoData)
                {
                    m_ObjectInit = true;
                    // Written as given, without conversion.
                    uo.SetComplexValue(Value);
                    m_ObjectInit = false;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Funktion wie einstellen ein String Wert für Unitobjekt Wert mit Namensangabe
        /// </summary>
        /// <param name="nameUnitObject"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public string SetDataText(string nameUnitObject, string Value)
        {
            return SetDataText(GetObject(nameUnitObject), Value);
        }

        /// <summary>
        /// Funktion wie einstellen ein String Wert für Unitobjekt Wert mit Objekt
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public string SetDataText(IUnitObject myUnitObject, string Value)
        {
            return SetDataText(GetObject(myUnitObject), Value);
        }

        /// <summary>
        /// Funktion wie einstellen ein String Wert für Unitobjekt Wert mit FormControlData
        /// </summary>
        /// <param name="fcd"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        private string SetDataText(FormsControlData fcd, string Value)
        {
            if (fcd != null)
            {
                // Text is written directly, without the event guard, so this change raises the Ok
                // or Error event. Always returns "".
                fcd.UnitObject.SetValue(Value);
            }
            return "";
        }

        /// <summary>
        /// Funktion wie einstellen ein bool Value und double Wert für Unitobjekt Interface Max Wert mit Namensangabe
        /// </summary>
        /// <param name="nameUnitObject"></param>
        /// <param name="CheckVal"></param>
        /// <param name="baseVal"></param>
        /// <returns></returns>
        public bool SetInterfaceMaxValue(string nameUnitObject, bool CheckVal, double baseVal)
        {
            return SetInterfaceMaxValue(GetObject(nameUnitObject), CheckVal, baseVal);
        }

        /// <summary>
        /// Funktion wie einstellen ein bool Value und double Wert für Unitobjekt Interface Max Wert mit Objekt
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="CheckVal"></param>
        /// <param name="baseVal"></param>
        /// <returns></returns>
        public bool SetInterfaceMaxValue(IUnitObject myUnitObject, bool CheckVal, double baseVal)
        {
            return SetInterfaceMaxValue(GetObject(myUnitObject), CheckVal, baseVal);
        }

        /// <summary>
        /// Funktion wie einstellen ein bool Value und double Wert für Unitobjekt Interface Max Wert mit FormControlData
        /// </summary>
        /// <param name="fcd"></param>
        /// <param name="CheckVal"></param>
        /// <param name="baseVal"></param>
        /// <returns></returns>
        private bool SetInterfaceMaxValue(FormsControlData fcd, bool CheckVal, double baseVal)
        {
            if (fcd != null)
            {
                // Guard flag set while the range changes, in case the control re-validates and
                // raises TextChanged.
                m_ObjectInit = true;
                // The check flag is applied even when the limit value does not change.
                fcd.UnitObject.RangeMaxCheck = CheckVal;
                if (m_interfaceType == REXInterfaceType.IT_LandDeskTop)
                {
                    // I2D converts from interface straight to display units, because the control
                    // compares ranges in display units.
                    fcd.UnitObject.RangeMax = ThisExtension.Units.I2D(baseVal, fcd.nameUnit, fcd.power, m_interfaceName);
                }
                else
                {
                    fcd.UnitObject.RangeMax = ThisExtension.Units.I2D(baseVal, fcd.nameUnit, fcd.power, m_interfaceType);
                }
                m_ObjectInit = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Funktion wie einstellen ein bool Value und double Wert für Unitobjekt Base Max Wert mit Namensangabe
        /// </summary>
        /// <param name="nameUnitObject"></param>
        /// <param name="CheckVal"></param>
        /// <param name="baseVal"></param>
        /// <returns></returns>
        public bool SetBaseMaxValue(string nameUnitObject, bool CheckVal, double baseVal)
        {
            return SetBaseMaxValue(GetObject(nameUnitObject), CheckVal, baseVal);
        }

        /// <summary>
        /// Funktion wie einstellen ein bool Value und double Wert für Unitobjekt Base Max Wert mit Objekt
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="CheckVal"></param>
        /// <param name="baseVal"></param>
        /// <returns></returns>
        public bool SetBaseMaxValue(IUnitObject myUnitObject, bool CheckVal, double baseVal)
        {
            return SetBaseMaxValue(GetObject(myUnitObject), CheckVal, baseVal);
        }

        /// <summary>
        /// Funktion wie einstellen ein bool Value und double Wert für Unitobjekt Base Max Wert mit FormControlData
        /// </summary>
        /// <param name="fcd"></param>
        /// <param name="CheckVal"></param>
        /// <param name="baseVal"></param>
        /// <returns></returns>
        private bool SetBaseMaxValue(FormsControlData fcd, bool CheckVal, double baseVal)
        {
            if (fcd != null)
            {
                m_ObjectInit = true;
                fcd.UnitObject.RangeMaxCheck = CheckVal;
                // Converts from base with the registered unit name and power. A display definition
                // is not used for ranges.
                fcd.UnitObject.RangeMax = ThisExtension.Units.Display(baseVal, fcd.nameUnit, fcd.power);
                m_ObjectInit = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Funktion wie einstellen ein bool Value und double Wert für Unitobjekt Interface Min Wert mit Namensangabe
        /// </summary>
        /// <param name="nameUnitObject"></param>
        /// <param name="CheckVal"></param>
        /// <param name="baseVal"></param>
        /// <returns></returns>
        public bool SetInterfaceMinValue(string nameUnitObject, bool CheckVal, double baseVal)
        {
            return SetInterfaceMinValue(GetObject(nameUnitObject), CheckVal, baseVal);
        }

        /// <summary>
        /// Funktion wie einstellen ein bool Value und double Wert für Unitobjekt Interface Min Wert mit Objekt
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="CheckVal"></param>
        /// <param name="baseVal"></param>
        /// <returns></returns>
        public bool SetInterfaceMinValue(IUnitObject myUnitObject, bool CheckVal, double baseVal)
        {
            return SetInterfaceMinValue(GetObject(myUnitObject), CheckVal, baseVal);
        }

        /// <summary>
        /// Funktion wie einstellen ein bool Value und double Wert für Unitobjekt Interface Min Wert mit FormControlData
        /// </summary>
        /// <param name="fcd"></param>
        /// <param name="CheckVal"></param>
        /// <param name="baseVal"></param>
        /// <returns></returns>
        private bool SetInterfaceMinValue(FormsControlData fcd, bool CheckVal, double baseVal)
        {
            if (fcd != null)
            {
                m_ObjectInit = true;
                fcd.UnitObject.RangeMinCheck = CheckVal;
                if (m_interfaceType == REXInterfaceType.IT_LandDeskTop)
                {
                    // Same conversion path as SetInterfaceMaxValue, for the lower limit.
                    fcd.UnitObject.RangeMin = ThisExtension.Units.I2D(baseVal, fcd.nameUnit, fcd.power, m_interfaceName);
                }
                else
                {
                    fcd.UnitObject.RangeMin = ThisExtension.Units.I2D(baseVal, fcd.nameUnit, fcd.power, m_interfaceType);
                }
                m_ObjectInit = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Funktion wie einstellen ein bool Value und double Wert für Unitobjekt Base Min Wert mit Namensangabe
        /// </summary>
        /// <param name="nameUnitObject"></param>
        /// <param name="CheckVal"></param>
        /// <param name="baseVal"></param>
        /// <returns></returns>
        public bool SetBaseMinValue(string nameUnitObject, bool CheckVal, double baseVal)
        {
            return SetBaseMinValue(GetObject(nameUnitObject), CheckVal, baseVal);
        }

        /// <summary>
        /// Funktion wie einstellen ein bool Value und double Wert für Unitobjekt Base Min Wert mit Objekt
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="CheckVal"></param>
        /// <param name="baseVal"></param>
        /// <returns></returns>
        public bool SetBaseMinValue(IUnitObject myUnitObject, bool CheckVal, double baseVal)
        {
            return SetBaseMinValue(GetObject(myUnitObject), CheckVal, baseVal);
        }

        /// <summary>
        /// Funktion wie einstellen ein bool Value und double Wert für Unitobjekt Base Min Wert mit FormControlData
        /// </summary>
        /// <param name="fcd"></param>
        /// <param name="CheckVal"></param>
        /// <param name="baseVal"></param>
        /// <returns></returns>
        private bool SetBaseMinValue(FormsControlData fcd, bool CheckVal, double baseVal)
        {
            if (fcd != null)
            {
                m_ObjectInit = true;
                fcd.UnitObject.RangeMinCheck = CheckVal;
                // Base to display, like SetBaseMaxValue. The display definition is ignored here as
                // well.
                fcd.UnitObject.RangeMin = ThisExtension.Units.Display(baseVal, fcd.nameUnit, fcd.power);
                m_ObjectInit = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Funktion soll aktiviert werden nach Änderung der Einheiten
        /// </summary>
        public void AfterParamsChange()
        {
            // Call only after BeforeParamsChange. It restores the values and ranges saved there,
            // and without that call they are 0 or stale.
            foreach (FormsControlData fcd in m_ObjectControl.Values)
            {
                AfterParamsChange(fcd);
            }
        }

        /// <summary>
        /// Funktion einstellen ein Unitobjekt mit Displaydef Angabe
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="displayDef"></param>
        private void SetUnitObject(IUnitObject myUnitObject, DisplayDefinition displayDef)
        {
            // Reset runs first, so settings from an earlier unit do not carry over before the new
            // type and format are applied.
            myUnitObject.Reset();
            EControlType ControlPar = EControlType.NoData;
            // Maps the display type to the control's data type. Any type not listed stays NoData.
            if (displayDef.DisplayType == REXUnitsDisplayTypes.PT_FT_IN)
            {
                ControlPar = EControlType.Float_Data;
            }
            else if (displayDef.DisplayType == REXUnitsDisplayTypes.PT_Fract)
            {
                ControlPar = EControlType.Fraction_Data;
            }
            else if (displayDef.DisplayType == REXUnitsDisplayTypes.PT_DMS)
            {
                ControlPar = EControlType.DMS_Data;
            }
            else if (displayDef.DisplayType == REXUnitsDisplayTypes.PT_Display)
            {
                ControlPar = EControlType.NoData;
            }

            //Neu von REX Control ist DisplayPower immer <= 1 - standalone nur bei bestimmte Powerangaben
            if ((displayDef.DisplayType == REXUnitsDisplayTypes.PT_FT_IN) || (displayDef.Power > 1))
            {
                ControlPar = EControlType.Float_Data;
            }

            // A NoData type makes every numeric getter return 0 and every numeric setter return
            // false for this control.
            myUnitObject.DataType = ControlPar;

            if (string.IsNullOrEmpty(displayDef.Separator))
            {
                myUnitObject.Separator = displayDef.Separator;
            }
            else
            {
                myUnitObject.Separator = displayDef.Separator;
            }
            myUnitObject.EngineeringFormat = displayDef.EngineeringFormat;
            // RoundingIncrement has already been scaled for the power in ReadFromCategory.
            myUnitObject.RoundingIncrement = displayDef.RoundingIncrement;

            myUnitObject.UnitSymbol = displayDef.UnitSymbol;
        }

        /// <summary>
        /// Unitobjekt Setzen mit Unitname und Power
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <param name="UnitName"></param>
        /// <param name="Power"></param>
        private void SetUnitObject(IUnitObject myUnitObject, string UnitName, double Power)
        {
            // Reads the current unit settings, so this picks up a changed system or precision
            // after a unit change.
            DisplayDefinition displayDef = new DisplayDefinition(ThisExtension.Units, UnitName, Power);
            SetUnitObject(myUnitObject, displayDef);
        }

        /// <summary>
        /// Funktion wie speichert alle Unit Value und Unit Settings um nach Einheitenänderungen neue Eigenschaften ändern
        /// </summary>
        /// <param name="fcd"></param>
        /// <returns></returns>
        private bool AfterParamsChange(FormsControlData fcd)
        {
            IUnitObject uObject = fcd.UnitObject;
            if (uObject != null)
            {
                // Range check flags are taken before SetUnitObject, whose Reset could clear them.
                bool tempRangeMaxCheck = fcd.UnitObject.RangeMaxCheck;
                bool tempRangeMinCheck = fcd.UnitObject.RangeMinCheck;

                // Rebuilt from the unit name and power. A display definition given at registration
                // is replaced by the unit's own settings here.
                this.SetUnitObject(uObject, fcd.nameUnit, fcd.power);
                // fcd.max and fcd.min were saved in base units, and are converted here to the new
                // display units.
                this.SetBaseMaxValue(fcd, tempRangeMaxCheck, fcd.max);
                this.SetBaseMinValue(fcd, tempRangeMinCheck, fcd.min);
                // The value is written last, so it is checked against the new ranges.
                if (uObject.Complex)
                {
                    // Passing the control, not fcd, looks the registration up again by unique
                    // name.
                    this.SetComplexDataBase(uObject, fcd.val_list);
                }
                else
                {
                    this.SetDataBase(uObject, fcd.val);
                }
            }
            // The result is not used by the public AfterParamsChange.
            return false;
        }

        /// <summary>
        /// Funktion soll aktiviert werden vor Änderung der Einheiten
        /// </summary>
        public void BeforeParamsChange()
        {
            // Must run while the old unit settings are still active, because reading base values
            // depends on them.
            foreach (FormsControlData fcd in m_ObjectControl.Values)
            {
                this.BeforeParamsChange(fcd);
            }
        }

        /// <summary>
        /// Funktion wie speichert alle Unit Value und Unit Settings vor Einheitenänderungen
        /// </summary>
        /// <param name="fcd"></param>
        /// <returns></returns>
        private bool BeforeParamsChange(FormsControlData fcd)
        {
            IUnitObject uObject = fcd.UnitObject;
            if (uObject != null)
            {
                if (uObject.Complex)
                {
                    // Saved in base units, so the value survives a change of display unit. A
                    // control in an unreadable state saves 0 or an empty list.
                    fcd.val_list = this.GetComplexDataBase(uObject);
                }
                else
                {
                    fcd.val = GetDataBase(uObject);
                }

                // Limits are saved in base units whether or not their range check is on.
                fcd.min = ThisExtension.Units.Base(uObject.RangeMin, fcd.nameUnit, fcd.power);
                fcd.max = ThisExtension.Units.Base(uObject.RangeMax, fcd.nameUnit, fcd.power);
                return true;
            }
            return false;
        }

        #region REX Text Changed Event
        /// <summary>
        /// Beim Ändern das UnitObjekt soll diese Form informiert werden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UnitObject_TextChanged(object sender, EventArgs e)
        {
            // Skips changes made by this class's own setters. The flag is then cleared on exit in
            // either case.
            if (!m_ObjectInit)
            {
                m_ObjectInit = true;
                IUnitObject unitObject = (IUnitObject)sender;
                // CS_TextChanged counts as valid, the same as in the getters.
                if ((unitObject.GetState() != EControlState.CS_OK) && (unitObject.GetState() != EControlState.CS_TextChanged))
                {
                    if (this.ControlUnitObjectError != null)
                    {
                        this.ControlUnitObjectError(unitObject);
                    }
                }
                else if (this.ControlUnitObjectOk != null)
                {
                    this.ControlUnitObjectOk(unitObject);
                }
            }
            m_ObjectInit = false;
        }
        #endregion REX Text Changed Event

        #region REX Enable Changed Event
        /// <summary>
        /// Funktion aktiviert bei einstellen auf IsEnabled von bestimmte Unit Control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UnitObject_EnableChange(object sender, EventArgs e)
        {

        }
        #endregion REX Enable Changed Event


        #region REX Lost Focus Event
        /// <summary>
        /// Beim Verlieren des Fokus das UnitObjekt soll diese Form informiert werden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UnitObject_LostFocus(object sender, EventArgs e)
        {
            // The sender is cast directly. These handlers are attached only to IUnitObject
            // instances in AddUnitObject.
            IUnitObject unitObject = (IUnitObject)sender;
            if (ControlUnitObjectLostFocus != null)
            {
                this.ControlUnitObjectLostFocus(unitObject);
            }
        }
        #endregion REX Lost Focus Event


        /// <summary>
        /// Funktion wie bestimmte die definierte Einstellungen mit variable Name char
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private FormsControlData GetObject(string name)
        {
            FormsControlData returnValue = null;
            // An unknown or duplicate-free miss gives null, and every caller treats null as "not
            // registered".
            if (m_ObjectControl.TryGetValue(name, out returnValue))
            {
                return returnValue;
            }

            return returnValue;
        }

        /// <summary>
        /// Funktion wie bestimmte die definierte Einstellungen mit Unit Control Object
        /// </summary>
        /// <param name="myUnitObject"></param>
        /// <returns></returns>
        private FormsControlData GetObject(IUnitObject myUnitObject)
        {
            // Linear scan by unique name, so a control registered under a custom key is still
            // found. The first match is returned.
            foreach (KeyValuePair<string, FormsControlData> keyPair in m_ObjectControl)
            {
                FormsControlData fcd = keyPair.Value;
                if (fcd.UnitObject.GetUniqueName().CompareTo(myUnitObject.GetUniqueName()) == 0)
                {
                    return fcd;
                }
            }
            return null;
        }

        /// <summary>
        /// Splits a Tag such as "UC_Length 2" into unit "UC_Length" and power 2. The unit is the
        /// text before the first space, comma or dot. A separator in the first position gives unit
        /// "". With no separator the whole text is the unit and power stays 1.
        /// </summary>
        private void GetUnitandPowerformString(object str, out string unit, out int power)
        {
            int i = 0;
            unit = "";
            power = 1;
            if (str != null)
            {
                string temp = str.ToString();

                unit = temp;

                //find separator
                for (i = 0; i < temp.ToString().Length; i++)
                {
                    string t = temp.Substring(i, 1);
                    if (t == " ")
                    {
                        if (i >= 1)
                        {
                            unit = temp.Substring(0, i);
                        }
                        else
                        {
                            unit = "";
                        }
                        break;
                    }

                    if (t == ",")
                    {
                        if (i >= 1)
                        {
                            unit = temp.Substring(0, i);
                        }
                        else
                        {
                            unit = "";
                        }
                        break;
                    }

                    if (t == ".")
                    {
                        if (i >= 1)
                        {
                            unit = temp.Substring(0, i);
                        }
                        else
                        {
                            unit = "";
                        }
                        break;
                    }
                }

                //find power factor
                for (int j = i + 1; j < temp.Length; j++)
                {
                    if (Int32.TryParse(temp.Substring(j, 1), out power))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Funktion zeigt ob DisplayDef in UnitObjekt vorhanden   
        /// </summary>
        /// <param name="fcd"></param>
        /// <returns></returns>
        private bool IsDisplayDef(FormsControlData fcd)
        {
            // A definition with an empty UnitDefinition is treated as absent, and conversions then
            // use the registered unit name and power.
            return fcd.displayUnitDef != null && !string.IsNullOrEmpty(fcd.displayUnitDef.UnitDefinition);
        }
    }
}
