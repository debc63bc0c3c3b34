/*
 * Drives one reinforcement pass for spread footings and the cleanup around it. OnRun picks a path
 * from the run context: Robot import (read, store, generate, save, close), Robot export (compute,
 * update databases, export) or Revit generation (compute, collect shapes, generate rebars, save).
 * OnClear, the SearchBarInObject overloads and ReconciliateRebarUser sort Revit rebars into the
 * m_delRebarREX, m_delRebarOTHER and m_delRebarUSER lists by matching each rebar's host id against
 * the footings held by m_REXSectMng. ReInitialize sets up the managers, document handles and
 * transfer flags that OnRun reads, and OnClose releases them and nulls the cached handles.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using REX.Common;
using REX.Common.Geometry;
using REX.Common.Reinforcement;
using REX.Common.Robot;
using REX.Common.Revit.Concrete;
using REX.Common.Revit.Geometry;
using REX.Common.Revit.Storage;
using REX.Common.Structural.Concrete;
using REX.Common.Structural.Material;
using REX.DReinfFootingSpread.Resources.Strings;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using Rcad.Common;
using ParameterState = REX.Common.REXParameter.ParameterState;

namespace REX.DReinfFootingSpread
{
	partial class ReinfFactoryRevit : ReinfFactoryBase, ReinfFactory
	{
		/// <summary>
		/// Has three early exits: a rejected demo element, the Robot import branch and the Robot
		/// export branch. Only the Revit path reaches OnSaveData at the end.
		/// </summary>
		public virtual void OnRun()
		{
			#region INITIALIZATION

			Extension extension = (Extension)ThisExtension;

			// The Revit path is also taken when m_Draw2Asd is set, so both context flags can be
			// true when m_Draw2Asd is set and RunContext is "Robot".
			bool runContextRevit = extension.ExtensionContext.Control.RunContext == "RCad" || m_Draw2Asd;
			bool runContextRobot = extension.ExtensionContext.Control.RunContext == "Robot";
			REXElement rexElement = m_REXSectMng.REXElement();
			REXElement rexElementSup = m_REXSectMng.REXSupport().Get_REXElement(0);
			// At demo level, only concrete long and width sections on a concrete or steel support
			// base are accepted. Anything else shows a message and returns before any state
			// changes.
			if (extension.System.Level == REXLevel.DEMO)
			{
				if (rexElement.sectionLong.type != REXSectionType.CONCRETE || rexElement.sectionWidth.type != REXSectionType.CONCRETE
					|| (rexElementSup.sectionBase.type != REXSectionType.CONCRETE && rexElementSup.sectionBase.type != REXSectionType.STEEL))
				{
					MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), Resources.Strings.Texts.DemoVersionInfo, Resources.Strings.Texts.REX_ModuleDescription, MessageBoxButtons.OK);
					return;
				}
			}
			#endregion

			RnfSpreadFoot rnfSpreadFoot = new RnfSpreadFoot();

			#region SETTINGS

			// Stays false when m_Settings is null. It is only passed on to ExportToRobot.
			bool bReinfObject = false;
			if (m_Settings != null)
			{
				bReinfObject = m_Settings.IsReinfObject;
			}
			m_bDontUseSelection = false;
			m_ElementIDs = null;

			// A non-null m_RobotFoot suppresses every progress-bar call below and clears
			// m_flagProgressRevit, so the Revit progress window is never shown either.
			bool calcWithoutProgress = m_RobotFoot != null;
			if (calcWithoutProgress)
			{
				m_flagProgressRevit = false;
			}

			RobotImport robotImport = null;
			if (runContextRobot)
			{
				// In Robot context the content generator is always used, and the bar and shape
				// database names come from the Robot import settings rather than m_Settings.
				extension.Data.UsingContentGenerator = true;
				robotImport = new RobotImport((RobotOM.RobotApplication)ThisExtension.Robot.RobotApplication, new RobotReinfSettings(m_Settings));
				robotImport.LoadSettings();
				m_REXRebarMng.DbNameCG = robotImport.GetDbName();
				m_REXRebarMng.ShapeDbNameCG = robotImport.GetShapeDbName();

				// For REX or RST data, parametric reinforcement exists exactly when REX-owned
				// rebars were found, unless generation is off or only data is saved. Arbitrary
				// reinforcement is only ever switched on here, by user rebars, never off.
				if (extension.Data.SourceProgram == eSourceProgram.REX || extension.Data.SourceProgram == eSourceProgram.RST)
				{
					if (!extension.Data.NoReinfGeneration && !extension.Data.SaveDataOnly)
					{
						extension.Data.ParamRnf.Exist = m_delRebarREX.Count > 0;
					}
					if (!extension.Data.ArbitRnf.Exist)
					{
						extension.Data.ArbitRnf.Exist = m_delRebarUSER.Count > 0;
					}
				}
			}

			bool formworkOnly = false;
			if (runContextRevit)
			{
				// m_Settings is read without a null check on this path.
				formworkOnly = m_Settings.FormworkOnly;

				if (!formworkOnly)
				{
					extension.Data.UsingContentGenerator = true;
					m_REXRebarMng.DbNameCG = m_Settings.BarDbName;
					m_REXRebarMng.ShapeDbNameCG = m_Settings.ShapeDbName;
					extension.Data.BarDbName = m_Settings.BarDbName;
					extension.Data.ShapeDbName = m_Settings.ShapeDbName;

					if (extension.Data.SourceProgram == eSourceProgram.REX || extension.Data.SourceProgram == eSourceProgram.RST)
					{
						if (!extension.Data.NoReinfGeneration && !extension.Data.SaveDataOnly)
						{
							extension.Data.ParamRnf.Exist = m_delRebarREX.Count > 0;
						}
						if (!extension.Data.ArbitRnf.Exist)
						{
							extension.Data.ArbitRnf.Exist = m_delRebarUSER.Count > 0;
						}
					}
				}
				else
				{
					// Formwork only: both reinforcement kinds are marked absent, so the parametric
					// calculation, database updates and shape collection below are all skipped.
					extension.Data.ParamRnf.Exist = false;
					extension.Data.ArbitRnf.Exist = false;
				}
			}
			if (extension.Data.UsingContentGenerator && ((runContextRobot) || runContextRevit))
			{
				// The content generator and bar hook family are prepared only in Robot or Revit
				// context.
				m_REXRebarMng.InitializeCG(false);
				CreateNewFamilyBarHookCG();
			}
			// Existing rebars are deleted up front only outside both contexts or when importing
			// from Robot. The Revit and Robot-export paths keep them at this point.
			if (!runContextRobot && !runContextRevit || (runContextRobot && m_Rsa2Rst))
			{
				this.OnDeleteRebar(extension);
			}
			if (extension.Data.SourceProgram == eSourceProgram.RST)
			{
				// Arbitrary reinforcement stored from an RST source is dropped here. The later
				// GetArbitrary call runs only when user rebars were found.
				extension.Data.ArbitRnf.Clear();
			}

			RCAD_DB_Bar[] barElemParams = null;
			RnfSpreadFootSteelElemParam steelElemParam = new RnfSpreadFootSteelElemParam();
			RnfSpreadFootBarParam barParam = new RnfSpreadFootBarParam();
			AREXRnfUtil rexRnfUtil = new AREXRnfUtil();

			#endregion
			#region COLLECT INPUT PARAMETERS

			RnfSpreadFootGeomParam geomParam = new RnfSpreadFootGeomParam();
			RnfSpreadFootDowelsParam dowelParam = new RnfSpreadFootDowelsParam();
			RnfSpreadFootStirParam stirrParam = new RnfSpreadFootStirParam();
			// geomParam is filled first because every later step reads it: the reference point
			// move, the Robot import, the bar setters and the calculation manager.
			SetGeomParams(ref geomParam, ref rexRnfUtil, extension);

			extension.Data.SetRefPointAndMoveRnf(extension, geomParam, extension.Data.SourceProgram != eSourceProgram.RST, extension.Data.SourceProgram, eSourceProgram.RST);
			#endregion
			#region ROBOT IMPORT - PROCESS

			// Import branch: it always ends with OnClose and return, so nothing after this block
			// runs in this case.
			if (runContextRobot && m_Rsa2Rst)
			{
				OnClearSave(extension);

				if (ThisExtension.Robot.Connect())
				{
					#region READ REINFORCEMENT

					List<RnfBar> rnfBarList;
					List<RnfStirrup> rnfStirrupList;
					List<List<RnfDistZone>> rnfBarZonesArray, rnfStirrupZonesArray;
					List<REXMaterialSteel> steelMatArray;
					REXMaterialConcrete concreteMat;
					List<AREXRnfShapeBar> arbitraryShapeBars;
					List<AREXRnfShapeStirrup> arbitraryShapeStirrups;
					List<double[]> distDirVecBars, distDirVecStirrups;
					REXCover concreteCoverRobot = null;

					extension.Data.UsingContentGenerator = true;
					m_REXRebarMng.REXElementMngr = m_REXSectMng;
					// The element manager is initialized only when it holds no elements yet.
					if (m_REXSectMng.Count == 0)
					{
						this.OnInitialize();
					}

					OnDeleteArbitraryRebar(extension); // Reinforcement from RSA overwrites the ARBITRARY (RST) reinforcement, so it is cleared

					bool bArbitraryImport = false;
					rnfSpreadFoot = new RnfSpreadFoot();
					try
					{
						// Data loaded from a version below 8 is checked before use. The same check
						// runs before export.
						if (Data.VersionLoad < 8d)
						{
							bool sizeWasZero;
							CheckData(extension.Data, true, out sizeWasZero);
						}

						// Both stores are emptied before the import, so imported data fully
						// replaces the previous reinforcement.
						extension.Data.ParamRnf.Clear();
						extension.Data.ArbitRnf.Clear();
						if (ImportFromRobot(robotImport, geomParam, out rnfBarList, out rnfStirrupList, out rnfBarZonesArray, out rnfStirrupZonesArray,
							out distDirVecBars, out distDirVecStirrups, out steelMatArray, out concreteMat, out concreteCoverRobot,
							out arbitraryShapeBars, out arbitraryShapeStirrups, out bArbitraryImport))
						{
							Data.ParametricReinf rnfParam = extension.Data.ParamRnf;
							Data.ArbitraryReinf rnfArbit = extension.Data.ArbitRnf;
							// When the import flag comes back false, the imported shapes and
							// distribution zones are stored as arbitrary reinforcement and
							// parametric reinforcement is marked absent.
							if (!bArbitraryImport)
							{
								rnfParam.Exist = false;
								rnfArbit.Exist = true;
								rnfArbit.Clear();

								foreach (AREXRnfShapeBar barShape in arbitraryShapeBars)
								{
									rnfArbit.Bars.Add(barShape);
								}
								foreach (List<RnfDistZone> zone in rnfBarZonesArray)
								{
									// Each zone list is copied to an array and wrapped as one
									// distribution zone, keeping the order of rnfBarZonesArray.
									AREXRnfDistZone zoneNew = new AREXRnfDistZone(zone.ToArray());
									rnfArbit.BarZones.Add(zoneNew);
								}
								foreach (AREXRnfShapeStirrup stirrShape in arbitraryShapeStirrups)
								{
									rnfArbit.Stirrups.Add(stirrShape);
								}
								foreach (List<RnfDistZone> zone in rnfStirrupZonesArray)
								{
									AREXRnfDistZone zoneNew = new AREXRnfDistZone(zone.ToArray());
									rnfArbit.StirZones.Add(zoneNew);
								}

								if (extension.Data.UsingContentGenerator)
								{
									SetReinfParamsCG(ref rnfBarList, ref rnfStirrupList, ref steelMatArray, ref steelElemParam, ref barElemParams);
								}
								else
								{
									SetReinfParams(ref rnfBarList, ref rnfStirrupList, ref steelMatArray, ref steelElemParam, ref barElemParams);
								}

								// Bar data and distribution directions are attached by index,
								// which assumes distDirVecBars runs parallel to rnfBarList. If the
								// counts differ, no shape receives bar data.
								if (rnfArbit.Bars.Count == rnfBarList.Count)
								{
									for (int i = 0; i < rnfBarList.Count; i++)
									{
										RnfBar bar = rnfBarList[i];
										bar.dblDistributionDir = distDirVecBars[i];
										rnfArbit.Bars[i].SetBar(bar);
									}
								}
								// The same index pairing applies to stirrups and
								// distDirVecStirrups.
								if (rnfArbit.Stirrups.Count == rnfStirrupList.Count)
								{
									for (int i = 0; i < rnfStirrupList.Count; i++)
									{
										RnfStirrup stirrup = rnfStirrupList[i];
										stirrup.dblDistributionDir = distDirVecStirrups[i];
										rnfArbit.Stirrups[i].SetStirrup(stirrup);
									}
								}

								extension.Data.SetRefPointAndMoveRnf(extension, geomParam, extension.Data.SourceProgram != eSourceProgram.RST, extension.Data.SourceProgram, eSourceProgram.RST);
								// The source is marked RSA so later runs treat the data as
								// imported from Robot.
								extension.Data.SourceProgram = eSourceProgram.RSA;
								extension.Data.NoReinfGeneration = true; // Imported arbitrary reinforcement is displayed without gerating a parametric one
							}
							else //( bArbitraryImport )
							{
								if (rnfParam.Exist)
								{
									// The parametric forms are reset to defaults, then the
									// distribution vectors are set. The bottom layers run along +X
									// and -Y; with a top layer the array has 4 entries, and
									// entries 2 and 3 repeat entries 0 and 1.
									extension.Data.FormsRnfB.SetDefault();
									extension.Data.FormsRnfT.SetDefault();
									extension.Data.FormsRnfS.SetDefault();
									extension.Data.FormsRnfD.SetDefault();
									bool bTopExist = extension.Data.FormsRnfT.CheckInit;
									rnfSpreadFoot.BarDistVec = new double[bTopExist ? 4 : 2][];
									rnfSpreadFoot.BarDistVec[0] = new double[] { 1.0d, 0.0d, 0.0d };
									rnfSpreadFoot.BarDistVec[1] = new double[] { 0.0d, -1.0d, 0.0d };
									if (bTopExist)
									{
										rnfSpreadFoot.BarDistVec[2] = new double[] { 1.0d, 0.0d, 0.0d };
										rnfSpreadFoot.BarDistVec[3] = new double[] { 0.0d, -1.0d, 0.0d };
									}
								}
								else
								{
									extension.Data.SetRefPointAndMoveRnf(extension, geomParam, extension.Data.SourceProgram != eSourceProgram.RST, extension.Data.SourceProgram, eSourceProgram.RST);
									extension.Data.SourceProgram = eSourceProgram.RSA;
									extension.Data.NoReinfGeneration = true; // Imported arbitrary reinforcement is displayed without gerating a parametric one
								}
							}
						}
					}
					catch (Exception exc)
					{
						// An import failure is logged, the progress window is hidden and the run
						// ends.
						REXLogger.Set("");
						REXLogger.Log(REXLogger.Level.ERROR, "Reinforcement import exception!: ", exc);

						extension.System.SystemBase.Tools.Prograss.Hide();
						return;
					}
					#endregion

					if (m_REXSectMng.FamilyMaterial.Count > 0)
					{
						// Concrete parameters are set only when the element manager has family
						// materials.
						SetConcreteParams(ref concreteMat);
					}
					if (!calcWithoutProgress)
					{
						extension.System.SystemBase.Tools.Prograss.Step();
					}
					// rnfSpreadFoot is the fresh, empty object created above unless the parametric
					// path filled its distribution vectors.
					GenerateReinforcement(rnfSpreadFoot, geomParam, steelElemParam, barElemParams, extension, true);

					if (!calcWithoutProgress)
					{
						extension.System.SystemBase.Tools.Prograss.Steps = 1;
					}
					// After generation the source is forced to RSA, the content generator is
					// turned on and dynamic update is turned off before saving.
					extension.Data.SourceProgram = eSourceProgram.RSA;
					extension.Data.UsingContentGenerator = true;
					extension.Data.EnableDynamicUpdate = false;
					this.OnSaveData(extension);
				}
				if (!calcWithoutProgress)
				{
					extension.System.SystemBase.Tools.Prograss.Hide();
				}
				// Runs even when the Robot connection fails, releasing managers and rebar lists.
				this.OnClose();
				return;
			}
			#endregion

			#region DELETE ADDITIONAL ELEMENTS
			// && binds tighter than ||: this means Robot export with reinforcement transfer, or
			// Revit context without formwork only.
			if (runContextRobot && m_Rst2Rsa && m_TransferReinforcement || runContextRevit && !formworkOnly)
			{
				if (extension.Data.ParamRnf.Exist)
				{
					DbRnfUpdate(m_Settings.BarDbName, m_Settings.RsaBarDiamName, m_Settings.RsaBarSteel, m_Settings.RsaStirDiamName,
						m_Settings.RsaStirSteel, true, false);
				}
			}
			#endregion

			if (extension.Data.ParamRnf.Exist)
			{
				// The parametric calculation is skipped only when geometry is transferred without
				// reinforcement. For example, m_TransferGeometry true and m_TransferReinforcement
				// false leaves rnfSpreadFoot empty.
				if (!m_TransferGeometry || m_TransferReinforcement)
				{
					#region GEOMETRY PARAMETERS

					if (extension.Data.UsingContentGenerator)
					{
						// All three setters receive steelElemParam and barElemParams by ref and
						// run in this order. The manager below gets the combined result.
						SetBarParamsCG(geomParam, ref barParam, ref steelElemParam, ref barElemParams, extension);
						SetDowelParamsCG(geomParam, ref dowelParam, ref steelElemParam, ref barElemParams, extension);
						SetStirrParamsCG(ref stirrParam, ref steelElemParam, ref barElemParams, extension);
					}
					else
					{
						SetBarParams(geomParam, ref barParam, ref steelElemParam, ref barElemParams, extension);
						SetDowelParams(geomParam, ref dowelParam, ref steelElemParam, ref barElemParams, extension);
						SetStirrParams(ref stirrParam, ref steelElemParam, ref barElemParams, extension);
					}
					#endregion

					#region RUN
					AREXRnfSpreadFootMngr mngr = new AREXRnfSpreadFootMngr(geomParam, steelElemParam, barParam, dowelParam, stirrParam);

					// Run returns the computed footing reinforcement, replacing the empty object
					// created earlier.
					rnfSpreadFoot = mngr.Run();
					#endregion
				}
			}

			// Never in formwork only. For an RST source it needs user rebars; for other sources it
			// needs Revit context or Robot export with reinforcement transfer. For example, a REX
			// source in Revit context gives true even with no user rebars; GetArbitrary below
			// still needs a count above zero, but GetArbitraryShapes later checks only this flag.
			bool bGetArbitrary = !formworkOnly && (extension.Data.SourceProgram == eSourceProgram.RST && m_delRebarUSER.Count > 0 || extension.Data.SourceProgram != eSourceProgram.RST && (runContextRevit || runContextRobot && (m_Rst2Rsa && m_TransferReinforcement)));
			if (bGetArbitrary && m_delRebarUSER.Count > 0)
			{
				// The last argument is true only outside both Robot export and Revit context.
				this.GetArbitrary(ref steelElemParam, ref barElemParams, !((runContextRobot && m_Rst2Rsa) || runContextRevit));
			}

			#region ROBOT EXPORT - PROCESS
			if (runContextRobot && m_Rst2Rsa || runContextRevit && !formworkOnly)
			{
				// Arbitrary reinforcement gets the database update with the last flag true, then
				// its materials are updated to match.
				if (extension.Data.ArbitRnf.Exist)
				{
					DbRnfUpdate(m_Settings.BarDbName, m_Settings.RsaBarDiamName, m_Settings.RsaBarSteel, m_Settings.RsaStirDiamName,
						m_Settings.RsaStirSteel, true, true);
					UpdateArbitMaterials(ref steelElemParam, ref barElemParams);
				}
			}

			// Export branch: it returns before Revit generation and before OnSaveData.
			if (runContextRobot && m_Rst2Rsa)
			{
				if (ThisExtension.Robot.Connect())
				{
					if (!calcWithoutProgress)
					{
						extension.System.SystemBase.Tools.Prograss.Show(1);
						extension.System.SystemBase.Tools.Prograss.Header = Resources.Strings.Texts.ProgressHeader;
						extension.System.SystemBase.Tools.Prograss.Text = Resources.Strings.Texts.ProgressExportToRobot;
						extension.System.SystemBase.Tools.Prograss.Steps = 0;
					}
					try
					{
						REXMaterialConcrete concreteMat = m_REXSectMng.REXMaterial();
						int barIndexRobot = 0;
						if (Data.VersionLoad < 8d)
						{
							bool sizeWasZero;
							CheckData(extension.Data, true, out sizeWasZero);
						}
						// With no REX rebars found and generation allowed, parametric
						// reinforcement is marked absent before export.
						if (m_delRebarREX.Count == 0 && !extension.Data.NoReinfGeneration && !extension.Data.SaveDataOnly)
						{
							extension.Data.ParamRnf.Exist = false;
						}
						ExportToRobot(robotImport, geomParam, barParam, dowelParam, stirrParam,
							steelElemParam, rnfSpreadFoot, barElemParams, extension, bReinfObject, m_FreezeRobotReinforcement, m_TransferGeometry,
							m_TransferReinforcement, concreteMat, out barIndexRobot);
						if (!calcWithoutProgress)
						{
							extension.System.SystemBase.Tools.Prograss.Steps = 1;
						}
					}
					catch (Exception exc)
					{
						REXLogger.Set("");
						REXLogger.Log(REXLogger.Level.ERROR, "Reinforcement export exception!: ", exc);
					}
				}
				if (!calcWithoutProgress)
				{
					extension.System.SystemBase.Tools.Prograss.Hide();
				}
				return;
			}
			#endregion

			// Revit generation runs when generation is allowed, when a non-RST source holds
			// arbitrary bars or stirrups, in Revit context, or when Robot data was loaded.
			if (!extension.Data.NoReinfGeneration
				|| (extension.Data.SourceProgram != eSourceProgram.RST && extension.Data.ArbitRnf.Exist && (extension.Data.ArbitRnf.Bars.Count > 0 || extension.Data.ArbitRnf.Stirrups.Count > 0))
				|| runContextRevit || m_bRsaRxdLoaded)
			{
				// The shape database name is taken from the content generator manager whichever
				// path set it.
				extension.Data.ShapeDbName = m_REXRebarMng.ShapeDbNameCG;  //For Shape Def View
				if (extension.Data.SourceProgram == eSourceProgram.RST && extension.Data.UsingContentGenerator)
				{
					extension.Data.BarDbName = m_REXRebarMng.DbNameCG; //to have name of used STRB for *.rxd 
				}

				#region REVIT: REINFORCEMENT GENERATION - PROCESS

				if (m_flagProgressRevit)
				{
					IREXProgress progres = extension.System.SystemBase.Tools.Prograss;
					progres.Header = Resources.Strings.Texts.ProgressHeader;
					progres.Steps = 1;
					progres.Show(1);
				}
				#endregion

				#region GET SHAPES
				if (bGetArbitrary)
				{
					GetArbitraryShapes(steelElemParam);
				}

				// Stored parametric data is cleared before shapes are rebuilt. The Exist check
				// that follows decides whether new parametric shapes are fetched.
				extension.Data.ParamRnf.Clear();
				if (extension.Data.ParamRnf.Exist)
				{
					if (extension.Data.UsingContentGenerator)
					{
						GetParametricShapesCG(rnfSpreadFoot, steelElemParam, extension.Data.ShapeDbName);
					}
					else
					{
						GetParametricShapes(rnfSpreadFoot, steelElemParam);
					}
				}

				#endregion

				#region GENERATE REINFORCEMENT

				// With data-only save, no rebars are generated but the data is still saved below.
				if (!extension.Data.SaveDataOnly)
				{
					GenerateReinforcement(rnfSpreadFoot, geomParam, steelElemParam, barElemParams, extension, extension.Data.SourceProgram != eSourceProgram.RST);
				}
				#endregion

			}

			// Reset before saving, so the saved data never reports reinforcement from Robot after
			// this path.
			extension.Data.InfoData.ReinfFromRSA = false;

			this.OnSaveData(extension);

			if (m_flagProgressRevit)
			{
				extension.System.SystemBase.Tools.Prograss.Hide();
			}
		}

		/// <summary>
		/// Loads stored data from each selected host that carries this extension and records its
		/// rebars, deletes them, then strips extension data from the hosts and their analytical
		/// models. Returns true when rebars were counted or only data was saved.
		/// </summary>
		public virtual bool OnClear()
		{
			Extension extension = (Extension)ThisExtension;
			#region SELECTION

			List<FamilyInstance> locList = CheckSelectElement();
			ParameterState[] param = new ParameterState[locList.Count];

			for (int i = 0; i < locList.Count; i++)
			{
				Element obj = locList[i];
				param[i] = extension.Revit.Parameters.State(obj);

				var reinforcementExtensionIds = new List<Element>();
				if (ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(obj, ref reinforcementExtensionIds).Contains(ThisApplication.Context2.Extension.Name))
				{
					// The counter is reset before each host load, so each host starts from zero.
					extension.Data.InitializeCounter = 0;
					if (LoadFromHost(obj, extension))
					{
						SearchBarInObject(extension.Data, obj);
					}
				}
			}
			#endregion

			bool bSaveOnlyShape = extension.Data.SaveDataOnly;
			// Captured before OnDeleteRebar runs, so the return value reflects the state before
			// deletion.
			int delRebarCount = this.OnDeleteRebarCount;

			// Deletion sits between the two loops so the rebars recorded in the first loop go
			// before host data is removed.
			OnDeleteRebar(extension);
			#region ANALYTICAL MODEL

			// The second loop repeats the extension check because host data is removed only from
			// elements that carry this extension.
			for (int i = 0; i < locList.Count; i++)
			{
				Element obj = locList[i];

				var reinforcementExtensionIds = new List<Element>();
				if (ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(obj, ref reinforcementExtensionIds).Contains(ThisApplication.Context2.Extension.Name))
				{
					RemoveFromHost(obj, extension);

					AnalyticalModel pAnalyticalModelObject = obj.GetAnalyticalModel();
					if (pAnalyticalModelObject != null)  // jestli  je na ramce vytvoren analyticky model tak se musi vymazat
					{
						extension.Revit.Parameters.RemoveFromHost(pAnalyticalModelObject);
					}
				}
			}
			if (m_flagProgressRevit)
			{
				extension.System.SystemBase.Tools.Prograss.Hide();
			}
			#endregion
			if (delRebarCount != 0 || bSaveOnlyShape)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Resets all five form data sets and rebuilds geometry from InitializeGeometry.
		/// </summary>
		public virtual void OnDataBack()
		{
			Extension extension = (Extension)ThisExtension;
			extension.Data.FormsGeom.SetDefault();
			extension.Data.FormsRnfB.SetDefault();
			extension.Data.FormsRnfD.SetDefault();
			extension.Data.FormsRnfS.SetDefault();
			extension.Data.FormsRnfT.SetDefault();
			extension.Data.GeomData = this.InitializeGeometry();
		}
		#region FUNCTIONS

		/// <summary>
		/// Each member is null-checked because this can run before ReInitialize has set it. Nulling
		/// the command data and selection makes the next ReInitialize fetch them again.
		/// </summary>
		public void OnClose()
		{
			m_BoxModel = null;
			if (m_REXRebarMng != null)
			{
				m_REXRebarMng.ClearCG();
				m_REXRebarMng.Clear();
				m_REXRebarMng.CloseConverters();
			}
			if (m_REXSectMng != null)
			{
				m_REXSectMng.Close();
			}
			if (m_delRebarREX != null)
			{
				m_delRebarREX.Clear();
			}
			if (m_delRebarOTHER != null)
			{
				m_delRebarOTHER.Clear();
			}
			if (m_delRebarUSER != null)
			{
				m_delRebarUSER.Clear();
			}
			m_iter = null;
			if (m_elements != null)
			{
				m_elements.Clear();
			}
			m_SelectElemIds = null;
			m_commandData = null;
			m_RobotFoot = null;
		}

		/// <summary>
		/// Command data, selection, document and element manager are fetched only when missing, but
		/// the rebar manager is always recreated. All transfer flags are reset to false, progress
		/// is re-enabled and the three rebar lists are emptied.
		/// </summary>
		protected void ReInitialize()
		{
			Extension extension = (Extension)ThisExtension;
			if (m_commandData == null)
			{
				m_commandData = extension.Revit.CommandData();
			}
			if (m_SelectElemIds == null)
			{
				m_SelectElemIds = m_commandData.Application.ActiveUIDocument.Selection.GetElementIds();
			}
			if (m_activeDocument == null)
			{
				m_activeDocument = m_commandData.Application.ActiveUIDocument.Document;
			}
			m_REXRebarMng = new REXRebarMngr(extension);
			if (m_REXSectMng == null)
			{
				m_REXSectMng = new REXElementMngr(extension, REXObjectType.FOOTING);
			}
			m_REXRebarMng.REXElementMngr = m_REXSectMng;

			m_bImperialDiam = false;
			m_flagProgressRevit = true;

			m_AddJoinAcisFilesAbstractGeom = new List<string>();
			m_AddJoinAcisFilesRealGeom = new List<string>();

			m_AsdObjectId = "";
			m_Draw2Asd = false;
			m_Rst2Rsa = false;
			m_Rsa2Rst = false;
			m_TransferGeometry = false;
			m_TransferReinforcement = false;
			m_FreezeRobotReinforcement = false;
			m_RobotFoot = null;

			if (m_delRebarUSER != null)
			{
				m_delRebarUSER.Clear();
			}
			if (m_delRebarREX != null)
			{
				m_delRebarREX.Clear();
			}
			if (m_delRebarOTHER != null)
			{
				m_delRebarOTHER.Clear();
			}
			if (m_iter != null)
			{
				m_iter.Reset();
			}
		}

		/// <summary>
		/// Built once and cached in m_BoxModel until OnClose nulls it. It covers family instances,
		/// walls, openings, floors and wall foundations, with a second size argument of 0.25 × 2.0
		/// = 0.5.
		/// </summary>
		public Dictionary<int, REXBoundBoxRevitElement> GetBoxModel()
		{
			if (m_BoxModel == null)
			{
				IList<Element> elements = REXGeometryRvt.FilterElements(m_activeDocument, new Type[] {
						typeof(FamilyInstance),
						typeof(Wall),
						typeof(Opening),
						typeof(Floor),
						typeof(WallFoundation)
					});
				ViewDetailLevel detailLevel = ViewDetailLevel.Fine;
				double dblMinSize = 2.0;
				REXBoundBoxExtended.BuildElementsBoundingBox(elements, 20, dblMinSize, 0.25d * dblMinSize, detailLevel, out m_BoxModel);
			}

			return m_BoxModel;
		}

		/// <summary>
		/// m_delRebarUSER is left untouched.
		/// </summary>
		protected void ClearRebar()
		{
			m_delRebarREX.Clear();
			m_delRebarOTHER.Clear();
		}

		protected void OnCheckReinf(ParameterState[] param)
		{
			Extension extension = (Extension)ThisExtension;
			// The dialog appears only when CheckReinforcement returns true. The Robot variant
			// below ignores that result.
			if (CheckReinforcement(param, extension))
			{
				CheckDialog(param);
			}
		}

		protected void OnCheckReinfRobot(ParameterState[] param)
		{
			Extension extension = (Extension)ThisExtension;

			CheckReinforcement(param, extension);
		}

		protected void ReconciliateRebarUser()
		{
			// Iterates backward so removals don't shift entries not yet visited. Entries that
			// carry stored parameters are removed, while null entries and those in the ABSENT
			// state stay.
			for (int i = (m_delRebarUSER.Count - 1); i >= 0; i--)
			{
				Element obj = m_delRebarUSER[i];
				IREXStorage<Element> robotExtensionParameters = ThisExtension.Revit.Parameters;
				if (obj != null && robotExtensionParameters.State(obj) != ParameterState.ABSENT)
				{
					m_delRebarUSER.Remove(m_delRebarUSER[i]);
				}
			}
		}

		/// <summary>
		/// Adds the rebar to m_delRebarUSER at the first managed element that hosts it and reports
		/// whether one matched.
		/// </summary>
		protected bool SearchUserBarInObject(Autodesk.Revit.DB.Structure.Rebar bar)
		{
			for (int j = 0; j < m_REXSectMng.Count; j++)
			{
				if (bar.GetHostId().IntegerValue == m_REXSectMng.FamilyObj(j).Id.IntegerValue)
				{
					m_delRebarUSER.Add(bar);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Walks the stored rebar ids and keeps only existing rebars hosted by a managed element.
		/// The break prevents adding one rebar twice.
		/// </summary>
		protected void SearchBarInObject()
		{
			var data = ((Extension)ThisExtension).Data.InfoData;
			if (data != null)
			{
				for (int i = 0; i < data.Count_RebarInfoId; i++)
				{
					ElementId eleId = new ElementId(data.Get_RebarInfoId(i));
					Autodesk.Revit.DB.Structure.Rebar bar = m_commandData.Application.ActiveUIDocument.Document.GetElement(eleId) as Autodesk.Revit.DB.Structure.Rebar;
					if (bar != null)
					{
						for (int j = 0; j < m_REXSectMng.Count; j++)
						{
							if (bar.GetHostId().IntegerValue == m_REXSectMng.FamilyObj(j).Id.IntegerValue)
							{
								m_delRebarREX.Add(bar);
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Match test only; no list is changed.
		/// </summary>
		protected bool SearchBarInObject(Autodesk.Revit.DB.Structure.Rebar bar)
		{
			for (int j = 0; j < m_REXSectMng.Count; j++)
			{
				if (bar.GetHostId().IntegerValue == m_REXSectMng.FamilyObj(j).Id.IntegerValue)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// param is indexed with the element manager's index j, so it needs at least
		/// m_REXSectMng.Count entries. A rebar on a host in the ABSENT or JUST_INITIALIZING state
		/// goes to m_delRebarOTHER, otherwise to m_delRebarREX. Unhosted rebars are ignored.
		/// </summary>
		protected void SearchBarInObject(Autodesk.Revit.DB.Structure.Rebar bar, ParameterState[] param)
		{
			for (int j = 0; j < m_REXSectMng.Count; j++)
			{
				if (bar.GetHostId().IntegerValue == m_REXSectMng.FamilyObj(j).Id.IntegerValue)
				{
					if (param[j] == ParameterState.ABSENT || param[j] == ParameterState.JUST_INITIALIZING)
					{
						m_delRebarOTHER.Add(bar);
						return;
					}
					m_delRebarREX.Add(bar);
					return;
				}
			}
		}

		/// <summary>
		/// Restricts the stored rebars to those hosted by one element. A null InfoData adds
		/// nothing.
		/// </summary>
		protected void SearchBarInObject(Data data, Element element)
		{
			Data.InfoContx Info = data.InfoData;
			if (Info != null)
			{
				for (int i = 0; i < Info.Count_RebarInfoId; i++)
				{
					ElementId eleId = new ElementId(Info.Get_RebarInfoId(i));
					Autodesk.Revit.DB.Structure.Rebar bar = m_commandData.Application.ActiveUIDocument.Document.GetElement(eleId) as Autodesk.Revit.DB.Structure.Rebar;
					if (bar != null && bar.GetHostId().IntegerValue == element.Id.IntegerValue)
					{
						m_delRebarREX.Add(bar);
					}
				}
			}
		}

		/// <summary>
		/// Same as the overload above, but it reads InfoData without a null check.
		/// </summary>
		protected void SearchBarInObject(Element element, Extension ext)
		{
			Data.InfoContx Info = ext.Data.InfoData;
			for (int i = 0; i < Info.Count_RebarInfoId; i++)
			{
				ElementId eleId = new ElementId(Info.Get_RebarInfoId(i));
				Autodesk.Revit.DB.Structure.Rebar bar = m_commandData.Application.ActiveUIDocument.Document.GetElement(eleId) as Autodesk.Revit.DB.Structure.Rebar;
				if (bar != null && bar.GetHostId().IntegerValue == element.Id.IntegerValue)
				{
					m_delRebarREX.Add(bar);
				}
			}
		}

		/// <summary>
		/// Adds obj only when no instance with the same id is already in the list.
		/// </summary>
		protected void AddNewFamilyInst(List<FamilyInstance> locObject, FamilyInstance obj)
		{
			foreach (FamilyInstance familyObj in locObject)
			{
				if (familyObj.Id.IntegerValue == obj.Id.IntegerValue)
				{
					return;
				}
			}
			locObject.Add(obj);
		}

		/// <summary>
		/// Returns true for concrete, precast concrete or Other structural material; any other
		/// material is rejected.
		/// </summary>
		protected bool AddNewFamilyInst(FamilyInstance locObject)
		{
			if (REXGeometryRvt.GetFamilyMaterial(locObject).Equals(StructuralMaterialType.Concrete)
				|| REXGeometryRvt.GetFamilyMaterial(locObject).Equals(StructuralMaterialType.PrecastConcrete)
				|| REXGeometryRvt.GetFamilyMaterial(locObject).Equals(StructuralMaterialType.Other))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Empty list gives ErrorSelectType. Qualifying instances are added, and any exception on
		/// add stops with ErrorElement. If none qualify, ErrorElement is raised. Otherwise the
		/// rebar manager is initialized and the elements are analyzed with the support placed up
		/// against the cached box model.
		/// </summary>
		protected bool OnInitializeObj(List<FamilyInstance> familyList)
		{
			if (familyList.Count != 0)
			{
				for (int i = 0; i < familyList.Count; i++)
				{
					if (AddNewFamilyInst(familyList[i]))
					{
						try
						{
							m_REXSectMng.Add(familyList[i]);
						}
						catch
						{
							((Extension)ThisExtension).GenerateError(Resources.Strings.Texts.ErrorElement, REXErrorLevel.STOP);
							return false;
						}
					}
				}
				if (m_REXSectMng.Count != 0)
				{
					bool flag = false;
					if (((Extension)ThisExtension).Data.UsingContentGenerator)
					{
						flag = m_REXRebarMng.InitializeCG(false);
					}
					else
					{
						flag = m_REXRebarMng.Initialize();
					}
					// Analize runs even when rebar initialization failed, and errors from both
					// managers are reported whatever the result.
					bool flag2 = m_REXSectMng.Analize(true, REXPlaceSupport.UP, m_BoxModel) && flag;
					((Extension)ThisExtension).GenerateError(m_REXSectMng.REXException);
					((Extension)ThisExtension).GenerateError(m_REXRebarMng.REXException);
					return flag2;
				}
				((Extension)ThisExtension).GenerateError(Resources.Strings.Texts.ErrorElement, REXErrorLevel.STOP);
				return false;
			}
			((Extension)ThisExtension).GenerateError(Resources.Strings.Texts.ErrorSelectType, REXErrorLevel.STOP);
			return false;
		}

		#endregion

	}
}
