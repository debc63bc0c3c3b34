/*
 * Holds every parameter of a steel beam-to-column connection: column and beam sections, brackets,
 * bolts, plates, stiffeners, welds and three code-specific sets, each in its own nested class.
 * Data owns one instance of each nested class. The constructors create or copy them, OnSetDefaults
 * fills placeholders, and OnSave and OnLoad walk the sub-objects from Global to CM66Params in one
 * fixed order. Writing uses VersionCurrent and reading uses VersionLoaded, so older streams parse
 * with their own layout. ConvertContent2General and ConvertContent2Context translate material and
 * bolt names to and from a general form, after which VerifyContent snaps any unknown name back to
 * the first available entry.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Autodesk.REX.Framework;
using REX.Common.Steel.Connections;
using System.Windows.Forms;
using System.Drawing;
using REX.Common.Geometry;
using REX.API.Steel;

using REX.Common.Revit.Parameters;
using System.Linq;
using REX.Common;
using REX.Common.Robot.Tools;

namespace REX.DSteelConnB2CEP
{
	/// <summary>
	/// The generic base receives Data itself, which is why ActualizeParameters and IfGeometryFit
	/// take another Data. IREXRevitData contributes the extensible-storage OnLoad and OnSave pair
	/// further down.
	/// </summary>
	public class Data : REXConnectionData<Data>, IREXRevitData
	{           
		#region Параметры хранения библиотечного файла
        /// <summary>
        /// Starts at zero and is not part of the sequence written by OnSave or read by OnLoad.
        /// </summary>
        public int GeomGroupsCount=0;
        #endregion

        /// <summary>
        /// Both constructors create every one of these sub-objects, so none is null right after
        /// construction. ActualizeParameters can later replace several of them with the very
        /// instances held by another Data.
        /// </summary>
        public GlobalParams Global;
        public SectionParams Column;
        public BeamParams Beam;
        public BracketParams BracketUpper;
        public BracketParams BracketLower;
        public BoltsParams Bolts;
        public PlatesParams Plates;
        public StiffenersParams Stiffeners;
        /// <summary>
        /// Upper and lower tension plates share the PlateDimens layout and are streamed in that
        /// order, after Stiffeners and before Welds.
        /// </summary>
        public PlateDimens TensionPlateUpper;
        public PlateDimens TensionPlateLower;
        public WeldsParams Welds;
        /// <summary>
        /// Code-specific parameter sets. Each writes and reads nothing for stream versions 2 and
        /// below, because their member lists are empty there.
        /// </summary>
        public ParamEC32 EC32Params;
        public ParamPN90 PN90Params;
        public ParamCM66 CM66Params;
        /// <summary>
        /// Chamfer settings for stiffeners and ribs; OnSetDefaults sets the chamfers to zero and
        /// marks rib chamfers as straight.
        /// </summary>
        public StiffenerDetailsParams StiffenerDetails;

        #region Функции данных

        public Data(REXExtension Ext) : base(Ext)
		{
			// Layout version handed to every sub-object by OnSave. Member lists add fields for
			// versions above 1, 2 and 4, so changing this value changes what gets written.
			VersionCurrent = 5;

			SerializeContext = ESerializeContext.hidden;

			// ThisExtension must be an Extension here, otherwise the cast throws
			// InvalidCastException before any sub-object exists.
			SourceContext = ((Extension)ThisExtension).GetCurrentContext();

			Global = new GlobalParams();

            Column = new SectionParams();

			Beam = new BeamParams();
            BracketUpper = new BracketParams();
            BracketLower= new BracketParams();
            Bolts = new BoltsParams();

            Plates = new PlatesParams();
            Stiffeners = new StiffenersParams();
            TensionPlateUpper = new PlateDimens();
            TensionPlateLower = new PlateDimens();
            Welds = new WeldsParams();

            EC32Params = new ParamEC32();
            PN90Params = new ParamPN90();
            CM66Params = new ParamCM66();
            StiffenerDetails = new StiffenerDetailsParams();
        }

        /// <summary>
        /// Builds a separate Data by routing each sub-object through its copy constructor; Column
        /// has no such constructor and goes through SectionParams.Copy instead. Some inner
        /// references stay shared with pattern: Global.availableMaterials, and the bolt arrays and
        /// lists that BoltsParams copies by reference.
        /// </summary>
        public Data(Data pattern) : base(pattern.ThisExtension) 
		{
			VersionCurrent = pattern.VersionCurrent;

			SerializeContext = pattern.SerializeContext;

			SourceContext = pattern.SourceContext;
			
			Global = new GlobalParams(pattern.Global);
						
            Column = new SectionParams();
            Column.Copy(pattern.Column);

			Beam= new BeamParams(pattern.Beam);

			BracketUpper = new BracketParams(pattern.BracketUpper);
			BracketLower = new BracketParams(pattern.BracketLower);

            Bolts = new BoltsParams(pattern.Bolts);
            Plates = new PlatesParams(pattern.Plates);
            Stiffeners = new StiffenersParams(pattern.Stiffeners);
            TensionPlateUpper = new PlateDimens(pattern.TensionPlateUpper);
            TensionPlateLower = new PlateDimens(pattern.TensionPlateLower);

            Welds = new WeldsParams(pattern.Welds);

            EC32Params = new ParamEC32(pattern.EC32Params);
            PN90Params = new ParamPN90(pattern.PN90Params);
            CM66Params = new ParamCM66(pattern.CM66Params);
            StiffenerDetails = new StiffenerDetailsParams(pattern.StiffenerDetails);
        }

		/// <summary>
		/// Fills placeholder values; UnitsSystem does not affect any of them. Every name-like field
		/// receives genVal, and material names absent from availableMaterials are the ones
		/// VerifyContent later replaces with the first available entry.
		/// </summary>
		protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
		{

            string genVal = "default";

			// Default joint kind is the continuing variant of the enum, and the connection starts
			// out bolted.
			Global.kneeType = GlobalParams.Type.beam2column_continue;

            Global.isBolted = true;

			Global.availableMaterials = new string[] {"aaa", "bbb", "ccc"};
			Global.defComponentMaterialName = "STEEL";

			Column.type = 0;
			Column.name = genVal;
			Column.materialName = genVal;
			Column.familyName = genVal;
			Column.Dimens = new REXSectionDimens();


			Beam.Section.type = 0;
            Beam.Section.name = genVal;
			Beam.Section.materialName = genVal;
			Beam.Section.familyName = genVal;
			Beam.Section.Dimens = new REXSectionDimens();
			Beam.angle = 0;


			// Upper bracket starts absent (type none) while the lower one is a bracket, both with
			// zero size and angle.
			BracketUpper.type = BracketParams.Type.none;
			BracketUpper.height = 0;
			BracketUpper.length = 0;
			BracketUpper.angle = 0;
			BracketUpper.materialName = genVal;

			BracketLower.type = BracketParams.Type.bracket;
			BracketLower.height = 0;
			BracketLower.length = 0;
			BracketLower.angle = 0;
			BracketLower.materialName = genVal;

			// One-element placeholder arrays keep index 0 valid for diam_idx and cls_idx, which
			// VerifyBoltsContent falls back to.
			Bolts.diam_idx = 0;
			Bolts.diam = new string[] { genVal };			
			Bolts.cls_idx = 0;
			Bolts.cls = new string[] { genVal };
			// Six rows by two columns. The loops below size the spacing lists from rows: verSpac
			// receives rows-1 = 5 gaps of 0.1, one between each pair of rows, and quantityH
			// receives 6 entries of 2, one per row, while horSpac holds a single 0.015. Add
			// appends, so these entries go after anything the lists already contain.
			Bolts.rows = 6;
			Bolts.cols = 2;
			Bolts.dist_h1 = 0.05;
			Bolts.symmetry = false;
			Bolts.horSpac.Add(0.015);
			for (int i = 1; i <= Bolts.rows - 1; i++)
				Bolts.verSpac.Add(0.1);            
			for (int i = 1; i <= Bolts.rows; i++)
				Bolts.quantityH.Add(2);
            Bolts.equalSpac = false;

            // Additional bolt parameters: category 'A', mi 0.5 and ks 1, kept in AddBoltsParams.
            Bolts.Additional.category = 'A';
            Bolts.Additional.mi = 0.5;
            Bolts.Additional.ks = 1;

			// The three plate materials copy Column.materialName, which was set to genVal above;
			// this block therefore has to stay after the Column defaults.
			Plates.Front.Params.Dimens.materialName = Column.materialName;
            Plates.Front.posUp = 0;
            Plates.Front.posDown = 0;
            Plates.ColumnUp.Params.Dimens.materialName = Column.materialName;
            Plates.ColumnUp.pos = 0;
            Plates.ColumnUp.exist = true;
            Plates.ColumnDown.Params.Dimens.materialName = Column.materialName;
            Plates.ColumnDown.pos = 0;
            Plates.ColumnDown.exist = true;

            // Horizontal column stiffeners exist by default, vertical beam stiffeners do not, and
            // the additional web stiffener type is none while its plate and diagonal still get
            // materials and a right-hand diagonal.
            Stiffeners.HorClmn.materialName = genVal;
            Stiffeners.HorClmn.exist = true;
            Stiffeners.VerBeam.materialName = genVal;
            Stiffeners.VerBeam.exist = false;
            Stiffeners.AddClmnWeb.Plate.Dimens.materialName = genVal;
            Stiffeners.AddClmnWeb.Plate.bilateral = true;
            Stiffeners.AddClmnWeb.Diagonal.materialName = genVal;
            Stiffeners.AddClmnWeb.Diagonal.type = StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.right;
            Stiffeners.AddClmnWeb.type = StiffenersParams.AdditionalOnColumn.Type.none;

			// Every weld size defaults to 0.001, covering both bracket pairs, the plate pair and
			// the three single sizes.
			Welds.BracketUp.flange = 0.001;
			Welds.BracketUp.web = 0.001;
			Welds.BracketLow.flange = 0.001;
			Welds.BracketLow.web = 0.001;
			Welds.flange = 0.001;
			Welds.Plate.hor = 0.001;
			Welds.Plate.ver = 0.001;
			Welds.stiff = 0.001;
			Welds.web = 0.001;

            StiffenerDetails.stiffChamf = 0;
            StiffenerDetails.ribColumnChamf = 0;
            StiffenerDetails.ribBeamChamf = 0;
            StiffenerDetails.isRibChamfStraight = true;
		}

		/// <summary>
		/// Writes the sub-objects in the same order OnLoad reads them. Adding, removing or moving a
		/// call here without the same change in OnLoad shifts every later field in the stream. Each
		/// call receives VersionCurrent, so its member list reflects the newest layout.
		/// </summary>
		protected override bool OnSave(ref BinaryWriter Data)
		{
			// IfSerializeConnection and IfSerializeAdditional, both inherited, decide separately
			// whether the connection block and the additional block are present, so either one may
			// be absent from a stream.
			if (IfSerializeConnection())
			{                
				Global.OnSave(ref Data, VersionCurrent);				

                // Column is a plain SectionParams here and goes through the static helper: three
                // strings, the type, then five dimensions.
                SaveSectionParams(ref Column, ref Data, VersionCurrent);                

				Beam.OnSave(ref Data, VersionCurrent);
                BracketUpper.OnSave(ref Data, VersionCurrent);
				BracketLower.OnSave(ref Data, VersionCurrent);
				Bolts.OnSave(ref Data, VersionCurrent);
                Plates.OnSave(ref Data, VersionCurrent);
                Stiffeners.OnSave(ref Data, VersionCurrent);
                TensionPlateUpper.OnSave(ref Data, VersionCurrent);
                TensionPlateLower.OnSave(ref Data, VersionCurrent);
                Welds.OnSave(ref Data, VersionCurrent);
                EC32Params.OnSave(ref Data, VersionCurrent);
                PN90Params.OnSave(ref Data, VersionCurrent);
                CM66Params.OnSave(ref Data, VersionCurrent);
            }

			// The additional block is appended only when the flag allows it and an
			// AdditionalParameters object exists; OnLoad applies the same two conditions.
			if (IfSerializeAdditional() && AdditionalParameters != null)			
				AdditionalParameters.OnSave(ref Data, VersionCurrent);
			return true;
		}

		/// <summary>
		/// Reads with VersionLoaded, so each sub-object uses the member list of the stream's own
		/// version. For example, a version-1 stream carries no welds plate or single weld sizes, no
		/// bolt diams, DBName or shearPortion, and nothing for the three code parameter sets.
		/// </summary>
		protected override bool OnLoad(ref BinaryReader Data)
		{
			if (IfSerializeConnection())
            {                
				Global.OnLoad(ref Data, VersionLoaded);

				// Same static helper as in OnSave, reading familyName, name, materialName, type
				// and dimensions back in that order.
				LoadSectionParams(ref Column, ref Data, VersionLoaded);
			
				Beam.OnLoad(ref Data, VersionLoaded);
                BracketUpper.OnLoad(ref Data, VersionLoaded);
                BracketLower.OnLoad(ref Data, VersionLoaded);
				Bolts.OnLoad(ref Data, VersionLoaded);
                Plates.OnLoad(ref Data, VersionLoaded);
                Stiffeners.OnLoad(ref Data, VersionLoaded);
                TensionPlateUpper.OnLoad(ref Data, VersionLoaded);
                TensionPlateLower.OnLoad(ref Data, VersionLoaded);
                Welds.OnLoad(ref Data, VersionLoaded);
                EC32Params.OnLoad(ref Data, VersionLoaded);
                PN90Params.OnLoad(ref Data, VersionLoaded);
                CM66Params.OnLoad(ref Data, VersionLoaded);
            }

			if (IfSerializeAdditional() && AdditionalParameters != null)			
				AdditionalParameters.OnLoad(ref Data, VersionLoaded);			
			return true;
		}

		/// <summary>
		/// Takes over d's connection settings while keeping this object's geometry: Beam and Column
		/// stay untouched, and Global keeps everything except kneeType, isFromStructure and
		/// isBolted. Every replaced sub-object becomes the same instance d holds, not a copy.
		/// </summary>
		public override void ActualizeParameters(Data d)
		{
			Global.kneeType = d.Global.kneeType;
            Global.isFromStructure = d.Global.isFromStructure;
            Global.isBolted = d.Global.isBolted;

            // Saved before the swap because the next assignment drops the reference to the current
            // BoltsParams and its catalogue lists.
            string[] clsSaved = Bolts.cls;
            string[] diamSaved = Bolts.diam;
            List<double> diamsSaved = Bolts.diams;
            Bolts = d.Bolts;
            // These writes land in the BoltsParams object that d also holds, since Bolts now
            // refers to it.
            Bolts.cls = clsSaved;
            Bolts.diam = diamSaved;
            Bolts.diams = diamsSaved;
            // d's cls_selected or diam_selected may not exist in the restored lists; this
            // re-resolves the indices and falls back to index 0 when there is no match.
            VerifyBoltsContent();

			BracketLower = d.BracketLower;
			BracketUpper = d.BracketUpper;

            Plates = d.Plates;
            PN90Params = d.PN90Params;
            CM66Params = d.CM66Params;
            EC32Params = d.EC32Params;

            TensionPlateLower = d.TensionPlateLower;
            TensionPlateUpper = d.TensionPlateUpper;

			Welds = d.Welds;

            Stiffeners = d.Stiffeners;
            StiffenerDetails = d.StiffenerDetails;
        }

        /// <summary>
        /// True when d matches this object's beam angle and the b, h, tf and tw of both beam and
        /// column sections, each within 1e-5; the first difference above that returns false.
        /// Example: beam h of 0.300 against 0.300004 differs by 4e-6 and passes, while 0.30002
        /// differs by 2e-5 and fails. Radius r, names and materials do not take part.
        /// </summary>
        public override bool IfGeometryFit(Data d)
        {
            double maxError = 0.00001;

            if (Math.Abs(d.Beam.angle-Beam.angle) > maxError)
                return false;

            if (Math.Abs(d.Beam.Section.Dimens.b - Beam.Section.Dimens.b) > maxError)
                return false;

            if (Math.Abs(d.Beam.Section.Dimens.h - Beam.Section.Dimens.h) > maxError)
                return false;

            if (Math.Abs(d.Beam.Section.Dimens.tf - Beam.Section.Dimens.tf) > maxError)
                return false;

            if (Math.Abs(d.Beam.Section.Dimens.tw - Beam.Section.Dimens.tw) > maxError)
                return false;

            if (Math.Abs(d.Column.Dimens.b - Column.Dimens.b) > maxError)
                return false;

            if (Math.Abs(d.Column.Dimens.h - Column.Dimens.h) > maxError)
                return false;

            if (Math.Abs(d.Column.Dimens.tf - Column.Dimens.tf) > maxError)
                return false;

            if (Math.Abs(d.Column.Dimens.tw - Column.Dimens.tw) > maxError)
                return false;

            return true;
        }


        /// <summary>
        /// Turns each stored general Content value into a name valid in SourceContext and writes it
        /// into the matching materialName or bolt selection field. Nothing happens when
        /// ContentConverter is null.
        /// </summary>
        public override void ConvertContent2Context(IContentConverter ContentConverter)
        {
            if (ContentConverter != null)
            {
                Extension ext = (Extension) ThisExtension;
                // Receives a value from every conversion call. Only the values from the two bolt
                // conversions are used, and each is passed to LoadDB right after the call that
                // produced it.
                string dbName;

                Plates.ColumnDown.Params.Dimens.materialName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.material, Plates.ColumnDown.Params.Dimens.Content, out dbName);
                Plates.ColumnUp.Params.Dimens.materialName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.material, Plates.ColumnUp.Params.Dimens.Content, out dbName);
                Plates.Front.Params.Dimens.materialName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.material, Plates.Front.Params.Dimens.Content, out dbName);
                BracketLower.materialName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.material, BracketLower.Content, out dbName);
				BracketUpper.materialName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.material, BracketUpper.Content, out dbName);

				Stiffeners.AddClmnWeb.Diagonal.materialName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.material, Stiffeners.AddClmnWeb.Diagonal.Content, out dbName);
                Stiffeners.AddClmnWeb.Plate.Dimens.materialName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.material, Stiffeners.AddClmnWeb.Plate.Dimens.Content, out dbName);
                Stiffeners.HorClmn.materialName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.material, Stiffeners.HorClmn.Content, out dbName);
                Stiffeners.VerBeam.materialName = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.material, Stiffeners.VerBeam.Content, out dbName);


                // ContentList is indexed by the same keys, contentDiam and contentCls, that
                // BoltsParams hands to its base constructor.
                Bolts.diam_selected = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.bolts_dia, Bolts.ContentList["diam"], out dbName);                
				// LoadDB is called with the converter's database name before VerifyContent checks
				// the selection against Bolts.diam and Bolts.cls.
				ext.LoadDB(EContentType.bolts_dia, dbName);

                Bolts.cls_selected = ContentConverter.ConvertGeneralToContext(SourceContext, EContentType.bolts_cls, Bolts.ContentList["cls"], out dbName);
				ext.LoadDB(EContentType.bolts_cls, dbName);

                // Runs last, so any converted name not found in availableMaterials or in the bolt
                // lists is replaced by the first entry.
                VerifyContent();
            }
        }        

        /// <summary>
        /// Inverse of ConvertContent2Context for the same nine material holders and two bolt
        /// selections, storing the general form in each Content field or ContentList entry. Only
        /// the diameter passes Bolts.DBName as the database argument; all the other calls pass "".
        /// </summary>
        public override void ConvertContent2General(IContentConverter ContentConverter)
        {
            if (ContentConverter != null)
            {                
                Plates.ColumnDown.Params.Dimens.Content = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.material, Plates.ColumnDown.Params.Dimens.materialName, "");
                Plates.ColumnUp.Params.Dimens.Content = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.material, Plates.ColumnUp.Params.Dimens.materialName, "");
                Plates.Front.Params.Dimens.Content = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.material, Plates.Front.Params.Dimens.materialName, "");
                BracketLower.Content = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.material, BracketLower.materialName, "");
				BracketUpper.Content = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.material, BracketUpper.materialName, "");

				Stiffeners.AddClmnWeb.Diagonal.Content = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.material, Stiffeners.AddClmnWeb.Diagonal.materialName, "");
                Stiffeners.AddClmnWeb.Plate.Dimens.Content = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.material, Stiffeners.AddClmnWeb.Plate.Dimens.materialName, "");
                Stiffeners.HorClmn.Content = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.material, Stiffeners.HorClmn.materialName, "");
                Stiffeners.VerBeam.Content = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.material, Stiffeners.VerBeam.materialName, "");


                Bolts.ContentList["diam"] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.bolts_dia, Bolts.diam_selected, Bolts.DBName);
                Bolts.ContentList["cls"] = ContentConverter.ConvertContextToGeneral(SourceContext, EContentType.bolts_cls, Bolts.cls_selected, "");
            }
        }

        /// <summary>
        /// Each of the nine material names that is not an exact, case-sensitive entry of
        /// Global.availableMaterials is replaced with matList[0]. For example, a name still equal
        /// to genVal that the list lacks becomes the first material. availableMaterials needs at
        /// least one entry whenever a name is missing, because matList[0] is read.
        /// </summary>
        private void VerifyContent()
        {
            List<string> matList = new List<string>(Global.availableMaterials);

            if (!matList.Contains(Plates.ColumnDown.Params.Dimens.materialName)) Plates.ColumnDown.Params.Dimens.materialName = matList[0];
            if (!matList.Contains(Plates.ColumnUp.Params.Dimens.materialName)) Plates.ColumnUp.Params.Dimens.materialName = matList[0];
            if (!matList.Contains(Plates.Front.Params.Dimens.materialName)) Plates.Front.Params.Dimens.materialName = matList[0];
            
            if (!matList.Contains(BracketLower.materialName)) BracketLower.materialName = matList[0];
			if (!matList.Contains(BracketUpper.materialName)) BracketUpper.materialName = matList[0];

			if (!matList.Contains(Stiffeners.AddClmnWeb.Diagonal.materialName)) Stiffeners.AddClmnWeb.Diagonal.materialName = matList[0];
			if (!matList.Contains(Stiffeners.AddClmnWeb.Plate.Dimens.materialName)) Stiffeners.AddClmnWeb.Plate.Dimens.materialName = matList[0];
			if (!matList.Contains(Stiffeners.HorClmn.materialName)) Stiffeners.HorClmn.materialName = matList[0];
			if (!matList.Contains(Stiffeners.VerBeam.materialName)) Stiffeners.VerBeam.materialName = matList[0];

            // Bolt class and diameter selections get the same first-entry fallback.
            VerifyBoltsContent();
        }

        /// <summary>
        /// Maps cls_selected and diam_selected back to indices. The loops do not stop at the first
        /// match, so with duplicate entries the last matching index wins. Example: diam {X, Y} with
        /// diams {0.016, 0.020} and diam_selected Y gives diam_idx 1 and diameter 0.020; an unknown
        /// selection gives index 0, diameter 0.016, and a selection rewritten to X.
        /// </summary>
        private void VerifyBoltsContent()
        {
            bool found = false;

            for (int i = 0; i < Bolts.cls.Length; i++)
            {
                if (Bolts.cls_selected == Bolts.cls[i])
                {
                    Bolts.cls_idx = i;
                    found = true;
                }
            }

            // No match: fall back to the first class and rewrite the selection so the index and
            // text agree; cls must hold at least one entry.
            if (!found)
            {
                Bolts.cls_idx = 0;
				Bolts.cls_selected = Bolts.cls[0];
			}

            found = false;
			for (int i = 0; i < Bolts.diam.Length; i++)
            {
                if (Bolts.diam_selected == Bolts.diam[i])
                {
                    Bolts.diam_idx = i;
					// diameter is taken from diams at the same index as the matched text, so diams
					// must be at least as long as diam.
					Bolts.diameter = Bolts.diams[i];
					found = true;
                }
            }

			if (!found)
			{
                Bolts.diam_idx = 0;
				Bolts.diameter = Bolts.diams[0];
				Bolts.diam_selected = Bolts.diam[0];
            }
        }

        /// <summary>
        /// Fixed layout shared by Column and Beam.Section: familyName, name and materialName as
        /// length-prefixed strings, type, then the five dimensions. Version does not change it.
        /// BinaryWriter.Write(string) throws on null, so all three names must be set before saving.
        /// </summary>
        public static void SaveSectionParams(ref SectionParams sectParams, ref BinaryWriter Data, long Version)
        {
            Data.Write(sectParams.familyName);
            Data.Write(sectParams.name);
            Data.Write(sectParams.materialName);            
            Data.Write(sectParams.type);
            SaveSectionDim(ref sectParams.Dimens, ref Data, Version);
        }

        /// <summary>
        /// Must read in exactly the order SaveSectionParams writes; type comes back as Int32.
        /// </summary>
        public static void LoadSectionParams(ref SectionParams sectParams, ref BinaryReader Data, long Version)
        {
            sectParams.familyName = Data.ReadString();
            sectParams.name = Data.ReadString();
            sectParams.materialName = Data.ReadString();            
            sectParams.type = Data.ReadInt32();
            LoadSectionDim(ref sectParams.Dimens, ref Data, Version);
        }

        /// <summary>
        /// Five doubles in the order b, h, r, tf, tw, which LoadSectionDim reads back in the same
        /// order.
        /// </summary>
        public static void SaveSectionDim(ref REXSectionDimens sectParams, ref BinaryWriter Data, long Version)
        {
            Data.Write(sectParams.b);
            Data.Write(sectParams.h);
            Data.Write(sectParams.r);
            Data.Write(sectParams.tf);
            Data.Write(sectParams.tw);
        }

        public static void LoadSectionDim(ref REXSectionDimens sectParams, ref BinaryReader Data, long Version)
        {
            sectParams.b = Data.ReadDouble();
            sectParams.h = Data.ReadDouble();
            sectParams.r = Data.ReadDouble();
            sectParams.tf = Data.ReadDouble();
            sectParams.tw = Data.ReadDouble();
        }
        #endregion

        #region Функции XmlExtensibleStorage

        /// <summary>
        /// Constant 4 reported to extensible storage; OnLoad below hands the reader on only when
        /// VersionLoaded is above 3.
        /// </summary>
        public int EsSerializationVersion { get { return 4; } }

        /// <summary>
        /// Delegates to AdditionalParameters only when it implements IREXRevitData and
        /// VersionLoaded exceeds 3, e.g. 4. For version 3 or lower, or without such an object,
        /// nothing is read and true is returned.
        /// </summary>
        public bool OnLoad(REXExtensibleStorageReader Data)
        {
			if (VersionLoaded > 3 && AdditionalParameters != null)
			{
				IREXRevitData ex = AdditionalParameters as IREXRevitData;
				if (ex != null)
				{
					return ex.OnLoad(Data);
				}
			}
			return true;
        }
        
        /// <summary>
        /// Unlike OnLoad there is no version condition: it delegates whenever AdditionalParameters
        /// implements IREXRevitData, and otherwise returns true.
        /// </summary>
        public bool OnSave(REXExtensibleStorageWriter Data)
        {
			if (AdditionalParameters != null)
			{
				IREXRevitData ex = AdditionalParameters as IREXRevitData;
				if (ex != null)
				{
					return ex.OnSave(Data);
				}
			}
			return true;
        }

        #endregion

        #region Список параметров

        /// <summary>
        /// Connection-wide settings. Only the six names in GetMembersStringList reach the binary
        /// stream; Location, CodeName, availableMaterials and Context exist only in memory and in
        /// copies.
        /// </summary>
        public class GlobalParams : REXSerializableObject
        {
            public enum Type
            {
                beam2column,
                beam2column_continue
            }
            public Type kneeType;
            public JointCodeNumber code = JointCodeNumber.ISOwithNoCode;
            public string CodeName = "";
            public Point Location = new Point(1, 1);

            public bool isBolted;

            public string defComponentMaterialName;
            public bool isDefComponentMaterialSet;
            public string[] availableMaterials;

            public bool isFromStructure;
            public ESteelConnectionContext Context;


            public GlobalParams()
			{}

            public GlobalParams(GlobalParams pattern)
            {
                this.kneeType = pattern.kneeType;                
                this.isBolted = pattern.isBolted;
                this.defComponentMaterialName = pattern.defComponentMaterialName;
                this.isDefComponentMaterialSet = pattern.isDefComponentMaterialSet;
				// The array is shared with pattern rather than duplicated, so editing an element
				// affects both objects.
				this.availableMaterials = pattern.availableMaterials;
                this.isFromStructure = pattern.isFromStructure;
                this.code = pattern.code;
                this.CodeName = pattern.CodeName;
                this.Location = new Point(pattern.Location.X, pattern.Location.Y);
                this.Context = pattern.Context;
            }

            /// <summary>
            /// kneeType and code are enums and are read as Int32 and cast back. Returning false for
            /// any other name leaves that member to the inherited handling.
            /// </summary>
            protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
            {
                if (member == "kneeType")
				{
                    this.kneeType = (Type)Data.ReadInt32();
                    return true;
                }
                else if (member == "code")
                {
                    this.code = (JointCodeNumber)Data.ReadInt32();
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Mirrors LoadSpecialMember: both enums are written as int, so the stream width must
            /// stay Int32 on both sides.
            /// </summary>
            protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
            {
                if (member == "kneeType")
                {
                    Data.Write((int)kneeType);
                    return true;
                }
                else if (member == "code")
                {
                    Data.Write((int)code);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// This order is the stream order, with code last, after isFromStructure.
            /// </summary>
            protected override List<string> GetMembersStringList(long Version)
            {
                return new List<string>() {
                    "kneeType",
                    "isBolted",
                    "defComponentMaterialName",
                    "isDefComponentMaterialSet",                    
                    "isFromStructure",
                    "code"
                };
            }
        }

        /// <summary>
        /// angle is streamed before Section, and Section goes through the static section helpers
        /// via the special-member hooks.
        /// </summary>
        public class BeamParams : REXSerializableObject
        {
	        public SectionParams Section;
            public double angle;            
			
            public BeamParams()
            {
				Section = new SectionParams();
			}

            public BeamParams(BeamParams pattern)
            {
				Section = new SectionParams();
				Section.Copy(pattern.Section);
		        angle = pattern.angle;            
            }

            protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
            {
                if (member == "Section")
                {
                    LoadSectionParams(ref this.Section, ref Data, Version);
                    return true;
                }
                return false;
            }

            protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
            {
                if (member == "Section")
                {
                    SaveSectionParams(ref this.Section, ref Data, Version);
                    return true;
                }
                return false;
            }

            protected override List<string> GetMembersStringList(long Version)
            {			
                return new List<string>() { "angle", "Section" };
			}
        }

        /// <summary>
        /// Three plain members, category, mi and ks, in that order; none needs a special hook.
        /// </summary>
        public class AddBoltsParams : REXSerializableObject
        {
            public char category;
            public double mi;
            public double ks;
			        
            public AddBoltsParams()            
            {				
            }
	        
            public AddBoltsParams(AddBoltsParams pattern)            
            {                
                category = pattern.category;
                mi = pattern.mi;
                ks = pattern.ks;
            }

            protected override List<string> GetMembersStringList(long Version)
            {
                return new List<string>() { "category", "mi", "ks" };
            }
        }

        /// <summary>
        /// Bolt layout and catalogue selection. diam and cls are parallel display lists addressed
        /// by diam_idx and cls_idx, diams holds the numeric value for each diam entry, and diameter
        /// is the chosen one. The diam and cls arrays and Additional are not in the member list, so
        /// they are not streamed.
        /// </summary>
        public class BoltsParams : REXSerializableContent
        {
            public const string contentCls = "cls";
            public const string contentDiam = "diam";

            public int diam_idx;
            public string[] diam;
			public string diam_selected = "";						
            public List<double> diams = new List<double>();
            public double diameter;			
            public int cls_idx;
            public string[] cls;
            public string cls_selected;
            public int rows;
            public int cols;
            public double dist_h1;
			public bool symmetry;
            public List<double> horSpac;
            public List<double> verSpac;
            /// <summary>
            /// One entry per bolt row, each the bolt count of that row, stored as double; the
            /// defaults put 2 in each of 6 rows.
            /// </summary>
            public List<double> quantityH;
			public bool equalSpac;
            public bool equalHorSpac;
            public bool boltsNumSymmetry;

            public AddBoltsParams Additional;
            public string DBName;

            public enum ShearPortionType
            {
                unthreaded,
                threaded
            };
            public ShearPortionType shearPortion;
            
            /// <summary>
            /// diam and cls start as one-element arrays whose single entry is null, and the three
            /// spacing lists start empty.
            /// </summary>
            public BoltsParams() : base (new string[]{contentDiam, contentCls})
            {                               
                diam = new string[1];
                cls = new string[1];
				horSpac = new List<double>();
                verSpac = new List<double>();
                quantityH = new List<double>();

                Additional = new AddBoltsParams();
            }
            
            /// <summary>
            /// Arrays and lists are taken by reference from pattern, so both objects share them;
            /// only Additional is a new object.
            /// </summary>
            public BoltsParams(BoltsParams pattern) : base (pattern)            
            {
                diam_idx = pattern.diam_idx;
                diam = pattern.diam;
                diameter = pattern.diameter;
                diam_selected = pattern.diam_selected;
                diams = pattern.diams;

                cls_idx = pattern.cls_idx;
                cls = pattern.cls;
                cls_selected = pattern.cls_selected;
                
                rows = pattern.rows;
                cols = pattern.cols;
				dist_h1 = pattern.dist_h1;
				symmetry = pattern.symmetry;
                horSpac = pattern.horSpac;                
                verSpac = pattern.verSpac;				
                quantityH = pattern.quantityH;
				equalSpac = pattern.equalSpac;
                equalHorSpac = pattern.equalHorSpac;
                boltsNumSymmetry = pattern.boltsNumSymmetry;

                Additional = new AddBoltsParams(pattern.Additional);

                DBName = pattern.DBName;
                shearPortion = pattern.shearPortion;
            }

            /// <summary>
            /// DBName is cleared first, so a stream of version 2 or lower, which carries no DBName,
            /// does not keep a previous value.
            /// </summary>
            public override bool OnLoad(ref BinaryReader Data, long Version)
            {
                DBName = "";
                return base.OnLoad(ref Data, Version);
            }

            /// <summary>
            /// diams joins at version 2, DBName at 3 and shearPortion at 5. With VersionCurrent 5
            /// all 18 names are written, while a version-3 or version-4 stream yields 17.
            /// </summary>
            protected override List<string> GetMembersStringList(long Version)
            {
                List<string> membersList = new List<string>();
                membersList.Add("diam_idx");
                membersList.Add("diameter");
                membersList.Add("diam_selected");
                membersList.Add("cls_idx");
                membersList.Add("cls_selected");
                membersList.Add("rows");
                membersList.Add("cols");
                membersList.Add("dist_h1");
                membersList.Add("symmetry");
                membersList.Add("horSpac");
                membersList.Add("verSpac");
                membersList.Add("quantityH");
                membersList.Add("equalSpac");
                membersList.Add("equalHorSpac");
                membersList.Add("boltsNumSymmetry");

                if (Version > 1)
                    membersList.Add("diams");
				if (Version > 2)
					membersList.Add("DBName");
                if (Version > 4)
                    membersList.Add("shearPortion");

                return membersList;
            }

            /// <summary>
            /// The double lists go through LoadDblList. shearPortion is read as Int16 to match the
            /// short written in SaveSpecialMember, unlike the Int32 used for the other enums in
            /// this file.
            /// </summary>
            protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
            {
                if (member == "diams")
                {
                    diams = LoadDblList(ref Data);
                    return true;
                }
                else if (member == "horSpac")
                {
                    horSpac = LoadDblList(ref Data);
                    return true;
                }
                else if (member == "verSpac")
                {
                    verSpac = LoadDblList(ref Data);
                    return true;
                }
                else if (member == "quantityH")
                {
                    quantityH = LoadDblList(ref Data);
                    return true;
                }
                else if (member == "shearPortion")
                {
                    shearPortion = (ShearPortionType)Data.ReadInt16();
                    return true;
                }
                return false;
            }

            protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
            {
                if (member == "diams")
                {
                    SaveDblList(diams, ref Data);
                    return true;
                }
                else if (member == "horSpac")
                {
                    SaveDblList(horSpac, ref Data);
                    return true;
                }
                else if (member == "verSpac")
                {
                    SaveDblList(verSpac, ref Data);
                    return true;
                }
                else if (member == "quantityH")
                {
                    SaveDblList(quantityH, ref Data);
                    return true;
                }
                else if (member == "shearPortion")
                {
                    Data.Write((short)shearPortion);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Plate size, thickness, presence and material, streamed as five plain members in the
        /// listed order with materialName first.
        /// </summary>
        public class PlateDimens : REXSerializableContent
        {                                   
            public bool exist;
            public double dimX;
            public double dimY;
            public double thick;
            public string materialName = "";

            public PlateDimens()
            {}
            
            public PlateDimens(PlateDimens pattern) : base (pattern)            
            {
                materialName = pattern.materialName;
                exist = pattern.exist;
                dimX = pattern.dimX;
                dimY = pattern.dimY;
                thick = pattern.thick;
            }

            protected override List<string> GetMembersStringList(long Version)
            {
                return new List<string>(new string[] { "materialName", "exist", "dimX", "dimY", "thick" });
            }
        }

        /// <summary>
        /// type is the only special member and is stored as Int32; the other seven go through in
        /// list order.
        /// </summary>
        public class BracketParams : REXSerializableContent
        {
            public enum Type
            {
                none,
                vstiff,
                bracket
            };
            public Type type;
            public string materialName;
            public double height;
            public double width;
            public double length;            
            public double angle;
            public double web;
            public double flange;

            public BracketParams()
            {}
            
            public BracketParams(BracketParams pattern) : base (pattern)            
            { 
                type = pattern.type;
	            materialName = pattern.materialName;
                height = pattern.height;
                width = pattern.width;
                length = pattern.length;                
                angle = pattern.angle;           
                web = pattern.web;
                flange = pattern.flange;            
            }

            protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
            {
                if (member == "type")
                {
                    this.type = (Type)Data.ReadInt32();
                    return true;
                }
                return false;
            }

            protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
            {
                if (member == "type")
                {
                    Data.Write((Int32)type);
                    return true;
                }
                return false;
            }

            protected override List<string> GetMembersStringList(long Version)
            {
                return new List<string>(new string[] { "type", "materialName", "height", "width", "length", "angle", "web", "flange" });
            }
        }

        /// <summary>
        /// Three plates written back to back: Front, then ColumnUp, then ColumnDown. Each uses its
        /// own OnLoad and OnSave, with no member list at this level.
        /// </summary>
        public class PlatesParams : REXSerializableObject
        {
            /// <summary>
            /// Wrapper whose stream is exactly its PlateDimens. OnLoad and OnSave return true
            /// whatever Dimens returns.
            /// </summary>
            public class PlateParams : REXSerializableObject
            {
                public PlateDimens Dimens;

                public PlateParams()
                {
                    Dimens = new PlateDimens();
                }

                public PlateParams(PlateParams pattern)
                {
                    Dimens = new PlateDimens(pattern.Dimens);                    
                }

                public override bool OnLoad(ref BinaryReader Data, long Version)
                {
                    Dimens.OnLoad(ref Data, Version);
                    return true;
                }               
                public override bool OnSave(ref BinaryWriter Data, long Version)
                {
                    Dimens.OnSave(ref Data, Version);
                    return true;
                }
            }

            /// <summary>
            /// Params is streamed first through the hooks below, then posUp, posDown and
            /// autoPlateHeight.
            /// </summary>
            public class FrontPlate : REXSerializableObject
            {
                public PlateParams Params;
                public double posUp;
                public double posDown;
                public bool autoPlateHeight;

                public FrontPlate()
                {
                    Params = new PlateParams();
                }

                public FrontPlate(FrontPlate pattern)
                {
                    Params = new PlateParams(pattern.Params);
					posUp = pattern.posUp;
                    posDown = pattern.posDown;
                    autoPlateHeight = pattern.autoPlateHeight;
                }

                protected override List<string> GetMembersStringList(long Version)
                {
                    return new List<string>(new string[] { "Params", "posUp", "posDown", "autoPlateHeight" });
                }

                protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
                {
                    if (member == "Params")
                    {
                        Params.OnLoad(ref Data, Version);
                        return true;
                    }
                    return false;
                }

                protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
                {
                    if (member == "Params")
                    {
                        Params.OnSave(ref Data, Version);
                        return true;
                    }
                    return false;
                }                
            }

            /// <summary>
            /// Same pattern as FrontPlate: Params first, then pos and exist.
            /// </summary>
            public class ColumnPlate : REXSerializableObject
            {
                public PlateParams Params;
                public double pos;
                public bool exist;
                public ColumnPlate()
                {
                    Params = new PlateParams();
                }

                public ColumnPlate(ColumnPlate pattern)
                {
                    Params = new PlateParams(pattern.Params);
					pos = pattern.pos;
					exist = pattern.exist;
                }

                protected override List<string> GetMembersStringList(long Version)
                {
                    return new List<string>(new string[] { "Params", "pos", "exist" });
                }
				
				protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
                {
                    if (member == "Params")
                    {
                        Params.OnLoad(ref Data, Version);
                        return true;
                    }
                    return false;
                }

                protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
                {
                    if (member == "Params")
                    {
                        Params.OnSave(ref Data, Version);
                        return true;
                    }
                    return false;
                }                
            }

            public FrontPlate Front;
            public ColumnPlate ColumnUp;
            public ColumnPlate ColumnDown;

            public PlatesParams()
            {
                Front = new FrontPlate();
                ColumnUp = new ColumnPlate();
                ColumnDown = new ColumnPlate();                
            }

            public PlatesParams(PlatesParams pattern)
            {
                Front = new FrontPlate(pattern.Front);
                ColumnUp = new ColumnPlate(pattern.ColumnUp);
                ColumnDown = new ColumnPlate(pattern.ColumnDown);
            }

            public override bool OnLoad(ref BinaryReader Data, long Version)
            {
                Front.OnLoad(ref Data, Version);
                ColumnUp.OnLoad(ref Data, Version);
                ColumnDown.OnLoad(ref Data, Version);
                return true;
            }

            public override bool OnSave(ref BinaryWriter Data, long Version)
            {
                Front.OnSave(ref Data, Version);
                ColumnUp.OnSave(ref Data, Version);
                ColumnDown.OnSave(ref Data, Version);
                return true;
            }
        }

        /// <summary>
        /// Groups the three stiffener kinds and streams them in the order HorClmn, VerBeam,
        /// AddClmnWeb.
        /// </summary>
        public class StiffenersParams : REXSerializableObject
        {
            /// <summary>
            /// Shares its four-member layout with VerticalOnBeam: two thicknesses, the exist flag
            /// and the material name.
            /// </summary>
            public class HorizontalOnColumn : REXSerializableContent
            {
                public double upThick;
                public double downThick;
                public bool exist;
                public string materialName;

                public HorizontalOnColumn()
                {}

                public HorizontalOnColumn(HorizontalOnColumn pattern) : base (pattern)
                { 
                    upThick = pattern.upThick;
                    downThick = pattern.downThick;
                    exist = pattern.exist;
                    materialName = pattern.materialName;
                }

                protected override List<string> GetMembersStringList(long Version)
                {
                    return new List<string>(new string[] { "upThick", "downThick", "exist", "materialName"});
                }
            }

            public class VerticalOnBeam : REXSerializableContent
            {
                public double upThick;
                public double downThick;
                public bool exist;
                public string materialName;

                public VerticalOnBeam()
                {}

                public VerticalOnBeam(VerticalOnBeam pattern) : base (pattern)
                { 
                    upThick = pattern.upThick;
                    downThick = pattern.downThick;
                    exist = pattern.exist;
                    materialName = pattern.materialName;
                }

                protected override List<string> GetMembersStringList(long Version)
                {
                    return new List<string>(new string[] { "upThick", "downThick", "exist", "materialName" });
                }
            }

            /// <summary>
            /// type is written as a bare Int32 before Diagonal and Plate. OnLoad and OnSave call
            /// into both nested objects, so they must be non-null, and the parameterless
            /// constructor does not create them.
            /// </summary>
            public class AdditionalOnColumn : REXSerializableContent
            {
                public enum Type
                {
                    none,
                    plate,
                    diagonal
                };
                public Type type;
                
				/// <summary>
				/// type is a left, right or dbl choice streamed as Int32 between thick and
				/// materialName.
				/// </summary>
				public class DiagonalOnWeb : REXSerializableContent
				{
					public enum Type
					{
						left,
						right,
						dbl
					}
					public double thick;
					public Type type;                    
					public string materialName;

					public DiagonalOnWeb()
					{}

					public DiagonalOnWeb(DiagonalOnWeb pattern) : base (pattern)
                    { 
                        thick = pattern.thick;
                        type = pattern.type;						
						materialName = pattern.materialName;
                    }

					protected override List<string> GetMembersStringList(long Version)
                    {
						return new List<string>(new string[] { "thick", "type", "materialName"});
					}
					
					protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
                    {
                        if (member == "type")
                        {
                            this.type = (Type)Data.ReadInt32();
                            return true;
                        }
                        return false;
                    }

                    protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
                    {
                        if (member == "type")
                        {
                            Data.Write((Int32)type);
                            return true;
                        }
                        return false;
                    }
				}

                /// <summary>
                /// The parameterless constructor leaves Dimens null. The copy constructor and
                /// StiffenersParams() are the paths shown here that create it.
                /// </summary>
                public class PlateOnWeb : REXSerializableObject
                {
                    public PlateDimens Dimens;
                    public bool bilateral;

                    public PlateOnWeb()
					{}

                    public PlateOnWeb(PlateOnWeb pattern)
                    { 
                        Dimens = new PlateDimens(pattern.Dimens);
                        bilateral = pattern.bilateral;
					}

					protected override List<string> GetMembersStringList(long Version)
                    {
                        return new List<string>(new string[] { "Dimens", "bilateral" });
					}
					
					protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
                    {
                        if (member == "Dimens")
                        {
                            Dimens.OnLoad(ref Data, Version);
                            return true;
                        }
                        return false;
                    }

                    protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
                    {
                        if (member == "Dimens")
                        {
                            Dimens.OnSave(ref Data, Version);
                            return true;
                        }
                        return false;
                    }
                }

                public DiagonalOnWeb Diagonal;
                public PlateOnWeb Plate;

                public AdditionalOnColumn()
                {}

                public AdditionalOnColumn(AdditionalOnColumn pattern) : base (pattern)
                { 
                    type = pattern.type;
                    Diagonal = new DiagonalOnWeb(pattern.Diagonal);
					Plate = new PlateOnWeb(pattern.Plate);
                }

                public override bool OnLoad(ref BinaryReader Data, long Version)
                {
                    type = (Type)Data.ReadInt32();                    
                    Diagonal.OnLoad(ref Data, Version);
                    Plate.OnLoad(ref Data, Version);
                    return true;
                }

                public override bool OnSave(ref BinaryWriter Data, long Version)
                {
                    Data.Write((Int32)type);
                    Diagonal.OnSave(ref Data, Version);
                    Plate.OnSave(ref Data, Version);
                    return true;
                }
            }
        
            public HorizontalOnColumn HorClmn;
            public VerticalOnBeam VerBeam;
            public AdditionalOnColumn AddClmnWeb;

            /// <summary>
            /// Builds the nested chain that the AdditionalOnColumn and PlateOnWeb constructors
            /// leave empty, down to Plate.Dimens, so load and save can reach every level.
            /// </summary>
            public StiffenersParams()
            {
                HorClmn = new HorizontalOnColumn();
                VerBeam = new VerticalOnBeam();
                AddClmnWeb = new AdditionalOnColumn();
                AddClmnWeb.Diagonal = new AdditionalOnColumn.DiagonalOnWeb();
                AddClmnWeb.Plate = new AdditionalOnColumn.PlateOnWeb();
                AddClmnWeb.Plate.Dimens = new PlateDimens();
            }

            /// <summary>
            /// AdditionalOnColumn's copy constructor recreates Diagonal and Plate from pattern, so
            /// the full chain exists here too.
            /// </summary>
            public StiffenersParams(StiffenersParams pattern)
            {
                HorClmn = new HorizontalOnColumn(pattern.HorClmn);
                VerBeam = new VerticalOnBeam(pattern.VerBeam);
                AddClmnWeb = new AdditionalOnColumn(pattern.AddClmnWeb);
            }

            public override bool OnLoad(ref BinaryReader Data, long Version)
            {
                HorClmn.OnLoad(ref Data, Version);
                VerBeam.OnLoad(ref Data, Version);                    
                AddClmnWeb.OnLoad(ref Data, Version);
                return true;
            }

            public override bool OnSave(ref BinaryWriter Data, long Version)
            {
                HorClmn.OnSave(ref Data, Version);
                VerBeam.OnSave(ref Data, Version);
                AddClmnWeb.OnSave(ref Data, Version);
                return true;
            }
        }

        /// <summary>
        /// Weld sizes: one flange and web pair per bracket, a horizontal and vertical pair for the
        /// plate, and three single sizes for flange, web and stiffener.
        /// </summary>
        public class WeldsParams : REXSerializableObject
        {
            public class BracketWelds : REXSerializableObject
            {
                public double flange;
                public double web;

                public BracketWelds()
                {}

                public BracketWelds(BracketWelds pattern)
                { 
                    flange = pattern.flange;
                    web = pattern.web;
                }

                protected override List<string> GetMembersStringList(long Version)
                {
                    return new List<string>(new string[] { "flange", "web" });
                }
            }

            public class PlateWelds : REXSerializableObject
            {
                public double hor;
                public double ver;

                public PlateWelds()
                {}

                public PlateWelds(PlateWelds pattern)
                { 
                    hor = pattern.hor;
                    ver = pattern.ver;
                }

                protected override List<string> GetMembersStringList(long Version)
                {
                    return new List<string>(new string[] { "hor", "ver" });
                }
            }

            public double flange;
            public double web;
            public double stiff;

            public BracketWelds BracketUp;
            public BracketWelds BracketLow;
            public PlateWelds Plate;

            public WeldsParams()
            {
                BracketUp = new BracketWelds();
                BracketLow = new BracketWelds();
                Plate = new PlateWelds();
            }

            public WeldsParams(WeldsParams pattern)
            {
                BracketUp = new BracketWelds(pattern.BracketUp);
                BracketLow = new BracketWelds(pattern.BracketLow);
                Plate = new PlateWelds(pattern.Plate);

                flange = pattern.flange;
                web = pattern.web;
                stiff = pattern.stiff;
            }

            /// <summary>
            /// Version-1 streams hold only the two bracket weld pairs. Plate, flange, web and stiff
            /// are read only for versions above 1 and otherwise keep their current values. OnSave
            /// always writes all of them.
            /// </summary>
            public override bool OnLoad(ref BinaryReader Data, long Version)
            {
                BracketUp.OnLoad(ref Data, Version);
                BracketLow.OnLoad(ref Data, Version);
                if (Version > 1)
                {
                    Plate.OnLoad(ref Data, Version);

                    flange = Data.ReadDouble();
                    web = Data.ReadDouble();
                    stiff = Data.ReadDouble();
                }
                return true;
            }

            public override bool OnSave(ref BinaryWriter Data, long Version)
            {
                BracketUp.OnSave(ref Data, Version);
                BracketLow.OnSave(ref Data, Version);
                Plate.OnSave(ref Data, Version);

                Data.Write(flange);
                Data.Write(web);
                Data.Write(stiff);
                return true;
            }
        }

        #endregion

        #region Параметры оболочек
        /// <summary>
        /// Every member is written only for versions above 2. For version 1 or 2 the list is empty,
        /// and the object reads and writes nothing.
        /// </summary>
        public class ParamEC32 : REXSerializableObject
        {
            public string ShearCtg = "";

            public double Mi;
            public double Ks;

            public enum GlobalAnalysisType
            {
                elastic,
                elastic_plastic,
                plastic
            }
            public GlobalAnalysisType GlobAnalType;

            public enum JointFrameType
            {
                braced,
                sway
            }
            public JointFrameType FrameType;

            public double Gamma0;
            public double Gamma1;
            public double Gamma2;
            public double Gamma3;

            public double Length;
            public double LengthCalc;
            public ParamEC32()
            {
            }

            public ParamEC32(ParamEC32 pattern)
            {
                this.ShearCtg = pattern.ShearCtg;

                this.Mi = pattern.Mi;
                this.Ks = pattern.Ks;

                this.GlobAnalType = pattern.GlobAnalType;
                this.FrameType = pattern.FrameType;
                
                this.Gamma0 = pattern.Gamma0;
                this.Gamma1 = pattern.Gamma1;
                this.Gamma2 = pattern.Gamma2;
                this.Gamma3 = pattern.Gamma3;

                this.Length = pattern.Length;
                this.LengthCalc = pattern.LengthCalc;
			}


            protected override List<string> GetMembersStringList(long Version)
            {
                List<string> membersList = new List<string>();
                if (Version > 2)
                {
                    membersList.Add("ShearCtg");
                    membersList.Add("Mi");
                    membersList.Add("Ks");
                    membersList.Add("GlobAnalType");
                    membersList.Add("FrameType");
                    membersList.Add("Gamma0");
                    membersList.Add("Gamma1");
                    membersList.Add("Gamma2");
                    membersList.Add("Gamma3");
                    membersList.Add("Length");
                    membersList.Add("LengthCalc");
                }
                return membersList;
            }
            /// <summary>
            /// The two enums are read as Int32 and cast back; SaveSpecialMember writes them as int.
            /// </summary>
            protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
            {
                if (member == "GlobAnalType")
                {
                    GlobAnalType = (GlobalAnalysisType)Data.ReadInt32();
                    return true;
                }
                else if (member == "FrameType")
                {
                    FrameType = (JointFrameType)Data.ReadInt32();
                    return true;
                }
                return false;
			}
            protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
            {
                if (member == "GlobAnalType")
                {
                    Data.Write((int)GlobAnalType);
                    return true;
                }
                else if (member == "FrameType")
                {
                    Data.Write((int)FrameType);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Uses the same version gate as ParamEC32: 19 members for versions above 2, none below.
        /// </summary>
        public class ParamPN90 : REXSerializableObject
        {
            public string category = "";

            public bool variableLoads;
            public bool omegaAutoTxt;

            public double coeff_friction;
            public double coeff_alfa;
            public double coeff_omegaTM1;
            public double coeff_omegaTM2;
            public double coeff_omegaTM3;
            public double coeff_omegaTM4;
            public double coeff_omegaRM1;
            public double coeff_omegaRM2;
            public double coeff_omegaRM3;
            public double coeff_omegaRM4;
            public double coeff_omegaTN1;
            public double coeff_omegaTN2;
            public double coeff_omegaTN3;
            public double coeff_omegaRN1;
            public double coeff_omegaRN2;
            public double coeff_omegaRN3;

            public ParamPN90()
            {
            }

            public ParamPN90(ParamPN90 pattern)
            {
                this.category = pattern.category;

                this.variableLoads = pattern.variableLoads;
                this.omegaAutoTxt = pattern.omegaAutoTxt;

                this.coeff_friction = pattern.coeff_friction;
                this.coeff_alfa = pattern.coeff_alfa;
                this.coeff_omegaTM1 = pattern.coeff_omegaTM1;
                this.coeff_omegaTM2 = pattern.coeff_omegaTM2;
                this.coeff_omegaTM3 = pattern.coeff_omegaTM3;
                this.coeff_omegaTM4 = pattern.coeff_omegaTM4;
                this.coeff_omegaRM1 = pattern.coeff_omegaRM1;
                this.coeff_omegaRM2 = pattern.coeff_omegaRM2;
                this.coeff_omegaRM3 = pattern.coeff_omegaRM3;
                this.coeff_omegaRM4 = pattern.coeff_omegaRM4;
                this.coeff_omegaTN1 = pattern.coeff_omegaTN1;
                this.coeff_omegaTN2 = pattern.coeff_omegaTN2;
                this.coeff_omegaTN3 = pattern.coeff_omegaTN3;
                this.coeff_omegaRN1 = pattern.coeff_omegaRN1;
                this.coeff_omegaRN2 = pattern.coeff_omegaRN2;
                this.coeff_omegaRN3 = pattern.coeff_omegaRN3;
			}
            protected override List<string> GetMembersStringList(long Version)
            {
                List<string> membersList = new List<string>();
                if (Version > 2)
                {
                    membersList.Add("category");

                    membersList.Add("variableLoads");
                    membersList.Add("omegaAutoTxt");

                    membersList.Add("coeff_friction");
                    membersList.Add("coeff_alfa");
                    membersList.Add("coeff_omegaTM1");
                    membersList.Add("coeff_omegaTM2");
                    membersList.Add("coeff_omegaTM3");
                    membersList.Add("coeff_omegaTM4");
                    membersList.Add("coeff_omegaRM1");
                    membersList.Add("coeff_omegaRM2");
                    membersList.Add("coeff_omegaRM3");
                    membersList.Add("coeff_omegaRM4");
                    membersList.Add("coeff_omegaTN1");
                    membersList.Add("coeff_omegaTN2");
                    membersList.Add("coeff_omegaTN3");
                    membersList.Add("coeff_omegaRN1");
                    membersList.Add("coeff_omegaRN2");
                    membersList.Add("coeff_omegaRN3");
                }
                return membersList;
            }
            /// <summary>
            /// No member needs special handling, so both hooks return false for every name.
            /// </summary>
            protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
            {
                return false;
            }
            protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
            {
                return false;
            }
        }

        /// <summary>
        /// Two enum choices and a friction coefficient, written only for versions above 2, with the
        /// enums as Int32.
        /// </summary>
        public class ParamCM66 : REXSerializableObject
        {
            public enum AnalisysBolts    // анализ болтов
            {
                bolts_plastic,      // по пластическому распределению
                bolts_elastic    // по упругому распределению
            }
            public AnalisysBolts analBolts;

            public enum AnalisysWebColumn    // анализ стенки колонны на сжатие
            {
                CTICM,        // по методике ЦТИЦМ
                NF_CM66    // по методике НИИ КП
            }
            public AnalisysWebColumn analWebColumn;

            public double coeff_friction;
            public ParamCM66()
            {
            }

            public ParamCM66(ParamCM66 pattern)
            {
                this.analBolts = pattern.analBolts;
                this.analWebColumn = pattern.analWebColumn;
                this.coeff_friction = pattern.coeff_friction;
            }
            protected override List<string> GetMembersStringList(long Version)
            {
                List<string> membersList = new List<string>();
                if (Version > 2)
                {
                    membersList.Add("analBolts");
                    membersList.Add("analWebColumn");
                    membersList.Add("coeff_friction");
                }
                return membersList;
            }
            protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
            {
                if (member == "analBolts")
                {
                    analBolts = (AnalisysBolts)Data.ReadInt32();
                    return true;
                }
                else if (member == "analWebColumn")
                {
                    analWebColumn = (AnalisysWebColumn)Data.ReadInt32();
                    return true;
                }
                return false;
            }
            protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
            {
                if (member == "analBolts")
                {
                    Data.Write((int)analBolts);
                    return true;
                }
                else if (member == "analWebColumn")
                {
                    Data.Write((int)analWebColumn);
                    return true;
                }
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Fixed stream layout without a member list or version check: three doubles followed by a
        /// bool, the same order in OnLoad and OnSave.
        /// </summary>
        public class StiffenerDetailsParams : REXSerializableObject
        {
            public double stiffChamf;
            public double ribColumnChamf;
            public double ribBeamChamf;
            public bool isRibChamfStraight;
            
            public StiffenerDetailsParams()
            { }

            public StiffenerDetailsParams(StiffenerDetailsParams pattern)
            {
                this.stiffChamf = pattern.stiffChamf;
                this.ribColumnChamf = pattern.ribColumnChamf;
                this.ribBeamChamf = pattern.ribBeamChamf;
                this.isRibChamfStraight = pattern.isRibChamfStraight;
            }

            public override bool OnLoad(ref BinaryReader Data, long Version)
            {
                stiffChamf = Data.ReadDouble();
                ribColumnChamf = Data.ReadDouble();
                ribBeamChamf = Data.ReadDouble();
                isRibChamfStraight = Data.ReadBoolean();
                return true;
            }

            public override bool OnSave(ref BinaryWriter Data, long Version)
            {
                Data.Write(stiffChamf);
                Data.Write(ribColumnChamf);
                Data.Write(ribBeamChamf);
                Data.Write(isRibChamfStraight);
                return true;
            }
        }
    }
}
