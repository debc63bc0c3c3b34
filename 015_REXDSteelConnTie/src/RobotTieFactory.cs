/*
 * Links one steel tie joint in the Robot project to the extension's Data object and moves values
 * both ways. Load reads the active steel-connection code and the current joint. ReadData then
 * copies the profiles, geometry, stiffeners, plates, bolts and welds into Data through the SetData
 * overloads, converting lengths to base units. WriteData does the reverse through the GetData
 * overloads and commits the joint with SetToRobot. Create, Run and Reload attach the extension's
 * GenerateError to FactoryErrors only for the length of their call. The REXConnectionBaseFactory
 * overrides select, create, read, delete or reset a joint and react to host refresh, code,
 * material and unit events.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Autodesk.REX.Framework;

using RobotOM;

using REX.Common;
using REX.Common.Robot;
using REX.Common.Robot.Layout;
using REX.Common.Robot.Tools;
using REX.Common.Steel.Connections;

namespace REX.DSteelConnTie
{
    /// <summary>
    /// Holds one joint at a time in m_JointInfo and m_JointTie. Many methods return early, or
    /// return false, when either field is null, so a joint must be loaded or selected before Data
    /// can be read or written.
    /// </summary>
    class RobotTieFactory : REXConnectionBaseFactory<Data, Extension>
    {
        #region Enums, delegates and events

        /// <summary>
        /// Result of TieTypeSec, which sorts bar section shapes into two groups.
        /// </summary>
        public enum TypeSec
        {
            O,
            R
        }

        /// <summary>
        /// Signature shared by FactoryErrors and ThisExtension.GenerateError; Create, Run and
        /// Reload subscribe GenerateError with it.
        /// </summary>
        public delegate void FacotryEventHandler(string descError, REXErrorLevel level);

        #endregion

        #region Public properties

        /// <summary>
        /// Set in the constructor and replaced by SetApplication; every Robot API call in this
        /// class goes through it. The as cast leaves it null when the host object is not a
        /// RobotApplication.
        /// </summary>
        public RobotOM.RobotApplication m_RobotApp;

        /// <summary>
        /// Unit category passed to every units.Interface and units.Base call below, so changing it
        /// changes how every tie length is converted in both directions.
        /// </summary>
        public EUnitType enumUnits = (EUnitType)10;

        #endregion

        #region Private properties

        /// <summary>
        /// True only while WriteData runs SetToRobot. OnCommand ignores "RASS:Refresh" while it is
        /// set, so a refresh arriving during the commit does not trigger Reload in the middle of
        /// the write.
        /// </summary>
        private bool m_SetToRobotFlag;

        /// <summary>
        /// Filled by Load from the project's active steel-connection code and copied into Data by
        /// ReadData.
        /// </summary>
        private JointCodeNumber m_CodeNumber;
        private string m_CodeName;

        /// <summary>
        /// The joint being edited and its info record (number, node, elements, definition type).
        /// They are assigned together in Load; the selection methods replace them separately.
        /// </summary>
        private RJointTie m_JointTie;
        private RJointConnectionInfo m_JointInfo;

        /// <summary>
        /// The Robot joint API stores flags as ints. GetData writes 1 or 0, and SetData treats any
        /// value above 0 as true.
        /// </summary>
        private const int TRUE = 1;
        private const int FALSE = 0;

        #endregion

        #region Construction

        /// <summary>
        /// Null when nothing is subscribed; AddError then drops the message without raising
        /// anything.
        /// </summary>
        public event FacotryEventHandler FactoryErrors;

        public void AddError(string text, REXErrorLevel level)
        {
            if (FactoryErrors != null)
                FactoryErrors(text, level);
        }

        /// <summary>
        /// Calls Load at construction, so the code and the current joint are known before Create
        /// runs. The result of Load is ignored here: if the current joint is not a tie, m_JointTie
        /// stays null and ReadData in Create later fails.
        /// </summary>
        public RobotTieFactory(REXExtension Extension)
            : base(Extension)
        {
            Extension ThisExtension = (Extension)this.ThisExtension;

            // Takes the Robot application from the constructor parameter Extension, not from the
            // cast local above.
            m_RobotApp = Extension.Robot.RobotApplication as RobotOM.RobotApplication;

            Load();
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Name of the active steel-connection code as of the last Load.
        /// </summary>
        public string CodeName
        {
            get
            {
                return m_CodeName;
            }
        }

        public RJointTie JointTie
        {
            get
            {
                return m_JointTie;
            }
        }

        public RJointConnectionInfo JointInfo
        {
            get
            {
                return m_JointInfo;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// The order matters. LoadDB fills the material list, and LoadBolts fills the bolt diameter
        /// and class lists before ReadData, because SetData for bolts matches the joint's names
        /// against those lists. Without them every index would stay -1.
        /// </summary>
        public void Create()
        {
            Extension ThisExtension = (Extension)this.ThisExtension;

            // Subscribed only for this call. The matching -= with a new delegate instance still
            // removes it, because delegates compare equal by target and method.
            FactoryErrors += new FacotryEventHandler(ThisExtension.GenerateError);
            LoadDB();
            LoadBolts();
            // ReadData returns false only when m_JointTie is null, which means no tie was found. A
            // critical error is reported and creation is marked as failed.
            if (!ReadData())
            {
                AddError(Resources.Strings.Texts.ErrorSelectType, REXErrorLevel.CRITICAL);
                ThisExtension.SetCreateFail();
            }
            FactoryErrors -= new FacotryEventHandler(ThisExtension.GenerateError);
        }

        public void CheckData()
        {
            Data ThisData = ((Extension)this.ThisExtension).ThisData;
        }

        /// <summary>
        /// Commits Data to the joint with on_run true. The joint the user picked in
        /// controlRobotJointNoName is then used, and afterwards m_JointInfo is refreshed to the
        /// current joint. The result of WriteData is ignored.
        /// </summary>
        public void Run()
        {
            Extension ThisExtension = (Extension)this.ThisExtension;

            FactoryErrors += new FacotryEventHandler(ThisExtension.GenerateError);

            WriteData(true);

            FactoryErrors -= new FacotryEventHandler(ThisExtension.GenerateError);
        }

        /// <summary>
        /// Casts the int to the Robot shape enum. TCAR, TREC, TRND, BOX and RECT give R. TRON, TUBE
        /// and any other value, including ints outside the enum, fall to O.
        /// </summary>
        public static TypeSec TieTypeSec(int shapeType)
        {
            switch ((IRobotBarSectionShapeType)shapeType)
            {
                case RobotOM.IRobotBarSectionShapeType.I_BSST_TCAR:
                case RobotOM.IRobotBarSectionShapeType.I_BSST_TREC:
                case RobotOM.IRobotBarSectionShapeType.I_BSST_TRND:
                case RobotOM.IRobotBarSectionShapeType.I_BSST_BOX:
                case RobotOM.IRobotBarSectionShapeType.I_BSST_RECT:
                    return TypeSec.R;
                case RobotOM.IRobotBarSectionShapeType.I_BSST_TRON:
                case RobotOM.IRobotBarSectionShapeType.I_BSST_TUBE:
                default:
                    return TypeSec.O;
            }
        }

        /// <summary>
        /// Reads the current joint again. ReadData runs only when Load found a tie; otherwise Data
        /// keeps its previous values and false is returned. SetVisibleLayouts runs in both cases.
        /// </summary>
        public bool Reload()
        {
            Extension ThisExtension = (Extension)this.ThisExtension;

            FactoryErrors += new FacotryEventHandler(ThisExtension.GenerateError);

            bool ret = Load();
            if (ret)
                ret = ReadData();

            ThisExtension.SetVisibleLayouts();

            FactoryErrors -= new FacotryEventHandler(ThisExtension.GenerateError);

            return ret;
        }

        /// <summary>
        /// Copies the joint's lists of bolt diameter names and bolt classes into Data.Bolts.diam
        /// and cls. With no joint it returns false and leaves the lists as they were. It must run
        /// before SetData for bolts, which searches these lists.
        /// </summary>
        public bool LoadBolts()
        {
            Data ThisData = ((Extension)this.ThisExtension).ThisData;

            if (m_JointTie == null)
                return false;

            Converter.Convert(m_JointTie.BoltsDimensionNamesVector, ref ThisData.Bolts.diam);
            Converter.Convert(m_JointTie.BoltsClassVector, ref ThisData.Bolts.cls);
            return true;
        }

        #region Get Set Data

        /// <summary>
        /// The GetData overloads copy from Data into the Robot objects, and the SetData overloads
        /// copy the other way. For geometry only the two flags are written; the units local is not
        /// used.
        /// </summary>
        private void GetData(Data.GeometryParams par, RJointTie jointTie)
        {
            REXUnits units = ((REXExtension)this.ThisExtension).Units;

            jointTie.TheSameMaterialForAllComponents = par.theSameMaterial ? TRUE : FALSE;
            jointTie.VaryingLoads = par.varyingLoads ? TRUE : FALSE;
        }

        private void SetData(ref Data.GeometryParams par, RJointTie jointTie)
        {
            REXUnits units = ((REXExtension)this.ThisExtension).Units;

            // Any definition type other than standalone counts as taken from the structure. The
            // value is read from m_JointInfo, not from jointTie, so m_JointInfo must be set before
            // ReadData.
            par.isFromStructure = m_JointInfo.DefType != IRJointConnectionDefType.I_JCDT_STANDALONE;
            par.theSameMaterial = jointTie.TheSameMaterialForAllComponents > 0;
            par.varyingLoads = jointTie.VaryingLoads > 0;
        }

        /// <summary>
        /// Maps each of the six Data stiffener types to its Robot type; any other value leaves the
        /// joint's type unchanged. Lengths go through units.Interface with factor 1 into the API
        /// unit system before they are stored.
        /// </summary>
        private void GetData(Data.StiffenersParams par, RJointTieStiffeners jointTieStiffeners)
        {
            REXUnits units = ((REXExtension)this.ThisExtension).Units;

            switch (par.type)
            {
                case Data.StiffenersParams.Type.No:
                    jointTieStiffeners.Type = IRJointTieStiffenersType.I_JTST_STIFFENERS_NO;
                    break;
                case Data.StiffenersParams.Type.Radial:
                    jointTieStiffeners.Type = IRJointTieStiffenersType.I_JTST_STIFFENERS_RADIAL;
                    break;
                case Data.StiffenersParams.Type.Radial2Bolts:
                    jointTieStiffeners.Type = IRJointTieStiffenersType.I_JTST_STIFFENERS_RADIAL_2BOLTS;
                    break;
                case Data.StiffenersParams.Type.Vertical:
                    jointTieStiffeners.Type = IRJointTieStiffenersType.I_JTST_STIFFENERS_VERTICAL;
                    break;
                case Data.StiffenersParams.Type.Horizontal:
                    jointTieStiffeners.Type = IRJointTieStiffenersType.I_JTST_STIFFENERS_HORIZONTAL;
                    break;
                case Data.StiffenersParams.Type.VerticalAndHorizontal:
                    jointTieStiffeners.Type = IRJointTieStiffenersType.I_JTST_STIFFENERS_VERTICAL_AND_HORIZONTAL;
                    break;
                default:
                    break;
            }

            jointTieStiffeners.Heigth		= units.Interface(par.heigth	 , enumUnits, 1 , REXInterfaceType.IFT_APIm);
            jointTieStiffeners.Length		= units.Interface(par.length	 , enumUnits, 1 , REXInterfaceType.IFT_APIm);
            jointTieStiffeners.Thickness	= units.Interface(par.thickness	 , enumUnits, 1 , REXInterfaceType.IFT_APIm);
            jointTieStiffeners.CutVertical	= units.Interface(par.cutVertical, enumUnits, 1 , REXInterfaceType.IFT_APIm);
            jointTieStiffeners.CutHorizontal	= units.Interface(par.cutHorizontal , enumUnits, 1 , REXInterfaceType.IFT_APIm);
            jointTieStiffeners.Material		= par.materialName;
        }

        /// <summary>
        /// Reverse of the overload above. An unknown Robot type leaves par.type unchanged, and each
        /// length goes through units.Base back into base units.
        /// </summary>
        private void SetData(ref Data.StiffenersParams par, RJointTieStiffeners jointTieStiffeners)
        {
            REXUnits units = ((REXExtension)this.ThisExtension).Units;

            switch (jointTieStiffeners.Type)
            {
                case IRJointTieStiffenersType.I_JTST_STIFFENERS_NO:
                    par.type = Data.StiffenersParams.Type.No;
                    break;
                case IRJointTieStiffenersType.I_JTST_STIFFENERS_RADIAL:
                    par.type = Data.StiffenersParams.Type.Radial;
                    break;
                case IRJointTieStiffenersType.I_JTST_STIFFENERS_RADIAL_2BOLTS:
                    par.type = Data.StiffenersParams.Type.Radial2Bolts;
                    break;
                case IRJointTieStiffenersType.I_JTST_STIFFENERS_HORIZONTAL:
                    par.type = Data.StiffenersParams.Type.Horizontal;
                    break;
                case IRJointTieStiffenersType.I_JTST_STIFFENERS_VERTICAL:
                    par.type = Data.StiffenersParams.Type.Vertical;
                    break;
                case IRJointTieStiffenersType.I_JTST_STIFFENERS_VERTICAL_AND_HORIZONTAL:
                    par.type = Data.StiffenersParams.Type.VerticalAndHorizontal;
                    break;
                default:
                    break;
            }

            par.heigth			= units.Base(jointTieStiffeners.Heigth, enumUnits, 1.0, REXInterfaceType.IFT_APIm);
            par.length			= units.Base(jointTieStiffeners.Length, enumUnits, 1.0, REXInterfaceType.IFT_APIm);
            par.thickness		= units.Base(jointTieStiffeners.Thickness, enumUnits, 1.0, REXInterfaceType.IFT_APIm);
            par.cutHorizontal	= units.Base(jointTieStiffeners.CutHorizontal, enumUnits, 1.0, REXInterfaceType.IFT_APIm);
            par.cutVertical		= units.Base(jointTieStiffeners.CutVertical, enumUnits, 1.0, REXInterfaceType.IFT_APIm);
            par.materialName	= jointTieStiffeners.Material;
        }

        /// <summary>
        /// Writes plate length, width and thickness converted to API units, plus the material name
        /// as is.
        /// </summary>
        private void GetData(Data.PlatesParams par, RJointTiePlates jointTiePlates)
        {
            REXUnits units = ((REXExtension)this.ThisExtension).Units;

            jointTiePlates.Length	= units.Interface(par.length, enumUnits, 1, REXInterfaceType.IFT_APIm);
            jointTiePlates.Width	= units.Interface(par.width, enumUnits, 1, REXInterfaceType.IFT_APIm);
            jointTiePlates.Thick	= units.Interface(par.thick, enumUnits, 1, REXInterfaceType.IFT_APIm);
            jointTiePlates.Material = par.materialName;
        }

        /// <summary>
        /// Reads plate dimensions back into base units; the material name is copied unchanged.
        /// </summary>
        private void SetData(ref Data.PlatesParams par, RJointTiePlates jointTiePlates)
        {
            REXUnits units = ((REXExtension)this.ThisExtension).Units;

            par.length		= units.Base(jointTiePlates.Length, enumUnits, 1.0, REXInterfaceType.IFT_APIm);
            par.width		= units.Base(jointTiePlates.Width, enumUnits, 1.0, REXInterfaceType.IFT_APIm);
            par.thick		= units.Base(jointTiePlates.Thick, enumUnits, 1.0, REXInterfaceType.IFT_APIm);
            par.materialName = jointTiePlates.Material;
        }

        /// <summary>
        /// Diameter and class names are written only when their index is inside the list. For
        /// example, diam_idx -1, left by SetData when the joint's name was not in the list, keeps
        /// the joint's current name.
        /// </summary>
        private void GetData(Data.BoltsParams par, RJointTieBolts jointTieBolts)
        {
            			REXUnits units = ((REXExtension)this.ThisExtension).Units;

			if (par.diam_idx >= 0 && par.diam_idx < par.diam.Length)
				jointTieBolts.DiameterName = par.diam[par.diam_idx];

			if (par.cls_idx >= 0 && par.cls_idx < par.cls.Length)
				jointTieBolts.ClassName = par.cls[par.cls_idx];

			// Only categories 'D', 'E' and 'F' are mapped; any other char leaves the joint's
			// category unchanged.
			switch (par.category)
			{
				case 'D':
					jointTieBolts.ConnectionCategory = IRJointTieBoltsConnectionCategory.I_JTBCC_BOLTS_CONNECTION_CATEGORY_D;
					break;
				case 'E':
					jointTieBolts.ConnectionCategory = IRJointTieBoltsConnectionCategory.I_JTBCC_BOLTS_CONNECTION_CATEGORY_E;
					break;
				case 'F':
					jointTieBolts.ConnectionCategory = IRJointTieBoltsConnectionCategory.I_JTBCC_BOLTS_CONNECTION_CATEGORY_F;
					break;
				default:
					break;
			}

			// A circular arrangement takes its bolt count from horizontalNumber. The other
			// arrangements write both counts.
			if (par.arrangement == Data.BoltsParams.ArrangementType.Circular)
				jointTieBolts.CircularNumber = par.horizontalNumber;
			else
			{
				jointTieBolts.VerticalNumber = par.verticalNumber;
				jointTieBolts.HorizontalNumber = par.horizontalNumber;
			}

            // Edge distances are written per arrangement and mirror the reads in SetData. Circular
            // and any other value fall to default, which leaves Arrangement and the edge distances
            // on the joint as they are; the spacings after the switch are written in every case.
            switch (par.arrangement)
            {
                case Data.BoltsParams.ArrangementType.Rectangular:
                    jointTieBolts.Arrangement = IRJointTieBoltsArrangementType.I_JTBAT_BOLTS_ARRANGEMENT_RECTANGULAR;
                    jointTieBolts.DistanceFromHorizontalRectPlateEdge = units.Interface(par.e1v, enumUnits, 1, REXInterfaceType.IFT_APIm);
                    jointTieBolts.DistanceFromVerticalRectPlateEdge = units.Interface(par.e2h, enumUnits, 1, REXInterfaceType.IFT_APIm);
                    jointTieBolts.HorizontalSpacingInputByDistanceFromEdge = par.horizontalSpacingInputByDistanceFromEdge ? TRUE : FALSE;
                    jointTieBolts.VerticalSpacingInputByDistanceFromEdge = par.verticalSpacingInputByDistanceFromEdge ? TRUE : FALSE;
                    break;

                case Data.BoltsParams.ArrangementType.Edge:
                    jointTieBolts.Arrangement = IRJointTieBoltsArrangementType.I_JTBAT_BOLTS_ARRANGEMENT_EDGE;
                    jointTieBolts.DistanceFromVerticalRectPlateEdge = units.Interface(par.e1h, enumUnits, 1, REXInterfaceType.IFT_APIm);
                    jointTieBolts.DistanceFromHorizontalRectPlateEdge = units.Interface(par.e2v, enumUnits, 1, REXInterfaceType.IFT_APIm);
                    jointTieBolts.DistanceFromHorizontalRectProfileEdge = units.Interface(par.e1v, enumUnits, 1, REXInterfaceType.IFT_APIm);
                    jointTieBolts.DistanceFromVerticalRectProfileEdge = units.Interface(par.e2h, enumUnits, 1, REXInterfaceType.IFT_APIm);
                    jointTieBolts.HorizontalSpacingInputByDistanceFromEdge = par.horizontalSpacingInputByDistanceFromEdge ? TRUE : FALSE;
                    jointTieBolts.VerticalSpacingInputByDistanceFromEdge = par.verticalSpacingInputByDistanceFromEdge ? TRUE : FALSE;
                    break;

                case Data.BoltsParams.ArrangementType.Staggered:
                    jointTieBolts.Arrangement = IRJointTieBoltsArrangementType.I_JTBAT_BOLTS_ARRANGEMENT_STAGGERED;
                    jointTieBolts.DistanceFromCirclePlateEdge = units.Interface(par.e2v, enumUnits, 1, REXInterfaceType.IFT_APIm);
                    // Staggered uses only e2v. It is sent as the circle plate edge distance, and
                    // the other three edge fields of par are then set equal to it, as SetData does
                    // on read.
                    par.e1h = par.e1v = par.e2h = par.e2v;
                    break;
                default:
                    break;
            }
            jointTieBolts.HorizontalSpacing = units.Interface(par.spacingH, enumUnits, 1, REXInterfaceType.IFT_APIm);
            jointTieBolts.VerticalSpacing = units.Interface(par.spacingV, enumUnits, 1, REXInterfaceType.IFT_APIm);
        }

		/// <summary>
		/// Reads the numeric diameter first. Then it finds the first list entry equal to the
		/// joint's names. For example, with diam {"M12","M16"} and joint name "M16", diam_idx
		/// becomes 1 and diam_selected "M16". With no match the index stays -1 and the _selected
		/// field keeps its old value.
		/// </summary>
		private void SetData(ref Data.BoltsParams par, RJointTieBolts jointTieBolts)
		{
			REXUnits units = ((REXExtension)this.ThisExtension).Units;

            par.diameter    = units.Base(jointTieBolts.Diameter, enumUnits, 1.0, REXInterfaceType.IFT_APIm);

            par.diam_idx = -1;
            for (int i = 0; i < par.diam.Length; i++)
                if (par.diam[i] == jointTieBolts.DiameterName)
                {
                    par.diam_idx = i;
                    par.diam_selected = jointTieBolts.DiameterName;
                    break;
                }

            par.cls_idx = -1;
            for (int i = 0; i < par.cls.Length; i++)
                if (par.cls[i] == jointTieBolts.ClassName)
                {
                    par.cls_idx = i;
                    par.cls_selected = jointTieBolts.ClassName;
                    break;
                }

            // An unmapped Robot category leaves par.category unchanged.
            switch (jointTieBolts.ConnectionCategory)
            {
                case IRJointTieBoltsConnectionCategory.I_JTBCC_BOLTS_CONNECTION_CATEGORY_D:
                    par.category = 'D';
                    break;
                case IRJointTieBoltsConnectionCategory.I_JTBCC_BOLTS_CONNECTION_CATEGORY_E:
                    par.category = 'E';
                    break;
                case IRJointTieBoltsConnectionCategory.I_JTBCC_BOLTS_CONNECTION_CATEGORY_F:
                    par.category = 'F';
                    break;
                default:
                    break;
            }

            // Counts below 2 are raised to 2; for example, a VerticalNumber of 0 reads as 2.
            par.verticalNumber = jointTieBolts.VerticalNumber;
            if (par.verticalNumber < 2)
                par.verticalNumber = 2;

            par.horizontalNumber = jointTieBolts.HorizontalNumber;
            if (par.horizontalNumber < 2)
                par.horizontalNumber = 2;

            // For a circular joint both counts take CircularNumber, also raised to at least 2. A
            // CircularNumber of 6 gives 6 and 6, and 1 gives 2 and 2.
            if (jointTieBolts.Arrangement == IRJointTieBoltsArrangementType.I_JTBAT_BOLTS_ARRANGEMENT_CIRCULAR)
            {
                int r = jointTieBolts.CircularNumber;
                if (r < 2)
                    r = 2;
                par.horizontalNumber = par.verticalNumber = r;
            }
            else
            {
                par.verticalNumber = jointTieBolts.VerticalNumber;
                if (par.verticalNumber < 2)
                    par.verticalNumber = 2;

                par.horizontalNumber = jointTieBolts.HorizontalNumber;
                if (par.horizontalNumber < 2)
                    par.horizontalNumber = 2;
            }


            // Rectangular zeroes e2v and e1h because only two plate distances exist. Circular and
            // unknown arrangements leave par.arrangement and all edge distances unchanged.
            switch (jointTieBolts.Arrangement)
            {
                case IRJointTieBoltsArrangementType.I_JTBAT_BOLTS_ARRANGEMENT_RECTANGULAR:
                    par.arrangement = Data.BoltsParams.ArrangementType.Rectangular;
                    par.e1v = units.Base(jointTieBolts.DistanceFromHorizontalRectPlateEdge, enumUnits, 1.0, REXInterfaceType.IFT_APIm);
                    par.e2h = units.Base(jointTieBolts.DistanceFromVerticalRectPlateEdge, enumUnits, 1.0, REXInterfaceType.IFT_APIm);
                    par.e2v = 0.0;
                    par.e1h = 0.0;
                    par.horizontalSpacingInputByDistanceFromEdge = jointTieBolts.HorizontalSpacingInputByDistanceFromEdge > 0;
                    par.verticalSpacingInputByDistanceFromEdge = jointTieBolts.VerticalSpacingInputByDistanceFromEdge > 0;
                    break;

                case IRJointTieBoltsArrangementType.I_JTBAT_BOLTS_ARRANGEMENT_EDGE:
                    par.arrangement = Data.BoltsParams.ArrangementType.Edge;
                    par.e2v = units.Base(jointTieBolts.DistanceFromHorizontalRectPlateEdge, enumUnits, 1.0, REXInterfaceType.IFT_APIm);
                    par.e1h = units.Base(jointTieBolts.DistanceFromVerticalRectPlateEdge, enumUnits, 1.0, REXInterfaceType.IFT_APIm);
                    par.e1v = units.Base(jointTieBolts.DistanceFromHorizontalRectProfileEdge, enumUnits, 1.0, REXInterfaceType.IFT_APIm);
                    par.e2h = units.Base(jointTieBolts.DistanceFromVerticalRectProfileEdge, enumUnits, 1.0, REXInterfaceType.IFT_APIm);
                    par.horizontalSpacingInputByDistanceFromEdge = jointTieBolts.HorizontalSpacingInputByDistanceFromEdge > 0;
                    par.verticalSpacingInputByDistanceFromEdge = jointTieBolts.VerticalSpacingInputByDistanceFromEdge > 0;
                    break;

                case IRJointTieBoltsArrangementType.I_JTBAT_BOLTS_ARRANGEMENT_STAGGERED:
                    par.arrangement = Data.BoltsParams.ArrangementType.Staggered;
                    par.e2v = units.Base(jointTieBolts.DistanceFromCirclePlateEdge, enumUnits, 1.0, REXInterfaceType.IFT_APIm);
                    par.e1h = par.e1v = par.e2h = par.e2v;
                    break;

                default:
                    break;
            }
            // Spacings are read for every arrangement, after the switch.
            par.spacingH = units.Base(jointTieBolts.HorizontalSpacing, enumUnits, 1.0, REXInterfaceType.IFT_APIm);
            par.spacingV = units.Base(jointTieBolts.VerticalSpacing, enumUnits, 1.0, REXInterfaceType.IFT_APIm);
        }

        /// <summary>
        /// Weld sizes a_w and a_s are converted to API units. Bar and stiffener weld types map
        /// Fillet and Butt only; any other value leaves the joint's type unchanged.
        /// </summary>
        private void GetData(Data.WeldsParams par, RJointTieWelds jointTieWelds)
        {
            REXUnits units = ((REXExtension)this.ThisExtension).Units;

            jointTieWelds.a_w = units.Interface(par.a_w, enumUnits, 1, REXInterfaceType.IFT_APIm);
            jointTieWelds.a_s = units.Interface(par.a_s, enumUnits, 1, REXInterfaceType.IFT_APIm);

            switch (par.barsType)
            {
                case Data.WeldsParams.WeldType.Fillet:
                    jointTieWelds.BarsType = IRJointWeldType.I_JWT_FILLET;
                    break;
                case Data.WeldsParams.WeldType.Butt:
                    jointTieWelds.BarsType = IRJointWeldType.I_JWT_BUTT;
                    break;
                default:
                    break;
            }

            switch (par.stiffenersType)
            {
                case Data.WeldsParams.WeldType.Fillet:
                    jointTieWelds.StiffenersType = IRJointWeldType.I_JWT_FILLET;
                    break;
                case Data.WeldsParams.WeldType.Butt:
                    jointTieWelds.StiffenersType = IRJointWeldType.I_JWT_BUTT;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reverse of the weld overload above: sizes go back to base units, and unmapped Robot weld
        /// types leave Data unchanged.
        /// </summary>
        private void SetData(ref Data.WeldsParams par, RJointTieWelds jointTieWelds)
        {
            REXUnits units = ((REXExtension)this.ThisExtension).Units;

            par.a_w = units.Base(jointTieWelds.a_w, enumUnits, 1.0, REXInterfaceType.IFT_APIm);
            par.a_s = units.Base(jointTieWelds.a_s, enumUnits, 1.0, REXInterfaceType.IFT_APIm);

            switch (jointTieWelds.BarsType)
            {
                case IRJointWeldType.I_JWT_FILLET:
                    par.barsType = Data.WeldsParams.WeldType.Fillet;
                    break;
                case IRJointWeldType.I_JWT_BUTT:
                    par.barsType = Data.WeldsParams.WeldType.Butt;
                    break;
                default:
                    break;
            }

            switch (jointTieWelds.StiffenersType)
            {
                case IRJointWeldType.I_JWT_FILLET:
                    par.stiffenersType = Data.WeldsParams.WeldType.Fillet;
                    break;
                case IRJointWeldType.I_JWT_BUTT:
                    par.stiffenersType = Data.WeldsParams.WeldType.Butt;
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Robot Access

        /// <summary>
        /// Reads the active steel-connection code and the current joint, which -1 refers to. It
        /// returns false when there is no joint info, no joint, or the joint is not a tie. In those
        /// cases the previous m_JointTie and m_JointInfo are kept.
        /// </summary>
        private bool Load()
        {
            // The code number and name are refreshed before any check, so they are updated even
            // when the method then returns false.
            m_CodeNumber = (JointCodeNumber)m_RobotApp.Project.Preferences.GetActiveCodeNumber(IRobotCodeType.I_CT_STEEL_CONNECTIONS);
            m_CodeName = m_RobotApp.Project.Preferences.GetActiveCode(IRobotCodeType.I_CT_STEEL_CONNECTIONS);

            RJointConnectionInfo jointInfo = m_RobotApp.Project.Connections.GetInfo(-1);
            if (jointInfo != null)
            {
                IRJointConnection jointTie = m_RobotApp.Project.Connections.Get(-1);
                if (jointTie != null)
                {
                    RJointTie ThisJointTie = jointTie as RJointTie;
                    if (ThisJointTie == null)
                    {
                        return false;
                    }

                    // Both fields are assigned only after the tie check. After a successful Load
                    // they always describe the same joint.
                    m_JointInfo = jointInfo;
                    m_JointTie = ThisJointTie;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }


            return true;
        }

        /// <summary>
        /// Needs m_JointTie. m_JointInfo is also dereferenced without a check, so callers set it
        /// first through Load or the selection methods.
        /// </summary>
        private bool ReadData()
        {
            Extension ThisExtension = (Extension)this.ThisExtension;

            Data ThisData = ThisExtension.ThisData;

            if (m_JointTie == null)
                return false;

            ThisData.code = m_CodeNumber;
            ThisData.CodeName = m_CodeName;

            // Both profile sections are read with the joint's node and definition type, so the
            // section data follow whether the joint is standalone or part of the structure.
            RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_JointTie.PrimaryProfile, ref ThisData.PrimaryBar.Section,
                                              m_RobotApp, ((REXExtension)ThisExtension).Units, m_JointInfo.DefType);
            RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_JointTie.SecondaryProfile, ref ThisData.SecondaryBar.Section,
                                              m_RobotApp, ((REXExtension)ThisExtension).Units, m_JointInfo.DefType);

            SetData(ref ThisData.Geometry, m_JointTie);
            SetData(ref ThisData.Stiffeners, m_JointTie.Stiffeners);
            SetData(ref ThisData.Plates, m_JointTie.Plates);

            // Bolts and welds are read only when the joint has connectors; otherwise Data keeps
            // its previous bolt and weld values.
            RJointTieConnectors con = m_JointTie.Connectors;
            if (con != null)
            {
                SetData(ref ThisData.Bolts, con.Bolts);
                SetData(ref ThisData.Welds, con.Welds);
            }

            return true;
        }

        /// <summary>
        /// on_run is true from Run and false from Execute. Returns false only when there is no tie.
        /// When m_JointInfo is null the tie object is still updated but is not committed with
        /// SetToRobot, and true is returned.
        /// </summary>
        private bool WriteData(bool on_run)
        {
            Extension ThisExtension = (Extension)this.ThisExtension;

            Data ThisData = ThisExtension.ThisData;

            if (m_JointTie == null)
                return false;

            // Profile materials are written only for standalone joints; for other definition types
            // they are left as they are.
            if (m_JointInfo != null && m_JointInfo.DefType == IRJointConnectionDefType.I_JCDT_STANDALONE)
            {
                m_JointTie.PrimaryProfile.Material = ThisData.PrimaryBar.Section.materialName;
                m_JointTie.SecondaryProfile.Material = ThisData.SecondaryBar.Section.materialName;
            }

            GetData(ThisData.Geometry, m_JointTie);
            GetData(ThisData.Stiffeners, m_JointTie.Stiffeners);
            GetData(ThisData.Plates, m_JointTie.Plates);

            RJointTieConnectors con = m_JointTie.Connectors;
            if (con != null)
            {
                GetData(ThisData.Bolts, con.Bolts);
                GetData(ThisData.Welds, con.Welds);
            }

            if (m_JointInfo != null)
            {
                // On a run, a joint picked by the user in controlRobotJointNoName replaces
                // m_JointInfo before the commit, so the data are written to that joint.
                if (on_run)
                    if (ThisExtension.m_ControlGeom.controlRobotJointNoName.WasChanged)
                        m_JointInfo = ThisExtension.m_ControlGeom.controlRobotJointNoName.JointInfo;

                // The flag brackets the commit, so OnCommand skips "RASS:Refresh" during it.
                m_SetToRobotFlag = true;
                m_JointTie.SetToRobot(m_JointInfo);
                m_SetToRobotFlag = false;

                // After a run, the info is read again for the current joint.
                if (on_run)
                    m_JointInfo = m_RobotApp.Project.Connections.GetInfo(-1);
            }

            return true;
        }

        /// <summary>
        /// With save false, DialogLocation loads the stored location into ThisData.Location, and
        /// the main form is then moved there. LocateDialog with save true stores it.
        /// </summary>
        public void LocateComponent()
        {
            RobotLayout.DialogLocation(m_RobotApp, ref this.ThisData.Location, false);
            ((System.Windows.Forms.Form)((REXExtension)this.ThisMainExtension).GetForm()).Location = new System.Drawing.Point(this.ThisData.Location.X, this.ThisData.Location.Y);
        }

        #endregion

        /// <summary>
        /// Builds a list it does not use and always returns false.
        /// </summary>
        bool WasSavedToHost()
        {
            List<int> ImageList = new List<int>();

            return false;
        }

        #endregion

        #region REXConnectionFactory Members

        /// <summary>
        /// Loads the project's steel materials into Data before the base class loads its database.
        /// </summary>
        public override void LoadDB()
        {
            RobotDataManagers.LoadSteelMaterials(ref ThisData.availableMaterials, m_RobotApp);
            base.LoadDB();
        }
        /// <summary>
        /// Commits Data without the run-specific joint switch. Returns the joint number boxed as an
        /// object, or null when there is no tie or no joint info.
        /// </summary>
        public override object Execute()
        {
            if (!WriteData(false) || m_JointInfo == null)
                return null;

            return m_JointInfo.Number;
        }

        /// <summary>
        /// Needs m_JointInfo, normally created by SetSelection. The info is marked as an
        /// in-structure tie with number 0 and name "Tie", and a new tie object is created. Bolt
        /// lists and Data are then filled from it.
        /// </summary>
        public override bool CreateConnectionOnSelection()
        {
            if (m_JointInfo == null)
                return false;

            m_JointInfo.Number = 0;
            m_JointInfo.DefType = IRJointConnectionDefType.I_JCDT_IN_STRUCTURE;
            m_JointInfo.Type = IRJointConnectionType.I_JCT_TIE;
            m_JointInfo.Name = "Tie";

            IRJointConnection jointTie = m_RobotApp.Project.Connections.Create(IRJointConnectionType.I_JCT_TIE);
            if (jointTie == null)
                return false;

            m_JointTie = jointTie as RJointTie;
            if (m_JointTie != null)
            {
                LoadBolts();
                return ReadData();
            }
            else
                return false;
        }

        /// <summary>
        /// Copies Data through its copy constructor and converts only the copy to general content,
        /// so ThisData stays in context form.
        /// </summary>
        public override object GetConnectionData()
        {
            Data ret_data = new Data(ThisData);
            ret_data.ConvertContent2General(ThisMainExtension.ContentConverter);
            return ret_data;
        }

        /// <summary>
        /// Replaces the Robot application used by every later call. A non-RobotApplication argument
        /// leaves it null.
        /// </summary>
        public override void SetApplication(object app)
        {
            m_RobotApp = app as RobotOM.RobotApplication;
        }

        /// <summary>
        /// Accepts only a Data instance. Anything else returns false and changes nothing.
        /// </summary>
        public override bool SetConnectionData(object data)
        {
            if (data is Data)
            {
                ThisMainExtension.ThisData.ActualizeParameters(data as Data);
                ThisData.ConvertContent2Context(ThisMainExtension.ContentConverter);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Creates joint info when none exists. With elements true, the node is cleared to 0 and
        /// the element list is replaced by selection[0] and selection[1], so the array needs two
        /// ints. Otherwise selection[0] is taken as the joint number.
        /// </summary>
        public override void SetSelection(object[] selection, bool elements)
        {
            if (m_JointInfo == null)
                m_JointInfo = m_RobotApp.Project.Connections.CreateInfo();

            if (m_JointInfo == null)
                return;

            if (elements)
            {
                m_JointInfo.Node = 0;

                m_JointInfo.Elements.Clear();
                m_JointInfo.Elements.AddOne((int)selection[0]);
                m_JointInfo.Elements.AddOne((int)selection[1]);
            }
            else
            {
                m_JointInfo.Number = (int)selection[0];
            }
        }

        /// <summary>
        /// Element lists are indexed from 1 here, so these are the two elements added by
        /// SetSelection. m_JointInfo must be non-null.
        /// </summary>
        public override object[] GetConnectionElements()
        {
            return new object[] { m_JointInfo.Elements.Get(1), m_JointInfo.Elements.Get(2) };
        }

        /// <summary>
        /// Fetches the info and the joint again by the number set through SetSelection. If the
        /// number is unknown, m_JointInfo becomes null, and the null-guarded methods then return
        /// early until a new selection.
        /// </summary>
        public override bool ReadConnectionFromSelection()
        {
            if (m_JointInfo == null)
                return false;

            m_JointInfo = m_RobotApp.Project.Connections.GetInfo(m_JointInfo.Number);
            if (m_JointInfo == null)
                return false;

            IRJointConnection jointTie = m_RobotApp.Project.Connections.Get(m_JointInfo.Number);
            if (jointTie == null)
                return false;

            m_JointTie = jointTie as RJointTie;
            if (m_JointTie != null)
            {
                LoadBolts();
                return ReadData();
            }

            return false;
        }

        /// <summary>
        /// Deletes the joint by number but keeps m_JointInfo and m_JointTie.
        /// </summary>
        public override void RemoveConnection()
        {
            if (m_JointInfo == null)
                return;

            m_RobotApp.Project.Connections.Delete(m_JointInfo.Number);
        }

        /// <summary>
        /// Only the info is cleared; m_JointTie stays. The next SetSelection creates fresh info.
        /// </summary>
        public override void Reset()
        {
            if (m_JointInfo == null)
                return;

            m_JointInfo = null;
        }
        #endregion

        #region IDFactory Members

        /// <summary>
        /// Host entry points that forward to Create, Run and CheckData.
        /// </summary>
        public override void OnCreate()
        {
            Create();
        }

        public override void OnRun()
        {
            Run();
        }
        public override void OnSetData()
        {
            CheckData();

            ThisMainExtension.SetCodeDependentData();
        }



        /// <summary>
        /// "UserInterface" UI events: in the Robot application this returns true only for the
        /// ASDCreate and ASDModify run contexts, and in Structure 3D only for an empty run context.
        /// Other products get null. Control events expect CommandObject to be a string, and each
        /// name is tested in turn.
        /// </summary>
        public override object OnCommand(ref REXCommand CommandStruct)
        {
            if (CommandStruct.Command == REXCommandType.CMD_UI_EVENT && CommandStruct.CommandObject.GetType().Equals(typeof(string)) && ((string)CommandStruct.CommandObject == "UserInterface"))
            {

                if (ThisApplication.Context2.Product.Type == REXInterfaceType.IFT_Robot_Application)
                {
                    if (((REXExtension)ThisMainExtension).ExtensionContext.Control.RunContext == "ASDCreate" || ((REXExtension)ThisMainExtension).ExtensionContext.Control.RunContext == "ASDModify")
                        return true;
                    else
                        return false;
                }

                if (ThisApplication.Context2.Product.Type == REXInterfaceType.IFT_Structure_3D)
                {
                    if (((REXExtension)ThisMainExtension).ExtensionContext.Control.RunContext == "")
                        return true;
                    else
                        return false;
                }

                return null;
            }

            if (CommandStruct.Command == REXCommandType.CMD_CONTROL_EVENT)
            {
                // Refresh is skipped while WriteData is committing. Otherwise the joint is
                // reloaded and the image list, dialogs and form position are updated.
                if (!m_SetToRobotFlag && (string)CommandStruct.CommandObject == "RASS:Refresh")
                {
                    Reload();
                    ThisMainExtension.MainControl().SetImageList();
                    ThisMainExtension.SetDialogs();
                    LocateComponent();

                }
                if ((string)CommandStruct.CommandObject == "RASS:UpdateParams")
                {
                    Reload();
                    ThisMainExtension.SetDialogs();
                }

                // After reload, only the seven listed codes rebuild the code-dependent dialogs,
                // data and layout. Any other code returns false at once.
                if ((string)CommandStruct.CommandObject == "RASS:CodeChanged")
                {
                    Reload();

                    switch (ThisMainExtension.CodeNumber)
                    {
                        case JointCodeNumber.J508:
                        case JointCodeNumber.J514:
                        case JointCodeNumber.J515:
                        case JointCodeNumber.J523:
                        case JointCodeNumber.J524:
                        case JointCodeNumber.J526:
                        case JointCodeNumber.J527:
                            break;
                        default:
                            return false;
                    }

                    ThisMainExtension.CreateCodeDependentDialogs();
                    ThisMainExtension.SetCodeDependentDialogs();

                    ThisMainExtension.SetCodeDependentData();
                    ThisMainExtension.CreateCodeDependentLayout();
                }

                // Reloads the material list from the project so the dialogs offer the current
                // steels.
                if (((string)CommandStruct.CommandObject == "RASS:MaterialsChanged"))
                {
                    RobotDataManagers.LoadSteelMaterials(ref ThisData.availableMaterials, m_RobotApp);
                    ThisMainExtension.SetDialogs();
                }

                if ((string)CommandStruct.CommandObject == "RASS:UnitsChanged")
                {
                    ((REXExtension)ThisMainExtension).OnPreferencesChanged();
                }

                if ((string)CommandStruct.CommandObject == "RASS:UpdateJointsNoName")
                {
                    ThisMainExtension.ControlGeom.controlRobotJointNoName.UpdateJointsNoName();
                }
            }
            // Every control event, and any other command, returns false.
            return false;
        }

        /// <summary>
        /// Adds the no-full-screen and no-set-as close options to the existing ConstOptions bits.
        /// It also hides the print and calculation commands and turns off regional settings
        /// support.
        /// </summary>
        public override void OnCreateLayout()
        {
            ((REXExtension)ThisMainExtension).Layout.ConstOptions = ((REXExtension)ThisMainExtension).Layout.ConstOptions
                                    | (long)((long)RobotLayoutViewCloseOptions.riuvcoNoFullScreen
                                    | (long)RobotLayoutViewCloseOptions.riuvcoNoSetAs);

            ((REXExtension)ThisMainExtension).UI.HideCommand("ToolStripSeparatorBPrint");
            ((REXExtension)ThisMainExtension).UI.HideCommand("ToolStripMenuItemPrint");
            ((REXExtension)ThisMainExtension).UI.HideCommand("toolStripSeparator7");
            ((REXExtension)ThisMainExtension).UI.HideCommand("MenuItemPrint");
            ((REXExtension)ThisMainExtension).UI.HideCommand("MenuItemCalculations");
            ((REXExtension)ThisMainExtension).ExtensionContext.Control.RegionalSettingsSupport = false;
        }

        public override void OnSetDialogs()
        {
            LocateComponent();
        }

        /// <summary>
        /// save true stores the dialog location in ThisData.Location; false loads it from there.
        /// </summary>
        public override void LocateDialog(bool save)
        {
            RobotLayout.DialogLocation(m_RobotApp, ref this.ThisData.Location, save);
        }

        /// <summary>
        /// Returns the code number that ReadData copied into Data.
        /// </summary>
        public override JointCodeNumber GetCodeNumber()
        {
            return ThisData.code;
        }

        #endregion

    }
}
