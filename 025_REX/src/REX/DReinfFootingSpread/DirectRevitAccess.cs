using System;
using System.Windows.Forms;
using System.IO;

using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.Attributes;

using REX.Common;
using REX.Common.Geometry;


using REX.API;

namespace REX.DReinfFootingSpread
{
    /// <summary>
    /// Interfejs IExternalCommand: omoguæuje direktan pristup ogranièenim funkcijama Revit aplikacije, od strane Addin modula.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    [Journaling(JournalingMode.NoCommandData)]
    public class DirectRevitAccess : IExternalCommand
    {
        // promenljiva za REX aplikaciju
        private Application AppRef;
        /* metodom Execute poziva se REX pokretaè - SetRunExternalCommand - koji pokreæe REX aplikaciju */
        public Autodesk.Revit.UI.Result Execute(
        ExternalCommandData commandData,
        ref string message,
        Autodesk.Revit.DB.ElementSet elements)
        {
            /* povezivanje sa revit bazom podataka - omoguæava direktne izmene elemanata */
            Transaction objDB = new Transaction(
                            commandData.Application.ActiveUIDocument.Document, 
                            "DReinfFootingSpread");

            // Everything below runs inside one try, so any exception thrown after the transaction
            // starts ends in the catch, which rolls the model change back and reports Failed.
            try
            {
                /* povezivanje sa REX aplikacijom i deklarisanje REX konteksta */
                AppRef = new Application();
                // The context is set up as an add-in service with direct access before
                // PresetContext fills it from the Revit command data.
                Autodesk.REX.Framework.REXContext AppContext = new Autodesk.REX.Framework.REXContext();

                /* pres podesavanje REX aplikacije da se startuje u Servisnom modus-u(funkcionise kao DLL) */
                AppContext.Control.Mode = Autodesk.REX.Framework.REXMode.AddinService;

                /* kontrolni mod se podesava na modus DLL */
                AppContext.Control.ControlMode = Autodesk.REX.Framework.REXControlMode.ServiceDirectAccess;

                //*** Podesavanje podataka u AppContext-u
                new REX.Common.REXDirectRevitAccess().PresetContext(ref commandData,
                                                           ref message,
                                                           ref elements,
                                                           ref AppContext);

                #region *** Open transaction - Start Sub-Transaction ***
                // The transaction starts only after the context is preset, so every model change
                // made while the REX window is open belongs to this one transaction.
                objDB.Start();
                // With no parent window set, the REX window is not tied to a host form here.
                AppContext.Control.Parent = null;
                #endregion

                /* uèitavanje motora u kontekst za komande i objekte */
                Autodesk.REX.Framework.REXEnvironment AppEnv =
                        new Autodesk.REX.Framework.REXEnvironment(
                            REX.Common.REXConst.ENG_DedicatedVersionName);

                /* uèitavanje motora u AppContext */
                if (AppEnv.LoadEngine(ref AppContext) &&
                    AppRef.Create(ref AppContext))
                {
                    /* prikazivanje glavne forme REX aplikacije UI User Interface*/
                    AppRef.Show();
                }
                
                /* prikazivanje rezultata komande */
                if (AppContext.Extension.Result == Autodesk.REX.Framework.REXResultType.OK ||
                    AppContext.Extension.Result == Autodesk.REX.Framework.REXResultType.Exit)
                {
                    #region *** Close data transaction ***
                    // OK and Exit both keep the changes made during the session, so closing the
                    // dialog through Exit does not discard them.
                    objDB.Commit();
                    #endregion

                    // Succeeded is returned only after Commit, so Revit keeps the model change.
                    return Autodesk.Revit.UI.Result.Succeeded;
                }
                else if (AppContext.Extension.Result == Autodesk.REX.Framework.REXResultType.Cancel)
                {
                    #region *** Cancel data transaction ***
                    // A cancelled session undoes every change made since Start.
                    objDB.RollBack();
                    #endregion

                    /* izlazak iz komande */
                    return Autodesk.Revit.UI.Result.Cancelled;
                }
                else
                {
                    #region *** Cancel data transaction ***
                    /* REXResultType.Error */
                    objDB.RollBack();
                    #endregion

                    // Any result other than OK, Exit or Cancel, including the case where the
                    // engine or the application failed to load and Show never ran, is rolled back
                    // and reported as Failed.
                    return Autodesk.Revit.UI.Result.Failed;
                }
            }
            catch (Exception ex)
            {
                // The exception text goes back to Revit through the message parameter so it can be
                // shown to the user.
                message = ex.Message;

                #region *** Cancel data transaction ***
                // If Start itself threw, this rollback runs on a transaction that was never
                // started.
                objDB.RollBack();
                #endregion

                return Autodesk.Revit.UI.Result.Failed;
            }
        }
    }
}
