/*
 * Runs the connection extension as a Revit external command. It registers an assembly resolver,
 * builds a REX context that carries the command data, elements, message and unit system, and
 * starts the engine inside a manual transaction. The extension's result decides whether the model
 * changes are committed or rolled back.
 */
using System;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DSteelConnB2CEP
{
	[Transaction( TransactionMode.Manual )]
	[Regeneration( RegenerationOption.Manual )]
	[Journaling(JournalingMode.UsingCommandData)]
	public class DirectRevitAccess : IExternalCommand
	{
		private Application AppRef;

		public Result Execute( ExternalCommandData commandData, ref string message, ElementSet elements )
		{
			// The resolver is attached before ExecuteEx so that framework assemblies can be found
			// when that method first needs them.
			System.AppDomain.CurrentDomain.AssemblyResolve += new System.ResolveEventHandler( currentDomain_AssemblyResolve );
			return ExecuteEx( commandData, ref message, elements );
		}

		private Assembly currentDomain_AssemblyResolve( object sender, ResolveEventArgs args )
		{
			// The configuration is initialized first because the resolver needs its version name.
			REXConfiguration.Initialize( Assembly.GetExecutingAssembly() );
			return REXAssemblies.Resolve( sender, args, REXConfiguration.Control.VersionName, Assembly.GetExecutingAssembly() );
		}

		public Result ExecuteEx( ExternalCommandData commandData, ref string message, ElementSet elements )
		{
			// The transaction is created outside the try so the catch block can roll it back.
			Transaction transaction = new Transaction( commandData.Application.ActiveUIDocument.Document, "DSteelConnB2CEP" );
			try
			{
				AppRef = new Application();
				REXContext m_Ret = new REXContext();

				m_Ret.Control.Mode = REXMode.Extension;
				m_Ret.Control.ControlMode = REXControlMode.DirectAPIAccess;

				transaction.Start();

				m_Ret.Product.Type = REXInterfaceType.Revit;
				m_Ret.Product.Objects.Add( "ExternalCommandData", commandData );
				m_Ret.Product.Objects.Add( "Elements", elements );
				m_Ret.Product.Data.Add( "Message", message );

				if( commandData.Application.ActiveUIDocument.Document.DisplayUnitSystem == DisplayUnit.METRIC )
					m_Ret.Control.UnitsSystem = REXUnitsSystemType.SI;
				else
					m_Ret.Control.UnitsSystem = REXUnitsSystemType.US;

				m_Ret.Control.Parent = null;

				// The application is shown only when both the engine load and Create succeed; &&
				// skips Create when the load fails.
				if( ( new REXEnvironment( REXConst.ENG_DedicatedVersionName ).LoadEngine( ref m_Ret ) ) && ( AppRef.Create( ref m_Ret ) ) )
				{
					AppRef.Show();
				}

				// A user abort still commits, a run error rolls back as Cancelled, and any other
				// result rolls back as Failed.
				if( ( m_Ret.Extension.Result == REXResultType.OK ) || ( m_Ret.Extension.Result == REXResultType.UserAbort ) )
				{
					transaction.Commit();
					return Result.Succeeded;
				}
				else if( m_Ret.Extension.Result == REXResultType.RunError )
				{
					transaction.RollBack();
					return Result.Cancelled;
				}
				else
				{
					transaction.RollBack();
					return Result.Failed;
				}
			}
			catch( Exception e )
			{
				// The exception text reaches Revit through the ref message parameter.
				message = e.Message;
				transaction.RollBack();
				return Result.Failed;
			}
		}
	}
}
