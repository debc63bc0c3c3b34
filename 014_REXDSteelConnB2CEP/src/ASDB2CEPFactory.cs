/*
 * Builds a bolted or welded end-plate joint between two I-section profiles in the steel host,
 * driving the Create, Modify, multiple-copy and Update commands that OnCommand dispatches. Each
 * command fills the shared mConn connection with two base profiles, index 0 used as the column and
 * index 1 as the beam. PreGenerate checks their section types and alignment and stores the joint
 * origin, and the Set and Load methods fill the extension's Data. CreateConnection then adds the
 * front plate, cuts, welds and bolts from Data, and serializes Data onto the connection and onto a
 * per-type default object, which SetDataParameters reads back on the next Create. The isDialog
 * flag carries the result of Create or Modify to OnRun, which builds the joint only when that flag
 * is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Resources;

using REX.Common.Steel.Connections;
using REX.Common.Steel.CNConversion;
using Autodesk.REX.Framework;

using REX.Common.Robot.Tools;
using REX.Common;
using ASD.RbcsCommon;
using ASD.RbcsCommon.RBCSParts;
using ASD.RbcsCommon.RBCSGeometry;
using ASD.RbcsCommon.RBCSMachinings;

namespace REX.DSteelConnB2CEP
{
    /// <summary>
    /// Works with the REX framework base factory through the Data and Extension types; the
    /// framework calls the overridden On* hooks, and the public Create, Modify, MCopy and Update
    /// methods are reached through OnCommand.
    /// </summary>
    class ASDB2CEPFactory :
       REXConnectionBaseFactory<Data, Extension>
    {        
        /// <summary>
        /// Public and not assigned anywhere in this class; whatever value callers set is passed to
        /// RobotDataManagers.LoadSteelMaterials when the materials-changed command arrives.
        /// </summary>
        public RobotOM.RobotApplication m_RobotApp;

        /// <summary>
        /// Connection being built or edited; its BaseCollection holds the two profiles, column
        /// first and beam second, that every generation step reads. MCopy replaces it with a fresh
        /// instance for each matched pair, so after a multiple copy it refers to the last pair
        /// processed.
        /// </summary>
        private RbcsConnection mConn;
        /// <summary>
        /// Result of the last Create or Modify; OnRun builds the joint only when it is true.
        /// </summary>
        private bool isDialog;
        /// <summary>
        /// Supplies the bolt diameter and grade lists shown in Data, and the base settings copied
        /// onto each new bolt group in CreateConnection.
        /// </summary>
        private RbcsBoltParameters BoltParam;

        /// <summary>
        /// Signature for FactoryErrors subscribers: the error text plus its severity level.
        /// </summary>
        public delegate void FacotryEventHandler(String descError, REXErrorLevel level);
        public event FacotryEventHandler FactoryErrors;

        /// <summary>
        /// Raises FactoryErrors only when there is a subscriber; with none the message is dropped
        /// without notice.
        /// </summary>
        public void AddError(String text, REXErrorLevel level)
        {
            if (FactoryErrors != null)
                FactoryErrors(text, level);
        }

        /// <summary>
        /// Extension.RCAD must be a REXRCADAccess, because both casts throw InvalidCastException
        /// otherwise; RbcsCommon.Init receives its AutoCAD and RCad handles before the connection
        /// and bolt parameter objects are created.
        /// </summary>
        public ASDB2CEPFactory(REXExtension Extension)
             : base(Extension)
         {
             RbcsCommon.Init(((REXRCADAccess)Extension.RCAD).AutoCAD, ((REXRCADAccess)Extension.RCAD).RCad);
             mConn = new RbcsConnection();
             BoltParam = new RbcsBoltParameters();
         }

        #region ASData Moduls
        /// <summary>
        /// Connection type name: written to mConn.Name, passed to GetModify to find the picked
        /// joint, and used as the key of the per-type default object in GetDefaultConnID.
        /// </summary>
        private String nameConn = "DSteelConnB2CEP";
        /// <summary>
        /// Integer flag values; TRUE is assigned to the front plate's InsertSurf in
        /// CreateConnection.
        /// </summary>
        private const int TRUE = 1;
        private const int FALSE = 0;

        /// <summary>
        /// Joint origin computed by PreGenerate as the midpoint of two beam corner points on the
        /// column's shifted plane; CreateConnection copies it to mConn.Origin.
        /// </summary>
        private Point3d origin = new Point3d();

        /// <summary>
        /// Попытаться создать новое соединение
        /// </summary>
        public bool Create()
        {
            Extension mExt = (Extension)ThisExtension;

            isDialog = true;

            // Загружаем данные
            isDialog = SelectObjects();

            // A cancelled or invalid pick stops here with false, before any Data is touched.
            if (!isDialog) return isDialog;

            // The validation result becomes the return value, but the two Set calls below still
            // run; each returns early only when fewer than two base parts exist, so Data is filled
            // even for a pair that PreGenerate rejects.
            isDialog = PreGenerate();

            // Генерируем основные параметры
            SetDataMainParameters();
            // Runs after SetDataMainParameters: if the per-type default object holds saved Data,
            // that Data is loaded into ThisData; otherwise default plate, stiffener, bracket and
            // bolt values are written.
            SetDataParameters();

            // True only when both the pick and PreGenerate succeeded; OnRun reads this through
            // isDialog.
            return isDialog;
        }

        /// <summary>
        /// Редактировать соединение
        /// </summary>
        public bool Modify()
        {
            // Main parameters are filled from the profiles first and the connection's stored Data
            // is loaded afterwards, so stored values replace any field that both steps write.
            // PreGenerate then recomputes origin, and its result is returned and kept in isDialog.
            Extension mExt = (Extension)ThisExtension;

            // Получим выбранный объект на чертеже
            RbcsCollection<int> product = RbcsCommon.ASDCommand.GetModify(this.nameConn);
            // Only the first returned id is edited; an empty result ends Modify with false and
            // leaves isDialog as it was.
            if (product.Count < 1) return false;

            // Читаем данные конструктива и настраиваем соединение
            mConn.ObjectID = product[0];

            // Генерируем основные параметры
            SetDataMainParameters();

            // Если тот же конструктив загружаем из файла, то будет использованы параметры
            // предыдущего конструктива.
            LoadData();

            // Генерируем нужные параметры
            isDialog = PreGenerate();

            // Возвращаем AlternativeClick
            return isDialog;
        }

        /// <summary>
        /// Множественное копирование соединения
        /// </summary>
        public bool MCopy()
        {
            // Returns false on every path; pairs found in the new selection are built directly
            // through CreateConnection, not through OnRun.
            Extension mExt = (Extension)ThisExtension;

            // Данные копируемого соединения
            var copyHolder = RbcsCommon.Rcad.GetSteelConnectionCopyHolder();
            // The id is read and the holder is reset to zero at once, so a later read of the
            // holder sees no pending copy.
            int idCon = copyHolder.OldConnection;
            copyHolder.OldConnection = 0;
            if (idCon == 0) return false;

            // Загружаем опорные данные
            LoadData(idCon);

            // Нужно 2 элемента - одна колона одна балка
            var selected = RbcsCommon.Acad.ActiveDocument.SelectionSets.Add("MCopy");
            // The named selection set "MCopy" is cleared before the on-screen pick, and it is
            // deleted on every return path that follows its creation.
            selected.Clear();
            selected.SelectOnScreen();

            // Есть ли что-нибудь выделенное и сколько его
            if (selected.Count > 0)
            {
                // Считываем жлементы выделения и проверяем являются ли они корректными сечениями
                RbcsCollection<RbcsProfile> sections = new RbcsCollection<RbcsProfile>();
                // Only entities whose ObjectName is RbCSMdlProfile are wrapped as profiles;
                // everything else in the pick is ignored.
                for (int i = 0; i < selected.Count; i++)
                {
                    // Если это корректное сечение, добавляем в коллекцию
                    if (selected.Item(i).ObjectName == "RbCSMdlProfile")
                    {
                        RbcsProfile tmpProf = new RbcsProfile(selected.Item(i).ObjectID);
                        // Each profile gets the shared processor and an Update(false) before its
                        // section type, matrix and bounds are read below.
                        tmpProf.SetProcess(RbcsCommon.ASDProcessor);
                        tmpProf.Update(false);
                        sections.Add(tmpProf);
                    }
                }

                // Нет корректных сечений? Уходим
                if (sections.Count == 0) { selected.Delete(); return false; }

                // Читаем данные соединения
                mConn.ObjectID = idCon;

                // Если первоначальное соединение было с тремя приварваемыми элементами - прерываемся
                if (mConn.BaseCollection.Count == 2)
                {
                    // кол-во сечений данного соединения
                    if (sections.Count < 2) { selected.Delete(); return false; }

                    // Разделим коллекцию выбранных элементов на две, чтобы работать с разными сечениями
                    RbcsCollection<RbcsProfile> md = new RbcsCollection<RbcsProfile>();
                    // Only sources with exactly two base parts reach this point. The loop below
                    // runs backwards because it calls RemoveAt on sections. md takes profiles of
                    // the first base part's section type whose X axis is exactly parallel or
                    // antiparallel to it, and sd takes every profile of the second base part's
                    // type; a profile can land in both when the two types are equal.
                    RbcsCollection<RbcsProfile> sd = new RbcsCollection<RbcsProfile>();

                    // Сортируем по типам и углам
                    for (int i = sections.Count - 1; i > -1; i--)
                    {
                        // Добавляем элементы балки и удаляем их из основной коллекции
                        if (sections[i].SecType == mConn.BaseCollection[0].SecType)
                        {
                            // Exact equality is required, so an axis that is off by a rounding
                            // error is left out of md.
                            double ang = mConn.BaseCollection[0].Matrix.XVector.AngleBy(sections[i].Matrix.XVector);
                            if (ang == 0 || ang == Math.PI)
                            {
                                md.Add(sections[i]);
                            }
                        }

                        // Добавляем элементы колонны
                        if (sections[i].SecType == mConn.BaseCollection[1].SecType)
                            sd.Add(sections[i]);

                        // Удаляем все что не подходит под тип
                        if (sections[i].SecType != mConn.BaseCollection[0].SecType && sections[i].SecType != mConn.BaseCollection[1].SecType)
                            sections.RemoveAt(i);
                    }

                    #region First Check
                    // Находим допустимый угол между самими атрибутами
                    double fAngle = mConn.BaseCollection[0].Matrix.XVector.AngleBy(mConn.BaseCollection[1].Matrix.XVector);
                    // fAngle and sAngle are the X-axis and Z-axis angles between the two original
                    // base parts; a candidate pair must reproduce them.
                    double sAngle = mConn.BaseCollection[0].Matrix.ZVector.AngleBy(mConn.BaseCollection[1].Matrix.ZVector);

                    // Массив допустимых сечений
                    RbcsCollection<RbcsProfile[]> permitted = new RbcsCollection<RbcsProfile[]>();

                    // Подбор возможных сечений
                    for (int i = 0; i < md.Count; i++)
                        for (int j = 0; j < sd.Count; j++)
                        {
                            // Если элементы не идентичны проверим по осям и расположению
                            if (md[i].IDPart != sd[j].IDPart && IsBoundSec(md[i], sd[j]))
                            {
                                // Определим основные углы поворота
                                double ftAngle = md[i].Matrix.XVector.AngleBy(sd[j].Matrix.XVector);
                                // A pair that has distinct parts and passes IsBoundSec is accepted
                                // when its X angle equals fAngle or PI/2 minus fAngle, and its Z
                                // angle equals sAngle or PI minus sAngle, all by exact comparison.
                                // Example: an original X angle of PI/2 gives targets PI/2 and 0,
                                // and an original Z angle of 0 gives targets 0 and PI. IsOneCon
                                // then rejects pairs that already share a connection.
                                double stAngle = md[i].Matrix.ZVector.AngleBy(sd[j].Matrix.ZVector);

                                // По углу поворота
                                if (fAngle == ftAngle || Math.PI / 2 - fAngle == ftAngle)
                                    if (sAngle == stAngle || Math.PI - sAngle == stAngle)
                                        if (IsOneCon(md[i], sd[j]))
                                        {
                                            // Each accepted pair is stored as a two-element array
                                            // with the first-type profile at index 0, keeping the
                                            // base order of the original connection.
                                            RbcsProfile[] prof = new RbcsProfile[2];
                                            prof[0] = md[i];
                                            prof[1] = sd[j];
                                            permitted.Add(prof);
                                        }
                            }
                        }
                    #endregion

                    // Если есть допустимые сочетания сечений мы их создаем
                    if (permitted.Count > 0)
                        for (int i = 0; i < permitted.Count; i++)
                        {
                            // A fresh connection for each pair keeps parts of the previous pair
                            // out of the new joint; the Data loaded from the source connection is
                            // reused for every pair.
                            mConn = new RbcsConnection();
                            mConn.BaseCollection.Add(permitted[i][0]);
                            mConn.BaseCollection.Add(permitted[i][1]);
                            // PreGenerate recomputes origin for this pair; pairs it rejects are
                            // skipped.
                            if (this.PreGenerate())
                                this.CreateConnection();
                        }
                }
            }
            selected.Delete();
            return false;
        }

        /// <summary>
        /// Rebuilds the connection named in the copy holder from its stored Data; unlike MCopy it
        /// leaves the holder's id in place, and it returns false whether or not the rebuild ran.
        /// </summary>
        public bool Update()
        {
            Extension mExt = (Extension)ThisExtension;

            // Данные копируемого соединения
            int idCon = RbcsCommon.Rcad.GetSteelConnectionCopyHolder().OldConnection;
            if (idCon == 0) return false;

            // Читаем данные соединения
            mConn.ObjectID = idCon;

            // Загружаем опорные данные
            this.LoadData();

            // Генерируем нужные параметры
            if (this.PreGenerate())
            {
                this.CheckData();
                this.CreateConnection();
            }

            return false;
        }

        public void CheckData()
        {
            Data ThisData = ((Extension)ThisExtension).ThisData;
        }

        /// <summary>
        /// Настройка основных параметров
        /// mConn filled
        /// </summary>
        public void SetDataMainParameters()
        {
            #region if is enought base parts
            // Needs both base parts; with fewer, the method returns and Data keeps its current
            // values.
            if (mConn.BaseCollection.Count < 2)
                return;
            #endregion

            #region get profil infos
            // Index 0 feeds the Column fields and index 1 the Beam fields, matching the column and
            // beam roles that CreateConnection gives them.
            RbcsProfile master = mConn.BaseCollection[0];
            RbcsProfile slave = mConn.BaseCollection[1];
            #endregion

            #region ASData mainparams info set
            Data ASDData = ((Extension)ThisExtension).ThisData;

            #region standart materials
            // The host's steel material dictionary is copied into a string array that becomes the
            // material choice list.
            var readedMaterial = RbcsCommon.Rcad.GetSteelMaterialDictionary();
            String[] usualMaterials = new String[readedMaterial.GetCount()];
            for (int i = 0; i < readedMaterial.GetCount(); i++)
                usualMaterials[i] = readedMaterial.GetMaterial(i);

            ASDData.Global.availableMaterials = usualMaterials;
            ASDData.Global.defComponentMaterialName = RbcsCommon.DfPlMat;
            #endregion

            #region Material and profils
            // Контроль во время первичной настройки данных коннектора
            // Колона
            ASDData.Column.materialName = master.Material;
            ASDData.Column.name = master.SecType;
            ASDData.Column.shapeType = master.SecID;
            // Profile dimensions go through UnitFrom; with RbcsUnits equal to 1, a depth of 300 is
            // stored as 0.3.
            ASDData.Column.Dimens.h = UnitFrom(master.d);
            ASDData.Column.Dimens.b = UnitFrom(master.bf);
            ASDData.Column.Dimens.tw = UnitFrom(master.tw);
            ASDData.Column.Dimens.tf = UnitFrom(master.tf);
            ASDData.Column.Dimens.r = UnitFrom(master.ra);

            // Балка
            ASDData.Beam.Section.materialName = slave.Material;
            ASDData.Beam.Section.name = slave.SecType;
            ASDData.Beam.Section.shapeType = slave.SecID;
            ASDData.Beam.Section.Dimens.h = UnitFrom(slave.d);
            ASDData.Beam.Section.Dimens.b = UnitFrom(slave.bf);
            ASDData.Beam.Section.Dimens.tw = UnitFrom(slave.tw);
            ASDData.Beam.Section.Dimens.tf = UnitFrom(slave.tf);
            ASDData.Beam.Section.Dimens.r = UnitFrom(slave.ra);
            // The beam angle is the angle between the two X axes, in the same radian measure that
            // the other AngleBy checks compare against Math.PI.
            ASDData.Beam.angle = master.Matrix.XVector.AngleBy(slave.Matrix.XVector);
            #endregion

            #region Screws
            // ASDDATA target bolts
            var diams = new String[BoltParam.DiameterList.Length];
            // Each diameter becomes a string through Convert.ToString, which formats the number
            // for the current culture.
            for (int i = 0; i < diams.Length; i++)
                diams[i] = Convert.ToString(BoltParam.DiameterList[i]);
            ASDData.Bolts.diam = diams;
            ASDData.Bolts.cls = BoltParam.GradeList;
            #endregion
            #endregion
        }

        /// <summary>
        /// Настройка остальных параметров
        /// mConn filled
        /// </summary>
        public void SetDataParameters()
        {
            #region if is enought base parts
            if (mConn.BaseCollection.Count < 2)
                return;
            #endregion

            #region get profil infos
            RbcsProfile master = mConn.BaseCollection[0];
            RbcsProfile slave = mConn.BaseCollection[1];
            #endregion

            #region ASData object
            // When the default object has non-empty stored text, LoadData puts that Data into
            // ThisData, the last-used values stay, and the defaults below are not applied.
            // GetDefaultConnID creates the object if it is missing.
            Data ASDData = this.ThisData;
            #endregion

            #region if loaded from database
            // Если загружено из базы данных оставляются последние параметры использования
            if (LoadData(GetDefaultConnID()) != null)
                return;
            #endregion

            // Bolted mode is the default, which sends CreateConnection into the front plate
            // branch.
            ASDData.Global.isBolted = true;
            ASDData.Global.defComponentMaterialName = RbcsCommon.DfPlMat;
            // The front plate thickness starts at the column flange thickness and its width at the
            // narrower of the two flange widths; for example, flanges of 300 and 200 give 200,
            // stored as 0.2 when RbcsUnits is 1.
            ASDData.Plates.Front.Params.Dimens.thick = UnitFrom(master.tf);
            ASDData.Plates.Front.Params.Dimens.dimX = UnitFrom(Math.Min(master.bf, slave.bf));
            ASDData.Plates.Front.Params.Dimens.materialName = RbcsCommon.DfPlMat;
            ASDData.Plates.Front.posUp = 0;
            ASDData.Plates.Front.posDown = 0;
            ASDData.Plates.ColumnUp.Params.Dimens.materialName = RbcsCommon.DfPlMat;
            ASDData.Plates.ColumnUp.pos = 0;
            ASDData.Plates.ColumnUp.exist = true;
            ASDData.Plates.ColumnDown.Params.Dimens.materialName = RbcsCommon.DfPlMat;
            ASDData.Plates.ColumnDown.pos = 0;
            ASDData.Plates.ColumnDown.exist = true;
            ASDData.Stiffeners.HorClmn.materialName = RbcsCommon.DfPlMat;
            ASDData.Stiffeners.HorClmn.exist = true;
            ASDData.Stiffeners.VerBeam.materialName = RbcsCommon.DfPlMat;
            ASDData.Stiffeners.VerBeam.exist = false;
            ASDData.Stiffeners.AddClmnWeb.Plate.Dimens.materialName = RbcsCommon.DfPlMat;
            ASDData.Stiffeners.AddClmnWeb.Plate.bilateral = true;
            ASDData.Stiffeners.AddClmnWeb.Diagonal.materialName = RbcsCommon.DfPlMat;
            ASDData.StiffenerDetails.stiffChamf = 0;
            ASDData.StiffenerDetails.ribColumnChamf = 0;
            ASDData.StiffenerDetails.ribBeamChamf = 0;
            ASDData.StiffenerDetails.isRibChamfStraight = true;
            ASDData.BracketUpper.height = 0;
            ASDData.BracketUpper.length = 0;
            ASDData.BracketUpper.angle = 0;
            ASDData.BracketUpper.materialName = RbcsCommon.DfPlMat;
            ASDData.BracketLower.height = 0;
            ASDData.BracketLower.length = 0;
            ASDData.BracketLower.angle = 0;
            ASDData.BracketLower.materialName = RbcsCommon.DfPlMat;
            // Index 0 selects the first entry of the diameter and grade lists set by
            // SetDataMainParameters.
            ASDData.Bolts.diam_idx = 0;
            ASDData.Bolts.cls_idx = 0;
        }
        #endregion

        #region ASSave/Load data
        /// <summary>
        /// Переводим значение в единицы используемые в конструкторе
        /// m -> mm
        /// </summary>
        private double UnitTo(double value)
        {
            // Inverse of UnitFrom, used when Data values go back into model geometry; only an
            // RbcsUnits of 1 scales, so 0.02 becomes 20, and any other setting returns the value
            // unchanged.
            if (RbcsCommon.RbcsUnits == 1)
                return value * 1000;

            return value;
        }

        /// <summary>
        /// Переводим значение из единиц в конструкторе
        /// mm -> m
        /// </summary>
        private double UnitFrom(double value)
        {
            // Example: 12 becomes 0.012 when RbcsUnits is 1; any other unit setting passes the
            // value through.
            if (RbcsCommon.RbcsUnits == 1)
                return value / 1000;

            return value;
        }

        /// <summary>
        /// Сохраняем данные
        /// </summary>
        private String SaveData()
        {
            // Serializes the whole Data in Common mode, stores it as text on the current
            // connection, and returns the same text.
            Data data = ((Extension)ThisExtension).ThisData;

            // Если соединение загружалось то данные будут перезаписаны
            Stream dataStream = new MemoryStream();
            BinaryWriter dataWriter = new BinaryWriter(dataStream);
            data.Save(ref dataWriter, Data.DataMode.Common);
            dataStream.Flush();
            // The position must be reset to the start before the bytes written by Save can be read
            // back out of the stream.
            dataStream.Position = 0;
            byte[] binDataReaded = new byte[dataStream.Length];

            // A single Read copies the full length, because a MemoryStream already holds every
            // byte written to it.
            dataStream.Read(binDataReaded, 0, (int)dataStream.Length);

            // Сохраним поток в строку в base64 и сохраним
            char[] sData = new Base64Encoder(binDataReaded).GetEncoded();
            // The encoded characters become the string stored on the connection; LoadData reverses
            // this with Base64Decoder.
            String strData = new String(sData);
            mConn.SaveStringData(strData);

            return strData;
        }
        /// <summary>
        /// Сохраняем данные
        /// </summary>
        private String SaveData(int idConn)
        {
            // Same serialization as the overload above, but stored on the object whose id is
            // idConn; CreateConnection uses it to copy the current Data onto the per-type default
            // object.
            Data data = ((Extension)ThisExtension).ThisData;

            // Если соединение загружалось то данные будут перезаписаны
            Stream dataStream = new MemoryStream();
            BinaryWriter dataWriter = new BinaryWriter(dataStream);
            data.Save(ref dataWriter, Data.DataMode.Common);
            dataStream.Flush();
            dataStream.Position = 0;
            byte[] binDataReaded = new byte[dataStream.Length];

            dataStream.Read(binDataReaded, 0, (int)dataStream.Length);

            // Сохраним поток в строку в base64 и сохраним
            char[] sData = new Base64Encoder(binDataReaded).GetEncoded();
            String strData = new String(sData);
            mConn.SaveStringData(idConn, strData);

            return strData;
        }

        /// <summary>
        /// Загружаем данные
        /// </summary>
        private Data LoadData()
        {
            // A zero ObjectID means no connection is attached, so there is nothing to read and
            // null is returned.
            if (mConn.ObjectID == 0) return null;

            String strData = mConn.LoadStringData();

            // Empty stored text also yields null; SetDataParameters treats a null result as having
            // no saved data.
            if (strData == "") return null;

            // Для начала получим поток и прочитаем его
            MemoryStream dataStream = new MemoryStream((new Base64Decoder(strData.ToCharArray())).GetDecoded());
            // A stream built from a byte array already starts at position zero. Load then fills
            // ThisData in place, and that same ThisData is what the method returns.
            BinaryReader dataReader = new BinaryReader(dataStream);
            dataStream.Flush();
            dataStream.Position = 0;

            // Загрузка данных из потока
            Data ASDData = ((Extension)ThisExtension).ThisData;
            ASDData.Load(ref dataReader, Data.DataMode.Common);

            return ASDData;
        }

        /// <summary>
        /// Загружаем данные
        /// </summary>
        private Data LoadData(int idConn)
        {
            // Variant for a given id, used by MCopy for the source connection and by
            // SetDataParameters for the default object; a zero id or empty text returns null in
            // the same way.
            if (idConn == 0) return null;

            String strData = mConn.LoadStringData(idConn);

            if (strData == "") return null;

            // Для начала получим поток и прочитаем его
            MemoryStream dataStream = new MemoryStream((new Base64Decoder(strData.ToCharArray())).GetDecoded());
            BinaryReader dataReader = new BinaryReader(dataStream);
            dataStream.Flush();
            dataStream.Position = 0;

            // Загрузка данных из потока
            Data ASDData = ((Extension)ThisExtension).ThisData;
            ASDData.Load(ref dataReader, Data.DataMode.Common);

            return ASDData;
        }

        /// <summary>
        /// Получаем ID соединения по умолчанию
        /// </summary>
        private int GetDefaultConnID()
        {
            // Returns the id of the per-type default connection object, creating it under nameConn
            // with kind ConnObj when none is defined; CreateConnection saves Data there and
            // SetDataParameters reads it back.
            int thisTypeID = 0;

            var defDB = RbcsCommon.Rcad.GetSteelDbEditService().CreateDefaultObjEditor();

            // Если фигура по умолчанию для данного типа не определена, создадим ее как tmpConn   
            if (defDB.IsDefaultObjDefined(nameConn, "ConnObj"))
                thisTypeID = defDB.GetDefaultObjId(nameConn, "ConnObj");
            else
                thisTypeID = defDB.CreateNewDefaultObject(nameConn, "ConnObj", "RbCSDOConnection");

            return thisTypeID;
        }
        #endregion

        #region ADfuncs
        /// <summary>
        /// bool - функция проверяет пересекаются ли два элемента по границам
        /// </summary>
        private bool IsBoundSec(RbcsProfile mProf, RbcsProfile sProf)
        {
            /* Для начала найдем максимальные координаты граней профиля
             * Мы можем задать собственный коэффициент запаса сразу        *
             */
            Point3d tmpS = new Point3d(sProf.MinBPoint);
            // The y and z of the second profile's bounding-box corners are set to zero, so both
            // points lie on its local X axis at the two ends of the box.
            Point3d tmpE = new Point3d(sProf.MaxBPoint);
            tmpS.y = 0;
            tmpS.z = 0;
            tmpE.y = 0;
            tmpE.z = 0;

            // The points go from the second profile's local frame to world coordinates and then
            // into the first profile's local frame, so they can be compared with that profile's
            // box.
            sProf.Matrix.ToWCS(ref tmpS);
            sProf.Matrix.ToWCS(ref tmpE);
            mProf.Matrix.FromWCS(ref tmpS);
            mProf.Matrix.FromWCS(ref tmpE);

            // Start-point test: the point must lie inside the first profile's box grown by its
            // depth d on every side; for example, a box with x from 0 to 3000 and d of 300 accepts
            // x strictly between -300 and 3300.
            if (tmpS.x > mProf.MinBPoint.x - mProf.d && tmpS.x < mProf.MaxBPoint.x + mProf.d &&
                tmpS.y > mProf.MinBPoint.y - mProf.d && tmpS.y < mProf.MaxBPoint.y + mProf.d &&
                tmpS.z > mProf.MinBPoint.z - mProf.d && tmpS.z < mProf.MaxBPoint.z + mProf.d)
                return true;

            // End-point test: each coordinate must be above the box minimum and below the maximum
            // plus twice d, since d is subtracted on the left side and added on the right.
            if (tmpE.x > mProf.MinBPoint.x && tmpE.x - mProf.d < mProf.MaxBPoint.x + mProf.d &&
                tmpE.y > mProf.MinBPoint.y && tmpE.y - mProf.d < mProf.MaxBPoint.y + mProf.d &&
                tmpE.z > mProf.MinBPoint.z && tmpE.z - mProf.d < mProf.MaxBPoint.z + mProf.d)
                return true;

            // Neither end of the second profile is near the first one, so the pair is not treated
            // as touching.
            return false;
        }

        /// <summary>
        /// bool - Может ли какой-то из элементов участвовать в нескольких соединениях
        ///        возвращает false - если имеет соединения, true - если свободен
        ///        оба могут.
        /// </summary>
        private bool IsOneCon(RbcsProfile mProf, RbcsProfile sProf)
        {
            // Returns true when either profile has no connection ids; otherwise it returns false
            // as soon as the two id lists share any value.
            RbcsCollection<int> context1 = new RbcsCollection<int>();
            RbcsCollection<int> context2 = new RbcsCollection<int>();

            var edService = RbcsCommon.Rcad.GetDbEditService();

            // An edit-mode steel editor on the part reads the connection id list from the part's
            // general attribute; it is closed and disposed once the ids are copied.
            var editor = edService.CreateSteelEditor(ASD.Steel.eRBCS_OBJ.RBCS_OBJ_PART, ASD.Steel.eRBCS_EDITOR.eREDITOR_EDIT);
            editor.SetId(mProf.IDPart);
            var attrs = editor.GetData().GetAttribute("RBCS_PART_A_GENERAL");
            long count = attrs.GetParamNum("RBCS_PRF_P_CONN_ID");
            // A first part with no connections makes the pair free at once, without reading the
            // second part.
            if (count == 0)
            {
                editor.Dispose();
                return true;
            }
            for (int i = 0; i < count; i++)
            {
                int id = attrs.GetObjectIdValue("RBCS_PRF_P_CONN_ID", i);
                context1.Add(id);
            }
            editor.Close();
            editor.Dispose();


            editor = edService.CreateSteelEditor(ASD.Steel.eRBCS_OBJ.RBCS_OBJ_PART, ASD.Steel.eRBCS_EDITOR.eREDITOR_EDIT);
            editor.SetId(sProf.IDPart);
            attrs = editor.GetData().GetAttribute("RBCS_PART_A_GENERAL");
            count = attrs.GetParamNum("RBCS_PRF_P_CONN_ID");
            if (count == 0)
            {
                editor.Dispose();
                return true;
            }
            for (int i = 0; i < count; i++)
            {
                int id = attrs.GetObjectIdValue("RBCS_PRF_P_CONN_ID", i);
                context2.Add(id);
            }
            editor.Close();
            editor.Dispose();

            // The nested scan compares every pair of ids; for example, the lists {5,7} and {9,7}
            // meet at 7 and give false.
            for (int i = 0; i < context1.Count; i++)
            {
                int j = 0;
                while (j < context2.Count)
                {
                    if (context1[i] == context2[j])
                        return false;
                    j++;
                }
            }

            return true;
        }

        /// <summary>
        /// Функция возвращает коллекцию точек в которых можно участвовать для создания валика
        /// </summary>
        private void GetPointCollection(ref WeldAutoWay m_wld, Vector3d vctDirect, double d_limit)
        {
            // Подсчитаем кол-во сегментов
            for (int i = 0; i < m_wld.Count; i++)
            {
                // Сегмент
                WeldSegment m_seg = m_wld[i];

                // Удалим свш фрагменты и начнем заново
                m_seg.ClearFrags();

                // Подсчитаем количество точек
                for (int j = 0; j < (m_seg.Count - 1); j++)
                {
                    // Возьмем 2 точки и проверим их растояние
                    if (d_limit < m_seg.GetPoint(j).DistTo(m_seg.GetPoint(j + 1)))
                    {
                        // Создадим вектор положения двух точек и проверим его направление
                        Vector3d tmpV1 = new Vector3d(m_seg.GetPoint(j), m_seg.GetPoint(j + 1));
                        // For each segment of the weld path, old fragments are cleared. Each pair
                        // of consecutive points longer than d_limit becomes a fragment when its
                        // normalized direction lies within 30 degrees of vctDirect or of its
                        // reverse; steps of d_limit or less are never kept.
                        tmpV1.unitVector();

                        // The non-short-circuit & binds tighter than |, which gives the (0 to 30)
                        // range or the (150 to 180) range, and all four AngleBy calls are
                        // evaluated. Example: a step of about 51 tilted 11.3 degrees from
                        // vctDirect passes when d_limit is below 51.
                        if (vctDirect.AngleBy(tmpV1) >= 0 & vctDirect.AngleBy(tmpV1) <= (Math.PI / 6) | // 0 - 30
                            vctDirect.AngleBy(tmpV1) >= (5 * Math.PI / 6) & vctDirect.AngleBy(tmpV1) <= Math.PI) // 150 - 180
                        {
                            // Добавим фрагмент
                            WeldFrag tmpFrag = new WeldFrag(j, j + 1);
                            // A fragment records the index pair of its two points, j and j+1,
                            // within the segment.
                            m_seg.SetFrag(tmpFrag);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Функция возвращает коллекцию точек в которых можно участвовать для создания валика с заданной точкой относительно оси
        /// </summary>
        private void GetPointCollection(ref WeldAutoWay m_wld, Vector3d vctDirect, double d_limit, Plane RefPlane)
        {
            // Подсчитаем кол-во сегментов
            for (int i = 0; i < m_wld.Count; i++)
            {
                // Сегмент
                WeldSegment m_seg = m_wld[i];

                // Удалим свш фрагменты и начнем заново
                m_seg.ClearFrags();

                // Подсчитаем количество точек
                for (int j = 0; j < (m_seg.Count - 1); j++)
                {
                    // Same filter as the overload above, plus both points must lie within 0.0001
                    // of RefPlane.
                    Point3d checkpointStart = m_seg.GetPoint(j);
                    Point3d checkpointEnd = m_seg.GetPoint(j + 1);
                    // Возьмем 2 точки и проверим их растояние
                    if (d_limit < checkpointStart.DistTo(checkpointEnd))
                    {
                        // Создадим вектор положения двух точек и проверим его направление
                        Vector3d tmpV1 = new Vector3d(m_seg.GetPoint(j), m_seg.GetPoint(j + 1));
                        tmpV1.unitVector();

                        // Since && binds more loosely than |, the whole angle test is grouped
                        // first, and then both plane distances must pass.
                        if (vctDirect.AngleBy(tmpV1) >= 0 & vctDirect.AngleBy(tmpV1) <= (Math.PI / 6) | // 0 - 30
                            vctDirect.AngleBy(tmpV1) >= (5 * Math.PI / 6) & vctDirect.AngleBy(tmpV1) <= Math.PI // 150 - 180
                            && m_seg.GetPoint(j).DistTo(RefPlane) < 0.0001 && m_seg.GetPoint(j + 1).DistTo(RefPlane) < 0.0001)
                        {
                            // Добавим фрагмент
                            WeldFrag tmpFrag = new WeldFrag(j, j + 1);
                            m_seg.SetFrag(tmpFrag);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Функция возвращает коллекцию точек в которых можно участвовать для создания валика с заданной плоскостью-исключением границы относительно оси
        /// </summary>
        private void GetPointCollection(ref WeldAutoWay m_wld, Vector3d vctDirect, double d_limit, Plane RefPlane, Plane ExeptPlane)
        {
            // Подсчитаем кол-во сегментов
            for (int i = 0; i < m_wld.Count; i++)
            {
                // Сегмент
                WeldSegment m_seg = m_wld[i];

                // Удалим свш фрагменты и начнем заново
                m_seg.ClearFrags();

                // Подсчитаем количество точек
                for (int j = 0; j < (m_seg.Count - 1); j++)
                {
                    // Возьмем 2 точки и проверим их растояние
                    if (d_limit < m_seg.GetPoint(j).DistTo(m_seg.GetPoint(j + 1)))
                    {
                        // Создадим вектор положения двух точек и проверим его направление
                        Vector3d tmpV1 = new Vector3d(m_seg.GetPoint(j), m_seg.GetPoint(j + 1));
                        // Same filter again, with the RefPlane condition and one more rule: the
                        // first point must be farther than 0.001 from ExeptPlane and the next
                        // point within 0.001 of it.
                        tmpV1.unitVector();

                        // Under these tests, only steps that start off ExeptPlane and end on it
                        // can become fragments; a step lying wholly in ExeptPlane fails the first
                        // distance test.
                        if (vctDirect.AngleBy(tmpV1) >= 0 & vctDirect.AngleBy(tmpV1) <= (Math.PI / 6) | // 0 - 30
                            vctDirect.AngleBy(tmpV1) >= (5 * Math.PI / 6) & vctDirect.AngleBy(tmpV1) <= Math.PI && // 150 - 180
                             m_seg.GetPoint(j).DistTo(ExeptPlane) > 0.001 &&
                             m_seg.GetPoint(j + 1).DistTo(ExeptPlane) < 0.001 &&
                             m_seg.GetPoint(j).DistTo(RefPlane) < 0.0001 &&
                             m_seg.GetPoint(j + 1).DistTo(RefPlane) < 0.0001)
                        {
                            // Добавим фрагмент
                            WeldFrag tmpFrag = new WeldFrag(j, j + 1);
                            m_seg.SetFrag(tmpFrag);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creating connection on values from DatabasesandCollections
        /// </summary>
        private Object CreateConnection()
        {
            // Expects mConn to hold the two base parts and origin to be set by PreGenerate. Data
            // supplies every size in Data units, converted either with UnitTo or by multiplying by
            // 1000. Returns null in both branches.
            Data data = ((Extension)ThisExtension).ThisData;
            mConn.Name = nameConn;
            mConn.Origin = origin;
            // Clearing the connection's machinings first means a rebuild starts from none.
            mConn.ClearConnectionMachinings();

            RbcsProfile column = mConn.BaseCollection[0];
            RbcsProfile addit = mConn.BaseCollection[1];
            Vector3d vX = column.Matrix.XVector;
            // vX is flipped when it points more than 90 degrees away from the beam's Z axis, so it
            // ends within 90 degrees of that axis.
            if (vX.AngleBy(addit.Matrix.ZVector) > Math.PI / 2)
                vX.Invert();

            Vector3d vN = column.Matrix.ZVector;
            // Planes through each part's path midpoint share the column Z normal; when the beam
            // plane's d is larger than the column plane's d, vN is reversed.
            Plane xsPL = new Plane(addit.SPathPoint.MiddlePoint(addit.EPathPoint), vN);
            Plane xcPL = new Plane(column.SPathPoint.MiddlePoint(column.EPathPoint), vN);

            if (xsPL.d > xcPL.d)
                vN.Invert();

            #region belt plate
            // The contact face is HPlanes[0] unless its normal is more than 90 degrees from vN, in
            // which case HPlanes[3] is used.
            Plane bPlate = column.HPlanes[0];

            if (column.HPlanes[0].Normal.AngleBy(vN) > Math.PI * 0.5)
                bPlate = column.HPlanes[3];

            #region if we are bolted
            if (data.Global.isBolted)
            {
                // The plate plane is the contact face plane with its d reduced by the front plate
                // thickness converted by UnitTo, and the beam end is cut at this plane.
                Plane plat = new Plane(bPlate);
                plat.d -= UnitTo(data.Plates.Front.Params.Dimens.thick);

                // The beam's HPlanes and VPlanes at indices 0 and 3 meet this plane at two corner
                // points; their midpoint is the plate origin.
                Point3d mPoint1 = plat.IntersectPlane(addit.HPlanes[0], addit.VPlanes[0]);
                Point3d mPoint2 = plat.IntersectPlane(addit.HPlanes[3], addit.VPlanes[3]);
                Point3d mPoint = new Point3d(mPoint1.MiddlePoint(mPoint2));

                RbcsPlate bP = mConn.GetPlate();
                bP.Material = data.Plates.Front.Params.Dimens.materialName;
                bP.InsertSurf = TRUE;
                // dimY sets the plate length and dimX its width; with RbcsUnits of 1, a dimX of
                // 0.2 becomes 200.
                bP.Length = UnitTo(data.Plates.Front.Params.Dimens.dimY);
                bP.With = UnitTo(data.Plates.Front.Params.Dimens.dimX);
                bP.Thick = UnitTo(data.Plates.Front.Params.Dimens.thick);
                bP.Origin = mPoint;
                bP.Direction = vX;
                bP.Normal = vN;

                // Обновляем соединение
                bP.Update(true);

                // Создаем шаблон разреза
                RbcsFitLineMachining tmpSection = new RbcsFitLineMachining();
                // The cut is defined by a point on the plate plane and the reversed plate normal,
                // both transformed by the transposed beam matrix into the frame of the beam's
                // machinings.
                Point3d pl = new Point3d(plat.PointOnPlane);
                Vector3d vl = new Vector3d(plat.Normal);
                vl.Invert();

                pl.TransformBy(addit.Matrix.Transpose());
                vl.TransformBy(addit.Matrix.Transpose());

                tmpSection.Origin = pl;
                tmpSection.Normal = vl;

                addit.Machinings.Add(tmpSection);
                addit.Update(true);

                #region screw weld
                // Two auto welds join plate and beam: wA keeps path steps roughly along the plate
                // X axis and wV those along its Y axis, each sized from Data weld values times
                // 1000.
                RbcsAutoWeld wA = (RbcsAutoWeld)mConn.GetAutoWeld();
                RbcsAutoWeld wV = (RbcsAutoWeld)mConn.GetAutoWeld();
                Vector3d vct;
                double endLength;
                //define max thick
                if (addit.tf < addit.tw)
                    endLength = addit.tw;
                else
                    endLength = addit.tf;

                // The minimum kept step is twice the thicker of the beam web and flange; for
                // example, tf of 12 and tw of 8 give 24, so path steps of 24 or less produce no
                // fragment.
                endLength *= 2;

                // Параметры сварного шва
                wA.SlavePart = bP.IDPart;
                wA.MasterPart = addit.IDPart;
                wA.WeldType = (int)ASD.RbcsCommon.RBCSParts.RbcsWeld.eWELD_TYPE.WELD_FILLET;
                wA.WeldMarking = (int)ASD.RbcsCommon.RBCSParts.RbcsWeld.eWELD_MARKING.WELD_TYPE_RECTAN;
                wA.WeldThick = data.Welds.Plate.hor * 1000;

                // Путь сварного шва
                vct = new Vector3d(bP.Matrix.XVector);

                // GetPointCollection sets the way's fragments before wA.Update(true) is called.
                WeldAutoWay tmpWay = wA.GetWay();
                GetPointCollection(ref tmpWay, vct, endLength);

                // Обновляем соединение
                wA.Update(true);



                // Параметры сварного шва
                wV.SlavePart = bP.IDPart;
                wV.MasterPart = addit.IDPart;
                wV.WeldType = (int)ASD.RbcsCommon.RBCSParts.RbcsWeld.eWELD_TYPE.WELD_FILLET;
                wV.WeldMarking = (int)ASD.RbcsCommon.RBCSParts.RbcsWeld.eWELD_MARKING.WELD_TYPE_RECTAN;
                wV.WeldThick = data.Welds.Plate.ver * 1000;

                // Путь сварного шва
                vct = new Vector3d(bP.Matrix.YVector);
                WeldAutoWay tmpWayV = wV.GetWay();
                GetPointCollection(ref tmpWayV, vct, endLength);

                // Обновляем соединение
                wV.Update(true);
                #endregion

                #region make bolts

                // Создание болтов
                RbcsBolt bolt = mConn.GetBolt();
                int count;
                Vector3d vN2 = new Vector3d(vN);
                // vX2, the cross product of vN and vX, is perpendicular to both the plate normal
                // and vX and becomes the bolt group Direction.
                Vector3d vX2 = vN.ProdVector(vX);

                // Base bolt settings come from BoltParam first; the map, origin, diameter and
                // bolted parts assigned below override those fields.
                BoltParam.SetParametersToBolt(ref bolt);

                count = data.Bolts.cols;
                bolt.MapIrregDistCol.Clear();
                // disCols totals the column spacings so the group can be offset by half of it. For
                // example, cols of 3 with horSpac values of 0.08 and 0.10 give MapIrregDistCol
                // entries of -80 and -100 and a disCols of 180. Data must hold at least cols-1
                // horizontal and rows-1 vertical spacings.
                double disCols = 0;
                for (int i = 0; i < count - 1; i++)
                {
                    disCols += data.Bolts.horSpac[i] * 1000;
                    bolt.MapIrregDistCol.Add(-data.Bolts.horSpac[i] * 1000);
                }

                count = data.Bolts.rows;
                bolt.MapIrregDistRow.Clear();
                for (int i = 0; i < count - 1; i++)
                {
                    bolt.MapIrregDistRow.Add(-data.Bolts.verSpac[i] * 1000);
                }

                // The origin is set in plate local coordinates: x is half the plate length minus
                // dist_h1 times 1000, and y is half the total column spacing. For example, a
                // Length of 400 and a dist_h1 of 0.05 give an x of 150, and the plate matrix then
                // moves the point into the model.
                Point3d bPoint = new Point3d(bP.Length / 2 - data.Bolts.dist_h1 * 1000, disCols / 2, 0);
                bPoint.TransformBy(bP.Matrix);
                bolt.Origin = bPoint;
                bolt.Normal = vN2;
                bolt.Direction = vX2;
                bolt.MapCols = data.Bolts.cols;
                bolt.MapRows = data.Bolts.rows;
                bolt.MapNum = 0;// сколько болтов исключается
                // Irregular spacing in both directions, with no excluded bolts and no slotted
                // holes.
                bolt.MapType = (int)ASD.RbcsCommon.RBCSParts.RbcsBolt.eBOLT_MAP.BOLT_IRR_IRR;
                bolt.IsSlotted = 0;
                // A zero or negative diameter in Data keeps whatever diameter BoltParam set.
                if (data.Bolts.diameter > 0)
                    bolt.Diameter = data.Bolts.diameter;
                // The group bolts the column and the front plate together.
                bolt.BoltedParts.Add(column.IDPart);
                bolt.BoltedParts.Add(bP.IDPart);
                bolt.Update(true);
                #endregion

            }
            #endregion
            else
            {
                #region cut base
                // Welded variant without a plate: the beam is cut directly at the column contact
                // face, using the same transposed-matrix conversion as the bolted cut.
                RbcsFitLineMachining tmpSection = new RbcsFitLineMachining();
                Point3d pl = new Point3d(bPlate.PointOnPlane);
                Vector3d vl = new Vector3d(bPlate.Normal);
                vl.Invert();

                pl.TransformBy(addit.Matrix.Transpose());
                vl.TransformBy(addit.Matrix.Transpose());

                tmpSection.Origin = pl;
                tmpSection.Normal = vl;

                addit.Machinings.Add(tmpSection);
                addit.Update(true);
                #endregion

                #region screw weld
                // These welds join the column as slave to the beam as master directly, with paths
                // filtered along the column's X and Y axes and the same twice-thickness minimum
                // step.
                RbcsAutoWeld wA = (RbcsAutoWeld)mConn.GetAutoWeld();
                RbcsAutoWeld wV = (RbcsAutoWeld)mConn.GetAutoWeld();
                Vector3d vct;
                double endLength;
                //define max thick
                if (addit.tf < addit.tw)
                    endLength = addit.tw;
                else
                    endLength = addit.tf;

                endLength *= 2;

                // Параметры сварного шва
                wA.SlavePart = column.IDPart;
                wA.MasterPart = addit.IDPart;
                wA.WeldType = (int)ASD.RbcsCommon.RBCSParts.RbcsWeld.eWELD_TYPE.WELD_FILLET;
                wA.WeldMarking = (int)ASD.RbcsCommon.RBCSParts.RbcsWeld.eWELD_MARKING.WELD_TYPE_RECTAN;
                wA.WeldThick = data.Welds.Plate.hor * 1000;

                // Путь сварного шва
                vct = new Vector3d(column.Matrix.XVector);

                WeldAutoWay tmpWay = wA.GetWay();
                GetPointCollection(ref tmpWay, vct, endLength);

                // Обновляем соединение
                wA.Update(true);



                // Параметры сварного шва
                wV.SlavePart = column.IDPart;
                wV.MasterPart = addit.IDPart;
                wV.WeldType = (int)ASD.RbcsCommon.RBCSParts.RbcsWeld.eWELD_TYPE.WELD_FILLET;
                wV.WeldMarking = (int)ASD.RbcsCommon.RBCSParts.RbcsWeld.eWELD_MARKING.WELD_TYPE_RECTAN;
                wV.WeldThick = data.Welds.Plate.ver * 1000;

                // Путь сварного шва
                vct = new Vector3d(column.Matrix.YVector);
                WeldAutoWay tmpWayV = wV.GetWay();
                GetPointCollection(ref tmpWayV, vct, endLength);

                // Обновляем соединение
                wV.Update(true);
                #endregion
            }
            #endregion

            // The connection is updated, its Data is saved onto it, it is marked valid, and the
            // same Data is then copied to the default object that later Create runs start from.
            mConn.Update(true);

            SaveData();

            mConn.SetValidConnection();

            // Сохраняем соединение по умолчанию
            this.SaveData(GetDefaultConnID());

            return null;
        }

        /// <summary>
        /// Выбор профилей для этого коннектора
        /// </summary>
        private bool SelectObjects()
        {
            // Выберем обязательные колон его
            RbcsProfile mainPart = (RbcsProfile)RbcsCommon.ASDCommand.GetPart("Select master:");
            // Returns false when either prompt gives no profile or both picks are the same part;
            // mConn is left untouched in those cases.
            if (mainPart == null) return false;
            mainPart.Update(false);
            RbcsProfile addPart = (RbcsProfile)RbcsCommon.ASDCommand.GetPart("Select slave:");
            if (addPart == null) return false;
            addPart.Update(false);

            // Если идентичные топинги
            if (mainPart.IDPart == addPart.IDPart) return false;

            // The connection is cleared before the parts are added, so the first pick becomes
            // index 0 (column) and the second becomes index 1 (beam).
            mConn.ClearConnection();
            // Добавим коллекцию артов
            mConn.BaseCollection.Add(mainPart);
            mConn.BaseCollection.Add(addPart);
            return true;
        }

        /// <summary>
        /// Все возможные предприготовления для создания соединения
        /// </summary>
        private bool PreGenerate()
        {
            #region if is enought base parts
            // Для начала проверим в коллекции 2 деталии мы выбрали
            if (mConn.BaseCollection.Count < 2)
                return false;
            #endregion

            #region use this only iprofil
            // Проверим - наши ли это профили (здесь они будут "продвинутыми" и получим их
            RbcsProfile master = mConn.BaseCollection[0];
            // Both parts must have the built-in section id DUT or W; any other section makes the
            // pair invalid.
            RbcsProfile slave = mConn.BaseCollection[1];

            // Если это не Двутавры - выходим
            if (!(new List<int>() { (int)RbcsProfile.eBuiltInSec.DUT, (int)RbcsProfile.eBuiltInSec.W }.Contains(master.SecID)))
                return false;
            if (!(new List<int>() { (int)RbcsProfile.eBuiltInSec.DUT, (int)RbcsProfile.eBuiltInSec.W }.Contains(slave.SecID)))
                return false;
            #endregion

            #region isParallel
            // Rejects angles strictly between 30 and 150 degrees between master X and slave Z; for
            // example, 90 degrees fails, while 20 or 170 pass.
            double detAngle = master.Matrix.XVector.AngleBy(slave.Matrix.ZVector);
            if (detAngle > Math.PI / 6 && detAngle < 5 * Math.PI / 6)
                return false;

            // Если есть хоть немного неровностей - прерываемся
            if (!master.Matrix.YVector.IsParallel(slave.Matrix.YVector))
                return false;
            #endregion

            #region create rigidazer
            // After the check that the Y axes are parallel as IsParallel judges them, the master's
            // HPlanes[0] is shifted by half the master depth and used as the plane for the origin.
            Plane mPlane = master.HPlanes[0];
            mPlane.d += master.d / 2;

            // The corners of the slave's planes at indices 0 and 3 are found on that plane, and
            // their midpoint becomes origin for CreateConnection.
            Point3d mPoint1 = mPlane.IntersectPlane(slave.HPlanes[0], slave.VPlanes[0]);
            Point3d mPoint2 = mPlane.IntersectPlane(slave.HPlanes[3], slave.VPlanes[3]);
            this.origin = new Point3d(mPoint1.MiddlePoint(mPoint2));
            #endregion

            return true;
        }
        #endregion

        public override void OnCreate()
        {
        }

        /// <summary>
        /// Create the connection after the dialog
        /// </summary>
        public override void OnRun()
        {
            // Create and Modify set isDialog, and only a true value leads to CreateConnection.
            if (isDialog)
                CreateConnection();
        }

        /// <summary>
        /// Check the data
        /// </summary>
        public override void OnSetData()
        {
            CheckData();
        }

        /// <summary>
        /// For an RCC_QUERY asking for UserInterface, the run context string selects Create,
        /// Modify, MCopy or Update, and that method's bool result is returned. Under the
        /// code-checker interface, only an empty context returns true, and any other product
        /// returns null. For RCC_COMMAND, the command object must be a string that is matched
        /// against the RASS: names; unmatched commands end with false.
        /// </summary>
        public override Object OnCommand(ref Autodesk.REX.Framework.REXCommand CommandStruct)
        {
            // If AlternativeClick
            if (CommandStruct.Command == REXCommandType.RCC_QUERY && CommandStruct.CommandObject.GetType().Equals(typeof(string)) &&
                (string)CommandStruct.CommandObject == "UserInterface")
            {
                // If Autodesk Robot Structural Analysis Professional
                if (ThisApplication.Context2.Product.Type == REXInterfaceType.REX_IF_RSAP)
                {
                    // If New Joint
                    if (ThisMainExtension.ExtensionContext.Control.RunContext == "ASDCreate") return Create();
                    // If Modify Joint
                    if (ThisMainExtension.ExtensionContext.Control.RunContext == "ASDModify") return Modify();
                    // If Multiple copy
                    if (ThisMainExtension.ExtensionContext.Control.RunContext == "ASDMcopy") return MCopy();
                    // If UpdateJoint
                    if (ThisMainExtension.ExtensionContext.Control.RunContext == "ASDUpdate") return Update();
                    // A run context not handled by this product.
                    return false;
                }

                // If Autodesk Robot Structural Analysis Code-checker
                if (ThisApplication.Context2.Product.Type == REXInterfaceType.REX_IF_CHCON)
                {
                    // If New Joint
                    if (ThisMainExtension.ExtensionContext.Control.RunContext == "") return true;
                    return false;
                }
                return null;
            }

            // If UserCommand
            if (CommandStruct.Command == REXCommandType.RCC_COMMAND)
            {
                // If Refresh
                if ((string)CommandStruct.CommandObject == "RASS:Refresh")
                {
                    // Refresh rebuilds the image list first and then the dialogs.
                    ThisMainExtension.MainControl().SetImageList();
                    ThisMainExtension.SetDialogs();
                    return false;
                }
                // If UpdateParams (only values, no code changed)
                if ((string)CommandStruct.CommandObject == "RASS:UpdateParams")
                {
                    ThisMainExtension.SetDialogs();
                    return false;
                }
                // If CodeChanged
                if ((string)CommandStruct.CommandObject == "RASS:CodeChanged")
                {
                    // Only the five listed codes rebuild the code-dependent dialogs, data and
                    // layout, in that order; any other code number changes nothing and still
                    // returns false.
                    switch (ThisMainExtension.CodeNumber)
                    {
                        case JointCodeNumber.ASD_AISC360_05:
                        case JointCodeNumber.ASD_AISC360_10:
                        case JointCodeNumber.ASD_AISC341_05:
                        case JointCodeNumber.ASD_AISC341_10:
                        case JointCodeNumber.ESPlusBySCI:
                            ThisMainExtension.CreateCodeDependentDialogs();
                            ThisMainExtension.SetCodeDependentDialogs();
                            ThisMainExtension.SetCodeDependentData();
                            ThisMainExtension.CreateCodeDependentLayout();
                            break;
                    }
                    return false;
                }
                // If Update the Material list
                if ((string)CommandStruct.CommandObject == "RASS:MaterialsChanged")
                {
                    // Reloads the material choice list into ThisData through m_RobotApp, then
                    // refreshes the dialogs.
                    RobotDataManagers.LoadSteelMaterials(ref ThisData.Global.availableMaterials, m_RobotApp);
                    ThisMainExtension.SetDialogs();
                    return false;
                }
                // If Update the Bolts list
                if ((string)CommandStruct.CommandObject == "RASS:BoltsChanged") { }
                // If Units changed
                if ((string)CommandStruct.CommandObject == "RASS:UnitsChanged")
                {
                    // The BoltsChanged check before this has an empty body, so that command falls
                    // through to the checks here and ends at the final false.
                    ThisMainExtension.OnPreferencesChanged();
                    return false;
                }
                if ((string)CommandStruct.CommandObject == "RASS:UpdateJointsNoName")
                {
                    ThisMainExtension.ControlGeom.m_ControlRobotJointNoName.UpdateJointsNoName();
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Set up the layout
        /// </summary>
        public override void OnCreateLayout()
        {
            //  Add layout options
            ThisMainExtension.Layout.ConstOptions |= (1 << (int)LayoutOptions.eModelVisible) |
                                                     (1 << (int)LayoutOptions.eButtonCostEstimate);
            // Hide Print in Context Menu
            ThisMainExtension.UI.HideCommand("ToolStripSeparatorBPrint");
            // The print entries and their separators are hidden by their UI command names.
            ThisMainExtension.UI.HideCommand("ToolStripMenuItemPrint");
            ThisMainExtension.UI.HideCommand("toolStripSeparator7");
            ThisMainExtension.UI.HideCommand("MenuItemPrint");
            // Hide Checking Connection Options
            ThisMainExtension.UI.HideCommand("MenuItemCalculations");
            // RegionalSettings not supported
            ThisMainExtension.ExtensionContext.Control.RegionalSettingsSupport = false;
        }

        /// <summary>
        /// Execute creating without using command line
        /// </summary>
        public override object Execute()
        {
            // Builds directly from the current mConn and Data without selection or PreGenerate, so
            // origin keeps whatever value the last PreGenerate left.
            return CreateConnection();
        }

        /// <summary>
        /// Determine if connection will be formed directly on model selection 
        /// </summary>
        public override bool CreateConnectionOnSelection()
        {
            return true;
        }

        /// <summary>
        /// Get formed data to pass to another DSteelConn
        /// </summary>
        /// <returns>Data with formed non-component dependent data</returns>
        public override object GetConnectionData()
        {
            // Builds a new Data from ThisData and applies ConvertContent2General to that new
            // object, not to ThisData.
            Data dat = new Data(ThisData);
            dat.ConvertContent2General(ThisMainExtension.ContentConverter);
            return dat;
        }

        /// <summary>
        /// Set current application to this DSteelConn
        /// </summary>
        public override void SetApplication(object app)
        { }

        /// <summary>
        /// Convert data received from another DSteelConn to internal data
        /// </summary>
        /// <returns>True if connection recognized and data can be converted, false otherwise</returns>
        public override bool SetConnectionData(object data)
        {
            // Reports that data from another connection type cannot be converted.
            return false;
        }

        /// <summary>
        /// Set current selection and the meaning of the elements in it
        /// </summary>
        public override void SetSelection(object[] selection, bool elements)
        { }

        /// <summary>
        /// Get data from another DSteelConn with description of main and additional elements and position
        /// </summary>
        /// <returns>Array[4]. Elements: ColumnOrBeam IList, PrimaryBeams IList, ColumnOrBeamIndexes Integer[], eREXConnectionPosition position</returns>
        public override object[] GetConnectionElements()
        {
            return new object[2];
        }

        /// <summary>
        /// Synchronize current selection of the connection used by application
        /// </summary>
        public override void Reset()
        { }

        /// <summary>
        /// Load/refresh database of the profiles
        /// </summary>
        public override void LoadDB()
        { }

        /// <summary>
        /// Remove existing joint 
        /// </summary>
        public override void RemoveConnection()
        {
            // The result flag from OnClear is discarded.
            bool res;
            OnClear(out res);
        }

        /// <summary>
        /// Query some additional information about element, data values, geometry, calculations, etc.
        /// </summary>
        public override object Query(String query, params Object[] args)
        {
            return null;
        }
    }
}
