/*
 * Connects a steel column-base dialog to a Robot column-base joint, either pinned or fixed. It
 * finds or creates the joint through the Robot API, copies the joint's properties into the shared
 * Data object when reading, and copies Data back onto the joint before setting it into Robot. Load
 * and SetJoint decide which of the two joint fields is live and set m_ColumnBType; each GetData
 * and SetData overload branches on that kind, so a joint must be bound before any read or write.
 * ReadData calls the SetData overloads in an order where the stiffener kind and section shape are
 * known before the stiffener remapping that tests them, and WriteData mirrors this with GetData.
 * Lengths go through the extension units with enumUnits: units.Interface turns them into Robot
 * values on write, and units.Base turns them back on read. Framework callbacks such as OnCreate,
 * OnRun, OnCommand and the selection overrides drive these steps, and errors reach the extension
 * only while a handler is attached to FactoryErrors.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections.Generic;

using REX.Common.Steel.Connections;
using REX.Common.Robot.Tools;

using REX.DSteelConnColumnB;

namespace REX.DSteelConnColumnB
{
	/// <summary>
	/// Robot connection base factory
	/// </summary>
	internal class RobotColumnBFactory : REXConnectionBaseFactory<Data, Extension>
	{
		#region Types & Declarations

        /// <summary>
        /// Signature of the handlers that receive factory errors: a message text and its severity
        /// level. Create, Run and Reload attach the extension's GenerateError for the length of
        /// their work and detach it when they finish.
        /// </summary>
        public delegate void FacotryEventHandler(string descError, Autodesk.REX.Framework.REXErrorLevel level);
        /// <summary>
        /// Handlers are attached only inside Create, Run and Reload. Errors raised at any other
        /// time find no subscriber, and AddError drops them.
        /// </summary>
        public event FacotryEventHandler FactoryErrors;
        /// <summary>
        /// Raises FactoryErrors with the given text and level. The null test means a call made
        /// while no handler is attached does nothing, instead of throwing.
        /// </summary>
        public void AddError(string text, Autodesk.REX.Framework.REXErrorLevel level)
        {
            if (FactoryErrors != null)
            {
                FactoryErrors(text, level);
            }
        }

        /// <summary>
        /// Kind of the live column base, held in m_ColumnBType. SetJoint sets it from the Robot
        /// connection type, and each data mapping uses it to choose between the fixed and the
        /// pinned joint field. Pinned has value 0, so it is also the field's value before any joint
        /// is bound.
        /// </summary>
        public enum ColumnBTypes
        {
            Pinned = 0,
            Fixed = 1
        }

        /// <summary>
        /// Unit category used by the length conversions in this class: units.Interface turns base
        /// values into Robot values with it, and units.Base turns Robot values back. Bolt area in
        /// SetData(AnchorParams) is read with I_UT_NO instead.
        /// </summary>
        public Autodesk.REX.Framework.EUnitType enumUnits = Autodesk.REX.Framework.EUnitType.I_UT_GEOMETRY_SMALL_STEEL;

		#endregion

		#region Constructors & Destructors

        /// <summary>
        /// Constructor creates column-base object
        /// </summary>
        /// <param name="Extension">Container extension object</param>
        public RobotColumnBFactory(REX.Common.REXExtension Extension)
            : base(Extension)
        {
            // Saves robot application reference and tries to load column-base object
            m_RobotApp = Extension.Robot.RobotApplication as RobotOM.RobotApplication;
            // Binds the joint that Robot has open, if there is one. The boolean result is not used
            // here, so the factory is built even when no column-base joint is current. In that
            // case m_JointInfo stays as it was, null on a new instance, until SetSelection or a
            // later Load fills it.
            Load();
        }

		#endregion

		#region Properties

        /// <summary>
        /// Robot application object
        /// </summary>
        public RobotOM.RobotApplication RobotApp { get { return m_RobotApp; } }

        /// <summary>
        /// Connection type
        /// </summary>
        public ColumnBTypes JointType { get { return m_ColumnBType; } }

        /// <summary>
        /// Connection info
        /// </summary>
        public RobotOM.RJointConnectionInfo JointInfo { get { return m_JointInfo; } }

        /// <summary>
        /// Connection name
        /// </summary>
        public string CodeName { get { return m_CodeName; } }

        /// <summary>
        /// Connection object
        /// </summary>
        public RobotOM.RJointPinnedColumnBase JointPinnedColumn { get { return m_JointPinnedColumn; } }

        /// <summary>
        /// Connection object
        /// </summary>
        public RobotOM.RJointFixedColumnBase JointFixedColumn { get { return m_JointFixedColumn; } }

        /// <summary>
        /// Connection profile
        /// </summary>
        public RobotOM.RJointProfile Column
        {
            // Returns the column profile of the joint object that matches the connection type in
            // m_JointInfo. It returns null when that object is missing or when the type is neither
            // column-base kind. m_JointInfo must be non-null, because the switch reads its Type
            // directly. ReadData passes this profile to ReadSectionData to fill data.Column.
            get
            {
                switch (m_JointInfo.Type)
                {
                    case RobotOM.IRJointConnectionType.I_CT_COLUMN_BASE_PINNED:
                        return m_JointPinnedColumn != null ? m_JointPinnedColumn.Profile : null;
                    case RobotOM.IRJointConnectionType.I_CT_COLUMN_BASE_FIXED:
                        return m_JointFixedColumn != null ? m_JointFixedColumn.Profile : null;
                }
                return null;
            }
        }

        /// <summary>
        /// Wedge profile
        /// </summary>
        public RobotOM.RJointProfile WedgeProfile
        {
            // Uses the same selection as Column but reads one level deeper, through Wedge.Profile
            // of the matching joint object. It returns null when the joint object is missing or
            // the type is not a column base.
            get
            {
                switch (m_JointInfo.Type)
                {
                    case RobotOM.IRJointConnectionType.I_CT_COLUMN_BASE_PINNED:
                        return m_JointPinnedColumn != null ? m_JointPinnedColumn.Wedge.Profile : null;
                    case RobotOM.IRJointConnectionType.I_CT_COLUMN_BASE_FIXED:
                        return m_JointFixedColumn != null ? m_JointFixedColumn.Wedge.Profile : null;
                }
                return null;
            }
        }

		#endregion

		#region Public Methods

        /// <summary>
        /// Creates joint
        /// </summary>
        public void Create()
        {
            // Reports potential error
            FactoryErrors += new FacotryEventHandler(ThisMainExtension.GenerateError);

            // Fills the steel and concrete material lists before ReadData copies values, so the
            // pages have their choices. ReadData then works on the joint that the constructor's
            // Load bound. A false result means no joint object matches m_ColumnBType. In that case
            // a critical error goes to the handler attached above, and the extension's create step
            // is marked as failed.
            LoadDB();
            if (!ReadData())
            {
                AddError(Resources.Strings.Texts.ErrorSelectType, Autodesk.REX.Framework.REXErrorLevel.CRITICAL);
                ThisMainExtension.SetCreateFail();
            }

            // Clears events
            FactoryErrors -= new FacotryEventHandler(ThisMainExtension.GenerateError);
        }

        /// <summary>
        /// Check data
        /// </summary>
        public void CheckData()
        {
            Data data = ((Extension)ThisExtension).ThisData;
        }

        /// <summary>
        /// Runs joint
        /// </summary>
        public void Run()
        {
            // Reports potential error
            Extension extension = (Extension)ThisExtension;
            // Writes with on_run set to true. On that path WriteData may switch to the joint
            // picked in the joint chooser, and it saves extension parameters to the host only if
            // they were saved there before. The handler is attached only for the duration of this
            // call.
            FactoryErrors += new FacotryEventHandler(extension.GenerateError);

            // Stores data
            WriteData(true);

            // Clears events
            FactoryErrors -= new FacotryEventHandler(extension.GenerateError);
        }

        /// <summary>
        /// Section shape type
        /// </summary>
        /// <param name="shapeType">Shape type</param>
        /// <returns>Section shape enumerator</returns>
        public Data.SectionShapeTypeParams.SectionShapeType SectionShapeType(int shapeType)
        {
            // Sorts a Robot section shape code into the three kinds the stiffener mapping tests.
            // Codes 31, 35, 47, 91 and 92 give R, codes 36 and 93 give O, and any other value,
            // including 0 or a negative one, falls through to I. Example: ReadData passes
            // data.Column.shapeType, and a value of 93 stores O, which stops
            // SetData(StiffenersParams) from remapping simple stiffeners.
            switch (shapeType)
            {
                case 31:
                case 35:
                case 47:
                case 91:
                case 92:
                    return Data.SectionShapeTypeParams.SectionShapeType.R;
                case 36:
                case 93:
                    return Data.SectionShapeTypeParams.SectionShapeType.O;
            }
            return Data.SectionShapeTypeParams.SectionShapeType.I;
        }

		#endregion

		#region Protected Methods

        /// <summary>
        /// Reloads connection object
        /// </summary>
        public bool Reload()
        {
            // Re-binds the joint Robot has open and refills Data from it. ReadData runs only when
            // Load succeeded, so a failed load leaves Data as it was and returns false. OnCommand
            // calls this for refresh, parameter-update and code-change requests.
            Extension extension = (Extension)ThisExtension;
            FactoryErrors += new FacotryEventHandler(extension.GenerateError);
            bool loaded = Load();
            if (loaded)
                loaded = ReadData();
            FactoryErrors -= new FacotryEventHandler(extension.GenerateError);
            return loaded;
        }

        /// <summary>
        /// Loads bolts
        /// </summary>
        public bool LoadBolts()
        {
            // Copies the class names, diameter names and dimensions of bolt set 0 from the live
            // joint into the global lists the dialog offers. When the live joint field is null,
            // nothing changes. The result is true in both cases.
            Extension extension = (Extension)ThisExtension;
            Data data = extension.ThisData;
            if (m_ColumnBType == ColumnBTypes.Pinned)
            {
                if (m_JointPinnedColumn != null)
                {
                    Converter.Convert(m_JointPinnedColumn.BoltsClassVector(0),
                                      ref data.Global.availableBoltsClasses);
                    Converter.Convert(m_JointPinnedColumn.BoltsDimensionNamesVector(0),
                                      ref data.Global.availableBoltDiameters);
                    // Dimensions are lengths, so only this conversion takes enumUnits and the
                    // extension for unit handling. The class and name conversions above take no
                    // units.
                    Converter.Convert(m_JointPinnedColumn.BoltsDimensionsVector(0),
                                      ref data.Global.availableDimensionsBolts, enumUnits, (REX.Common.REXExtension)extension);
                }
            }
            else
            {
                if (m_JointFixedColumn != null)
                {
                    Converter.Convert(m_JointFixedColumn.BoltsClassVector(0),
                                      ref data.Global.availableBoltsClasses);
                    Converter.Convert(m_JointFixedColumn.BoltsDimensionNamesVector(0),
                                      ref data.Global.availableBoltDiameters);
                    Converter.Convert(m_JointFixedColumn.BoltsDimensionsVector(0),
                                      ref data.Global.availableDimensionsBolts, enumUnits, (REX.Common.REXExtension)extension);
                }
            }
            return true;
        }

        /// <summary>
        /// Loads achor bolts
        /// </summary>
        public bool LoadAnchorBolts(int anchors_type)
        {
            // Fills the anchor-bolt choices for the given anchor type. Type 0 reads the set-0
            // vectors, like LoadBolts, but into the anchor class and anchor diameter lists. A
            // positive type reads only that type's dimension vector and turns each value into a
            // diameter string. A negative type changes nothing. The result is true on every path.
            Extension extension = (Extension)ThisExtension;
            Data data = extension.ThisData;
            if (anchors_type == 0)
            {
                if (m_ColumnBType == ColumnBTypes.Pinned)
                {
                    if (m_JointPinnedColumn != null)
                    {
                        Converter.Convert(m_JointPinnedColumn.BoltsClassVector(0), ref data.Global.availableAnchorBoltsClasses);
                        Converter.Convert(m_JointPinnedColumn.BoltsDimensionNamesVector(0), ref data.Global.availableAnchorBoltDiameters);
                        Converter.Convert(m_JointPinnedColumn.BoltsDimensionsVector(0), ref data.Global.availableDimensionsBolts, enumUnits, (REX.Common.REXExtension)extension);
                    }
                }
                else
                {
                    if (m_JointFixedColumn != null)
                    {
                        Converter.Convert(m_JointFixedColumn.BoltsClassVector(0), ref data.Global.availableAnchorBoltsClasses);
                        Converter.Convert(m_JointFixedColumn.BoltsDimensionNamesVector(0), ref data.Global.availableAnchorBoltDiameters);
                        Converter.Convert(m_JointFixedColumn.BoltsDimensionsVector(0), ref data.Global.availableDimensionsBolts, enumUnits, (REX.Common.REXExtension)extension);
                    }
                }
            }
            else if (anchors_type > 0)
            {
                // Stays null when the live joint field is null. That skips the rewrite below and
                // keeps the previous diameter list.
                RobotOM.IRobotValuesArray dimensions = null;
                if (m_ColumnBType == ColumnBTypes.Pinned)
                {
                    if (m_JointPinnedColumn != null)
                        dimensions = m_JointPinnedColumn.BoltsDimensionsVector(anchors_type);
                }
                else if (ColumnBTypes.Fixed == m_ColumnBType)
                {
                    if (m_JointFixedColumn != null)
                        dimensions = m_JointFixedColumn.BoltsDimensionsVector(anchors_type);
                }
                if (dimensions != null)
                {
                    // The Robot value array is read with 1-based indices, so item i goes to slot i
                    // - 1. Example: a count of 3 reads Get(1), Get(2) and Get(3) into slots 0, 1
                    // and 2 of a new array of length 3. A count of 0 keeps the old list instead of
                    // emptying it.
                    int cnt = dimensions.Count;
                    if (cnt > 0)
                    {
                        data.Global.availableAnchorBoltDiameters = new string[cnt];
                        for (int i = 1; i <= cnt; i++)
                        {
                            data.Global.availableAnchorBoltDiameters.SetValue(dimensions.Get(i).ToString(), i - 1);
                        }
                    }
                }
            }
            return true;
        }

		#endregion

		#region Private Methods

        /// <summary>
        /// Loads the parameters from general structure
        /// </summary>
        /// <param name="par">General structure</param>
        private void GetData(Data.BaseStiffTypesParams par)
        {
            // Writes the stiffener kind onto the joint. For a fixed base, none, simple and complex
            // map one to one. Trapezoid becomes the plain simple kind under the two GostR34566
            // codes or for an R section, and the EC3 kind otherwise. SetData(BaseStiffTypesParams)
            // reads the EC3 kind back as trapezoid, so that case round-trips. A trapezoid sent as
            // simple reads back as simple, and SetData(StiffenersParams) turns it back.
            if (ColumnBTypes.Fixed == m_ColumnBType)
            {
                switch (par.stiffType)
                {
                    case Data.BaseStiffTypesParams.StiffTypes.none:
                        m_JointFixedColumn.StiffType = RobotOM.IRJointFixedColumnBaseStiffType.I_CFBST_NONE;
                        break;
                    case Data.BaseStiffTypesParams.StiffTypes.simple:
                        m_JointFixedColumn.StiffType = RobotOM.IRJointFixedColumnBaseStiffType.I_CFBST_SIMPLE;
                        break;
                    case Data.BaseStiffTypesParams.StiffTypes.complex:
                        m_JointFixedColumn.StiffType = RobotOM.IRJointFixedColumnBaseStiffType.I_CFBST_COMPLEX;
                        break;
                    case Data.BaseStiffTypesParams.StiffTypes.trapezoid:
                        Data data = ((Extension)ThisExtension).ThisData;
                        if (m_CodeNumber == JointCodeNumber.GostR34566_1_2013 ||
                            m_CodeNumber == JointCodeNumber.GostR34566_1_2013_CJSC ||
                            data.SectionShapeType.sectionShapeType == Data.SectionShapeTypeParams.SectionShapeType.R)
                            m_JointFixedColumn.StiffType = RobotOM.IRJointFixedColumnBaseStiffType.I_CFBST_SIMPLE;
                        else
                            m_JointFixedColumn.StiffType = RobotOM.IRJointFixedColumnBaseStiffType.I_CFBST_TYPE_EC3;
                        break;
                }
                // GetData(PlatesParams) tests UpperPlate.Exist to decide whether to send upper
                // plate sizes. WriteData therefore has to call this overload first, so the flag is
                // current when plates are sent.
                m_JointFixedColumn.UpperPlate.Exist = par.isUpperPlate ? 1 : 0;
            }
            else
            {
                // A pinned base holds its completion kind in the foot plate type. Welds and angles
                // have their own types, and any other completion value is written as no foot plate
                // completion.
                if (Data.BaseStiffTypesParams.PinnCompls.welds == par.pinnCompl)
                    m_JointPinnedColumn.FootPlate.Type = RobotOM.IRJointFootPlateType.I_JFPT_WELD;
                else if (Data.BaseStiffTypesParams.PinnCompls.angles == par.pinnCompl)
                    m_JointPinnedColumn.FootPlate.Type = RobotOM.IRJointFootPlateType.I_JFPT_ANGLE;
                else
                    m_JointPinnedColumn.FootPlate.Type = RobotOM.IRJointFootPlateType.I_JFPT_NONE;

                // A stiffener kind of none overrides any completion stiffener choice. Example:
                // stiffType none with pinnComplStiffType LRI takes the none branch and sets
                // I_JPBST_NONE. With any other stiffType, a completion stiffener other than none
                // decides the Robot kind directly, and stiffType itself is not consulted.
                Data.BaseStiffTypesParams.PinnComplStiffTypes pinnComplStiffType = par.stiffType == Data.BaseStiffTypesParams.StiffTypes.none ? Data.BaseStiffTypesParams.PinnComplStiffTypes.none : par.pinnComplStiffType;
                switch (pinnComplStiffType)
                {
                    case Data.BaseStiffTypesParams.PinnComplStiffTypes.none:
                        // Reached only when there is no completion stiffener. A complex stiffType
                        // matches no case here, so the pinned joint keeps the stiffener kind it
                        // already had.
                        switch (par.stiffType)
                        {
                            case Data.BaseStiffTypesParams.StiffTypes.none: m_JointPinnedColumn.StiffType = RobotOM.IRJointPinnedColumnBaseStiffType.I_JPBST_NONE; break;
                            case Data.BaseStiffTypesParams.StiffTypes.simple: m_JointPinnedColumn.StiffType = RobotOM.IRJointPinnedColumnBaseStiffType.I_JPBST_SIMPLE; break;
                            // Uses the same rule as the fixed base: trapezoid is sent as simple
                            // under the GostR34566 codes or for an R section, and as the EC3 kind
                            // otherwise.
                            case Data.BaseStiffTypesParams.StiffTypes.trapezoid:
                                Data data = ((Extension)ThisExtension).ThisData;
                                if (m_CodeNumber == JointCodeNumber.GostR34566_1_2013 || m_CodeNumber == JointCodeNumber.GostR34566_1_2013_CJSC
                                    || data.SectionShapeType.sectionShapeType == Data.SectionShapeTypeParams.SectionShapeType.R
                                    )
                                    m_JointPinnedColumn.StiffType = RobotOM.IRJointPinnedColumnBaseStiffType.I_JPBST_SIMPLE;
                                else
                                    m_JointPinnedColumn.StiffType = RobotOM.IRJointPinnedColumnBaseStiffType.I_JPBST_TYPE_EC3;
                                break;
                        }
                        break;
                    case Data.BaseStiffTypesParams.PinnComplStiffTypes.Ldiag:
                        m_JointPinnedColumn.StiffType = RobotOM.IRJointPinnedColumnBaseStiffType.I_JPBST_LDIAG;
                        break;
                    case Data.BaseStiffTypesParams.PinnComplStiffTypes.LI:
                        m_JointPinnedColumn.StiffType = RobotOM.IRJointPinnedColumnBaseStiffType.I_JPBST_LI;
                        break;
                    case Data.BaseStiffTypesParams.PinnComplStiffTypes.LRdiag:
                        m_JointPinnedColumn.StiffType = RobotOM.IRJointPinnedColumnBaseStiffType.I_JPBST_LRDIAG;
                        break;
                    case Data.BaseStiffTypesParams.PinnComplStiffTypes.LRI:
                        m_JointPinnedColumn.StiffType = RobotOM.IRJointPinnedColumnBaseStiffType.I_JPBST_LRI;
                        break;
                    case Data.BaseStiffTypesParams.PinnComplStiffTypes.Rdiag:
                        m_JointPinnedColumn.StiffType = RobotOM.IRJointPinnedColumnBaseStiffType.I_JPBST_RDIAG;
                        break;
                    case Data.BaseStiffTypesParams.PinnComplStiffTypes.RI:
                        m_JointPinnedColumn.StiffType = RobotOM.IRJointPinnedColumnBaseStiffType.I_JPBST_RI;
                        break;
                }
            }
        }

        /// <summary>
        /// Loads the parameters from general structure
        /// </summary>
        /// <param name="par">General structure</param>
        private void GetData(Data.PlatesParams par)
        {
            // Sends plate sizes in Robot units, with their material names. The base plate flag is
            // written as 1 or 0, and the base plate sizes and material go only when it is on. The
            // foot plate sizes, hole diameter and material are sent for both kinds.
            REX.Common.REXUnits units = ThisExtension.Units;
            if (ColumnBTypes.Fixed == m_ColumnBType)
            {
                m_JointFixedColumn.Base.Exist = par.isBasePlate ? 1 : 0;
                if (par.isBasePlate)
                {
                    m_JointFixedColumn.Base.Length = units.Interface(par.Base.length, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    m_JointFixedColumn.Base.Width = units.Interface(par.Base.width, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    m_JointFixedColumn.Base.Thick = units.Interface(par.Base.thick, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    m_JointFixedColumn.SetMaterialName(RobotOM.IRJointColumnBElementType.I_CBET_BASE, par.Base.materialName);
                }
                // A fixed base is always given a welded foot plate here. For a pinned base, the
                // foot plate type holds the completion kind and is set in
                // GetData(BaseStiffTypesParams), so this overload leaves it alone.
                m_JointFixedColumn.FootPlate.Type = RobotOM.IRJointFootPlateType.I_JFPT_WELD;
                m_JointFixedColumn.FootPlate.Length = units.Interface(par.Down.length, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.FootPlate.Width = units.Interface(par.Down.width, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.FootPlate.Thick = units.Interface(par.Down.thick, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.FootPlate.Diameter = units.Interface(par.Down.diameter_d0, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.SetMaterialName(RobotOM.IRJointColumnBElementType.I_CBET_FOOTPLATE, par.Down.materialName);
                // Reads the flag that GetData(BaseStiffTypesParams) has just written. With no
                // upper plate, the joint's upper plate sizes and material are left as they were.
                if (m_JointFixedColumn.UpperPlate.Exist > 0)
                {
                    m_JointFixedColumn.UpperPlate.Length = units.Interface(par.Up.length, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    m_JointFixedColumn.UpperPlate.Width = units.Interface(par.Up.width, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    m_JointFixedColumn.UpperPlate.Thick = units.Interface(par.Up.thick, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    m_JointFixedColumn.SetMaterialName(RobotOM.IRJointColumnBElementType.I_CBET_UPPERPLATE, par.Up.materialName);
                }
            }
            else
            {
                m_JointPinnedColumn.Base.Exist = par.isBasePlate ? 1 : 0;
                if (par.isBasePlate)
                {
                    m_JointPinnedColumn.Base.Length = units.Interface(par.Base.length, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    m_JointPinnedColumn.Base.Width = units.Interface(par.Base.width, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    m_JointPinnedColumn.Base.Thick = units.Interface(par.Base.thick, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    m_JointPinnedColumn.SetMaterialName(RobotOM.IRJointColumnBElementType.I_CBET_BASE, par.Base.materialName);
                }
                m_JointPinnedColumn.FootPlate.Length = units.Interface(par.Down.length, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.FootPlate.Width = units.Interface(par.Down.width, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.FootPlate.Thick = units.Interface(par.Down.thick, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.FootPlate.Diameter = units.Interface(par.Down.diameter_d0, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.SetMaterialName(RobotOM.IRJointColumnBElementType.I_CBET_FOOTPLATE, par.Down.materialName);

                // Only a pinned base has the centre anchor option, and it is sent as 1 or 0.
                m_JointPinnedColumn.FootPlate.CenterAnchor = par.isCenterAnchor ? 1 : 0;
            }
        }

        /// <summary>
        /// Loads the parameters from general structure
        /// </summary>
        /// <param name="par">General structure</param>
        private void GetData(Data.StiffenersParams par)
        {
            // Sends stiffener sizes. First it reshapes the simple stiffener slot for the cases
            // where Robot receives a trapezoid or an R-section stiffener through it. The reshaping
            // runs for a fixed base, and for a pinned base with no completion under a code other
            // than the two GostR34566 ones. SetData(StiffenersParams) undoes it for exactly the
            // same set of cases.
            REX.Common.REXUnits units = ThisExtension.Units;
            // True only for the two GostR34566 codes. The same test appears in
            // SetData(StiffenersParams), and both must stay in step for the subtype shift to
            // reverse.
            bool is_en_code = m_CodeNumber == JointCodeNumber.GostR34566_1_2013
                           || m_CodeNumber == JointCodeNumber.GostR34566_1_2013_CJSC;
            if (m_ColumnBType != ColumnBTypes.Pinned || (!is_en_code && ThisData.BaseStiffTypes.pinnCompl == Data.BaseStiffTypesParams.PinnCompls.none))
            {
                Data data = ((Extension)ThisExtension).ThisData;
                if (data.BaseStiffTypes.stiffType == Data.BaseStiffTypesParams.StiffTypes.trapezoid
                    || data.SectionShapeType.sectionShapeType == Data.SectionShapeTypeParams.SectionShapeType.R)
                {
                    // A trapezoid stiffener travels in the simple slot, so its subtype and every
                    // size, including both cuts, are copied over before the shift below.
                    if (data.BaseStiffTypes.stiffType == Data.BaseStiffTypesParams.StiffTypes.trapezoid)
                    {
                        par.simpleStiff.subType = par.trapezoidStiff.subType;
                        par.simpleStiff.length = par.trapezoidStiff.length;
                        par.simpleStiff.height = par.trapezoidStiff.height;
                        par.simpleStiff.width = par.trapezoidStiff.width;
                        par.simpleStiff.thick = par.trapezoidStiff.thick;
                        par.simpleStiff.cutVertical = par.trapezoidStiff.cutVertical;
                        par.simpleStiff.cutHorizontal = par.trapezoidStiff.cutHorizontal;
                    }
                    // For an R section, a trapezoid subtype is raised by one, a simple jfst_1 is
                    // raised by two, and any other simple subtype is sent unchanged. The raised
                    // value then gets the + 1 Robot offset applied further down. Example: a
                    // trapezoid on an R section with subtype value 1 leaves this block as 2 and
                    // reaches Robot as type 3.
                    if (data.SectionShapeType.sectionShapeType == Data.SectionShapeTypeParams.SectionShapeType.R)
                    {
                        if (data.BaseStiffTypes.stiffType == Data.BaseStiffTypesParams.StiffTypes.trapezoid)
                            par.simpleStiff.subType++;
                        else if (par.simpleStiff.subType == Data.StiffParams.SubTypes.jfst_1)
                            par.simpleStiff.subType += 2;
                    }
                    else
                    {
                        // Reached only for a trapezoid stiffener on a section that is not R,
                        // because the outer test admits no other case.
                        par.simpleStiff.subType++;
                    }
                }
            }
            // A fixed base sends all three stiffener groups, whatever kind is chosen. The subtype
            // enum sits one below Robot's foot stiffener type, hence the + 1 on both subtypes.
            // Example: subtype value 0 is sent as Robot type 1, and SetData(StiffenersParams)
            // subtracts 1 to read it back.
            if (ColumnBTypes.Fixed == m_ColumnBType)
            {
                m_JointFixedColumn.ComplexStiff.Height = units.Interface(par.complexStiff.height, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.ComplexStiff.Length = units.Interface(par.complexStiff.length, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.ComplexStiff.ThickPlateHor = units.Interface(par.complexStiff.thickPlateHor, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.ComplexStiff.ThickStiff = units.Interface(par.complexStiff.thickStiff, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.SimpleStiff.Height = units.Interface(par.simpleStiff.height, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.SimpleStiff.Length = units.Interface(par.simpleStiff.length, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.SimpleStiff.Thick = units.Interface(par.simpleStiff.thick, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.SimpleStiff.Type = (RobotOM.IRJointFootStiffType)((int)par.simpleStiff.subType + 1);
                m_JointFixedColumn.SimpleStiff.Width = units.Interface(par.simpleStiff.width, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.SimpleStiff.CutHorizontal = units.Interface(par.simpleStiff.cutHorizontal, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.SimpleStiff.CutVertical = units.Interface(par.simpleStiff.cutVertical, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.TrapezoidStiff.Height = units.Interface(par.trapezoidStiff.height, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.TrapezoidStiff.Length = units.Interface(par.trapezoidStiff.length, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.TrapezoidStiff.Thick = units.Interface(par.trapezoidStiff.thick, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.TrapezoidStiff.Type = (RobotOM.IRJointFootStiffType)((int)par.trapezoidStiff.subType + 1);
                m_JointFixedColumn.TrapezoidStiff.Width = units.Interface(par.trapezoidStiff.width, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.TrapezoidStiff.CutHorizontal = units.Interface(par.trapezoidStiff.cutHorizontal, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.TrapezoidStiff.CutVertical = units.Interface(par.trapezoidStiff.cutVertical, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
            }
            else
            {
                // A welded completion sends only the vertical and horizontal completion stiffener
                // sizes. No completion sends the simple and trapezoid stiffeners, with the same +
                // 1 subtype offset as the fixed base. An angle completion sends no stiffener sizes
                // at all.
                if (ThisData.BaseStiffTypes.pinnCompl == Data.BaseStiffTypesParams.PinnCompls.welds)
                {
                    m_JointPinnedColumn.StiffVert.Length = units.Interface(par.pinnComplStiff.length, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    m_JointPinnedColumn.StiffVert.WidthSpacing = units.Interface(par.pinnComplStiff.width, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    m_JointPinnedColumn.StiffVert.Thick = units.Interface(par.pinnComplStiff.thick, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    m_JointPinnedColumn.StiffHoriz.Thick = units.Interface(par.pinnComplStiff.thickHoriz, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                }
                else if (ThisData.BaseStiffTypes.pinnCompl == Data.BaseStiffTypesParams.PinnCompls.none)
                {
                    m_JointPinnedColumn.SimpleStiff.Height = units.Interface(par.simpleStiff.height, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    m_JointPinnedColumn.SimpleStiff.Length = units.Interface(par.simpleStiff.length, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    m_JointPinnedColumn.SimpleStiff.Thick = units.Interface(par.simpleStiff.thick, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    m_JointPinnedColumn.SimpleStiff.Type = (RobotOM.IRJointFootStiffType)((int)par.simpleStiff.subType + 1);
                    m_JointPinnedColumn.SimpleStiff.Width = units.Interface(par.simpleStiff.width, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    m_JointPinnedColumn.SimpleStiff.CutHorizontal = units.Interface(par.simpleStiff.cutHorizontal, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    m_JointPinnedColumn.SimpleStiff.CutVertical = units.Interface(par.simpleStiff.cutVertical, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);

                    m_JointPinnedColumn.TrapezoidStiff.Height = units.Interface(par.trapezoidStiff.height, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    m_JointPinnedColumn.TrapezoidStiff.Length = units.Interface(par.trapezoidStiff.length, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    m_JointPinnedColumn.TrapezoidStiff.Thick = units.Interface(par.trapezoidStiff.thick, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    m_JointPinnedColumn.TrapezoidStiff.Type = (RobotOM.IRJointFootStiffType)((int)par.trapezoidStiff.subType + 1);
                    m_JointPinnedColumn.TrapezoidStiff.Width = units.Interface(par.trapezoidStiff.width, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    m_JointPinnedColumn.TrapezoidStiff.CutHorizontal = units.Interface(par.trapezoidStiff.cutHorizontal, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    m_JointPinnedColumn.TrapezoidStiff.CutVertical = units.Interface(par.trapezoidStiff.cutVertical, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                }
            }
        }

        /// <summary>
        /// Loads the parameters from general structure
        /// </summary>
        /// <param name="par">General structure</param>
        private void GetData(Data.AnchorParams par)
        {
            // Sends the anchor type, rod lengths L1 to L4, anchor plate, washer and anchor bolt
            // layout. Anchor types outside the four listed keep I_JAT_PIN, the value set before
            // the switch, matching the pin default used when reading.
            REX.Common.REXUnits units = ThisExtension.Units;
            RobotOM.IRJointAnchorType type = RobotOM.IRJointAnchorType.I_JAT_PIN;
            switch (par.Type)
            {
                case Data.AnchorParams.AnchorType.pin: type = RobotOM.IRJointAnchorType.I_JAT_PIN; break;
                case Data.AnchorParams.AnchorType.rod: type = RobotOM.IRJointAnchorType.I_JAT_ROD; break;
                case Data.AnchorParams.AnchorType.simple: type = RobotOM.IRJointAnchorType.I_JAT_SIMPLE; break;
                case Data.AnchorParams.AnchorType.plate: type = RobotOM.IRJointAnchorType.I_JAT_PLATE; break;
            }
            if (ColumnBTypes.Fixed == m_ColumnBType)
            {
                m_JointFixedColumn.Anchor.Type = type;
                m_JointFixedColumn.Anchor.Tige.Length1 = units.Interface(par.Tigle.L1, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.Anchor.Tige.Length2 = units.Interface(par.Tigle.L2, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.Anchor.Tige.Length3 = units.Interface(par.Tigle.L3, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.Anchor.Tige.Length4 = units.Interface(par.Tigle.L4, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                // Robot receives only rect and tube anchor plates. Any other plate type sets Exist
                // to 0, but the plate sizes and material below are still written into the joint.
                switch (par.AnchorPlate.type)
                {
                    case Data.AnchorPlateParams.AnchorPlateType.rect: 
                        m_JointFixedColumn.Anchor.AnchorPlate.Exist = 1; 
                        m_JointFixedColumn.Anchor.AnchorPlate.Type = RobotOM.IRJointAnchorPlateType.I_JAPT_RECTANGLE; break;
                    case Data.AnchorPlateParams.AnchorPlateType.tube: 
                        m_JointFixedColumn.Anchor.AnchorPlate.Exist = 1; 
                        m_JointFixedColumn.Anchor.AnchorPlate.Type = RobotOM.IRJointAnchorPlateType.I_JAPT_TUBE; break;
                    default: 
                        m_JointFixedColumn.Anchor.AnchorPlate.Exist = 0; 
                        break;
                }
                m_JointFixedColumn.Anchor.AnchorPlate.Length = units.Interface(par.AnchorPlate.length, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.Anchor.AnchorPlate.Width = units.Interface(par.AnchorPlate.width, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.Anchor.AnchorPlate.Thick = units.Interface(par.AnchorPlate.thick, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.Anchor.AnchorPlate.Material = par.AnchorPlate.materialName;
                m_JointFixedColumn.Washer.Length = units.Interface(par.Washer.length, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.Washer.Width = units.Interface(par.Washer.width, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.Washer.Thick = units.Interface(par.Washer.thick, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                // The property that carries the bolt grade depends on the code. The Gost codes
                // send the class name, the SNiP code sends the material name, and any other code
                // sends neither. Diameter name, columns and rows are sent in every case.
                switch (m_CodeNumber)
                {
                    case JointCodeNumber.GostR58278_2019:
                    case JointCodeNumber.GostR34566_1_2013:
                    case JointCodeNumber.GostR34566_1_2013_CJSC:
                    case JointCodeNumber.GostR58431_1_2019:
                    case JointCodeNumber.GostR58431_2_2019:
                    case JointCodeNumber.GostR58431_3_2019:
                        m_JointFixedColumn.Anchor.Bolts.ClassName = par.Bolts.className;
                        break;
                    case JointCodeNumber.SNiP_II_23_81:
                        m_JointFixedColumn.Anchor.Bolts.MaterialName = par.Bolts.materialName;
                        break;
                }
                m_JointFixedColumn.Anchor.Bolts.DiameterName = par.Bolts.diameterName;
                m_JointFixedColumn.Anchor.Bolts.Cols = par.Bolts.cols;
                m_JointFixedColumn.Anchor.Bolts.Rows = par.Bolts.rows;
                // When a spacing vector has entries, its first entry replaces the scalar spacing
                // before sending, so the scalar matches the vector's first gap. An empty vector
                // leaves the scalar as entered. The horizontal spacing below follows the same
                // rule.
                if (par.Bolts.vecSpacingV.Count > 0)
                {
                    par.Bolts.spacingV = par.Bolts.vecSpacingV[0];
                }
                m_JointFixedColumn.Anchor.Bolts.SpacingV = units.Interface(par.Bolts.spacingV, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                if (par.Bolts.vecSpacingH.Count > 0)
                {
                    par.Bolts.spacingH = par.Bolts.vecSpacingH[0];
                }
                double spacingH = units.Interface(par.Bolts.spacingH, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                // Under the GostR58431 and GostR58278 codes, the horizontal spacing sent to Robot
                // is twice the dialog value after conversion. Example: a value that converts to
                // 0.15 is stored as 0.3.
                if (m_CodeNumber == JointCodeNumber.GostR58431_1_2019 ||
                    m_CodeNumber == JointCodeNumber.GostR58431_2_2019 ||
                    m_CodeNumber == JointCodeNumber.GostR58431_3_2019 ||
                    m_CodeNumber == JointCodeNumber.GostR58278_2019)
                    spacingH *= 2;
                m_JointFixedColumn.Anchor.Bolts.SpacingH = spacingH;
                m_JointFixedColumn.Anchor.Bolts.Distance = units.Interface(par.Bolts.distance, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.Anchor.Bolts.Friction = units.Interface(par.Bolts.friction, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                // The full spacing vectors follow the scalars and are converted with the same unit
                // category. The equal-spacing flags are passed through as they are.
                Converter.Convert(par.Bolts.vecSpacingH, m_JointFixedColumn.Anchor.Bolts.VecSpacingH, enumUnits, ThisExtension);
                Converter.Convert(par.Bolts.vecSpacingV, m_JointFixedColumn.Anchor.Bolts.VecSpacingV, enumUnits, ThisExtension);
                m_JointFixedColumn.Anchor.Bolts.EqualSpacingH = par.Bolts.equalHorSpacing;
                m_JointFixedColumn.Anchor.Bolts.EqualSpacingV = par.Bolts.equalVertSpacing;
                // Shear portion values other than the two listed leave the joint's setting
                // unchanged.
                switch (par.Bolts.shearPortion)
                {
                    case Data.FootBoltsParams.ShearPortionType.unthreaded: m_JointFixedColumn.Anchor.Bolts.ShearPortion = RobotOM.IRJointBoltShearPortion.I_JBSP_UNTHREADED; break;
                    case Data.FootBoltsParams.ShearPortionType.threaded: m_JointFixedColumn.Anchor.Bolts.ShearPortion = RobotOM.IRJointBoltShearPortion.I_JBSP_THREADED; break;
                }
            }
            else
            {
                m_JointPinnedColumn.Anchor.Type = type;
                m_JointPinnedColumn.Anchor.Tige.Length1 = units.Interface(par.Tigle.L1, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Anchor.Tige.Length2 = units.Interface(par.Tigle.L2, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Anchor.Tige.Length3 = units.Interface(par.Tigle.L3, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Anchor.Tige.Length4 = units.Interface(par.Tigle.L4, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                switch (par.AnchorPlate.type)
                {
                    case Data.AnchorPlateParams.AnchorPlateType.rect:
                        m_JointPinnedColumn.Anchor.AnchorPlate.Exist = 1;
                        m_JointPinnedColumn.Anchor.AnchorPlate.Type = RobotOM.IRJointAnchorPlateType.I_JAPT_RECTANGLE; break;
                    case Data.AnchorPlateParams.AnchorPlateType.tube:
                        m_JointPinnedColumn.Anchor.AnchorPlate.Exist = 1;
                        m_JointPinnedColumn.Anchor.AnchorPlate.Type = RobotOM.IRJointAnchorPlateType.I_JAPT_TUBE; break;
                    default: m_JointPinnedColumn.Anchor.AnchorPlate.Exist = 0; break;
                }
                m_JointPinnedColumn.Anchor.AnchorPlate.Length = units.Interface(par.AnchorPlate.length, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Anchor.AnchorPlate.Width = units.Interface(par.AnchorPlate.width, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Anchor.AnchorPlate.Thick = units.Interface(par.AnchorPlate.thick, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Anchor.AnchorPlate.Material = par.AnchorPlate.materialName;
                m_JointPinnedColumn.Washer.Length = units.Interface(par.Washer.length, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Washer.Width = units.Interface(par.Washer.width, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Washer.Thick = units.Interface(par.Washer.thick, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Anchor.Bolts.DiameterName = par.Bolts.diameterName;
                // The two GostR34566 codes set the pinned bolt layout to 1 column and 2 rows,
                // whatever the dialog holds. The GostR58431, GostR58278 and SNiP codes send the
                // dialog's columns and rows. Any other code sends neither a grade nor counts.
                switch (m_CodeNumber)
                {
                    case JointCodeNumber.GostR34566_1_2013:
                    case JointCodeNumber.GostR34566_1_2013_CJSC:
                        m_JointPinnedColumn.Anchor.Bolts.ClassName = par.Bolts.className;
                        m_JointPinnedColumn.Anchor.Bolts.Cols = 1;
                        m_JointPinnedColumn.Anchor.Bolts.Rows = 2;
                        break;
                    case JointCodeNumber.GostR58431_1_2019:
                    case JointCodeNumber.GostR58431_2_2019:
                    case JointCodeNumber.GostR58431_3_2019:
                    case JointCodeNumber.GostR58278_2019:
                        m_JointPinnedColumn.Anchor.Bolts.ClassName = par.Bolts.className;
                        m_JointPinnedColumn.Anchor.Bolts.Cols = par.Bolts.cols;
                        m_JointPinnedColumn.Anchor.Bolts.Rows = par.Bolts.rows;
                        break;
                    case JointCodeNumber.SNiP_II_23_81:
                        m_JointPinnedColumn.Anchor.Bolts.MaterialName = par.Bolts.materialName;
                        m_JointPinnedColumn.Anchor.Bolts.Cols = par.Bolts.cols;
                        m_JointPinnedColumn.Anchor.Bolts.Rows = par.Bolts.rows;
                        break;
                }
                m_JointPinnedColumn.Anchor.Bolts.SpacingV = units.Interface(par.Bolts.spacingV, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Anchor.Bolts.SpacingH = units.Interface(par.Bolts.spacingH, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Anchor.Bolts.Distance = units.Interface(par.Bolts.distance, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Anchor.Bolts.Friction = units.Interface(par.Bolts.friction, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                // The pinned path works the other way round from the fixed one: the scalar spacing
                // overwrites the first vector entry, so the vectors sent next begin with the
                // scalar value. An empty vector is sent unchanged.
                if (par.Bolts.vecSpacingH.Count > 0)
                {
                    par.Bolts.vecSpacingH[0] = par.Bolts.spacingH;
                }
                if (par.Bolts.vecSpacingV.Count > 0)
                {
                    par.Bolts.vecSpacingV[0] = par.Bolts.spacingV;
                }
                Converter.Convert(par.Bolts.vecSpacingH, m_JointPinnedColumn.Anchor.Bolts.VecSpacingH, enumUnits, ThisExtension);
                Converter.Convert(par.Bolts.vecSpacingV, m_JointPinnedColumn.Anchor.Bolts.VecSpacingV, enumUnits, ThisExtension);

                RobotOM.IRJointFootBoltsArrangement arrangement;
                // An arrangement value that is not one of the two-bolt layouts falls to the
                // four-bolt combined layout. SetData(AnchorParams) uses the same default when
                // reading.
                switch (par.Bolts.arrangement)
                {
                    case Data.FootBoltsParams.BoltsArrangement._2hor: arrangement = RobotOM.IRJointFootBoltsArrangement.I_JFBA_2HOR; break;
                    case Data.FootBoltsParams.BoltsArrangement._2vert: arrangement = RobotOM.IRJointFootBoltsArrangement.I_JFBA_2VERT; break;
                    case Data.FootBoltsParams.BoltsArrangement._4comb:
                    default: arrangement = RobotOM.IRJointFootBoltsArrangement.I_JFBA_4COMB; break;
                }
                m_JointPinnedColumn.Anchor.Bolts.Arrangement = arrangement;
                switch (par.Bolts.shearPortion)
                {
                    case Data.FootBoltsParams.ShearPortionType.unthreaded: m_JointPinnedColumn.Anchor.Bolts.ShearPortion = RobotOM.IRJointBoltShearPortion.I_JBSP_UNTHREADED; break;
                    case Data.FootBoltsParams.ShearPortionType.threaded: m_JointPinnedColumn.Anchor.Bolts.ShearPortion = RobotOM.IRJointBoltShearPortion.I_JBSP_THREADED; break;
                }
            }
        }

        /// <summary>
        /// Loads the parameters from general structure
        /// </summary>
        /// <param name="par">General structure</param>
        private void GetData(Data.BearingParams par)
        {
            // Bearing data exists only on a pinned base that has a completion. Its Exist flag is 1
            // for a welded completion and 0 for angles, and the bearing and bearing plate sizes
            // are written in both cases. A fixed base, or a pinned one without completion, sends
            // nothing.
            if (m_ColumnBType != ColumnBTypes.Fixed && ThisData.BaseStiffTypes.pinnCompl != Data.BaseStiffTypesParams.PinnCompls.none)
            {
                REX.Common.REXUnits units = ThisExtension.Units;
                m_JointPinnedColumn.Bearing.Exist = ThisData.BaseStiffTypes.pinnCompl == Data.BaseStiffTypesParams.PinnCompls.welds ? 1 : 0;
                m_JointPinnedColumn.Bearing.Length = units.Interface(par.length, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Bearing.Width = units.Interface(par.width, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Bearing.Thick = units.Interface(par.thick, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.BearingPlate.Length = units.Interface(par.Plate.length, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.BearingPlate.Width = units.Interface(par.Plate.width, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.BearingPlate.Thick = units.Interface(par.Plate.thick, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.BearingPlate.ThickBearingBar = units.Interface(par.limitBearingThick, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
            }
        }

        /// <summary>
        /// Loads the parameters from general structure
        /// </summary>
        /// <param name="par">General structure</param>
        private void GetData(Data.WedgeParams par)
        {
            REX.Common.REXUnits units = ThisExtension.Units;
            RobotOM.IRJointWedgeType type = RobotOM.IRJointWedgeType.I_JWT_ITYPE;
            switch (par.type)
            {
                case Data.WedgeParams.Types.no:
                default:
                    type = RobotOM.IRJointWedgeType.I_JWT_NONE; break;
                case Data.WedgeParams.Types.prof:
                    switch (par.section.shapeType)
                    {
                        case 1: case 2: case 3: case 4: case 5:
                        case 6: case 7: case 8: case 9:
                            type = RobotOM.IRJointWedgeType.I_JWT_LTYPE;
                            break;
                        case 10: case 11: case 12: case 13: case 14: case 15:
                        case 20: case 21: case 22: case 23: case 24: case 25:
                        case 30: case 50: case 51: case 52: case 94:
                            type = RobotOM.IRJointWedgeType.I_JWT_ITYPE;
                            break;
                        case 26: case 27: case 28: case 29:
                        case 31: case 32: case 33: case 34: case 96:
                            type = RobotOM.IRJointWedgeType.I_JWT_TTYPE;
                            break;
                        default:
                            switch (par.profType)
                            {
                                case Data.WedgeParams.ProfTypes.prof_I: type = RobotOM.IRJointWedgeType.I_JWT_ITYPE; break;
                                case Data.WedgeParams.ProfTypes.prof_L: type = RobotOM.IRJointWedgeType.I_JWT_LTYPE; break;
                                case Data.WedgeParams.ProfTypes.prof_T: type = RobotOM.IRJointWedgeType.I_JWT_TTYPE; break;
                            }
                            break;
                    }
                    break;
                case Data.WedgeParams.Types.x: type = RobotOM.IRJointWedgeType.I_JWT_XTYPE; break;
            }
            if (ColumnBTypes.Fixed == m_ColumnBType)
            {
                m_JointFixedColumn.Wedge.Length = units.Interface(par.length, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.Wedge.Width = units.Interface(par.width, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.Wedge.Thick = units.Interface(par.thick, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.Wedge.Type = type;
                // Length, width and thickness are always written. Section and material go only
                // with a profile wedge, and an X wedge gets only its material, taken from the same
                // section record.
                switch (par.type)
                {
                    case Data.WedgeParams.Types.no: break;
                    case Data.WedgeParams.Types.prof:
                        m_JointFixedColumn.Wedge.Profile.Section = par.section.name;
                        m_JointFixedColumn.Wedge.Profile.Material = par.section.materialName; break;
                    case Data.WedgeParams.Types.x: 
                        m_JointFixedColumn.Wedge.XTypeMaterial = par.section.materialName; break;
                }
            }
            else
            {
                m_JointPinnedColumn.Wedge.Length = units.Interface(par.length, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Wedge.Width = units.Interface(par.width, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Wedge.Thick = units.Interface(par.thick, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Wedge.Type = type;
                switch (par.type)
                {
                    case Data.WedgeParams.Types.no: break;
                    case Data.WedgeParams.Types.prof:
                        m_JointPinnedColumn.Wedge.Profile.Section = par.section.name;
                        m_JointPinnedColumn.Wedge.Profile.Material = par.section.materialName; break;
                    case Data.WedgeParams.Types.x: m_JointPinnedColumn.Wedge.XTypeMaterial = par.section.materialName; break;
                }
            }
        }
        
        /// <summary>
        /// Loads the parameters from general structure
        /// </summary>
        /// <param name="par">General structure</param>
        private void GetData(Data.WeldsParams par)
        {
            // The washer weld thickness carries the on/off flag in its sign. When the flag is off,
            // a positive size is sent negated, so the size is kept. When it is on, a negative size
            // is raised to 0. Example: a converted 6 with the flag off is sent as -6, and
            // SetData(WeldsParams) reads -6 back as 6 with the flag off.
            REX.Common.REXUnits units = ThisExtension.Units;
            double aPlates = units.Interface(par.aPlates, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
            if (!par.isPlatesWeld)
            {
                if (aPlates > 0)
                    aPlates = -1 * aPlates;
            }
            else if (aPlates < 0)
                aPlates = 0;
            // Both kinds get the foot plate, wedge, stiffener and washer welds. Only the pinned
            // base also gets the bearing weld, so aBearn is sent for that kind alone.
            if (ColumnBTypes.Fixed == m_ColumnBType)
            {
                m_JointFixedColumn.Welds.FootPlate.Thick = units.Interface(par.aPlate, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.Welds.Wedge.Thick = units.Interface(par.aWedge, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.Welds.Stiff.Thick = units.Interface(par.aStiff, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.Welds.Washer.Thick = aPlates;
            }
            else
            {
                m_JointPinnedColumn.Welds.FootPlate.Thick = units.Interface(par.aPlate, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Welds.Wedge.Thick = units.Interface(par.aWedge, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Welds.Stiff.Thick = units.Interface(par.aStiff, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Welds.Bearing.Thick = units.Interface(par.aBearn, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Welds.Washer.Thick = aPlates;
            }
        }

        /// <summary>
        /// Loads the parameters from general structure
        /// </summary>
        /// <param name="par">General structure</param>
        private void GetData(Data.FootParams par)
        {
            // Sends foundation height, length, width, tg and material. tg goes through the same
            // length unit conversion as the sizes.
            REX.Common.REXUnits units = ThisExtension.Units;
            if (ColumnBTypes.Fixed == m_ColumnBType)
            {
                m_JointFixedColumn.Foundation.Height = units.Interface(par.height, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.Foundation.Length = units.Interface(par.length, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.Foundation.Width = units.Interface(par.width, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.Foundation.Tg = units.Interface(par.tg, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointFixedColumn.Foundation.Material = par.materialName;
            }
            else
            {
                m_JointPinnedColumn.Foundation.Height = units.Interface(par.height, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Foundation.Length = units.Interface(par.length, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Foundation.Width = units.Interface(par.width, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Foundation.Tg = units.Interface(par.tg, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Foundation.Material = par.materialName;
            }
        }

        /// <summary>
        /// Loads the parameters from general structure
        /// </summary>
        /// <param name="par">General structure</param>
        private void GetData(Data.AnglesParams par)
        {
            // Angle completion data exists only on a pinned base, and a fixed base sends nothing.
            // Section and material go to the angle profile, and diameter name, class name and
            // count are passed as they are. Distance and spacing are converted to Robot units.
            REX.Common.REXUnits units = ThisExtension.Units;
            if (m_ColumnBType == ColumnBTypes.Pinned)
            {
                m_JointPinnedColumn.Square.Length = units.Interface(par.l, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Square.Profile.Section = par.section.name;
                m_JointPinnedColumn.Square.Profile.Material = par.section.materialName;
                m_JointPinnedColumn.Square.DiameterName = par.diam;
                m_JointPinnedColumn.Square.ClassName = par.className;
                m_JointPinnedColumn.Square.Number = par.n;
                m_JointPinnedColumn.Square.Distance = units.Interface(par.a, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                m_JointPinnedColumn.Square.Spacing = units.Interface(par.e, enumUnits, 1, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
            }
        }

        /// <summary>
        /// Loads the parameters to general structure
        /// </summary>
        /// <param name="par">General structure</param>
        private void SetData(ref Data.BaseStiffTypesParams par)
        {
            // Reads the stiffener kind back. A fixed base has no completion, so pinnCompl is reset
            // to none, and the EC3 kind reads as trapezoid. A Robot kind outside the listed cases
            // leaves stiffType as it was.
            if (ColumnBTypes.Fixed == m_ColumnBType)
            {
                switch (m_JointFixedColumn.StiffType)
                {
                    case RobotOM.IRJointFixedColumnBaseStiffType.I_CFBST_NONE: par.stiffType = Data.BaseStiffTypesParams.StiffTypes.none; break;
                    case RobotOM.IRJointFixedColumnBaseStiffType.I_CFBST_SIMPLE: par.stiffType = Data.BaseStiffTypesParams.StiffTypes.simple; break;
                    case RobotOM.IRJointFixedColumnBaseStiffType.I_CFBST_COMPLEX: par.stiffType = Data.BaseStiffTypesParams.StiffTypes.complex; break;
                    case RobotOM.IRJointFixedColumnBaseStiffType.I_CFBST_TYPE_EC3: par.stiffType = Data.BaseStiffTypesParams.StiffTypes.trapezoid; break;
                }
                par.pinnCompl = Data.BaseStiffTypesParams.PinnCompls.none;
                par.isUpperPlate = m_JointFixedColumn.UpperPlate.Exist > 0 ? true : false;
            }
            else
            {
                if (RobotOM.IRJointFootPlateType.I_JFPT_WELD == m_JointPinnedColumn.FootPlate.Type)
                    par.pinnCompl = Data.BaseStiffTypesParams.PinnCompls.welds;
                else if (RobotOM.IRJointFootPlateType.I_JFPT_ANGLE == m_JointPinnedColumn.FootPlate.Type)
                    par.pinnCompl = Data.BaseStiffTypesParams.PinnCompls.angles;
                else
                    par.pinnCompl = Data.BaseStiffTypesParams.PinnCompls.none;

                // Each directional completion stiffener kind also sets stiffType to simple, so the
                // dialog shows stiffeners switched on. The plain SIMPLE and EC3 kinds set only
                // stiffType and keep the previous pinnComplStiffType. An unlisted kind changes
                // neither field.
                switch (m_JointPinnedColumn.StiffType)
                {
                    case RobotOM.IRJointPinnedColumnBaseStiffType.I_JPBST_NONE:
                        par.pinnComplStiffType = Data.BaseStiffTypesParams.PinnComplStiffTypes.none;
                        par.stiffType = Data.BaseStiffTypesParams.StiffTypes.none;
                        break;
                    case RobotOM.IRJointPinnedColumnBaseStiffType.I_JPBST_LDIAG:
                        par.pinnComplStiffType = Data.BaseStiffTypesParams.PinnComplStiffTypes.Ldiag;
                        par.stiffType = Data.BaseStiffTypesParams.StiffTypes.simple;
                        break;
                    case RobotOM.IRJointPinnedColumnBaseStiffType.I_JPBST_LI:
                        par.pinnComplStiffType = Data.BaseStiffTypesParams.PinnComplStiffTypes.LI;
                        par.stiffType = Data.BaseStiffTypesParams.StiffTypes.simple;
                        break;
                    case RobotOM.IRJointPinnedColumnBaseStiffType.I_JPBST_LRDIAG: 
                        par.pinnComplStiffType = Data.BaseStiffTypesParams.PinnComplStiffTypes.LRdiag; 
                        par.stiffType = Data.BaseStiffTypesParams.StiffTypes.simple; 
                        break;
                    case RobotOM.IRJointPinnedColumnBaseStiffType.I_JPBST_LRI: 
                        par.pinnComplStiffType = Data.BaseStiffTypesParams.PinnComplStiffTypes.LRI; 
                        par.stiffType = Data.BaseStiffTypesParams.StiffTypes.simple; 
                        break;
                    case RobotOM.IRJointPinnedColumnBaseStiffType.I_JPBST_RDIAG: 
                        par.pinnComplStiffType = Data.BaseStiffTypesParams.PinnComplStiffTypes.Rdiag; 
                        par.stiffType = Data.BaseStiffTypesParams.StiffTypes.simple; 
                        break;
                    case RobotOM.IRJointPinnedColumnBaseStiffType.I_JPBST_RI: 
                        par.pinnComplStiffType = Data.BaseStiffTypesParams.PinnComplStiffTypes.RI; 
                        par.stiffType = Data.BaseStiffTypesParams.StiffTypes.simple; 
                        break;
                    case RobotOM.IRJointPinnedColumnBaseStiffType.I_JPBST_SIMPLE: par.stiffType = Data.BaseStiffTypesParams.StiffTypes.simple; break;
                    case RobotOM.IRJointPinnedColumnBaseStiffType.I_JPBST_TYPE_EC3: par.stiffType = Data.BaseStiffTypesParams.StiffTypes.trapezoid; break;
                }
                // Pinned bases have no upper plate, so the flag is always cleared for them.
                par.isUpperPlate = false;
            }
        }

        /// <summary>
        /// Loads the parameters to general structure
        /// </summary>
        /// <param name="par">General structure</param>
        private void SetData(ref Data.PlatesParams par)
        {
            // Reads plates back in base units. Unlike the write path, the base plate sizes are
            // read whether or not the plate exists. For a fixed base, the upper plate sizes are
            // also read without a check, so the dialog keeps the joint's last values.
            REX.Common.REXUnits units = ThisExtension.Units;
            if (ColumnBTypes.Fixed == m_ColumnBType)
            {
                par.isBasePlate = m_JointFixedColumn.Base.Exist > 0 ? true : false;
                par.Base.length = units.Base(m_JointFixedColumn.Base.Length, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Base.width = units.Base(m_JointFixedColumn.Base.Width, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Base.thick = units.Base(m_JointFixedColumn.Base.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Base.materialName = m_JointFixedColumn.GetMaterialName(RobotOM.IRJointColumnBElementType.I_CBET_BASE);
                par.Down.length = units.Base(m_JointFixedColumn.FootPlate.Length, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Down.width = units.Base(m_JointFixedColumn.FootPlate.Width, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Down.thick = units.Base(m_JointFixedColumn.FootPlate.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Down.diameter_d0 = units.Base(m_JointFixedColumn.FootPlate.Diameter, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Down.materialName = m_JointFixedColumn.GetMaterialName(RobotOM.IRJointColumnBElementType.I_CBET_FOOTPLATE);
                par.Up.length = units.Base(m_JointFixedColumn.UpperPlate.Length, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Up.width = units.Base(m_JointFixedColumn.UpperPlate.Width, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Up.thick = units.Base(m_JointFixedColumn.UpperPlate.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Up.materialName = m_JointFixedColumn.GetMaterialName(RobotOM.IRJointColumnBElementType.I_CBET_UPPERPLATE);
            }
            else
            {
                par.isBasePlate = m_JointPinnedColumn.Base.Exist > 0 ? true : false;
                par.Base.length = units.Base(m_JointPinnedColumn.Base.Length, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Base.width = units.Base(m_JointPinnedColumn.Base.Width, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Base.thick = units.Base(m_JointPinnedColumn.Base.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Base.materialName = m_JointPinnedColumn.GetMaterialName(RobotOM.IRJointColumnBElementType.I_CBET_BASE);
                par.Down.length = units.Base(m_JointPinnedColumn.FootPlate.Length, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Down.width = units.Base(m_JointPinnedColumn.FootPlate.Width, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Down.thick = units.Base(m_JointPinnedColumn.FootPlate.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Down.diameter_d0 = units.Base(m_JointPinnedColumn.FootPlate.Diameter, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Down.materialName = m_JointPinnedColumn.GetMaterialName(RobotOM.IRJointColumnBElementType.I_CBET_FOOTPLATE);
                par.isCenterAnchor = m_JointPinnedColumn.FootPlate.CenterAnchor > 0 ? true : false;
            }
        }

        /// <summary>
        /// Loads the parameters to general structure
        /// </summary>
        /// <param name="par">General structure</param>
        private void SetData(ref Data.StiffenersParams par)
        {
            REX.Common.REXUnits units = ThisExtension.Units;
            Data data = ((Extension)ThisExtension).ThisData;
            if (ColumnBTypes.Fixed == m_ColumnBType)
            {
                par.complexStiff.height = units.Base(m_JointFixedColumn.ComplexStiff.Height, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.complexStiff.length = units.Base(m_JointFixedColumn.ComplexStiff.Length, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.complexStiff.thickPlateHor = units.Base(m_JointFixedColumn.ComplexStiff.ThickPlateHor, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.complexStiff.thickStiff = units.Base(m_JointFixedColumn.ComplexStiff.ThickStiff, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.simpleStiff.height = units.Base(m_JointFixedColumn.SimpleStiff.Height, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.simpleStiff.length = units.Base(m_JointFixedColumn.SimpleStiff.Length, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.simpleStiff.thick = units.Base(m_JointFixedColumn.SimpleStiff.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                int type = (int)m_JointFixedColumn.SimpleStiff.Type;
                type--;
                par.simpleStiff.subType = (Data.StiffParams.SubTypes)type;
                par.simpleStiff.width = units.Base(m_JointFixedColumn.SimpleStiff.Width, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.simpleStiff.cutHorizontal = units.Base(m_JointFixedColumn.SimpleStiff.CutHorizontal, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.simpleStiff.cutVertical = units.Base(m_JointFixedColumn.SimpleStiff.CutVertical, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.trapezoidStiff.height = units.Base(m_JointFixedColumn.TrapezoidStiff.Height, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.trapezoidStiff.length = units.Base(m_JointFixedColumn.TrapezoidStiff.Length, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.trapezoidStiff.thick = units.Base(m_JointFixedColumn.TrapezoidStiff.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                type = (int)m_JointFixedColumn.TrapezoidStiff.Type;
                type--;
                par.trapezoidStiff.subType = (Data.StiffParams.SubTypes)type;
                par.trapezoidStiff.width = units.Base(m_JointFixedColumn.TrapezoidStiff.Width, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.trapezoidStiff.cutHorizontal = units.Base(m_JointFixedColumn.TrapezoidStiff.CutHorizontal, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.trapezoidStiff.cutVertical = units.Base(m_JointFixedColumn.TrapezoidStiff.CutVertical, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
            }
            else
            {
                // Pinned completion stiffener defaults come from the column section: half of
                // Dimens.h as length, Dimens.b as width, and Dimens.tw for both thicknesses.
                // Example: h 0.3, b 0.15 and tw 0.007 give length 0.15, width 0.15 and both
                // thicknesses 0.007. The joint's own values replace these only when a welded
                // completion and stiffeners are both on. This depends on ReadData having read
                // data.Column first.
                par.pinnComplStiff.length = data.Column.Dimens.h / 2;
                par.pinnComplStiff.width = data.Column.Dimens.b;
                par.pinnComplStiff.thick = data.Column.Dimens.tw;
                par.pinnComplStiff.thickHoriz = data.Column.Dimens.tw;

                if (ThisData.BaseStiffTypes.pinnCompl == Data.BaseStiffTypesParams.PinnCompls.welds && ThisData.BaseStiffTypes.stiffType != Data.BaseStiffTypesParams.StiffTypes.none)
                {
                    par.pinnComplStiff.length = units.Base(m_JointPinnedColumn.StiffVert.Length, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    par.pinnComplStiff.width = units.Base(m_JointPinnedColumn.StiffVert.WidthSpacing, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    par.pinnComplStiff.thick = units.Base(m_JointPinnedColumn.StiffVert.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    par.pinnComplStiff.thickHoriz = units.Base(m_JointPinnedColumn.StiffHoriz.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                }
                else if (ThisData.BaseStiffTypes.pinnCompl == Data.BaseStiffTypesParams.PinnCompls.none)
                {
                    // With no completion, the simple and trapezoid stiffeners come back with a - 1
                    // on the subtype, which undoes the + 1 offset applied in
                    // GetData(StiffenersParams).
                    par.simpleStiff.height = units.Base(m_JointPinnedColumn.SimpleStiff.Height, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    par.simpleStiff.length = units.Base(m_JointPinnedColumn.SimpleStiff.Length, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    par.simpleStiff.thick = units.Base(m_JointPinnedColumn.SimpleStiff.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    int type = (int)m_JointPinnedColumn.SimpleStiff.Type;
                    type--;
                    par.simpleStiff.subType = (Data.StiffParams.SubTypes)type;
                    par.simpleStiff.width = units.Base(m_JointPinnedColumn.SimpleStiff.Width, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    par.simpleStiff.cutHorizontal = units.Base(m_JointPinnedColumn.SimpleStiff.CutHorizontal, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    par.simpleStiff.cutVertical = units.Base(m_JointPinnedColumn.SimpleStiff.CutVertical, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);

                    par.trapezoidStiff.height = units.Base(m_JointPinnedColumn.TrapezoidStiff.Height, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    par.trapezoidStiff.length = units.Base(m_JointPinnedColumn.TrapezoidStiff.Length, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    par.trapezoidStiff.thick = units.Base(m_JointPinnedColumn.TrapezoidStiff.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    type = (int)m_JointPinnedColumn.TrapezoidStiff.Type;
                    type--;
                    par.trapezoidStiff.subType = (Data.StiffParams.SubTypes)type;
                    par.trapezoidStiff.width = units.Base(m_JointPinnedColumn.TrapezoidStiff.Width, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    par.trapezoidStiff.cutHorizontal = units.Base(m_JointPinnedColumn.TrapezoidStiff.CutHorizontal, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                    par.trapezoidStiff.cutVertical = units.Base(m_JointPinnedColumn.TrapezoidStiff.CutVertical, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                }
            }

            // From here on, the code undoes the subtype shift of GetData(StiffenersParams). The
            // early return skips a pinned base under the GostR34566 codes or with a completion,
            // the same cases the write side skips.
            bool is_en_code = m_CodeNumber == JointCodeNumber.GostR34566_1_2013
                           || m_CodeNumber == JointCodeNumber.GostR34566_1_2013_CJSC;

            if (m_ColumnBType == ColumnBTypes.Pinned && (is_en_code || ThisData.BaseStiffTypes.pinnCompl != Data.BaseStiffTypesParams.PinnCompls.none))
                return;

            // Only a simple stiffener on a section that is not O can be a trapezoid or R stiffener
            // sent through the simple slot. When ReadData calls this, par refers to the same
            // storage as data.Stiffeners, so the subtype tested under the GostR34566 codes is the
            // one just read.
            if (data.BaseStiffTypes.stiffType == Data.BaseStiffTypesParams.StiffTypes.simple
                && data.SectionShapeType.sectionShapeType != Data.SectionShapeTypeParams.SectionShapeType.O)
            {
                if (data.SectionShapeType.sectionShapeType == Data.SectionShapeTypeParams.SectionShapeType.R
                    || (is_en_code ? ((int)data.Stiffeners.simpleStiff.subType) > 0 : false))
                {
                    par.trapezoidStiff.subType = par.simpleStiff.subType;
                    par.trapezoidStiff.length = par.simpleStiff.length;
                    par.trapezoidStiff.height = par.simpleStiff.height;
                    par.trapezoidStiff.width = par.simpleStiff.width;
                    par.trapezoidStiff.thick = par.simpleStiff.thick;
                    par.trapezoidStiff.cutVertical = par.simpleStiff.cutVertical;
                    par.trapezoidStiff.cutHorizontal = par.simpleStiff.cutHorizontal;
                    // For an R section, jfst_1 and jfst_2 are treated as a trapezoid raised by
                    // one: the kind becomes trapezoid, and the copied trapezoid subtype is lowered
                    // by one. jfst_3 is lowered by two, the reverse of the raise by two that
                    // GetData applies to a simple jfst_1. Any other subtype is left as read.
                    if (data.SectionShapeType.sectionShapeType == Data.SectionShapeTypeParams.SectionShapeType.R)
                    {
                        if (par.simpleStiff.subType == Data.StiffParams.SubTypes.jfst_1 || par.simpleStiff.subType == Data.StiffParams.SubTypes.jfst_2)
                        {
                            data.BaseStiffTypes.stiffType = Data.BaseStiffTypesParams.StiffTypes.trapezoid;
                            par.trapezoidStiff.subType--;
                        }
                        else if (par.simpleStiff.subType == Data.StiffParams.SubTypes.jfst_3)
                            par.simpleStiff.subType -= 2;
                    }
                    else
                    {
                        // Outside an R section, this branch is reached only under the GostR34566
                        // codes with a subtype above 0. The kind then becomes trapezoid, with its
                        // subtype lowered by one. This also rewrites
                        // data.BaseStiffTypes.stiffType, which ReadData had already filled from
                        // the joint.
                        data.BaseStiffTypes.stiffType = Data.BaseStiffTypesParams.StiffTypes.trapezoid;
                        par.trapezoidStiff.subType--;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the parameters to general structure
        /// </summary>
        /// <param name="par">General structure</param>
        private void SetData(ref Data.AnchorParams par)
        {
            // Reads anchor data back in base units. The anchor type is taken from whichever kind
            // is live, and it is mapped once at the end for both kinds.
            REX.Common.REXUnits units = ThisExtension.Units;
            RobotOM.IRJointAnchorType type;
            if (ColumnBTypes.Fixed == m_ColumnBType)
            {
                type = m_JointFixedColumn.Anchor.Type;
                par.Tigle.L1 = units.Base(m_JointFixedColumn.Anchor.Tige.Length1, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Tigle.L2 = units.Base(m_JointFixedColumn.Anchor.Tige.Length2, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Tigle.L3 = units.Base(m_JointFixedColumn.Anchor.Tige.Length3, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Tigle.L4 = units.Base(m_JointFixedColumn.Anchor.Tige.Length4, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                // A missing anchor plate reads as fixed sizes of 0.1 by 0.1 by 0.01 in base units,
                // not the joint's stored values. An existing plate of another type reads only its
                // thickness; length, width and type keep their previous dialog values.
                if (m_JointFixedColumn.Anchor.AnchorPlate.Exist > 0)
                {
                    par.AnchorPlate.exist = true;
                    switch (m_JointFixedColumn.Anchor.AnchorPlate.Type)
                    {
                        case RobotOM.IRJointAnchorPlateType.I_JAPT_RECTANGLE:
                            par.AnchorPlate.type = Data.AnchorPlateParams.AnchorPlateType.rect;
                            par.AnchorPlate.length = units.Base(m_JointFixedColumn.Anchor.AnchorPlate.Length, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                            par.AnchorPlate.width = units.Base(m_JointFixedColumn.Anchor.AnchorPlate.Width, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT); break;
                        // A tube plate has one size in Robot, so length is copied into width as
                        // well.
                        case RobotOM.IRJointAnchorPlateType.I_JAPT_TUBE:
                            par.AnchorPlate.type = Data.AnchorPlateParams.AnchorPlateType.tube;
                            par.AnchorPlate.length = units.Base(m_JointFixedColumn.Anchor.AnchorPlate.Length, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                            par.AnchorPlate.width = par.AnchorPlate.length; break;
                    }
                    par.AnchorPlate.thick = units.Base(m_JointFixedColumn.Anchor.AnchorPlate.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                }
                else
                {
                    par.AnchorPlate.exist = false;
                    par.AnchorPlate.length = 0.1;
                    par.AnchorPlate.width = 0.1;
                    par.AnchorPlate.thick = 0.01;
                }
                par.AnchorPlate.materialName = m_JointFixedColumn.Anchor.AnchorPlate.Material;
                par.Washer.length = units.Base(m_JointFixedColumn.Washer.Length, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Washer.width = units.Base(m_JointFixedColumn.Washer.Width, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Washer.thick = units.Base(m_JointFixedColumn.Washer.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                switch (m_CodeNumber)
                {
                    case JointCodeNumber.GostR58278_2019:
                    case JointCodeNumber.GostR34566_1_2013:
                    case JointCodeNumber.GostR34566_1_2013_CJSC:
                    case JointCodeNumber.GostR58431_1_2019:
                    case JointCodeNumber.GostR58431_2_2019:
                    case JointCodeNumber.GostR58431_3_2019:
                        par.Bolts.className = m_JointFixedColumn.Anchor.Bolts.ClassName;
                        break;
                    case JointCodeNumber.SNiP_II_23_81:
                        par.Bolts.materialName = m_JointFixedColumn.Anchor.Bolts.MaterialName;
                        break;
                }
                par.Bolts.diameterName = m_JointFixedColumn.Anchor.Bolts.DiameterName;
                par.Bolts.cols = m_JointFixedColumn.Anchor.Bolts.Cols;
                par.Bolts.rows = m_JointFixedColumn.Anchor.Bolts.Rows;
                // Diameter is copied without unit conversion. Area is converted with the I_UT_NO
                // unit type, unlike the length fields around it.
                par.Bolts.diameter = m_JointFixedColumn.Anchor.Bolts.Diameter;
                par.Bolts.distance = units.Base(m_JointFixedColumn.Anchor.Bolts.Distance, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Bolts.friction = units.Base(m_JointFixedColumn.Anchor.Bolts.Friction, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Bolts.area = units.Base(m_JointFixedColumn.Anchor.Bolts.Area, Autodesk.REX.Framework.EUnitType.I_UT_NO, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                Converter.Convert(m_JointFixedColumn.Anchor.Bolts.VecSpacingH, ref par.Bolts.vecSpacingH, m_JointFixedColumn.Anchor.Bolts.Cols, enumUnits, ThisExtension);
                Converter.Convert(m_JointFixedColumn.Anchor.Bolts.VecSpacingV, ref par.Bolts.vecSpacingV, m_JointFixedColumn.Anchor.Bolts.Rows, enumUnits, ThisExtension);
                par.Bolts.equalHorSpacing = m_JointFixedColumn.Anchor.Bolts.EqualSpacingH;
                par.Bolts.equalVertSpacing = m_JointFixedColumn.Anchor.Bolts.EqualSpacingV;
                switch ((int)m_JointFixedColumn.Anchor.Bolts.ShearPortion)
                {
                    case (int)RobotOM.IRJointBoltShearPortion.I_JBSP_THREADED: par.Bolts.shearPortion = Data.FootBoltsParams.ShearPortionType.threaded; break;
                    case (int)RobotOM.IRJointBoltShearPortion.I_JBSP_UNTHREADED: par.Bolts.shearPortion = Data.FootBoltsParams.ShearPortionType.unthreaded; break;
                }
            }
            else
            {
                type = m_JointPinnedColumn.Anchor.Type;
                par.Tigle.L1 = units.Base(m_JointPinnedColumn.Anchor.Tige.Length1, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Tigle.L2 = units.Base(m_JointPinnedColumn.Anchor.Tige.Length2, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Tigle.L3 = units.Base(m_JointPinnedColumn.Anchor.Tige.Length3, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Tigle.L4 = units.Base(m_JointPinnedColumn.Anchor.Tige.Length4, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                if (m_JointPinnedColumn.Anchor.AnchorPlate.Exist > 0)
                {
                    par.AnchorPlate.exist = true;
                    switch (m_JointPinnedColumn.Anchor.AnchorPlate.Type)
                    {
                        case RobotOM.IRJointAnchorPlateType.I_JAPT_RECTANGLE:
                            par.AnchorPlate.type = Data.AnchorPlateParams.AnchorPlateType.rect;
                            par.AnchorPlate.length = units.Base(m_JointPinnedColumn.Anchor.AnchorPlate.Length, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                            par.AnchorPlate.width = units.Base(m_JointPinnedColumn.Anchor.AnchorPlate.Width, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                            break;
                        case RobotOM.IRJointAnchorPlateType.I_JAPT_TUBE:
                            par.AnchorPlate.type = Data.AnchorPlateParams.AnchorPlateType.tube;
                            par.AnchorPlate.length = units.Base(m_JointPinnedColumn.Anchor.AnchorPlate.Length, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                            par.AnchorPlate.width = par.AnchorPlate.length;
                            break;
                    }
                    par.AnchorPlate.thick = units.Base(m_JointPinnedColumn.Anchor.AnchorPlate.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                }
                else
                {
                    par.AnchorPlate.exist = false;
                    par.AnchorPlate.length = 0.1;
                    par.AnchorPlate.width = 0.1;
                    par.AnchorPlate.thick = 0.01;
                }
                par.AnchorPlate.materialName = m_JointPinnedColumn.Anchor.AnchorPlate.Material;
                par.Washer.length = units.Base(m_JointPinnedColumn.Washer.Length, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Washer.width = units.Base(m_JointPinnedColumn.Washer.Width, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Washer.thick = units.Base(m_JointPinnedColumn.Washer.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Bolts.diameterName = m_JointPinnedColumn.Anchor.Bolts.DiameterName;
                // Mirrors the write path: the GostR34566 codes always read 1 column and 2 rows,
                // whatever the joint holds, and any unlisted code reads neither grade nor counts.
                switch (m_CodeNumber)
                {
                    case JointCodeNumber.GostR34566_1_2013:
                    case JointCodeNumber.GostR34566_1_2013_CJSC:
                        par.Bolts.className = m_JointPinnedColumn.Anchor.Bolts.ClassName;
                        par.Bolts.cols = 1;
                        par.Bolts.rows = 2;
                        break;
                    case JointCodeNumber.GostR58431_1_2019:
                    case JointCodeNumber.GostR58431_2_2019:
                    case JointCodeNumber.GostR58431_3_2019:
                    case JointCodeNumber.GostR58278_2019:
                        par.Bolts.className = m_JointPinnedColumn.Anchor.Bolts.ClassName;
                        par.Bolts.cols = m_JointPinnedColumn.Anchor.Bolts.Cols;
                        par.Bolts.rows = m_JointPinnedColumn.Anchor.Bolts.Rows;
                        break;
                    case JointCodeNumber.SNiP_II_23_81:
                        par.Bolts.materialName = m_JointPinnedColumn.Anchor.Bolts.MaterialName;
                        par.Bolts.cols = m_JointPinnedColumn.Anchor.Bolts.Cols;
                        par.Bolts.rows = m_JointPinnedColumn.Anchor.Bolts.Rows;
                        break;
                }
                Converter.Convert(m_JointPinnedColumn.Anchor.Bolts.VecSpacingH, ref par.Bolts.vecSpacingH, m_JointPinnedColumn.Anchor.Bolts.Cols, enumUnits, ThisExtension);
                Converter.Convert(m_JointPinnedColumn.Anchor.Bolts.VecSpacingV, ref par.Bolts.vecSpacingV, m_JointPinnedColumn.Anchor.Bolts.Rows, enumUnits, ThisExtension);
                par.Bolts.spacingH = units.Base(m_JointPinnedColumn.Anchor.Bolts.SpacingH, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Bolts.spacingV = units.Base(m_JointPinnedColumn.Anchor.Bolts.SpacingV, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Bolts.diameter = m_JointPinnedColumn.Anchor.Bolts.Diameter;
                par.Bolts.distance = units.Base(m_JointPinnedColumn.Anchor.Bolts.Distance, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Bolts.friction = units.Base(m_JointPinnedColumn.Anchor.Bolts.Friction, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Bolts.area = units.Base(m_JointPinnedColumn.Anchor.Bolts.Area, Autodesk.REX.Framework.EUnitType.I_UT_NO, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                // Arrangement values outside the two two-bolt layouts read as the four-bolt
                // combined layout.
                switch ((int)m_JointPinnedColumn.Anchor.Bolts.Arrangement)
                {
                    case (int)RobotOM.IRJointFootBoltsArrangement.I_JFBA_2HOR: par.Bolts.arrangement = Data.FootBoltsParams.BoltsArrangement._2hor; break;
                    case (int)RobotOM.IRJointFootBoltsArrangement.I_JFBA_2VERT: par.Bolts.arrangement = Data.FootBoltsParams.BoltsArrangement._2vert; break;
                    case (int)RobotOM.IRJointFootBoltsArrangement.I_JFBA_4COMB:
                    default: par.Bolts.arrangement = Data.FootBoltsParams.BoltsArrangement._4comb; break;
                }
                switch ((int)m_JointPinnedColumn.Anchor.Bolts.ShearPortion)
                {
                    case (int)RobotOM.IRJointBoltShearPortion.I_JBSP_THREADED: par.Bolts.shearPortion = Data.FootBoltsParams.ShearPortionType.threaded; break;
                    case (int)RobotOM.IRJointBoltShearPortion.I_JBSP_UNTHREADED: par.Bolts.shearPortion = Data.FootBoltsParams.ShearPortionType.unthreaded; break;
                }
            }
            // Maps the type taken from the live joint above. Unknown values read as pin, matching
            // the pin default used when writing.
            switch (type)
            {
                case RobotOM.IRJointAnchorType.I_JAT_PIN:
                default: par.Type = Data.AnchorParams.AnchorType.pin; break;
                case RobotOM.IRJointAnchorType.I_JAT_PLATE: par.Type = Data.AnchorParams.AnchorType.plate; break;
                case RobotOM.IRJointAnchorType.I_JAT_ROD: par.Type = Data.AnchorParams.AnchorType.rod; break;
                case RobotOM.IRJointAnchorType.I_JAT_SIMPLE: par.Type = Data.AnchorParams.AnchorType.simple; break;
            }
        }

        /// <summary>
        /// Loads the parameters to general structure
        /// </summary>
        /// <param name="par">General structure</param>
        private void SetData(ref Data.BearingParams par)
        {
            // Reads bearing sizes only when a pinned joint has its bearing switched on; otherwise
            // the dialog keeps its current bearing data. Both bearing materials come from the foot
            // plate material in ThisData.Plates.Down, not from the joint, so SetData(PlatesParams)
            // has to run first.
            if (m_ColumnBType != ColumnBTypes.Fixed && m_JointPinnedColumn.Bearing.Exist > 0)
            {
                REX.Common.REXUnits units = ThisExtension.Units;
                par.length = units.Base(m_JointPinnedColumn.Bearing.Length, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.width = units.Base(m_JointPinnedColumn.Bearing.Width, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.thick = units.Base(m_JointPinnedColumn.Bearing.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.materialName = this.ThisData.Plates.Down.materialName;
                par.Plate.length = units.Base(m_JointPinnedColumn.BearingPlate.Length, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Plate.width = units.Base(m_JointPinnedColumn.BearingPlate.Width, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Plate.thick = units.Base(m_JointPinnedColumn.BearingPlate.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.Plate.materialName = this.ThisData.Plates.Down.materialName;
                par.limitBearingThick = units.Base(m_JointPinnedColumn.BearingPlate.ThickBearingBar, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
            }
        }

        /// <summary>
        /// Loads the parameters to general structure
        /// </summary>
        /// <param name="par">General structure</param>
        private void SetData(ref Data.WedgeParams par)
        {
            // Height is set equal to width, and both come from the joint's wedge width. Robot
            // types I, L and T all read as a profile wedge with the matching profType. The X and
            // none types map to their own values, and any other Robot type leaves the dialog wedge
            // type unchanged.
            REX.Common.REXUnits units = ThisExtension.Units;
            RobotOM.IRJointWedgeType type;
            if (ColumnBTypes.Fixed == m_ColumnBType)
            {
                par.length = units.Base(m_JointFixedColumn.Wedge.Length, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.width = par.height = units.Base(m_JointFixedColumn.Wedge.Width, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.thick = units.Base(m_JointFixedColumn.Wedge.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                type = m_JointFixedColumn.Wedge.Type;
                switch ((int)type)
                {
                    case (int)RobotOM.IRJointWedgeType.I_JWT_ITYPE:
                    case (int)RobotOM.IRJointWedgeType.I_JWT_LTYPE:
                    case (int)RobotOM.IRJointWedgeType.I_JWT_TTYPE:
                        type = m_JointFixedColumn.Wedge.Type;
                        switch ((int)type)
                        {
                            case (int)RobotOM.IRJointWedgeType.I_JWT_ITYPE: par.profType = Data.WedgeParams.ProfTypes.prof_I; break;
                            case (int)RobotOM.IRJointWedgeType.I_JWT_LTYPE: par.profType = Data.WedgeParams.ProfTypes.prof_L; break;
                            case (int)RobotOM.IRJointWedgeType.I_JWT_TTYPE: par.profType = Data.WedgeParams.ProfTypes.prof_T; break;
                        }
                        par.type = Data.WedgeParams.Types.prof;
                        par.section.name = m_JointFixedColumn.Wedge.Profile.Section;
                        par.section.materialName = m_JointFixedColumn.Wedge.Profile.Material;
                        break;
                    case (int)RobotOM.IRJointWedgeType.I_JWT_XTYPE:
                        par.type = Data.WedgeParams.Types.x;
                        par.section.materialName = m_JointFixedColumn.Wedge.XTypeMaterial;
                        break;
                    case (int)RobotOM.IRJointWedgeType.I_JWT_NONE:
                        par.type = Data.WedgeParams.Types.no;
                        break;
                }
            }
            else
            {
                par.length = units.Base(m_JointPinnedColumn.Wedge.Length, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.width = par.height = units.Base(m_JointPinnedColumn.Wedge.Width, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.thick = units.Base(m_JointPinnedColumn.Wedge.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                type = m_JointPinnedColumn.Wedge.Type;
                switch ((int)type)
                {
                    case (int)RobotOM.IRJointWedgeType.I_JWT_ITYPE:
                    case (int)RobotOM.IRJointWedgeType.I_JWT_LTYPE:
                    case (int)RobotOM.IRJointWedgeType.I_JWT_TTYPE:
                        type = m_JointPinnedColumn.Wedge.Type;
                        switch ((int)type)
                        {
                            case (int)RobotOM.IRJointWedgeType.I_JWT_ITYPE: par.profType = Data.WedgeParams.ProfTypes.prof_I; break;
                            case (int)RobotOM.IRJointWedgeType.I_JWT_LTYPE: par.profType = Data.WedgeParams.ProfTypes.prof_L; break;
                            case (int)RobotOM.IRJointWedgeType.I_JWT_TTYPE: par.profType = Data.WedgeParams.ProfTypes.prof_T; break;
                        }
                        par.type = Data.WedgeParams.Types.prof;
                        par.section.name = m_JointPinnedColumn.Wedge.Profile.Section;
                        par.section.materialName = m_JointPinnedColumn.Wedge.Profile.Material;
                        break;
                    case (int)RobotOM.IRJointWedgeType.I_JWT_XTYPE:
                        par.type = Data.WedgeParams.Types.x;
                        par.section.materialName = m_JointPinnedColumn.Wedge.XTypeMaterial;
                        break;
                    case (int)RobotOM.IRJointWedgeType.I_JWT_NONE:
                        par.type = Data.WedgeParams.Types.no;
                        break;
                }
            }
        }

        /// <summary>
        /// Loads the parameters to general structure
        /// </summary>
        /// <param name="par">General structure</param>
        private void SetData(ref Data.WeldsParams par)
        {
            // Undoes the sign rule of GetData(WeldsParams). A positive washer weld means on. A
            // negative one means off, with its size restored by negating it. A value of 0 means
            // off with size 0.
            REX.Common.REXUnits units = ThisExtension.Units;
            if (ColumnBTypes.Fixed == m_ColumnBType)
            {
                par.aPlate = units.Base(m_JointFixedColumn.Welds.FootPlate.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.aWedge = units.Base(m_JointFixedColumn.Welds.Wedge.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.aStiff = units.Base(m_JointFixedColumn.Welds.Stiff.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.aPlates = units.Base(m_JointFixedColumn.Welds.Washer.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
            }
            else
            {
                par.aPlate = units.Base(m_JointPinnedColumn.Welds.FootPlate.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.aWedge = units.Base(m_JointPinnedColumn.Welds.Wedge.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.aStiff = units.Base(m_JointPinnedColumn.Welds.Stiff.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.aBearn = units.Base(m_JointPinnedColumn.Welds.Bearing.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.aPlates = units.Base(m_JointPinnedColumn.Welds.Washer.Thick, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
            }
            if (par.aPlates > 0)
            {
                par.isPlatesWeld = true;
            }
            else if (par.aPlates < 0)
            {
                par.aPlates = par.aPlates * -1;
                par.isPlatesWeld = false;
            }
            else
                par.isPlatesWeld = false;
        }

        /// <summary>
        /// Loads the parameters to general structure
        /// </summary>
        /// <param name="par">General structure</param>
        private void SetData(ref Data.FootParams par)
        {
            // Reads foundation height, length, width, tg and material back, converting the numeric
            // values to base units.
            REX.Common.REXUnits units = ThisExtension.Units;
            if (ColumnBTypes.Fixed == m_ColumnBType)
            {
                par.height = units.Base(m_JointFixedColumn.Foundation.Height, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.length = units.Base(m_JointFixedColumn.Foundation.Length, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.width = units.Base(m_JointFixedColumn.Foundation.Width, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.tg = units.Base(m_JointFixedColumn.Foundation.Tg, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.materialName = m_JointFixedColumn.Foundation.Material;
            }
            else
            {
                par.height = units.Base(m_JointPinnedColumn.Foundation.Height, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.length = units.Base(m_JointPinnedColumn.Foundation.Length, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.width = units.Base(m_JointPinnedColumn.Foundation.Width, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.tg = units.Base(m_JointPinnedColumn.Foundation.Tg, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.materialName = m_JointPinnedColumn.Foundation.Material;
            }
        }

        /// <summary>
        /// Loads the parameters to general structure
        /// </summary>
        /// <param name="par">General structure</param>
        private void SetData(ref Data.AnglesParams par)
        {
            // Fills defaults where the joint has none. A zero length reads as 0.15, taken as a
            // base-unit value without conversion; an empty section reads as CAE 100x10, and an
            // empty material as STEEL. The remaining fields are copied as the joint holds them,
            // with distance and spacing converted.
            REX.Common.REXUnits units = ThisExtension.Units;
            if (m_ColumnBType == ColumnBTypes.Pinned)
            {
                par.l = m_JointPinnedColumn.Square.Length == 0 ? 0.15 : units.Base(m_JointPinnedColumn.Square.Length, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.section.name = m_JointPinnedColumn.Square.Profile.Section == "" ? "CAE 100x10" : m_JointPinnedColumn.Square.Profile.Section;
                par.section.materialName = m_JointPinnedColumn.Square.Profile.Material == "" ? "STEEL" : m_JointPinnedColumn.Square.Profile.Material;
                par.diam = m_JointPinnedColumn.Square.DiameterName;
                par.className = m_JointPinnedColumn.Square.ClassName;
                par.n = m_JointPinnedColumn.Square.Number;
                par.a = units.Base(m_JointPinnedColumn.Square.Distance, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
                par.e = units.Base(m_JointPinnedColumn.Square.Spacing, enumUnits, Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT);
            }
        }

        /// <summary>
        /// Tries to load the connection
        /// </summary>
        /// <returns>True when succeed</returns>
        private bool Load()
        {
            // Gets CM and connection
            m_CodeNumber = (JointCodeNumber)m_RobotApp.Project.Preferences.GetActiveCodeNumber(RobotOM.IRobotCodeType.I_CDT_JOINT);
            m_CodeName = m_RobotApp.Project.Preferences.GetActiveCode(RobotOM.IRobotCodeType.I_CDT_JOINT);
            // Index -1 asks Robot for the current connection. Null means no joint is open, and
            // loading fails. SetJoint reads the type from m_JointInfo; when the load fails, the
            // previous info is put back, so it still names the joint that is kept.
            RobotOM.RJointConnectionInfo jointInfo = m_JointInfo;
            m_JointInfo = m_RobotApp.Project.Connections.GetInfo(-1);
            if (m_JointInfo != null)
            {
                RobotOM.IRJointConnection join = m_RobotApp.Project.Connections.Get(-1);
                if (SetJoint(join))
                    return true;
            }
            m_JointInfo = jointInfo;
            return false;
        }

        /// <summary>
        /// Sets the connection
        /// </summary>
        /// <param name="joint">Connection</param>
        /// <returns>True when succeed</returns>
        private bool SetJoint(RobotOM.IRJointConnection joint)
        {
            // Binds the Robot joint object to the field that matches the type in m_JointInfo,
            // which must be set first. m_ColumnBType is assigned before the cast, so a joint whose
            // object is not the expected class still switches the kind while returning false. Only
            // the field of the new kind is replaced, and the other field keeps its earlier object.
            if (joint == null)
                return false;

            switch (m_JointInfo.Type)
            {
                case RobotOM.IRJointConnectionType.I_CT_COLUMN_BASE_PINNED:
                    m_ColumnBType = ColumnBTypes.Pinned;
                    m_JointPinnedColumn = joint as RobotOM.RJointPinnedColumnBase;
                    if (m_JointPinnedColumn == null)
                        return false;
                    break;
                case RobotOM.IRJointConnectionType.I_CT_COLUMN_BASE_FIXED:
                    m_ColumnBType = ColumnBTypes.Fixed;
                    m_JointFixedColumn = joint as RobotOM.RJointFixedColumnBase;
                    if (m_JointFixedColumn == null)
                        return false;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Gets the parameters from connection
        /// </summary>
        private bool ReadData()
        {
            // Refills Data from the live joint. It fails only when the joint field for the current
            // kind is null, and then Data is left untouched. Otherwise it loads the extension
            // parameters saved with this joint, if any, and then copies the joint's own values in.
            Extension ext = (Extension)ThisExtension;
            Data data = ext.ThisData;

            // Connection presence
            if (ColumnBTypes.Fixed == m_ColumnBType && m_JointFixedColumn == null ||
                ColumnBTypes.Pinned == m_ColumnBType && m_JointPinnedColumn == null)
                return false;

            // Loads the connection parameters
            if (WasSavedToHost())
                ((REX.Common.Parameters.REXParametersControl<RobotOM.RobotApplication, int>)ThisExtension.Robot.Parameters).LoadFromHost(m_JointInfo.UniqueId);

            // General parameters
            data.Global.code = m_CodeNumber;
            switch (m_ColumnBType)
            {
                case ColumnBTypes.Pinned: data.Global.columnBaseType = Data.ColumnBaseType.PINNED; break;
                case ColumnBTypes.Fixed: data.Global.columnBaseType = Data.ColumnBaseType.FIXED; break;
            }

            // Load column
            RobotDataManagers.ReadSectionData(m_JointInfo.Node, Column, ref data.Column, m_RobotApp, ext.Units, m_JointInfo.DefType);
            // The shape kind is stored right after the column is read, because
            // SetData(StiffenersParams) below tests it.
            data.SectionShapeType.sectionShapeType = SectionShapeType(data.Column.shapeType);

            // Page params
            SetData(ref data.BaseStiffTypes);
            SetData(ref data.Plates);
            // Must follow SetData(BaseStiffTypesParams) and the column read. It tests the
            // stiffener kind and shape kind, takes completion defaults from the column sizes, and
            // may change the kind to trapezoid.
            SetData(ref data.Stiffeners);
            SetData(ref data.Anchors);
            // Follows SetData(PlatesParams), because the bearing materials are taken from the foot
            // plate material.
            SetData(ref data.Bearing);
            SetData(ref data.Wedge);
            SetData(ref data.Welds);
            SetData(ref data.Foot);

            // Loads bolts and angles
            if (m_ColumnBType == ColumnBTypes.Pinned)
            {
                // Pinned bases refresh the bolt lists and read the angle completion; fixed bases
                // have no angles.
                LoadBolts();
                SetData(ref data.Angles);
            }

            // General code parameters
            switch (m_CodeNumber)
            {
                // Code-specific parameters are read by code family. A code not listed here reads
                // none of them, and the method still returns true.
                case JointCodeNumber.SNiP_II_23_81:
                    ReadData_PN90(); break;
                case JointCodeNumber.GostR34566_1_2013:
                case JointCodeNumber.GostR34566_1_2013_CJSC:
                    ReadData_CM66(); break;
                case JointCodeNumber.GostR58431_1_2019:
                case JointCodeNumber.GostR58431_2_2019:
                case JointCodeNumber.GostR58431_3_2019:
                case JointCodeNumber.GostR58278_2019:
                    ReadData_EURO2004(); break;
            }
            return true;
        }

        /// <summary>
        /// Gets the parameters from connection
        /// </summary>
        private bool WriteData(bool on_run)
        {
            // Pushes Data onto the live joint and then into Robot. It returns false only when the
            // joint field for the current kind is null, before anything is written. Otherwise it
            // returns true, even when m_JointInfo is null; in that case the joint object is
            // updated but not set into Robot.
            Extension ext = (Extension)ThisExtension;
            Data data = ext.ThisData;
            if (ColumnBTypes.Fixed == m_ColumnBType && m_JointFixedColumn == null ||
                ColumnBTypes.Pinned == m_ColumnBType && m_JointPinnedColumn == null)
                return false;

            // The column material is written only for a joint defined by the user. Other
            // definition types keep the material Robot holds.
            if ((m_JointInfo != null) && (m_JointInfo.DefType == RobotOM.IRJointConnectionDefType.I_JCDT_USER))
            {
                if (ColumnBTypes.Fixed == m_ColumnBType)
                    m_JointFixedColumn.Profile.Material = data.Column.materialName;
                else
                    m_JointPinnedColumn.Profile.Material = data.Column.materialName;
            }

            // Page params
            GetData(data.BaseStiffTypes);
            // Must follow GetData(BaseStiffTypesParams), which sets the upper plate flag this call
            // reads.
            GetData(data.Plates);
            GetData(data.Stiffeners);
            GetData(data.Anchors);
            GetData(data.Bearing);
            GetData(data.Wedge);
            GetData(data.Welds);
            GetData(data.Foot);
            if (m_ColumnBType == ColumnBTypes.Pinned)
            {
                GetData(data.Angles);
            }

            // General code parameters
            switch (m_CodeNumber)
            {
                case JointCodeNumber.SNiP_II_23_81:
                    WriteData_PN90(); break;
                case JointCodeNumber.GostR34566_1_2013:
                case JointCodeNumber.GostR34566_1_2013_CJSC:
                    WriteData_CM66(); break;
                case JointCodeNumber.GostR58431_1_2019:
                case JointCodeNumber.GostR58431_2_2019:
                case JointCodeNumber.GostR58431_3_2019:
                case JointCodeNumber.GostR58278_2019:
                    WriteData_EURO2004(); break;
            }

            if (m_JointInfo != null)
            {
                // On a run, a joint picked in the joint chooser replaces the current info, so the
                // data is set into that joint.
                if (on_run && ext.CtrlColumn.UsrCtrlRobotJointNoName.WasChanged)
                    m_JointInfo = ext.CtrlColumn.UsrCtrlRobotJointNoName.JointInfo;
                // refreshActive is off while the joint is set into Robot, so a refresh request
                // that arrives during SetToRobot does not trigger Reload. OnCommand checks this
                // flag.
                refreshActive = false;
                if (ColumnBTypes.Fixed == m_ColumnBType)
                    m_JointFixedColumn.SetToRobot(m_JointInfo);
                else
                    m_JointPinnedColumn.SetToRobot(m_JointInfo);
                refreshActive = true;
                // After a run, the info is fetched again for the joint Robot has open, and
                // extension parameters are saved only if they were saved before. On the Execute
                // path, the info is fetched again by joint number and the parameters are always
                // saved under its unique id.
                if (on_run)
                {
                    if (WasSavedToHost())
                        ((REX.Common.Parameters.REXParametersControl<RobotOM.RobotApplication, int>)ThisExtension.Robot.Parameters).SaveToHost(m_JointInfo.UniqueId);
                    m_JointInfo = m_RobotApp.Project.Connections.GetInfo(-1);
                }
                else
                {
                    m_JointInfo = m_RobotApp.Project.Connections.GetInfo(m_JointInfo.Number);
                    ((REX.Common.Parameters.REXParametersControl<RobotOM.RobotApplication, int>)ThisExtension.Robot.Parameters).SaveToHost(m_JointInfo.UniqueId);
                }
            }
            return true;
        }

        /// <summary>
        /// Gets the parameters from connection
        /// </summary>
        private bool ReadData_EURO2004()
        {
            // Called for the GostR58431 and GostR58278 codes. Reads frame sway, column length, the
            // two grout layer values, the beta coefficient, the CEB check bits and the
            // cracked-concrete setting.
            Data data = ((Extension)ThisExtension).ThisData;

            // Load Params
            int sway;
            if (ColumnBTypes.Fixed == m_ColumnBType)
            {
                sway = m_JointFixedColumn.IsSwayFrame;
                data.EC32Params.columnLength = m_JointFixedColumn.ColumnLength;
                data.EC32Params.charactResist = m_JointFixedColumn.Foundation.GroutLayer_fckg;
                data.EC32Params.frictionCoeff = m_JointFixedColumn.Foundation.GroutLayer_cfd;
                data.EC32Params.betaCoeff = m_JointFixedColumn.BetaCoeff;
                data.EC32Params.cebFailureType = 0;
                // Each enabled CEB failure check sets one bit, from 1 for tension steel up to 128
                // for concrete edge, as the EC32 page packs them. Example: tension steel plus
                // concrete cone gives 5. WriteData_EURO2004 decodes the same bits.
                if (m_JointFixedColumn.IsTurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_TENSION_STEEL))
                    data.EC32Params.cebFailureType |= 1;
                if (m_JointFixedColumn.IsTurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_TENSION_PULL_OUT))
                    data.EC32Params.cebFailureType |= 2;
                if (m_JointFixedColumn.IsTurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_TENSION_CONCRETE_CONE))
                    data.EC32Params.cebFailureType |= 4;
                if (m_JointFixedColumn.IsTurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_TENSION_SPLITTING))
                    data.EC32Params.cebFailureType |= 8;
                if (m_JointFixedColumn.IsTurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_STEEL))
                    data.EC32Params.cebFailureType |= 16;
                if (m_JointFixedColumn.IsTurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_LEVER_ARM))
                    data.EC32Params.cebFailureType |= 32;
                if (m_JointFixedColumn.IsTurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_PRY_OUT))
                    data.EC32Params.cebFailureType |= 64;
                if (m_JointFixedColumn.IsTurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_CONCRETE_EDGE))
                    data.EC32Params.cebFailureType |= 128;
            }
            else
            {
                sway = m_JointPinnedColumn.IsSwayFrame;
                data.EC32Params.columnLength = m_JointPinnedColumn.ColumnLength;
                data.EC32Params.charactResist = m_JointPinnedColumn.Foundation.GroutLayer_fckg;
                data.EC32Params.frictionCoeff = m_JointPinnedColumn.Foundation.GroutLayer_cfd;
                data.EC32Params.betaCoeff = m_JointPinnedColumn.BetaCoeff;
                // The pinned joint uses the same bit layout as the fixed one, starting from 0, so
                // WriteData_EURO2004 decodes either kind the same way.
                data.EC32Params.cebFailureType = 0;
                if (m_JointPinnedColumn.IsTurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_TENSION_STEEL))
                    data.EC32Params.cebFailureType |= 1;
                if (m_JointPinnedColumn.IsTurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_TENSION_PULL_OUT))
                    data.EC32Params.cebFailureType |= 2;
                if (m_JointPinnedColumn.IsTurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_TENSION_CONCRETE_CONE))
                    data.EC32Params.cebFailureType |= 4;
                if (m_JointPinnedColumn.IsTurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_TENSION_SPLITTING))
                    data.EC32Params.cebFailureType |= 8;
                if (m_JointPinnedColumn.IsTurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_STEEL))
                    data.EC32Params.cebFailureType |= 16;
                if (m_JointPinnedColumn.IsTurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_LEVER_ARM))
                    data.EC32Params.cebFailureType |= 32;
                if (m_JointPinnedColumn.IsTurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_PRY_OUT))
                    data.EC32Params.cebFailureType |= 64;
                if (m_JointPinnedColumn.IsTurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_CONCRETE_EDGE))
                    data.EC32Params.cebFailureType |= 128;
            }

            // Any positive sway value reads as a sway frame; 0 or less reads as no sway.
            if (sway > 0)
            {
                data.EC32Params.frameType = Data.ParamsEC32.FrameTypes.sway;
            }
            else
            {
                data.EC32Params.frameType = Data.ParamsEC32.FrameTypes.noSway;
            }

            int cracked;
            if (ColumnBTypes.Fixed == m_ColumnBType)
                cracked = m_JointFixedColumn.Foundation.IsCracked;
            else
                cracked = m_JointPinnedColumn.Foundation.IsCracked;
            // Any positive value reads as cracked concrete; 0 or less reads as uncracked.
            if (cracked > 0)
            {
                data.EC32Params.concreteType = Data.ParamsEC32.ConcreteTypes.cracked;
            }
            else
            {
                data.EC32Params.concreteType = Data.ParamsEC32.ConcreteTypes.noCracked;
            }

            return true;
        }

        /// <summary>
        /// Stores the parameters into connection
        /// </summary>
        private bool WriteData_EURO2004()
        {
            // Work with data object
            Data data = ((Extension)ThisExtension).ThisData;

            // Frame types other than noSway are written as sway, value 1. Below, concrete types
            // other than cracked are written as uncracked, value 0.
            int sway;
            switch (data.EC32Params.frameType)
            {
                case Data.ParamsEC32.FrameTypes.noSway: sway = 0; break;
                case Data.ParamsEC32.FrameTypes.sway:
                default: sway = 1; break;
            }
            if (ColumnBTypes.Fixed == m_ColumnBType)
                m_JointFixedColumn.IsSwayFrame = sway;
            else
                m_JointPinnedColumn.IsSwayFrame = sway;

            int cracked;
            switch (data.EC32Params.concreteType)
            {
                case Data.ParamsEC32.ConcreteTypes.cracked: cracked = 1; break;
                case Data.ParamsEC32.ConcreteTypes.noCracked:
                default: cracked = 0; break;
            }
            if (ColumnBTypes.Fixed == m_ColumnBType)
            {
                m_JointFixedColumn.Foundation.IsCracked = cracked;
                m_JointFixedColumn.ColumnLength = data.EC32Params.columnLength;
                m_JointFixedColumn.Foundation.GroutLayer_fckg = data.EC32Params.charactResist;
                m_JointFixedColumn.Foundation.GroutLayer_cfd = data.EC32Params.frictionCoeff;
                m_JointFixedColumn.BetaCoeff = data.EC32Params.betaCoeff;
                // Each of the eight bits turns its check on when set and off when clear, so every
                // check is written on each call. Example: 130 is 128 + 2, which turns on pull-out
                // and concrete edge and turns the other six off.
                if ((data.EC32Params.cebFailureType & 1) > 0)
                    m_JointFixedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_TENSION_STEEL, true);
                else
                    m_JointFixedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_TENSION_STEEL, false);
                if ((data.EC32Params.cebFailureType & 2) > 0)
                    m_JointFixedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_TENSION_PULL_OUT, true);
                else
                    m_JointFixedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_TENSION_PULL_OUT, false);
                if ((data.EC32Params.cebFailureType & 4) > 0)
                    m_JointFixedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_TENSION_CONCRETE_CONE, true);
                else
                    m_JointFixedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_TENSION_CONCRETE_CONE, false);
                if ((data.EC32Params.cebFailureType & 8) > 0)
                    m_JointFixedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_TENSION_SPLITTING, true);
                else
                    m_JointFixedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_TENSION_SPLITTING, false);
                if ((data.EC32Params.cebFailureType & 16) > 0)
                    m_JointFixedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_STEEL, true);
                else
                    m_JointFixedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_STEEL, false);
                if ((data.EC32Params.cebFailureType & 32) > 0)
                    m_JointFixedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_LEVER_ARM, true);
                else
                    m_JointFixedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_LEVER_ARM, false);
                if ((data.EC32Params.cebFailureType & 64) > 0)
                    m_JointFixedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_PRY_OUT, true);
                else
                    m_JointFixedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_PRY_OUT, false);
                if ((data.EC32Params.cebFailureType & 128) > 0)
                    m_JointFixedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_CONCRETE_EDGE, true);
                else
                    m_JointFixedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_CONCRETE_EDGE, false);
            }
            else
            {
                m_JointPinnedColumn.Foundation.IsCracked = cracked;
                m_JointPinnedColumn.ColumnLength = data.EC32Params.columnLength;
                m_JointPinnedColumn.Foundation.GroutLayer_fckg = data.EC32Params.charactResist;
                m_JointPinnedColumn.Foundation.GroutLayer_cfd = data.EC32Params.frictionCoeff;
                m_JointPinnedColumn.BetaCoeff = data.EC32Params.betaCoeff;
                if ((data.EC32Params.cebFailureType & 1) > 0)
                    m_JointPinnedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_TENSION_STEEL, true);
                else
                    m_JointPinnedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_TENSION_STEEL, false);
                if ((data.EC32Params.cebFailureType & 2) > 0)
                    m_JointPinnedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_TENSION_PULL_OUT, true);
                else
                    m_JointPinnedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_TENSION_PULL_OUT, false);
                if ((data.EC32Params.cebFailureType & 4) > 0)
                    m_JointPinnedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_TENSION_CONCRETE_CONE, true);
                else
                    m_JointPinnedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_TENSION_CONCRETE_CONE, false);
                if ((data.EC32Params.cebFailureType & 8) > 0)
                    m_JointPinnedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_TENSION_SPLITTING, true);
                else
                    m_JointPinnedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_TENSION_SPLITTING, false);
                if ((data.EC32Params.cebFailureType & 16) > 0)
                    m_JointPinnedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_STEEL, true);
                else
                    m_JointPinnedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_STEEL, false);
                if ((data.EC32Params.cebFailureType & 32) > 0)
                    m_JointPinnedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_LEVER_ARM, true);
                else
                    m_JointPinnedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_LEVER_ARM, false);
                if ((data.EC32Params.cebFailureType & 64) > 0)
                    m_JointPinnedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_PRY_OUT, true);
                else
                    m_JointPinnedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_PRY_OUT, false);
                if ((data.EC32Params.cebFailureType & 128) > 0)
                    m_JointPinnedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_CONCRETE_EDGE, true);
                else
                    m_JointPinnedColumn.TurnedOnVerificationCEBFailure(RobotOM.IRJointColumnBaseCEBFailureType.I_CBCEBFT_SHEAR_CONCRETE_EDGE, false);
            }

            return true;
        }

        /// <summary>
        /// Gets the parameters from connection
        /// </summary>
        private bool ReadData_CM66()
        {
            // Called for the two GostR34566 codes. A punching method other than the two listed
            // leaves the dialog value unchanged. The manual steel-concrete coefficient is read
            // whatever the manual flag says, and so is CoeffK.
            Data data = ((Extension)ThisExtension).ThisData;

            RobotOM.RJointCoeffPunchingMethodType coeffPunch;
            if (ColumnBTypes.Fixed == m_ColumnBType)
                coeffPunch = m_JointFixedColumn.Foundation.CoeffPunchingMethod;
            else
                coeffPunch = m_JointPinnedColumn.Foundation.CoeffPunchingMethod;
            switch (coeffPunch)
            {
                case RobotOM.RJointCoeffPunchingMethodType.I_CPMT_LESCOUARCH: data.CM66Params.coeffPunchMethod = Data.ParamsCM66.CoeffPunchMethods.lescouarch; break;
                case RobotOM.RJointCoeffPunchingMethodType.I_CPMT_B_A_E_L: data.CM66Params.coeffPunchMethod = Data.ParamsCM66.CoeffPunchMethods.B_A_E_L; break;
            }

            if (ColumnBTypes.Fixed == m_ColumnBType)
            {
                if (m_JointFixedColumn.Foundation.IsCoeffSteelConcreteManual > 0)
                    data.CM66Params.steelConcrCoeffType = Data.ParamsCM66.SteelConcrCoeffType.manual;
                else
                    data.CM66Params.steelConcrCoeffType = Data.ParamsCM66.SteelConcrCoeffType.auto;
                data.CM66Params.manualSteelConcrCoeff = m_JointFixedColumn.Foundation.CoeffSteelConcreteManual;
                switch (m_JointFixedColumn.Foundation.CalcTypeCoeffK)
                {
                    case RobotOM.IRJointCalcTypeCoeffK.I_CTCK_1_5: data.CM66Params.calcTypeCoeffK = Data.ParamsCM66.CalcTypesCoeffK.coeff_K_1_5; break;
                    case RobotOM.IRJointCalcTypeCoeffK.I_CTCK_AUTO: data.CM66Params.calcTypeCoeffK = Data.ParamsCM66.CalcTypesCoeffK.coeff_K_auto; break;
                    case RobotOM.IRJointCalcTypeCoeffK.I_CTCK_MANUAL: data.CM66Params.calcTypeCoeffK = Data.ParamsCM66.CalcTypesCoeffK.coeff_K_manual; break;
                }
                data.CM66Params.coeffK = m_JointFixedColumn.Foundation.CoeffK;
            }
            else
            {
                if (m_JointPinnedColumn.Foundation.IsCoeffSteelConcreteManual > 0)
                    data.CM66Params.steelConcrCoeffType = Data.ParamsCM66.SteelConcrCoeffType.manual;
                else
                    data.CM66Params.steelConcrCoeffType = Data.ParamsCM66.SteelConcrCoeffType.auto;
                data.CM66Params.manualSteelConcrCoeff = m_JointPinnedColumn.Foundation.CoeffSteelConcreteManual;
                switch (m_JointPinnedColumn.Foundation.CalcTypeCoeffK)
                {
                    case RobotOM.IRJointCalcTypeCoeffK.I_CTCK_1_5: data.CM66Params.calcTypeCoeffK = Data.ParamsCM66.CalcTypesCoeffK.coeff_K_1_5; break;
                    case RobotOM.IRJointCalcTypeCoeffK.I_CTCK_AUTO: data.CM66Params.calcTypeCoeffK = Data.ParamsCM66.CalcTypesCoeffK.coeff_K_auto; break;
                    case RobotOM.IRJointCalcTypeCoeffK.I_CTCK_MANUAL: data.CM66Params.calcTypeCoeffK = Data.ParamsCM66.CalcTypesCoeffK.coeff_K_manual; break;
                }
                data.CM66Params.coeffK = m_JointPinnedColumn.Foundation.CoeffK;
            }
            return true;
        }

        /// <summary>
        /// Stores the parameters into connection
        /// </summary>
        private bool WriteData_CM66()
        {
            // Work with data object
            Data data = ((Extension)ThisExtension).ThisData;

            // Any punching method other than B_A_E_L is written as Lescouarch.
            RobotOM.RJointCoeffPunchingMethodType coeffPunch;
            switch (data.CM66Params.coeffPunchMethod)
            {
                case Data.ParamsCM66.CoeffPunchMethods.B_A_E_L: coeffPunch = RobotOM.RJointCoeffPunchingMethodType.I_CPMT_B_A_E_L; break;
                case Data.ParamsCM66.CoeffPunchMethods.lescouarch:
                default: coeffPunch = RobotOM.RJointCoeffPunchingMethodType.I_CPMT_LESCOUARCH; break;
            }
            if (ColumnBTypes.Fixed == m_ColumnBType)
                m_JointFixedColumn.Foundation.CoeffPunchingMethod = coeffPunch;
            else
                m_JointPinnedColumn.Foundation.CoeffPunchingMethod = coeffPunch;

            if (ColumnBTypes.Fixed == m_ColumnBType)
            {
                // Choosing auto only clears the flag, so the manual coefficient already in the
                // joint stays there; the coefficient is written only when manual is chosen. CoeffK
                // is written whatever the K calculation type is.
                if (data.CM66Params.steelConcrCoeffType == Data.ParamsCM66.SteelConcrCoeffType.manual)
                {
                    m_JointFixedColumn.Foundation.IsCoeffSteelConcreteManual = 1;
                    m_JointFixedColumn.Foundation.CoeffSteelConcreteManual = data.CM66Params.manualSteelConcrCoeff;
                }
                else
                    m_JointFixedColumn.Foundation.IsCoeffSteelConcreteManual = 0;
                switch (data.CM66Params.calcTypeCoeffK)
                {
                    case Data.ParamsCM66.CalcTypesCoeffK.coeff_K_1_5: m_JointFixedColumn.Foundation.CalcTypeCoeffK = RobotOM.IRJointCalcTypeCoeffK.I_CTCK_1_5; break;
                    case Data.ParamsCM66.CalcTypesCoeffK.coeff_K_auto: m_JointFixedColumn.Foundation.CalcTypeCoeffK = RobotOM.IRJointCalcTypeCoeffK.I_CTCK_AUTO; break;
                    case Data.ParamsCM66.CalcTypesCoeffK.coeff_K_manual: m_JointFixedColumn.Foundation.CalcTypeCoeffK = RobotOM.IRJointCalcTypeCoeffK.I_CTCK_MANUAL; break;
                }
                m_JointFixedColumn.Foundation.CoeffK = data.CM66Params.coeffK;
            }
            else
            {
                if (data.CM66Params.steelConcrCoeffType == Data.ParamsCM66.SteelConcrCoeffType.manual)
                {
                    m_JointPinnedColumn.Foundation.IsCoeffSteelConcreteManual = 1;
                    m_JointPinnedColumn.Foundation.CoeffSteelConcreteManual = data.CM66Params.manualSteelConcrCoeff;
                }
                else
                    m_JointPinnedColumn.Foundation.IsCoeffSteelConcreteManual = 0;
                switch (data.CM66Params.calcTypeCoeffK)
                {
                    case Data.ParamsCM66.CalcTypesCoeffK.coeff_K_1_5: m_JointPinnedColumn.Foundation.CalcTypeCoeffK = RobotOM.IRJointCalcTypeCoeffK.I_CTCK_1_5; break;
                    case Data.ParamsCM66.CalcTypesCoeffK.coeff_K_auto: m_JointPinnedColumn.Foundation.CalcTypeCoeffK = RobotOM.IRJointCalcTypeCoeffK.I_CTCK_AUTO; break;
                    case Data.ParamsCM66.CalcTypesCoeffK.coeff_K_manual: m_JointPinnedColumn.Foundation.CalcTypeCoeffK = RobotOM.IRJointCalcTypeCoeffK.I_CTCK_MANUAL; break;
                }
                m_JointPinnedColumn.Foundation.CoeffK = data.CM66Params.coeffK;
            }
            return true;
        }

        /// <summary>
        /// Gets the parameters from connection
        /// </summary>
        private bool ReadData_PN90()
        {
            // Called for the SNiP code. Only a fixed base has a calculation model. The milled-end
            // setting comes from IsEndFrez on a fixed base and from MilledEnd on a pinned one, and
            // any positive value reads as frez.
            Data data = ((Extension)ThisExtension).ThisData;
            int frez;
            if (ColumnBTypes.Fixed == m_ColumnBType)
            {
                switch ((int)m_JointFixedColumn.ColumnBaseCalcModel)
                {
                    case (int)RobotOM.IRJointColumnBaseCalcModelType.I_CBCMT_ELASTIC: data.PN90Params.calcModel = Data.ParamsPN90.CalcModels.elastic; break;
                    case (int)RobotOM.IRJointColumnBaseCalcModelType.I_CBCMT_PLASTIC: data.PN90Params.calcModel = Data.ParamsPN90.CalcModels.plastic; break;
                }
                frez = m_JointFixedColumn.IsEndFrez;
            }
            else
                frez = m_JointPinnedColumn.MilledEnd;
            if (frez > 0)
            {
                data.PN90Params.columnEndType = Data.ParamsPN90.ColumnEndTypes.frez;
            }
            else
            {
                data.PN90Params.columnEndType = Data.ParamsPN90.ColumnEndTypes.noFrez;
            }

            return true;
        }

        /// <summary>
        /// Stores the parameters into connection
        /// </summary>
        private bool WriteData_PN90()
        {
            // Work with data object
            Data data = ((Extension)ThisExtension).ThisData;

            // Column end types other than frez are written as 0. A calculation model outside
            // elastic and plastic leaves the fixed joint's model unchanged.
            int frez;
            switch (data.PN90Params.columnEndType)
            {
                case Data.ParamsPN90.ColumnEndTypes.frez: frez = 1; break;
                case Data.ParamsPN90.ColumnEndTypes.noFrez:
                default: frez = 0; break;
            }
            if (ColumnBTypes.Fixed == m_ColumnBType)
            {
                switch (data.PN90Params.calcModel)
                {
                    case Data.ParamsPN90.CalcModels.elastic: m_JointFixedColumn.ColumnBaseCalcModel = RobotOM.IRJointColumnBaseCalcModelType.I_CBCMT_ELASTIC; break;
                    case Data.ParamsPN90.CalcModels.plastic: m_JointFixedColumn.ColumnBaseCalcModel = RobotOM.IRJointColumnBaseCalcModelType.I_CBCMT_PLASTIC; break;
                }
                m_JointFixedColumn.IsEndFrez = frez;
            }
            else
                m_JointPinnedColumn.MilledEnd = frez;

            return true;
        }

        /// <summary>
        /// Location
        /// </summary>
        public void LocateComponent()
        {
            // Locates on RTDialog panel
            REX.Common.Robot.Layout.RobotLayout.DialogLocation(RobotApp, ref ThisData.Global.Location, false);
            ((Form)ThisMainExtension.GetForm()).Location = new System.Drawing.Point(ThisData.Global.Location.X, ThisData.Global.Location.Y);
        }

        /// <summary>
        /// True when the list of extension ids Robot stores for this joint's unique id contains
        /// DSteelConnColumnB. ReadData uses it to decide whether to load parameters from the host,
        /// and a run uses it to decide whether to save them. m_JointInfo must be non-null.
        /// </summary>
        private bool WasSavedToHost()
        {
            List<int> indices = new List<int>();
            foreach (string s in ((REX.Common.Parameters.REXAbstractParameters<RobotOM.RobotApplication, int>)ThisExtension.Robot.Parameters).GetExtensionsIdFromElement(m_JointInfo.UniqueId, ref indices))
            {
                if (s.CompareTo("DSteelConnColumnB") == 0)
                    return true;
            }
            return false;
        }
        #endregion

        #region Interface Implementation

        /// <summary>
        /// Load DB
        /// </summary>
        public override void LoadDB()
        {
            // Materials
            RobotDataManagers.LoadSteelMaterials(ref ThisData.Global.availableMaterials, m_RobotApp);
            RobotDataManagers.LoadConcreteMaterials(ref ThisData.Global.availableConcrets, m_RobotApp);
            // The first steel material becomes the default component material, and an empty list
            // leaves an empty name. The base LoadDB runs last, after both lists are filled.
            if (ThisData.Global.availableMaterials.Length != 0)
                ThisData.Global.defComponentMaterialName = ThisData.Global.availableMaterials[0];
            else
                ThisData.Global.defComponentMaterialName = "";

            base.LoadDB();
        }

        /// <summary>
        /// Runs connection
        /// </summary>
        /// <returns>Joint number</returns>
        public override object Execute()
        {
            // Flushes on structure
            if (!WriteData(false) || m_JointInfo == null)
                return null;

            // Returns node number
            return m_JointInfo.Number;
        }

        /// <summary>
        /// Creates connection based on selection
        /// </summary>
        public override bool CreateConnectionOnSelection()
        {
            // Checks info
            if (!CompleteInfoOnSelection())
                return false;

            // Creates joint
            RobotOM.IRJointConnection join = m_RobotApp.Project.Connections.Create(m_JointInfo.Type);

            // Loads joint parameters
            if (SetJoint(join))
            {
                // Fills the bolt lists for the new joint before ReadData copies its values into
                // Data. If SetJoint fails, Data is left unchanged and the method returns false.
                LoadBolts();
                return ReadData();
            }
            return false;
        }

        /// <summary>
        /// Gets connection data
        /// </summary>
        /// <returns>Connection data</returns>
        public override object GetConnectionData()
        {
            // Builds a new Data from ThisData and converts that new object's content to the
            // general form before returning it.
            Data data = new Data(ThisData);
            data.ConvertContent2General(ThisMainExtension.ContentConverter);
            return data;
        }

        /// <summary>
        /// Sets application
        /// </summary>
        public override void SetApplication(object app)
        {
            // Replaces the Robot application reference. A value that is not a RobotApplication
            // leaves m_RobotApp null, because of the as cast.
            m_RobotApp = app as RobotOM.RobotApplication;
        }

        /// <summary>
        /// Sets connection data
        /// </summary>
        /// <param name="data">New data</param>
        public override bool SetConnectionData(object data)
        {
            // Accepts only a Data instance; anything else, null included, returns false without
            // changing ThisData. Accepted data is merged into ThisData and then converted to the
            // context form, the reverse of GetConnectionData.
            Data new_data = data as Data;
            if (new_data != null)
            {
                ThisData.ActualizeParameters(new_data);
                ThisData.ConvertContent2Context(ThisMainExtension.ContentConverter);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets connection elements
        /// </summary>
        /// <param name="selection">Elements</param>
        public override void SetSelection(object[] selection, bool elements)
        {
            // Check joint object
            if (m_JointInfo == null)
                m_JointInfo = m_RobotApp.Project.Connections.CreateInfo();
            // m_JointInfo is created on first use, and the method returns silently if Robot gives
            // none. With elements, the node is reset and only the first selected element is kept,
            // for CompleteInfoOnSelection to resolve. Otherwise the first item is taken as a joint
            // number for ReadConnectionFromSelection. selection must hold at least one boxed int.
            if (m_JointInfo == null)
                return;

            // Loads connection elements
            if (elements)
            {
                m_JointInfo.Node = 0;
                m_JointInfo.Elements.Clear();
                m_JointInfo.Elements.AddOne((int)selection[0]);
            }
            else
            {
                m_JointInfo.Number = (int)selection[0];
            }
        }

        /// <summary>
        /// Gets connection elements
        /// </summary>
        /// <returns>Elements for connection</returns>
        public override object[] GetConnectionElements()
        {
            object[] current = new object[1];
            // Returns the first element of the joint info; Robot's element list is read with index
            // 1 for the first item. m_JointInfo must be non-null.
            current[0] = m_JointInfo.Elements.Get(1);
            return current;
        }

        /// <summary>
        /// Reads joint from current selection
        /// </summary>
        public override bool ReadConnectionFromSelection()
        {
            // Loads connection
            if (m_JointInfo == null)
                return false;
            // Fetches the info for the joint number stored by SetSelection. An unknown number
            // gives null and returns false before any joint object is touched.
            m_JointInfo = m_RobotApp.Project.Connections.GetInfo(m_JointInfo.Number);
            if (m_JointInfo == null)
                return false;
            RobotOM.IRJointConnection join = m_RobotApp.Project.Connections.Get(m_JointInfo.Number);

            // Loads joint parameters
            if (SetJoint(join))
            {
                LoadBolts();
                return ReadData();
            }
            return false;
        }

        /// <summary>
        /// Removes joint from current selection
        /// </summary>
        public override void RemoveConnection()
        {
            // Removes joint
            if (m_JointInfo == null)
                return;
            // Deletes the joint by number. m_JointInfo and the joint fields are kept unchanged.
            m_RobotApp.Project.Connections.Delete(m_JointInfo.Number);
        }

        /// <summary>
        /// Reset selection
        /// </summary>
        public override void Reset()
        {
            if (m_JointInfo == null)
                return;
            // Drops only the joint info. The joint objects and m_ColumnBType are kept, and
            // SetSelection starts again from a fresh info.
            m_JointInfo = null;
        }

        /// <summary>
        /// Completes connection info
        /// </summary>
        /// <returns>True when succeed</returns>
        private bool CompleteInfoOnSelection()
        {
            // Completes connection structure
            if (m_JointInfo == null)
                return false;
            // Turns a selected bar into column-base info. The bar's lower end is the base node,
            // and it must carry a support label whose fixings choose the kind. The method returns
            // false when the element is not a bar, the node has no support, or the label data is
            // not support data.
            RobotOM.RobotStructure structure = m_RobotApp.Project.Structure;

            // Element selected
            if (structure.Bars.Exist(m_JointInfo.Elements.Get(1)) != 0)
            {
                // Gets lower node
                RobotOM.RobotBar bar = structure.Bars.Get(m_JointInfo.Elements.Get(1)) as RobotOM.RobotBar;
                RobotOM.RobotNode nodeI = structure.Nodes.Get(bar.StartNode) as RobotOM.RobotNode;
                RobotOM.RobotNode nodeJ = structure.Nodes.Get(bar.EndNode) as RobotOM.RobotNode;
                // The end with the smaller Z is taken as the base, and with equal Z the end node
                // is chosen. Example: a start at Z 0 and an end at Z 3 put the joint at the start
                // node.
                if (nodeI.Z < nodeJ.Z)
                    m_JointInfo.Node = nodeI.Number;
                else
                    m_JointInfo.Node = nodeJ.Number;

                RobotOM.IRobotDataObject nodeData = structure.Nodes.Get(m_JointInfo.Node);
                if (nodeData.HasLabel(RobotOM.IRobotLabelType.I_LT_NODE_SUPPORT) == 0)
                    return false;

                RobotOM.IRobotNodeSupportData lbl = nodeData.GetLabel(RobotOM.IRobotLabelType.I_LT_NODE_SUPPORT).Data as RobotOM.IRobotNodeSupportData;
                if (lbl == null)
                    return false;

                bool X = lbl.IsFixed(RobotOM.IRobotNodeSupportFixingDirection.I_NSFD_UX) != 0 ? true : false;
                bool Y = lbl.IsFixed(RobotOM.IRobotNodeSupportFixingDirection.I_NSFD_UY) != 0 ? true : false;
                bool Z = lbl.IsFixed(RobotOM.IRobotNodeSupportFixingDirection.I_NSFD_UZ) != 0 ? true : false;

                bool RX = lbl.IsFixed(RobotOM.IRobotNodeSupportFixingDirection.I_NSFD_RX) != 0 ? true : false;
                bool RY = lbl.IsFixed(RobotOM.IRobotNodeSupportFixingDirection.I_NSFD_RY) != 0 ? true : false;
                bool RZ = lbl.IsFixed(RobotOM.IRobotNodeSupportFixingDirection.I_NSFD_RZ) != 0 ? true : false;

                // Only a support fixed in all six directions gives a fixed base; any free
                // direction gives a pinned one. Example: translations fixed and rotations free
                // give PinnedColumn.
                if (X && Y && Z && RX && RY && RZ)
                {
                    m_JointInfo.Type = RobotOM.IRJointConnectionType.I_CT_COLUMN_BASE_FIXED;
                    m_JointInfo.Name = "FixedColumn";
                }
                else
                {
                    m_JointInfo.Type = RobotOM.IRJointConnectionType.I_CT_COLUMN_BASE_PINNED;
                    m_JointInfo.Name = "PinnedColumn";
                }
                // Number 0 and the automatic definition type mark new info.
                // CreateConnectionOnSelection then creates the joint from the type chosen above.
                m_JointInfo.Number = 0;
                m_JointInfo.DefType = RobotOM.IRJointConnectionDefType.I_JCDT_AUTO;
                return true;
            }
            return false;
        }

        #endregion

        #region CSBase Implementation

        /// <summary>
        /// On create connection handler
        /// </summary>
        public override void OnCreate()
        {
            Create();
        }

        /// <summary>
        /// On run connection handler
        /// </summary>
        public override void OnRun()
        {
            Run();
        }

        /// <summary>
        /// On preview connection handler
        /// </summary>
        public override void OnSetData()
        {
            CheckData();
        }

		/// <summary>
		/// On connection extension commande
		/// </summary>
		/// <param name="CommandStruct">Command parameters</param>
		/// <returns>Command result if any</returns>
        public override object OnCommand(ref Autodesk.REX.Framework.REXCommand CommandStruct)
        {
			// Answers the UserInterface status query. Inside Robot it returns true when the run
			// context is empty and false otherwise, and in any other host it returns null.
			// Interface commands arrive as strings and trigger reloads or dialog updates; the
			// casts below assume the command object is a string.
			if (CommandStruct.Command == Autodesk.REX.Framework.REXCommandType.I_RCT_EXTENSION_STATUS &&
                CommandStruct.CommandObject.GetType().Equals(typeof(string)) && (string)CommandStruct.CommandObject == "UserInterface")
			{
                if (ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.I_RPT_ROBOT)
                {
					if (ThisMainExtension.ExtensionContext.Control.RunContext == "")
						return true;
					return false;
				}
				return null;
			}
			else if (CommandStruct.Command == Autodesk.REX.Framework.REXCommandType.I_RCT_INTERFACE)
			{
                // Refresh is ignored while refreshActive is off, which is before OnSetDialogs and
                // while WriteData sets the joint into Robot. The update and code-change requests
                // below reload regardless of the flag.
                if (refreshActive && (string)CommandStruct.CommandObject == "RASS:Refresh")
                {
                    Reload();
                    ThisMainExtension.CreateCodeDependentLayout();
                    ThisMainExtension.SetDialogs();
                    LocateComponent();
                }
                else if ((string)CommandStruct.CommandObject == "RASS:UpdateParams")
                {
                    Reload();
                    ThisMainExtension.SetDialogs();
                }
                else if ((string)CommandStruct.CommandObject == "RASS:CodeChanged")
                {
                    Reload();
                    // After a code change, the dialogs, data and layout are rebuilt only for the
                    // listed codes. Any other code answers false after the reload and leaves the
                    // dialogs as they were.
                    switch (ThisData.Global.code)
                    {
                        case JointCodeNumber.GostR34566_1_2013:
                        case JointCodeNumber.GostR34566_1_2013_CJSC:
                        case JointCodeNumber.GostR58431_1_2019:
                        case JointCodeNumber.GostR58431_2_2019:
                        case JointCodeNumber.GostR58431_3_2019:
                        case JointCodeNumber.GostR58278_2019:
                        case JointCodeNumber.SNiP_II_23_81:
                            ThisMainExtension.CreateCodeDependentDialogs();
                            ThisMainExtension.SetCodeDependentDialogs();
                            ThisMainExtension.SetCodeDependentData();
                            ThisMainExtension.CreateCodeDependentLayout();
                            break;
                        default:
                            return false;
                    }
                }
				else if ((string)CommandStruct.CommandObject == "RASS:MaterialsChanged")
				{
					// The material lists are refreshed without a Reload, so the joint values in
					// Data stay as they are. Unlike LoadDB, this does not reset the default
					// component material.
					RobotDataManagers.LoadSteelMaterials(ref ThisData.Global.availableMaterials, RobotApp);
					RobotDataManagers.LoadConcreteMaterials(ref ThisData.Global.availableConcrets, RobotApp);
					ThisMainExtension.SetDialogs();
				}
                else if ((string)CommandStruct.CommandObject == "RASS:BoltsChanged")
                {
   				}
				else if ((string)CommandStruct.CommandObject == "RASS:UnitsChanged")
				{
					ThisMainExtension.OnPreferencesChanged();
				}
                else if ((string)CommandStruct.CommandObject == "RASS:UpdateJointsNoName")
                {
                    ThisMainExtension.CtrlColumn.UsrCtrlRobotJointNoName.UpdateJointsNoName();
                }
			}
			// Null: the extension answers what the factory leaves (the API interface request).
			return null;
		}

        /// <summary>
        /// On layout create connection handler
        /// </summary>
        public override void OnCreateLayout()
        {
            // Removes print buttons, hides calculations item
            ThisMainExtension.Layout.ConstOptions |= 64 | 32768;
            ThisMainExtension.UI.HideCommand("ToolStripSeparatorBPrint");
            ThisMainExtension.UI.HideCommand("ToolStripMenuItemPrint");
            ThisMainExtension.UI.HideCommand("toolStripSeparator7");
            ThisMainExtension.UI.HideCommand("MenuItemPrint");
            ThisMainExtension.UI.HideCommand("MenuItemCalculations");
            ThisMainExtension.ExtensionContext.Control.RegionalSettingsSupport = false;
        }

        /// <summary>
        /// On set dialog handler
        /// </summary>
        public override void OnSetDialogs()
        {
            // Positions the form first and only then enables refresh handling, so refresh requests
            // that arrive before the dialogs are set are ignored.
            LocateComponent();
            refreshActive = true;
        }

        /// <summary>
        /// Passes the save flag to the layout helper together with the stored location.
        /// LocateComponent calls the same helper with false and then moves the form to that
        /// location.
        /// </summary>
        public override void LocateDialog(bool save)
        {
            REX.Common.Robot.Layout.RobotLayout.DialogLocation(m_RobotApp, ref ThisData.Global.Location, save);
        }

        /// <summary>
        /// Returns the code held in Data, which ReadData copies from m_CodeNumber; OnCommand
        /// switches on the same value after a code change.
        /// </summary>
        public override JointCodeNumber GetCodeNumber()
        {
            return ThisData.Global.code;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Robot application
        /// </summary>
        private RobotOM.RobotApplication m_RobotApp;

        /// <summary>
        /// Fixed column base
        /// </summary>
        private RobotOM.RJointFixedColumnBase m_JointFixedColumn;

        /// <summary>
        /// Pinned column base
        /// </summary>
        private RobotOM.RJointPinnedColumnBase m_JointPinnedColumn;

        /// <summary>
        /// Code number
        /// </summary>
        private JointCodeNumber m_CodeNumber;

		/// <summary>
		/// Code name
		/// </summary>
        private string m_CodeName;

        /// <summary>
        /// Column base type
        /// </summary>
        private ColumnBTypes m_ColumnBType;

        /// <summary>
        /// Column base info
        /// </summary>
        private RobotOM.RJointConnectionInfo m_JointInfo = null;

        /// <summary>
        /// Available materials
        /// </summary>
        private string[] m_AvailableMaterials;

        /// <summary>
        /// Constants
        /// </summary>
        private const int TRUE = 1;
        private const int FALSE = 0;

        #endregion

        /// <summary>
        /// Refresh requests are ignored while the joint is being written to Robot
        /// </summary>
        private bool refreshActive;
    }
}
