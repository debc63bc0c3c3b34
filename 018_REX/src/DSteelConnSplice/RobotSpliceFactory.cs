/*
 * Moves the parameters of a steel splice connection between the Robot project and the extension's
 * Data model, and answers the host's lifecycle and dialog-link commands. Load fetches the active
 * steel-connection code and a connection from the project and keeps it only if it is a splice.
 * ReadData then copies it into Data through the SetData overloads, and WriteData copies Data back
 * through the GetData overloads before handing the joint to SetToRobot. The SetData overloads fill
 * Data from Robot and the GetData overloads fill Robot from Data, the reverse of what the names
 * suggest. Most methods share m_JointSplice and m_JointInfo and return early while the one they
 * need is null.
 */
using System;
using System.Drawing;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Autodesk.REX.Framework;
using REX.Common.Robot;
using REX.Common.Robot.Tools;
using REX.Common.Robot.Layout;
using REX.Common.Steel.Connections;
using RobotOM;
using REX.Common;

namespace REX.DSteelConnSplice {
	/// <summary>
	/// Factory that binds the splice extension to the host. It keeps one current splice and its
	/// joint info, replacing them whenever a connection is loaded, created or read from a
	/// selection.
	/// </summary>
	class RobotSpliceFactory: REXConnectionBaseFactory<Data, Extension> {

		public enum TypeSec {I, R}


		/// <summary>
		/// Signature of the error event raised by AddError.
		/// </summary>
		public delegate void FacotryEventHandler(string descError, REXErrorLevel level);
		public event FacotryEventHandler FactoryErrors;
		/// <summary>
		/// Raises FactoryErrors only when a handler is attached. Create, Run and Reload attach
		/// ThisExtension.GenerateError just for their own duration, so a call at any other time is
		/// dropped silently.
		/// </summary>
		public void AddError(string text, REXErrorLevel level) {
			if (FactoryErrors != null) FactoryErrors(text, level);
		}
		/// <summary>
		/// Unit type passed to every length conversion in this class. Slip factor and Ks are
		/// converted with UT_Coefficient instead.
		/// </summary>
		public EUnitType enumUnits = EUnitType.UT_NONE;

		#region Membery

		/// <summary>
		/// Set in the constructor from the extension's Robot object, and replaced by
		/// SetApplication. A non-RobotApplication argument to SetApplication leaves it null.
		/// </summary>
		public RobotApplication m_RobotApp;

		/// <summary>
		/// Written by Load only for the B2B and C2C subtypes. Any other subtype keeps the earlier
		/// value.
		/// </summary>
		private Data.GeneralParams.SubType m_SubType;

		/// <summary>
		/// True only while m_JointSplice.SetToRobot runs in WriteData. OnCommand checks it so that
		/// a "RASS:Refresh" arriving during that call does not start a Reload.
		/// </summary>
		private bool m_SetToRobotFlag = false;

		/// <summary>
		/// Active steel-connection code, read on every Load and copied into Data by ReadData.
		/// </summary>
		private JointCodeNumber m_CodeNumber;
		private string m_CodeName;

		/// <summary>
		/// Current splice and its joint info. Both stay null until Load or one of the selection
		/// methods succeeds, and Reset clears m_JointInfo again.
		/// </summary>
		private	RJointSplice m_JointSplice = null;
		private	RJointConnectionInfo m_JointInfo = null;

		private const int TRUE = (1);
		private const int FALSE = (0);

		#endregion


		/// <summary>
		/// Load runs at once, so a splice already in the project is bound before Create. If none is
		/// found, the fields stay null and Create reports the failure later.
		/// </summary>
		public RobotSpliceFactory(REXExtension Extension): base((Extension) Extension) {
			Extension ThisExtension = (Extension) this.ThisExtension;
			m_RobotApp = Extension.Robot.RobotApplication as RobotOM.RobotApplication;
			Load();
		}


		#region Properties

		public string CodeName {
			get {return m_CodeName;}
		}

		public Data.GeneralParams.SubType SubType {
			get {return m_SubType;}
		}

		public RJointSplice JointSplice {
			get {return m_JointSplice;}
		}

		public RJointConnectionInfo JointInfo {
			get {return m_JointInfo;}
		}

		#endregion


		/// <summary>
		/// The order matters. LoadDB fills the material list, and LoadBolts fills each bolt set's
		/// diameter and class name lists, which the bolt SetData searches to find the selected
		/// indices. ReadData fails only when no splice is bound; that case becomes a critical error
		/// and marks the creation as failed.
		/// </summary>
		public void Create() {
			Extension ThisExtension = (Extension) this.ThisExtension;
			FactoryErrors += new FacotryEventHandler(ThisExtension.GenerateError);
			
			LoadDB();
			LoadBolts();
			if (!ReadData()) {
				AddError(Resources.Strings.Texts.ErrorSelectType, REXErrorLevel.CRITICAL);
				ThisExtension.SetCreateFail();
			}
			
			// Removing a newly built delegate works because delegates with the same target and
			// method compare equal, so this detaches the handler added above.
			FactoryErrors -= new FacotryEventHandler(ThisExtension.GenerateError);
		}

		public void CheckData() {
			Data ThisData = ((Extension)ThisExtension).ThisData;
		}

		/// <summary>
		/// Writes Data into the project with on_run set to true. That lets WriteData re-target the
		/// joint chosen in the joint-number control and re-read the joint info afterwards.
		/// </summary>
		public void Run() {
			Extension ThisExtension = (Extension)this.ThisExtension;
			FactoryErrors += new FacotryEventHandler(ThisExtension.GenerateError);
			
			WriteData(true); //nastav do aplikace  - zapis
			FactoryErrors -= new FacotryEventHandler(ThisExtension.GenerateError);
		}


		/// <summary>
		/// Casts the raw shape number to the Robot shape enum and sorts it into a section family.
		/// For example, I_BSST_BOX gives R and I_BSST_IPE gives I. Any value not listed, including
		/// values outside the enum, falls through to I.
		/// </summary>
		public static TypeSec SpliceTypeSec(int shapeType) {
			switch ((IRobotBarSectionShapeType) shapeType) {
				case IRobotBarSectionShapeType.I_BSST_HEA:
				case IRobotBarSectionShapeType.I_BSST_HEAA:
				case IRobotBarSectionShapeType.I_BSST_HEB:
				case IRobotBarSectionShapeType.I_BSST_HEC:
				case IRobotBarSectionShapeType.I_BSST_HEM:
				case IRobotBarSectionShapeType.I_BSST_HER:
				case IRobotBarSectionShapeType.I_BSST_HHEA:
				case IRobotBarSectionShapeType.I_BSST_HHEB:
				case IRobotBarSectionShapeType.I_BSST_HHEM:
				case IRobotBarSectionShapeType.I_BSST_IIPE:
				case IRobotBarSectionShapeType.I_BSST_IPE:
				case IRobotBarSectionShapeType.I_BSST_IPEA:
				case IRobotBarSectionShapeType.I_BSST_IPEO:
				case IRobotBarSectionShapeType.I_BSST_IPER:
				case IRobotBarSectionShapeType.I_BSST_IPEV:
				case IRobotBarSectionShapeType.I_BSST_IPN:
				case IRobotBarSectionShapeType.I_BSST_MHEA:
				case IRobotBarSectionShapeType.I_BSST_MHEB:
				case IRobotBarSectionShapeType.I_BSST_MHEM:
				case IRobotBarSectionShapeType.I_BSST_MIPE:
				case IRobotBarSectionShapeType.I_BSST_PRS:
				case IRobotBarSectionShapeType.I_BSST_TEAE:
				case IRobotBarSectionShapeType.I_BSST_TEAI:
				case IRobotBarSectionShapeType.I_BSST_THEX:
				case IRobotBarSectionShapeType.I_BSST_TUBE:
				case IRobotBarSectionShapeType.I_BSST_ISYM:
					return TypeSec.I;

				case IRobotBarSectionShapeType.I_BSST_TCAR:
				case IRobotBarSectionShapeType.I_BSST_TREC:
				case IRobotBarSectionShapeType.I_BSST_TRND:
				case IRobotBarSectionShapeType.I_BSST_BOX:
				case IRobotBarSectionShapeType.I_BSST_RECT:
					return TypeSec.R;
				}
			return TypeSec.I;
		}


		#region Data Transfer

		/// <summary>
		/// Re-reads the connection and copies it into Data only if Load succeeded.
		/// SetVisibleLayouts runs in either case. The result is false when the project's connection
		/// is not a splice.
		/// </summary>
		public bool Reload() {
			Extension ThisExtension = (Extension)this.ThisExtension;
			FactoryErrors += new FacotryEventHandler(ThisExtension.GenerateError);
			bool res = Load();
			if (res) res = ReadData();
			ThisExtension.SetVisibleLayouts();
			FactoryErrors -= new FacotryEventHandler(ThisExtension.GenerateError);
			return res;
		}

		/// <summary>
		/// Returns false when no splice is bound. Otherwise each bolt set's diam and cls arrays are
		/// passed by reference to Converter.Convert together with the splice's diameter-name and
		/// class vectors, so both lists can be rebuilt from Robot before the bolt SetData matches
		/// names against them.
		/// </summary>
		public bool LoadBolts() {
			Data ThisData = ((Extension)ThisExtension).ThisData;
			if (m_JointSplice == null) return false;

			foreach (Data.BoltsParams item in ThisData.Bolts) {
				Converter.Convert(m_JointSplice.BoltsDimensionNamesVector, ref item.diam);
				Converter.Convert(m_JointSplice.BoltsClassVector, ref item.cls);
			}
			return true;
		}

		/// <summary>
		/// Copies the splice's general settings into Data. Unknown subtypes become beam2beam.
		/// Integer flags become true when greater than zero, and both lengths are converted from
		/// Robot units into base units.
		/// </summary>
		private void SetData(ref Data.GeneralParams par, RJointSplice jointSplice) {
			REXUnits units = base.ThisExtension.Units;

			switch (jointSplice.SubType) {
				case IRJointSpliceType.I_JST_SPLICE_B2B:
				default:
					par.subType = Data.GeneralParams.SubType.beam2beam;
					break;

				case IRJointSpliceType.I_JST_SPLICE_C2C:
					par.subType = Data.GeneralParams.SubType.column2column;
					break;
				}

			// Any definition type other than standalone counts as coming from the structure.
			par.isFromStructure = (m_JointInfo.DefType != IRJointConnectionDefType.I_JCDT_STANDALONE);
			par.symmetrical = (jointSplice.Symmetrical > 0);
			par.alignUpperBarsEdge = (jointSplice.AlignUpperBarsEdge > 0);
			par.theSameMaterialForAllComponents = (jointSplice.TheSameMaterialForAllComponents > 0);
			par.theSameSettingsForAllBolts = (jointSplice.TheSameSettingsForAllBolts > 0);
			par.theSameThicknessForWebWelds = (jointSplice.TheSameThicknessForWebWelds > 0);
			par.theSameThicknessForFlangeWelds = (jointSplice.TheSameThicknessForFlangeWelds > 0);
			par.distanceBetweenBarsEdge = units.Base(jointSplice.DistanceBetweenBarsEdge, enumUnits, 1.0, REXInterfaceType.Robot);
			par.distanceFromBarAxis = units.Base(jointSplice.DistanceFromBarAxis, enumUnits, 1.0, REXInterfaceType.Robot);

			// The indexer gives the joint type of each plate set. Values other than bolted or
			// welded leave the matching Data field as it was, and the same holds for the five
			// switches below.
			switch (jointSplice[IRJointSplicePlatesSetType.I_JSPST_PLATES_WEB_PRIMARY]) {
				case IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_BOLTED:
					par.primaryWebJointType = Data.GeneralParams.JointType.Bolted;
					break;
				case IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_WELDED:
					par.primaryWebJointType = Data.GeneralParams.JointType.Welded;
					break;
				}

			switch (jointSplice[IRJointSplicePlatesSetType.I_JSPST_PLATES_WEB_SECONDARY]) {
				case IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_BOLTED:
					par.secondaryWebJointType = Data.GeneralParams.JointType.Bolted;
					break;
				case IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_WELDED:
					par.secondaryWebJointType = Data.GeneralParams.JointType.Welded;
					break;
				}

			switch (jointSplice[IRJointSplicePlatesSetType.I_JSPST_PLATES_LOWER_FLANGE_PRIMARY]) {
				case IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_BOLTED:
					par.primaryLowerFlangeJointType = Data.GeneralParams.JointType.Bolted;
					break;
				case IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_WELDED:
					par.primaryLowerFlangeJointType = Data.GeneralParams.JointType.Welded;
					break;
				}

			switch (jointSplice[IRJointSplicePlatesSetType.I_JSPST_PLATES_LOWER_FLANGE_SECONDARY]) {
				case IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_BOLTED:
					par.secondaryLowerFlangeJointType = Data.GeneralParams.JointType.Bolted;
					break;
				case IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_WELDED:
					par.secondaryLowerFlangeJointType = Data.GeneralParams.JointType.Welded;
					break;
				}

			switch (jointSplice[IRJointSplicePlatesSetType.I_JSPST_PLATES_UPPER_FLANGE_PRIMARY]) {
				case IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_BOLTED:
					par.primaryUpperFlangeJointType = Data.GeneralParams.JointType.Bolted;
					break;
				case IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_WELDED:
					par.primaryUpperFlangeJointType = Data.GeneralParams.JointType.Welded;
					break;
				}

			switch (jointSplice[IRJointSplicePlatesSetType.I_JSPST_PLATES_UPPER_FLANGE_SECONDARY]) {
				case IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_BOLTED:
					par.secondaryUpperFlangeJointType = Data.GeneralParams.JointType.Bolted;
					break;
				case IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_WELDED:
					par.secondaryUpperFlangeJointType = Data.GeneralParams.JointType.Welded;
					break;
				}

			}

		/// <summary>
		/// Inverse of the general SetData. It writes flags as 1 or 0 and lengths converted back
		/// into Robot units. SubType is not written here; it is set only in
		/// CreateConnectionOnSelection.
		/// </summary>
		private void GetData(Data.GeneralParams par, RJointSplice jointSplice) {
			REXUnits units = base.ThisExtension.Units;

			jointSplice.Symmetrical = (par.symmetrical ?1:0);
			jointSplice.AlignUpperBarsEdge = (par.alignUpperBarsEdge ?1:0);
			jointSplice.TheSameMaterialForAllComponents = (par.theSameMaterialForAllComponents ?1:0);
			jointSplice.TheSameSettingsForAllBolts = (par.theSameSettingsForAllBolts ?1:0);
			jointSplice.TheSameThicknessForWebWelds = (par.theSameThicknessForWebWelds ?1:0);
			jointSplice.TheSameThicknessForFlangeWelds = (par.theSameThicknessForFlangeWelds ?1:0);
			jointSplice.DistanceBetweenBarsEdge = units.Interface(par.distanceBetweenBarsEdge, enumUnits, 1, REXInterfaceType.Robot);
			jointSplice.DistanceFromBarAxis = units.Interface(par.distanceFromBarAxis, enumUnits, 1, REXInterfaceType.Robot);

			// A Data joint type other than Bolted or Welded leaves that plate set unchanged in
			// Robot, and the same holds for the five switches below.
			switch (par.primaryWebJointType) {
				case Data.GeneralParams.JointType.Bolted:
					jointSplice[IRJointSplicePlatesSetType.I_JSPST_PLATES_WEB_PRIMARY] = IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_BOLTED;
					break;

				case Data.GeneralParams.JointType.Welded:
					jointSplice[IRJointSplicePlatesSetType.I_JSPST_PLATES_WEB_PRIMARY] = IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_WELDED;
					break;
				}

			switch (par.secondaryWebJointType) {
				case Data.GeneralParams.JointType.Bolted:
					jointSplice[IRJointSplicePlatesSetType.I_JSPST_PLATES_WEB_SECONDARY] = IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_BOLTED;
					break;

				case Data.GeneralParams.JointType.Welded:
					jointSplice[IRJointSplicePlatesSetType.I_JSPST_PLATES_WEB_SECONDARY] = IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_WELDED;
					break;
				}

			switch (par.primaryLowerFlangeJointType) {
				case Data.GeneralParams.JointType.Bolted:
					jointSplice[IRJointSplicePlatesSetType.I_JSPST_PLATES_LOWER_FLANGE_PRIMARY] = IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_BOLTED;
					break;

				case Data.GeneralParams.JointType.Welded:
					jointSplice[IRJointSplicePlatesSetType.I_JSPST_PLATES_LOWER_FLANGE_PRIMARY] = IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_WELDED;
					break;
				}

			switch (par.secondaryLowerFlangeJointType) {
				case Data.GeneralParams.JointType.Bolted:
					jointSplice[IRJointSplicePlatesSetType.I_JSPST_PLATES_LOWER_FLANGE_SECONDARY] = IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_BOLTED;
					break;

				case Data.GeneralParams.JointType.Welded:
					jointSplice[IRJointSplicePlatesSetType.I_JSPST_PLATES_LOWER_FLANGE_SECONDARY] = IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_WELDED;
					break;
				}

			switch (par.primaryUpperFlangeJointType) {
				case Data.GeneralParams.JointType.Bolted:
					jointSplice[IRJointSplicePlatesSetType.I_JSPST_PLATES_UPPER_FLANGE_PRIMARY] = IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_BOLTED;
					break;

				case Data.GeneralParams.JointType.Welded:
					jointSplice[IRJointSplicePlatesSetType.I_JSPST_PLATES_UPPER_FLANGE_PRIMARY] = IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_WELDED;
					break;
				}

			switch (par.secondaryUpperFlangeJointType) {
				case Data.GeneralParams.JointType.Bolted:
					jointSplice[IRJointSplicePlatesSetType.I_JSPST_PLATES_UPPER_FLANGE_SECONDARY] = IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_BOLTED;
					break;

				case Data.GeneralParams.JointType.Welded:
					jointSplice[IRJointSplicePlatesSetType.I_JSPST_PLATES_UPPER_FLANGE_SECONDARY] = IRJointSplicePlateJointType.I_JSPJT_PLATE_JOINT_WELDED;
					break;
				}
			}

		/// <summary>
		/// Writes one plate into Robot. An unknown plate type is written as a web plate. The Data's
		/// Right and Left distances go to Robot's Primary and Secondary fields, and the material
		/// name is copied unchanged.
		/// </summary>
		private void GetData(Data.PlateParams par, RJointSplicePlate jointSplicePlate) {
			REXUnits units = base.ThisExtension.Units;

			switch (par.plateType) {
				case Data.PlateParams.PlateType.Web:
				default:
					jointSplicePlate.Type = IRJointSplicePlateType.I_JSPT_PLATE_WEB;
					break;

				case Data.PlateParams.PlateType.UpperFlangeExternal:
					jointSplicePlate.Type = IRJointSplicePlateType.I_JSPT_PLATE_UPPER_FLANGE_EXTERNAL;
					break;

				case Data.PlateParams.PlateType.UpperFlangeInternal:
					jointSplicePlate.Type = IRJointSplicePlateType.I_JSPT_PLATE_UPPER_FLANGE_INTERNAL;
					break;

				case Data.PlateParams.PlateType.LowerFlangeExternal:
					jointSplicePlate.Type = IRJointSplicePlateType.I_JSPT_PLATE_LOWER_FLANGE_EXTERNAL;
					break;

				case Data.PlateParams.PlateType.LowerFlangeInternal:
					jointSplicePlate.Type = IRJointSplicePlateType.I_JSPT_PLATE_LOWER_FLANGE_INTERNAL;
					break;
				}

			jointSplicePlate.Exist = (par.exist ?1:0);
			jointSplicePlate.Center = (par.center ?1:0);
			jointSplicePlate.OneSided = (par.oneSided ?1:0);
			jointSplicePlate.Length = units.Interface(par.length, enumUnits, 1, REXInterfaceType.Robot);
			jointSplicePlate.Width = units.Interface(par.width, enumUnits, 1, REXInterfaceType.Robot);
			jointSplicePlate.Thick = units.Interface(par.thick, enumUnits, 1, REXInterfaceType.Robot);
			// distanceFromEdgeOrRightBarAxis maps to DistanceFromEdgeOrPrimaryBarAxis. Left maps
			// to the secondary bar and Right to the primary bar.
			jointSplicePlate.DistanceFromEdgeOrPrimaryBarAxis = units.Interface(par.distanceFromEdgeOrRightBarAxis, enumUnits, 1, REXInterfaceType.Robot);
			jointSplicePlate.DistanceFromSecondaryBarEdge = units.Interface(par.distanceFromLeftBarEdge, enumUnits, 1, REXInterfaceType.Robot);
			jointSplicePlate.DistanceFromPrimaryBarEdge = units.Interface(par.distanceFromRightBarEdge, enumUnits, 1, REXInterfaceType.Robot);
			jointSplicePlate.Material = par.materialName;
			}

		/// <summary>
		/// Reads one plate from Robot into Data, the inverse of the plate GetData. Integer flags
		/// above zero become true, and lengths are converted to base units.
		/// </summary>
		private void SetData(ref Data.PlateParams par, RJointSplicePlate jointSplicePlate) {
			REXUnits units = base.ThisExtension.Units;

			switch ((IRJointSplicePlateType) jointSplicePlate.Type) {
				case IRJointSplicePlateType.I_JSPT_PLATE_WEB:
				default:
					par.plateType = Data.PlateParams.PlateType.Web;
					break;

				case IRJointSplicePlateType.I_JSPT_PLATE_UPPER_FLANGE_EXTERNAL:
					par.plateType = Data.PlateParams.PlateType.UpperFlangeExternal;
					break;

				case IRJointSplicePlateType.I_JSPT_PLATE_UPPER_FLANGE_INTERNAL:
					par.plateType = Data.PlateParams.PlateType.UpperFlangeInternal;
					break;

				case IRJointSplicePlateType.I_JSPT_PLATE_LOWER_FLANGE_EXTERNAL:
					par.plateType = Data.PlateParams.PlateType.LowerFlangeExternal;
					break;

				case IRJointSplicePlateType.I_JSPT_PLATE_LOWER_FLANGE_INTERNAL:
					par.plateType = Data.PlateParams.PlateType.LowerFlangeInternal;
					break;
				}

			par.exist = (jointSplicePlate.Exist > 0);
			par.center = (jointSplicePlate.Center > 0);
			par.oneSided = (jointSplicePlate.OneSided > 0);
			par.length = units.Base(jointSplicePlate.Length, enumUnits, 1.0, REXInterfaceType.Robot);
			par.width = units.Base(jointSplicePlate.Width, enumUnits, 1.0, REXInterfaceType.Robot);
			par.thick = units.Base(jointSplicePlate.Thick, enumUnits, 1.0, REXInterfaceType.Robot);
			par.distanceFromEdgeOrRightBarAxis = units.Base(jointSplicePlate.DistanceFromEdgeOrPrimaryBarAxis, enumUnits, 1.0, REXInterfaceType.Robot);
			par.distanceFromLeftBarEdge = units.Base(jointSplicePlate.DistanceFromSecondaryBarEdge, enumUnits, 1.0, REXInterfaceType.Robot);
			par.distanceFromRightBarEdge = units.Base(jointSplicePlate.DistanceFromPrimaryBarEdge, enumUnits, 1.0, REXInterfaceType.Robot);
			par.materialName = jointSplicePlate.Material;
			}

		/// <summary>
		/// Writes one bolt set into Robot. Left sets map to the SECONDARY sets and Right sets to
		/// the PRIMARY ones. A bolts set type outside the six cases leaves Robot's SetType as it
		/// was.
		/// </summary>
		private void GetData(Data.BoltsParams par, RJointSpliceBolts jointSpliceBolts) {
			REXUnits units = base.ThisExtension.Units;

			switch (par.boltsSetType) {
				
				case Data.BoltsParams.BoltsSetType.BoltsWebLeft:
					jointSpliceBolts.SetType = IRJointSpliceBoltsSetType.I_JSBST_BOLTS_WEB_SECONDARY;
					break;

				case Data.BoltsParams.BoltsSetType.BoltsWebRight:
					jointSpliceBolts.SetType = IRJointSpliceBoltsSetType.I_JSBST_BOLTS_WEB_PRIMARY;
					break;

				case Data.BoltsParams.BoltsSetType.BoltsUpperFlangeLeft:
					jointSpliceBolts.SetType = IRJointSpliceBoltsSetType.I_JSBST_BOLTS_UPPER_FLANGE_SECONDARY;
					break;

				case Data.BoltsParams.BoltsSetType.BoltsUpperFlangeRight:
					jointSpliceBolts.SetType = IRJointSpliceBoltsSetType.I_JSBST_BOLTS_UPPER_FLANGE_PRIMARY;
					break;

				case Data.BoltsParams.BoltsSetType.BoltsLowerFlangeLeft:
					jointSpliceBolts.SetType = IRJointSpliceBoltsSetType.I_JSBST_BOLTS_LOWER_FLANGE_SECONDARY;
					break;

				case Data.BoltsParams.BoltsSetType.BoltsLowerFlangeRight:
					jointSpliceBolts.SetType = IRJointSpliceBoltsSetType.I_JSBST_BOLTS_LOWER_FLANGE_PRIMARY;
					break;
				}

			// Names are written only for an index inside the list. For example, with four
			// diameters, diam_idx 2 writes diam[2], while -1 (no match found when reading) or 4
			// leaves Robot's current name in place.
			if (par.diam_idx >= 0 && par.diam_idx < par.diam.Length) jointSpliceBolts.DiameterName = par.diam[par.diam_idx];
			if (par.cls_idx >= 0 && par.cls_idx < par.cls.Length) jointSpliceBolts.ClassName = par.cls[par.cls_idx];

			switch (par.shearPortion) {
				case Data.BoltsParams.ShearPortionType.Threaded:
					jointSpliceBolts.ShearPortion = IRJointBoltShearPortion.I_JBSP_THREADED;
					break;
				
				case Data.BoltsParams.ShearPortionType.Unthreaded:
					jointSpliceBolts.ShearPortion = IRJointBoltShearPortion.I_JBSP_UNTHREADED;
					break;
				}

			// Only the characters 'A', 'B' and 'C' are mapped. Any other character leaves the
			// category unchanged.
			switch (par.category) {
				case 'A':
					jointSpliceBolts.ConnectionCategory = IRJointSpliceBoltsConnectionCategory.I_JSBCC_BOLTS_CONNECTION_CATEGORY_A;
					break;
				case 'B':
					jointSpliceBolts.ConnectionCategory = IRJointSpliceBoltsConnectionCategory.I_JSBCC_BOLTS_CONNECTION_CATEGORY_B;
					break;
				case 'C':
					jointSpliceBolts.ConnectionCategory = IRJointSpliceBoltsConnectionCategory.I_JSBCC_BOLTS_CONNECTION_CATEGORY_C;
					break;
				}

			// Slip factor and Ks are dimensionless, so they are converted as coefficients and not
			// with enumUnits. Rows and columns are copied as plain counts.
			jointSpliceBolts.SlipFactor = units.Interface(par.mi, EUnitType.UT_Coefficient, 1, REXInterfaceType.Robot);
			jointSpliceBolts.Ks = units.Interface(par.ks, EUnitType.UT_Coefficient, 1, REXInterfaceType.Robot);
			jointSpliceBolts.Center = (par.center ?1:0);
			jointSpliceBolts.Rows = par.rows;
			jointSpliceBolts.Cols = par.cols;
			jointSpliceBolts.DistanceFromHorizontalEdge = units.Interface(par.height1, enumUnits, 1, REXInterfaceType.Robot);
			jointSpliceBolts.DistanceFromVerticalEdge = units.Interface(par.width1, enumUnits, 1, REXInterfaceType.Robot);
			jointSpliceBolts.SpacingH = units.Interface(par.spacingH, enumUnits, 1, REXInterfaceType.Robot);
			jointSpliceBolts.SpacingV = units.Interface(par.spacingV, enumUnits, 1, REXInterfaceType.Robot);
			}

		/// <summary>
		/// Reads one bolt set from Robot into Data. It assumes LoadBolts has already filled
		/// par.diam and par.cls, because the selected indices are found by searching those lists.
		/// </summary>
		private void SetData(ref Data.BoltsParams par, RJointSpliceBolts jointSpliceBolts) {
			REXUnits units = base.ThisExtension.Units;

			switch (jointSpliceBolts.SetType) {

				case IRJointSpliceBoltsSetType.I_JSBST_BOLTS_WEB_SECONDARY:
					par.boltsSetType = Data.BoltsParams.BoltsSetType.BoltsWebLeft;
					break;

				case IRJointSpliceBoltsSetType.I_JSBST_BOLTS_WEB_PRIMARY:
					par.boltsSetType = Data.BoltsParams.BoltsSetType.BoltsWebRight;
					break;

				case IRJointSpliceBoltsSetType.I_JSBST_BOLTS_UPPER_FLANGE_SECONDARY:
					par.boltsSetType = Data.BoltsParams.BoltsSetType.BoltsUpperFlangeLeft;
					break;

				case IRJointSpliceBoltsSetType.I_JSBST_BOLTS_UPPER_FLANGE_PRIMARY:
					par.boltsSetType = Data.BoltsParams.BoltsSetType.BoltsUpperFlangeRight;
					break;

				case IRJointSpliceBoltsSetType.I_JSBST_BOLTS_LOWER_FLANGE_SECONDARY:
					par.boltsSetType = Data.BoltsParams.BoltsSetType.BoltsLowerFlangeLeft;
					break;

				case IRJointSpliceBoltsSetType.I_JSBST_BOLTS_LOWER_FLANGE_PRIMARY:
					par.boltsSetType = Data.BoltsParams.BoltsSetType.BoltsLowerFlangeRight;
					break;
				}

			// The numeric diameter is stored separately from the selected diameter name.
			par.diameter = units.Base(jointSpliceBolts.Diameter, enumUnits, 1.0, REXInterfaceType.Robot);

			// Linear search for the first exact name match. If the name is absent, or the list is
			// empty, the index stays -1 and diam_selected keeps its earlier value. For example,
			// with the name at position 1, diam_idx becomes 1.
			par.diam_idx = -1;
			for (int i = 0; i < par.diam.Length; i++) {
				if (par.diam[i] == jointSpliceBolts.DiameterName) {
					par.diam_idx = i;
					par.diam_selected  = jointSpliceBolts.DiameterName;
					break;
					}
				}

			// Same search for the bolt class, with the same -1 result when nothing matches.
			par.cls_idx = -1;
			for (int i = 0; i < par.cls.Length; i++) {
				if (par.cls[i] == jointSpliceBolts.ClassName) {
					par.cls_idx = i;
					par.cls_selected  = jointSpliceBolts.ClassName;
					break;
					}
				}

			// Shear portion and category values outside the listed cases leave the Data fields as
			// they were.
			switch (jointSpliceBolts.ShearPortion) {
				case IRJointBoltShearPortion.I_JBSP_THREADED:
					par.shearPortion = Data.BoltsParams.ShearPortionType.Threaded;
					break;

				case IRJointBoltShearPortion.I_JBSP_UNTHREADED:
					par.shearPortion = Data.BoltsParams.ShearPortionType.Unthreaded;
					break;
				}

			switch (jointSpliceBolts.ConnectionCategory) {
				case IRJointSpliceBoltsConnectionCategory.I_JSBCC_BOLTS_CONNECTION_CATEGORY_A:
					par.category = 'A';
					break;
				case IRJointSpliceBoltsConnectionCategory.I_JSBCC_BOLTS_CONNECTION_CATEGORY_B:
					par.category = 'B';
					break;
				case IRJointSpliceBoltsConnectionCategory.I_JSBCC_BOLTS_CONNECTION_CATEGORY_C:
					par.category = 'C';
					break;
				}

			// Coefficients are converted back from Robot's form with UT_Coefficient.
			par.mi = units.Base(jointSpliceBolts.SlipFactor, EUnitType.UT_Coefficient, 1.0, REXInterfaceType.Robot);
			par.ks = units.Base(jointSpliceBolts.Ks, EUnitType.UT_Coefficient, 1.0, REXInterfaceType.Robot);
			par.center = (jointSpliceBolts.Center > 0);
			par.rows = jointSpliceBolts.Rows;
			par.cols = jointSpliceBolts.Cols;
			par.height1 = units.Base(jointSpliceBolts.DistanceFromHorizontalEdge, enumUnits, 1.0, REXInterfaceType.Robot);
			par.width1 = units.Base(jointSpliceBolts.DistanceFromVerticalEdge, enumUnits, 1.0, REXInterfaceType.Robot);
			par.spacingH = units.Base(jointSpliceBolts.SpacingH, enumUnits, 1.0, REXInterfaceType.Robot);
			par.spacingV = units.Base(jointSpliceBolts.SpacingV, enumUnits, 1.0, REXInterfaceType.Robot);
			}

		/// <summary>
		/// Copies the ten weld thicknesses into Data. Each Left field takes Robot's Secondary value
		/// and each Right field its Primary value.
		/// </summary>
		private void SetData(ref Data.WeldsParams par, RJointSpliceWelds jointSpliceWelds) {
			REXUnits units = base.ThisExtension.Units;

			par.webThicknessLeft = units.Base(jointSpliceWelds.WebThicknessSecondary, enumUnits, 1.0, REXInterfaceType.Robot);
			par.webThicknessRight = units.Base(jointSpliceWelds.WebThicknessPrimary, enumUnits, 1.0, REXInterfaceType.Robot);
			par.upperFlangeExternalThicknessLeft = units.Base(jointSpliceWelds.UpperFlangeExternalThicknessSecondary, enumUnits, 1.0, REXInterfaceType.Robot);
			par.upperFlangeExternalThicknessRight = units.Base(jointSpliceWelds.UpperFlangeExternalThicknessPrimary, enumUnits, 1.0, REXInterfaceType.Robot);
			par.upperFlangeInternalThicknessLeft = units.Base(jointSpliceWelds.UpperFlangeInternalThicknessSecondary, enumUnits, 1.0, REXInterfaceType.Robot);
			par.upperFlangeInternalThicknessRight = units.Base(jointSpliceWelds.UpperFlangeInternalThicknessPrimary, enumUnits, 1.0, REXInterfaceType.Robot);
			par.lowerFlangeExternalThicknessLeft = units.Base(jointSpliceWelds.LowerFlangeExternalThicknessSecondary, enumUnits, 1.0, REXInterfaceType.Robot);
			par.lowerFlangeExternalThicknessRight = units.Base(jointSpliceWelds.LowerFlangeExternalThicknessPrimary, enumUnits, 1.0, REXInterfaceType.Robot);
			par.lowerFlangeInternalThicknessLeft = units.Base(jointSpliceWelds.LowerFlangeInternalThicknessSecondary, enumUnits, 1.0, REXInterfaceType.Robot);
			par.lowerFlangeInternalThicknessRight = units.Base(jointSpliceWelds.LowerFlangeInternalThicknessPrimary, enumUnits, 1.0, REXInterfaceType.Robot);
			}

		/// <summary>
		/// Inverse of the weld SetData, converting each thickness back into Robot units with the
		/// same Left-to-Secondary and Right-to-Primary pairing.
		/// </summary>
		private void GetData(Data.WeldsParams par, RJointSpliceWelds jointSpliceWelds) {
			REXUnits units = base.ThisExtension.Units;

			jointSpliceWelds.WebThicknessSecondary = units.Interface(par.webThicknessLeft, enumUnits, 1, REXInterfaceType.Robot);
			jointSpliceWelds.WebThicknessPrimary = units.Interface(par.webThicknessRight, enumUnits, 1, REXInterfaceType.Robot);
			jointSpliceWelds.UpperFlangeExternalThicknessSecondary = units.Interface(par.upperFlangeExternalThicknessLeft, enumUnits, 1, REXInterfaceType.Robot);
			jointSpliceWelds.UpperFlangeExternalThicknessPrimary = units.Interface(par.upperFlangeExternalThicknessRight, enumUnits, 1, REXInterfaceType.Robot);
			jointSpliceWelds.UpperFlangeInternalThicknessSecondary = units.Interface(par.upperFlangeInternalThicknessLeft, enumUnits, 1, REXInterfaceType.Robot);
			jointSpliceWelds.UpperFlangeInternalThicknessPrimary = units.Interface(par.upperFlangeInternalThicknessRight, enumUnits, 1, REXInterfaceType.Robot);
			jointSpliceWelds.LowerFlangeExternalThicknessSecondary = units.Interface(par.lowerFlangeExternalThicknessLeft, enumUnits, 1, REXInterfaceType.Robot);
			jointSpliceWelds.LowerFlangeExternalThicknessPrimary = units.Interface(par.lowerFlangeExternalThicknessRight, enumUnits, 1, REXInterfaceType.Robot);
			jointSpliceWelds.LowerFlangeInternalThicknessSecondary = units.Interface(par.lowerFlangeInternalThicknessLeft, enumUnits, 1, REXInterfaceType.Robot);
			jointSpliceWelds.LowerFlangeInternalThicknessPrimary = units.Interface(par.lowerFlangeInternalThicknessRight, enumUnits, 1, REXInterfaceType.Robot);
			}

		/// <summary>
		/// Refreshes the code number and name on every call, even when the connection lookup then
		/// fails. The joint info and the connection are both requested with the same argument, -1,
		/// and either lookup returning null ends the load with false.
		/// </summary>
		private bool Load() {
			m_CodeNumber = (JointCodeNumber) m_RobotApp.Project.Preferences.GetActiveCodeNumber(IRobotCodeType.I_CT_STEEL_CONNECTIONS);
			m_CodeName = m_RobotApp.Project.Preferences.GetActiveCode(IRobotCodeType.I_CT_STEEL_CONNECTIONS);

			RJointConnectionInfo jointInfo = m_RobotApp.Project.Connections.GetInfo(-1);
			if (jointInfo == null) return false;

			IRJointConnection jointConn = m_RobotApp.Project.Connections.Get(-1);
			if (jointConn == null) return false;

			RJointSplice jointSplice = jointConn as RJointSplice;
			// A current connection that is not a splice counts as a failed load. m_JointSplice and
			// m_JointInfo are then left as they were before the call.
			if (jointSplice == null) return false;	

			// Both fields are assigned only after every check has passed, so they always describe
			// the same connection.
			m_JointInfo = jointInfo;
			m_JointSplice = jointSplice;
			// Subtypes other than B2B and C2C leave m_SubType unchanged.
			switch (m_JointSplice.SubType) {
				case IRJointSpliceType.I_JST_SPLICE_B2B:
					m_SubType = Data.GeneralParams.SubType.beam2beam;
					break;
				case IRJointSpliceType.I_JST_SPLICE_C2C:
					m_SubType = Data.GeneralParams.SubType.column2column;
					break;
				}

			return true;
			}

		/// <summary>
		/// Copies the bound splice into Data. The Plates and Bolts slots use fixed positions:
		/// Plates[0..4] are web, upper external, upper internal, lower external and lower internal,
		/// and Bolts[0..5] alternate secondary and primary for web, upper flange and lower flange.
		/// WriteData uses the same positions, so both must change together.
		/// </summary>
		private bool ReadData() {
			Extension ThisExtension = (Extension) this.ThisExtension;
			Data ThisData = ThisExtension.ThisData;

			if (m_JointSplice == null) return false;

			ThisData.code = m_CodeNumber;
			ThisData.CodeName = m_CodeName;

			// Fills each bar's section data from the joint's node, the profile and the definition
			// type, converting through the extension's units.
			RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_JointSplice.PrimaryProfile, ref ThisData.PrimaryBar.Section, m_RobotApp, ((REXExtension) ThisExtension).Units, m_JointInfo.DefType);
			RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_JointSplice.SecondaryProfile, ref ThisData.SecondaryBar.Section, m_RobotApp, ((REXExtension) ThisExtension).Units, m_JointInfo.DefType);

			SetData(ref ThisData.General, m_JointSplice);

			SetData(ref ThisData.Plates[0], m_JointSplice.get_Plate(IRJointSplicePlateType.I_JSPT_PLATE_WEB));
			SetData(ref ThisData.Plates[1], m_JointSplice.get_Plate(IRJointSplicePlateType.I_JSPT_PLATE_UPPER_FLANGE_EXTERNAL));
			SetData(ref ThisData.Plates[2], m_JointSplice.get_Plate(IRJointSplicePlateType.I_JSPT_PLATE_UPPER_FLANGE_INTERNAL));
			SetData(ref ThisData.Plates[3], m_JointSplice.get_Plate(IRJointSplicePlateType.I_JSPT_PLATE_LOWER_FLANGE_EXTERNAL));
			SetData(ref ThisData.Plates[4], m_JointSplice.get_Plate(IRJointSplicePlateType.I_JSPT_PLATE_LOWER_FLANGE_INTERNAL));

			SetData(ref ThisData.Bolts[0], m_JointSplice.get_Bolts(IRJointSpliceBoltsSetType.I_JSBST_BOLTS_WEB_SECONDARY));
			SetData(ref ThisData.Bolts[1], m_JointSplice.get_Bolts(IRJointSpliceBoltsSetType.I_JSBST_BOLTS_WEB_PRIMARY));
			SetData(ref ThisData.Bolts[2], m_JointSplice.get_Bolts(IRJointSpliceBoltsSetType.I_JSBST_BOLTS_UPPER_FLANGE_SECONDARY));
			SetData(ref ThisData.Bolts[3], m_JointSplice.get_Bolts(IRJointSpliceBoltsSetType.I_JSBST_BOLTS_UPPER_FLANGE_PRIMARY));
			SetData(ref ThisData.Bolts[4], m_JointSplice.get_Bolts(IRJointSpliceBoltsSetType.I_JSBST_BOLTS_LOWER_FLANGE_SECONDARY));
			SetData(ref ThisData.Bolts[5], m_JointSplice.get_Bolts(IRJointSpliceBoltsSetType.I_JSBST_BOLTS_LOWER_FLANGE_PRIMARY));

			// JointSplice returns m_JointSplice, so the welds come from the same splice as the
			// plates and bolts.
			SetData(ref ThisData.Welds, JointSplice.Welds);

			return true;
			}

		/// <summary>
		/// Copies Data into the bound splice and, when joint info exists, sends it to the project.
		/// It returns true even when there is no joint info, in which case nothing is sent. Execute
		/// checks for that case.
		/// </summary>
		private bool WriteData(bool on_run) {
			Extension ThisExtension = (Extension) this.ThisExtension;
			Data ThisData = ThisExtension.ThisData;

			if (m_JointSplice == null) return false;

			// Profile materials are taken from Data only for standalone joints. Joints in the
			// structure keep the materials Robot already has.
			if (m_JointInfo !=null && m_JointInfo.DefType == IRJointConnectionDefType.I_JCDT_STANDALONE) {
				m_JointSplice.PrimaryProfile.Material = ThisData.PrimaryBar.Section.materialName;
				m_JointSplice.SecondaryProfile.Material = ThisData.SecondaryBar.Section.materialName;
				}

			GetData(ThisData.General, m_JointSplice);

			GetData(ThisData.Plates[0], m_JointSplice.get_Plate(IRJointSplicePlateType.I_JSPT_PLATE_WEB));
			GetData(ThisData.Plates[1], m_JointSplice.get_Plate(IRJointSplicePlateType.I_JSPT_PLATE_UPPER_FLANGE_EXTERNAL));
			GetData(ThisData.Plates[2], m_JointSplice.get_Plate(IRJointSplicePlateType.I_JSPT_PLATE_UPPER_FLANGE_INTERNAL));
			GetData(ThisData.Plates[3], m_JointSplice.get_Plate(IRJointSplicePlateType.I_JSPT_PLATE_LOWER_FLANGE_EXTERNAL));
			GetData(ThisData.Plates[4], m_JointSplice.get_Plate(IRJointSplicePlateType.I_JSPT_PLATE_LOWER_FLANGE_INTERNAL));

			GetData(ThisData.Bolts[0], m_JointSplice.get_Bolts(IRJointSpliceBoltsSetType.I_JSBST_BOLTS_WEB_SECONDARY));
			GetData(ThisData.Bolts[1], m_JointSplice.get_Bolts(IRJointSpliceBoltsSetType.I_JSBST_BOLTS_WEB_PRIMARY));
			GetData(ThisData.Bolts[2], m_JointSplice.get_Bolts(IRJointSpliceBoltsSetType.I_JSBST_BOLTS_UPPER_FLANGE_SECONDARY));
			GetData(ThisData.Bolts[3], m_JointSplice.get_Bolts(IRJointSpliceBoltsSetType.I_JSBST_BOLTS_UPPER_FLANGE_PRIMARY));
			GetData(ThisData.Bolts[4], m_JointSplice.get_Bolts(IRJointSpliceBoltsSetType.I_JSBST_BOLTS_LOWER_FLANGE_SECONDARY));
			GetData(ThisData.Bolts[5], m_JointSplice.get_Bolts(IRJointSpliceBoltsSetType.I_JSBST_BOLTS_LOWER_FLANGE_PRIMARY));

			GetData(ThisData.Welds, JointSplice.Welds);

			if (m_JointInfo !=null) {
				// On a run, a joint picked in the joint-number control replaces the current joint
				// info before the write.
				if (on_run && (ThisExtension.m_ControlGeom.controlRobotJointNoName.WasChanged)) m_JointInfo = ThisExtension.m_ControlGeom.controlRobotJointNoName.JointInfo;

				// The flag surrounds SetToRobot so that OnCommand skips a Refresh caused by this
				// write.
				m_SetToRobotFlag = true;
				m_JointSplice.SetToRobot(m_JointInfo);
				m_SetToRobotFlag = false;
				// After a run, the joint info is fetched again with the same -1 lookup that Load
				// uses, so later calls see the state written back.
				if (on_run) m_JointInfo = m_RobotApp.Project.Connections.GetInfo(-1);
				}

			return true;
			}

		/// <summary>
		/// Reads the stored dialog location (save false) into Data and moves the main form to it.
		/// </summary>
		public void LocateComponent() {
			Data ThisData = base.ThisData;
			RobotLayout.DialogLocation(m_RobotApp, ref ThisData.Location, false);
			Extension ThisMainExtension = (Extension) base.ThisMainExtension;
			((Form) ((REXExtension) ThisMainExtension).GetForm()).Location = new System.Drawing.Point(ThisData.Location.X, ThisData.Location.Y);
			}

		private bool WasSavedToHost() {

			ArrayList members = new ArrayList();
			return false;
			}

		#endregion


		#region Inherited

		/// <summary>
		/// Loads the project's steel materials into availableMaterials before the base class loads
		/// its own database.
		/// </summary>
		public override void LoadDB() {
			RobotDataManagers.LoadSteelMaterials(ref base.ThisData.availableMaterials, m_RobotApp);
			base.LoadDB();
		}

		/// <summary>
		/// Returns the joint number after a write without run-time re-targeting. It returns null if
		/// there is no splice to write or no joint info to write it to (after Reset).
		/// </summary>
		public override object Execute() {
			// Passing false keeps the current joint info, and returns the joint number only when a
			// splice was written and joint info exists.
			if (!WriteData(false) || m_JointInfo == null) return null;
			return m_JointInfo.Number;
			}

		/// <summary>
		/// Needs the joint info built by SetSelection. It is turned into a new in-structure splice
		/// record with number 0 and name "Splice". The new connection's subtype comes from the two
		/// selected bars. After that, LoadBolts and ReadData fill Data with the new splice's
		/// values. If the created connection is not a splice, m_JointSplice becomes null and the
		/// result is false.
		/// </summary>
		public override bool CreateConnectionOnSelection() {
			if (m_JointInfo == null) return false;
			m_JointInfo.Number = 0;
			m_JointInfo.DefType = IRJointConnectionDefType.I_JCDT_IN_STRUCTURE;
			m_JointInfo.Type = IRJointConnectionType.I_JCT_SPLICE;
			m_JointInfo.Name = "Splice";

			IRJointConnection jointConn = m_RobotApp.Project.Connections.Create(IRJointConnectionType.I_JCT_SPLICE);
			if (jointConn == null) return false;

			m_JointSplice = jointConn as RJointSplice;
			if (m_JointSplice != null) {

				// Vyhodnoceni konstrukce
				IRJointSpliceType jointSpliceType = this.GetSpliceTypeOnSelection();
				m_JointSplice.SubType = jointSpliceType;

				LoadBolts();
				return ReadData();
				}
			return false;
			}

		public override object GetConnectionData() {
			// Builds a new Data from the current one and converts its content into the general
			// form used for exchange.
			Data contextData = new Data(base.ThisData);
			contextData.ConvertContent2General(base.ThisMainExtension.ContentConverter);
			return contextData;
			}

		public override void SetApplication(object app) {
			// Replaces the application used by every later call. A value that is not a
			// RobotApplication gives null.
			m_RobotApp = app as RobotApplication;
			}

		/// <summary>
		/// Accepts only a non-null Data. It updates the main extension's parameters from it and
		/// converts the content back into context form. Any other object returns false and changes
		/// nothing.
		/// </summary>
		public override bool SetConnectionData(object data) {
			if ((data as Data) != null) {
				base.ThisMainExtension.ThisData.ActualizeParameters((Data) data);
				base.ThisData.ConvertContent2Context(base.ThisMainExtension.ContentConverter);
				return true;
				}
			return false;
			}

		/// <summary>
		/// Creates joint info on first use and returns silently if that fails. When elements is
		/// false, selection[0] is a joint number. Otherwise the first two entries are bar numbers,
		/// stored in order after clearing the node and any earlier elements. Each entry must unbox
		/// to int.
		/// </summary>
		public override void SetSelection(object[] selection, bool elements) {
			if (m_JointInfo == null)
				m_JointInfo = m_RobotApp.Project.Connections.CreateInfo();
			if (m_JointInfo == null) return;

			if (!elements) {
				m_JointInfo.Number = (int) selection[0];
				return;
				}

			m_JointInfo.Node = 0;
			m_JointInfo.Elements.Clear();
			m_JointInfo.Elements.AddOne((int) selection[0]);
			m_JointInfo.Elements.AddOne((int) selection[1]);
		}

		/// <summary>
		/// Returns the two stored elements at positions 1 and 2, in the order SetSelection added
		/// them.
		/// </summary>
		public override object[] GetConnectionElements() {
			return new object [] {
				m_JointInfo.Elements.Get(1),
				m_JointInfo.Elements.Get(2)};
			}

		/// <summary>
		/// Looks up the joint by the number stored by SetSelection. Both fields are overwritten on
		/// the way, so a failed lookup leaves m_JointInfo or m_JointSplice null. LoadBolts must run
		/// before ReadData for the bolt indices to be found.
		/// </summary>
		public override bool ReadConnectionFromSelection() {
			if (m_JointInfo == null) return false;

			m_JointInfo = m_RobotApp.Project.Connections.GetInfo(m_JointInfo.Number);
			if (m_JointInfo == null) return false;

			IRJointConnection jointConn = m_RobotApp.Project.Connections.Get(m_JointInfo.Number);
			if (jointConn == null) return false;

			m_JointSplice = jointConn as RJointSplice;
			if (m_JointSplice == null) return false;

			LoadBolts();
			return ReadData();
			}

		/// <summary>
		/// Deletes the connection with the current joint number from the project, and does nothing
		/// when no joint info exists.
		/// </summary>
		public override void RemoveConnection() {
			if (m_JointInfo == null) return;

			m_RobotApp.Project.Connections.Delete(m_JointInfo.Number);
			}

		/// <summary>
		/// Clearing the joint info makes the next SetSelection create a fresh one and makes Execute
		/// return null.
		/// </summary>
		public override void Reset() {
			if (m_JointInfo == null) return;

			m_JointInfo = null;
			}

		/// <summary>
		/// Both selected bars must exist in the structure. If they share any end node, the result
		/// is B2B; otherwise it is C2C. If either bar is missing, the result is B2B. For example,
		/// bars 3–7 and 7–12 share node 7 and give B2B, while 3–7 and 10–12 give C2C.
		/// </summary>
		private IRJointSpliceType GetSpliceTypeOnSelection() {
			RobotStructure structure = m_RobotApp.Project.Structure;

			if (structure.Bars.Exist(m_JointInfo.Elements.Get(1)) !=0 && structure.Bars.Exist(m_JointInfo.Elements.Get(2)) != 0) {
				RobotBar bar1 = structure.Bars.Get(m_JointInfo.Elements.Get(1)) as RobotBar;
				RobotBar bar2 = structure.Bars.Get(m_JointInfo.Elements.Get(2)) as RobotBar;

				int iPrimaryBarStart = bar1.StartNode;
				int iPrimaryBarEnd = bar1.EndNode;
				int iSecondaryBarStart = bar2.StartNode;
				int iSecondaryBarEnd = bar2.EndNode;

				if (iPrimaryBarStart == iSecondaryBarStart ||
				    iPrimaryBarStart == iSecondaryBarEnd ||
				    iPrimaryBarEnd == iSecondaryBarStart ||
				    iPrimaryBarEnd == iSecondaryBarEnd) {
					return IRJointSpliceType.I_JST_SPLICE_B2B;
					}
				else {
					return IRJointSpliceType.I_JST_SPLICE_C2C;
					}
				}

			return IRJointSpliceType.I_JST_SPLICE_B2B;
			}

		#endregion


		#region Inherited Extension

		///<summary>Called when REX extension is created.</summary>
		public override void OnCreate() {
			// Delegates to Create.
			Create();
			}

		///<summary>Called when REX extension is started to modify structure.</summary>
		public override void OnRun() {
			// Delegates to Run.
			Run();
			}

		///<summary>Called when user data is set.</summary>
		public override void OnSetData() {
			// Validates the data, then lets the main extension apply code-dependent data.
			CheckData();
			ThisMainExtension.SetCodeDependentData();
			}

		///<summary>Called by extension when command is received (this function is used by REX extension, not directly by the user).</summary>
		public override object OnCommand(ref REXCommand CommandStruct) {
			// The "UserInterface" query answers whether the UI is shown. In the designer product,
			// the answer is true only in the ASDCreate and ASDModify run contexts. In the EXE
			// product, it is true only when the run context is empty. Other products get null. The
			// type check comes before the string cast so the cast cannot throw.
			if (CommandStruct.Command == REXCommandType.I_CT_INTERNAL && CommandStruct.CommandObject.GetType().Equals(typeof(string)) && (string) CommandStruct.CommandObject == "UserInterface") {
				if (base.ThisApplication.Context2.Product.Type == REXInterfaceType.I_IT_DESIGNER) {
					if (((REXExtension) ThisMainExtension).ExtensionContext.Control.RunContext == "ASDCreate" || ((REXExtension) ThisMainExtension).ExtensionContext.Control.RunContext == "ASDModify") return true;
					else return false;
					}

				if (base.ThisApplication.Context2.Product.Type == REXInterfaceType.I_IT_EXE) {
					if (((REXExtension) ThisMainExtension).ExtensionContext.Control.RunContext == "") return true;
					else return false;
					}

			return null;
			}

			// Dialog-link messages from Robot. Refresh is ignored while WriteData is sending the
			// joint. Otherwise it reloads the joint, updates the image list for symmetry,
			// refreshes the dialogs and restores the window location.
			if (CommandStruct.Command == REXCommandType.I_CT_DIALOGLINK) {
				if (!m_SetToRobotFlag && (string) CommandStruct.CommandObject == "RASS:Refresh") {
					Reload();
					ThisMainExtension.MainControl().SetImageList(base.ThisData.General.symmetrical);
					ThisMainExtension.SetDialogs();

					LocateComponent();
					}

				else if ((string) CommandStruct.CommandObject == "RASS:UpdateParams") {
					Reload();
					ThisMainExtension.SetDialogs();
					}

				else if ((string) CommandStruct.CommandObject == "RASS:CodeChanged") {
					Reload();
					// Only the listed codes go on to rebuild the code-dependent dialogs, data and
					// layout, in this order. Any other code returns false right after the reload.
					switch (ThisMainExtension.CodeNumber) {
						case JointCodeNumber.JointCodeCSN_EN_1993_2005_08:
						case JointCodeNumber.JointCodeEN_1993_2005_08:
						case JointCodeNumber.JointCodeCSN_ENV_1993_1997_04:
						case JointCodeNumber.JointCodeDIN_18800_90_03:
						case JointCodeNumber.JointCodeEurocodeSteelDIN_DIS:
						case JointCodeNumber.JointCodeEurocodeSteel_ENV_DIS:
						case JointCodeNumber.JointCodeUNE_EN_1993_2006_05:
							break;

						default:
							return false;
						}
					ThisMainExtension.CreateCodeDependentDialogs();
					ThisMainExtension.SetCodeDependentDialogs();
					ThisMainExtension.SetCodeDependentData();
					ThisMainExtension.CreateCodeDependentLayout();
					}

				else if ((string) CommandStruct.CommandObject == "RASS:MaterialsChanged") {
					// Re-reads the steel materials so the dialogs list the project's current set.
					RobotDataManagers.LoadSteelMaterials(ref base.ThisData.availableMaterials, m_RobotApp);
					ThisMainExtension.SetDialogs();
					}

				else if ((string) CommandStruct.CommandObject == "RASS:BoltsChanged") {
					}

				else if ((string) CommandStruct.CommandObject == "RASS:UnitsChanged") {
					((REXExtension) ThisMainExtension).OnPreferencesChanged();
					}

				else if ((string) CommandStruct.CommandObject == "RASS:UpdateJointsNoName") {
					// Refreshes the list of joints shown by the joint-number control.
					ThisMainExtension.ControlGeom.controlRobotJointNoName.UpdateJointsNoName();
					}
				}
			
			// Dialog-link messages and any other command end with false.
			return false;
			}

		///<summary>Called when layout is created.</summary>
		public override void OnCreateLayout() {
			((REXExtension) ThisMainExtension).Layout.ConstOptions |= (int) (REXInterfaceOptions.I_MO_PAGE_ZOOM_BUTTON| REXInterfaceOptions.I_MO_HIDE_DIGITIZER_BUTTON);

			((REXExtension) ThisMainExtension).UI.HideCommand("ToolStripSeparatorBPrint");
			((REXExtension) ThisMainExtension).UI.HideCommand("ToolStripMenuItemPrint");
			((REXExtension) ThisMainExtension).UI.HideCommand("toolStripSeparator7");
			((REXExtension) ThisMainExtension).UI.HideCommand("MenuItemPrint");
			((REXExtension) ThisMainExtension).UI.HideCommand("MenuItemCalculations");

			((REXExtension) ThisMainExtension).ExtensionContext.Control.RegionalSettingsSupport = false;
			}

		///<summary>Called when dialogs are created and set.</summary>
		public override void OnSetDialogs() {
			// Moves the window to the stored location once the dialogs are set.
			LocateComponent();
			}

		///<summary>Called when dialog locations are saved/loaded </summary>
		public override void LocateDialog(bool save) {
			Data ThisData = base.ThisData;
			// The save flag decides whether the location in Data is stored or loaded.
			RobotLayout.DialogLocation(m_RobotApp, ref ThisData.Location, save);
			}

		///<summary>Get the current code of the extension.</summary>
		public override JointCodeNumber GetCodeNumber() {
			// Returns the code that ReadData last copied into Data.
			return this.ThisData.code;
			}

		#endregion
	}
}
