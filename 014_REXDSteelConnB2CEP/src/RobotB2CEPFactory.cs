/*
 * Connects the extension's Data model to one Robot knee joint (RJointKnee) and its connection
 * descriptor (RJointConnectionInfo). Load takes the active steel-joint code and the current
 * connection from the project. ReadData then fills Data through the SetData overloads, which read
 * from the joint and convert with Units.Base. WriteData goes the other way through the GetData
 * overloads, which convert with Units.Interface, and then commits with SetToRobot, optionally
 * saving the extension parameters under the joint's UniqueId. The framework hooks (OnCreate,
 * OnRun, OnCommand, selection and connection-data overrides) drive these steps, and m_JointKnee
 * and m_JointInfo are the shared state that nearly every method reads or replaces.
 */
using Autodesk.REX.Framework;

using RobotOM;

using REX.Common;
using REX.Common.Robot.Tools;
using REX.Common.Robot.Layout;

using REX.Common.Steel.Connections;

using Converter = REX.Common.Robot.Tools.Converter;

namespace REX.DSteelConnB2CEP
{

    /// <summary>
    /// Holds at most one joint and one descriptor at a time; the selection overrides, Load and
    /// WriteData replace them. Callers must therefore read the JointKnee and JointInfo properties
    /// again after any of those calls rather than caching them.
    /// </summary>
    internal class RobotB2CEPFactory : REXConnectionBaseFactory<Data, Extension>
    {


        #region fields



        /// <summary>
        /// Тональный дескриптор объекта приложения Robot
        /// </summary>
        public RobotApplication m_RobotApp;

        #region факты соединения

        /// <summary>
        /// Set only by Load, from whether the joint's KneeType is IRJKT_Frame.
        /// CreateConnectionOnSelection and ReadConnectionFromSelection replace m_JointKnee without
        /// changing it, so IsFrameKnee reflects the last Load.
        /// </summary>
        private bool m_FrameKnee = false;

        /// <summary>
        /// True only while WriteData runs SetToRobot. OnCommand checks it so that a "RASS:Refresh"
        /// message handled during that call does not trigger Reload and overwrite Data with
        /// half-written joint state.
        /// </summary>
        private bool m_SetToRobotFlag = false;

        /// <summary>
        /// Используемый тип кода для расчета соединения
        /// </summary>
        private JointCodeNumber m_CodeNumber = JointCodeNumber.NONE;

        /// <summary>
        /// Имя кода, по которому рассчитано соединение
        /// </summary>
        private string m_CodeName = "";



        /// <summary>
        /// Дескриптор уголкового соединения
        /// </summary>
        private RJointKnee m_JointKnee = null;



        /// <summary>
        /// Дескриптор информации о соединении
        /// </summary>
        private RJointConnectionInfo m_JointInfo = null;

        /// <summary>
        /// Integer forms of the 1/0 flags that Robot joint properties such as Exist, IsBolted and
        /// EqualSpac take.
        /// </summary>
        private const int TRUE = 1;

        private const int FALSE = 0;

        #endregion

        #endregion


        #region events


        /// <summary>
        /// Тип обработчика ошибок
        /// </summary>
        /// <param name="descError"> описание ошибки </param>
        /// <param name="level"> уровень важности ошибки </param>
        public delegate void FacotryEventHandler(string descError, REXErrorLevel level);

        /// <summary>
        /// Событие, которое возникает, если обнаружена ошибка в работе дескриптора
        /// </summary>
        public event FacotryEventHandler FactoryErrors;

        #endregion

        /// <summary>
        /// Вызывает событие FactoryErrors
        /// </summary>
        /// <param name="text"> Описание ошибки </param>
        /// <param name="level"> Уровень ошибки </param>
        public void AddError(string text, REXErrorLevel level)
        {
            // The event has subscribers only inside Create, Run and Reload, which attach the
            // extension's GenerateError and detach it again. An AddError call made at any other
            // time is therefore silently dropped.
            if (FactoryErrors != null)
                FactoryErrors(text, level);
        }




        /// <summary>
        /// тип используемой системы единиц ("контекстный")
        /// </summary>
        public EUnitType enumUnits = EUnitType.kPutOnPlaneInGlobalCoordSystem;


        #region constructors

        /// <summary>
        /// Конструктор, принимающий ссылку на расширение
        /// </summary>
        /// <param name="Extension"> Ссылка на расширение - заказчик </param>
        public RobotB2CEPFactory(REXExtension Extension)
            : base(Extension)
        {
            REX.DSteelConnB2CEP.Extension thisMainExtension = ThisExtension as REX.DSteelConnB2CEP.Extension;
            // Casts the host's application object to the Robot COM type. SetApplication can later
            // swap it, and every project, connection and bar lookup in this class goes through
            // this field.
            m_RobotApp = (Extension.Robot.RobotApplication as RobotApplication);
            // Load runs at construction so the code number, code name, descriptor and joint are in
            // place before Create calls ReadData. Its result is ignored here; on failure
            // m_JointKnee stays null and ReadData later reports false.
            Load();
        }

        #endregion





        #region properties





        /// <summary>
        /// Имя кода, по которому рассчитано сечение
        /// </summary>
        public string CodeName
        {
            get { return m_CodeName; }
        }

        /// <summary>
        /// Возвращает факт того, является ли соединение жестко прокатным
        /// </summary>
        public bool IsFrameKnee
        {
            get { return m_FrameKnee; }
        }

        /// <summary>
        /// Дескриптор Robot API, представляющий информацию об уголковом соединении
        /// </summary>
        public RJointKnee JointKnee
        {
            get { return m_JointKnee; }
        }

        /// <summary>
        /// Указатель на IRJointConnectionInfo СПДа
        /// </summary>
        public RJointConnectionInfo JointInfo
        {
            get { return m_JointInfo; }
        }
        #endregion


        #region public methods

        /// <summary>
        /// Создает данные для первого показа диалога
        /// </summary>
        public void Create()
        {
            Extension thisMainExtension = ThisExtension as Extension;

            // Attached for the length of Create only and removed at the end. Removal works with a
            // fresh delegate instance because C# delegate equality compares target and method, not
            // the instance.
            FactoryErrors += new FacotryEventHandler(thisMainExtension.GenerateError);

            #region section for extension specific actinos in CREATE

            // LoadDB fills the available steel materials first. LoadBolts must run before
            // ReadData, because SetData for bolts finds diam_idx and cls_idx by searching the name
            // arrays LoadBolts fills. With empty arrays both indices would stay -1.
            LoadDB();
            LoadBolts();

            // ReadData fails only when no knee joint was found. In that case a critical error is
            // raised through the still-attached handler, and the extension is marked as failed to
            // create.
            if (!ReadData())
            {
                AddError(Resources.Strings.Texts.ErrorSelectType, REXErrorLevel.CRITICAL);
                thisMainExtension.SetCreateFail();
            }
            #endregion

            // Detaches the handler attached at the start of Create, so later errors from other
            // callers do not reach GenerateError through this subscription.
            FactoryErrors -= new FacotryEventHandler(thisMainExtension.GenerateError);
        }



        /// <summary>
        /// Проверяет загружаемые данные
        /// </summary>
        public void CheckData()
        {
            Extension thisMainExtension = ThisExtension as Extension;

            Data thisData = thisMainExtension.ThisData;

            // проверить маски
            thisMainExtension.ControlBrackets.CheckAngle(ref thisData.BracketUpper, thisData.Beam.angle, true);
            thisMainExtension.ControlBrackets.CheckAngle(ref thisData.BracketLower, thisData.Beam.angle, false);

            // Recomputes the front plate's lower position from its height, its upper position and
            // the base plate length.
            CheckData(ref thisData.Plates);
        }


        /// <summary>
        /// Запускает расчет
        /// </summary>
        public void Run()
        {
            Extension thisMainExtension = ThisExtension as Extension;

            // Errors raised during the write are routed to the extension only while Run is active;
            // the handler is detached again after WriteData.
            FactoryErrors += new FacotryEventHandler(thisMainExtension.GenerateError);

            #region section for extension specific actions in RUN

            // Passing true marks this as a calculation run. WriteData then re-reads the descriptor
            // afterwards and saves host parameters only if they were saved before. The boolean
            // result is not checked here.
            WriteData(true);
            #endregion

            FactoryErrors -= new FacotryEventHandler(thisMainExtension.GenerateError);
        }

        /// <summary>
        /// Перегрузить данные при переходе между стержнями в Robot
        /// </summary>
        /// <returns></returns>
        public bool Reload()
        {
            Extension thisMainExtension = ThisExtension as Extension;

            bool unread = false;

            // The error handler is attached only for the reload, matching Create and Run.
            FactoryErrors += new FacotryEventHandler(thisMainExtension.GenerateError);

            #region section for extension specific actions in RELOAD

            // ReadData runs only if Load found a knee joint, so the result is true only when both
            // steps succeed. A false Load leaves Data unchanged from before.
            unread = Load();
            if (unread)
                unread = ReadData();
            #endregion
            // Layout visibility is refreshed whether or not the reload succeeded.
            thisMainExtension.SetVisibleLayouts();

            FactoryErrors -= new FacotryEventHandler(thisMainExtension.GenerateError);

            return unread;
        }


        /// <summary>
        /// Загружает марки болтов, используемые для выбранного на данный момент кода
        /// </summary>
        /// <returns> true, если данные загружены успешно; в противном случае -- false </returns>
        public bool LoadBolts()
        {
            Extension thisMainExtension = ThisExtension as Extension;
            Data thisData = thisMainExtension.ThisData;


            // No joint means no bolt catalogue; the arrays in Data.Bolts are left as they were.
            if (m_JointKnee == null)
                return false;


            // Fills the diameter name list and the bolt class list that the dialog indexes with
            // diam_idx and cls_idx.
            Converter.Convert(m_JointKnee.BoltsDimensionNamesVector, ref thisData.Bolts.diam);
            Converter.Convert(m_JointKnee.BoltsClassVector, ref thisData.Bolts.cls);
            // Converts the numeric diameters in enumUnits, sized by the joint's own vector count.
            Converter.Convert(m_JointKnee.BoltsDimensionsVector, ref thisData.Bolts.diams, m_JointKnee.BoltsDimensionsVector.Count, enumUnits, thisMainExtension);

            return true;
        }




        #endregion


        #region private members



        # region --- functions for getting and setting the data from/to host application ---
        /// <summary>
        /// Считывает в предметную область расширения информацию о параметрах расширения Robot
        /// </summary>
        /// <param name="par"> Параметры плит </param>
        /// <param name="jointKnee"> Уголковые соединения </param>
        private void GetData(Data.PlatesParams par, RJointKnee jointKnee)
        {
            // Writes the plate data from the extension into the joint, despite the name. Lengths
            // go through Units.Interface with enumUnits, and the matching SetData overload reads
            // them back with Units.Base.
            REXUnits units = this.ThisExtension.Units;
            Extension thisMainExtension = ThisExtension as Extension;

            // основная плита
            jointKnee.PlatePosition = units.Interface(par.Front.posUp, enumUnits, 1, REXInterfaceType.MEASURE);
            jointKnee.PlatePositionLow = units.Interface(par.Front.posDown, enumUnits, 1, REXInterfaceType.MEASURE);

            jointKnee.MaterPlates.Name = par.Front.Params.Dimens.materialName;

            // The front plate's existence flag is overwritten with the global bolted setting
            // before it is written. In welded mode the plate is therefore always sent as absent,
            // whatever the dialog held.
            par.Front.Params.Dimens.exist = thisMainExtension.ThisData.Global.isBolted;
            GetData(par.Front.Params.Dimens, jointKnee.Plate);

            // верх колонны, низ колонны
            jointKnee.FlanPlatePosUpper = units.Interface(par.ColumnUp.pos, enumUnits, 1, REXInterfaceType.MEASURE);
            jointKnee.FlanPlatePosLower = units.Interface(par.ColumnDown.pos, enumUnits, 1, REXInterfaceType.MEASURE);

            // A column flange plate exists in the joint only if it is enabled and the joint is
            // bolted. For example, ColumnUp.exist true with isBolted false gives Exist 0.
            jointKnee.FlanPlateUpper.Exist = par.ColumnUp.exist && thisMainExtension.ThisData.Global.isBolted ? 1 : 0;
            jointKnee.FlanPlateLower.Exist = par.ColumnDown.exist && thisMainExtension.ThisData.Global.isBolted ? 1 : 0;

            // The same combined flag is copied into the dimension record, because the
            // GetData(PlateDimens) call below writes Exist again from par.exist. Without this it
            // could overwrite the value set just above.
            par.ColumnUp.Params.Dimens.exist = par.ColumnUp.exist && thisMainExtension.ThisData.Global.isBolted;
            par.ColumnDown.Params.Dimens.exist = par.ColumnDown.exist && thisMainExtension.ThisData.Global.isBolted;

            GetData(par.ColumnUp.Params.Dimens, jointKnee.FlanPlateUpper);
            GetData(par.ColumnDown.Params.Dimens, jointKnee.FlanPlateLower);

            // материал плиты
            jointKnee.set_Material(IRJointKneeMaterials.IRJK_MAT_Plate, par.Front.Params.Dimens.materialName);
        }

        /// <summary>
        /// Считывает в предметную область расширения информацию о параметрах расширения Robot
        /// </summary>
        /// <param name="par"> Параметры плит </param>
        /// <param name="jointKnee"> Уголковые соединения </param>
        private void SetData(ref Data.PlatesParams par, RJointKnee jointKnee)
        {
            REXUnits units = this.ThisExtension.Units;

            // Reading from the joint always switches the front plate back to automatic height,
            // whatever the Data held.
            par.Front.autoPlateHeight = true;

            par.Front.posUp = units.Base(jointKnee.PlatePosition, enumUnits, 1.0, REXInterfaceType.MEASURE);
            par.Front.posDown = units.Base(jointKnee.PlatePositionLow, enumUnits, 1.0, REXInterfaceType.MEASURE);

            SetData(ref par.Front.Params.Dimens, jointKnee.Plate);

            par.ColumnUp.pos = units.Base(jointKnee.FlanPlatePosUpper, enumUnits, 1.0, REXInterfaceType.MEASURE);
            par.ColumnDown.pos = units.Base(jointKnee.FlanPlatePosLower, enumUnits, 1.0, REXInterfaceType.MEASURE);

            // Only an Exist value of exactly 1 counts as present; any other integer reads as
            // absent.
            par.ColumnUp.exist = jointKnee.FlanPlateUpper.Exist == 1;
            par.ColumnDown.exist = jointKnee.FlanPlateLower.Exist == 1;

            SetData(ref par.ColumnUp.Params.Dimens, jointKnee.FlanPlateUpper);
            SetData(ref par.ColumnDown.Params.Dimens, jointKnee.FlanPlateLower);

            // The material comes from the IRJK_MAT_Plate slot, the same slot GetData writes.
            par.Front.Params.Dimens.materialName = jointKnee.get_Material(IRJointKneeMaterials.IRJK_MAT_Plate);
        }

        /// <summary>
        /// Считывает в предметную область расширения информацию о параметрах расширения Robot
        /// </summary>
        /// <param name="par"> Параметры болтового соединения </param>
        /// <param name="jointKnee"> Уголковые соединения </param>
        private void GetData(Data.BoltsParams par, RJointKnee jointKnee)
        {
            REXUnits units = this.ThisExtension.Units;

            // Column and row counts are written before the spacing vectors, so the joint knows the
            // grid size when the arrays below arrive.
            jointKnee.Bolts.Cols = par.cols;
            jointKnee.Bolts.Rows = par.rows;
            jointKnee.Bolts.Height1 = units.Interface(par.dist_h1, enumUnits, 1, REXInterfaceType.MEASURE);

            // The selected index is range-checked against the catalogue. An unmatched index such
            // as -1, left by SetData when the joint's name was not in the list, keeps the joint's
            // current diameter name.
            if (par.diam_idx >= 0 && par.diam_idx < par.diam.Length)
                jointKnee.Bolts.DiameterName = par.diam[par.diam_idx];

            // Same guard for the bolt class: an out-of-range cls_idx leaves the joint's class name
            // as it was.
            if (par.cls_idx >= 0 && par.cls_idx < par.cls.Length)
                jointKnee.Bolts.ClassName = par.cls[par.cls_idx];

            Converter.Convert(par.horSpac, jointKnee.Bolts.SpacingH, enumUnits, ThisExtension);
            Converter.Convert(par.verSpac, jointKnee.Bolts.SpacingV, enumUnits, ThisExtension);

            // The horizontal quantities are written and then read straight back into
            // par.quantityH, sized by the joint's row count. The Data array therefore ends with
            // the length and values the joint now holds.
            Converter.Convert(par.quantityH, jointKnee.Bolts.QuantityH, EUnitType.IU_BOLTQUANTITY_RB, ThisExtension);
            Converter.Convert(jointKnee.Bolts.QuantityH, ref par.quantityH, jointKnee.Bolts.Rows, EUnitType.IU_BOLTQUANTITY_RB, ThisExtension);

            jointKnee.Bolts.EqualSpac = par.equalSpac ? 1 : 0;
            jointKnee.Bolts.Symmetry = par.symmetry ? 1 : 0;

            // Only the two known shear-portion values are mapped. Any other Data value leaves the
            // joint's setting unchanged.
            switch (par.shearPortion)
            {
                case Data.BoltsParams.ShearPortionType.unthreaded:
                    jointKnee.Bolts.ShearPortion = IRJointBoltShearPortion.IRJBSP_Unthreaded;
                    break;
                case Data.BoltsParams.ShearPortionType.threaded:
                    jointKnee.Bolts.ShearPortion = IRJointBoltShearPortion.IRJBSP_Threaded;
                    break;
            }
        }

        /// <summary>
        /// Считывает в предметную область расширения информацию о параметрах расширения Robot
        /// </summary>
        /// <param name="par"> Параметры болтового соединения </param>
        /// <param name="jointKnee"> Уголковые соединения </param>
        private void SetData(ref Data.BoltsParams par, RJointKnee jointKnee)
        {
            REXUnits units = this.ThisExtension.Units;

            // Only half the horizontal spacings are read: Cols / 2 + 1 values with integer
            // division. For example, 4 columns give 3 values and 5 columns also give 3. Vertical
            // spacing and quantities take one value per row.
            Converter.Convert(jointKnee.Bolts.SpacingH, ref par.horSpac, jointKnee.Bolts.Cols / 2 + 1, enumUnits, ThisExtension);
            Converter.Convert(jointKnee.Bolts.SpacingV, ref par.verSpac, jointKnee.Bolts.Rows, enumUnits, ThisExtension);
            Converter.Convert(jointKnee.Bolts.QuantityH, ref par.quantityH, jointKnee.Bolts.Rows, EUnitType.IU_BOLTQUANTITY_RB, ThisExtension);

            // Integer flags become booleans: only 1 is true.
            par.equalSpac = jointKnee.Bolts.EqualSpac == 1 ? true : false;
            par.symmetry = jointKnee.Bolts.Symmetry == 1 ? true : false;
            par.cols = jointKnee.Bolts.Cols;
            par.rows = jointKnee.Bolts.Rows;

            // Both the first-row distance and the numeric bolt diameter are converted from joint
            // units to base units with enumUnits.
            par.dist_h1 = units.Base(jointKnee.Bolts.Height1, enumUnits, 1.0, REXInterfaceType.MEASURE);
            par.diameter = units.Base(jointKnee.Bolts.Diameter, enumUnits, 1.0, REXInterfaceType.MEASURE);

            // The index is reset to -1 first, so a diameter name missing from the catalogue leaves
            // no selection. The match is an exact string comparison, and diam_selected is updated
            // only on a hit.
            par.diam_idx = -1;
            for (int i = 0; i < par.diam.Length; i++)
            {
                if (par.diam[i] == jointKnee.Bolts.DiameterName)
                {
                    par.diam_idx = i;
                    par.diam_selected = jointKnee.Bolts.DiameterName;
                    break;
                }
            }

            // Same lookup for the bolt class: cls_idx stays -1 and cls_selected keeps its old
            // value when the joint's class name is not in the list.
            par.cls_idx = -1;
            for (int i = 0; i < par.cls.Length; i++)
            {
                if (par.cls[i] == jointKnee.Bolts.ClassName)
                {
                    par.cls_idx = i;
                    par.cls_selected = jointKnee.Bolts.ClassName;
                    break;
                }
            }

            // Only threaded and unthreaded are recognised; any other joint value keeps the Data's
            // previous shear portion.
            switch (jointKnee.Bolts.ShearPortion)
            {
                case IRJointBoltShearPortion.IRJBSP_Threaded:
                    par.shearPortion = Data.BoltsParams.ShearPortionType.threaded;
                    break;
                case IRJointBoltShearPortion.IRJBSP_Unthreaded:
                    par.shearPortion = Data.BoltsParams.ShearPortionType.unthreaded;
                    break;
            }
        }

        /// <summary>
        /// Считывает в предметную область расширения информацию о параметрах расширения Robot
        /// </summary>
        /// <param name="par"> Параметры пластины </param>
        /// <param name="jointPlate"> Пластины уголкового соединения </param>
        private void GetData(Data.PlateDimens par, RJointPlate jointPlate)
        {
            REXUnits units = this.ThisExtension.Units;

            // Data's dimY maps to the joint plate's Length and dimX to its Width, and
            // SetData(PlateDimens) reverses exactly this pairing.
            jointPlate.Length = units.Interface(par.dimY, enumUnits, 1, REXInterfaceType.MEASURE);
            jointPlate.Width = units.Interface(par.dimX, enumUnits, 1, REXInterfaceType.MEASURE);
            jointPlate.Thick = units.Interface(par.thick, enumUnits, 1, REXInterfaceType.MEASURE);
            // The boolean becomes the 1/0 integer the joint plate uses.
            jointPlate.Exist = par.exist ? 1 : 0;
        }

        /// <summary>
        /// Считывает в предметную область расширения информацию о параметрах расширения Robot
        /// </summary>
        /// <param name="par"> Параметры пластины </param>
        /// <param name="jointPlate"> Пластины уголкового соединения </param>
        private void SetData(ref Data.PlateDimens par, RJointPlate jointPlate)
        {
            REXUnits units = this.ThisExtension.Units;

            // Reverses the mapping used on write: Length to dimY, Width to dimX, and Thick to
            // thick, all converted to base units.
            par.dimY = units.Base(jointPlate.Length, enumUnits, 1.0, REXInterfaceType.MEASURE);
            par.dimX = units.Base(jointPlate.Width, enumUnits, 1.0, REXInterfaceType.MEASURE);
            par.thick = units.Base(jointPlate.Thick, enumUnits, 1.0, REXInterfaceType.MEASURE);
            par.exist = jointPlate.Exist == 1;
        }

        /// <summary>
        /// Считывает в предметную область расширения информацию о параметрах расширения Robot
        /// </summary>
        /// <param name="par"> Параметры треугольника и дополнительной пластины </param>
        /// <param name="jointKneeBracket"> Треугольник/ребро уголкового соединения </param>
        private void GetData(Data.BracketParams par, RJointKneeBracket jointKneeBracket, IRJointKneeReinfType reinfType)
        {
            reinfType = (IRJointKneeReinfType)par.type;
            REXUnits units = this.ThisExtension.Units;

            // The reinforcement type itself reaches the joint through the caller, which assigns
            // StiffTypeUp or StiffTypeLow in its argument expression. This overload writes only
            // the bracket object's sizes, angle and material.
            jointKneeBracket.Height = units.Interface(par.height, enumUnits, 1, REXInterfaceType.MEASURE);
            jointKneeBracket.Length = units.Interface(par.length, enumUnits, 1, REXInterfaceType.MEASURE);
            // The angle goes through the IU_ANGLE unit type and is set explicitly in radians
            // through the extended setter.
            jointKneeBracket.set_AngleExt(IRJointAngleUnit.IRJAU_RAD, units.Interface(par.angle, EUnitType.IU_ANGLE, 1, REXInterfaceType.MEASURE));
            jointKneeBracket.ThickWeb = units.Interface(par.web, enumUnits, 1, REXInterfaceType.MEASURE);
            jointKneeBracket.ThickFlange = units.Interface(par.flange, enumUnits, 1, REXInterfaceType.MEASURE);
            jointKneeBracket.Width = units.Interface(par.width, enumUnits, 1, REXInterfaceType.MEASURE);
            jointKneeBracket.Material = par.materialName;
        }

        /// <summary>
        /// Считывает в предметную область расширения информацию о параметрах расширения Robot
        /// </summary>
        /// <param name="par"> Параметры треугольника и дополнительной пластины </param>
        /// <param name="jointKneeBracket"> Треугольник/ребро уголкового соединения </param>
        private void SetData(ref Data.BracketParams par, RJointKneeBracket jointKneeBracket, RJointPlate jointKneeStiffener, IRJointKneeReinfType reinfType)
        {
            // Casts Robot's reinforcement enum to the Data enum, which relies on the two enums
            // sharing numeric values.
            par.type = (Data.BracketParams.Type)reinfType;

            // A bracket counts as present only if all five sizes are positive beyond a 1e-12
            // tolerance. For example, Height 0.3 with Width 0 turns the type into none.
            if (par.type == Data.BracketParams.Type.bracket)
                if (jointKneeBracket.Height < 1e-12 || jointKneeBracket.Length < 1e-12 || jointKneeBracket.ThickWeb < 1e-12 || jointKneeBracket.ThickFlange < 1e-12 || jointKneeBracket.Width < 1e-12)
                    par.type = Data.BracketParams.Type.none;
            // A vertical stiffener needs a positive width and length; otherwise it is also
            // reported as none.
            if (par.type == Data.BracketParams.Type.vstiff)
                if (jointKneeStiffener.Width < 1e-12 || jointKneeStiffener.Length < 1e-12)
                    par.type = Data.BracketParams.Type.none;

            REXUnits units = this.ThisExtension.Units;

            // For a stiffener, the plate's Width becomes height, Length becomes length and Thick
            // becomes web. The bracket-only fields angle, flange and width are zeroed, and the
            // material still comes from the bracket object.
            if (par.type == Data.BracketParams.Type.vstiff)
            {
                par.materialName = jointKneeBracket.Material;
                par.height = units.Base(jointKneeStiffener.Width, enumUnits, 1.0, REXInterfaceType.MEASURE);
                par.length = units.Base(jointKneeStiffener.Length, enumUnits, 1.0, REXInterfaceType.MEASURE);
                par.angle = 0.0;
                par.flange = 0.0;
                par.web = units.Base(jointKneeStiffener.Thick, enumUnits, 1.0, REXInterfaceType.MEASURE);
                par.width = 0.0;
            }
            else
            {
                // Used for brackets and for the none type alike, so a joint with no reinforcement
                // still passes its stored bracket sizes into Data.
                par.materialName = jointKneeBracket.Material;
                par.height = units.Base(jointKneeBracket.Height, enumUnits, 1.0, REXInterfaceType.MEASURE);
                par.length = units.Base(jointKneeBracket.Length, enumUnits, 1.0, REXInterfaceType.MEASURE);
                par.angle = units.Base(jointKneeBracket.get_AngleExt(IRJointAngleUnit.IRJAU_RAD), EUnitType.IU_ANGLE, 1.0, REXInterfaceType.MEASURE);
                par.web = units.Base(jointKneeBracket.ThickWeb, enumUnits, 1.0, REXInterfaceType.MEASURE);
                par.flange = units.Base(jointKneeBracket.ThickFlange, enumUnits, 1.0, REXInterfaceType.MEASURE);
                par.width = units.Base(jointKneeBracket.Width, enumUnits, 1.0, REXInterfaceType.MEASURE);
            }
        }

        /// <summary>
        /// Считывает в предметную область расширения информацию о параметрах расширения Robot (стандарт национальный)
        /// </summary>
        /// <param name="par"> Параметры соединения из национального стандарта </param>
        /// <param name="jointKneeCode"> Параметры стандарта </param>
        private void GetData(Data.ParamEC32 par, RJointKneeCodeParamsEC32 jointKneeCode)
        {
            REXUnits units = this.ThisExtension.Units;

            // Coefficients use the ratio unit type and beam lengths a separate length type,
            // instead of the class-wide enumUnits.
            EUnitType enumUnits_ratio = EUnitType.kMakeRatioViaNegPowerByCoeff;
            EUnitType enumUnits_length = EUnitType.kPreservesVectorGlobalCoordSystem;

            // The shear category is copied without conversion; every numeric coefficient below
            // goes through Units.Interface.
            jointKneeCode.CategoryToShear = par.ShearCtg;
            jointKneeCode.BeamLengthForCalc = units.Interface(par.LengthCalc, enumUnits_length, 1, REXInterfaceType.MEASURE);
            jointKneeCode.CoeffGammaM0 = units.Interface(par.Gamma0, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            jointKneeCode.CoeffGammaM1 = units.Interface(par.Gamma1, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            jointKneeCode.CoeffGammaM2 = units.Interface(par.Gamma2, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            jointKneeCode.CoeffGammaM3 = units.Interface(par.Gamma3, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            jointKneeCode.CoeffKsi = units.Interface(par.Ks, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            jointKneeCode.CoeffMi = units.Interface(par.Mi, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            // Both enum casts rely on the Data enums and the Robot enums sharing numeric values.
            jointKneeCode.FrameType = (IRJointFrameType)par.FrameType;
            jointKneeCode.GloblalAnalysisType = (IRJointGlobalAnalysisType)par.GlobAnalType;
            jointKneeCode.RealBeamLength = units.Interface(par.Length, enumUnits_length, 1, REXInterfaceType.MEASURE);
        }

        /// <summary>
        /// Считывает в предметную область расширения информацию о параметрах расширения Robot (стандарт национальный)
        /// </summary>
        /// <param name="par"> Параметры соединения из национального стандарта </param>
        /// <param name="jointKneeCode"> Параметры стандарта </param>
        private void SetData(ref Data.ParamEC32 par, RJointKneeCodeParamsEC32 jointKneeCode)
        {
            REXUnits units = this.ThisExtension.Units;

            EUnitType enumUnits_ratio = EUnitType.kMakeRatioViaNegPowerByCoeff;
            EUnitType enumUnits_length = EUnitType.kPreservesVectorGlobalCoordSystem;

            // Mirrors the write overload field for field, converting with Units.Base and the same
            // two unit types.
            par.ShearCtg = jointKneeCode.CategoryToShear;
            par.LengthCalc = units.Base(jointKneeCode.BeamLengthForCalc, enumUnits_length, 1, REXInterfaceType.MEASURE);
            par.Gamma0 = units.Base(jointKneeCode.CoeffGammaM0, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            par.Gamma1 = units.Base(jointKneeCode.CoeffGammaM1, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            par.Gamma2 = units.Base(jointKneeCode.CoeffGammaM2, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            par.Gamma3 = units.Base(jointKneeCode.CoeffGammaM3, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            par.Ks = units.Base(jointKneeCode.CoeffKsi, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            par.Mi = units.Base(jointKneeCode.CoeffMi, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            par.FrameType = (Data.ParamEC32.JointFrameType)jointKneeCode.FrameType;
            par.GlobAnalType = (Data.ParamEC32.GlobalAnalysisType)jointKneeCode.GloblalAnalysisType;
            par.Length = units.Base(jointKneeCode.RealBeamLength, enumUnits_length, 1, REXInterfaceType.MEASURE);
        }

        /// <summary>
        /// Считывает в предметную область расширения информацию о параметрах расширения Robot (стандарт польский)
        /// </summary>
        /// <param name="par"> Параметры соединения из польского стандарта </param>
        /// <param name="jointKneeCode"> Параметры стандарта </param>
        private void GetData(Data.ParamPN90 par, RJointKneeCodeParamsPN90 jointKneeCode)
        {
            // Writes every Polish-code value as it stands, with no unit conversion. The read
            // overload below passes the numeric coefficients through Units.Base with the ratio
            // unit type.
            jointKneeCode.Category = par.category;
            // The booleans become 1/0 integer flags.
            jointKneeCode.AutoCalc = par.omegaAutoTxt ? 1 : 0;
            jointKneeCode.MultiVarLoad = par.variableLoads ? 1 : 0;
            jointKneeCode.ConditionalFactor = par.coeff_alfa;
            jointKneeCode.FrictionCoeff = par.coeff_friction;
            jointKneeCode.Bending_wt1 = par.coeff_omegaTM1;
            jointKneeCode.Bending_wt2 = par.coeff_omegaTM2;
            jointKneeCode.Bending_wt3 = par.coeff_omegaTM3;
            jointKneeCode.Bending_wt4 = par.coeff_omegaTM4;
            jointKneeCode.Bending_wr1 = par.coeff_omegaRM1;
            jointKneeCode.Bending_wr2 = par.coeff_omegaRM2;
            jointKneeCode.Bending_wr3 = par.coeff_omegaRM3;
            jointKneeCode.Bending_wr4 = par.coeff_omegaRM4;
            jointKneeCode.Tension_wt1 = par.coeff_omegaTN1;
            jointKneeCode.Tension_wt2 = par.coeff_omegaTN2;
            jointKneeCode.Tension_wt3 = par.coeff_omegaTN3;
            jointKneeCode.Tension_wr1 = par.coeff_omegaRN1;
            jointKneeCode.Tension_wr2 = par.coeff_omegaRN2;
            jointKneeCode.Tension_wr3 = par.coeff_omegaRN3;
        }

        /// <summary>
        /// Считывает в предметную область расширения информацию о параметрах расширения Robot (стандарт польский)
        /// </summary>
        /// <param name="par"> Параметры соединения из польского стандарта </param>
        /// <param name="jointKneeCode"> Параметры стандарта </param>
        private void SetData(ref Data.ParamPN90 par, RJointKneeCodeParamsPN90 jointKneeCode)
        {
            REXUnits units = this.ThisExtension.Units;

            EUnitType enumUnits_ratio = EUnitType.kMakeRatioViaNegPowerByCoeff;

            // Integer flags read back as booleans, true only for 1; the category is copied
            // unchanged.
            par.variableLoads = jointKneeCode.MultiVarLoad == 1 ? true : false;
            par.omegaAutoTxt = jointKneeCode.AutoCalc == 1 ? true : false;
            par.category = jointKneeCode.Category;
            // All nineteen numeric coefficients, from the conditional factor through the tension
            // omegas, are converted with the ratio unit type.
            par.coeff_alfa = units.Base(jointKneeCode.ConditionalFactor, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            par.coeff_friction = units.Base(jointKneeCode.FrictionCoeff, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            par.coeff_omegaTM1 = units.Base(jointKneeCode.Bending_wt1, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            par.coeff_omegaTM2 = units.Base(jointKneeCode.Bending_wt2, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            par.coeff_omegaTM3 = units.Base(jointKneeCode.Bending_wt3, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            par.coeff_omegaTM4 = units.Base(jointKneeCode.Bending_wt4, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            par.coeff_omegaRM1 = units.Base(jointKneeCode.Bending_wr1, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            par.coeff_omegaRM2 = units.Base(jointKneeCode.Bending_wr2, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            par.coeff_omegaRM3 = units.Base(jointKneeCode.Bending_wr3, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            par.coeff_omegaRM4 = units.Base(jointKneeCode.Bending_wr4, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            par.coeff_omegaTN1 = units.Base(jointKneeCode.Tension_wt1, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            par.coeff_omegaTN2 = units.Base(jointKneeCode.Tension_wt2, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            par.coeff_omegaTN3 = units.Base(jointKneeCode.Tension_wt3, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            par.coeff_omegaRN1 = units.Base(jointKneeCode.Tension_wr1, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            par.coeff_omegaRN2 = units.Base(jointKneeCode.Tension_wr2, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
            par.coeff_omegaRN3 = units.Base(jointKneeCode.Tension_wr3, enumUnits_ratio, 1, REXInterfaceType.MEASURE);
        }

        /// <summary>
        /// Считывает в предметную область расширения информацию о параметрах расширения Robot (стандарт старый российский)
        /// </summary>
        /// <param name="par"> Параметры соединения из стандарта ЦНИИмеханобработки </param>
        /// <param name="jointKneeCode"> Параметры стандарта </param>
        private void GetData(Data.ParamCM66 par, RJointKneeCodeParamsCM66 jointKneeCode)
        {
            // The plastic bolt analysis maps to Robot's total type and the elastic one to its
            // elastic type. Values outside these two cases leave the joint unchanged.
            switch (par.analBolts)
            {
                case Data.ParamCM66.AnalisysBolts.bolts_plastic:
                    jointKneeCode.BoltsCalculate = IRJointBoltsCalculateType.IRJBC_Total;
                    break;
                case Data.ParamCM66.AnalisysBolts.bolts_elastic:
                    jointKneeCode.BoltsCalculate = IRJointBoltsCalculateType.IRJBC_Elastic;
                    break;
            }

            // The column web calculation choice is mapped to the matching Robot enum; any other
            // value leaves the joint's choice untouched.
            switch (par.analWebColumn)
            {
                case Data.ParamCM66.AnalisysWebColumn.CTICM:
                    jointKneeCode.ColumnWebCalculate = IRJointColumnWebCalculateType.IRJCWC_CTICM;
                    break;
                case Data.ParamCM66.AnalisysWebColumn.NF_CM66:
                    jointKneeCode.ColumnWebCalculate = IRJointColumnWebCalculateType.IRJCWC_CM66;
                    break;
            }

            // The friction coefficient is copied without unit conversion in both directions.
            jointKneeCode.FrictionCoeff = par.coeff_friction;
        }

        /// <summary>
        /// Считывает в предметную область расширения информацию о параметрах расширения Robot (стандарт старый российский)
        /// </summary>
        /// <param name="par"> Параметры соединения из стандарта ЦНИИмеханобработки </param>
        /// <param name="jointKnee"> Параметры стандарта </param>
        private void SetData(ref Data.ParamCM66 par, RJointKneeCodeParamsCM66 jointKnee)
        {
            // Reverse of the write mapping; an unrecognised joint value keeps the Data's previous
            // choice.
            switch (jointKnee.BoltsCalculate)
            {
                case IRJointBoltsCalculateType.IRJBC_Total:
                    par.analBolts = Data.ParamCM66.AnalisysBolts.bolts_plastic;
                    break;
                case IRJointBoltsCalculateType.IRJBC_Elastic:
                    par.analBolts = Data.ParamCM66.AnalisysBolts.bolts_elastic;
                    break;
            }

            switch (jointKnee.ColumnWebCalculate)
            {
                case IRJointColumnWebCalculateType.IRJCWC_CTICM:
                    par.analWebColumn = Data.ParamCM66.AnalisysWebColumn.CTICM;
                    break;
                case IRJointColumnWebCalculateType.IRJCWC_CM66:
                    par.analWebColumn = Data.ParamCM66.AnalisysWebColumn.NF_CM66;
                    break;
            }

            par.coeff_friction = jointKnee.FrictionCoeff;
        }

        /// <summary>
        /// Считывает в предметную область расширения информацию о параметрах расширения Robot
        /// <param name="par"> Параметры ребра жесткости </param>
        /// <param name="jointKneeCode"> Параметры стандарта </param>
        /// </summary>
        private void SetData(ref Data.StiffenersParams par, RJointKnee jointKnee)
        {

            REXUnits units = this.ThisExtension.Units;

            // Horizontal column stiffeners count as present if either the upper or the lower one
            // exists. For example, upper 1 and lower 0 reads as true, and the write side then sets
            // both to 1.
            par.HorClmn.exist = (jointKnee.WebColumnStiffenerHUpper.Exist == 1 || jointKnee.WebColumnStiffenerHLower.Exist == 1);
            par.HorClmn.upThick = units.Base(jointKnee.WebColumnStiffenerHUpper.Thick, enumUnits, 1, REXInterfaceType.MEASURE);
            par.HorClmn.downThick = units.Base(jointKnee.WebColumnStiffenerHLower.Thick, enumUnits, 1, REXInterfaceType.MEASURE);
            // Only the web stiffener material slot is read, although the write side sets the same
            // name into both the web and flange stiffener slots.
            par.HorClmn.materialName = jointKnee.get_Material(IRJointKneeMaterials.IRJK_MAT_WebStiffH);

            par.VerBeam.exist = (jointKnee.WebBeamStiffenerVUpper.Exist == 1 || jointKnee.WebBeamStiffenerVLower.Exist == 1);
            par.VerBeam.upThick = units.Base(jointKnee.WebBeamStiffenerVUpper.Thick, enumUnits, 1, REXInterfaceType.MEASURE);
            par.VerBeam.downThick = units.Base(jointKnee.WebBeamStiffenerVLower.Thick, enumUnits, 1, REXInterfaceType.MEASURE);

            // The additional column web reinforcement type and its diagonal type are cast between
            // enums, relying on shared numeric values.
            par.AddClmnWeb.type = (Data.StiffenersParams.AdditionalOnColumn.Type)jointKnee.WebStiffType;

            par.AddClmnWeb.Diagonal.type = (Data.StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type)jointKnee.StiffDiag.Type;
            par.AddClmnWeb.Diagonal.thick = units.Base(jointKnee.StiffDiag.Thick, enumUnits, 1, REXInterfaceType.MEASURE);
            par.AddClmnWeb.Diagonal.materialName = jointKnee.StiffDiag.Material;

            // Only a double-sided web plate reads as bilateral; any other plate type is
            // single-sided.
            par.AddClmnWeb.Plate.bilateral = jointKnee.WebPlate.Type == IRJointWebType.IRJWT_DoubleSided ? true : false;
            par.AddClmnWeb.Plate.Dimens.dimX = units.Base(jointKnee.WebPlate.Width, enumUnits, 1.0, REXInterfaceType.MEASURE);
            par.AddClmnWeb.Plate.Dimens.dimY = units.Base(jointKnee.WebPlate.Height, enumUnits, 1.0, REXInterfaceType.MEASURE);
            par.AddClmnWeb.Plate.Dimens.thick = units.Base(jointKnee.WebPlate.Thick, enumUnits, 1.0, REXInterfaceType.MEASURE);
            // The web plate is always marked present in Data, regardless of the joint.
            par.AddClmnWeb.Plate.Dimens.exist = true;
            par.AddClmnWeb.Plate.Dimens.materialName = jointKnee.WebPlate.Material;
        }

        /// <summary>
        /// Считывает в предметную область расширения информацию о параметрах расширения Robot
        /// <param name="par"> Параметры ребра жесткости </param>
        /// <param name="jointKneeCode"> Параметры стандарта </param>
        /// </summary>
        private void GetData(Data.StiffenersParams par, RJointKnee jointKnee)
        {
            Extension extension = base.ThisExtension as Extension;
            REXUnits units = this.ThisExtension.Units;
            Data data = extension.ThisData;

            jointKnee.WebColumnStiffenerHUpper.Exist = par.HorClmn.exist ? 1 : 0;
            jointKnee.WebColumnStiffenerHLower.Exist = par.HorClmn.exist ? 1 : 0;
            // Stiffener sizes come from the column section, not from the dialog. Length is the
            // clear web depth h − 2·tf and width is the outstand (b − tw) / 2. For example, h 300,
            // tf 15, b 200 and tw 10 give 270 and 95.
            jointKnee.WebColumnStiffenerHUpper.Length = units.Interface(data.Column.Dimens.h - 2 * data.Column.Dimens.tf, enumUnits, 1, REXInterfaceType.MEASURE);
            jointKnee.WebColumnStiffenerHUpper.Width = units.Interface(0.5 * (data.Column.Dimens.b - data.Column.Dimens.tw), enumUnits, 1, REXInterfaceType.MEASURE);
            jointKnee.WebColumnStiffenerHUpper.Thick = units.Interface(par.HorClmn.upThick, enumUnits, 1, REXInterfaceType.MEASURE);
            jointKnee.WebColumnStiffenerHLower.Thick = units.Interface(par.HorClmn.downThick, enumUnits, 1, REXInterfaceType.MEASURE);
            // The lower stiffener copies the upper one's converted length and width, so only the
            // thicknesses differ between the two.
            jointKnee.WebColumnStiffenerHLower.Length = jointKnee.WebColumnStiffenerHUpper.Length;
            jointKnee.WebColumnStiffenerHLower.Width = jointKnee.WebColumnStiffenerHUpper.Width;
            jointKnee.set_Material(IRJointKneeMaterials.IRJK_MAT_WebStiffH, par.HorClmn.materialName);
            // One material name is written to both the web stiffener and the flange stiffener
            // slots.
            jointKnee.set_Material(IRJointKneeMaterials.IRJK_MAT_FlangeStiff, par.HorClmn.materialName);

            // Beam stiffeners follow the same rule with the beam section: length h − 2·tf and
            // width (bf − tw) / 2. The existence flag applies to the upper and lower stiffener
            // together.
            jointKnee.WebBeamStiffenerVUpper.Length = units.Interface(data.Beam.Section.Dimens.h - 2 * data.Beam.Section.Dimens.tf, enumUnits, 1, REXInterfaceType.MEASURE);
            jointKnee.WebBeamStiffenerVUpper.Width = units.Interface(0.5 * (data.Beam.Section.Dimens.bf - data.Beam.Section.Dimens.tw), enumUnits, 1, REXInterfaceType.MEASURE);
            jointKnee.WebBeamStiffenerVUpper.Exist = par.VerBeam.exist ? 1 : 0;
            jointKnee.WebBeamStiffenerVLower.Exist = par.VerBeam.exist ? 1 : 0;
            jointKnee.WebBeamStiffenerVUpper.Thick = units.Interface(par.VerBeam.upThick, enumUnits, 1, REXInterfaceType.MEASURE);
            jointKnee.WebBeamStiffenerVLower.Thick = units.Interface(par.VerBeam.downThick, enumUnits, 1, REXInterfaceType.MEASURE);
            jointKnee.WebBeamStiffenerVLower.Length = jointKnee.WebBeamStiffenerVUpper.Length;
            jointKnee.WebBeamStiffenerVLower.Width = jointKnee.WebBeamStiffenerVUpper.Width;

            jointKnee.StiffDiag.Type = (IRJointStiffDiagType)par.AddClmnWeb.Diagonal.type;
            jointKnee.WebStiffType = (IRJointWebStiffType)par.AddClmnWeb.type;
            jointKnee.StiffDiag.Thick = units.Interface(par.AddClmnWeb.Diagonal.thick, enumUnits, 1, REXInterfaceType.MEASURE);
            jointKnee.StiffDiag.Material = par.AddClmnWeb.Diagonal.materialName;

            // Any non-bilateral plate is written as one-sided.
            jointKnee.WebPlate.Type = par.AddClmnWeb.Plate.bilateral ? IRJointWebType.IRJWT_DoubleSided : IRJointWebType.IRJWT_OneSided;
            jointKnee.WebPlate.Width = units.Interface(par.AddClmnWeb.Plate.Dimens.dimX, enumUnits, 1, REXInterfaceType.MEASURE);
            jointKnee.WebPlate.Height = units.Interface(par.AddClmnWeb.Plate.Dimens.dimY, enumUnits, 1, REXInterfaceType.MEASURE);
            jointKnee.WebPlate.Thick = units.Interface(par.AddClmnWeb.Plate.Dimens.thick, enumUnits, 1, REXInterfaceType.MEASURE);
            jointKnee.WebPlate.Material = par.AddClmnWeb.Plate.Dimens.materialName;
        }

        /// <summary>
        /// Считывает в предметную область расширения информацию о параметрах расширения Robot
        /// </summary>
        /// <param name="par"></param>
        /// <param name="jointKnee"></param>
        private void SetData(ref Data.WeldsParams par, RJointKnee jointKnee)
        {
            REXUnits units = this.ThisExtension.Units;

            // Reads each weld thickness from the joint into base units: flange, web and stiffener
            // welds, the web plate's transverse and longitudinal welds, and the upper and lower
            // bracket flange welds.
            par.flange = ThisExtension.Units.Base(jointKnee.WeldFlange.Thick, enumUnits, 1.0, REXInterfaceType.MEASURE);
            par.web = ThisExtension.Units.Base(jointKnee.WeldWeb.Thick, enumUnits, 1.0, REXInterfaceType.MEASURE);
            par.stiff = ThisExtension.Units.Base(jointKnee.WeldStiff.Thick, enumUnits, 1.0, REXInterfaceType.MEASURE);
            // The transverse web plate weld maps to Plate.hor and the longitudinal one to
            // Plate.ver; the write overload uses the same pairing.
            par.Plate.hor = ThisExtension.Units.Base(jointKnee.WebPlate.WeldTran.Thick, enumUnits, 1.0, REXInterfaceType.MEASURE);
            par.Plate.ver = ThisExtension.Units.Base(jointKnee.WebPlate.WeldLong.Thick, enumUnits, 1.0, REXInterfaceType.MEASURE);
            par.BracketUp.flange = ThisExtension.Units.Base(jointKnee.WeldBracketUpFlange.Thick, enumUnits, 1.0, REXInterfaceType.MEASURE);
            par.BracketLow.flange = ThisExtension.Units.Base(jointKnee.WeldBracketDownFlange.Thick, enumUnits, 1.0, REXInterfaceType.MEASURE);
        }

        /// <summary>
        /// Считывает в предметную область расширения информацию о параметрах расширения Robot
        /// </summary>
        /// <param name="par"></param>
        /// <param name="jointKnee"></param>
        private void GetData(Data.WeldsParams par, RJointKnee jointKnee)
        {
            // Writes the same seven weld thicknesses in the reverse direction, converting each
            // with Units.Interface.
            jointKnee.WeldFlange.Thick = ThisExtension.Units.Interface(par.flange, enumUnits, 1, REXInterfaceType.MEASURE);
            jointKnee.WeldWeb.Thick = ThisExtension.Units.Interface(par.web, enumUnits, 1, REXInterfaceType.MEASURE);
            jointKnee.WeldStiff.Thick = ThisExtension.Units.Interface(par.stiff, enumUnits, 1, REXInterfaceType.MEASURE);
            jointKnee.WebPlate.WeldTran.Thick = ThisExtension.Units.Interface(par.Plate.hor, enumUnits, 1, REXInterfaceType.MEASURE);
            jointKnee.WebPlate.WeldLong.Thick = ThisExtension.Units.Interface(par.Plate.ver, enumUnits, 1, REXInterfaceType.MEASURE);
            jointKnee.WeldBracketUpFlange.Thick = ThisExtension.Units.Interface(par.BracketUp.flange, enumUnits, 1, REXInterfaceType.MEASURE);
            jointKnee.WeldBracketDownFlange.Thick = ThisExtension.Units.Interface(par.BracketLow.flange, enumUnits, 1, REXInterfaceType.MEASURE);
        }

        /// <summary>
        /// Считывает в предметную область расширения информацию о параметрах расширения Robot
        /// </summary>
        /// <param name="par"></param>
        /// <param name="jointKnee"></param>
        private void SetData(ref Data.GlobalParams par, RJointKnee jointKnee)
        {
            // Also reads m_JointInfo for isFromStructure, so the descriptor must already be loaded
            // when this runs.
            par.isBolted = jointKnee.IsBolted == 1;
            par.isDefComponentMaterialSet = jointKnee.IsDefComponentMaterialSet == 1 ? true : false;
            // Any definition type other than Standard counts as coming from the structure.
            par.isFromStructure = m_JointInfo.DefType == IRJointConnectionDefType.IRJCDT_Standard ? false : true;
            par.defComponentMaterialName = jointKnee.DefComponentMaterial;

            // Only a frame knee maps to the continuous beam-to-column type; every other knee type,
            // flanged included, becomes the plain beam-to-column type.
            switch (jointKnee.KneeType)
            {
                case IRJointKneeType.IRJKT_Frame:
                    par.kneeType = Data.GlobalParams.Type.beam2column_continue;
                    break;
                default:
                    par.kneeType = Data.GlobalParams.Type.beam2column;
                    break;
            }
        }

        /// <summary>
        /// Считывает в предметную область расширения информацию о параметрах расширения Robot
        /// </summary>
        /// <param name="par"></param>
        /// <param name="jointKnee"></param>
        private void GetData(Data.GlobalParams par, RJointKnee jointKnee)
        {
            // Writes only the bolted flag and the default material settings. The knee type is not
            // written back, and only CreateConnectionOnSelection sets it on the joint.
            jointKnee.IsBolted = par.isBolted ? 1 : 0;
            jointKnee.IsDefComponentMaterialSet = par.isDefComponentMaterialSet ? 1 : 0;
            jointKnee.DefComponentMaterial = par.defComponentMaterialName;
        }

        #endregion

        /// <summary>
        /// Проверяет корректность введенных пользователем данных
        /// </summary>
        /// <param name="par"> Параметры пластины </param>
        public void CheckData(ref Data.PlatesParams par)
        {

            Extension thisMainExtension = ThisExtension as Extension;
            Data thisData = thisMainExtension.ThisData;

            // The lower position is whatever height remains below the upper position and the base
            // plate. For example, a plate height of 500, posUp of 50 and base plate length of 350
            // give posDown 100.
            par.Front.posDown = par.Front.Params.Dimens.dimY - par.Front.posUp
                - thisMainExtension.ControlPlates.BasePlateLength();
        }



        /// <summary>
        /// Загружает активный код и текущее соединение из Robot
        /// </summary>
        private bool Load()
        {
            // Code number and name are taken from the project's active steel-joint code. ReadData
            // copies them into Data.Global, and they decide which code-parameter block is read and
            // written.
            m_CodeNumber = (JointCodeNumber)((IRobotProject)m_RobotApp.Project).Preferences.GetActiveCodeNumber(IRobotCodeType.I_CT_STEEL_JOINT);
            m_CodeName = ((IRobotProject)m_RobotApp.Project).Preferences.GetActiveCode(IRobotCodeType.I_CT_STEEL_JOINT);

            // указатель на IRJointConnectionInfo СПДа
            m_JointInfo = ((IRJointConnectionServer)((IRobotProject)m_RobotApp.Project).Connections).GetInfo(-1);
            if (m_JointInfo != null)
            {
                IRJointConnection iCon = ((IRJointConnectionServer)((IRobotProject)m_RobotApp.Project).Connections).Get(-1);

                if (iCon != null)
                {
                    // A connection that is not a knee joint makes Load fail before m_JointKnee is
                    // assigned, so the previously held joint remains in place.
                    RJointKnee jointKnee = iCon as RJointKnee;
                    if (jointKnee == null)
                        return false;
                    m_JointKnee = jointKnee;

                    // Keeps the frame flag in step with the joint just loaded.
                    if (m_JointKnee.KneeType == IRJointKneeType.IRJKT_Frame)
                        m_FrameKnee = true;
                    else
                        m_FrameKnee = false;
                }
                else return false;
            }
            else return false;

            return true;
        }

        /// <summary>
        /// Считывает данные расширения из внутренней модели приложения
        /// </summary>
        /// <returns> true, если данные считано; иначе -- false </returns>
        private bool ReadData()
        {
            Extension thisExtension = ThisExtension as Extension;

            Data thisData = thisExtension.ThisData;

            // Without a joint nothing is read, and Data keeps its previous content.
            if (m_JointKnee == null)
                return false;

            // If this extension has stored its own parameters under the joint's UniqueId, they are
            // loaded into the extension before the joint's values are copied into Data.
            if (WasSavedToHost())
                thisExtension.Robot.Parameters.LoadFromHost(m_JointInfo.UniqueId);

            thisData.Global.code = this.m_CodeNumber;
            thisData.Global.CodeName = this.m_CodeName;

            // Column and beam section data are read from the descriptor's node, using the
            // descriptor's definition type.
            RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_JointKnee.Column, ref thisData.Column, m_RobotApp, thisExtension.Units, m_JointInfo.DefType);

            RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_JointKnee.Beam, ref thisData.Beam.Section, m_RobotApp, thisExtension.Units, m_JointInfo.DefType);

            // The beam angle is read from the joint in radians and converted with the angle unit
            // type.
            thisData.Beam.angle = ThisExtension.Units.Base(m_JointKnee.Beam.get_AngleExt(IRJointAngleUnit.IRJAU_RAD), EUnitType.IU_ANGLE, 1.0, REXInterfaceType.MEASURE);

            SetData(ref thisData.Global, m_JointKnee);
            // Requires the bolt catalogue from LoadBolts, because this call resolves diam_idx and
            // cls_idx against the name lists.
            SetData(ref thisData.Bolts, m_JointKnee);
            // Each bracket is read with its own stiffener plate and reinforcement type, so SetData
            // can choose between bracket and stiffener geometry.
            SetData(ref thisData.BracketUpper, m_JointKnee.BracketUp, m_JointKnee.VStiffUp, m_JointKnee.StiffTypeUp);
            SetData(ref thisData.BracketLower, m_JointKnee.BracketLow, m_JointKnee.VStiffLow, m_JointKnee.StiffTypeLow);
            SetData(ref thisData.TensionPlateUpper, m_JointKnee.TensionPlateUp);
            SetData(ref thisData.TensionPlateLower, m_JointKnee.TensionPlateLow);
            // Tension plate materials are held in separate material slots and are set after the
            // plate sizes are read.
            thisData.TensionPlateUpper.materialName = m_JointKnee.get_Material(IRJointKneeMaterials.IRJK_MAT_TensionPlateUp);
            thisData.TensionPlateLower.materialName = m_JointKnee.get_Material(IRJointKneeMaterials.IRJK_MAT_TensionPlateLow);
            SetData(ref thisData.Plates, m_JointKnee);
            SetData(ref thisData.Stiffeners, JointKnee);
            SetData(ref thisData.Welds, JointKnee);

            // Eurocode, GOST and both SNiP codes share the EC32 parameter block. AISC, and any
            // code not listed, reads no code-specific parameters.
            switch (m_CodeNumber)
            {
                case JointCodeNumber.EUROCODE32:
                case JointCodeNumber.GOST1:
                case JointCodeNumber.SNIP1:
                case JointCodeNumber.SNIP2:
                    SetData(ref thisData.EC32Params, JointKnee.CodeParamsEC32);
                    ReadData_EURO2004(ref m_JointKnee);
                    break;
                case JointCodeNumber.CM66:
                    SetData(ref thisData.CM66Params, JointKnee.CodeParamsCM66);
                    ReadData_CM66(ref m_JointKnee);
                    break;
                case JointCodeNumber.PN90:
                    SetData(ref thisData.PN90Params, JointKnee.CodeParamsPN90);
                    ReadData_PN90(ref m_JointKnee);
                    break;
                case JointCodeNumber.AISC:
                    break;
            }

            return true;
        }

        /// <summary>
        /// Сохраняет данные расширения во внутренней модели приложения
        /// </summary>
        /// <param name="on_run"> Был ли вызван этот метод для запуска расчетов </param>
        /// <returns> true, если данные сохранены; иначе -- false </returns>
        private bool WriteData(bool on_run)
        {
            Extension thisMainExtension = this.ThisExtension as Extension;
            Data thisData = thisMainExtension.ThisData;

            // Without a joint nothing is written, and the method reports false.
            if (m_JointKnee == null)
                return false;

            // занести профили в соединения (если база полная)
            if (m_JointInfo != null && m_JointInfo.DefType == IRJointConnectionDefType.IRJCDT_Standard)
            {
                m_JointKnee.Beam.Material = thisData.Beam.Section.materialName;
                m_JointKnee.Column.Material = thisData.Column.materialName;
                // Angle is set in degrees, converted from the radian interface value, and the same
                // value is also set through the radian-unit setter.
                m_JointKnee.Beam.Angle = this.ThisExtension.Units.Interface(thisData.Beam.angle, EUnitType.IU_ANGLE, 1, REXInterfaceType.MEASURE) * 180.0 / System.Math.PI;
                m_JointKnee.Beam.set_AngleExt(IRJointAngleUnit.IRJAU_RAD, this.ThisExtension.Units.Interface(thisData.Beam.angle, EUnitType.IU_ANGLE, 1, REXInterfaceType.MEASURE));
            }

            // Each GetData overload copies one part of Data into the joint. Nothing reaches the
            // Robot model until SetToRobot below.
            GetData(thisData.Global, m_JointKnee);
            GetData(thisData.Bolts, m_JointKnee);
            // The assignment inside the argument stores the bracket's reinforcement type on the
            // joint before the call, so the type is set even though GetData only writes sizes.
            GetData(thisData.BracketUpper, m_JointKnee.BracketUp, m_JointKnee.StiffTypeUp = (IRJointKneeReinfType)thisData.BracketUpper.type);
            GetData(thisData.BracketLower, m_JointKnee.BracketLow, m_JointKnee.StiffTypeLow = (IRJointKneeReinfType)thisData.BracketLower.type);

            GetData(thisData.TensionPlateUpper, m_JointKnee.TensionPlateUp);
            // A tension plate's material is set only when the plate exists; otherwise the joint
            // keeps whatever material its slot held.
            if (thisData.TensionPlateUpper.exist)
                m_JointKnee.set_Material(IRJointKneeMaterials.IRJK_MAT_TensionPlateUp, thisData.TensionPlateUpper.materialName);

            GetData(thisData.TensionPlateLower, m_JointKnee.TensionPlateLow);
            if (thisData.TensionPlateLower.exist)
                m_JointKnee.set_Material(IRJointKneeMaterials.IRJK_MAT_TensionPlateLow, thisData.TensionPlateLower.materialName);

            GetData(thisData.Plates, JointKnee);
            GetData(thisData.Stiffeners, JointKnee);
            GetData(thisData.Welds, JointKnee);

            // Uses the same code grouping as ReadData, so each code writes the parameter block it
            // reads.
            switch (m_CodeNumber)
            {
                case JointCodeNumber.EUROCODE32:
                case JointCodeNumber.GOST1:
                case JointCodeNumber.SNIP1:
                case JointCodeNumber.SNIP2:
                    GetData(thisData.EC32Params, JointKnee.CodeParamsEC32);
                    WriteData_EURO2004(ref m_JointKnee);
                    break;
                case JointCodeNumber.CM66:
                    GetData(thisData.CM66Params, JointKnee.CodeParamsCM66);
                    WriteData_CM66(ref m_JointKnee);
                    break;
                case JointCodeNumber.PN90:
                    GetData(thisData.PN90Params, JointKnee.CodeParamsPN90);
                    WriteData_PN90(ref m_JointKnee);
                    break;
                case JointCodeNumber.AISC:
                    break;
            }
            // With no descriptor the joint is filled but never committed to Robot, and the method
            // still returns true.
            if (m_JointInfo != null)
            {
                // считали новый номер, если соединение необходимо изменить
                if (on_run && thisMainExtension.m_ControlGeom.m_ControlRobotJointNoName.WasChanged)
                    m_JointInfo = thisMainExtension.m_ControlGeom.m_ControlRobotJointNoName.JointInfo;

                // занести соединение
                m_SetToRobotFlag = true;
                // The flag is raised only around this call, so OnCommand skips reloading on a
                // refresh message that arrives during the commit.
                m_JointKnee.SetToRobot(m_JointInfo);
                m_SetToRobotFlag = false;

                // если происходит расчет - сохранить данные, перечитать описатель, иначе - просто проверка введенных параметров
                if (on_run)
                {
                    // On a run, host parameters are saved only if they were saved before. The
                    // descriptor is then re-read with -1, as in Load.
                    if (WasSavedToHost())
                        ThisExtension.Robot.Parameters.SaveToHost(m_JointInfo.UniqueId);
                    m_JointInfo = ((IRJointConnectionServer)((IRobotProject)m_RobotApp.Project).Connections).GetInfo(-1);
                }
                else
                {
                    // Outside a run, the descriptor is re-read by its number and the parameters
                    // are always saved under its UniqueId. Execute then returns that number.
                    m_JointInfo = ((IRJointConnectionServer)((IRobotProject)m_RobotApp.Project).Connections).GetInfo(m_JointInfo.Number);
                    ThisExtension.Robot.Parameters.SaveToHost(m_JointInfo.UniqueId);
                }
            }
            // иначе - записано в Calc, получен lastConnectionInfo
            return true;
        }

        /// <summary>
        /// Считывает данные расширения из внутренней модели приложения (кодово-зависимая часть)
        /// </summary>
        /// <param name="jointKnee"> Ссылка на изменяемое уловое соединение Robot API </param>
        /// <returns> true, если данные считано; иначе -- false </returns>
        private bool ReadData_EURO2004(ref RJointKnee jointKnee)
        {
            // Returns true without touching the joint; the EC32 values were already read by the
            // SetData call just before it in ReadData.
            Data thisData = (ThisExtension as Extension).ThisData;
            return true;
        }

        /// <summary>
        /// Сохраняет данные расширения во внутренней модели приложения (кодово-зависимая часть)
        /// </summary>
        /// <param name="jointKnee"> Ссылка на изменяемое уловое соединение Robot API </param>
        /// <returns> true, если данные сохранены; иначе -- false </returns>
        private bool WriteData_EURO2004(ref RJointKnee jointKnee)
        {
            // Always reports success; the EC32 values were already written by the GetData call
            // just before it in WriteData.
            Data thisData = (ThisExtension as Extension).ThisData;

            return true;
        }

        /// <summary>
        /// Считывает данные расширения из внутренней модели приложения (кодово-зависимая часть)
        /// </summary>
        /// <param name="jointKnee"> Ссылка на изменяемое уловое соединение Robot API </param>
        /// <returns> true, если данные считано; иначе -- false </returns>
        private bool ReadData_CM66(ref RJointKnee jointKnee)
        {
            // Always reports success; the CM66 block was read by SetData before this call.
            Data thisData = (ThisExtension as Extension).ThisData;

            return true;
        }

        /// <summary>
        /// Сохраняет данные расширения во внутренней модели приложения (кодово-зависимая часть)
        /// </summary>
        /// <param name="jointKnee"> Ссылка на изменяемое уловое соединение Robot API </param>
        /// <returns> true, если данные сохранены; иначе -- false </returns>
        private bool WriteData_CM66(ref RJointKnee jointKnee)
        {
            // Always reports success; the CM66 block was written by GetData before this call.
            Data thisData = (ThisExtension as Extension).ThisData;

            return true;
        }

        /// <summary>
        /// Считывает данные расширения из внутренней модели приложения (кодово-зависимая часть)
        /// </summary>
        /// <param name="jointKnee"> Ссылка на изменяемое уловое соединение Robot API </param>
        /// <returns> true, если данные считано; иначе -- false </returns>
        private bool ReadData_PN90(ref RJointKnee jointKnee)
        {
            // Always reports success; the PN90 block was read by SetData before this call.
            Data thisData = (ThisExtension as Extension).ThisData;

            return true;
        }

        /// <summary>
        /// Сохраняет данные расширения во внутренней модели приложения (кодово-зависимая часть)
        /// </summary>
        /// <param name="jointKnee"> Ссылка на изменяемое уловое соединение Robot API </param>
        /// <returns> true, если данные сохранены; иначе -- false </returns>
        private bool WriteData_PN90(ref RJointKnee jointKnee)
        {
            // Always reports success; the PN90 block was written by GetData before this call.
            Data thisData = (ThisExtension as Extension).ThisData;

            return true;
        }


        /// <summary>
        /// Расположить форму в точке (x, y) 
        /// </summary>
        public void LocateComponent()
        {
            // With save set to false, DialogLocation fills Global.Location, and the form is then
            // moved to that point.
            RobotLayout.DialogLocation(m_RobotApp, ref ThisData.Global.Location, false);
            this.ThisMainExtension.GetForm().Location = new System.Drawing.Point(ThisData.Global.Location.X, ThisData.Global.Location.Y);
        }

        /// <summary>
        /// Проверяет, сохранялись ли расчетные параметры соединения в базу приложения
        /// </summary>
        /// <returns> true, если данные сохранялись прежде; иначе -- false </returns>
        private bool WasSavedToHost()
        {
            // Requires m_JointInfo. The method returns true as soon as any extension id stored on
            // the joint's UniqueId compares equal to "DSteelConnB2CEP", and false if none does.
            System.Collections.Generic.List<int> opened_extension_ids = new System.Collections.Generic.List<int>();
            string[] extensions = ThisExtension.Robot.Parameters.GetExtensionsIdFromElement(this.m_JointInfo.UniqueId, ref opened_extension_ids);
            foreach (string extension in extensions)
                if (extension.CompareTo("DSteelConnB2CEP") == 0)
                    return true;
            return false;
        }

        #endregion

        public override void LoadDB()
        {
            // Steel materials from the Robot project are loaded into Data before the base class
            // loads its own databases.
            RobotDataManagers.LoadSteelMaterials(ref ThisData.Global.availableMaterials, this.m_RobotApp);
            base.LoadDB();
        }

        #region extensions specific


        public override object Execute()
        {
            // Writes without a calculation run. WriteData can report true even with no descriptor,
            // so the descriptor is checked separately; null is returned in either failure case.
            if (!WriteData(false) || m_JointInfo == null)
                return null;
            return m_JointInfo.Number;
        }

        public override bool CreateConnectionOnSelection()
        {

            // Needs the descriptor that SetSelection creates or fills, since the knee type is
            // worked out from its two elements.
            if (m_JointInfo == null)
                return false;

            IRJointKneeType kneeType = GetKneeTypeOnSelection();
            // Stops when either selected bar is missing from the structure.
            if (kneeType == IRJointKneeType.IRJKT_None)
                return false;

            // Resets the descriptor for a new typical connection defined from the structure.
            // Number 0 and the name "Knee" are set before the connection object is created.
            m_JointInfo.Number = 0;
            m_JointInfo.DefType = IRJointConnectionDefType.IRJCDT_Structure;
            m_JointInfo.Type = IRJointConnectionType.IRJCT_Typical;
            m_JointInfo.Name = "Knee";

            // A fresh connection object is created; if it is not a knee joint, m_JointKnee becomes
            // null and the method returns false.
            IRJointConnection iCon = ((IRJointConnectionServer)((IRobotProject)m_RobotApp.Project).Connections).Create(IRJointConnectionType.IRJCT_Typical);
            if (iCon == null)
                return false;
            m_JointKnee = iCon as RJointKnee;
            if (m_JointKnee != null)
            {
                // The knee type comes from the bar geometry, and the lower bracket is cleared to
                // zero sizes. When ReadData runs below, SetData treats any bracket with sizes
                // under 1e-12 as none.
                m_JointKnee.KneeType = kneeType;
                m_JointKnee.BracketLow.Exist = 0;
                m_JointKnee.BracketLow.Height = 0.0;
                m_JointKnee.BracketLow.Length = 0.0;
                m_JointKnee.BracketLow.ThickWeb = 0.0;
                m_JointKnee.BracketLow.ThickFlange = 0.0;
                m_JointKnee.BracketLow.Width = 0.0;

                // The bolt catalogue is loaded before ReadData so the bolt indices resolve against
                // it.
                LoadBolts();
                return ReadData();
            }
            return false;
        }

        public override object GetConnectionData()
        {
            // Works on a copy, so ThisData keeps its context form while the returned copy is
            // converted to the general form.
            Data data = new Data(this.ThisData);
            data.ConvertContent2General(this.ThisMainExtension.ContentConverter);
            return data;
        }

        public override void SetApplication(object app)
        {
            // A non-Robot object leaves the field null, and every later project access through it
            // would fail.
            m_RobotApp = app as RobotApplication;
        }

        public override bool SetConnectionData(object data)
        {
            // Any object that is not Data is rejected with false and no change.
            Data convertedData = data as Data;
            if (convertedData != null)
            {
                // Incoming values are merged into the live Data first and then converted to
                // context form. Reversing the two calls would convert values that are about to be
                // overwritten.
                this.ThisMainExtension.ThisData.ActualizeParameters(convertedData);
                this.ThisData.ConvertContent2Context(this.ThisMainExtension.ContentConverter);
                return true;
            }

            return false;
        }

        public override void SetSelection(object[] selection, bool elements)
        {
            // A blank descriptor is created on first use; later calls reuse it.
            if (m_JointInfo == null)
                m_JointInfo = ((IRJointConnectionServer)((IRobotProject)m_RobotApp.Project).Connections).CreateInfo();
            if (m_JointInfo == null)
                return;
            // In element mode the node is cleared and exactly the first two selected ids are
            // added, in order. The selection therefore needs at least two integer entries.
            if (elements)
            {
                m_JointInfo.Node = 0;
                m_JointInfo.Elements.Clear();
                m_JointInfo.Elements.AddOne((int)selection[0]);
                m_JointInfo.Elements.AddOne((int)selection[1]);
            }
            else
                m_JointInfo.Number = (int)selection[0];
        }

        public override object[] GetConnectionElements()
        {
            // Elements are read at positions 1 and 2, in the order SetSelection added them.
            return new object[] { m_JointInfo.Elements.Get(1), m_JointInfo.Elements.Get(2) };
        }

        public override bool ReadConnectionFromSelection()
        {
            if (m_JointInfo == null)
                return false;
            // The descriptor is replaced by the one stored under the selected number. A missing
            // number leaves m_JointInfo null, and later calls that need it stop early.
            m_JointInfo = ((IRJointConnectionServer)((IRobotProject)m_RobotApp.Project).Connections).GetInfo(m_JointInfo.Number);
            if (m_JointInfo == null)
                return false;
            IRJointConnection iCon = ((IRJointConnectionServer)((IRobotProject)m_RobotApp.Project).Connections).Get(m_JointInfo.Number);
            if (iCon == null)
                return false;
            m_JointKnee = iCon as RJointKnee;
            if (m_JointKnee == null)
                return false;
            // Same order as Create: bolt catalogue first, then ReadData, whose result is returned.
            LoadBolts();
            return ReadData();
        }

        public override void RemoveConnection()
        {
            // Deletes by number in the project only; m_JointInfo and m_JointKnee remain set
            // afterwards.
            if (m_JointInfo == null)
                return;
            ((IRJointConnectionServer)((IRobotProject)m_RobotApp.Project).Connections).Delete(m_JointInfo.Number);
        }

        public override void Reset()
        {
            if (m_JointInfo == null)
                return;
            // Only the descriptor is cleared; m_JointKnee keeps the last joint.
            m_JointInfo = null;
        }

        private IRJointKneeType GetKneeTypeOnSelection()
        {
            IRobotStructure iRS = ((IRobotProject)m_RobotApp.Project).Structure;
            // Both elements must exist as bars; otherwise the result is IRJKT_None.
            if (((IRobotBarServer)iRS.Bars).Exist(m_JointInfo.Elements.Get(1)) != 0 && ((IRobotBarServer)iRS.Bars).Exist(m_JointInfo.Elements.Get(2)) != 0)
            {
                RobotBar bar1 = ((IRobotBarServer)iRS.Bars).Get(m_JointInfo.Elements.Get(1)) as RobotBar;
                RobotBar bar2 = ((IRobotBarServer)iRS.Bars).Get(m_JointInfo.Elements.Get(2)) as RobotBar;
                int nodeStart1 = bar1.StartNode;
                int nodeEnd1 = bar1.EndNode;
                int nodeStart2 = bar2.StartNode;
                int nodeEnd2 = bar2.EndNode;

                // Bars sharing any end node form a frame knee, and otherwise the joint is flanged.
                // For example, bars 3–7 and 7–12 share node 7, which gives a frame.
                if (nodeStart1 == nodeStart2 || nodeStart1 == nodeEnd2 || nodeEnd1 == nodeStart2 || nodeEnd1 == nodeEnd2)
                    return IRJointKneeType.IRJKT_Frame;
                else
                    return IRJointKneeType.IRJKT_Flanged;
            }
            else return IRJointKneeType.IRJKT_None;
        }

        /// <summary>
        /// Операции, выполняемые перед отображением диалога
        /// </summary>
        public override void OnCreate()
        {
            // Runs the full first-show sequence: materials, bolt catalogue, then reading the
            // joint.
            Create();
        }


        /// <summary>
        /// Операции, выполняемые перед расчетом
        /// </summary>
        public override void OnRun()
        {
            // Writes the joint with the calculation-run flag set.
            Run();
        }



        public override void OnSetData()
        {
            // The plate and bracket values are corrected before code-dependent data and the plate
            // and bracket dialogs are refreshed, so the dialogs show the corrected values.
            CheckData();

            ThisMainExtension.SetCodeDependentData();

            ThisMainExtension.ControlPlates.SetDialog();
            ThisMainExtension.ControlBrackets.SetDialog();
        }



        public override object OnCommand(ref REXCommand CommandStruct)
        {
            // Answers the "UserInterface" status query. Under Inventor it returns true only in the
            // ASDCreate or ASDModify run contexts, and under Robot only when the run context is
            // empty; any other product gets null.
            if (CommandStruct.Command == REXCommandType.IREX_ASK_STATUS && CommandStruct.CommandObject.GetType().Equals(typeof(System.String)) && (CommandStruct.CommandObject as string) == "UserInterface")
            {
                if (ThisApplication.Context2.Product.Type == REXInterfaceType.AUTODESK_INVENTOR)
                    if (this.ThisMainExtension.ExtensionContext.Control.RunContext == "ASDCreate" || this.ThisMainExtension.ExtensionContext.Control.RunContext == "ASDModify")
                        return true;
                    else
                        return false;
                else if (ThisApplication.Context2.Product.Type == REXInterfaceType.ROBOT)
                    if (this.ThisMainExtension.ExtensionContext.Control.RunContext == "")
                        return true;
                    else
                        return false;
                else
                    return null;
            }

            // обработка сообщений
            if (CommandStruct.Command == REXCommandType.IREX_MESSAGE_TO_EXTERNAL_EXTENSION)
            {
                // изменить данные диалога, когда изменился стержень в Robot
                if (!m_SetToRobotFlag && (string)CommandStruct.CommandObject == "RASS:Refresh")
                {
                    // On a refresh, unless a write is in progress, Data is reloaded, then images
                    // and dialogs are rebuilt and the form is repositioned.
                    Reload();
                    ThisMainExtension.MainControl().SetImageList();
                    ThisMainExtension.SetDialogs();
                    LocateComponent();
                }
                // изменить данные диалога, когда изменились данные стержня в Robot
                else if ((string)CommandStruct.CommandObject == "RASS:UpdateParams")
                {
                    // A parameter update reloads Data and refreshes the dialogs without moving the
                    // form.
                    Reload();
                    ThisMainExtension.SetDialogs();
                }
                // изменить типы применяемых кодов для расчета при смене кода
                else if ((string)CommandStruct.CommandObject == "RASS:CodeChanged")
                {
                    // Reloads first so Data carries the new code. The code-dependent dialogs, data
                    // and layout are rebuilt only for the codes listed; any other code returns
                    // false at once.
                    Reload();

                    // проверить, какие закладки использовать
                    switch (ThisMainExtension.CodeNumber)
                    {
                        case JointCodeNumber.EUROCODE32:
                        case JointCodeNumber.EUROCODE3:
                        case JointCodeNumber.CM66:
                        case JointCodeNumber.PN90:
                        case JointCodeNumber.GOST1:
                        case JointCodeNumber.SNIP1:
                        case JointCodeNumber.SNIP2:
                            {
                                ThisMainExtension.CreateCodeDependentDialogs();
                                ThisMainExtension.SetCodeDependentDialogs();
                                ThisMainExtension.SetCodeDependentData();
                                ThisMainExtension.CreateCodeDependentLayout();
                                break;
                            }

                        default:
                            { return false; }
                    }
                }
                else if ((string)CommandStruct.CommandObject == "RASS:MaterialsChanged")
                {
                    // Reloads the material list from the project so the dialogs offer the current
                    // materials.
                    RobotDataManagers.LoadSteelMaterials(ref ThisData.Global.availableMaterials, this.m_RobotApp);
                    ThisMainExtension.SetDialogs();
                }
                else if ((string)CommandStruct.CommandObject == "RASS:BoltsChanged")
                {
                }
                else if ((string)CommandStruct.CommandObject == "RASS:UnitsChanged")
                {
                    // A units change is passed on to the extension's preference handling.
                    this.ThisMainExtension.OnPreferencesChanged();
                }
                else if ((string)CommandStruct.CommandObject == "RASS:UpdateJointsNoName")
                {
                    // The no-name joint list held by the geometry control is refreshed.
                    ThisMainExtension.ControlGeom.m_ControlRobotJointNoName.UpdateJointsNoName();
                }
            }

            // Every command not answered above, including handled messages, returns false.
            return false;
        }


        /// <summary>
        /// Операции, выполняемые при первом создании диалога расширения
        /// </summary>
        public override void OnCreateLayout()
        {
            // ORs a fixed option mask into the layout options, keeping bits that are already set.
            ThisMainExtension.Layout.ConstOptions |= 32832L;

            // The print and calculation menu and toolbar entries are hidden in this extension's
            // interface.
            ThisMainExtension.UI.HideCommand("ToolStripSeparatorBPrint");
            ThisMainExtension.UI.HideCommand("ToolStripMenuItemPrint");
            ThisMainExtension.UI.HideCommand("toolStripSeparator7");
            ThisMainExtension.UI.HideCommand("MenuItemPrint");
            ThisMainExtension.UI.HideCommand("MenuItemCalculations");

            // локальные настройки
            ThisMainExtension.ExtensionContext.Control.RegionalSettingsSupport = false;
        }


        public override void OnSetDialogs()
        {
            // Each time the dialogs are set, the form is moved to the stored location.
            LocateComponent();
        }


        /// <summary>
        ///  Переместить форму диалога в сохраненное или текущее положение
        /// </summary>
        /// <param name="save"> Шаблон: 
        ///  true - переместить в Data.Global.Location и сохранить текущую позицию в Data.Global.Location
        ///  false - переместить в Data.Global.Location
        /// </param>
        public override void LocateDialog(bool save)
        {
            // Delegates to DialogLocation: with save true the current position is also stored in
            // Global.Location, and with false the form only moves there.
            RobotLayout.DialogLocation(m_RobotApp, ref ThisData.Global.Location, save);
        }


        public override JointCodeNumber GetCodeNumber()
        {
            // Returns the code stored in Data by ReadData, not m_CodeNumber, so it reflects the
            // last successful read.
            return ThisData.Global.code;
        }
        #endregion

    }
}
