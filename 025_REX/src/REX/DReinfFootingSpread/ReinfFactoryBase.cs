using System;
using System.IO;

using REX.Common;

using REX.Common.Geometry;


using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Families;

using REX.Common.Structural.Concrete;
using REX.Common.Reinforcement;


namespace REX.DReinfFootingSpread
{
    #region IFactoryBase INTERFACE

    /// <summary>
    /// Base for the factories: it turns the form settings held in the extension data into the
    /// footing parameter objects, and resolves bars, hooks and shapes against the steel databases.
    /// </summary>
    internal class ReinfFactoryBase : REXExtensionObject
    {
        /// <summary>
        /// Cached typed reference; every method below reads the form data through it.
        /// </summary>
        private Extension ext;

        #region Constructors

         public ReinfFactoryBase(REXExtension Extension) : base(Extension)
        {
            // A direct cast, so passing an extension that is not an Extension throws here when the
            // object is built.
            this.ext =  (Extension) Extension;
        }

        #endregion


         #region Functions For Rex


         //-- Funkcija za kreiranje armature temelja
         //-- koriste je ReinfFactoryXXX klase (API i Other)
         protected RnfSpreadFootStirParam CreateBaseFootStirParam()
         {
             // A stirrup parameter set is built fresh from the stirrup form on every call, taking
             // its enable flag, cover and spacing unchanged.
             RnfSpreadFootStirParam StirPar = new RnfSpreadFootStirParam();

             // podaci o stremenima
             Data.UserCntrlRnfStirr FormsRnfS = this.ext.Data.FormsRnfS;

             // koji stremen ide
             StirPar.blnAdd = FormsRnfS.CheckInit;
             // zastitni sloj
             StirPar.dblCover = FormsRnfS.Cover;
             // korak stremena
             StirPar.dblSpacing = FormsRnfS.Space;

             return StirPar;
         }


         //-- Funkcija za kreiranje armature temelja
         //-- koriste je ReinfFactoryXXX klase (API i Other)
         protected RnfSpreadFootDowelsParam CreateBaseFootDowelsParam()
         {
             // Dowel parameters come from the dowel form, except the cover, which depends on
             // whether stirrups are turned on.
             RnfSpreadFootDowelsParam DowelPar = new RnfSpreadFootDowelsParam();

             // podaci o dowelima
             Data.UserCntrlRnfDowel FormsRnfD = this.ext.Data.FormsRnfD;

             // da li da se doda ovaj Nastavak
             DowelPar.blnAdd = FormsRnfD.CheckInit;
             // tip dowela
             DowelPar.Shape = GetFootDowelShapeFromData(FormsRnfD.TypeReinf);

             // priprema Zastitnog sloja za ovaj nastavak
             // i TIPA - na osnovu forme derivirane iz UserCntrl za GEOMETRIJU
             // Odnosno - ako se radi o stremenu, primarna forma je RnfS -> stremen
             // ako NE - onda je to STUB i onda nam treba RnfD -> Dowel (ali HE!!!)
             if (this.ext.Data.FormsRnfS.CheckInit == true)
             {
                 // STREMENI SU UKLJUCENI
                 DowelPar.dblCover = this.ext.Data.FormsRnfS.Cover;
             }
             else
             {
                 // Only without stirrups does the dowel form's own cover apply; with stirrups on,
                 // the stirrup cover is used instead.
                 DowelPar.dblCover = FormsRnfD.Cover;
             }
             
            
             // duzina dela stuba u stubu
             DowelPar.dblLengthInColumn = FormsRnfD.LengthCol;
             
             // duzina dela stuba u temelju
             DowelPar.dblLengthInFoot = FormsRnfD.LengthFoot;
             
             // razmak dowela u poprecnom smeru
             if (this.ext.Data.GeomData.typeColumn == TypeColumn.CIRCLE)
             {
                 // A circular column takes its count from CountC; every other column type uses
                 // NumberB.
                 DowelPar.intNumSideA = FormsRnfD.CountC;
             }
             else
             {
                 // Rectangular and other columns count bars along the width side.
                 DowelPar.intNumSideA = FormsRnfD.NumberB;
             }
            
             // razmak dowela u uzduznom smeru
             DowelPar.intNumSideB = FormsRnfD.NumberL + 2;
            

             return DowelPar;
         }

         //-- Funkcija za kreiranje armature temelja
         //-- koriste je ReinfFactoryXXX klase (API i Other)
         protected RnfSpreadFootBarParam CreateBaseFootBarParam()
         {
             // Each edge cover prefers the New* override object when one is set and otherwise
             // falls back to the plain form value.
             RnfSpreadFootBarParam BarPar = new RnfSpreadFootBarParam();

             // podaci o glavnoj armaturi
             Data.UserCntrlRnfTop FormsRnfT = this.ext.Data.FormsRnfT;
             // The top form supplies the top layer; the bottom layer is always filled from the
             // bottom form.
             Data.UserCntrlRnfBot FormsRnfB = this.ext.Data.FormsRnfB;

             #region DONJI SLOJ(EVI)
             /************************************************
             * DONJI SLOJ
             * ***********************************************/

             // ZASTITNI AZBEST SLOJ ZA DONJI SLOJ (SVE IVICE)
             if (FormsRnfB.NewCover != null)
             {
                 // The override's Distance wins over the plain Cover value.
                 BarPar.dblBottomCover = FormsRnfB.NewCover.Distance;
             }
             else
             {
                 BarPar.dblBottomCover = FormsRnfB.Cover;
             }

             // ZASTITNI AZBEST SLOJ ZA IVICU DONJEG SLOJA (DONJA IVICA!!!)
             if (FormsRnfB.NewCoverl != null)
             {
                 // The lower-side cover takes the Coverl value, the l suffix, not the b one.
                 BarPar.dblBottomLowerSideCover = FormsRnfB.NewCoverl.Distance;
             }
             else
             {
                 BarPar.dblBottomLowerSideCover = FormsRnfB.Coverl;
             }
             
             // ZASTITNI AZBEST SLOJ ZA IVICU DONJEG SLOJA (GORNJA IVICA!!!)
             if (FormsRnfB.NewCoverb != null)
             {
                 // The upper-side cover takes the Coverb value.
                 BarPar.dblBottomUpperSideCover = FormsRnfB.NewCoverb.Distance;
             }
             else
             {
                 BarPar.dblBottomUpperSideCover = FormsRnfB.Coverb;
             }

             // RAZMAK DONJEG SLOJA (IVICA!!!)
             BarPar.dblBottomLowerSpacing = FormsRnfB.Spacel;
             
             // RAZMAK DONJEG SLOJA (IVICA!!!)
             BarPar.dblBottomUpperSpacing = FormsRnfB.Spaceb;
             
             // ASD metrika
             BarPar.intBottomLowerDistEdge = 1;
            

             #endregion

             #region GORNJI SLOJ(EVI)
             /************************************************
             * GORNJI SLOJ
             * ***********************************************/

             // da li da se doda ovaj Nastavak
             BarPar.blnAddTop = FormsRnfT.CheckInit;

             // zastitni sloj gornjeg sloja
             BarPar.dblTopCover = FormsRnfT.Cover;

             // ZASTITNI AZBEST SLOJ ZA IVICU GORNJEG SLOJA (GORNJA IVICA!!!)
             if (FormsRnfT.NewCoverl != null)
             {
                 // For the top layer the mapping is reversed: Coverl feeds the upper side.
                 BarPar.dblTopUpperSideCover = FormsRnfT.NewCoverl.Distance;
             }
             else
             {
                 BarPar.dblTopUpperSideCover = FormsRnfT.Coverl;
             }

             // ZASTITNI AZBEST SLOJ ZA IVICE GORNJEG SLOJA (DONJA IVICA!!!)
             if (FormsRnfT.NewCoverb != null)
             {
                 // And Coverb feeds the lower side of the top layer.
                 BarPar.dblTopLowerSideCover = FormsRnfT.NewCoverb.Distance;
             }
             else
             {
                 BarPar.dblTopLowerSideCover = FormsRnfT.Coverb;
             }

             // korak gustine motki sa gornje ivice
             BarPar.dblTopUpperSpacing = FormsRnfT.Spacel;
             
             // korak gustine motki sa donje ivice
             BarPar.dblTopLowerSpacing = FormsRnfT.Spaceb;

             // ASD metrika
             BarPar.intTopUpperDistEdge = 1;

             #endregion

             // Edge-distance flags are fixed at 1 and are not read from any form.
             return BarPar;
         }

         //-- Funkcija za identifikaciju TIPA DOWELA na osnovu STRINGA (brojcaneVrednosti) iz podataka
         protected eSpreadFootDowel GetFootDowelShapeFromData(int idx)
         {
             // 0 maps to L_SHAPED and 1 to L_SHAPED_INVERSE; every other value, including
             // negatives, falls through to U_SHAPED.
             if (idx == 0)
             {
                 return eSpreadFootDowel.L_SHAPED;
             }
             else if (idx == 1)
             {
                 return eSpreadFootDowel.L_SHAPED_INVERSE;
             }
             else
             {
                 return eSpreadFootDowel.U_SHAPED;  
             }
         }

         //-- Funkcija za identifikaciju TIPA TEMELJA na osnovu STRINGA (brojcaneVrednosti) iz podataka
         protected eSpreadFoot GetFootShapeFromData(TypeFooting foot)
         {
             // Only TRAPEZOID maps to TRAPEZIUM; every other footing type becomes RECTANGLE.
             if (foot == TypeFooting.TRAPEZOID)
             {
                 return eSpreadFoot.TRAPEZIUM; 
             }
             else
             {
                 return eSpreadFoot.RECTANGLE;   
             }
         }

         //-- Funkcija za identifikaciju TIPA STUBA na osnovu STRINGA (brojcaneVrednosti) iz podataka
         protected eSpreadFootColumn GetFootColumnShapeFromData(TypeColumn column)
         {
             // OTHER maps to a steel profile; anything that is neither CIRCLE nor OTHER is treated
             // as rectangular.
             if (column == TypeColumn.CIRCLE)
             {
                 return eSpreadFootColumn.CIRCLE;
             }
             else if (column == TypeColumn.OTHER)
             {
                 return eSpreadFootColumn.STEEL_PROFILE;
             }
             else
             {
                 return eSpreadFootColumn.RECTANGLE;
             }
         }

         /// <summary>
         /// Converts the computed bars, stirrups, dowels and distribution zones into REX shape
         /// objects and appends them to ext.Data.ParamRnf. It returns false only when the path or
         /// shape database name check fails; nothing clears the lists first, so a repeated call
         /// adds duplicates.
         /// </summary>
         protected bool GetParametricShapes(RnfSpreadFoot Reinf, RnfSpreadFootSteelElemParam SteelPar,
                                            string DbPath, string RebarDbName, string ShapeDbName)
         {
             // AppData is fetched but the method reads everything through ext.
             Data AppData = ((Extension)this.ThisExtension).Data;

             REXFamilyConverter converter = new REXFamilyConverter();
             // Families are looked up only in the local database.
             converter.Settings.DatabaseAccess = EDBAccess.Local;

             REXRebarBarTypeDescription descRbt = new REXRebarBarTypeDescription(RebarDbName);
             // The rebar database folder must be set before the length check below reads it.
             descRbt.Directory = DbPath;

             /* ako nije nadjen bar type description ili nema naziva table za REBAR SHAPE
              * ili je putanja prekratka */
             if (descRbt == null || ShapeDbName == "" || descRbt.Directory.Length < 8)
             {
                 // A directory shorter than 8 characters or an empty shape table name stops the
                 // method before the converter is used; the converter is not closed on this path.
                 return false;
             }

             /* ucitavanje desriptora za rebar shape*/
             AREXShapeAnalyse Analyse = new AREXShapeAnalyse(ShapeDbName,
                                                             descRbt.Directory, true);
             // definisanje
             REXFamilyType_RebarBarType RebarTypeFamilyType = null;
             // The hooks are declared outside the loops so that stirrups and dowels can reuse the
             // family types built on their first pass.
             REXFamilyType_RebarHook Hook1FamilyType = null;
             REXFamilyType_RebarHook Hook2FamilyType = null;

             // spremanje PARAMETARSKIH OBLIKOVA ARMATURE u neki objekat
             REXBar Rbar = null;
             // oRebarParam is shared across the sections, and each section sets it before it is
             // read.
             REXBarParam oRebarParam = null;
             
             #region *** PARAMETARSKA ARMATURA ***
             // prolazak kroz armaturu i njeno kreiranje
             if (Reinf.Bar != null)
             {
                 // Each bar is analysed against the shape code of the bar before it; the first bar
                 // starts from an empty code.
                 string barClazz = "";
                 // Bar order matters: the index picks which form parameter applies to that bar.
                 for (int i = 0; i < Reinf.Bar.Length; i++)
                 {
                     // konvertovanje iz beam array-a String u REX string
                     AREXRnfShapeBar XString = new AREXRnfShapeBar(Reinf.Bar[i]);
                     // konstruisanje REXRnfBarPar objekta
                     RnfBar BarElem = XString.GetBar();

                     // dobavljanje REXBar objekta koji nas interesuje iz podataka i sistemske baze
                     REXBar oBar = SteelPar.Elem[BarElem.intMaterialIdx].RebarObj as REXBar;
                     // postavljanje parametra za pojedini elem bar
                     if (ext.Data.FormsRnfT.CheckInit == true)
                     {
                         // With a top layer the order is bottom long, bottom width, top long, top
                         // width; any bar past the fourth uses bottom long.
                         switch (i)
                         {
                             case 0:
                                 oRebarParam = ext.Data.FormsRnfB.ParamLong;
                                 break;
                             case 1:
                                 oRebarParam = ext.Data.FormsRnfB.ParamWidth;
                                 break;
                             case 2:
                                 oRebarParam = ext.Data.FormsRnfT.ParamLong;
                                 break;
                             case 3:
                                 oRebarParam = ext.Data.FormsRnfT.ParamWidth;
                                 break;
                             default:
                                 oRebarParam = ext.Data.FormsRnfB.ParamLong;
                                 break;
                         }
                     }
                     else
                     {
                         // With no top layer only index 1 is the width bar; every other bar takes
                         // bottom long.
                         if (i == 1)
                         {
                             oRebarParam = ext.Data.FormsRnfB.ParamWidth;
                         }
                         else
                         {
                             oRebarParam = ext.Data.FormsRnfB.ParamLong;
                         }
                     }
                     
                     // dobavljanje opisa materijala
                     descRbt.Steel = oRebarParam.Material.Name;
                     // dobavljanje opisa precnika
                     descRbt.BarSize = oBar.Name;

                     // Nadji porodicu Rebar-ove iz baze podataka
                     RebarTypeFamilyType =
                         converter.GetFamily(
                             descRbt,
                             EElementType.ETSteelType,
                             EMaterial.etSteel,
                             ECategoryType.ctRebarShape)
                         as REXFamilyType_RebarBarType;

                     // konstruisanje kuka
                     Hook1FamilyType = new REXFamilyType_RebarHook();
                     // Fresh hook families are made for every bar, which SetHooks then fills in.
                     Hook2FamilyType = new REXFamilyType_RebarHook();

                     // ustupanje halova stremenu, da se oni mogu nacrtati
                     Analyse.SetHooks(XString, Hook1FamilyType, Hook2FamilyType);

                     // The converted bar is analysed with the previous shape code so that
                     // consecutive shapes can be related.
                     Analyse.GetBarShape(XString, RebarTypeFamilyType,
                                         Hook1FamilyType, Hook2FamilyType, barClazz);

                     // Results accumulate in ParamRnf and are never cleared here.
                     ext.Data.ParamRnf.Bars.Add(XString);
                     // This bar's code becomes the reference for the next bar.
                     barClazz = XString.ShapeCode;
                 }
             }
             #endregion

             #region *** PARAMETARSKO STREMENJE ***
             // sada je na redu i stremen (PARAMETARSKI)
             string stirClazz = "";
             // All numStir stirrups are built from the single Reinf.Stir, so they are identical;
             // zero skips the section.
             for (int i = 0; i < Reinf.numStir; i++)
             {
                 // A new wrapper is made on each pass, so each list entry is a separate object.
                 AREXRnfShapeStirrup XString = new AREXRnfShapeStirrup(Reinf.Stir);
                 // konstruisanje REXRnfBarPar objekta
                 RnfStirrup StirElem = XString.GetStirrup();

                 // The bar type and hooks are looked up once and reused for the rest of the
                 // stirrups.
                 if (i==0)
                 {
                     // dobavljanje precnika rebra
                     Rbar = SteelPar.Elem[StirElem.intMaterialIdx].RebarObj as REXBar;
                     // dobavljanje BarParam objekta iz Par objekta
                     oRebarParam = ext.Data.FormsRnfS.ParamMain;

                     // dobavljanje opisa materijala
                     descRbt.Steel = oRebarParam.Material.Name;
                     // dobavljanje opisa precnika
                     descRbt.BarSize = Rbar.Name;

                     // Nadji porodicu Rebar-ove iz baze podataka
                     RebarTypeFamilyType =
                         converter.GetFamily(
                             descRbt,
                             EElementType.ETSteelType,
                             EMaterial.etSteel,
                             ECategoryType.ctRebarShape)
                         as REXFamilyType_RebarBarType;

                     // konstruisanje kuka
                     Hook1FamilyType = new REXFamilyType_RebarHook();
                     // Hook families made here stay in use for the later stirrups.
                     Hook2FamilyType = new REXFamilyType_RebarHook();
                 }

                 // ustupanje halova stremenu, da se oni mogu nacrtati
                 Analyse.SetHooks(XString, Hook1FamilyType, Hook2FamilyType);

                 // The final argument true is passed only on the parametric stirrup path.
                 Analyse.GetStirShape(XString, RebarTypeFamilyType,
                                      Hook1FamilyType, Hook2FamilyType, stirClazz,true);

                 // Every pass appends an entry, so the list grows by numStir.
                 ext.Data.ParamRnf.Stirrups.Add(XString);
                 // Each stirrup passes its shape code on to the next one.
                 stirClazz = XString.ShapeCode;
             }
             #endregion

             #region *** PARAMETARSKI DOWELS ***
             // kreiranje DOKOVA
             if (Reinf.Dowel != null)
             {
                 // The dowel chain starts with an empty code and is kept separate from the bar and
                 // stirrup chains.
                 string dowClazz = "";
                 for (int i = 0; i < Reinf.Dowel.Length; i++)
                 {
                     // konvertovanje iz beam array-a String u REX string
                     AREXRnfShapeBar XString = new AREXRnfShapeBar(Reinf.Dowel[i]);
                     // konstruisanje REXRnfBarPar objekta
                     RnfBar BarElem = XString.GetBar();

                     // All dowels share the material and diameter resolved for the first dowel.
                     if (i == 0)
                     {
                         // dobavljanje Rbar objekta iz liste
                         Rbar = SteelPar.Elem[BarElem.intMaterialIdx].RebarObj as REXBar;
                         // dobavljanje BarParam objekta iz Par objekta
                         oRebarParam = ext.Data.FormsRnfD.ParamMain;

                         // dobavljanje opisa materijala
                         descRbt.Steel = oRebarParam.Material.Name;
                         // dobavljanje opisa precnika
                         descRbt.BarSize = Rbar.Name;

                         // Nadji porodicu Rebar-ove iz baze podataka
                         RebarTypeFamilyType =
                             converter.GetFamily(
                                 descRbt,
                                 EElementType.ETSteelType,
                                 EMaterial.etSteel,
                                 ECategoryType.ctRebarShape)
                             as REXFamilyType_RebarBarType;

                         // konstruisanje kuka
                         Hook1FamilyType = new REXFamilyType_RebarHook();
                         // Later dowels reuse these hook family objects.
                         Hook2FamilyType = new REXFamilyType_RebarHook();
                     }

                     // ustupanje halova stremenu, da se oni mogu nacrtati
                     Analyse.SetHooks(XString, Hook1FamilyType, Hook2FamilyType);

                     // i analiziranje reinforcement strukture
                     Analyse.GetBarShape(XString, RebarTypeFamilyType,
                                         Hook1FamilyType, Hook2FamilyType, dowClazz);

                     // Dowels are appended in the order of Reinf.Dowel.
                     ext.Data.ParamRnf.Dowels.Add(XString);
                     // This dowel's code is passed on to the next dowel.
                     dowClazz = XString.ShapeCode;
                 }
             }
             #endregion

             #region ZONE PARAMETARSKI

             // The stirrup zone is a single object, so at most one entry is added.
             if (Reinf.StirDistZone != null)
             {
                 AREXRnfDistZone XString = new AREXRnfDistZone(Reinf.StirDistZone);
                 ext.Data.ParamRnf.StirZones.Add(XString);
             }
             // Bar zones are an array and each one is added in order.
             if (Reinf.BarDistZone != null)
             {
                 for (int i = 0; i < Reinf.BarDistZone.Length; i++)
                 {
                     AREXRnfDistZone XString = new AREXRnfDistZone(Reinf.BarDistZone[i]);
                     ext.Data.ParamRnf.BarZones.Add(XString);
                 }
             }
             // The Robot stirrup zones are kept in a list of their own.
             if (Reinf.RobotStirDistZone != null)
             {
                 for (int i = 0; i < Reinf.RobotStirDistZone.Length; i++)
                 {
                     AREXRnfDistZone XString = new AREXRnfDistZone(Reinf.RobotStirDistZone[i]);
                     ext.Data.ParamRnf.RobotStirZones.Add(XString);
                 }
             }
             #endregion

             // The converter is closed only on the success path; Analyse is left open.
             converter.Close();
             return true;
         }

         /// <summary>
         /// Resolves the shapes of user-defined bars and stirrups against the databases; the
         /// results are not added to ParamRnf.
         /// </summary>
         protected bool GetArbitraryShapes(string RebarDbName, string ShapeDbName, string Path)
         {
             // The arbitrary reinforcement data lives on the same Data object the constructor
             // cached.
             Data AppData = ((Extension)this.ThisExtension).Data;

             REXFamilyConverter converter = new REXFamilyConverter();
             // Same local-only database access as the parametric path.
             converter.Settings.DatabaseAccess = EDBAccess.Local;

             // Unlike the parametric path, no directory is set and nothing is checked up front.
             REXRebarBarTypeDescription descRbt = new REXRebarBarTypeDescription(RebarDbName);

             /* ucitavanje desriptora za rebar shape*/
             AREXShapeAnalyse Analyse = new AREXShapeAnalyse(ShapeDbName,Path);

             // definisanje
             REXFamilyType_RebarBarType RebarTypeFamilyType = null;
             // Hook families are rebuilt for every element below.
             REXFamilyType_RebarHook Hook1FamilyType = null;
             REXFamilyType_RebarHook Hook2FamilyType = null;

             // spremanje PARAMETARSKIH OBLIKOVA ARMATURE u neki objekat
             REXBar Rbar = null;
             // GetRexBar fills this through its out parameter.
             REXBarParam oRebarParam = null;

             // precuzitavanje oblika u slucaju da je u pitanju proizvoljno stremenje

             Data.ArbitraryReinf Par = AppData.ArbitRnf;
             // A null or empty list skips the bar section without error.
             if (Par != null && Par.Bars != null && Par.Bars.Count > 0)
             {
                 // Each bar is looked up by its own diameter and steel grade.
                 for (int i = 0; i < Par.Bars.Count; i++)
                 {
                     // The stored shape objects are analysed in place.
                     AREXRnfShapeBar XString = Par.Bars[i];
                     RnfBar BarElem = XString.GetBar();
                     // The lookup needs both the diameter and the steel name to match.
                     Rbar = GetRexBar(BarElem.dblDiam, BarElem.strSteel, out oRebarParam);
                     // With no match, the first bar in the collection and its first parameter are
                     // used instead; this throws if the collection is empty.
                     if (Rbar == null)
                     {
                         // The first entry acts as the default bar.
                         Rbar = AppData.InfoData.CollectionReinfBar[0];
                         oRebarParam = Rbar.GetParameter(0);
                     }
                     // The start hook is looked up, then replaced at once by the end hook, and
                     // neither result is used afterwards.
                     REXHook Hook = GetRexHook(BarElem.intHookStart);
                     Hook = GetRexHook(BarElem.intHookEnd);
                     descRbt.Steel = oRebarParam.Material.Name;
                     descRbt.BarSize = Rbar.Name;

                     // Nadji porodicu Rebar-ove iz baze podataka
                     RebarTypeFamilyType =
                         converter.GetFamily(
                             descRbt,
                             EElementType.ETSteelType,
                             EMaterial.etSteel,
                             ECategoryType.ctRebarShape)
                         as REXFamilyType_RebarBarType;

                     // konstruisanje kuka
                     Hook1FamilyType = new REXFamilyType_RebarHook();
                     Hook2FamilyType = new REXFamilyType_RebarHook();

                     // ustupanje halova stremenu, da se oni mogu nacrtati
                     Analyse.SetHooks(XString, Hook1FamilyType, Hook2FamilyType);
                     // i analiziranje reinforcement strukture
                     Analyse.GetBarShape(XString, RebarTypeFamilyType,
                                         Hook1FamilyType, Hook2FamilyType);
                 }
             }
             // Stirrups are handled the same way as the bars above.
             if (Par != null && Par.Stirrups != null && Par.Stirrups.Count > 0)
             {
                 for (int i = 0; i < Par.Stirrups.Count; i++)
                 {
                     AREXRnfShapeStirrup XString = Par.Stirrups[i];
                     RnfStirrup StirElem = XString.GetStirrup();
                     // Same diameter and steel lookup, with the same fallback to the first bar.
                     Rbar = GetRexBar(StirElem.dblDiam, StirElem.strSteel, out oRebarParam);
                     // Falls back to the first bar when nothing matches.
                     if (Rbar == null)
                     {
                         Rbar = AppData.InfoData.CollectionReinfBar[0];
                         oRebarParam = Rbar.GetParameter(0);
                     }
                     // As with the bars, the hook lookups are overwritten and not used.
                     REXHook Hook = GetRexHook(StirElem.intHookStart);
                     Hook = GetRexHook(StirElem.intHookEnd);
                     descRbt.Steel = oRebarParam.Material.Name;
                     descRbt.BarSize = Rbar.Name;

                     // Nadji porodicu Rebar-ove iz baze podataka
                     RebarTypeFamilyType =
                         converter.GetFamily(
                             descRbt,
                             EElementType.ETSteelType,
                             EMaterial.etSteel,
                             ECategoryType.ctRebarShape)
                         as REXFamilyType_RebarBarType;

                     // konstruisanje kuka
                     Hook1FamilyType = new REXFamilyType_RebarHook();
                     // New hook families are made for every stirrup.
                     Hook2FamilyType = new REXFamilyType_RebarHook();

                     // ustupanje halova stremenu, da se oni mogu nacrtati
                     Analyse.SetHooks(XString, Hook1FamilyType, Hook2FamilyType);
                     // i analiziranje reinforcement strukture
                     Analyse.GetStirShape(XString, RebarTypeFamilyType,
                                          Hook1FamilyType, Hook2FamilyType);
                 }
             }

             // uklanjanje
             Analyse.Close();

             // Always true; a failed lookup is covered by the fallback bar rather than reported.
             return true;
         }

         /// <summary>
         /// Removes the part after the last backslash. Example: "C:\\db\\bars.mdb" gives "C:\\db".
         /// A string with no backslash, or one only at index 0, is returned as is, and an empty
         /// string gives "".
         /// </summary>
         protected string ExtractPath(string PathWithName)
         {
             // Input must not be null, because Length is read.
             if (PathWithName.Length > 0)
             {
                 
                 // Only backslashes count as separators.
                 int idx = PathWithName.LastIndexOf("\\");
                 if (idx > 0)
                 {
                     // uklanjanje naziva base
                     PathWithName = PathWithName.Substring(0, idx);
                 }
                 return PathWithName;
             }
             return "";
         }

         /// <summary>
         /// Dobavljanje objekta iz liste definisanih precnika i materijala u bazi
         /// </summary>
         /// <param name="Diam">Prečnik rebra rebra koji se traži</param>
         /// <param name="Steel">Naziv čelika koji se traži</param>
         /// <param name="BarParam">Parametar traženog rebra</param>
         /// <returns></returns>
         protected REXBar GetRexBar(double Diam, string Steel, out REXBarParam BarParam)
         {
             // BarParam stays null whenever null is returned.
             BarParam = null;
             // The first bar with a matching diameter whose parameters include the named steel
             // wins.
             foreach (REXBar ObjBar in ext.Data.InfoData.CollectionReinfBar)
             {
                 // The diameter tolerance borrows the angular epsilon, and both values are used in
                 // their stored units.
                 if (Math.Abs(ObjBar.Diameter - Diam) < REXGeometry.EpsilonRadian)
                 {
                     // našli smo prečnik

                     // nalazimo materijal
                     foreach (REXBarParam ObjParam in ObjBar.CollectionParameter)
                     {
                         // The steel name must match exactly; the comparison is case-sensitive.
                         if (ObjParam.Material.Name == Steel)
                         {
                             BarParam = ObjParam;
                             return (ObjBar);
                         }
                     }
                 }
             }
             return null;
         }

         /// <summary>
         /// Dobavljanje objekta iz liste definisanih kuka u bazi
         /// </summary>
         /// <param name="Angle">ugao koji se traži</param>
         /// <returns>REXHook koji odgovara navedenom uglu</returns>
         protected REXHook GetRexHook(int Angle)
         {
             // The stored hook angle is in radians and is turned into degrees here to compare with
             // the degree argument. Example: π/2 becomes 90.
             foreach (REXHook ObjHook in ext.Data.InfoData.CollectionReinfHook)
             {
                 // Only a near-exact match in degrees is accepted; otherwise null is returned.
                 if (Math.Abs(ObjHook.Angle * 180.0 / Math.PI - Angle) < REXGeometry.EpsilonRadian)
                 {
                     return ObjHook;
                 }
             }
             return null;
         }
        #endregion

    }
    #endregion
}
