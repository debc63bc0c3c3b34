/*
 * Drives a beam-to-column end-plate connection extension: it builds the geometry, bracket, bolt,
 * plate, stiffener, weld and stiffener-detail controls, registers them as layout pages L1–L6, and
 * adds a seventh code-parameters page L7 whose control depends on the design code. Nearly every
 * lifecycle override calls its base first and then hands the same event to CurrentFactory, the
 * host-specific factory chosen in InitFactory from the steel connection context. Data moves
 * between ThisData and the controls through SetDialog (data to screen) and SetData (screen to
 * data). The controls must exist before layout, dialog or data calls run. The small Results class
 * persists two doubles with a version check.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Steel.Connections;
using REX.API;
using REX.API.Steel;
using REX.DSteelConnB2CEP.Resources.Dialogs;
using REX.DSteelConnB2CEP.Resources.Strings;

namespace REX.DSteelConnB2CEP
{
	/// <summary>
	/// Control fields stay null until OnCreateDialogs runs, and the code-parameter controls are
	/// created lazily only for the code that is current.
	/// </summary>
	internal sealed class Extension : ConnectionExtension<Data, Extension>
	{
		private Results m_ResultsRef;
		private MainForm m_FormRef;
		private MainControl m_ControlRef;
		public UserControlGeom m_ControlGeom;
		private UserControlBrackets m_ControlBrackets;
		private UserControlBolts m_ControlBolts;
		private UserControlPlates m_ControlPlates;
		private UserControlStiffeners m_ControlStiffeners;
		private UserControlWelds m_ControlWelds;
		private UserControlCodeParamsEC32 m_ControlCodeParamsEC32;
		private UserControlCodeParamsCM66 m_ControlCodeParamsCM66;
		private UserControlCodeParamsPN90 m_ControlCodeParamsPN90;
		private UserControlStiffenerDetails m_ControlStiffenerDetails;

		public Extension( REXApplication App )
			: base( App )
		{
			// Created in the constructor, so Results and GetResults never return null.
			m_ResultsRef = new Results( this );
		}

		public UserControlGeom ControlGeom
		{
			get
			{
				return m_ControlGeom;
			}
		}

		public UserControlPlates ControlPlates
		{
			get
			{
				return m_ControlPlates;
			}
		}

		public UserControlBrackets ControlBrackets
		{
			get
			{
				return m_ControlBrackets;
			}
		}

		public UserControlStiffeners ControlStiffeners
		{
			get
			{
				return m_ControlStiffeners;
			}
		}

		public UserControlWelds ControlWelds
		{
			get
			{
				return m_ControlWelds;
			}
		}

		public UserControlBolts ControlBolts
		{
			get
			{
				return m_ControlBolts;
			}
		}

		public UserControlStiffenerDetails ControlStiffenerDetails
		{
			get
			{
				return m_ControlStiffenerDetails;
			}
		}

		public override bool OnClear( out bool Implemented )
		{
			// The factory gets the first chance; when it reports done, the base clear is skipped
			// entirely.
			CurrentFactory.OnClear( out bool done );
			if( done )
			{
				Implemented = true;
				return true;
			}
			return base.OnClear( out Implemented );
		}

		public override void OnCreate()
		{
			base.OnCreate();
			CurrentFactory.OnCreate();
		}

		public override void OnCreateDialogs()
		{
			base.OnCreateDialogs();

			// m_ControlRef is assigned only inside MainControl(), so GetControl or MainControl
			// must have run before dialogs are created.
			m_ControlRef.SetImageList();

			m_ControlGeom = new UserControlGeom( this );
			m_ControlBrackets = new UserControlBrackets( this );
			m_ControlBolts = new UserControlBolts( this );
			m_ControlPlates = new UserControlPlates( this );
			m_ControlStiffeners = new UserControlStiffeners( this );
			m_ControlWelds = new UserControlWelds( this );
			m_ControlStiffenerDetails = new UserControlStiffenerDetails( this );

			CreateCodeDependentDialogs();
		}


		public override void OnCreateLayout()
		{
			base.OnCreateLayout();

			m_ControlGeom.SetLayout();
			m_ControlBrackets.SetLayout();
			m_ControlBolts.SetLayout();
			m_ControlPlates.SetLayout();
			m_ControlStiffeners.SetLayout();
			m_ControlWelds.SetLayout();

			// Only the geometry page stays visible; the other pages are shown by the layout when
			// selected.
			m_ControlBrackets.Visible = false;
			m_ControlBolts.Visible = false;
			m_ControlPlates.Visible = false;
			m_ControlStiffeners.Visible = false;
			m_ControlWelds.Visible = false;

			// The assignment replaces whatever base.OnCreateLayout left in ConstOptions, and the
			// two flags are OR'd in afterwards.
			Layout.ConstOptions = 14336L;
			Layout.ConstOptions |= 1L;
			Layout.ConstOptions |= 65536L;

			CurrentFactory.OnCreateLayout();

			// The last argument runs 0–5 in step with the page names (L1 is 0, L4 is 3) rather
			// than with the order of these AddLayout calls; the code-parameter page L7 uses 6.
			Layout.AddLayout( new REXLayoutItem( REXLayoutItem.LayoutType.Dialog, "L1", "", Texts.Layout_Geometry, 2L, m_ControlGeom, null, 0 ) );
			Layout.AddLayout( new REXLayoutItem( REXLayoutItem.LayoutType.Dialog, "L4", "", Texts.Layout_EndPlate, 2L, m_ControlPlates, null, 3 ) );
			Layout.AddLayout( new REXLayoutItem( REXLayoutItem.LayoutType.Dialog, "L2", "", Texts.Layout_Brackets, 2L, m_ControlBrackets, null, 1 ) );
			Layout.AddLayout( new REXLayoutItem( REXLayoutItem.LayoutType.Dialog, "L3", "", Texts.Layout_Bolts, 2L, m_ControlBolts, null, 2 ) );
			Layout.AddLayout( new REXLayoutItem( REXLayoutItem.LayoutType.Dialog, "L5", "", Texts.Layout_Stiffeners, 2L, m_ControlStiffeners, null, 4 ) );
			Layout.AddLayout( new REXLayoutItem( REXLayoutItem.LayoutType.Dialog, "L6", "", Texts.Layout_Welds, 2L, m_ControlWelds, null, 5 ) );

			CreateCodeDependentLayout();
		}

		public override void OnSetDialogs()
		{
			base.OnSetDialogs();
			SetDialogs();
			// The geometry page is selected only after every control has been filled by
			// SetDialogs.
			Layout.SelectLayout( "L1" );
			CurrentFactory.OnSetDialogs();
		}

		public override void OnSetData()
		{
			base.OnSetData();
			// In the connection-generation run context no values are read back from the controls.
			if( ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.ConnectionGenerationModel )
				return;
			m_ControlGeom.SetData();
			m_ControlBrackets.SetData();
			m_ControlBolts.SetData();
			m_ControlPlates.SetData();
			m_ControlStiffeners.SetData();
			m_ControlStiffenerDetails.SetData();
			m_ControlWelds.SetData();
			CurrentFactory.OnSetData();
		}

		public override bool OnCanRun()
		{
			return RunQuestion( Texts.MessageBox_CaptionQuestion, Texts.MessageBox_ErrorQuestion );
		}

		public override void OnRun()
		{
			base.OnRun();
			CurrentFactory.OnRun();
		}

		public override void OnShowResults()
		{
			base.OnShowResults();
		}

		public override bool OnCanClose( REXCanCloseType Type )
		{
			// OK and Cancel always close without asking the base.
			if( REXCanCloseType.OK == Type || Type == REXCanCloseType.Cancel )
				return true;
			return base.OnCanClose( Type );
		}

		public override void OnClose()
		{
			base.OnClose();
		}

		public override void OnActivateLayout( REXLayoutItem LItem, bool Activate )
		{
			base.OnActivateLayout( LItem, Activate );
		}

		public override void OnErrorSelected( Autodesk.REX.Framework.REXErrorsEventArgs e )
		{
			base.OnErrorSelected( e );
		}

		public override string OnGetText( string Name )
		{
			// Two names are answered directly; any other name is looked up in the string
			// resources, and ResourceManager.GetString returns null for an unknown name.
			if( "REX_ModuleDescription" == Name )
				return Texts.REX_ModuleDescription;
			if( "REX_VersionInfo" == Name )
				return Texts.REX_VersionInfo;
			return Texts.ResourceManager.GetString( Name );
		}

		public override bool Create()
		{
			return base.Create();
		}

		public override void Setup()
		{
			base.Setup();
		}

		public override object OnCommand( ref Autodesk.REX.Framework.REXCommand CommandStruct )
		{
			object result = null;
			result = CurrentFactory.OnCommand( ref CommandStruct );
			// A null result means the factory did not handle the command; an API interface request
			// is then answered with this extension, and anything else goes to the base.
			if( result is null )
			{
				if( Autodesk.REX.Framework.REXCommandType.APIInterfaceRequest == CommandStruct.Command )
					return this;
				return base.OnCommand( ref CommandStruct );
			}
			return result;
		}

		public override object Event( ref Autodesk.REX.Framework.REXEvent EventStruct )
		{
			return base.Event( ref EventStruct );
		}

		public MainControl MainControl()
		{
			if( m_ControlRef is null )
				m_ControlRef = new MainControl( this );
			return m_ControlRef;
		}
		public override REXExtensionForm GetForm()
		{
			if( m_FormRef is null )
				m_FormRef = new MainForm( this );
			return m_FormRef;
		}

		public override REXExtensionControl GetControl()
		{
			return MainControl();
		}

		public override void OnPreferencesChanged()
		{
			// The base preferences update is bracketed by DFM's before and after calls, so both
			// sides see it as one parameter change.
			DFM.BeforeParamsChange();
			base.OnPreferencesChanged();
			DFM.AfterParamsChange();
		}

		public override void OnRegionalSettingsChanged()
		{
			CurrentFactory.OnRegionalSettingsChanged();
		}

		internal Results Results
		{
			get
			{
				return m_ResultsRef;
			}
		}

		public override REXResults GetResults()
		{
			return m_ResultsRef;
		}

		public override REXData GetData()
		{
			return ThisData;
		}

		public override bool OnDataLoad()
		{
			// The current data is parked in ThisDataBufor and replaced by a fresh default object
			// before the base load runs, so the previous values survive a failed load.
			ThisDataBufor = ThisData;
			ThisData = new Data( this );
			ThisData.SetDefaults();
			return base.OnDataLoad();
		}

		public override void OnDataLoaded( bool Result )
		{
			// A successful load is kept only if its geometry fits the parked data; the parked
			// object absorbs the loaded parameters and becomes current again, so references to it
			// stay valid. In every other case the old data is restored and a load error is shown.
			if( Result && ThisData.IfGeometryFit( ThisDataBufor ) )
			{
				ThisDataBufor.ActualizeParameters( ThisData );
				ThisData = ThisDataBufor;
				SetDialogs();
			}
			else
			{
				ThisData = ThisDataBufor;
				MessageBox.Show( GetWindowForParent(), Texts.RVT_ErrorLoadFilesData, Texts.REX_ModuleDescription );
			}
			base.OnDataLoaded( Result );
		}

		public override bool OnDataSave()
		{
			// Control values are pulled into the data first, so the save writes what is on screen.
			OnSetData();
			return base.OnDataSave();
		}

		public override void OnDataSaved( bool Result )
		{
			base.OnDataSaved( Result );
		}

		public void GenerateError( string s, Autodesk.REX.Framework.REXErrorLevel level )
		{
			// The error is always registered under the fixed key "MyError". Inside this class
			// `System` names the inherited member, which is why the framework types below are
			// written with global::.
			System.SystemBase.Errors.AddError( "MyError", s, null, level );
			if( level == Autodesk.REX.Framework.REXErrorLevel.Critical )
			{
				global::System.Windows.Forms.MessageBox.Show( this.ThisApplication.GetExtension().GetWindowForParent(), s, Texts.REX_ModuleDescription, global::System.Windows.Forms.MessageBoxButtons.OK );
				// After a critical error has been shown in a message box, the errors dialog is
				// suppressed so the same error is not reported twice.
				this.ExtensionContext.Control.ShowErrorsDialog = false;
			}
		}

		public void SetDialogs()
		{
			m_ControlGeom.SetDialog();
			m_ControlBrackets.SetDialog();
			m_ControlBolts.SetDialog();
			m_ControlPlates.SetDialog();
			m_ControlStiffeners.SetDialog();
			m_ControlWelds.SetDialog();
			m_ControlStiffenerDetails.SetDialog();
			SetCodeDependentDialogs();
		}

		public void CreateCodeDependentDialogs()
		{
			// At most one code-parameter control is built per code family, and only while it is
			// still null. Codes with no case here, such as BS5950, and AISC/CISC create nothing.
			switch( CodeNumber )
			{
				case JointCodeNumber.PN90:
					if( m_ControlCodeParamsPN90 is null )
						m_ControlCodeParamsPN90 = new UserControlCodeParamsPN90( this );
					break;
				case JointCodeNumber.EC93:
				case JointCodeNumber.EC310:
				case JointCodeNumber.EC318:
				case JointCodeNumber.EC319:
					if( m_ControlCodeParamsEC32 is null )
						m_ControlCodeParamsEC32 = new UserControlCodeParamsEC32( this );
					break;
				case JointCodeNumber.CM66:
					if( m_ControlCodeParamsCM66 is null )
						m_ControlCodeParamsCM66 = new UserControlCodeParamsCM66( this );
					break;
				case JointCodeNumber.AISC:
				case JointCodeNumber.CISC:
					break;
			}
		}

		public void CreateCodeDependentLayout()
		{
			// AISC only refreshes the caption and leaves any existing L7 page in place.
			if( CodeNumber == JointCodeNumber.AISC )
			{
				System.SetCaption();
				return;
			}

			// The selected page name is remembered so that it can be reselected after L7 is
			// rebuilt.
			REXLayoutItem current = Layout.Current;
			string Selected = "";
			if( !(current is null) )
				Selected = current.Name;

			// Any old L7 is removed first, so switching codes never leaves two code-parameter
			// pages. For example, moving from EC to CM66 with L7 open gives Selected "L7"; the EC
			// page is removed, the CM66 page is added, Setup runs, and L7 is selected again. For
			// CISC the page is removed and not replaced.
			if( !(Layout.GetItem( "L7" ) is null) )
				Layout.RemoveLayout( "L7" );

			switch( CodeNumber )
			{
				case JointCodeNumber.BS5950:
					Layout.SelectLayout( "L1" );
					break;
				case JointCodeNumber.PN90:
					// If CreateCodeDependentDialogs has not built this code's control, no L7 page
					// is added.
					if( !(m_ControlCodeParamsPN90 is null) )
					{
						m_ControlCodeParamsPN90.SetLayout();
						Layout.AddLayout( new REXLayoutItem( REXLayoutItem.LayoutType.Dialog, "L7", "", Texts.Layout_CodeParams, 2L, m_ControlCodeParamsPN90, null, 6 ) );
						Layout.Setup();
						if( Selected.Length > 0 )
							Layout.SelectLayout( Selected );
					}
					break;
				case JointCodeNumber.EC93:
				case JointCodeNumber.EC310:
				case JointCodeNumber.EC318:
				case JointCodeNumber.EC319:
					if( !(m_ControlCodeParamsEC32 is null) )
					{
						m_ControlCodeParamsEC32.SetLayout();
						Layout.AddLayout( new REXLayoutItem( REXLayoutItem.LayoutType.Dialog, "L7", "", Texts.Layout_CodeParams, 2L, m_ControlCodeParamsEC32, null, 6 ) );
						Layout.Setup();
						if( Selected.Length > 0 )
							Layout.SelectLayout( Selected );
					}
					break;
				case JointCodeNumber.CM66:
					if( !(m_ControlCodeParamsCM66 is null) )
					{
						m_ControlCodeParamsCM66.SetLayout();
						Layout.AddLayout( new REXLayoutItem( REXLayoutItem.LayoutType.Dialog, "L7", "", Texts.Layout_CodeParams, 2L, m_ControlCodeParamsCM66, null, 6 ) );
						Layout.Setup();
						if( Selected.Length > 0 )
							Layout.SelectLayout( Selected );
					}
					break;
				case JointCodeNumber.AISC:
				case JointCodeNumber.CISC:
					break;
			}
		}

		public void SetCodeDependentDialogs()
		{
			// AISC returns before the title and the code-dependent plate, stiffener and bolt
			// controls are touched.
			if( CodeNumber == JointCodeNumber.AISC )
				return;
			// m_FormRef is set only by GetForm, so the form must exist first. The title becomes
			// the knee or beam-to-column text, then " - " and the code name.
			if( ThisData.Global.kneeType == Data.GlobalParams.Type.beam2column_continue )
				m_FormRef.Text = Texts.ROBOT_B2CFrameKnee;
			else
				m_FormRef.Text = Texts.ROBOT_Beam2Column;
			m_FormRef.Text += " - ";
			m_FormRef.Text += ThisData.Global.CodeName;

			switch( CodeNumber )
			{
				case JointCodeNumber.PN90:
					if( !(m_ControlCodeParamsPN90 is null) )
						m_ControlCodeParamsPN90.SetDialog();
					break;
				case JointCodeNumber.EC93:
				case JointCodeNumber.EC310:
				case JointCodeNumber.EC318:
				case JointCodeNumber.EC319:
					if( !(m_ControlCodeParamsEC32 is null) )
						m_ControlCodeParamsEC32.SetDialog();
					break;
				case JointCodeNumber.CM66:
					if( !(m_ControlCodeParamsCM66 is null) )
						m_ControlCodeParamsCM66.SetDialog();
					break;
				case JointCodeNumber.CISC:
				case JointCodeNumber.AISC:
					break;
			}
			// These three controls adjust their visible groups for every non-AISC code, including
			// codes with no parameter page.
			m_ControlPlates.ShowColBracketParamsGroups( CodeNumber );
			m_ControlStiffeners.ShowCodeDependentControls( CodeNumber );
			m_ControlBolts.ShowCodeDependentControls( CodeNumber );
		}

		public void SetCodeDependentData()
		{
			// Pushes the values of the code-parameter control into the data, mirroring the
			// per-code cases in SetCodeDependentDialogs.
			switch( CodeNumber )
			{
				case JointCodeNumber.PN90:
					if( !(m_ControlCodeParamsPN90 is null) )
						m_ControlCodeParamsPN90.SetData();
					break;
				case JointCodeNumber.EC93:
				case JointCodeNumber.EC310:
				case JointCodeNumber.EC318:
				case JointCodeNumber.EC319:
					if( !(m_ControlCodeParamsEC32 is null) )
						m_ControlCodeParamsEC32.SetData();
					break;
				case JointCodeNumber.CM66:
					if( !(m_ControlCodeParamsCM66 is null) )
						m_ControlCodeParamsCM66.SetData();
					break;
				case JointCodeNumber.AISC:
				case JointCodeNumber.CISC:
					break;
			}
		}

		public void SetVisibleLayouts()
		{
			// When the connection is not bolted and the bolts (L3) or end-plate (L4) page is open,
			// the view falls back to geometry.
			if(this.ThisData.Global.isBolted==false)
			{
				if ( "L3" == Layout.Current.Name || "L4" == Layout.Current.Name)
					Layout.SelectLayout( "L1" );
			}



		}
		public override REXConnectionBaseFactory<Data, Extension> InitFactory( ESteelConnectionContext context )
		{
			// Any context other than Revit, Robot or ASD yields a null factory.
			switch( context )
			{
				case ESteelConnectionContext.REXSteelRevit:
					return new RevitB2CEPFactory( this );
				case ESteelConnectionContext.REXSteelRobot:
					return new RobotB2CEPFactory( this );
				case ESteelConnectionContext.REXSteelASD:
					return new ASDB2CEPFactory( this );
			}
			return null;
		}

		public override Data CreateEmptyData()
		{
			return new Data( this );
		}
	}





	class Results : REXResults
	{
		/// <summary>
		/// Both values are written and read as doubles in the order C then D.
		/// </summary>
		public double C;
		public double D;

		public Results( REXExtension Ext ) : base( Ext )
		{
			// Version 1 is the first format that stores C and D.
			VersionCurrent = 1;
		}

		protected override void OnSetDefaults( Autodesk.REX.Framework.REXUnitsSystemType UnitsSystem )
		{
			// Both SI and US reset the values to zero; any other units system leaves them
			// untouched.
			if( Autodesk.REX.Framework.REXUnitsSystemType.SI == UnitsSystem )
			{
				C = 0;
				D = 0;
			}
			else if( Autodesk.REX.Framework.REXUnitsSystemType.US == UnitsSystem )
			{
				C = 0;
				D = 0;
			}
		}

		protected override bool OnSave( ref System.IO.BinaryWriter Data )
		{
			Data.Write( C );
			Data.Write( D );
			return true;
		}

		protected override bool OnLoad( ref System.IO.BinaryReader Data )
		{
			// Data written before version 1 holds no values, so C and D keep their current values.
			if( VersionLoaded >= 1 )
			{
				C = Data.ReadDouble();
				D = Data.ReadDouble();
			}
			return true;
		}
	}
}
