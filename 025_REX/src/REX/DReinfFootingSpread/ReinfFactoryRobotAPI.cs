using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Autodesk.Revit;

using RobotOM;

using REX.Common;
using REX.Common.Robot;
using REX.Common.Structural;
using REX.API;
using REX.API.Reinforcement;
using REX.Common.Parameters;
using REX.Common.Reinforcement;

using REX.ContentGenerator.Families;
using REX.ContentGenerator.Converters;
using System.Xml.Serialization;



namespace REX.DReinfFootingSpread
{
    /// <summary>
    /// Container for functions used by extension for JSON (Robot API)
    /// </summary>
    internal class ReinfFactoryRobotAPI : ReinfFactoryRobot, ReinfFactoryDrawingAPI
    {
        /// <summary>
        /// Conctructor
        /// </summary>
        /// <param name="Extension"> Extension</param>
        public ReinfFactoryRobotAPI(REXExtension Extension) : base(Extension) { }

        /// <summary>
        /// Compares concrete structures and reinforcement.
        /// </summary>
        /// <param name="objElem1">Concrete structure element with reinforcement data</param>
        /// <param name="objElem2">Concrete structure element with reinforcement data</param>
        /// <returns>True if concrete structures and reinforcements are equal</returns>
        public bool CompareReinforcement(REXElementData objElem1, REXElementData objElem2)
        {
            // Never reports a match, so callers always treat the elements as different.
            return false;
        }

        /// <summary>
        /// Converts highlevel element data into reinforcement dlls specific format
        /// </summary>
        /// <param name="objElem">Reinforcement dll specific element</param>
        /// <param name="objMappingData">optional parameter, mapping class to be used in converting</param>
        /// <returns>Element data object containing solid and structural data of the RC structure</returns>
        public REXElementData GetElementData(object objElem, ref object objMappingData)
        {
            // релевантно только для Revit
            return new DataGeometry();
        }
        /// <summary>
        /// Converts highlevel element data into reinforcement dlls specific format
        /// </summary>
        /// <param name="objElem">Reinforcement dll specific element</param>
        /// <param name="objMappingData">optional parameter, mapping class to be used in converting</param>
        /// <param name="Name">Name of the object stored in REX</param>
        /// <param name="Mark">Reinforcement mark</param>
        /// <param name="ReinforcementVolume">Reported REX reinforcement volume</param>
        /// <param name="ReinforcementExist">True if REX reinforcement data exists</param>
        /// <param name="REXDataExist">True if REX reinforcement data exists</param>
        /// <param name="Levels">If multi layered object (Surface), all its Levels</param>
        /// <param name="Material">Host's Material</param>
        /// <returns>Element data object containing solid and structural data of the RC structure</returns>
        public REXElementData GetExtendedElementData(object objElem, ref object objMappingData, out string Name, out string Mark,
                                                     out double ReinforcementVolume, out bool ReinforcementExist, out bool REXDataExist,
                                                     out List<object> Levels, out object Material)
        {
            // релевантно только для Revit
            Name = "";
            // Every out value is set before returning, as C# requires, even though this data only
            // applies to Revit.
            Mark = "";

            ReinforcementVolume = 0.0;
            ReinforcementExist = false;
            REXDataExist = false;

            Levels = new List<object>();
            Material = null;

            // Returns null, unlike GetElementData which returns an empty object; callers must
            // handle both.
            return null;
        }

        /// <summary>
        /// Draws reinforced concrete element
        /// </summary>
        /// <param name="objElem">Elements selted by user in RCAD</param>
        /// <param name="Progress">Show progress bar?</param>
        /// <param name="objMappingData">optional parameter, mapping class to be used in converting</param>
        /// <param name="ObjectID">object id in database</param>
        /// <returns>List of errors string messages</returns>
        public List<string> Draw(List<object> objElem, bool Progress, object objMappingData, 
                                 ref string ObjectID)
        {
            // Cleared first so that any failure path returns an empty id.
            ObjectID = "";

            Extension ThisExt = (Extension)ThisExtension;
            List<string> Errors = new List<string>();
            ThisExt.ClearErrors();
            // The counter is reset so each call starts from a fresh initialisation state.
            ThisExt.Data.InitializeCounter = 0;

            bool bErr = false;

            if(null != objElem && 0 < objElem.Count)
            {
                // The run is headless: no dialogs are shown, and the context name tells later code
                // the call came from RCad.
                ThisExt.ExtensionContext.Control.NoUI = true;
                ThisExt.ExtensionContext.Control.RunContext = "RCad";

                // Only the first selected object that carries a concrete footing is drawn; the
                // rest are ignored.
                m_RcFoot = null;
                foreach(object obj in objElem)
                {
                    IElement El = obj as IElement;
                    if(null != El && 0 < El.Elements.Count)
                    {
                        IRobotProjectComponent pc = El.Elements[0] as IRobotProjectComponent;
                        if(null != pc)
                        {
                            m_RcFoot = pc.Data as IRConcrFooting;
                            break;
                        }
                    }
                }
                if(null != m_RcFoot)
                {
                    ReinforcementSettings Stngs = objMappingData as ReinforcementSettings;
                    // A null or differently typed mapping object reaches the settings constructor
                    // as null.
                    m_Settings = new RobotReinfSettings(Stngs);
                    m_Settings.ElementNames.Clear();
                    // Only this footing's name is kept, so drawing is limited to the one element.
                    m_Settings.ElementNames.Add(m_RcFoot.Name);

                    // читаем данные из Host'а фундамента
                    bLoadedFromHost = ThisExt.Robot.Parameters.LoadFromHost(m_RcFoot.UniqueId);

                    // определяем объект создан макросом или нет
                    if(true == bLoadedFromHost)
                    {
                        // A footing counts as a reinforcement object only when host data loaded
                        // and parametric or arbitrary reinforcement exists; anything else is drawn
                        // as new.
                        if(true == (ThisExt.Data.ParamRnf.Exist || ThisExt.Data.ArbitRnf.Exist))
                            m_Settings.IsReinfObject = true;
                        else
                            m_Settings.IsReinfObject = false;
                    }
                    else
                        m_Settings.IsReinfObject = false;

                    // геом. данные фундамента
                    ThisExt.Data.GeomData = getGeometry(m_RcFoot);

                    // Dialog data must be set up before OnRun, which reads it to produce the
                    // drawing.
                    OnSetDialogs();
                    OnRun();
                    ObjectID = m_AsdObjectId;

                    // An empty object id after the run is the only sign the drawing failed.
                    if("" == m_AsdObjectId)
                        bErr = true;
                }
                else
                    bErr = true;
            }
            else
                bErr = true;


            if(true == bErr)
            {
                string name = "";
                // The name goes into the message when known; otherwise %s is replaced with an
                // empty string.
                if(0 < m_Settings.ElementNames.Count)
                    name = m_Settings.ElementNames[0];
                // The message holds a %s placeholder for the element name, not a standard format
                // item.
                Errors.Add(Resources.Strings.Texts.ErrorDraw.Replace("%s", name));
            }
            // An empty list means success.
            return Errors;
        }


        /// <summary>
        /// Transfers data from Revit concrete element to Robot concrete element
        /// </summary>
        /// <param name="Elements">Elements selted by user in Revit</param>
        /// <param name="MappingSettings">Settings to be used in converting</param>
        /// <param name="TransferGeometry">Should Geometry be tranfered?</param>
        /// <param name="TransferReinforcement">Should Reinforcement be tranfered?</param>
        /// <param name="FreezeReinforcement">Should Reinforcement be freezed?</param>
        /// <param name="Progress">Show progress bar?</param>
        /// <param name="RobotRcElement">if known target Robot element</param>
        /// <returns>List of errors</returns>
        public List<string> Revit2Robot(List<object> Elements, object MappingSettings, bool TransferGeometry, bool TransferReinforcement, bool FreezeReinforcement, bool Progress, 
                                        object RobotRcElement)
        {
            // реализуем только Draw, преобразований не делаем
            return null;
        }

        /// <summary>
        /// Transfers data from Robot concrete element to Revit concrete element
        /// </summary>
        /// <param name="Elements">Elements selted by user in Robot</param>
        /// <param name="objMappingData">Settings to be used in converting</param>
        /// <param name="Progress">Show progress bar?</param>
        /// <param name="RobotRcElement">if known target Revit element</param>
        /// <returns>List of errors</returns>
        public List<string> Robot2Revit(List<object> Elements, object objMappingData, bool Progress, object RobotRcElement)
        {
            // реализуем только Draw, преобразований не делаем
            return null;
        }


        ///<summary>
        /// Set the BoxModel for ASD
        ///</summary>
        ///<param name="BoxModel">BoxModel identifier provided by the XML interchange message sent from ASD</param>
        ///<returns>True if succeeded</returns>
        public bool SetBoxModel(object BoxModel)
        {
            // BoxModel is ignored; always reports failure.
            return false;
        }


        /// <summary>
        /// Compares concrete structures with no regard to reinforcement.
        /// </summary>
        /// <param name="objElem1">Concrete structure element</param>
        /// <param name="objElem2">Concrete structure element</param>
        /// <returns>True if concrete structures are equal</returns>
        public bool Compare(REXElementData objElem1, REXElementData objElem2)
        {
            // Never reports equal structures.
            return false;
        }


        ///<summary>
        /// Converts highlevel element data into reinforced element format
        ///</summary>
        ///<param name="objElem">Reinforcement dll specific element</param>
        ///<returns>Element data object containing solid and structural data of the RC structure.</returns>
        public REXElementData GetElementData(object objElem)
        {
            // Returns null, unlike the two-argument overload which returns an empty object.
            return null;
        }

        /// <summary>
        /// Check if dictionary value collection contains supplied object.
        /// </summary>
        /// <param name="objElem">Element</param>
        /// <returns>True if object value is in the collection</returns>
        public bool IsOwner(object objElem)
        {
            // This factory owns no elements, so ownership is always denied.
            return false;
        }

        /// <summary>
        /// Check if dictionary value collection contains supplied objects. Batch processing.
        /// </summary>
        /// <param name="objElem">List of Elements</param>
        /// <returns>True if object value is in the collection</returns>
        public bool IsOwner(List<object> objElem)
        {
            // Batch form of IsOwner; always false for the same reason.
            return false;
        }

        /// <summary>
        /// Performs reinforcement generation of selected element / template in Robot
        /// </summary>
        /// <param name="objElem">element to be reinforced</param>
        /// <param name="template">generation type</param>
        /// <returns>List of errors</returns>
        public List<string> Execute(object objElem, string template)
        {
            // Template generation is not done here; null instead of an error list.
            return null;
        }
        /// <summary>
        /// Performs reinforcement generation of selected element / template in Robot
        /// </summary>
        /// <param name="objElem">element to be reinforced</param>
        /// <param name="template">generation type</param>
        /// <param name="Progress">Show progress bar?</param>
        /// <returns>List of errors</returns>
        public List<string> Execute(List<object> objElem, string template, bool Progress)
        {
            // Returns null for every template and selection.
            return null;
        }
        /// <summary>
        /// Determines if supplied template is valid for the footing
        /// </summary>
        /// <param name="objElem">element data object containing solid and structural data of the RC structure</param>
        /// <param name="template">name of the generator as displayed in <see cref="REX.API.Reinforcement.ReinforcementFactory.Templates"/></param>
        public bool IsValidTemplate(REXElementData objElem, string template)
        {
            // No template is accepted for this footing.
            return false;
        }
    }

}
