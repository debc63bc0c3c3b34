/*
 * Connects the spread-footing reinforcement extension to callers that hand it Revit elements. It
 * decides whether an element or list is a footing it can handle, describes the footing's geometry,
 * and generates, draws or transfers reinforcement for it. Most public entry points follow one
 * sequence. They reset the extension data and errors and call ReInitialize. Then they check
 * ownership, which fills the shared section manager m_REXSectMng, initialize the rebar manager
 * m_REXRebarMng, load any data this extension already stored on each element, and run the base
 * OnSetDialogs/OnRun pipeline. OnAut clears both managers at the end, and failures come back as
 * message lists built by GetListError. OnCreate copies extension data into the API_* objects, and
 * OnRun copies them back before generation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Revit.Concrete;
using REX.Common.Revit.Geometry;
using RevitUtilities = REX.Common.Revit.Concrete.REXUtilities;
using Structural = REX.Common.Structural;
using StorageGeneral = REX.Common.Revit.Storage.IREXStorageGeneral<Autodesk.Revit.DB.Element>;
using REX.DReinfFootingSpread.Resources;
using REX.API.Reinforcement;

using Revit = Autodesk.Revit;
using Col = System.Collections.Generic;

namespace REX.DReinfFootingSpread
{
//-----------------------------------------------------------------------------
    class ReinfFactoryRevitAPI : ReinfFactoryRevit, ReinfFactoryDrawingAPI, ReinfFactoryAPI
    {
      /// <summary>
      /// Counts rebars reported by StepProgress for the element being generated. It returns to 0
      /// when it reaches m_numberReinf and before each run.
      /// </summary>
      private int    m_CounterSteps;
      /// <summary>
      /// Number of elements for which StepProgress has advanced the progress bar.
      /// GoToFinishProgress uses it to add the remaining steps, then resets it to 0.
      /// </summary>
      private int    m_NumberOfElem;
//-----------------------------------------------------------------------------
      public ReinfFactoryRevitAPI(REXExtension Extension) : base(Extension)
      {
        // Both counters start at zero and progress display is off (inherited m_flagProgressRevit)
        // until a run turns it on.
        m_CounterSteps       = 0;
        m_NumberOfElem       = 0;
        m_flagProgressRevit  = false;
      }

      /// <summary>
      /// Compare the compatibility between the data object of the current element 
      /// and the object data previously associated with the element.
      /// </summary>
      /// <param name="objElem1"> The current customized object get of an element </param>
      /// <param name="objElem2"> The previously associated customized object data elements</param>
      /// <returns></returns>
      public bool Compare(API.REXElementData objElem1, API.REXElementData objElem2)
      {
        // The as-casts yield null when an argument is not a DataGeometry.
        DataGeometry objData1 = objElem1 as DataGeometry;
        DataGeometry objData2 = objElem2 as DataGeometry;
        // Uses DataGeometry's != operator. If that type does not overload it, this is a reference
        // comparison, so two distinct objects with equal values would count as different.
        if (objData1 != objData2)
          return false;

        // Reached only when the operator reports equality. The column-section arrays must also
        // have the same length.
        if (objData1.secionColumn.Length != objData2.secionColumn.Length)
          return false;

        return true;
      }

      /// <summary>
      /// Init DataObject, but only with the geometric values. 
      /// </summary>
      /// <param name="objElem"> The element </param>
      /// <returns> Returns a customized object with the geometry parameters filled </returns>
      public REX.API.REXElementData GetElementData(Object objElem)
      {
        // Anything that is not a Revit element gives no data.
        Revit.DB.Element objElement = objElem as Revit.DB.Element;
        if (objElement == null)
          return null;

        // IsOwner analyses the element into m_REXSectMng, and InitializeGeometry runs while that
        // analysis is still held. The manager is cleared at the end of this branch.
        if (IsOwner(objElement))
        {
          DataGeometry geom = InitializeGeometry();

          // The description is built line by line as "name = value unit". Lines are separated by
          // "\n" and the last line has no trailing newline.
          string desc = "";

          //description for element geometry

          double L_Bottom = ThisExtension.Units.Display(geom.L_Bottom, "UC_SectionDim", 1.0);
          // Each dimension is converted from internal to display units under the "UC_SectionDim"
          // category before formatting. The factor 1.0 is passed unchanged to Units.Display.
          double B_Bottom = ThisExtension.Units.Display(geom.B_Bottom, "UC_SectionDim", 1.0);
          double H = ThisExtension.Units.Display(geom.H, "UC_SectionDim", 1.0);
          double Xt = ThisExtension.Units.Display(geom.Xt, "UC_SectionDim", 1.0);
          double Yt = ThisExtension.Units.Display(geom.Yt, "UC_SectionDim", 1.0);
          double L_Column = ThisExtension.Units.Display(geom.L_Column, "UC_SectionDim", 1.0);
          double B_Column = ThisExtension.Units.Display(geom.B_Column, "UC_SectionDim", 1.0);
          double Xc = ThisExtension.Units.Display(geom.Xc, "UC_SectionDim", 1.0);
          double Yc = ThisExtension.Units.Display(geom.Yc, "UC_SectionDim", 1.0);
          double Hadd = ThisExtension.Units.Display(geom.Hadd, "UC_SectionDim", 1.0);

          // Display name of the length unit, appended after every value.
          string u = ThisExtension.Units.DisplayName(EUnitType.UT_Length);
          // l, b and h are always written. Offsets, column sizes and the additional height are
          // written only when non-zero. A plain footing with all of them zero gives exactly three
          // lines: "l = ...", "b = ..." and "h = ...".
          desc = "l = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", L_Bottom) + " " + u + "\n";
          desc = desc + "b = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", B_Bottom) + " " + u + "\n";
          // A display value of exactly 0.0 is treated as absent and omitted.
          if (Xt != 0.0)
            desc = desc + "xt = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", Xt) + " " + u + "\n";
          if (Yt != 0.0)
            desc = desc + "yt = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", Yt) + " " + u + "\n";
          if (L_Column != 0.0)
            desc = desc + "lc = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", L_Column) + " " + u + "\n";
          if (B_Column != 0.0)
            desc = desc + "bc = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", B_Column) + " " + u + "\n";
          if (Xc != 0.0)
            desc = desc + "xc = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", Xc) + " " + u + "\n";
          if (Yc != 0.0)
            desc = desc + "yc = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", Yc) + " " + u + "\n";
          if (Hadd != 0.0)
            desc = desc + "ha = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", Hadd) + " " + u + "\n";
          // h comes last, without a trailing newline, so the text does not end in an empty line.
          desc = desc + "h = " + ThisExtension.Units.FormatDisplayValue("UC_SectionDim", H) + " " + u;

          // The finished text becomes the geometry object's short description.
          geom.SetShortDescription = desc;

          // Clears the analysed section so the next call starts from an empty manager.
          m_REXSectMng.Clear();

          return geom;
        }
        // Non-owned elements give null, the same as non-Revit inputs.
        return null;
      }

//-----------------------------------------------------------------------------
      /// <summary>
      /// Is the abbility to control the reinforcement by Extension?
      /// </summary>
      /// <param name="objElem"> The input element </param>
      /// <returns> If "Yes" the function returns true  </returns>
      public bool IsOwner(Object objElem)
      {
        // A single element is owned only if it is a FamilyInstance, passes every analysis stage,
        // and has at least one support. When the result is true, m_REXSectMng stays filled for the
        // caller to use.
        Revit.DB.Element objElement = objElem as Revit.DB.Element;
        if (objElement == null)
          return false;

        // The cast gives null for non-family elements, which then fall through to the false
        // return.
        Revit.DB.FamilyInstance objFamilyInstance = objElement as Revit.DB.FamilyInstance;
        // Clears earlier contents so sections from a previous call cannot affect this analysis.
        m_REXSectMng.Clear();

        if (objFamilyInstance != null)
        {
          try
          {
            // The nested ifs short-circuit in order: register the family instance, add the
            // element, then analyse it with supports placed UP and the bounding boxes given to
            // SetBoxModel, which may be null. Any stage returning false skips the rest.
            if (AddNewFamilyInst(objFamilyInstance))
              if (m_REXSectMng.Add(objElement))
                if (m_REXSectMng.Analize(true, REXPlaceSupport.UP, m_BoxModel))
                {
                  // Unlike IsOwner_WithoutObligatoryColumn, ownership here also requires the
                  // analysis to have found at least one support (Get_CountSupp > 0).
                  var supp = m_REXSectMng.REXSupport();
                  if (supp != null)
                    return supp.Get_CountSupp > 0;
                }
          }
          catch
          {
            // Any exception during registration or analysis is reported as "not owned".
            return false;
          }
        }
        // Failure paths clear the manager so a rejected element leaves no section behind.
        m_REXSectMng.Clear();
        return false;
      }
      /// <summary>
      /// Is the abbility to control the list of reinforcement by Extension?
      /// </summary>
      /// <param name="objElem"> The input element </param>
      /// <returns> If "Yes" the function returns true  </returns>
      public bool IsOwner(Col.List<Object> objElem)
      {
        // The list version adds every item without the AddNewFamilyInst step and ignores each Add
        // result. Only the resulting Count and the support check decide.
        m_REXSectMng.Clear();
        for (int i = 0; i < objElem.Count; i++)
        {
          // Items that are not Revit elements are passed to Add as null.
          Revit.DB.Element objElement = objElem[i] as Revit.DB.Element;
          m_REXSectMng.Add(objElement);
        }

        // An empty list, or one where nothing was accepted, skips analysis and returns false.
        if (m_REXSectMng.Count > 0)
        {
          try
          {
            // As in the single-element version, success requires a completed analysis with at
            // least one support found.
            if (m_REXSectMng.Analize(true, REXPlaceSupport.UP, m_BoxModel))
            {
              var supp = m_REXSectMng.REXSupport();
              if (supp != null)
                return supp.Get_CountSupp > 0;
            }
          }
          catch
          {
            // An exception during analysis is reported as "not owned"; as with failed analyses, an
            // owned result leaves the manager filled.
            return false;
          }
        }
        // A failed check clears the sections that were added.
        m_REXSectMng.Clear();
        return false;
      }
//-----------------------------------------------------------------------------
      //// <summary>
      ///  Generates list of errors
      /// </summary>
      /// <param name="objElem"> The input element </param>
      /// <param name="template">   string with content of config file (xml) </param>
      /// <returns> If "Yes" the function returns lists of errors  </returns>
      public Col.List<string> Execute(Object objElem, string template)
      {
        // Starts from fresh extension data and an empty error list so results from a previous call
        // cannot leak into this one.
        Extension ext = (Extension)ThisExtension;
        ext.CreateNewData();
        ext.ClearErrors();

        // ReInitialize runs before the ownership check, which then refills the section manager.
        ReInitialize();

        Revit.DB.Element objElement = objElem as Revit.DB.Element;
        if (objElement != null)
        {
          // Because of &&, the rebar manager is initialized only for owned elements. A false
          // result from either call ends in the error path.
          if (IsOwner(objElement) && m_REXRebarMng.Initialize())
          {
            Col.List<Revit.DB.Element> selectedElements = new Col.List<Revit.DB.Element>();
            // The collection returned for the element contains extension names. Data this
            // extension saved earlier is loaded only when its own name is among them.
            // selectedElements is filled by reference but not read afterwards.
            if (((StorageGeneral)ThisExtension.Revit.Parameters).GetExtensionsIdFromElement(objElement, ref selectedElements).Contains(ThisApplication.Context2.Extension.Name))
            {
              // Bars are searched in the element only when the stored data loaded and the
              // resulting status is opNoError.
              if (LoadFromHost(objElement, ext) && ext.Data.Status == Data.OperationStatus.opNoError)
                SearchBarInObject(objElement, ext);

              // Chooses standard or content-generator rebar initialization from the loaded data;
              // the result is not checked here.
              InitializeRebars();

              // Arbitrary bar parameters are read only when the data has no source program or
              // comes from RST.
              if (ext.Data.SourceProgram == eSourceProgram.None || ext.Data.SourceProgram == eSourceProgram.RST)
                GetArbitraryBarParams();
            }

            // Resets the initialize counter before the template is loaded.
            ext.Data.InitializeCounter = 0;

            // && binds tighter than ||, so this reads (load succeeded and status is not one of the
            // two invalid-template states) or template == "". LoadFromFile is still called for an
            // empty template, but its result no longer matters. For example, template "" with a
            // failed load still proceeds to generation.
            if (ext.System.LoadFromFile(template) && ext.Data.Status != Data.OperationStatus.opTemplateInvalidDifference && ext.Data.Status != Data.OperationStatus.opTemplateInvalidFile || template == "")
            {
              // Restarts per-element rebar counting for StepProgress.
              m_CounterSteps = 0;

              // set step of progress from Revit 
              m_REXRebarMng.GenerateReinfForElement += new REXRebarMngr.EventHandler(StepProgress);
              // StepProgress is subscribed only while base.OnRun generates bars. Removing a new
              // delegate instance works because delegates compare equal by target and method, so
              // handlers do not pile up across calls.
              base.OnSetDialogs();
              base.OnRun();
              m_REXRebarMng.GenerateReinfForElement -= new REXRebarMngr.EventHandler(StepProgress);

              // Clears the managers and rebars; an empty list means success.
              OnAut();
              return new Col.List<string>();
            }
          }
        }
        // GetListError reads the managers' exception lists, so it must run before OnAut clears
        // those managers.
        Col.List<string> result = GetListError(ext);
        OnAut();

        return result;
      }
      //// <summary>
      ///  Generates list of errors
      /// </summary>
      /// <param name="objElem"> The input element </param>
      /// <param name="template">   string with content of config file (xml) </param>
      /// <param name="Progress"> The progress coefficient  </param>
      /// <returns> If "Yes" the function returns lists of errors  </returns>
      public Col.List<string> Execute(Col.List<Object> objElem, string template, bool Progress)
      {
        // Same reset sequence as the single-element Execute, so each call begins with empty data
        // and errors.
        Extension ext = (Extension)ThisExtension;
        ext.CreateNewData();
        ext.ClearErrors();

        ReInitialize();

        // The list version uses the check without the support requirement. A list whose elements
        // analyse successfully but have no supports still proceeds.
        if (IsOwner_WithoutObligatoryColumn(objElem) && m_REXRebarMng.Initialize())
        {
          // Stored data is loaded element by element into the same ext.Data, in list order.
          for (int i = 0; i < objElem.Count; i++)
          {
            // A non-Element item becomes null here and is passed to the storage lookup as is.
            Revit.DB.Element objElement = objElem[i] as Revit.DB.Element;

            Col.List<Revit.DB.Element> selectedElements = new Col.List<Revit.DB.Element>();
            if (((StorageGeneral)ThisExtension.Revit.Parameters).GetExtensionsIdFromElement(objElement, ref selectedElements).Contains(ThisApplication.Context2.Extension.Name))
            {
              if (LoadFromHost(objElement, ext) && ext.Data.Status == Data.OperationStatus.opNoError)
                SearchBarInObject(objElement, ext);

              InitializeRebars();

              if (ext.Data.SourceProgram == eSourceProgram.None || ext.Data.SourceProgram == eSourceProgram.RST)
                GetArbitraryBarParams();
            }

            // The counter is reset after each element's load, before the next element.
            ext.Data.InitializeCounter = 0;
          }

          // Same precedence as the single-element Execute: an empty template string passes
          // regardless of the load result or status.
          if (ext.System.LoadFromFile(template)
            && ext.Data.Status != Data.OperationStatus.opTemplateInvalidDifference 
            && ext.Data.Status != Data.OperationStatus.opTemplateInvalidFile || template == "")
          {
            // Progress counting restarts before generation.
            m_CounterSteps = 0;

            // set step of progress from Revit 
            if (Progress)
              m_REXRebarMng.GenerateReinfForElement += new REXRebarMngr.EventHandler(StepProgress);
            base.OnSetDialogs();
            // The progress flag is set from the argument after OnSetDialogs and before base.OnRun.
            m_flagProgressRevit = Progress;
            base.OnRun();
            if (Progress)
              m_REXRebarMng.GenerateReinfForElement -= new REXRebarMngr.EventHandler(StepProgress);

            // Success clears the managers and returns no messages.
            OnAut();
            return new Col.List<string>();
          }
        }
        // Errors are gathered before OnAut clears the managers that hold them.
        Col.List<string> result = GetListError(ext);
        OnAut();

        return result;
      }
      /// <summary>
      /// The function checks if the template with the new reinforcement is appropriate for an element.
      /// In this function you must use Extension.OnSetDialogs()
      /// </summary>
      /// <param name="objElem"> The compatible element </param>
      /// <param name="template"> The reinforcement parameters </param>
      /// <returns></returns>
      public bool IsValidTemplate(API.REXElementData objElem, string template)
      {
        // Validation reads the template into the shared extension data, so a call replaces
        // whatever ext.Data held.
        Extension ext = (Extension)ThisExtension;
        // Counter reset before loading, as in Execute.
        ext.Data.InitializeCounter = 0;

        // Stricter than Execute: the template must load, and the status must be exactly opNoError.
        // An empty template gets no special case.
        if (ext.System.LoadFromFile(template) && ext.Data.Status == Data.OperationStatus.opNoError)
        {
          // A null or non-DataGeometry argument gives null, which is then compared with the loaded
          // geometry.
          DataGeometry geom = objElem as DataGeometry;
          // The template is accepted only when its geometry equals the element's geometry under
          // DataGeometry's != operator.
          if (ext.Data.GeomData != geom)
            return false;

          return true;
        }
        return false;
      }
      
      /// <summary>
      /// Compare the compatibility between the reinforcement data object  (the custom object
      /// for the recipient of the reinforcement data)  of the current element 
      /// and the reinforcement data object previously associated with the element.
      /// </summary>  
      /// <param name="objElem1"> The current customized object reinforcement an element </param>
      /// <param name="objElem2"> The previously associated customized object reinforcement elements</param>
      /// <returns></returns>
      public bool CompareReinforcement(API.REXElementData objElem1, API.REXElementData objElem2)
      {
        // Uses DataContainer's != operator; without an overload, only the same instance counts as
        // compatible.
        DataContainer objData1 = objElem1 as DataContainer;
        DataContainer objData2 = objElem2 as DataContainer;
        if (objData1 != objData2)
          return false;

        return true;
      }
//-----------------------------------------------------------------------------
      /// <summary>
      /// Init DataContainer object (standard object), but only with the geometric values. 
      /// </summary>
      /// <param name="objElem"> The element </param>
      /// <param name="objMappingData"> The mapping settings</param>
      /// <returns> Returns a customized object with the geometry parameters filled </returns>
      public API.REXElementData GetElementData(Object objElem, ref object objMappingData)
      {
        // Resets the extension data and errors before reading the element, as the Execute methods
        // do.
        Extension ext = (Extension)ThisExtension;
        ext.CreateNewData();
        ext.ClearErrors();

        ReInitialize();

        Revit.DB.Element objElement = objElem as Revit.DB.Element;
        if (objElement != null)
        {
          // Uses the check without the support requirement, so elements without supports still
          // produce data.
          if (IsOwner_WithoutObligatoryColumn(objElement))
          {
          // OnCreateList reanalyses the element, clears ext.Data and loads any stored data. Its
          // loaded flag is not used here.
          Col.List<Object> objList = new Col.List<Object>();
          objList.Add(objElem);
          bool REXDataLoaded = false;
          if (!OnCreateList(objList, out REXDataLoaded))
            return null;

            // fill the element settings
            API.Reinforcement.ReinforcementSettings settings = objMappingData as API.Reinforcement.ReinforcementSettings;
            if (settings == null)
              settings = new API.Reinforcement.ReinforcementSettings();

            // The mapping settings are filled from the state built by OnCreateList.
            GetMappingSettings(ref settings);

            // The filled settings go back to the caller through the ref parameter.
            objMappingData = settings;

            // The returned container points at ext.Data and carries a fixed short description,
            // unlike the geometry overload, which builds a dimension text.
            return new DataContainer() { DataObject = ext.Data, SetShortDescription = "DReinfFootingSpread" };
          }
        }
        return null;
      }
      /// <summary>
      /// The function retrieves the position of the element and the data object
      /// </summary>
      /// <param name="objElem"> The element </param>
      /// <param name="Mark"> The Mark element </param>
      /// <param name="ReinforcementVolume"> If the element is reinforced this returns the volume of the reinforcement. </param>
      /// <param name="Levels"> Position of the element and custom space. </param>
      /// <param name="objMappingData"> The mapping settings. </param>
      /// <returns> The customized object with the geometry parameters filled </returns>
      public API.REXElementData GetExtendedElementData(Object objElem, ref object objMappingData,
                  out string Name, out string Mark, out double ReinforcementVolume, out bool ReinforcementExist,
                  out bool REXDataExist, out Col.List<Object> Levels, out Object Material)
      {
        // Same reset sequence as the other entry points, so only this element's data is reported.
        Extension ext = (Extension)ThisExtension;
        ext.CreateNewData();
        ext.ClearErrors();

        ReInitialize();

        // Every out parameter gets a value first, so the null-return path still leaves defined
        // results.
        Name = "";
        Mark = "";
        ReinforcementVolume = 0.0;
        ReinforcementExist = false;
        REXDataExist = false;
        Levels = new Col.List<Object>();
        Material = null;

        // Requires a supported footing, unlike GetElementData with mapping, which accepts any
        // element that analyses successfully.
        if (IsOwner(objElem))
        {
          Col.List<Object> objList = new Col.List<Object>();
          objList.Add(objElem);
          // REXDataExist tells whether data stored by this extension was found on the element.
          if (!OnCreateList(objList, out REXDataExist))
            return null;

          // Name, mark and reinforcement volume come from the section manager filled by
          // OnCreateList.
          Name = m_REXSectMng.GetFamilyNameComplete();
          Mark = m_REXSectMng.GetMark();
          ReinforcementVolume = m_REXSectMng.GetReinforcementVolume();

          // Volumes up to 0.000001 count as no reinforcement. Saved data with SaveDataOnly also
          // counts as reinforced. For example, volume 0 with REXDataExist and SaveDataOnly both
          // true gives ReinforcementExist = true.
          if (ReinforcementVolume > 0.000001 || (REXDataExist && ext.Data.SaveDataOnly))
            ReinforcementExist = true;
          else
            ReinforcementExist = false;

          // Material of the analysed family object.
          Material = m_REXSectMng.GetMaterial(m_REXSectMng.FamilyObj());

          // Only the first level from the section manager is reported, so Levels holds exactly one
          // entry.
          string space = m_REXSectMng.GetLevel1();
          Levels.Add(space);

          // Settings handling matches GetElementData with mapping: reuse the caller's
          // ReinforcementSettings or create new ones.
          API.Reinforcement.ReinforcementSettings settings = objMappingData as API.Reinforcement.ReinforcementSettings;
          if (settings == null)
            settings = new API.Reinforcement.ReinforcementSettings();

          GetMappingSettings(ref settings);

          objMappingData = settings;

          // The same container shape as GetElementData with mapping, pointing at ext.Data.
          return new DataContainer() { DataObject = ext.Data, SetShortDescription = "DReinfFootingSpread" };
        }
        return null;
      }
//-----------------------------------------------------------------------------
      // <summary>
      /// Create graphic objects in CAD.
      /// </summary>
      /// <param name="objElem"> List of elements	</param>
      /// <param name="Progress"> The progress coefficient  </param>
      /// <param name="objMappingData"> The mapping settings</param>
      /// <param name="objectId"> The graphic object with ID </param>
      /// <returns> List of errors </returns>
      public Col.List<string> Draw(Col.List<Object> objElem, bool Progress,
                                   object objMappingData, ref string objectID)
      {
        // Cleared first so every failure path returns an empty object id.
        objectID = "";

        Extension ext = (Extension)ThisExtension;
        ext.CreateNewData();
        ext.ClearErrors();

        ReInitialize();

        // set flag TRUE, if gui isn't needs
        ext.ExtensionContext.Control.NoUI = true;
        // Marks this run as the "RCad" context.
        ext.ExtensionContext.Control.RunContext = "RCad";
        
        // The error list starts empty; it stays empty only if drawing succeeds.
        var listError = new Col.List<string>();
        if (objElem != null)
        {
          var objList = new Col.List<object>();
          // Inputs must implement API.IElement. Each positive id is looked up in the active
          // document, and only family instances are kept. Other objects, ids of zero or below, and
          // missing elements are skipped without an error.
          foreach (var o in objElem)
          {
            var el = o as API.IElement;
            if (el != null)
              foreach (int elemID in el.ElementID)
                if (elemID > 0)
                {
                  var _element = m_activeDocument.GetElement(new Revit.DB.ElementId(elemID));
                  if (_element != null)
                  {
                    var rbarfamilyInst = _element as Revit.DB.FamilyInstance;
                    if (rbarfamilyInst != null)
                    {
                      int rbarId = _element.Id.IntegerValue;
                      objList.Add(_element);
                    }
                  }
                }
          }
          // If nothing usable remains, a fixed "not valid to draw" message is returned instead of
          // manager exceptions.
          if (objList.Count > 0)
          {
            // The list ownership check requires at least one support in the analysed set.
            if (IsOwner(objList))
            {
              // Rebar manager initialization must succeed before any stored data is loaded.
              if (m_REXRebarMng.Initialize())
              {
                // Stored data is loaded for each element in turn, as in the list Execute.
                for (int i = 0; i < objList.Count; i++)
                {
                  Revit.DB.Element objElement = objList[i] as Revit.DB.Element;

                  Col.List<Revit.DB.Element> selectedElements = new Col.List<Revit.DB.Element>();
                  if (((StorageGeneral)ThisExtension.Revit.Parameters).GetExtensionsIdFromElement(objElement, ref selectedElements).Contains(ThisApplication.Context2.Extension.Name))
                  {
                    if (LoadFromHost(objElement, ext) && ext.Data.Status == Data.OperationStatus.opNoError)
                      SearchBarInObject(objElement, ext);

                    InitializeRebars();

                    if (ext.Data.SourceProgram == eSourceProgram.None || ext.Data.SourceProgram == eSourceProgram.RST)
                      GetArbitraryBarParams();
                  }

                  // The counter is reset per element.
                  ext.Data.InitializeCounter = 0;
                }
                
                // Reset once more after the loop, before dialogs and the run.
                ext.Data.InitializeCounter = 0;

                m_CounterSteps = 0;
                base.OnSetDialogs();

                // Get Settings Mapping
                m_Settings = (API.Reinforcement.ReinforcementSettings)objMappingData;

                // Set before base.OnRun; afterwards m_AsdObjectId is read as the id of the drawn
                // object.
                m_Draw2Asd = true;
                base.OnRun();
                objectID = m_AsdObjectId;
                // An empty id is treated as a failed draw. The message's "%s" is replaced by the
                // first element name from the settings, or by "" when there are no names.
                if (objectID == "")
                {
                  string name = "";
                  if (m_Settings.ElementNames.Count > 0)
                    name = m_Settings.ElementNames[0];

                  // Only this one message is added; manager exceptions are not collected on this
                  // path.
                  listError.Add(Resources.Strings.Texts.ErrorDraw.Replace("%s", name));
                }
              }
              else
                listError = GetListError(ext);
            }
            else
              listError = GetListError(ext);
          }
          else
          {
            listError.Add(Resources.Strings.Texts.ErrorElementsNotValidToDraw);
          }
        }
        else
        {
          // With a null list nothing was analysed, so GetListError may return only its general
          // ErrorElement message.
          listError = GetListError(ext);
        }
        // Finishes progress only when a UI is present; Draw has set NoUI, so that step is skipped.
        // The managers are still cleared.
        OnAut();

        return listError;
      }
//-----------------------------------------------------------------------------
      /// <summary>
      /// Create the model in Revit from the list of vectors.
      /// </summary>
      /// <param name="Elements"> The element </param>
      /// <param name="MappingSettings"> The mapping settings </param>
      /// <param name="TransferGeometry"> If "True" means transfer geometry from the initial element </param>
      /// <param name="TransferReinforcement"> If "True" means transfer reinforcement from the initial element </param>
      /// <param name="FreezeReinforcement"> This value is not used for Revit reinforcement objects 
      /// (can not freeze revit reinforcement)</param>
      /// <param name="Progress"> If "True" then used synchronized progress represented in the host applications </param>
      /// <param name="RobotRcElement"> Plate in Robot with ID namber the element ID </param>
      /// <returns> List of errors </returns>
      public Col.List<string> Revit2Robot(Col.List<Object> Elements, object MappingSettings,
                                            bool TransferGeometry, bool TransferReinforcement,
                                            bool FreezeReinforcement, bool Progress, object RobotRcElement)
      {
        // Only Elements[0] is processed, and the list must contain at least one item or indexing
        // throws.
        Extension ext = (Extension)ThisExtension;
        ext.CreateNewData();
        ext.ClearErrors();

        // Reset sequence as in the other entry points.
        ReInitialize();

        // set flag TRUE, if gui isn't needs
        ext.ExtensionContext.Control.NoUI = true;
        // Marks this run as the "Robot" context, shared with Robot2Revit.
        ext.ExtensionContext.Control.RunContext = "Robot";
        
        Col.List<string> listError = new Col.List<string>();
        // The single-element check requires supports on the first element.
        if (IsOwner(Elements[0]))
        {
          if (m_REXRebarMng.Initialize())
          {
            // Stored data for the first element is loaded before dialogs are set, as in Execute.
            Revit.DB.Element objElement = Elements[0] as Revit.DB.Element;
            Col.List<Revit.DB.Element> selectedElements = new Col.List<Revit.DB.Element>();
            if (((StorageGeneral)ThisExtension.Revit.Parameters).GetExtensionsIdFromElement(objElement, ref selectedElements).Contains(ThisApplication.Context2.Extension.Name))
            {
              if (LoadFromHost(objElement, ext) && ext.Data.Status == Data.OperationStatus.opNoError)
                SearchBarInObject(objElement, ext);

              InitializeRebars();

              if (ext.Data.SourceProgram == eSourceProgram.None || ext.Data.SourceProgram == eSourceProgram.RST)
                GetArbitraryBarParams();
            }

            // Progress counting restarts, but StepProgress is not attached in this method.
            m_CounterSteps = 0;
            base.OnSetDialogs();

            // Get Settings Mapping
            m_Settings = (API.Reinforcement.ReinforcementSettings)MappingSettings;
            bool error = false;
            if (m_Settings != null)
            {
              // m_Rst2Rsa and the transfer flags are set only around base.OnRun. They are reset
              // right after it whether the run happened or not.
              m_Rst2Rsa = true;

              m_TransferGeometry = TransferGeometry;
              // Reinforcement is transferred only when the caller asks for it and the settings
              // mark the element as a reinforcement object.
              m_TransferReinforcement = TransferReinforcement && m_Settings.IsReinfObject;
              m_FreezeRobotReinforcement = FreezeReinforcement;

              // The Robot element must be a RobotOM.RobotProjectComponent whose Data is an
              // IRConcrFooting; otherwise the cast result is null.
              RobotOM.RobotProjectComponent objRobotRcComp = RobotRcElement as RobotOM.RobotProjectComponent;
              if (objRobotRcComp != null)
                m_RobotFoot = objRobotRcComp.Data as RobotOM.IRConcrFooting;

              // The run happens only when both settings and the target footing are available;
              // otherwise an error message is produced.
              if (m_Settings != null && m_RobotFoot != null)
                base.OnRun();
              else
                error = true;

              m_Rst2Rsa = false;
              m_TransferGeometry = false;
              m_TransferReinforcement = false;
              m_FreezeRobotReinforcement = false;
            }
            else
              error = true;

            // One message is added, with "%s" replaced by the first element name or by "" when
            // none is available.
            if (error)
            {
              string name = "";
              if (m_Settings != null && m_Settings.ElementNames.Count > 0)
                name = m_Settings.ElementNames[0];

              listError.Add(Resources.Strings.Texts.ErrorSendRevit2Robot.Replace("%s", name));
            }
          }
          else
            listError = GetListError(ext);
        }
        else
        {
          // The first element is not an owned, supported footing, so analysis exceptions are
          // returned.
          listError = GetListError(ext);
        }
        // NoUI is set, so OnAut skips progress finishing and only clears state.
        OnAut();

        return listError;
      }
//-----------------------------------------------------------------------------
      public Col.List<string> Robot2Revit(Col.List<Object> Elements, object MappingSettings,
                                          bool Progress, object RobotRcElement)
      {
        // Reverse direction of Revit2Robot, but the whole list is checked and loaded, not just the
        // first element.
        Extension ext = (Extension)ThisExtension;
        ext.CreateNewData();
        ext.ClearErrors();

        ReInitialize();

        // set flag TRUE, if gui isn't needs
        ext.ExtensionContext.Control.NoUI = true;
        // Same "Robot" run context as Revit2Robot.
        ext.ExtensionContext.Control.RunContext = "Robot";
        
        Col.List<string> listError = new Col.List<string>();
        // The list ownership check requires supports in the analysed set.
        if (IsOwner(Elements))
        {
          if (m_REXRebarMng.Initialize())
          {
            // Each element's stored data is loaded and its counter reset, as in Draw.
            for (int i = 0; i < Elements.Count; i++)
            {
              Revit.DB.Element objElement = Elements[i] as Revit.DB.Element;

              Col.List<Revit.DB.Element> selectedElements = new Col.List<Revit.DB.Element>();
              if (((StorageGeneral)ThisExtension.Revit.Parameters).GetExtensionsIdFromElement(objElement, ref selectedElements).Contains(ThisApplication.Context2.Extension.Name))
              {
                if (LoadFromHost(objElement, ext) && ext.Data.Status == Data.OperationStatus.opNoError)
                  SearchBarInObject(objElement, ext);

                InitializeRebars();

                if (ext.Data.SourceProgram == eSourceProgram.None || ext.Data.SourceProgram == eSourceProgram.RST)
                  GetArbitraryBarParams();
              }

              ext.Data.InitializeCounter = 0;
            }

            // Final counter reset before the run.
            ext.Data.InitializeCounter = 0;

            m_CounterSteps = 0;
            // StepProgress is attached whatever the Progress argument says. It is detached before
            // error reporting on both the success and the error path.
            m_REXRebarMng.GenerateReinfForElement += new REXRebarMngr.EventHandler(StepProgress);
            base.OnSetDialogs();

            // Get Settings Mapping
            m_Settings = (API.Reinforcement.ReinforcementSettings)MappingSettings;
            bool error = false;
            if (m_Settings != null)
            {
              // m_Rsa2Rst is set only for the duration of base.OnRun.
              m_Rsa2Rst = true;

              // The footing is taken from the RobotOM component's Data, as in Revit2Robot.
              RobotOM.RobotProjectComponent objRobotRcComp = RobotRcElement as RobotOM.RobotProjectComponent;
              if (objRobotRcComp != null)
                m_RobotFoot = objRobotRcComp.Data as RobotOM.IRConcrFooting;

              // The run needs both settings and a footing, otherwise an error message is produced.
              if (m_Settings != null && m_RobotFoot != null)
                base.OnRun();
              else
                error = true;

              m_Rsa2Rst = false;
            }
            else
              error = true;

            m_REXRebarMng.GenerateReinfForElement -= new REXRebarMngr.EventHandler(StepProgress);
            if (error)
            {
              string name = "";
              if (m_Settings != null && m_Settings.ElementNames.Count > 0)
                name = m_Settings.ElementNames[0];

              // "%s" becomes the first element name or "".
              listError.Add(Resources.Strings.Texts.ErrorSendRobot2Revit.Replace("%s", name));
            }
          }
          else
            listError = GetListError(ext);
        }
        else
        {
          // The list was not owned, so the analysis exceptions are returned.
          listError = GetListError(ext);
        }
        OnAut();

        return listError;
      }
//-----------------------------------------------------------------------------
      /// <summary>
      /// Traditional method for filling the model geometry obtained
      ///	from third-party EXTENSIONS
      /// </summary>
      /// <param name="BoxModel"> BoundBoxes from objects (Pilesystem, Beam)</param>
      /// <returns> error </returns>
      public bool SetBoxModel(object BoxModel)
      {
        m_BoxModel = null;
        // Only a Dictionary<int, REXBoundBoxRevitElement> is accepted. Any other object leaves
        // m_BoxModel null and returns false. The stored boxes are passed to every later Analize
        // call.
        m_BoxModel = BoxModel as Col.Dictionary<int, REXBoundBoxRevitElement>;
        return m_BoxModel != null;
      }
//-----------------------------------------------------------------------------
      private bool InitializeRebars()
      {
        // Chooses how the rebar manager loads bar types for the current data.
        Extension ext = (Extension)ThisExtension;
        // Without the content generator, the standard initialization is used.
        if (ext.Data.UsingContentGenerator == false)
          return m_REXRebarMng.Initialize();
        else
        {
          // With the content generator, a non-empty bar database name is required. An empty name
          // returns false without initializing.
          if (0 < ext.Data.BarDbName.Length)
          {
            // Databases are set before InitializeCG so it can use them.
            m_REXRebarMng.SetDatabases(ext.Data.BarDbName);
            return m_REXRebarMng.InitializeCG(false);
          }
        }
        return false;
      }
      /// <summary>
      /// Is the abbility to control the reinforcement by Extension?
      /// </summary>
      /// <param name="objElem"> The input element </param>
      /// <returns> If "Yes" the function returns true  </returns>
      private bool IsOwner_WithoutObligatoryColumn(Object objElem)
      {
        // Same stages as the single IsOwner, but the result is the analysis outcome alone, with no
        // support count required.
        Revit.DB.Element objElement = objElem as Revit.DB.Element;
        if (objElement == null)
          return false;

        Revit.DB.FamilyInstance objFamilyInstance = objElement as Revit.DB.FamilyInstance;
        // Clears earlier sections before the new analysis.
        m_REXSectMng.Clear();

        if (objFamilyInstance != null)
        {
          try
          {
            if (AddNewFamilyInst(objFamilyInstance))
              if (m_REXSectMng.Add(objElement))
                return m_REXSectMng.Analize(true, REXPlaceSupport.UP, m_BoxModel);
          }
          catch
          {
            // An exception anywhere in the stages counts as not owned.
            return false;
          }
        }
        // A failed stage clears the manager.
        m_REXSectMng.Clear();
        return false;
      }
      /// <summary>
      /// Is the abbility to control the list of reinforcement by Extension?
      /// </summary>
      /// <param name="objElem"> The input element </param>
      /// <returns> If "Yes" the function returns true  </returns>
      private bool IsOwner_WithoutObligatoryColumn(Col.List<Object> objElem)
      {
        // List variant without the support requirement. Here the try block also covers the Add
        // loop.
        m_REXSectMng.Clear();
        try
        {
          for (int i = 0; i < objElem.Count; i++)
          {
            Revit.DB.Element objElement = objElem[i] as Revit.DB.Element;
            m_REXSectMng.Add(objElement);
          }

          // An empty manager skips analysis and falls through to clear and return false.
          if (m_REXSectMng.Count > 0)
            return m_REXSectMng.Analize(true, REXPlaceSupport.UP, m_BoxModel);
        }
        catch
        {
          // An exception during adding or analysis counts as not owned.
          return false;
        }
        m_REXSectMng.Clear();
        return false;
      }
//-----------------------------------------------------------------------------
      public override TypeColumn OnTypeColumn
      {
        // Pass-through to the base value.
        get { return base.OnTypeColumn; }
      }
//-----------------------------------------------------------------------------
      public override TypeFooting OnTypeFooting
      {
        // Pass-through to the base value.
        get { return base.OnTypeFooting; }
      }
//-----------------------------------------------------------------------------
      public override bool OnClear()
      {
        // Delegates clearing to the base class.
        return base.OnClear();
      }
//-----------------------------------------------------------------------------
      public override bool OnDataLoaded(bool Result)
      {
        // fill the dialog controls with initial data
        bool Status = false;

        // Only the REXRun2 standard run context lets loaded data count. In any other context the
        // method returns false, and && stops base.OnDataLoaded from being called at all.
        if (ThisExtension.ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.REXRun2)
        {
          // loaded from template to dialog forms
          Status = true;
        }
        return Status && base.OnDataLoaded(Result);
      }
//-----------------------------------------------------------------------------
      public override void OnCreate()
      {
        // Fills the API_* objects from ext.Data so external callers can read and edit the
        // footing's geometry and bar settings.
        Extension ext = (Extension)ThisExtension;

        // Nothing to do when no objects were supplied.
        if (ext.API_ListObject.Count == 0)
          return;

        // A missing source program defaults to RST.
        if (ext.Data.SourceProgram == eSourceProgram.None)
          ext.Data.SourceProgram = eSourceProgram.RST;

        bool REXDataLoaded = false;
        // Reanalyses the supplied objects and loads their stored data; on failure the API objects
        // are left untouched.
        if (!OnCreateList(ext.API_ListObject, out REXDataLoaded))
          return;

        // An empty section manager marks the creation as failed.
        if (m_REXSectMng.Count == 0)
        {
          ext.SetCreateFail();
          return;
        }

        // Dialog data is set before the geometry and form values are read.
        OnSetDialogs();

        // The footing's B values map to widths and its L values to lengths. The column's L value
        // becomes HeightColumnSection.
        ext.API_Geometry.Width = ext.Data.GeomData.B_Bottom;
        ext.API_Geometry.WidthColumnSection = ext.Data.GeomData.B_Column;
        ext.API_Geometry.WidthTopFace = ext.Data.GeomData.B_Top;
        ext.API_Geometry.Thickness = ext.Data.GeomData.H;
        ext.API_Geometry.ThicknessAdditional = ext.Data.GeomData.Hadd; // stepped footing
        ext.API_Geometry.Length = ext.Data.GeomData.L_Bottom;
        ext.API_Geometry.HeightColumnSection = ext.Data.GeomData.L_Column;
        ext.API_Geometry.LengthTopFace = ext.Data.GeomData.L_Top;
        ext.API_Geometry.AngleColumn = ext.Data.GeomData.Ang;
        ext.API_Geometry.Xc = ext.Data.GeomData.Xc;
        ext.API_Geometry.Xt = ext.Data.GeomData.Xt;
        ext.API_Geometry.Yc = ext.Data.GeomData.Yc;
        ext.API_Geometry.Yt = ext.Data.GeomData.Yt;

        // Footing types without a case here leave API_Geometry.Type unchanged.
        switch (ext.Data.GeomData.typeFooting)
        {
        case TypeFooting.RECTANGLE:
          ext.API_Geometry.Type = REX.API.Reinforcement.FootingSpread.SectionType.Rectangular;
          break;
        case TypeFooting.T_SECTION:
          ext.API_Geometry.Type = REX.API.Reinforcement.FootingSpread.SectionType.Step;
          break;
        case TypeFooting.TRAPEZOID:
          ext.API_Geometry.Type = REX.API.Reinforcement.FootingSpread.SectionType.Trapeze;
          break;
        }

        // Column types without a case here leave ColumnType unchanged.
        switch (ext.Data.GeomData.typeColumn)
        {
        case TypeColumn.CIRCLE:
          ext.API_Geometry.ColumnType = REX.API.Reinforcement.FootingSpread.ColumnType.Circular;
          break;
        case TypeColumn.OTHER:
          ext.API_Geometry.ColumnType = REX.API.Reinforcement.FootingSpread.ColumnType.Other;
          break;
        case TypeColumn.RECTANGLE:
          ext.API_Geometry.ColumnType = REX.API.Reinforcement.FootingSpread.ColumnType.Rectangular;
          break;
        }

        // set filling forms with properties of reinforcing bars
        ext.API_BottomBars.BarLongitudinal = GetBar(ext.Data.FormsRnfB.RebarLong, ext.Data.FormsRnfB.ParamLong);
        ext.API_BottomBars.BarTransversal = GetBar(ext.Data.FormsRnfB.RebarWidth, ext.Data.FormsRnfB.ParamWidth);
        ext.API_BottomBars.HookLongitudinal = GetHook(ext.Data.FormsRnfB.HookLong);
        ext.API_BottomBars.HookTransversal = GetHook(ext.Data.FormsRnfB.HookWidth);
        ext.API_BottomBars.Cover = GetCover(ext.Data.FormsRnfB.NewCover);
        ext.API_BottomBars.CoverLongitudinal = GetCover(ext.Data.FormsRnfB.NewCoverl);
        ext.API_BottomBars.CoverTransversal = GetCover(ext.Data.FormsRnfB.NewCoverb);
        ext.API_BottomBars.SpaceLongitudinal = ext.Data.FormsRnfB.Spacel;
        ext.API_BottomBars.SpaceTransversal = ext.Data.FormsRnfB.Spaceb;

        ext.API_TopBars.BarLongitudinal = GetBar(ext.Data.FormsRnfT.RebarLong, ext.Data.FormsRnfT.ParamLong);
        ext.API_TopBars.BarTransversal = GetBar(ext.Data.FormsRnfT.RebarWidth, ext.Data.FormsRnfT.ParamWidth);
        ext.API_TopBars.HookLongitudinal = GetHook(ext.Data.FormsRnfT.HookLong);
        ext.API_TopBars.HookTransversal = GetHook(ext.Data.FormsRnfT.HookWidth);
        // Top bars, dowels and stirrups carry a Checked flag from CheckInit; bottom bars have none
        // here.
        ext.API_TopBars.Checked = ext.Data.FormsRnfT.CheckInit;
        ext.API_TopBars.Cover = GetCover(ext.Data.FormsRnfT.NewCover);
        ext.API_TopBars.CoverLongitudinal = GetCover(ext.Data.FormsRnfT.NewCoverl);
        ext.API_TopBars.CoverTransversal = GetCover(ext.Data.FormsRnfT.NewCoverb);
        ext.API_TopBars.SpaceLongitudinal = ext.Data.FormsRnfT.Spacel;
        ext.API_TopBars.SpaceTransversal = ext.Data.FormsRnfT.Spaceb;

        ext.API_Dowels.Bar = GetBar(ext.Data.FormsRnfD.RebarMain, ext.Data.FormsRnfD.ParamMain);
        ext.API_Dowels.HookBottom = GetHook(ext.Data.FormsRnfD.HookBot);
        ext.API_Dowels.HookTop = GetHook(ext.Data.FormsRnfD.HookTop);
        ext.API_Dowels.AnchorageLengthInColumn = ext.Data.FormsRnfD.LengthCol;
        ext.API_Dowels.AnchorageLenghtInFooting = ext.Data.FormsRnfD.LengthFoot;
        ext.API_Dowels.Checked = ext.Data.FormsRnfD.CheckInit;
        ext.API_Dowels.Cover = GetCover(ext.Data.FormsRnfD.NewCover);
        ext.API_Dowels.NumberBarWidth = ext.Data.FormsRnfD.NumberB;
        ext.API_Dowels.NumberBarHeight = ext.Data.FormsRnfD.NumberL;
        // The integer codes 0, 1 and 2 map to orthogonal, radial and hexagonal dowels. OnRun
        // applies the reverse mapping, and other codes leave Type unchanged.
        switch (ext.Data.FormsRnfD.TypeReinf)
        {
        case 0:
          ext.API_Dowels.Type = REX.API.Reinforcement.FootingSpread.DowelType.Ortogonal;
          break;
        case 1:
          ext.API_Dowels.Type = REX.API.Reinforcement.FootingSpread.DowelType.Radial;
          break;
        case 2:
          ext.API_Dowels.Type = REX.API.Reinforcement.FootingSpread.DowelType.Hexagonal;
          break;
        }

        // Stirrup values are copied in the same way as dowel values.
        ext.API_Stirrups.Bar = GetBar(ext.Data.FormsRnfS.RebarMain, ext.Data.FormsRnfS.ParamMain);
        ext.API_Stirrups.Hook = GetHook(ext.Data.FormsRnfS.HookMain);
        ext.API_Stirrups.Checked = ext.Data.FormsRnfS.CheckInit;
        ext.API_Stirrups.Cover = GetCover(ext.Data.FormsRnfS.NewCover);
        ext.API_Stirrups.Space = ext.Data.FormsRnfS.Space;
        // Only code 0 (open bar) is mapped; any other stirrup code leaves Type unchanged.
        int val = ext.Data.FormsRnfS.TypeReinf;
        if (val == 0)
          ext.API_Stirrups.Type = REX.API.Reinforcement.FootingSpread.StirrupShape.OpenBar;
      }
//-----------------------------------------------------------------------------
      public override void OnRun()
      {
        // Copies the API_* values back into ext.Data, resolves bar, hook and cover choices into
        // names the rebar manager knows, and then generates through base.OnRun.
        Extension ext = (Extension)ThisExtension;

        // Only spacings are copied for bottom bars; their bars, hooks and covers are resolved
        // further down.
        ext.Data.FormsRnfB.Spacel = ext.API_BottomBars.SpaceLongitudinal;
        ext.Data.FormsRnfB.Spaceb = ext.API_BottomBars.SpaceTransversal;

        ext.Data.FormsRnfT.CheckInit = ext.API_TopBars.Checked;
        ext.Data.FormsRnfT.Spacel = ext.API_TopBars.SpaceLongitudinal;
        ext.Data.FormsRnfT.Spaceb = ext.API_TopBars.SpaceTransversal;

        // Copies the dowel anchorage lengths, enable flag and bar counts into the form data.
        ext.Data.FormsRnfD.LengthCol = ext.API_Dowels.AnchorageLengthInColumn;
        ext.Data.FormsRnfD.LengthFoot = ext.API_Dowels.AnchorageLenghtInFooting;
        ext.Data.FormsRnfD.CheckInit = ext.API_Dowels.Checked;
        ext.Data.FormsRnfD.NumberB = ext.API_Dowels.NumberBarWidth;
        ext.Data.FormsRnfD.NumberL = ext.API_Dowels.NumberBarHeight;
        // Reverse of the dowel mapping in OnCreate, so a value survives a round trip.
        switch (ext.API_Dowels.Type)
        {
        case REX.API.Reinforcement.FootingSpread.DowelType.Ortogonal:
          ext.Data.FormsRnfD.TypeReinf = 0;
          break;
        case REX.API.Reinforcement.FootingSpread.DowelType.Radial:
          ext.Data.FormsRnfD.TypeReinf = 1;
          break;
        case REX.API.Reinforcement.FootingSpread.DowelType.Hexagonal:
          ext.Data.FormsRnfD.TypeReinf = 2;
          break;
        }

        // Copies the stirrup enable flag and spacing.
        ext.Data.FormsRnfS.CheckInit = ext.API_Stirrups.Checked;
        ext.Data.FormsRnfS.Space = ext.API_Stirrups.Space;
        // Only OpenBar writes a code (0). Other shapes keep the previously stored code.
        switch (ext.API_Stirrups.Type)
        {
        case REX.API.Reinforcement.FootingSpread.StirrupShape.OpenBar:
          ext.Data.FormsRnfS.TypeReinf = 0;
          break;
        default:
          break;
        }

        // Each SetBar resolves the API bar through the rebar manager and stores the resulting bar
        // family name and steel name. A null API bar still clears the steel name but keeps the bar
        // name.
        SetBar(ext.API_BottomBars.BarLongitudinal,
          ref ext.Data.FormsRnfB.Cntrl_FamilesRebarLong,
          ref ext.Data.FormsRnfB.Cntrl_FamilesSteelLong);
        SetBar(ext.API_BottomBars.BarTransversal,
          ref ext.Data.FormsRnfB.Cntrl_FamilesRebarWidth,
          ref ext.Data.FormsRnfB.Cntrl_FamilesSteelWidth);

        SetBar(ext.API_TopBars.BarLongitudinal,
          ref ext.Data.FormsRnfT.Cntrl_FamilesRebarLong,
          ref ext.Data.FormsRnfT.Cntrl_FamilesSteelLong);
        SetBar(ext.API_TopBars.BarTransversal,
          ref ext.Data.FormsRnfT.Cntrl_FamilesRebarWidth,
          ref ext.Data.FormsRnfT.Cntrl_FamilesSteelWidth);

        SetBar(ext.API_Dowels.Bar,
          ref ext.Data.FormsRnfD.Cntrl_FamilesRebar,
          ref ext.Data.FormsRnfD.Cntrl_FamilesSteel);

        SetBar(ext.API_Stirrups.Bar,
          ref ext.Data.FormsRnfS.Cntrl_FamilesRebar,
          ref ext.Data.FormsRnfS.Cntrl_FamilesSteel);

        // Hook names are replaced only when the manager resolves a non-empty name.
        SetHook(ext.API_BottomBars.HookLongitudinal, ref ext.Data.FormsRnfB.Cntrl_FamilesHookLong);
        SetHook(ext.API_BottomBars.HookTransversal, ref ext.Data.FormsRnfB.Cntrl_FamilesHookWidth);
        SetHook(ext.API_TopBars.HookLongitudinal, ref ext.Data.FormsRnfT.Cntrl_FamilesHookLong);
        SetHook(ext.API_TopBars.HookTransversal, ref ext.Data.FormsRnfT.Cntrl_FamilesHookWidth);
        SetHook(ext.API_Dowels.HookBottom, ref ext.Data.FormsRnfD.Cntrl_FamilesHookBot);
        SetHook(ext.API_Dowels.HookTop, ref ext.Data.FormsRnfD.Cntrl_FamilesHookTop);
        // Stirrup hooks go through an angle-range check and use the stirrup style.
        SetHookStirr(ext.API_Stirrups.Hook, ref ext.Data.FormsRnfS.Cntrl_FamilesHook);

        // Each cover is looked up by name in the data's cover list. Its object, distance, name and
        // index are written back together so they stay consistent.
        SetCover(ext.API_BottomBars.Cover, ref ext.Data.FormsRnfB.NewCover,
          ref ext.Data.FormsRnfB.Cover, ref ext.Data.FormsRnfB.Cntrl_FamiliesCover, ref ext.Data.FormsRnfB.Cntrl_ComboCover);
        SetCover(ext.API_BottomBars.CoverLongitudinal, ref ext.Data.FormsRnfB.NewCoverl,
          ref ext.Data.FormsRnfB.Coverl, ref ext.Data.FormsRnfB.Cntrl_FamiliesCoverl, ref ext.Data.FormsRnfB.Cntrl_ComboCoverl);
        SetCover(ext.API_BottomBars.CoverTransversal, ref ext.Data.FormsRnfB.NewCoverb,
          ref ext.Data.FormsRnfB.Coverb, ref ext.Data.FormsRnfB.Cntrl_FamiliesCoverb, ref ext.Data.FormsRnfB.Cntrl_ComboCoverb);

        SetCover(ext.API_TopBars.Cover, ref ext.Data.FormsRnfT.NewCover,
          ref ext.Data.FormsRnfT.Cover, ref ext.Data.FormsRnfT.Cntrl_FamiliesCover, ref ext.Data.FormsRnfT.Cntrl_ComboCover);
        SetCover(ext.API_TopBars.CoverLongitudinal, ref ext.Data.FormsRnfT.NewCoverl,
          ref ext.Data.FormsRnfT.Coverl, ref ext.Data.FormsRnfT.Cntrl_FamiliesCoverl, ref ext.Data.FormsRnfT.Cntrl_ComboCoverl);
        SetCover(ext.API_TopBars.CoverTransversal, ref ext.Data.FormsRnfT.NewCoverb,
          ref ext.Data.FormsRnfT.Coverb, ref ext.Data.FormsRnfT.Cntrl_FamiliesCoverb, ref ext.Data.FormsRnfT.Cntrl_ComboCoverb);

        SetCover(ext.API_Dowels.Cover, ref ext.Data.FormsRnfD.NewCover,
          ref ext.Data.FormsRnfD.Cover, ref ext.Data.FormsRnfD.Cntrl_FamiliesCover, ref ext.Data.FormsRnfD.Cntrl_ComboCover);

        SetCover(ext.API_Stirrups.Cover, ref ext.Data.FormsRnfS.NewCover,
          ref ext.Data.FormsRnfS.Cover, ref ext.Data.FormsRnfS.Cntrl_FamiliesCover, ref ext.Data.FormsRnfS.Cntrl_ComboCover);

        // Create templates hooks only
        if (ext.Data.UsingContentGenerator)
          CreateNewFamilyBarHookCG();
        else
          CreateNewFamilyBarHook();

        // we have forms data from "Extension", now load it in geometry and form manager
        ext.Data.FormsGeom.SetDefault();
        // Each form group's SetDefault runs after its values were written above and before
        // generation.
        ext.Data.FormsRnfB.SetDefault();
        ext.Data.FormsRnfD.SetDefault();
        ext.Data.FormsRnfS.SetDefault();
        ext.Data.FormsRnfT.SetDefault();

        // set flag TRUE, so progress bar will show progress
        m_flagProgressRevit = true;

        base.OnRun();

        m_flagProgressRevit = false;
      }
//-----------------------------------------------------------------------------
      public override void OnSetDialogs()
      {
        base.OnSetDialogs();
      }
//-----------------------------------------------------------------------------
      public override void OnDataBack()
      {
        base.OnDataBack();
      }
//-----------------------------------------------------------------------------
      #region StepProgress

      private void StepProgress(Revit.DB.Structure.Rebar rebarObject)
      {
        // Handler for the rebar manager's per-rebar event. One progress step represents one
        // element's complete set of rebars.
        Extension ext = (Extension)ThisExtension;

        // With m_numberReinf = 4, eight generated rebars give two progress steps and
        // m_NumberOfElem = 2, with the counter back at 0.
        m_CounterSteps++;

        if (m_CounterSteps == m_numberReinf)
        {
          m_NumberOfElem++;
          m_CounterSteps = 0;
          ext.System.SystemBase.Tools.Prograss.Step();
        }
      }

      private void GoToFinishProgress()
      {
        // Advances the progress bar by however many elements did not produce a step. For example,
        // 5 sections with 3 stepped elements move the position forward by 2.
        if (m_NumberOfElem != m_REXSectMng.Count)
        {
          int i = m_REXSectMng.Count - m_NumberOfElem;

          Extension ext = (Extension)ThisExtension;
          ext.System.SystemBase.Tools.Prograss.Position += i; 
        }
        // Reset so the next run counts from zero.
        m_NumberOfElem = 0;
      }

      #endregion
//-----------------------------------------------------------------------------
      #region OnAut

      private void OnAut()
      {
        // Progress finishing runs only when a UI is present. Draw, Revit2Robot and Robot2Revit set
        // NoUI, so they skip it.
        if (!((Extension)ThisExtension).ExtensionContext.Control.NoUI)
          GoToFinishProgress(); // only for REST and RST

        // Releases manager and rebar state so the next entry point starts clean.
        m_REXRebarMng.Clear();
        m_REXSectMng.Clear();
        ClearRebar();
      }
      #endregion
//-----------------------------------------------------------------------------
      #region OnInitiaize

      private bool OnInitialize(Col.List<Object> familyObject)
      {
        // Keeps only the FamilyInstance items; everything else is dropped before OnInitializeObj.
        Col.List<Revit.DB.FamilyInstance> list = new Col.List<Revit.DB.FamilyInstance>();
        for (int i = 0; i < familyObject.Count; i++)
        {
          Revit.DB.FamilyInstance inst = familyObject[i] as Revit.DB.FamilyInstance;
          if (inst != null)
            list.Add(inst);
        }
        return OnInitializeObj(list);
      }
      #endregion
//-----------------------------------------------------------------------------
      #region OnCreateList

      private bool OnCreateList(Col.List<Object> familyObject, out bool REXDataLoaded)
      {
        // Rebuilds the extension state for a set of objects: clears data, initializes sections,
        // records each element's storage state, and loads this extension's stored data where
        // present.
        Extension ext = (Extension)ThisExtension;

        // The out flag starts false and becomes true once any element's stored data loads without
        // error.
        REXDataLoaded = false;

        // Clears data and the section manager first so only the given objects are described.
        ext.Data.Clear();
        ext.Data.InitializeCounter = 0;
        m_REXSectMng.Clear();

        if (OnInitialize(familyObject))
        {
          // One state per analysed section, sized after OnInitialize filled the manager.
          REXParameter.ParameterState[] states = new REXParameter.ParameterState[m_REXSectMng.Count];

          for (int i = 0; i < m_REXSectMng.Count; i++)
          {
            Revit.DB.Element objElem = m_REXSectMng.FamilyObj(i);
            // Each element's storage state is captured before any stored data is loaded into
            // ext.Data.
            states[i] = ((StorageGeneral)ext.Revit.Parameters).State(objElem);

            Col.List<Revit.DB.Element> selectedElements = new Col.List<Revit.DB.Element>();
            // Stored data is loaded only for elements whose extension list contains this
            // extension's name.
            if (((StorageGeneral)ThisExtension.Revit.Parameters).GetExtensionsIdFromElement(objElem, ref selectedElements).Contains(ThisApplication.Context2.Extension.Name))
            {
              if (LoadFromHost(objElem, ext) && ext.Data.Status == Data.OperationStatus.opNoError)
              {
                // Bars are searched only after a successful, error-free load.
                SearchBarInObject(objElem, ext);
                REXDataLoaded = true;
              }
            }
          }

          // Rebar initialization follows the loading because its choice depends on the loaded
          // data.
          InitializeRebars();

          // The states collected above are then passed to OnCheckReinf.
          OnCheckReinf(states);

          // Success means OnInitializeObj accepted the objects, whether or not any stored data was
          // found.
          return true;
        }
        return false;
      }
      #endregion
//-----------------------------------------------------------------------------
      #region GetListError

      private Col.List<string> GetListError(Extension ext)
      {
        // Rebar-manager exceptions are translated first, then section-manager exceptions.
        // GenerateError returns a flag; when it is true, the list ends right after that message.
        var listRevitExc = m_REXSectMng.REXException;
        var listRevitExcRfm = m_REXRebarMng.REXException;

        var result = new Col.List<string>();
        // For example, rebar exceptions [a, b] where b returns true give [msg a, msg b], and no
        // section exceptions are read.
        for (int i = 0; i < listRevitExcRfm.Count; i++)
        {
          string s = "";
          bool f = ext.GenerateError(listRevitExcRfm[i], out s);
          result.Add(s);
          if (f)
            return result;
        }
        for (int i = 0; i < listRevitExc.Count; i++)
        {
          string s = "";
          bool f = ext.GenerateError(listRevitExc[i], out s);
          result.Add(s);
          if (f)
            return result;
        }
        // With no recorded exceptions, a single general message is returned, so a caller never
        // gets an empty error list from this path.
        if (result.Count == 0) // if list empty add general message error
          result.Add(Resources.Strings.Texts.ErrorElement);

        return result;
      }
      #endregion
//-----------------------------------------------------------------------------
      #region SetBar, SetHook, SetCover

      private void SetBar(REX.API.Reinforcement.Rebar rebar, ref string nameBar, ref string nameMate)
      {
        // The steel name is cleared even when rebar is null; the bar name changes only when the
        // manager resolves a non-empty name.
        nameMate = "";
        if (rebar != null)
        {
          // Material values are copied field by field into the REX steel type. A non-MaterialSteel
          // material leaves the bar without material.
          var mat1 = rebar.MaterialBar as API.MaterialSteel;
          Structural.Material.REXMaterialSteel mat2 = new Structural.Material.REXMaterialSteel();
          if (mat1 != null)
          {
            mat2.DampingRatio = mat1.DampingRatio;
            mat2.MinimumTensilStress = mat1.MinimumTensilStress;
            mat2.MinimumYieldStress = mat1.MinimumYieldStress;
            mat2.Name = mat1.Name;
            mat2.PoissonRatio = mat1.PoissonRatio;
            mat2.ReductionFactor = mat1.ReductionFactor;
            mat2.ShearModulus = mat1.ShearModulus;
            mat2.ThermalExpansion = mat1.ThermalExpansionCoeff;
            mat2.UnitWeight = mat1.UnitWeight;
            mat2.YoungModulus = mat1.YoungModulus;
          }
          else
            mat2 = null;

          // The bend diameter fills all three bend parameters.
          Structural.Concrete.REXBarParam param = new Structural.Concrete.REXBarParam(rebar.BendDiameter, rebar.BendDiameter, rebar.BendDiameter, mat2);
          Structural.Concrete.REXBar bar = new Structural.Concrete.REXBar(rebar.Name, rebar.Diameter, param);
          // The manager maps the requested bar to a Revit bar type, which is converted back so its
          // name and first parameter's material can be read.
          var bar_ = RevitUtilities.ConvertToREXBar(m_activeDocument, m_REXRebarMng.SetRebar(bar));
          // The material name comes only from the first parameter set, and only when it has a
          // material.
          if (bar_.CountParameter > 0)
          {
            var param_ = bar_.GetParameter(0);
            if (null != param_.Material)
              nameMate = param_.Material.Name;
          }
          if (bar_.Name != "")
            nameBar = bar_.Name;
        }
      }
      /// <summary>
      /// Resolves the hook through the manager in standard style. nameHook is kept when the hook is
      /// null or the resolved name is empty.
      /// </summary>
      private void SetHook(REX.API.Reinforcement.Hook hook, ref string nameHook)
      {
        if (hook != null)
        {
          Structural.Concrete.REXHook hook_ = new Structural.Concrete.REXHook(hook.Name,
            hook.Angle, hook.LengthFactory);
          var hookRes = RevitUtilities.ConvertToREXHook(m_REXRebarMng.SetHook(hook_, Revit.DB.Structure.RebarStyle.Standard));
          if (hookRes.Name != "")
            nameHook = hookRes.Name;
        }
      }
      private void SetHookStirr(REX.API.Reinforcement.Hook hook, ref string nameHook)
      {
        if (hook != null)
        {
          // Accepts stirrup hook angles from π/2 to π, including both ends within EpsilonRadian.
          // For example, 135° (about 2.356 rad) is accepted, while 45° is rejected and leaves
          // nameHook unchanged.
          double a = Math.PI / 2.0;
          double b = Math.PI;
          if (a < hook.Angle && hook.Angle < b ||
            Math.Abs(a - hook.Angle) < REX.Common.Geometry.REXGeometry.EpsilonRadian ||
            Math.Abs(b - hook.Angle) < REX.Common.Geometry.REXGeometry.EpsilonRadian)
          {
            Structural.Concrete.REXHook hook_ = new Structural.Concrete.REXHook(hook.Name,
              hook.Angle, hook.LengthFactory);
            // Stirrup hooks are resolved with the StirrupTie style, unlike SetHook.
            var hookRes = RevitUtilities.ConvertToREXHook(m_REXRebarMng.SetHook(hook_, Revit.DB.Structure.RebarStyle.StirrupTie));
            if (hookRes.Name != "")
              nameHook = hookRes.Name;
          }
        }
      }
      /// <summary>
      /// A null cover leaves all four outputs unchanged.
      /// </summary>
      private void SetCover(REX.API.Reinforcement.Cover cover, ref Structural.Concrete.REXCover newCover,
        ref double distCover, ref string nameCover, ref int indexCover)
      {
        if (cover != null)
        {
          // Looks the cover up by name in the data's cover list (second argument -1).
          Structural.Concrete.REXCover cov_ = ((Extension)ThisExtension).Data.SetCover(cover.Name, -1);
          if (null != cov_)
          {
            // When a cover with that name exists, its object, distance, name and list index are
            // all taken from it.
            newCover = cov_;
            distCover = cov_.Distance;
            nameCover = cov_.Name;
            indexCover = ((Extension)ThisExtension).Data.GetIndexCover(cov_.Name);
          }
          else
          {
            // For an unknown name, the API distance is kept, the cover object and name are
            // cleared, and the index is set to -1.
            newCover = null;
            distCover = cover.Distance;
            nameCover = "";
            indexCover = -1;
          }
        }
      }
      #endregion
//-----------------------------------------------------------------------------
      #region GetBar, GetHook, GetCover

      private API.Reinforcement.Rebar GetBar(Structural.Concrete.REXBar bar,
        Structural.Concrete.REXBarParam param)
      {
        // Converts a REX bar plus parameters into an API bar; either argument being null gives
        // null.
        API.Reinforcement.Rebar rebar = null;

        if (null != bar && null != param)
        {
          // A material that is not REXMaterialSteel leaves the API bar without material.
          var mat1 = param.Material as Structural.Material.REXMaterialSteel;
          API.MaterialSteel mat2 = null;
          if (null != mat1)
          {
            mat2 = new API.MaterialSteel();
            mat2.DampingRatio = mat1.DampingRatio;
            mat2.MinimumTensilStress = mat1.MinimumTensilStress;
            mat2.MinimumYieldStress = mat1.MinimumYieldStress;
            mat2.PoissonRatio = mat1.PoissonRatio;
            mat2.ReductionFactor = mat1.ReductionFactor;
            mat2.ShearModulus = mat1.ShearModulus;
            mat2.ThermalExpansionCoeff = mat1.ThermalExpansion;
            mat2.UnitWeight = mat1.UnitWeight;
            mat2.YoungModulus = mat1.YoungModulus;
            mat2.Name = mat1.Name;
            // A material whose name equals FormTypeMaterialNull is treated as no material, so
            // MaterialBar becomes null.
            if (mat1.Name == Resources.Strings.Texts.FormTypeMaterialNull)
              mat2 = null;
          }
          rebar = new API.Reinforcement.Rebar();
          rebar.Name = bar.Name;
          rebar.Diameter = bar.Diameter;
          // Only the first bend diameter of the parameter set is exposed, matching SetBar, which
          // writes one value to all three.
          rebar.BendDiameter = param.BendDiameter;
          rebar.MaterialBar = mat2;
        }
        return rebar;
      }
      /// <summary>
      /// Null in, null out; LenFactory maps to LengthFactory.
      /// </summary>
      private API.Reinforcement.Hook GetHook(Structural.Concrete.REXHook hook)
      {
        API.Reinforcement.Hook hk = null;
        if (null != hook)
        {
          hk = new API.Reinforcement.Hook();
          hk.Name = hook.Name;
          hk.Angle = hook.Angle;
          hk.LengthFactory = hook.LenFactory;
        }
        return hk;
      }
      /// <summary>
      /// Null in, null out; only name and distance are carried over.
      /// </summary>
      private API.Reinforcement.Cover GetCover(Structural.Concrete.REXCover cover)
      {
        API.Reinforcement.Cover cov = null;
        if (null != cover)
        {
          cov = new API.Reinforcement.Cover();
          cov.Name = cover.Name;
          cov.Distance = cover.Distance;
        }
        return cov;
      }
      #endregion
    }
}
