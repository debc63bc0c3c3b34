using Autodesk.REX.Framework;
using RobotOM;
using System;
using System.Collections.Generic;

namespace REX.Common.Robot.Units
{
    /// <summary>
    /// Copies the unit settings of the open Robot project into the REX unit categories. The copying
    /// happens inside a category event that fires while SetCategories runs.
    /// </summary>
    internal class REXUnitsControl : REXExtensionObject
    {
        /// <summary>
        /// Holds the project only for the duration of SetCategories. The handler returns at once
        /// when this is null, so category events raised at any other time change nothing.
        /// </summary>
        RobotProject TempPrj;
        public REXUnitsControl(REXExtension Ext)
            : base(Ext)
        {

        }

        /// <summary>
        /// Returns false, leaving the categories untouched, when there is no Robot application or
        /// no open project.
        /// </summary>
        public bool Setup()
        {
            RobotApplication robotApp = ThisExtension.Robot.RobotApplication as RobotApplication;
            if (robotApp == null)
                return false;

            RobotProject prj = robotApp.Project;
            if (prj == null)
                return false;

            return SetREXCategories(prj);
        }

        public void Update()
        {
            Setup();
        }

        private bool SetREXCategories(RobotProject Prj)
        {
            // Must be assigned before SetCategories, because the handler reads it during that
            // call.
            TempPrj = Prj;

            // !!! Pay attention!!! 
            //If you have handler you need to subscribe and than unsubscribe it
            // to avoid Exception!
            ThisContext.Engine.Units.CategoryEventHandler += Units_CategoryEventHandler;
            ThisContext.Engine.Units.SetCategories(ThisContext.Product.Type);
            ThisContext.Engine.Units.CategoryEventHandler -= Units_CategoryEventHandler;

            // Cleared so that any later category event is ignored.
            TempPrj = null;
            return true;

        }

        /// <summary>
        /// Accepts a string id, either one IRobotUnitType name or a braced list of names, or an
        /// integer id. Any exception is logged with the category name and is not rethrown, so the
        /// category keeps whatever it held before.
        /// </summary>
        private void Units_CategoryEventHandler(object sender, ref REXUnitsCategorySettingsEventArgs e)
        {
            try
            {
                if (TempPrj == null)
                    return;

                // Type of UnitId now must be string
                // This implementation is for STring ID
                // For integer case UnitID = (int)IRobotUnitType unitType
                if (e.ExternalUnitId.GetType().Equals(typeof(string)))
                {
                    string UnitTypeString = (string)e.ExternalUnitId;

                    // Categories under one category: 
                    if (UnitTypeString.StartsWith("{"))
                    {
                        // A braced list such as "{A;B}" loses its braces and is split on ';'. Each
                        // piece is parsed without regard to case, and a name that is not in the
                        // enum makes Enum.Parse throw into the catch below.
                        UnitTypeString = UnitTypeString.Replace("{", "").Replace("}", "");
                        string[] strArray = UnitTypeString.Split(';');
                        List<REXUnitsCategorySettingsEventArgs> remEventList = new List<REXUnitsCategorySettingsEventArgs>();

                        for (int i = 0; i < strArray.Length; i++)
                        {
                            object TempUnitType = Enum.Parse(typeof(IRobotUnitType), strArray[i], true);

                            if (TempUnitType.GetType().Equals(typeof(int)) ||
                                TempUnitType.GetType().Equals(typeof(IRobotUnitType)))
                            {
                                // For the first piece eNew starts as e. Every later piece gets
                                // fresh args, so its settings cannot overwrite those of the first.
                                REXUnitsCategorySettingsEventArgs eNew = e;
                                if (i > 0)
                                {
                                    eNew = new REXUnitsCategorySettingsEventArgs();
                                }
                                SetUnitCategory(TempPrj.Preferences.Units.Get((IRobotUnitType)TempUnitType), ref eNew);
                                if (i > 0)
                                {
                                    remEventList.Add(eNew);
                                }
                            }
                        }

                        List<string> unitsString = new List<string>();
                        if (e.Data.ContainsKey("Units"))
                        {
                            unitsString.Add((string)e.Data["Units"]);
                        }

                        for (int ii = 0; ii < remEventList.Count; ii++)
                        {
                            if (remEventList[ii].Data.ContainsKey("Units"))
                            {
                                unitsString.Add((string)remEventList[ii].Data["Units"]);
                            }
                        }

                        // Only the Units text of the later pieces is merged; precision, suffix and
                        // id come from the first piece. Example: units "kN" and "m" give "kN;m".
                        e.Data["Units"] = string.Join(";", unitsString.ToArray());
                    }
                    else
                    {
                        object TempUnitType = Enum.Parse(typeof(IRobotUnitType), UnitTypeString, true);

                        if (TempUnitType.GetType().Equals(typeof(int)) ||
                            TempUnitType.GetType().Equals(typeof(IRobotUnitType)))
                        {
                            SetUnitCategory(TempPrj.Preferences.Units.Get((IRobotUnitType)TempUnitType), ref e);
                            return;
                        }
                    }
                }
                // Integer case:
                else if (e.ExternalUnitId.GetType().Equals(typeof(System.Int32)))
                {
                    // Check if we have unit type in RobotOM
                    foreach (int unitType in Enum.GetValues(typeof(IRobotUnitType)))
                    {
                        if ((int)e.ExternalUnitId == unitType)
                        {
                            SetUnitCategory(TempPrj.Preferences.Units.Get((IRobotUnitType)unitType), ref e);
                            return;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                REXLogger.Set("");
                REXLogger.Log(REXLogger.Level.Error, "Setting unit exception!: " + e.Name, exc);
            }
        }

        // Set Data in REXControlDatabase unit Category
        // All values must be type of string!
        // This implementation is for robot complex formats
        // 
        private void SetUnitCategory(RobotUnitData UnitData, ref REXUnitsCategorySettingsEventArgs e)
        {


            // Convert precision: value=1.23; precision=2; Value would be 1.23
            // Format((10^-precision)*(int)(Value/(10^-precision)),Suffix) => Units
            // precision =3; value = 1.23; Value would be 1.2
            e.Precision = 1.0 / System.Math.Pow(10.0, UnitData.Precision);


            // Remove it because we will not use suffix
            if (e.Data.ContainsKey("Suffix"))
                e.Data.Remove("Suffix");

            // Both keys are removed first so that the Add calls below never meet an existing key.
            if (e.Data.ContainsKey("Units"))
                e.Data.Remove("Units");

            // In this example we will not use suffix
            // Because we will use unit name as well
            e.Data.Add("Suffix", "");

            // Complex units supply two names joined by ';'; for example Name "N" and Name2 "m"
            // give "N;m". Other units supply only Name.
            IRobotUnitComplexData UnitComplex = UnitData as IRobotUnitComplexData;
            if (UnitComplex != null)
            {
                // In robot we have complex units example: [N*m]
                // Example units parameter: "[N];[m]"
                // Two parameter separate with ';' sign
                e.Data.Add("Units", UnitComplex.Name + ";" + UnitComplex.Name2);
            }
            else
            {
                // "N"
                e.Data.Add("Units", UnitData.Name);
            }

            object TempValue;

            // The Id is rewritten only when the args already carry one, and it becomes the enum
            // member name of the unit type. Exponential is set only in this case as well.
            if (e.Data.TryGetValue("Id", out TempValue))
            {
                // Remove key 
                e.Data.Remove("Id");

                // Id is string
                string UnitId = UnitData.Type.ToString();

                e.Data.Add("Id", UnitId);


                e.Exponential = UnitData.E;

            }
        }

    }


}
