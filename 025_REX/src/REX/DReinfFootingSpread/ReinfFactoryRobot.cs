/*
 * Links the spread-footing reinforcement module to a Robot Structural Analysis concrete footing.
 * It reads the footing's geometry, bar catalogue and existing arbitrary reinforcement into the
 * extension's Data, and writes generated reinforcement back onto the footing. OnCreate runs first:
 * it checks the host version and whether the geometry is supported, then sets flags that
 * OnSetDialogs uses to decide whether to reset dialog data. OnDataLoaded runs when data comes from
 * an RXD file and sets the flags that OnRun acts on. OnRun turns the dialog data into
 * spread-footing parameter objects, runs the spread-footing manager, converts the resulting bars,
 * dowels and stirrups into Robot rebar objects and creates them on the footing. OnRun,
 * OnSetDialogs and OnDataLoaded use m_RcFoot when it is set and otherwise the footing currently
 * selected in Robot.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using Autodesk.REX.Framework;
using REX.ContentGenerator;

using REX.DReinfFootingSpread.Resources.Dialogs;
using REX.Common.Geometry;
using REX.Common.Structural.Concrete;
using REX.Common.Structural.Material;
using REX.Common.Reinforcement;

// RSA namespaces
using RobotOM;
using Rcad.Common;

namespace REX.DReinfFootingSpread
{
	// ###############################################################################
	// Class:		ReinfFactoryRobot
	// Description:	Robot Structural Analysis Interface for Footing Foundation
	// ###############################################################################
	internal class ReinfFactoryRobot : ReinfFactoryBase, ReinfFactory
	{
		// ###############################################################################
		#region Constants
		// direction values

		private const int botLowSteelIndex = 0;
		/// <summary>
		/// Together with the bottom-lower slot 0 above, these constants index the six elements of
		/// RnfSpreadFootSteelElemParam.Elem that OnRun allocates. The same numbers are also the bar
		/// positions OnRun switches on when it assigns Robot bar subtypes, so renumbering them
		/// changes both.
		/// </summary>
		private const int botUpSteelIndex = 1;
		private const int topUpSteelIndex = 2;
		private const int topLowSteelIndex = 3;
		private const int dowelSteelIndex = 4;
		private const int stirSteelIndex = 5;
		#endregion /* Constants */

		// ###############################################################################
		#region Fields
		// ###############################################################################
		private bool bResetOnCreateDialog;
		/// <summary>
		/// Set by OnCreate when Robot returned stored parameters for this footing's UniqueId. While
		/// it is true, OnSetDialogs keeps the stored covers, rotation and identity instead of
		/// reading them from the footing.
		/// </summary>
		public bool bLoadedFromHost;
		/// <summary>
		/// Set by OnDataLoaded after a successful RXD load. OnRun then wipes all bars on the
		/// footing and recreates the arbitrary reinforcement held in Data.ArbitRnf.
		/// </summary>
		public bool IsDataLoadedFromRXD;
		/// <summary>
		/// Set in OnDataLoaded when the user agrees to take the file's geometry. OnRun then writes
		/// Data.GeomData back to the footing through SaveGeomInRCT before generating bars.
		/// </summary>
		public bool TakeGemetryFromRXD;
		/// <summary>
		/// Created at the end of OnCreate and filled in OnRun with steel names, diameters and
		/// ribbed flags before it is handed to RobotImport.
		/// </summary>
		protected REX.Common.Robot.RobotReinfSettings m_Settings;
		/// <summary>
		/// When non-null, preferred over the footing currently selected in Robot by OnRun,
		/// OnSetDialogs and OnDataLoaded.
		/// </summary>
		protected RobotOM.IRConcrFooting m_RcFoot;
		/// <summary>
		/// Holds the UniqueId of the footing whose bars were just written, set only when OnRun is
		/// called from the RCad context.
		/// </summary>
		protected string m_AsdObjectId;
		#endregion /* Fields */

		// ###############################################################################
		#region Constructor
		// ###############################################################################
		public ReinfFactoryRobot(REX.Common.REXExtension Extension) : base(Extension) 
		{
		}
		#endregion /* Constructor */

		// ###############################################################################
		#region ReinfFactoryRobot Members
		// ###############################################################################

		TypeColumn ReinfFactory.OnTypeColumn { get => ((Extension)ThisExtension).Data.GeomData.typeColumn; }
		/// <summary>
		/// Both type properties read straight from the shared Data.GeomData, so they reflect
		/// whatever geometry OnCreate, OnDataLoaded or the dialogs last stored there.
		/// </summary>
		TypeFooting ReinfFactory.OnTypeFooting { get => ((Extension)ThisExtension).Data.GeomData.typeFooting; }
		#region Events

		/// <summary>
		/// Performs the creation step: it rejects an old host or an unsupported footing through
		/// SetCreateFail and returns early. Otherwise it loads stored parameters, compares geometry
		/// and fills the bar and hook catalogues. bResetOnCreateDialog and bLoadedFromHost, which
		/// OnSetDialogs reads later, are decided here.
		/// </summary>
		void ReinfFactory.OnCreate()
		{
			Extension ext = (Extension)ThisExtension;

			REX.Common.Robot.RobotImport import = new REX.Common.Robot.RobotImport();
			string RequiredProgramVersion = "23.3.0.3434";
			// If the host is older than the required version, creation fails with a message
			// showing both versions and returns before m_Settings is created.
			if (!import.IsVersion(RequiredProgramVersion))
			{
				string mesText = string.Format(REX.DReinfFootingSpread.Resources.Strings.Texts.ROBOT_VersionInfo, RequiredProgramVersion, import.ProgramVersion);
				ext.SetCreateFail(mesText);
				return;
			}

			// With no current footing the whole block below is skipped, and only m_Settings is
			// created.
			RobotOM.IRConcrFooting rcFoot = import.GetCurrentRnfFoot() as RobotOM.IRConcrFooting;

			// check if rcFoot is null
			if (rcFoot != null)
			{
				// IsGeomSupported accepts only rectangular or trapezoidal shapes of rectangular
				// type with one of three pier types. Anything else fails creation before Data is
				// touched.
				if(!IsGeomSupported(rcFoot))
				{
					ext.SetCreateFail(REX.DReinfFootingSpread.Resources.Strings.Texts.MSG_GeometryIsUnsupported);
					return;
				}

				//// Set parameters ////
				// if no source program is set yet then take RSA
				if (ext.Data.SourceProgram == default(eSourceProgram))
				{
					ext.Data.SourceProgram = eSourceProgram.RSA;
				}

				// Try to load data of parameters from host
				bLoadedFromHost = ext.Robot.Parameters.LoadFromHost(rcFoot.UniqueId);
				// Success means parameters were saved earlier for this UniqueId by SaveToHost in
				// OnRun, so the dialog data need not be reset.
				if(bLoadedFromHost)
				{
					// reset if loaded from host is successfull and reset
					bResetOnCreateDialog = false;
				}
				else
				{
					// reset is must
					bResetOnCreateDialog = true;
				}

				// validate geometry and if not the same then set another flag to true for reset
				DataGeometry geom = getGeometry(rcFoot);
				// Even with stored parameters, a footing whose geometry has changed in Robot
				// forces a reset, and the Robot geometry replaces the stored one.
				if (ext.Data.GeomData != geom)
				{
					bResetOnCreateDialog = true;
					ext.Data.GeomData = geom;
				}

				// get bar combo from host
				ext.Data.FormsRnfB.Cntrl_ComboRebarLong = ext.Data.InfoData.CollectionReinfBar.Count;
				// Both longitudinal combo values take the collection count as it is before
				// FillInfoDataFromRobot appends the host's bar catalogue below.
				ext.Data.FormsRnfT.Cntrl_ComboRebarLong = ext.Data.InfoData.CollectionReinfBar.Count;

				// get bar combo
				Data.InfoContx infoData = ext.Data.InfoData;
				// Fills the bar and hook catalogues of InfoData from the footing's bar database.
				FillInfoDataFromRobot(rcFoot, ref infoData);

				// get stirrup combo
				ext.Data.FormsRnfD.Cntrl_ComboRebar = ext.Data.InfoData.CollectionReinfBar.Count;
				// Unlike the longitudinal combos above, the dowel and stirrup combo values take
				// the count after the host's bars were appended. The stirrup spacing is then set
				// to 0.1 in base units.
				ext.Data.FormsRnfS.Cntrl_ComboRebar = ext.Data.InfoData.CollectionReinfBar.Count;
				ext.Data.FormsRnfS.Space = 0.1;
			}
			// Reached whenever the version check passes, including when no footing is selected or
			// the geometry branch above was skipped.
			m_Settings = new REX.Common.Robot.RobotReinfSettings();

		}
		// -------------

		void ReinfFactory.OnClose()
		{

		}

		/// <summary>
		/// Builds InfoData's bar and hook catalogues from the footing's bar database. Each distinct
		/// diameter name becomes one REXBar carrying one parameter per steel grade that offers it,
		/// and a null hook is added ahead of one hook per positive angle in the database. The
		/// result is appended to d; callers that need a fresh list clear it first, as OnDataLoaded
		/// does.
		/// </summary>
		private void FillInfoDataFromRobot(RobotOM.IRConcrFooting robotFoot, ref REX.DReinfFootingSpread.Data.InfoContx d)
		{
			REX.Common.Robot.Reinforcement.RobotBarNormDb barNormDb = new REX.Common.Robot.Reinforcement.RobotBarNormDb();
			// The database is the one named by the footing's own steel settings, so the catalogue
			// matches the bars Robot can place on this footing.
			barNormDb.Open(robotFoot.Steel.BarsDatabasePath);

			List<string> check = new List<string>();
			// The database reports its unit system once. It decides the factor that converts every
			// diameter read below into metres.
			bool isMetric = barNormDb.Access.IsMetric() != 0;
			int steelSize = barNormDb.Access.SteelSize();
			// The first pass collects each diameter name once, in first-seen order, across all
			// steel grades. For example, a name listed under two grades is stored once.
			for (int i = 0; i < steelSize; i++)
			{
				int steelDiamSize = barNormDb.Access.Steel_DiamSize(i);
				for (int j = 0; j < steelDiamSize; j++)
				{
					string diamNamePart = barNormDb.Access.GetSteelDiam_Name(i, j);
					if (!check.Contains(diamNamePart))
					{
						check.Add(diamNamePart);
					}
				}
			}

			// The second pass scans every grade again and attaches one parameter per grade that
			// lists this name. The bar's diameter is set from each match, so the last matching
			// grade's value stays.
			foreach (string name in check)
			{
				REX.Common.Structural.Concrete.REXBar bar = new REX.Common.Structural.Concrete.REXBar(name, 0);
				for (int i = 0; i < steelSize; i++)
				{
					int steelDiamSize = barNormDb.Access.Steel_DiamSize(i);
					for (int j = 0; j < steelDiamSize; j++)
					{
						if (barNormDb.Access.GetSteelDiam_Name(i, j) == name)
						{
							 // Metric databases store millimetres and imperial ones inches. For
							 // example, 12 becomes 12 × 0.001 = 0.012 m, and 0.5 becomes 0.5 ×
							 // 0.0254 = 0.0127 m.
							 double conv = isMetric ? 0.001 : 0.0254;
							// add diameter
							bar.Diameter = barNormDb.Access.GetSteelDiam(i, j) * conv;
							// add parameter(s)
							REX.Common.Structural.Material.REXMaterial m = new REX.Common.Structural.Material.REXMaterial();
							// The material is identified only by the grade name. Strength and the
							// other REXBarParam values stay zero.
							m.Name = barNormDb.Access.GetSteel(i);
							REX.Common.Structural.Concrete.REXBarParam param = new REX.Common.Structural.Concrete.REXBarParam(0, 0, 0, m);
							bar.AddParameter(param);
						}
					}
				}
				// Only bars that gained at least one grade parameter are added to the catalogue.
				if (bar.CountParameter > 0)
				{
					d.Add_ReinfBar(bar);
				}
			}

			// add null hook
			d.Add_ReinfHook(new REX.Common.Structural.Concrete.REXHook(REX.DReinfFootingSpread.Resources.Strings.Texts.ComboNull, 0, 0));
			// Both hook lists start with the same zero-angle null entry, so the first combo item
			// always means "no hook".
			d.Add_ReinfStirrupTieHook(new REX.Common.Structural.Concrete.REXHook(REX.DReinfFootingSpread.Resources.Strings.Texts.ComboNull, 0, 0));

			// hooks
			int hookSize = barNormDb.Access.HookAngleSize();
			// Database angles are in degrees and are cast to int, so fractional degrees are
			// truncated. Zero or negative angles are skipped because the null hook already covers
			// "none".
			for (int i = 0; i < hookSize; i++)
			{
				int diamDegree = (int)barNormDb.Access.GetHookAngle(i);
				if (diamDegree > 0)
				{
					// The combo text is the radian angle formatted in the user's display units.
					// The same radian value is stored in both the bar and stirrup-tie hook lists.
					string name = ThisExtension.Units.DisplayTextFromBase(REX.Common.Math.REXConstData.ToRad(diamDegree), EUnitType.ANGLE, true);
					d.Add_ReinfHook(new REX.Common.Structural.Concrete.REXHook(name, REX.Common.Math.REXConstData.ToRad(diamDegree), 0));
					d.Add_ReinfStirrupTieHook(new REX.Common.Structural.Concrete.REXHook(name, REX.Common.Math.REXConstData.ToRad(diamDegree), 0));
				}
			}
		}

		/// <summary>
		/// Generates and exports reinforcement. It fills the six steel slots and the geometry, bar,
		/// dowel and stirrup parameters from Data, runs the spread-footing manager and converts the
		/// result into Robot rebars. It then recreates arbitrary bars when data came from an RXD
		/// file, and rebuilds the parametric set unless it is frozen. Any exception in the export
		/// is logged and swallowed, so bars written before the failure remain on the footing.
		/// </summary>
		public virtual void OnRun()
		{
			// The wait cursor is shown for the whole export and restored when the using block
			// ends.
			using (new REX.Common.WaitCursor())
			{
				Extension extRobot = (Extension)ThisExtension;
				// The importer is bound to the running Robot application and to m_Settings, so the
				// settings filled below apply to every CreateRnf call.
				REX.Common.Robot.RobotImport import = new REX.Common.Robot.RobotImport((RobotOM.RobotApplication)extRobot.Robot.RobotApplication, m_Settings);
				RobotOM.IRConcrFooting rcFoot = null;

				// check if stored footing for reinforce is null and depending to that take it
				if(m_RcFoot != null)
				{
					// A stored footing takes priority; otherwise the footing currently selected in
					// Robot is used.
					rcFoot = m_RcFoot;
				}
				else
				{
					rcFoot = import.GetCurrentRnfFoot() as RobotOM.IRConcrFooting;
				}
					

				Data d = extRobot.Data;

				// set geometry if needed
				if (TakeGemetryFromRXD && extRobot.CouldSaveGeomToRobot())
				{
					// Runs only when OnDataLoaded accepted the RXD geometry and the extension
					// allows writing geometry. It pushes Data.GeomData into the footing before
					// bars are laid out.
					SaveGeomInRCT(rcFoot);
				}

				// if not called from RCAD, clear parametric and arbitrary reinforcements
				if (extRobot.ExtensionContext.Control.RunContext != "RCad")
				{
					// Outside RCad the previous parametric and arbitrary lists are dropped. From
					// RCad they are kept so arbitrary data can still be exported below.
					d.ParamRnf.Clear();
					d.ArbitRnf.Clear();
				}

				// Every catalogue diameter is appended to both diameter lists on each run, and the
				// lists are not cleared first.
				foreach (REX.Common.Structural.Concrete.REXBar bar in d.InfoData.CollectionReinfBar)
				{
					m_Settings.REXdiams.Add(bar.Diameter);
					m_Settings.ROBOTdiams.Add(bar.Diameter);
				}

				// Without a footing both steel names are empty, and the try block below is skipped
				// entirely.
				m_Settings.LongSteelName = rcFoot != null ? d.FormsRnfB.ParamLong.Material.Name : "";
				m_Settings.TranSteelName = rcFoot != null ? d.FormsRnfS.ParamMain.Material.Name : "";

				if (rcFoot != null)
				{
					try
					{
						// Kept false, so both CreateRnf calls receive the extension's progress
						// indicator rather than null.
						bool nonplugin = false;

						// to calculate view ranges
						// Objects
						RnfSpreadFootGeomParam spreadGeomParam = new RnfSpreadFootGeomParam();
						RnfSpreadFootBarParam spreadBarParam = new RnfSpreadFootBarParam();
						RnfSpreadFootDowelsParam spreadDowelParam = new RnfSpreadFootDowelsParam();
						RnfSpreadFootStirParam spreadStirParam = new RnfSpreadFootStirParam();
						RnfSpreadFootSteelElemParam spreadSteelParam = new RnfSpreadFootSteelElemParam();
						// One element per steel slot: 0 to 3 for the four bar layers, 4 for dowels
						// and 5 for stirrups.
						spreadSteelParam.Elem = new REX.Common.Reinforcement.RnfSteelElem[6];

						// create BarNorm object
						REX.Common.Robot.Reinforcement.RobotBarNormDb barNormDb = new REX.Common.Robot.Reinforcement.RobotBarNormDb();
						// The same bar database that FillInfoDataFromRobot read supplies the bend
						// diameters and hook lengths in the Set*Params helpers.
						barNormDb.Open(rcFoot.Steel.BarsDatabasePath);

						// fill other members
						m_Settings.IsFreezed = rcFoot.Reinforcement.IsFrozen;
						m_Settings.IsLongSteelRibbed = barNormDb.IsSteelRibbed(m_Settings.LongSteelName);
						m_Settings.IsTranSteelRibbed = barNormDb.IsSteelRibbed(m_Settings.TranSteelName);

						// Geometry is set first so SetRefPointAndMoveRnf can place the reference
						// point from the outline. The final flag requests moving existing
						// reinforcement only when the data came from a program other than RSA.
						SetGeomParams(ref spreadGeomParam);
						extRobot.Data.SetRefPointAndMoveRnf(extRobot, spreadGeomParam, extRobot.Data.SourceProgram != eSourceProgram.RSA,
							extRobot.Data.SourceProgram,
							eSourceProgram.RSA);
						// Longitudinal slots use the longitudinal steel's ribbed flag, while
						// stirrups below use the transverse one.
						SetBarParams(ref spreadBarParam, ref spreadSteelParam, barNormDb, m_Settings.IsLongSteelRibbed);
						SetDowelParams(ref spreadDowelParam, ref spreadSteelParam, barNormDb, m_Settings.IsLongSteelRibbed);
						SetStirrParams(ref spreadStirParam, ref spreadSteelParam, barNormDb, m_Settings.IsTranSteelRibbed);

						// Bars
						// set indices
						spreadBarParam.intBottomLowerIdx = botLowSteelIndex;
						// Indices are assigned after the Set*Params calls because those calls
						// replace the parameter objects with fresh base instances.
						spreadBarParam.intBottomUpperIdx = botUpSteelIndex;
						spreadBarParam.intTopLowerIdx = topLowSteelIndex;
						spreadBarParam.intTopUpperIdx = topUpSteelIndex;
						// Dowels
						spreadDowelParam.intIdx = dowelSteelIndex;
						// Stirrups
						spreadStirParam.intIdx = stirSteelIndex;

						// The manager takes all five parameter sets at once, and Run returns the
						// laid-out bars, dowels and stirrups with their distribution zones.
						AREXRnfSpreadFootMngr spreadManager = new AREXRnfSpreadFootMngr(spreadGeomParam,
							spreadSteelParam,
							spreadBarParam,
							spreadDowelParam,
							spreadStirParam);

						RnfSpreadFoot rnf = spreadManager.Run();

						// Compute parametric reinforce with help of third dll
						d.ParamRnf.Exist = REX.Common.Robot.RobotImport.ParametricBarsExist(rcFoot.Reinforcement);
						// Whether Robot already holds parametric bars is recorded before the list
						// is cleared and refilled from the new layout.
						d.ParamRnf.Clear();
						d.BarDbName = import.GetDbName();
						d.ShapeDbName = import.GetShapeDbName();
						// The bar and shape database names are stored in Data first so they can be
						// passed here and saved with the data.
						GetParametricShapes(rnf, spreadSteelParam, ExtractPath(rcFoot.Steel.BarsDatabasePath), d.BarDbName, d.ShapeDbName);

						// List to catch all converted reinforcement obtained from plugin part
						List<REX.Common.Robot.Reinforcement.RobotRebarNew> rebarNewsBars = new List<REX.Common.Robot.Reinforcement.RobotRebarNew>();
						List<REX.Common.Robot.Reinforcement.RobotRebarNew> rebarNewStirrups = new List<REX.Common.Robot.Reinforcement.RobotRebarNew>();

						// Create REX ref to convertible parametric reinforcements
						Data.ParametricReinf parReinfConvert = ((Extension)ThisExtension).Data.ParamRnf;
						// Create REX converter from common part to remote with parameters defined in Robot
						// Empty transformation for parametric reinforcements realized in STD - without transformation to last analytic shape update
						TransformDbl t = new TransformDbl();
						// An identity transform is used, so the converted rebars keep the
						// coordinates produced by the manager.
						REX.Common.Robot.Reinforcement.AREXRnf2RobotRebarNew converter = new REX.Common.Robot.Reinforcement.AREXRnf2RobotRebarNew(import.GetNewRobotReinfShapeCode(), t);
						if (rnf.numBar > 0)
						{
							// foreach bar compute insertion points from obtained lines and save them to converted
							for (int iBar = 0; iBar < rnf.numBar; iBar++)
							{
								// Convert inputs ShapeBars and StardardBars into UI classes adapters to RSA data (RobotRebarNew)
								REX.Common.Robot.Reinforcement.RobotRebarNew cbar = converter.ConvertBar(parReinfConvert.Bars[iBar]);

								// Prior to 24 version setting a bar types to let more flexible way for insertion shape into ATRINS
								REX.Common.Reinforcement.RnfBar bar = parReinfConvert.Bars[iBar].GetBar();
								// Bar position iBar follows the steel slot numbering. Slots 0 to 3
								// map to bottom, bottom-repeat, top-repeat and top subtypes, and
								// any position 4 or higher is treated as bottom.
								switch (iBar)
								{
									case botLowSteelIndex: // Bottom reinforcement - Min X and Min Y size of footing
										cbar.BarType = butl.IRCBarType.BT_LONGITUDINAL;
										cbar.BarSubType = butl.IRCBarSubType.I_CBST_SpreadBottom;
										break;
									case topLowSteelIndex:
										cbar.BarType = butl.IRCBarType.BT_LONGITUDINAL;
										cbar.BarSubType = butl.IRCBarSubType.I_CBST_SpreadTop;
										break;
									case topUpSteelIndex:
										cbar.BarType = butl.IRCBarType.BT_LONGITUDINAL;
										cbar.BarSubType = butl.IRCBarSubType.I_CBST_SpreadReprise;
										break;
									case botUpSteelIndex: // Bottom reinforcement - Max X and Max Y size of footing
										cbar.BarType = butl.IRCBarType.BT_LONGITUDINAL;
										cbar.BarSubType = butl.IRCBarSubType.I_CBST_SpreadBottomReprise;
										break;
									default:
										cbar.BarType = butl.IRCBarType.BT_LONGITUDINAL;
										cbar.BarSubType = butl.IRCBarSubType.I_CBST_SpreadBottom;
										break;
								}

								// The distribution direction is the unit vector from the bar's
								// first point to its second. For example, points (0,0,0) and
								// (2,0,0) give (1,0,0).
								double[] points1d = REX.Common.Geometry.REXGeometry.GetXYZ(bar.dblPoints, 0);
								double[] points2d = REX.Common.Geometry.REXGeometry.GetXYZ(bar.dblPoints, 1);
								RCADVector v = new RCADVector(new RCADPoint(points1d), new RCADPoint(points2d)).Normal;

								// Insertion points come from the manager's distribution zone for
								// this bar, spread along the direction computed above.
								converter.SetInsPnts(bar, cbar, rnf.BarDistZone[iBar], v.ToArray());
								rebarNewsBars.Add(cbar);
							}
						}

						//foreach dowel its similar
						if (rnf.numDowel > 0)
						{
							for (int iDwl = 0; iDwl < rnf.numDowel; iDwl++)
							{
								// Convert inputs ShapeDwls and StardardDwls into UI classes adapters to RSA data (RobotRebarNew)
								REX.Common.Robot.Reinforcement.RobotRebarNew cDowel = converter.ConvertBar(parReinfConvert.Dowels[iDwl]);

								// Dowels are exported as longitudinal bars with the dowel subtype.
								// No insertion points are set for them here.
								cDowel.BarType = butl.IRCBarType.BT_LONGITUDINAL;
								cDowel.BarSubType = butl.IRCBarSubType.I_CBST_SpreadDowel;

								rebarNewsBars.Add(cDowel);

							}
						}

						//foreach stirups final similar
						if (rnf.numStir > 0)
						{
							for (int iStir = 0; iStir < rnf.numStir; iStir++)
							{
								// Convert inputs ShapeStirrups and StardardStirrupss into UI classes adapters to RSA data (RobotRebarNew)
								REX.Common.Robot.Reinforcement.RobotRebarNew cbar = converter.ConvertStir(parReinfConvert.Stirrups[iStir]);
								// Stirrups are transverse bars. Their insertion points follow the
								// single stirrup zone and vector returned by the manager.
								cbar.BarType = butl.IRCBarType.BT_TRANSVERSE;
								cbar.BarSubType = butl.IRCBarSubType.I_CBST_SpreadStyrrup;

								converter.SetRoundInsPnts(cbar, rnf.StirDistZone, rnf.StirDistVec);
								rebarNewStirrups.Add(cbar);
							}
						}

						// Create explicitly casted footing's objects of RSA
						butl.RCReinforcement rebar = rcFoot.Reinforcement as butl.RCReinforcement;
						// Both casts give the typed Robot objects that CreateRnf fills by
						// reference.
						butl.RCSteel steel = rcFoot.Steel as butl.RCSteel;

						// create and set remote arbitrary reinforcement
						if (IsDataLoadedFromRXD)
						{
							// RSA remove all to clear objects which where not existing in RSA by definition yet
							rebar.RemoveAll();

							// List objects
							List<REX.Common.Robot.Reinforcement.RobotRebarNew> cbars = new List<REX.Common.Robot.Reinforcement.RobotRebarNew>();
							// Every bar on the footing was removed just above, so afterwards the
							// footing holds only the arbitrary rebars from the file, plus any
							// parametric set created below.
							List<REX.Common.Robot.Reinforcement.RobotRebarNew> cstirs = new List<REX.Common.Robot.Reinforcement.RobotRebarNew>();

							// Create REX ref to convertible parametric reinforcements
							Data.ArbitraryReinf arbRnf = ((Extension)ThisExtension).Data.ArbitRnf;
							if (arbRnf.Bars.Count > 0)
							{
								for (int i = 0; i < arbRnf.Bars.Count; i++)
								{
									// Convert inputs ShapeBars and StardardBars into UI classes adapters to RSA data (RobotRebarNew)
									REX.Common.Robot.Reinforcement.RobotRebarNew cbar = converter.ConvertBar(arbRnf.Bars[i]);
									cbars.Add(cbar);
								}
							}

							// If we have simply any stirrups
							if (arbRnf.Stirrups.Count > 0)
							{
								// Each stirrup is paired with the zone list at the same position
								// in StirZones, so the two lists must stay the same length and
								// order.
								int it = 0;
								foreach (REX.Common.Reinforcement.AREXRnfShapeStirrup stir in arbRnf.Stirrups)
								{
									// Convert inputs ShapeStirrups and StardardStirrupss into UI classes adapters to RSA data (RobotRebarNew)
									REX.Common.Robot.Reinforcement.RobotRebarNew rebarNew = converter.ConvertStir(stir);
									converter.SetInsPnts(stir.GetStirrup(), rebarNew, arbRnf.StirZones[it].GetZonesArray());
									cstirs.Add(rebarNew);
									it++;
								}
							}

							import.CreateRnf(ref rebar, ref steel, ref cbars, ref cstirs, (nonplugin) ? null : extRobot.System.SystemBase.Tools.Prograss,
								REX.Common.Robot.RobotImport.eCreateRnfType.CreateArbitrary
								);
						}

						// create and set remote parametric reinforcement
						if (!REX.Common.Robot.RobotImport.ParametricBarsExist(rcFoot.Reinforcement) || !rcFoot.Reinforcement.IsFrozen)
						{
							// RSA BugFix: if rc foot already have references to RSA AddOns then Stereometry is not removed 
							rcFoot.Reinforcement.RemoveParametric();

							import.CreateRnf(ref rebar, ref steel, ref rebarNewsBars, ref rebarNewStirrups, (nonplugin) ? null : extRobot.System.SystemBase.Tools.Prograss,
								REX.Common.Robot.RobotImport.eCreateRnfType.CreateParametric
								);
							// The parametric set is rebuilt only when the footing has no
							// parametric bars or is not frozen. It is removed first so stale bars
							// are not duplicated. A frozen footing with parametric bars keeps
							// them, and Exist keeps the value read from the host.
							parReinfConvert.Exist = true;
						}

						// After a successful export the data counts as RSA-sourced, so the next
						// SetRefPointAndMoveRnf call does not move reinforcement again.
						extRobot.Data.SourceProgram = eSourceProgram.RSA;
						extRobot.Data.NoReinfGeneration = false;
						// Stores the name of the active concrete design code reported by Robot.
						extRobot.Data.RsaRcCode = import.GetRnfCodeName(((RobotOM.RobotApplication)extRobot.Robot.RobotApplication).Project.Preferences.GetActiveCodeNumber(IRobotCodeType.I_CT_CONCR));
						// Saving under the footing's UniqueId lets OnCreate later find these
						// parameters and skip the dialog reset.
						extRobot.Robot.Parameters.SaveToHost(rcFoot.UniqueId);
						// A drawing (called from RCAD) keeps the id of the footing drawn with its bars.
						if (extRobot.ExtensionContext.Control.RunContext == "RCad")
							m_AsdObjectId = rcFoot.UniqueId.ToString();
					}
					catch (System.Exception ex)
					{
						// The failure is only logged; OnRun returns normally and no error reaches
						// the caller.
						REX.Common.REXLogger.Set("");
						REX.Common.REXLogger.Log(REX.Common.REXLogger.Level.Error, "Reinforcement export exception!: ", ex);
					}
				}
			}
		}

		/// <summary>
		/// Writes Data.GeomData back to the footing: twelve dimensions, then shape, pier type and
		/// footing type. It returns false only for a circular column or a NULL footing type,
		/// checked after the dimensions are computed but before anything is written. It returns
		/// true when robotFoot is null and when an exception was logged.
		/// </summary>
		private bool SaveGeomInRCT(RobotOM.IRConcrFooting robotFoot)
		{
			Extension extRobot = (Extension)ThisExtension;
			Data d = extRobot.Data;
			if (robotFoot != null)
			{

				try
				{
					double length = 0, width = 0, bandng = 0, bandhg = 0, bandlg = 0, hheight = 0, extx = 0, exty = 0, extxn = 0, extyn = 0, exthx = 0, exthy = 0;
					// Splits the REX geometry into the twelve Robot dimensions, in the same order
					// that getGeometry reads them.
					Data.GetRsaGeomParams(d.GeomData, true, out length, out width, out bandng, out bandhg, out bandlg, out hheight, out extx, out exty, out extxn, out extyn, out exthx, out exthy);

					if (d.GeomData.typeColumn == TypeColumn.CIRCLE || d.GeomData.typeFooting == TypeFooting.NULL)
						return false;

					robotFoot.Geometry.SetDim(IRConcrFootingDimType.I_CFDT_LENGTH, length);
					robotFoot.Geometry.SetDim(IRConcrFootingDimType.I_CFDT_WIDTH, width);
					robotFoot.Geometry.SetDim(IRConcrFootingDimType.I_CFDT_BANDNG, bandng);
					robotFoot.Geometry.SetDim(IRConcrFootingDimType.I_CFDT_BANDHG, bandhg);
					robotFoot.Geometry.SetDim(IRConcrFootingDimType.I_CFDT_BANDLG, bandlg);
					robotFoot.Geometry.SetDim(IRConcrFootingDimType.I_CFDT_HEIGHT, hheight);
					robotFoot.Geometry.SetDim(IRConcrFootingDimType.I_CFDT_EXLEN, extx);
					robotFoot.Geometry.SetDim(IRConcrFootingDimType.I_CFDT_EXWD, exty);
					robotFoot.Geometry.SetDim(IRConcrFootingDimType.I_CFDT_EXLENN, extxn);
					robotFoot.Geometry.SetDim(IRConcrFootingDimType.I_CFDT_EXWDN, extyn);
					robotFoot.Geometry.SetDim(IRConcrFootingDimType.I_CFDT_EXLENH, exthx);
					robotFoot.Geometry.SetDim(IRConcrFootingDimType.I_CFDT_EXWDH, exthy);

					// Shape 
					switch (d.GeomData.typeFooting)
					{

						// A T-section is stored as a rectangular shape. Any other footing type
						// leaves Robot's current shape unchanged.
						case TypeFooting.RECTANGLE:
						case TypeFooting.T_SECTION:
							robotFoot.Geometry.Shape = IRConcrFootingShapeType.I_CFST_RECTANGULAR;
							break;
						case TypeFooting.TRAPEZOID:
							robotFoot.Geometry.Shape = IRConcrFootingShapeType.I_CFST_TRAPEZOIDAL;
							break;
						default:
							break;
					}

					// PierType - Stulp -> rotation axis  
					switch (d.GeomData.typeColumn)
					{
						// These three pier types are exactly the ones IsGeomSupported accepts. A
						// circular column never gets here because of the early return.
						case TypeColumn.NULL:
							robotFoot.Geometry.PierType = IRConcrFootingPierType.I_CFPT_INFMT;
							break;
						case TypeColumn.RECTANGLE:
							robotFoot.Geometry.PierType = IRConcrFootingPierType.I_CFPT_RMT;
							break;

						case TypeColumn.OTHER:
							robotFoot.Geometry.PierType = IRConcrFootingPierType.I_CFPT_CUSTOMPR;
							break;
						default:
							break;
					}

					// Type - limit geometry
					robotFoot.Geometry.Type = IRConcrFootingType.I_CFT_RECTANGULAR;
				}
				catch (System.Exception ex)
				{
					// Dimensions written before the failure stay on the footing.
					REX.Common.REXLogger.Set("");
					REX.Common.REXLogger.Log(REX.Common.REXLogger.Level.Error, "RSA: RCT foot geometry definition exception!: ", ex);
				}
			}

			// The result does not tell whether the footing was changed, only whether the type
			// checks above rejected it.
			return true;
		}

		/// <summary>
		/// No work is done when data flows back.
		/// </summary>
		void ReinfFactory.OnDataBack()
		{
		}

		bool ReinfFactory.OnClear()
		{	
			// Clearing always reports success without touching any state.
			return true;
		}

		/// <summary>
		/// Prepares dialog data. It takes geometry from the footing when there is one and reloads
		/// the footing's arbitrary reinforcement into Data, which also decides whether the
		/// arbitrary layout is shown. It resets loaded values when OnCreate asked for it, seeds
		/// covers and identity from Robot when nothing was stored, and applies defaults that use
		/// the footing's selected steel names.
		/// </summary>
		public virtual void OnSetDialogs()
		{
			Extension extRobot = (Extension)ThisExtension;
			Data data = extRobot.Data;

			// A plain importer is enough here because only the current footing and the database
			// name are read.
			REX.Common.Robot.RobotImport import = new REX.Common.Robot.RobotImport();
			RobotOM.IRConcrFooting rcFoot = null;

			// check if stored footing for reinforce is null and depending to that take it
			if (m_RcFoot != null)
			{
				rcFoot = m_RcFoot;
			}
			else
			{
				rcFoot = import.GetCurrentRnfFoot() as RobotOM.IRConcrFooting;
			}

			// Without a footing the stored geometry is kept, and the reference point is left as it
			// was.
			DataGeometry geom = rcFoot != null ? getGeometry(rcFoot) : data.GeomData;
			if (rcFoot != null)
				data.SetRefPoint(extRobot, geom.secionBot);

			// clear arbitrary reinf
			data.ArbitRnf.Clear();
			// Both the arbitrary reinforcement and its display list are emptied first, because
			// CopyArbitraryRnfFromRobot appends to them.
			data.Arbitrary.ArbitraryBars.Clear();

			// if some geometry/user changes made then copy arbitrary rebar from Robot
			if (rcFoot != null)
				CopyArbitraryRnfFromRobot(extRobot, rcFoot, import, geom, ref data.ArbitRnf);
			// Empty style names are passed, so every row in the arbitrary display list has an
			// empty style.
			FillArbitraryInfoFromArbitRnf("", "");
			// The arbitrary layout is shown only if at least one bar or stirrup was found on the
			// footing.
			extRobot.IsArbitrary = data.Arbitrary.ArbitraryBars.Count > 0;
			extRobot.ShowArbitraryLayout(extRobot.IsArbitrary);

			if (rcFoot != null)
			{
				// Loaded values are cleared when Data was never initialized, or when OnCreate
				// found no stored parameters or a changed geometry.
				if (!data.InitializeData || bResetOnCreateDialog)
				{
					// OnClearLoadedData runs before the Robot values below are applied, so those
					// values are not wiped.
					data.OnClearLoadedData();
				}

				// default controls
				Data.InfoContxRevit d = new Data.InfoContxRevit();
				// The catalogue is copied into a fresh InfoContxRevit that also carries the
				// footing name. It replaces InfoData at the end of this block.
				d.SetValue(data.InfoData);
				d.GeomFamilyName = rcFoot.Name;

				// if nothing from host was load then use local connection
				if (!bLoadedFromHost)
				{
					// Bottom and top layers use the footing's nominal cover on all three sides,
					// while dowels and stirrups use the pier cover.
					data.FormsRnfB.Cover = rcFoot.CalculationOptions.NominalCover;
					data.FormsRnfB.Coverb = rcFoot.CalculationOptions.NominalCover;
					data.FormsRnfB.Coverl = rcFoot.CalculationOptions.NominalCover;
					data.FormsRnfT.Cover = rcFoot.CalculationOptions.NominalCover;
					data.FormsRnfT.Coverb = rcFoot.CalculationOptions.NominalCover;
					data.FormsRnfT.Coverl = rcFoot.CalculationOptions.NominalCover;
					data.FormsRnfD.Cover = rcFoot.CalculationOptions.NominalPierCover;
					data.FormsRnfS.Cover = rcFoot.CalculationOptions.NominalPierCover;

					// Rotation and element count come from Robot, and the identity count follows
					// the element count.
					data.GeomData.Ang = rcFoot.FootRotation;
					data.GeomData.NumberOfElements = rcFoot.NumberOfElements;

					data.Ident.Name = rcFoot.Name;
					data.Ident.Count = data.GeomData.NumberOfElements;
				}

				data.InfoData = d;
			}

			// Defaults are applied after the values above, whether or not a footing exists.
			data.SetDefaults();
			data.FormsGeom.SetDefault();
			// With no current footing no default steel is named; this interface type does not use
			// it.
			data.FormsRnfB.SetDefault(REXInterfaceType.ALL, ThisApplication.Context2.Engine.Units.UnitsSystem, rcFoot?.Steel.get_SelectedName(RobotOM.IRConcrSteelType.I_RCBST_LONGMAT));
			data.FormsRnfT.SetDefault(REXInterfaceType.ALL, ThisApplication.Context2.Engine.Units.UnitsSystem, rcFoot?.Steel.get_SelectedName(RobotOM.IRConcrSteelType.I_RCBST_LONGMAT));
			data.FormsRnfD.SetDefault(REXInterfaceType.ALL, ThisApplication.Context2.Engine.Units.UnitsSystem, rcFoot?.Steel.get_SelectedName(RobotOM.IRConcrSteelType.I_RCBST_LONGMAT));
			data.FormsRnfS.SetDefault(REXInterfaceType.ALL, ThisApplication.Context2.Engine.Units.UnitsSystem, rcFoot?.Steel.get_SelectedName(RobotOM.IRConcrSteelType.I_RCBST_TRANSMAT));
			// The content-generator flag is switched on every time dialogs are prepared.
			data.UsingContentGenerator = true;

			// The bar database name is refreshed from Robot so OnDataLoaded can compare it with a
			// file's stored name.
			data.BarDbName = import.GetDbName();
		}

		// ###############################################################################
		#endregion /* Events */
		#endregion /* ReinfFactoryRobot Members */


		// ###############################################################################
		#region Helpers
		// ###############################################################################
		protected DataGeometry getGeometry(RobotOM.IRConcrFooting robotFoot)
		{
			// Reads the twelve Robot dimensions in the order GetRsaGeomToRex expects, followed by
			// the trapezoidal and complicated flags, the pier type as an int, the element count
			// and the rotation. OnCreate, OnSetDialogs and OnDataLoaded compare the result with
			// Data.GeomData to detect geometry changes.
			return Data.GetRsaGeomToRex(true,
				robotFoot.Geometry.GetDim(IRConcrFootingDimType.I_CFDT_LENGTH), robotFoot.Geometry.GetDim(IRConcrFootingDimType.I_CFDT_WIDTH),
				robotFoot.Geometry.GetDim(IRConcrFootingDimType.I_CFDT_BANDNG), robotFoot.Geometry.GetDim(IRConcrFootingDimType.I_CFDT_BANDHG), robotFoot.Geometry.GetDim(IRConcrFootingDimType.I_CFDT_BANDLG), robotFoot.Geometry.GetDim(IRConcrFootingDimType.I_CFDT_HEIGHT),
				robotFoot.Geometry.GetDim(IRConcrFootingDimType.I_CFDT_EXLEN), robotFoot.Geometry.GetDim(IRConcrFootingDimType.I_CFDT_EXWD), 
				robotFoot.Geometry.GetDim(IRConcrFootingDimType.I_CFDT_EXLENN), robotFoot.Geometry.GetDim(IRConcrFootingDimType.I_CFDT_EXWDN), 
				robotFoot.Geometry.GetDim(IRConcrFootingDimType.I_CFDT_EXLENH), robotFoot.Geometry.GetDim(IRConcrFootingDimType.I_CFDT_EXWDH),
				robotFoot.Geometry.Shape == IRConcrFootingShapeType.I_CFST_TRAPEZOIDAL,
				robotFoot.Geometry.Type == IRConcrFootingType.I_CFT_COMPLICATED,
				(int)robotFoot.Geometry.PierType, robotFoot.NumberOfElements, robotFoot.FootRotation);
		}

		/// <summary>
		/// Accepts a footing only if its shape is rectangular or trapezoidal, its type is
		/// rectangular, and its pier type is one of the three that SaveGeomInRCT can write back.
		/// </summary>
		private bool IsGeomSupported(RobotOM.IRConcrFooting robotFoot)
		{
			if (robotFoot.Geometry.Shape != IRConcrFootingShapeType.I_CFST_RECTANGULAR && robotFoot.Geometry.Shape != IRConcrFootingShapeType.I_CFST_TRAPEZOIDAL)
				return false;
			if(robotFoot.Geometry.Type != IRConcrFootingType.I_CFT_RECTANGULAR)
				return false;
			// Any other pier type is rejected, so OnCreate fails instead of producing
			// reinforcement for a column shape it cannot describe.
			if(robotFoot.Geometry.PierType != IRConcrFootingPierType.I_CFPT_INFMT && robotFoot.Geometry.PierType != IRConcrFootingPierType.I_CFPT_RMT && robotFoot.Geometry.PierType != IRConcrFootingPierType.I_CFPT_CUSTOMPR)
				return false;

			return true;
		}

		/// <summary>
		/// Fills the manager's geometry: footing shape, bottom outline, top outline at the level
		/// above the base, and a column outline centred on the pier offset. All outlines are four
		/// clockwise corners given as x, y, z triples.
		/// </summary>
		private void SetGeomParams(ref RnfSpreadFootGeomParam GeomPar)
		{
			Extension extRobot = (Extension)ThisExtension;
			Data d = extRobot.Data;

			// NULL, rectangle, T-section and any unlisted type all become a rectangular footing.
			// Only a trapezoid becomes a trapezium.
			switch (d.GeomData.typeFooting)
			{
				case TypeFooting.NULL:
				case TypeFooting.RECTANGLE:
				case TypeFooting.T_SECTION:
				default:
					GeomPar.FootShape = eSpreadFoot.RECTANGLE;
					break;
				case TypeFooting.TRAPEZOID:
					GeomPar.FootShape = eSpreadFoot.TRAPEZIUM;
					break;
			}
			double length, width, bandng, bandhg, bandlg, hheight, extx, exty, extxn, extyn, exthx, exthy;
			// If the geometry cannot be split into Robot dimensions, the method returns with only
			// the shape set.
			if(!Data.GetRsaGeomParams(extRobot.Data.GeomData, true, out length, out width, out bandng, out bandhg, out bandlg, out hheight, out extx, out exty, out extxn, out extyn, out exthx, out exthy))
				return;
			
			GeomPar.blnIsBottomOutlineClockwise = true;
			double dz = d.GeomData.BottomLevel;
			// The bottom outline is centred on the origin. For example, length 2 and width 1.5 at
			// bottom level 0 give corners (-1,-0.75,0), (-1,0.75,0), (1,0.75,0) and (1,-0.75,0).
			GeomPar.dblOutlineBottom = new double[] 
			{-length * 0.5, -width * 0.5, dz,
			-length * 0.5, width * 0.5, dz,
			length * 0.5, width * 0.5, dz,
			length * 0.5, -width * 0.5, dz };

			// The top level is the bottom level plus extx, plus exty except for trapezoids. For
			// example, bottom 0, extx 0.5 and exty 0.3 put a rectangular footing's top at 0.8 and
			// a trapezoid's at 0.5.
			switch (extRobot.Data.GeomData.typeFooting)
			{
				case TypeFooting.T_SECTION:
					dz = d.GeomData.BottomLevel + extx + exty;
					GeomPar.dblBottomHeight = d.GeomData.Hadd;
					break;
				case TypeFooting.TRAPEZOID:
					dz = d.GeomData.BottomLevel + extx;
					GeomPar.dblBottomHeight = d.GeomData.HaddTrap;
					break;
				default:
					dz = d.GeomData.BottomLevel + extx + exty;
					GeomPar.dblBottomHeight = d.GeomData.H;
					break;
			}

			GeomPar.blnIsTopOutlineClockwise = true;
			// With a positive exty, the top outline is the bandng by bandhg rectangle shifted by
			// the pier offset. Otherwise it repeats the full footing size at the top level.
			if (exty > 0)
				GeomPar.dblOutlineTop = new double[] 
				{
					-bandng * 0.5 + exthx, -bandhg * 0.5 + exthy, dz,
					-bandng * 0.5 + exthx, bandhg * 0.5 + exthy, dz,
					bandng * 0.5 + exthx, bandhg * 0.5 + exthy, dz,
					bandng * 0.5 + exthx, -bandhg * 0.5 + exthy, dz };
			else
				GeomPar.dblOutlineTop = new double[] 
				{
					-length * 0.5, -width * 0.5, dz,
					-length * 0.5, width * 0.5, dz,
					length * 0.5, width * 0.5, dz,
					length * 0.5, -width * 0.5, dz };

			// The bottom level is stored separately from the outline z values.
			GeomPar.dblBottomLevel = d.GeomData.BottomLevel;

			// A NULL column leaves ColumnShape unchanged, and CIRCLE is mapped even though no
			// radius is given below.
			switch (d.GeomData.typeColumn)
			{
				case TypeColumn.CIRCLE:
					GeomPar.ColumnShape = eSpreadFootColumn.CIRCLE;
					break;
				case TypeColumn.RECTANGLE:
					GeomPar.ColumnShape = eSpreadFootColumn.RECTANGLE;
					break;
				case TypeColumn.OTHER:
					GeomPar.ColumnShape = eSpreadFootColumn.STEEL_PROFILE;
					break;
				default:
					break;
			}
			GeomPar.blnIsColumnOutlineClockwise = true;

			// Try to use narrow pillar edges
			double dx = d.GeomData.L_Column * 0.5;
			double dy = d.GeomData.B_Column * 0.5;
			// The column outline is centred on the pier offset at the top level. For example, a
			// 0.4 by 0.3 column with zero offset spans x from -0.2 to 0.2 and y from -0.15 to
			// 0.15.
			GeomPar.dblOutlineColumn = new double[] 
			{
				-dx + exthx, -dy + exthy, dz,
				-dx + exthx, dy + exthy, dz,
				dx + exthx, dy + exthy, dz,
				dx + exthx, -dy + exthy, dz,
			};

			// No radius, steel profile or formwork is passed to the manager.
			GeomPar.dblRadius = 0;
			GeomPar.SteelProfileInsert = false;
			GeomPar.SteelProfile = "";
			GeomPar.SteelProfileHeight = 0;

			GeomPar.DrawFormworks = false;
		}

		/// <summary>
		/// Replaces DowelPar with a base dowel parameter set and fills steel slot 4 from the dowel
		/// form. Hook angles are converted from radians to whole degrees, and bend diameters and
		/// hook lengths are looked up in the bar database by steel name, ribbed flag, diameter and
		/// angle.
		/// </summary>
		private void SetDowelParams(ref RnfSpreadFootDowelsParam DowelPar, ref RnfSpreadFootSteelElemParam SteelPar, REX.Common.Robot.Reinforcement.RobotBarNormDb barNormDb, bool IsSteelRibbed)
		{

			Extension extRobot = (Extension)ThisExtension;
			Data d = extRobot.Data;

			// The caller's DowelPar is replaced here, which is why OnRun sets intIdx afterwards.
			DowelPar = CreateBaseFootDowelsParam();

			SteelPar.Elem[dowelSteelIndex].dblDiam = d.FormsRnfD.RebarMain.Diameter;
			SteelPar.Elem[dowelSteelIndex].strSteel = d.FormsRnfD.ParamMain.Material.Name;
			// The start angle is taken from the top hook.
			SteelPar.Elem[dowelSteelIndex].intHookStart = REX.Common.Geometry.REXGeometry.RadiansToDegrees(d.FormsRnfD.HookTop.Angle);
			// For TypeReinf 2 both ends use the top hook's angle; any other value takes the end
			// angle from the bottom hook.
			if (d.FormsRnfD.TypeReinf == 2)
			{
				SteelPar.Elem[dowelSteelIndex].intHookEnd = REX.Common.Geometry.REXGeometry.RadiansToDegrees(d.FormsRnfD.HookTop.Angle);
			}
			else
			{
				SteelPar.Elem[dowelSteelIndex].intHookEnd = REX.Common.Geometry.REXGeometry.RadiansToDegrees(d.FormsRnfD.HookBot.Angle);
			}
			SteelPar.Elem[dowelSteelIndex].RebarObj = d.FormsRnfD.RebarMain;
			SteelPar.Elem[dowelSteelIndex].HookObjStart = d.FormsRnfD.HookBot;
			SteelPar.Elem[dowelSteelIndex].HookObjEnd = d.FormsRnfD.HookTop;

			// Both bend diameters are looked up at the start angle, while each hook length uses
			// its own end's angle.
			SteelPar.Elem[dowelSteelIndex].dblHookBendDiam = barNormDb.GetBarHookBendDiam(SteelPar.Elem[dowelSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[dowelSteelIndex].dblDiam, SteelPar.Elem[dowelSteelIndex].intHookStart);
			SteelPar.Elem[dowelSteelIndex].dblBendDiam = barNormDb.GetBarBendDiam(SteelPar.Elem[dowelSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[dowelSteelIndex].dblDiam, SteelPar.Elem[dowelSteelIndex].intHookStart);
			SteelPar.Elem[dowelSteelIndex].dblHookStartLen = barNormDb.GetBarHookLength(SteelPar.Elem[dowelSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[dowelSteelIndex].dblDiam, SteelPar.Elem[dowelSteelIndex].intHookStart);
			SteelPar.Elem[dowelSteelIndex].dblHookEndLen = barNormDb.GetBarHookLength(SteelPar.Elem[dowelSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[dowelSteelIndex].dblDiam, SteelPar.Elem[dowelSteelIndex].intHookEnd);
		}

		/// <summary>
		/// Replaces StirPar with a base stirrup set and fills steel slot 5 from the stirrup form.
		/// One hook angle is used at both ends, and stirrup-specific database lookups give the bend
		/// diameter and hook lengths.
		/// </summary>
		private void SetStirrParams(ref RnfSpreadFootStirParam StirPar, ref RnfSpreadFootSteelElemParam SteelPar, REX.Common.Robot.Reinforcement.RobotBarNormDb barNormDb, bool IsSteelRibbed)
		{
			Extension extRobot = (Extension)ThisExtension;
			Data d = extRobot.Data;

			StirPar = CreateBaseFootStirParam();

			REX.Common.Structural.Material.REXMaterial s = d.FormsRnfS.ParamMain.Material;
			SteelPar.Elem[stirSteelIndex].dblDiam = d.FormsRnfS.RebarMain.Diameter;
			// For example, a main hook of π/2 radians gives 90 at both ends.
			SteelPar.Elem[stirSteelIndex].intHookStart = REX.Common.Geometry.REXGeometry.RadiansToDegrees(d.FormsRnfS.HookMain.Angle);
			SteelPar.Elem[stirSteelIndex].intHookEnd = REX.Common.Geometry.REXGeometry.RadiansToDegrees(d.FormsRnfS.HookMain.Angle);
			SteelPar.Elem[stirSteelIndex].strSteel = s.Name;
			SteelPar.Elem[stirSteelIndex].RebarObj = d.FormsRnfS.RebarMain;
			SteelPar.Elem[stirSteelIndex].HookObjStart = d.FormsRnfS.HookMain;
			SteelPar.Elem[stirSteelIndex].HookObjEnd = d.FormsRnfS.HookMain;

			// Both bend-diameter fields take the same stirrup bend diameter from the database.
			SteelPar.Elem[stirSteelIndex].dblHookBendDiam = barNormDb.GetStirrupBendDiam(SteelPar.Elem[stirSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[stirSteelIndex].dblDiam, SteelPar.Elem[stirSteelIndex].intHookStart);
			SteelPar.Elem[stirSteelIndex].dblBendDiam = barNormDb.GetStirrupBendDiam(SteelPar.Elem[stirSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[stirSteelIndex].dblDiam, SteelPar.Elem[stirSteelIndex].intHookStart);
			SteelPar.Elem[stirSteelIndex].dblHookStartLen = barNormDb.GetStirrupHookLength(SteelPar.Elem[stirSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[stirSteelIndex].dblDiam, SteelPar.Elem[stirSteelIndex].intHookStart);
			SteelPar.Elem[stirSteelIndex].dblHookEndLen = barNormDb.GetStirrupHookLength(SteelPar.Elem[stirSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[stirSteelIndex].dblDiam, SteelPar.Elem[stirSteelIndex].intHookEnd);
			// The index is set here as well as in OnRun.
			StirPar.intIdx = stirSteelIndex;
		}

		/// <summary>
		/// Replaces BarPar with a base bar set and fills the four longitudinal slots. The top
		/// form's long and width bars go to slots 2 and 3, and the bottom form's width and long
		/// bars go to slots 1 and 0. Each slot uses one hook angle at both ends, so its end hook
		/// length equals its start hook length.
		/// </summary>
		private void SetBarParams(ref RnfSpreadFootBarParam BarPar, ref RnfSpreadFootSteelElemParam SteelPar, REX.Common.Robot.Reinforcement.RobotBarNormDb barNormDb, bool IsSteelRibbed)
		{
			Extension extRobot = (Extension)ThisExtension;
			Data d = extRobot.Data;

			// The caller's BarPar is replaced, so the index assignments in OnRun must follow this
			// call.
			BarPar = CreateBaseFootBarParam();

			// Slot 2 comes from the top form's long bar.
			SteelPar.Elem[topUpSteelIndex].dblDiam = d.FormsRnfT.RebarLong.Diameter;
			SteelPar.Elem[topUpSteelIndex].intHookStart = REX.Common.Geometry.REXGeometry.RadiansToDegrees(d.FormsRnfT.HookLong.Angle);
			SteelPar.Elem[topUpSteelIndex].intHookEnd = REX.Common.Geometry.REXGeometry.RadiansToDegrees(d.FormsRnfT.HookLong.Angle);
			SteelPar.Elem[topUpSteelIndex].strSteel = d.FormsRnfT.ParamLong.Material.Name;
			SteelPar.Elem[topUpSteelIndex].RebarObj = d.FormsRnfT.RebarLong;
			SteelPar.Elem[topUpSteelIndex].HookObjStart = d.FormsRnfT.HookLong;
			SteelPar.Elem[topUpSteelIndex].HookObjEnd = d.FormsRnfT.HookLong;

			SteelPar.Elem[topUpSteelIndex].dblHookBendDiam = barNormDb.GetBarHookBendDiam(SteelPar.Elem[topUpSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[topUpSteelIndex].dblDiam, SteelPar.Elem[topUpSteelIndex].intHookStart);
			SteelPar.Elem[topUpSteelIndex].dblBendDiam = barNormDb.GetBarBendDiam(SteelPar.Elem[topUpSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[topUpSteelIndex].dblDiam, SteelPar.Elem[topUpSteelIndex].intHookStart);
			// One lookup at the start angle fills both hook lengths because both ends share that
			// angle.
			SteelPar.Elem[topUpSteelIndex].dblHookStartLen = SteelPar.Elem[topUpSteelIndex].dblHookEndLen = barNormDb.GetBarHookLength(SteelPar.Elem[topUpSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[topUpSteelIndex].dblDiam, SteelPar.Elem[topUpSteelIndex].intHookStart);

			// Slot 3 comes from the top form's width bar.
			SteelPar.Elem[topLowSteelIndex].dblDiam = d.FormsRnfT.RebarWidth.Diameter;
			SteelPar.Elem[topLowSteelIndex].intHookStart = REX.Common.Geometry.REXGeometry.RadiansToDegrees(d.FormsRnfT.HookWidth.Angle);
			SteelPar.Elem[topLowSteelIndex].intHookEnd = REX.Common.Geometry.REXGeometry.RadiansToDegrees(d.FormsRnfT.HookWidth.Angle);
			SteelPar.Elem[topLowSteelIndex].strSteel = d.FormsRnfT.ParamWidth.Material.Name;
			SteelPar.Elem[topLowSteelIndex].RebarObj = d.FormsRnfT.RebarWidth;
			SteelPar.Elem[topLowSteelIndex].HookObjStart = d.FormsRnfT.HookWidth;
			SteelPar.Elem[topLowSteelIndex].HookObjEnd = d.FormsRnfT.HookWidth;

			SteelPar.Elem[topLowSteelIndex].dblHookBendDiam = barNormDb.GetBarHookBendDiam(SteelPar.Elem[topLowSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[topLowSteelIndex].dblDiam, SteelPar.Elem[topLowSteelIndex].intHookStart);
			SteelPar.Elem[topLowSteelIndex].dblBendDiam = barNormDb.GetBarBendDiam(SteelPar.Elem[topLowSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[topLowSteelIndex].dblDiam, SteelPar.Elem[topLowSteelIndex].intHookStart);
			SteelPar.Elem[topLowSteelIndex].dblHookStartLen = SteelPar.Elem[topLowSteelIndex].dblHookEndLen = barNormDb.GetBarHookLength(SteelPar.Elem[topLowSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[topLowSteelIndex].dblDiam, SteelPar.Elem[topLowSteelIndex].intHookStart);

			// Slot 1 comes from the bottom form's width bar.
			SteelPar.Elem[botUpSteelIndex].dblDiam = d.FormsRnfB.RebarWidth.Diameter;
			SteelPar.Elem[botUpSteelIndex].intHookStart = REX.Common.Geometry.REXGeometry.RadiansToDegrees(d.FormsRnfB.HookWidth.Angle);
			SteelPar.Elem[botUpSteelIndex].intHookEnd = REX.Common.Geometry.REXGeometry.RadiansToDegrees(d.FormsRnfB.HookWidth.Angle);
			SteelPar.Elem[botUpSteelIndex].strSteel = d.FormsRnfB.ParamWidth.Material.Name;
			SteelPar.Elem[botUpSteelIndex].RebarObj = d.FormsRnfB.RebarWidth;
			SteelPar.Elem[botUpSteelIndex].HookObjStart = d.FormsRnfB.HookWidth;
			SteelPar.Elem[botUpSteelIndex].HookObjEnd = d.FormsRnfB.HookWidth;

			SteelPar.Elem[botUpSteelIndex].dblHookBendDiam = barNormDb.GetBarHookBendDiam(SteelPar.Elem[botUpSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[botUpSteelIndex].dblDiam, SteelPar.Elem[botUpSteelIndex].intHookStart);
			SteelPar.Elem[botUpSteelIndex].dblBendDiam = barNormDb.GetBarBendDiam(SteelPar.Elem[botUpSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[botUpSteelIndex].dblDiam, SteelPar.Elem[botUpSteelIndex].intHookStart);
			SteelPar.Elem[botUpSteelIndex].dblHookStartLen = SteelPar.Elem[botUpSteelIndex].dblHookEndLen = barNormDb.GetBarHookLength(SteelPar.Elem[botUpSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[botUpSteelIndex].dblDiam, SteelPar.Elem[botUpSteelIndex].intHookStart);

			// Slot 0 comes from the bottom form's long bar.
			SteelPar.Elem[botLowSteelIndex].dblDiam = d.FormsRnfB.RebarLong.Diameter;
			SteelPar.Elem[botLowSteelIndex].intHookStart = REX.Common.Geometry.REXGeometry.RadiansToDegrees(d.FormsRnfB.HookLong.Angle);
			SteelPar.Elem[botLowSteelIndex].intHookEnd = REX.Common.Geometry.REXGeometry.RadiansToDegrees(d.FormsRnfB.HookLong.Angle);
			SteelPar.Elem[botLowSteelIndex].strSteel = d.FormsRnfB.ParamLong.Material.Name;
			SteelPar.Elem[botLowSteelIndex].RebarObj = d.FormsRnfB.RebarLong;
			SteelPar.Elem[botLowSteelIndex].HookObjStart = d.FormsRnfB.HookLong;
			SteelPar.Elem[botLowSteelIndex].HookObjEnd = d.FormsRnfB.HookLong;

			SteelPar.Elem[botLowSteelIndex].dblHookBendDiam = barNormDb.GetBarHookBendDiam(SteelPar.Elem[botLowSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[botLowSteelIndex].dblDiam, SteelPar.Elem[botLowSteelIndex].intHookStart);
			SteelPar.Elem[botLowSteelIndex].dblBendDiam = barNormDb.GetBarBendDiam(SteelPar.Elem[botLowSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[botLowSteelIndex].dblDiam, SteelPar.Elem[botLowSteelIndex].intHookStart);
			SteelPar.Elem[botLowSteelIndex].dblHookStartLen = SteelPar.Elem[botLowSteelIndex].dblHookEndLen = barNormDb.GetBarHookLength(SteelPar.Elem[botLowSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[botLowSteelIndex].dblDiam, SteelPar.Elem[botLowSteelIndex].intHookStart);
		}


		private bool GetArbitrary()
		{
			return false;
		}

		/// <summary>
		/// Convenience overload that reads the footing currently selected in Robot and delegates to
		/// the overload below.
		/// </summary>
		private static bool ImportRnfFromRobot(Extension ext, 
			out List<RnfBar> _Longbars,
			out List<RnfStirrup> _Stirrups,
			out List<List<RnfDistZone>> _BarZones, 
			out List<List<RnfDistZone>> _StirZones, 
			out List<double[]> _BarZoneVect, 
			out List<double[]> _StirZoneVect, 
			out List<REXMaterialSteel> _SteelParam, 
			out List<REX.Common.Reinforcement.AREXRnfShapeBar> _ShapeBars, 
			out List<REX.Common.Reinforcement.AREXRnfShapeStirrup> _ShapeStirrups)
		{
			REX.Common.Robot.RobotImport import = new REX.Common.Robot.RobotImport();
			// The result of GetCurrentRnfFoot is passed on as it is.
			RobotOM.IRConcrFooting _wall = import.GetCurrentRnfFoot() as RobotOM.IRConcrFooting;

			return ImportRnfFromRobot(ext, _wall, out _Longbars, out _Stirrups, out _BarZones, out _StirZones, out _BarZoneVect, out _StirZoneVect, out _SteelParam, out _ShapeBars, out _ShapeStirrups);
		}

		/// <summary>
		/// Converts every bar on the footing into REX bars, stirrups, zones, direction vectors and
		/// shape objects through RobotRebarNew intermediates. Steel names come from the footing's
		/// selected longitudinal and transverse materials. All out lists start empty, so a footing
		/// without bars returns empty lists and false. The return value says only whether the
		/// footing has bars, not whether conversion produced anything.
		/// </summary>
		private static bool ImportRnfFromRobot(Extension ext, RobotOM.IRConcrFooting rcFoot, 
			out List<RnfBar> _Longbars,
			out List<RnfStirrup> _Stirrups,
			out List<List<RnfDistZone>> _BarZones, 
			out List<List<RnfDistZone>> _StirZones, 
			out List<double[]> _BarZoneVect, 
			out List<double[]> _StirZoneVect, 
			out List<REXMaterialSteel> _SteelParam, 
			out List<REX.Common.Reinforcement.AREXRnfShapeBar> _ShapeBars, 
			out List<REX.Common.Reinforcement.AREXRnfShapeStirrup> _ShapeStirrups)
		{
			var import = new REX.Common.Robot.RobotImport();

			// read settings
			RobotOM.IRConcrSteel steel = rcFoot.Steel;
			REX.Common.Robot.RobotReinfSettings settings = new REX.Common.Robot.RobotReinfSettings();
			// Only the two steel names are set on these settings before the converter uses them.
			settings.LongSteelName = steel.get_SelectedName(RobotOM.IRConcrSteelType.I_RCBST_LONGMAT);
			settings.TranSteelName = steel.get_SelectedName(RobotOM.IRConcrSteelType.I_RCBST_TRANSMAT);

			// Create REX converter to common part
			import = new REX.Common.Robot.RobotImport((RobotOM.RobotApplication)ext.Robot.RobotApplication, settings);

			// cast to Robot's rebar and get Arbitrary rebars from it
			butl.RCReinforcement reinf = (butl.RCReinforcement)rcFoot.Reinforcement;
			// Both casts assume the footing's reinforcement objects are Robot's RC
			// implementations; otherwise an InvalidCastException is thrown.
			butl.RCReinforcingBars bars = (butl.RCReinforcingBars)reinf.Bars;

			_Longbars = new List<RnfBar>();
			_Stirrups = new List<RnfStirrup>();
			_BarZones = new List<List<RnfDistZone>>();
			_StirZones = new List<List<RnfDistZone>>();
			_BarZoneVect = new List<double[]>();
			_StirZoneVect = new List<double[]>();
			_SteelParam = new List<REXMaterialSteel>();
			_ShapeBars = new List<REX.Common.Reinforcement.AREXRnfShapeBar>();
			_ShapeStirrups = new List<REX.Common.Reinforcement.AREXRnfShapeStirrup>();
			// Empty transformation for conversion from Robot to the REX common framework
			REX.Common.Geometry.TransformDbl trsToStd = new REX.Common.Geometry.TransformDbl();


			//  Convert inputs ArbitraryBars into Arbitrary structures (Bar and Stir) and return them into the REX common part
			if (bars.Count > 0)
			{
				// The progress range is the bar count plus 8, but only two steps are advanced in
				// this method.
				ext.System.SystemBase.Tools.Prograss.Steps = bars.Count + 8;

				// Material for transversal Bars
				REXMaterialSteel mLong = new REXMaterialSteel();
				// The transverse material is added first and the longitudinal one second. Strength
				// is copied from the settings, where only the names were set.
				mLong.MinimumYieldStress = settings.TranSteelStrength;
				mLong.Name = settings.TranSteelName;
				_SteelParam.Add (mLong);

				// Material for Longitudinal deformed Bars
				mLong = new REXMaterialSteel();
				mLong.MinimumYieldStress = settings.LongSteelStrength;
				mLong.Name = settings.LongSteelName;
				_SteelParam.Add (mLong);


				// Now we are prepared for distribution rules annalysis
				ext.System.SystemBase.Tools.Prograss.Step();
				// Do the convertion -->> distribution rules (points was moved into global RCAD position)
				List<REX.Common.Robot.Reinforcement.RobotRebarNew> RCBars = new REX.Common.Robot.Reinforcement.RobotRC2RobotRebarNew().ConvertAbtitraryBars(reinf, (RobotOM.IRConcrReinforcingBars)bars);

				// Create mew converter from Robot's RCReinforcingBar to the REX common's structures
				REX.Common.Robot.Reinforcement.RobotRebarNew2AREXRnf cnv = new REX.Common.Robot.Reinforcement.RobotRebarNew2AREXRnf(import.GetNewRobotReinfShapeCode(), settings, trsToStd);
				// The two-stage conversion reads Robot bars into RobotRebarNew objects with their
				// distribution, then splits them into REX bars and stirrups with matching zone and
				// vector lists.
				cnv.Convert(ref RCBars, out _Longbars, out _BarZones, out _BarZoneVect, out _Stirrups, out _StirZones, out _StirZoneVect, out _ShapeBars, out _ShapeStirrups);
				ext.System.SystemBase.Tools.Prograss.Step();
			}

			// Reads the bar count again from the footing.
			return rcFoot.Reinforcement.Bars.Count > 0;
		}

		/// <summary>
		/// Uses the footing currently selected in Robot by passing null to the overload below.
		/// </summary>
		public static bool CopyArbitraryRnfFromRobot(Extension ext, REX.Common.Robot.RobotImport import, DataGeometry geometry, ref Data.ArbitraryReinf arbit)
		{
			return CopyArbitraryRnfFromRobot(ext, null, import, geometry, ref arbit);
		}

		/// <summary>
		/// Reads the footing's bars through ImportRnfFromRobot and appends the shapes and zones to
		/// arbit without clearing it first. OnSetDialogs clears it before calling. Distribution
		/// directions are attached only when the shape lists and the converted lists have equal
		/// lengths, pairing entries by index.
		/// </summary>
		public static bool CopyArbitraryRnfFromRobot(Extension ext, RobotOM.IRConcrFooting rcFoot, REX.Common.Robot.RobotImport import, DataGeometry geometry, ref Data.ArbitraryReinf arbit)
		{
			List<REX.Common.Reinforcement.RnfBar> longbars;
			List<REX.Common.Reinforcement.RnfStirrup> stirrups;
			List<List<REX.Common.Reinforcement.RnfDistZone>> barZones;
			List<List<REX.Common.Reinforcement.RnfDistZone>> stirzones;
			List<double[]> barZoneVect = new List<double[]>();
			List<double[]> stirZoneVect = new List<double[]>();
			List<REXMaterialSteel> steelParam;
			List<REX.Common.Reinforcement.AREXRnfShapeBar> shapeBars;
			List<REX.Common.Reinforcement.AREXRnfShapeStirrup> shapeStirrups;

			// only read conditions used
			if (rcFoot == null)
			{
				// A null footing makes the importer look up the current footing itself.
				arbit.Exist = ImportRnfFromRobot(ext, out longbars, out stirrups, out barZones, out stirzones, out barZoneVect, out stirZoneVect, out steelParam, out shapeBars, out shapeStirrups);
			}
			else
			{
				arbit.Exist = ImportRnfFromRobot(ext, rcFoot, out longbars, out stirrups, out barZones, out stirzones, out barZoneVect, out stirZoneVect, out steelParam, out shapeBars, out shapeStirrups);
			}

			// Nothing is appended when the footing has no bars, and arbit.Exist is left false.
			if (arbit.Exist)
			{
				// Copy shape bar structures obtained from common part to the REX ext specified part
				arbit.Exist = true;
				// Shapes are appended in converter order, which the index-based pairing below
				// relies on.
				foreach (var shpBar in shapeBars)
				{
					arbit.Bars.Add(shpBar);
				}

				// Copy shape stirrup structures obtained from common part to the REX ext specified part
				foreach (var shpStir in shapeStirrups)
				{
					arbit.Stirrups.Add(shpStir);
				}

				// Copy stirrup zones lists structures obtained from common part to the REX ext specified part
				foreach (var stirZone in stirzones)
				{
					// Each zone list is wrapped as one AREXRnfDistZone, so StirZones[i] describes
					// stirrup i.
					var z = new REX.Common.Reinforcement.AREXRnfDistZone(stirZone.ToArray());
					arbit.StirZones.Add(z);
				}
				
				// Copy bar zones lists structures obtained from common part to the REX ext specified part
				foreach (var barZone in barZones)
				{
					var z = new REX.Common.Reinforcement.AREXRnfDistZone(barZone.ToArray());
					arbit.BarZones.Add(z);
				}

				// Copy distribution rules lists structures obtained from common part to the REX ext specified part
				// Bar distribution
				if (arbit.Bars.Count == longbars.Count)
				{
					// When arbit already held bars, the counts differ and no directions are set;
					// with a cleared arbit, each bar gets the vector at its own index.
					for (int i = 0; i < longbars.Count; i++)
					{
						var bar = longbars[i];
						bar.dblDistributionDir = barZoneVect[i];
						arbit.Bars[i].SetBar(bar);
					}
				}

				// Stirrup distribution
				if (arbit.Stirrups.Count == stirrups.Count)
				{
					// Stirrups follow the same rule, using the stirrup vectors.
					for (int i = 0; i < stirrups.Count; i++)
					{
						var stir = stirrups[i];
						stir.dblDistributionDir = stirZoneVect[i];
						arbit.Stirrups[i].SetStirrup(stir);
					}
				}
			}

			return arbit.Exist;
		}

		/// <summary>
		/// Rebuilds Data.Arbitrary's display list from Data.ArbitRnf, with one row per arbitrary
		/// bar and then one per stirrup. Each row gets a shape code, style, diameter, catalogue
		/// type name, material, count and spacing. It returns true when ArbitRnf exists, even if
		/// the list is empty, and false otherwise.
		/// </summary>
		public bool FillArbitraryInfoFromArbitRnf(string BarStyleName, string StirStyleName)
		{
			Extension extRobot = (Extension)ThisExtension;
			Data d = extRobot.Data;
			
			// The display list is reused when present and created when missing, so it is always
			// non-null when the method returns.
			if(d.Arbitrary != null)
			{
				d.Arbitrary.ArbitraryBars.Clear();
			}
			else
			{ 
				d.Arbitrary = new Data.ArbitraryInfo();
			}


			// A missing or non-existing ArbitRnf leaves the display list empty.
			if (d.ArbitRnf!= null && d.ArbitRnf.Exist)
			{
				// Get Arbitrary bars
				if (d.ArbitRnf.Bars.Count > 0)
				{
					for (int i = 0; i < d.ArbitRnf.Bars.Count; i++)
					{
						REX.Common.Reinforcement.AREXRnfShapeBar bar = d.ArbitRnf.Bars[i];
						Data.ArbitraryBarInfo ab = new Data.ArbitraryBarInfo();
						ab.BarShape = bar.ShapeCode;
						ab.Style = BarStyleName;
						ab.Diameter = bar.GetBar().dblDiam;
						// The default type name is the diameter times 1000 as text. It is replaced
						// below if a catalogue entry matches.
						double d2 = bar.GetBar().dblDiam * 1000;
						ab.BarType = d2.ToString();

						// iterate to find a proper type according to diameter and material
						string materialName = bar.GetBar().strSteel;
						d2 = bar.GetBar().dblDiam;
						foreach (REX.Common.Structural.Concrete.REXBar barType in d.InfoData.CollectionReinfBar)
						{
							// Diameters within 0.001 of each other count as equal; for example,
							// 0.012 matches a 0.0125 catalogue entry. The break exits only the
							// grade loop, so a later catalogue bar that also matches overwrites
							// the name.
							if (System.Math.Abs(barType.Diameter - d2) < 0.001)
							{
								foreach (REX.Common.Structural.Concrete.REXBarParam param in barType.CollectionParameter)
								{
									if (param.Material.Name == materialName)
									{
										ab.BarType = barType.Name;
										break;
									}
								}
							}
						}
							
						ab.Material = materialName;

						// Retrieve number of repetition
						if (i < d.ArbitRnf.BarZones.Count && d.ArbitRnf.BarZones[i] != null && d.ArbitRnf.BarZones[i].NumZones > 0)
						{
							// Zone data is used only when a zone list exists at the same index and
							// has zones; otherwise the row counts one bar.
							REX.Common.Reinforcement.RnfDistZone[] disZonesArr = d.ArbitRnf.BarZones[i].GetZonesArray();
							for (int j = 0; j < d.ArbitRnf.BarZones[i].NumZones; j++)
							{
								// Counts are summed over all zones; for example, zones of 5 and 3
								// bars add 8.
								ab.Count = ab.Count + disZonesArr[j].intElemNum;
							}

							// Only the first zone's spacing is shown, even when later zones use a
							// different spacing.
							ab.Spacing = disZonesArr[0].dblSpacing; 
						}
						else
						{
							// A bar without zones counts as a single bar with zero spacing.
							ab.Count = 1;
							ab.Spacing = 0;
						}

						d.Arbitrary.ArbitraryBars.Add(ab);
					}
				}
				
				// Get Arbitrary stirrups
				if (d.ArbitRnf.Stirrups.Count > 0)
				{
					for (int i = 0; i < d.ArbitRnf.Stirrups.Count; i++)
					{
						REX.Common.Reinforcement.AREXRnfShapeStirrup stir = d.ArbitRnf.Stirrups[i];
						Data.ArbitraryBarInfo ab = new Data.ArbitraryBarInfo();
						ab.BarShape = stir.ShapeCode;
						ab.Style = StirStyleName;
						ab.Diameter = stir.GetStirrup().dblDiam;
						// Stirrups follow the bar steps, using the stirrup style and StirZones.
						double d2 = stir.GetStirrup().dblDiam * 1000;
						ab.BarType = d2.ToString();

						// iterate to find a proper type according to diameter and material
						string materialName = stir.GetStirrup().strSteel;
						d2 = stir.GetStirrup().dblDiam;
						foreach (REX.Common.Structural.Concrete.REXBar barType in d.InfoData.CollectionReinfBar)
						{
							if (System.Math.Abs(barType.Diameter - d2) < 0.001)
							{
								foreach (REX.Common.Structural.Concrete.REXBarParam param in barType.CollectionParameter)
								{
									if (param.Material.Name == materialName)
									{
										ab.BarType = barType.Name;
										break;
									}
								}
							}
						}

						ab.Material = materialName;

						// Retrieve number of repetition
						if (d.ArbitRnf.StirZones[i] != null && d.ArbitRnf.StirZones[i].NumZones > 0)
						{
							// As for bars, counts are summed over all zones and the first zone's
							// spacing is shown.
							REX.Common.Reinforcement.RnfDistZone[] disZonesArr = d.ArbitRnf.StirZones[i].GetZonesArray();
							for (int j = 0; j < d.ArbitRnf.StirZones[i].NumZones; j++)
							{
								ab.Count = ab.Count + disZonesArr[j].intElemNum;
							}

							ab.Spacing = disZonesArr[0].dblSpacing; 
						}
						else
						{
							ab.Count = 1;
							ab.Spacing = 0;
						}

						d.Arbitrary.ArbitraryBars.Add(ab);
					}
				}

				// True means ArbitRnf existed; the list may still be empty.
				return true;
			}

			return false;
		}

		/// <summary>
		/// Validates data just loaded from an RXD file against the Robot footing. A failed load, a
		/// mismatched bar database, a circular column or a rejected geometry change makes it return
		/// false. On success it sets IsDataLoadedFromRXD and possibly TakeGemetryFromRXD for OnRun,
		/// refreshes the arbitrary display list and applies control defaults.
		/// </summary>
		public virtual bool OnDataLoaded(bool Result)
		{
			Extension extRobot = (Extension)ThisExtension;
			// A failed load raises a strong error and stops here.
			if (!Result)
			{
				extRobot.GenerateError(Resources.Strings.Texts.ErrorLoadFilesData, REXErrorLevel.LEVEL_STRONG);
				return false;
			}

			if (Result)
			{
				// Set before any other check, so OnRun will rebuild arbitrary bars even if a later
				// check in this method returns false.
				IsDataLoadedFromRXD = true;

				REX.Common.Robot.RobotImport import = new REX.Common.Robot.RobotImport();

				// get local variables
				Data d = extRobot.Data;

				RobotOM.IRConcrFooting rcFoot = null;

				// check if stored footing for reinforce is null and depending to that take it
				if (m_RcFoot != null)
				{
					rcFoot = m_RcFoot;
				}
				else
				{
					rcFoot = import.GetCurrentRnfFoot() as RobotOM.IRConcrFooting;
				}

				// test bar dbs
				string barDb = import.GetDbName();
				// Data not sourced from RST must use the same bar database as Robot. For RST data
				// the check is skipped and the catalogue is rebuilt from the footing below.
				if (d.SourceProgram != eSourceProgram.RST && barDb != d.BarDbName)
				{
					string mes = string.Format(Resources.Strings.Texts.ErrorBarNormMismatched, d.BarDbName);
					extRobot.GenerateError(mes, REXErrorLevel.LEVEL_STRONG);
					return false;
				}

				// if data are loaded first then read settings of host
				// and check if filled combo is same
				if (d.SourceProgram == eSourceProgram.RST && rcFoot != null)
				{
					// The catalogue is cleared before refilling, because FillInfoDataFromRobot
					// appends.
					d.InfoData.Clear();
					FillInfoDataFromRobot(rcFoot, ref d.InfoData);
					d.NoReinfGeneration = false;
				}

				// if geometry differ then ask for take it from RXD file
				DataGeometry geom = rcFoot != null ? getGeometry(rcFoot) : d.GeomData;
				// A circular column in the loaded data is rejected with a warning, matching
				// SaveGeomInRCT's refusal to write it.
				if (d.GeomData.typeColumn == TypeColumn.CIRCLE)
				{
					MessageBox.Show(extRobot.GetWindowForParent(), Resources.Strings.Texts.MSG_GeometryIsUnsupported, Resources.Strings.Texts.REX_ModuleDescription, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}
				// When the file's geometry differs from the footing's, answering Yes makes OnRun
				// write the file's geometry to Robot; answering No cancels the load.
				if (d.GeomData != geom)
				{
					if (MessageBox.Show(extRobot.GetWindowForParent(), Resources.Strings.Texts.MSG_Robot_GetGeometryFromRXD, Resources.Strings.Texts.REX_ModuleDescription, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						TakeGemetryFromRXD = true;
					else
						return false;
				}

				// The display list is rebuilt from the loaded ArbitRnf, with empty style names.
				FillArbitraryInfoFromArbitRnf("", "");
				extRobot.IsArbitrary = d.Arbitrary.ArbitraryBars.Count > 0;
				extRobot.ShowArbitraryLayout(extRobot.IsArbitrary);

				// default controls
				foreach (Data.UserCntrl cntrl in new Data.UserCntrl[] { d.FormsGeom, d.FormsRnfB, d.FormsRnfD, d.FormsRnfS, d.FormsRnfT } )
				{
					// Defaults are applied to the geometry form and all four reinforcement forms
					// after the checks pass.
					cntrl.SetDefault();
				}
			}
			return Result;
		}

		// ###############################################################################
		#endregion /* Helpers */
	}
}
