/*
 * A Revit external command that opens one transaction on the active document and builds a REX
 * context in full control mode. The context holds the command data, the selected elements, the
 * message and the document's metric or imperial units. It then loads the framework engine, and
 * creates and shows the application. The extension's result decides the outcome: OK or UNDEFINED
 * commits, CANCEL or any other result rolls back, and an exception rolls back and hands its
 * message back to Revit.
 */
using System;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using REX.Common;
using Autodesk.REX.Framework;


namespace REX.DReinfBeam
{
	[Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual), Journaling(JournalingMode.NoCommandData)]
	public class DirectRevitAccess : IExternalCommand
	{
		private Application AppRef = null;
		
		public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			Result retval = Result.Failed;
			
			// przygotowanie pod Transaction
			Transaction RevitMainTransaction = new Transaction(commandData.Application.ActiveUIDocument.Document, "DReinfBeam");
			try
			{
				this.AppRef = new Application();

				REXContext context = new REXContext();
				context.Control.Mode = REXMode.RT;
				context.Control.ControlMode = REXControlMode.Full;

				// Transaction
				RevitMainTransaction.Start();

				context.Product.Type = Autodesk.REX.Framework.REXInterfaceType.RevitNative;
				context.Product.Objects.Add("ExternalCommandData", commandData);
				context.Product.Objects.Add("Elements", elements);
				context.Product.Data.Add("Message", message);

				// units system
				if (commandData.Application.ActiveUIDocument.Document.DisplayUnitSystem == DisplayUnit.METRIC)
				{
					context.Control.UnitsSystem = REXUnitsSystemType.METRIC;
				}
				else
				{
					context.Control.UnitsSystem = REXUnitsSystemType.IMPERIAL;
				}

				context.Control.Parent = null;

				REXEnvironment environment = new REXEnvironment(REXConst.ENG_DedicatedVersionName);

				if (environment.LoadEngine(ref context) == true)
				{
					// Show runs only when the engine loaded and the application was created; if
					// either fails, the result check below still decides commit or rollback.
					if (AppRef.Create(ref context) == true)
					{
						AppRef.Show();
					}
				}

				// UNDEFINED counts as success, so a run that never sets a result still commits its
				// changes.
				if ((context.Extension.Result == REXResultType.OK) ||
					(context.Extension.Result == REXResultType.UNDEFINED))
				{
					RevitMainTransaction.Commit();
					retval = Result.Succeeded;
				}
				else if (context.Extension.Result == REXResultType.CANCEL)
				{
					// A user cancel is reported to Revit as Cancelled after rolling back; ERROR and
					// any other result as Failed.
					RevitMainTransaction.RollBack();
					retval = Result.Cancelled;
				}
				else
				{
					RevitMainTransaction.RollBack();
					retval = Result.Failed;
				}
			}
			catch (Exception e)
			{
				message = e.Message;
				RevitMainTransaction.RollBack();
				retval = Result.Failed;
			}

			return retval;
		}
	}
}
