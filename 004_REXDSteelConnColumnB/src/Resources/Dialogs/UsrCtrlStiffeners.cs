/*
 * Edits the stiffener dimensions of a column base through seven distance edit boxes, an image
 * combo of stiffener variants and a preview picture. Overrides of the base class's initialize,
 * SetDialog and SetData hooks load values from ThisData into the boxes and write them back, each
 * with a code-independent and a Robot version. Context-specific steps go through Query with a
 * string key, matched either in Query_CodeIndependent or in Query_Robot. The combo items are
 * rebuilt from section shape, stiffener type, upper-plate flag, design code and base fixity, and
 * then an index is selected from stored subtypes. Changing the selection writes it back into
 * ThisData, redraws the picture and resets which boxes are enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using REX.Common.Engine.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.Common.Steel.Connections;
using static REX.DSteelConnColumnB.Data;
using REX.Common;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
	internal partial class UsrCtrlStiffeners : UserControlBaseClass
	{

		/// <summary>
		/// These strings are the keys that the switch statements in Query_CodeIndependent and
		/// Query_Robot match. Each private wrapper below passes one of them to Query, so a changed
		/// value must still equal its case label in both methods.
		/// </summary>
		const String queryStiffTypeComboInitialize = "StiffTypeComboInitialize";
		/// <summary>
		/// Only Query_Robot has a case for this key. Query_CodeIndependent matches nothing for it
		/// and returns null, leaving sectionShapeType unchanged on that path.
		/// </summary>
		const String querySetShapeParam = "SetShapeParam";
		/// <summary>
		/// Leads to ShowProperRevitControls or ShowProperRobotControls, depending on which query
		/// override receives it.
		/// </summary>
		const String queryShowProperControls = "ShowProperControls";
		/// <summary>
		/// Both additional-combo keys appear only in Query_CodeIndependent, so the items they
		/// append are added on that path alone; Query_Robot ignores them.
		/// </summary>
		const String queryI_AdditionalComboRevitInitialize = "I_AdditionalComboRevitInitialize";
		const String queryO_AdditionalComboRevitInitialize = "O_AdditionalComboRevitInitialize";
		/// <summary>
		/// Leads to SetRevitProperPicture or SetRobotProperPicture, and both of these only assign
		/// pictureBox.Image.
		/// </summary>
		const String querySetProperPicture = "SetProperPicture";

		/// <summary>
		/// Holds the designer text of wsLabel, captured once in InitializeControl_Common. The
		/// dialog methods use it to put the label back after swapping it to the WEDGE spacing text
		/// for welded variants.
		/// </summary>
		private String wsLabelText;

		/// <summary>
		/// ThisData, DFM, Query and the extension accessors are not declared in this class and are
		/// reached through the base type that receives Ext.
		/// </summary>
		public UsrCtrlStiffeners(REXExtension Ext) : base(Ext)
		{
            // Builds the designer controls first, so that every edit box, label and the combo
            // exist before base initialization and the later hooks reference them.
            InitializeComponent();

            base.InitializeControl();
			     
			// High DPI screen check
			TypeComboBoxImage.AdjustToCurrentResolution();
		}


		/// <summary>
		/// Captures the width label text and registers all seven edit boxes with DFM under the same
		/// distance unit type. The later SetDataBase and GetDataBase calls on these boxes go
		/// through the same DFM object.
		/// </summary>
		protected override void InitializeControl_Common()
		{
			// Must run before any code changes wsLabel.Text; otherwise the swapped spacing text
			// would be saved as the default and never restored.
			wsLabelText = wsLabel.Text;

            Autodesk.REX.Framework.EUnitType THICK_TYPE = Autodesk.REX.Framework.EUnitType.UT_Distance;
            // Every box gets the same unit type and the same third argument, so all seven are
            // treated alike whatever field they later show.
            DFM.AddUnitObject(lsEditBox, THICK_TYPE, 1);
            DFM.AddUnitObject(hsEditBox, THICK_TYPE, 1);
            DFM.AddUnitObject(wsEditBox, THICK_TYPE, 1);
            DFM.AddUnitObject(tsEditBox, THICK_TYPE, 1);
            DFM.AddUnitObject(tpEditBox, THICK_TYPE, 1);
            DFM.AddUnitObject(d1EditBox, THICK_TYPE, 1);
            DFM.AddUnitObject(d2EditBox, THICK_TYPE, 1);
        }
		
		// Initializes control on opening before property setting - not dependent on Code
		protected override void InitializeControl_CodeIndependent()
		{
			// Shared registration runs first, so the minimum values below apply to boxes that are
			// already registered with DFM.
			InitializeControl_Common();

			// Each of the seven boxes gets a base minimum of 1e-12, a small positive floor in base
			// units, set with the same true flag.
			DFM.SetBaseMinValue(lsEditBox, true, 1e-12);
            DFM.SetBaseMinValue(hsEditBox, true, 1e-12);
            DFM.SetBaseMinValue(wsEditBox, true, 1e-12);
            DFM.SetBaseMinValue(tsEditBox, true, 1e-12);
            DFM.SetBaseMinValue(tpEditBox, true, 1e-12);
            DFM.SetBaseMinValue(d1EditBox, true, 1e-12);
            DFM.SetBaseMinValue(d2EditBox, true, 1e-12);
        }


		/// <summary>
		/// There is no shared layout work for either code.
		/// </summary>
		protected override void SetLayout_Common()
		{
		}

		// Settings and methods necessary to set after the control is displayed - common for both Codes
		protected override void SetDialog_Common()
		{
            // Resolves the section shape first, because StiffTypeComboInitialize below picks the
            // I, O or R item builder from sectionShapeType.
            SetShapeParam();

            // Resets the index labels to their default names. The welded paths may later replace
            // the h, w and t labels with their {r} forms.
            hsIndexLabel.Text = "h{s} =";
            wsIndexLabel.Text = "w{s} =";
            tsIndexLabel.Text = "t{s} =";
            tpIndexLabel.Text = "t{hr} =";

            // Fills the combo and selects an index. SetRevitDialog runs after this in
            // SetDialog_CodeIndependent and reads that index, so this call must stay before it.
            StiffTypeComboInitialize();
		}

        /// <summary>
        /// Loads the edit boxes from ThisData for the current stiffener type and sets the labels to
        /// match the selected combo item. It reads TypeComboBoxImage.SelectedIndex, so the combo
        /// must already be filled and have an item selected.
        /// </summary>
        private void SetRevitDialog()
        {
            switch (ThisData.BaseStiffTypes.stiffType)
            {
                // none shares the simple branch here, so the boxes are loaded even when there is
                // no stiffener type, unlike in SetDialog_Robot.
                case BaseStiffTypesParams.StiffTypes.none:
                case BaseStiffTypesParams.StiffTypes.simple:
                    if (ThisData.BaseStiffTypes.pinnCompl == BaseStiffTypesParams.PinnCompls.welds)
                    {
                        // For a welded variant, the width box becomes a spacing and the h, w and t
                        // labels switch to their {r} names. tpIndexLabel keeps its current text.
                        if (TypeComboBoxImage.SelectedIndex > 6)
                        {
                            wsLabel.Text = REX.DSteelConnColumnB.Resources.Strings.Texts.WEDGE_Ctrl_Spacing;
                            hsIndexLabel.Text = "h{r} =";
                            wsIndexLabel.Text = "s{r} =";
                            tsIndexLabel.Text = "t{r} =";
                        }
                        else
                        {
                            wsLabel.Text = wsLabelText;
                            hsIndexLabel.Text = "h{s} =";
                            wsIndexLabel.Text = "w{s} =";
                            tsIndexLabel.Text = "t{s} =";
                            tpIndexLabel.Text = "t{hr} =";
                        }

                        // Length and both cuts still come from simpleStiff. Height, width,
                        // thickness and horizontal thickness come from pinnComplStiff, and
                        // pinnComplStiff.length is shown in the h box.
                        DFM.SetDataBase(lsEditBox, ThisData.Stiffeners.simpleStiff.length);
                        DFM.SetDataBase(hsEditBox, ThisData.Stiffeners.pinnComplStiff.length);
                        DFM.SetDataBase(wsEditBox, ThisData.Stiffeners.pinnComplStiff.width);
                        DFM.SetDataBase(tsEditBox, ThisData.Stiffeners.pinnComplStiff.thick);
                        DFM.SetDataBase(tpEditBox, ThisData.Stiffeners.pinnComplStiff.thickHoriz);
                        DFM.SetDataBase(d1EditBox, ThisData.Stiffeners.simpleStiff.cutHorizontal);
                        DFM.SetDataBase(d2EditBox, ThisData.Stiffeners.simpleStiff.cutVertical);
                    }
                    else
                    {
                        // Restores the designer width label and the default index names, in case
                        // an earlier welded selection changed them.
                        wsLabel.Text = wsLabelText;
                        hsIndexLabel.Text = "h{s} =";
                        wsIndexLabel.Text = "w{s} =";
                        tsIndexLabel.Text = "t{s} =";
                        tpIndexLabel.Text = "t{hr} =";

                        // Fills the same seven boxes as the welded branch, but height, width and
                        // thickness come from simpleStiff; tp still shows
                        // pinnComplStiff.thickHoriz.
                        DFM.SetDataBase(lsEditBox, ThisData.Stiffeners.simpleStiff.length);
                        DFM.SetDataBase(hsEditBox, ThisData.Stiffeners.simpleStiff.height);
                        DFM.SetDataBase(wsEditBox, ThisData.Stiffeners.simpleStiff.width);
                        DFM.SetDataBase(tsEditBox, ThisData.Stiffeners.simpleStiff.thick);
                        DFM.SetDataBase(d1EditBox, ThisData.Stiffeners.simpleStiff.cutHorizontal);
                        DFM.SetDataBase(d2EditBox, ThisData.Stiffeners.simpleStiff.cutVertical);
                        DFM.SetDataBase(tpEditBox, ThisData.Stiffeners.pinnComplStiff.thickHoriz);
                    }
                    break;
                case BaseStiffTypesParams.StiffTypes.trapezoid:
                    {
                        if (TypeComboBoxImage.SelectedIndex > 7)
                        {
                            wsLabel.Text = REX.DSteelConnColumnB.Resources.Strings.Texts.WEDGE_Ctrl_Spacing;
                            hsIndexLabel.Text = "h{r} =";
                            wsIndexLabel.Text = "s{r} =";
                            tsIndexLabel.Text = "t{r} =";
                        }
                        else
                        {
                            wsLabel.Text = wsLabelText;
                            hsIndexLabel.Text = "h{s} =";
                            wsIndexLabel.Text = "w{s} =";
                            tsIndexLabel.Text = "t{s} =";
                            tpIndexLabel.Text = "t{hr} =";
                        }

                        // Every dimension except tp comes from trapezoidStiff. tp shows
                        // pinnComplStiff.thickHoriz, as in the simple branches.
                        DFM.SetDataBase(lsEditBox, ThisData.Stiffeners.trapezoidStiff.length);
                        DFM.SetDataBase(hsEditBox, ThisData.Stiffeners.trapezoidStiff.height);
                        DFM.SetDataBase(wsEditBox, ThisData.Stiffeners.trapezoidStiff.width);
                        DFM.SetDataBase(tsEditBox, ThisData.Stiffeners.trapezoidStiff.thick);
                        DFM.SetDataBase(d1EditBox, ThisData.Stiffeners.trapezoidStiff.cutHorizontal);
                        DFM.SetDataBase(d2EditBox, ThisData.Stiffeners.trapezoidStiff.cutVertical);
                        DFM.SetDataBase(tpEditBox, ThisData.Stiffeners.pinnComplStiff.thickHoriz);
                    }
                    break;
                // Complex stiffeners load only length, height and thickness. The width, tp and cut
                // boxes keep what they showed before, and the index labels are not reset in this
                // branch.
                case BaseStiffTypesParams.StiffTypes.complex:
                    wsLabel.Text = wsLabelText;

                    DFM.SetDataBase(lsEditBox, ThisData.Stiffeners.complexStiff.length);
                    DFM.SetDataBase(hsEditBox, ThisData.Stiffeners.complexStiff.height);
                    DFM.SetDataBase(tsEditBox, ThisData.Stiffeners.complexStiff.thickStiff);
                    break;
            }
        }

		// Settings and methods necessary to set after the control is displayed - for specific Code
		protected override void SetDialog_CodeIndependent()
		{
			// Common setup fills the combo first; SetRevitDialog then uses its selected index to
			// choose the labels and the data sources.
			SetDialog_Common();

            SetRevitDialog();
		}

        /// <summary>
        /// Robot counterpart of SetRevitDialog. It decides from the design code, not from the combo
        /// index, whether the welded pinned dimensions are shown, and for none it loads nothing.
        /// </summary>
        protected override void SetDialog_Robot()
        {
            SetDialog_Common();

            switch (ThisData.BaseStiffTypes.stiffType)
            {
                // With no stiffener type, the boxes are not loaded at all on this path.
                case BaseStiffTypesParams.StiffTypes.none:
                    break;
                case BaseStiffTypesParams.StiffTypes.simple:
                    if (ThisData.BaseStiffTypes.pinnCompl == BaseStiffTypesParams.PinnCompls.welds)
                    {
                        // For CM66 and PL15e with welded completion, the pinnComplStiff values are
                        // shown and the break leaves the switch, skipping the simpleStiff loads
                        // below. Any other code continues to those loads.
                        if ((ThisData.Global.code == JointCodeNumber.CM66)
                            || (ThisData.Global.code == JointCodeNumber.PL15e))
                        {
                            wsLabel.Text = REX.DSteelConnColumnB.Resources.Strings.Texts.WEDGE_Ctrl_Spacing;
                            hsIndexLabel.Text = "h{r} =";
                            wsIndexLabel.Text = "s{r} =";
                            tsIndexLabel.Text = "t{r} =";

                            // The length, d1 and d2 boxes are not loaded on this path, and
                            // pinnComplStiff.length is shown in the h box.
                            DFM.SetDataBase(hsEditBox, ThisData.Stiffeners.pinnComplStiff.length);
                            DFM.SetDataBase(wsEditBox, ThisData.Stiffeners.pinnComplStiff.width);
                            DFM.SetDataBase(tsEditBox, ThisData.Stiffeners.pinnComplStiff.thick);
                            DFM.SetDataBase(tpEditBox, ThisData.Stiffeners.pinnComplStiff.thickHoriz);
                            break;
                        }
                    }
                    // Only wsLabel is restored here; SetDialog_Common reset the index label names
                    // just before.
                    wsLabel.Text = wsLabelText;

                    DFM.SetDataBase(lsEditBox, ThisData.Stiffeners.simpleStiff.length);
                    DFM.SetDataBase(hsEditBox, ThisData.Stiffeners.simpleStiff.height);
                    DFM.SetDataBase(wsEditBox, ThisData.Stiffeners.simpleStiff.width);
                    DFM.SetDataBase(tsEditBox, ThisData.Stiffeners.simpleStiff.thick);
                    DFM.SetDataBase(d1EditBox, ThisData.Stiffeners.simpleStiff.cutHorizontal);
                    DFM.SetDataBase(d2EditBox, ThisData.Stiffeners.simpleStiff.cutVertical);
                    break;
                case BaseStiffTypesParams.StiffTypes.trapezoid:
                    wsLabel.Text = wsLabelText;

                    DFM.SetDataBase(lsEditBox, ThisData.Stiffeners.trapezoidStiff.length);
                    DFM.SetDataBase(hsEditBox, ThisData.Stiffeners.trapezoidStiff.height);
                    DFM.SetDataBase(wsEditBox, ThisData.Stiffeners.trapezoidStiff.width);
                    DFM.SetDataBase(tsEditBox, ThisData.Stiffeners.trapezoidStiff.thick);
                    DFM.SetDataBase(d1EditBox, ThisData.Stiffeners.trapezoidStiff.cutHorizontal);
                    DFM.SetDataBase(d2EditBox, ThisData.Stiffeners.trapezoidStiff.cutVertical);
                    break;
                case BaseStiffTypesParams.StiffTypes.complex:
                    wsLabel.Text = wsLabelText;

                    // Complex loads only length, height and thickness, the same as on the
                    // code-independent path.
                    DFM.SetDataBase(lsEditBox, ThisData.Stiffeners.complexStiff.length);
                    DFM.SetDataBase(hsEditBox, ThisData.Stiffeners.complexStiff.height);
                    DFM.SetDataBase(tsEditBox, ThisData.Stiffeners.complexStiff.thickStiff);
                    break;
            }
        }

		// Settings handling and methods necessary to set after the control is displayed - for specific Code
		protected override void SetData_CodeIndependent()
		{
            // Reads every box before writing anything, so all the stiffener structures below
            // receive the same snapshot, whatever type is selected.
            double temp_ls = DFM.GetDataBase(lsEditBox);
            double temp_hs = DFM.GetDataBase(hsEditBox);
            double temp_d1 = DFM.GetDataBase(d1EditBox);
            double temp_d2 = DFM.GetDataBase(d2EditBox);
            double temp_ws = DFM.GetDataBase(wsEditBox);
            double temp_ts = DFM.GetDataBase(tsEditBox);
            double temp_tp = DFM.GetDataBase(tpEditBox);

            // simple
            ThisData.Stiffeners.simpleStiff.length = temp_ls;
            // The h value lands in four places: simpleStiff.height, pinnComplStiff.length,
            // trapezoidStiff.height and complexStiff.height. A later switch of stiffener type
            // therefore shows the same height.
            ThisData.Stiffeners.simpleStiff.height = temp_hs;
            ThisData.Stiffeners.simpleStiff.width = temp_ws;
			ThisData.Stiffeners.simpleStiff.cutHorizontal = temp_d1;
			ThisData.Stiffeners.simpleStiff.cutVertical = temp_d2;
			ThisData.Stiffeners.simpleStiff.thick = temp_ts;

            // pin
            ThisData.Stiffeners.pinnComplStiff.length = temp_hs;
            // The pinned structure stores h as its length, mirroring SetRevitDialog, which loads
            // pinnComplStiff.length into the h box.
            ThisData.Stiffeners.pinnComplStiff.width = temp_ws;
            ThisData.Stiffeners.pinnComplStiff.thick = temp_ts;
            ThisData.Stiffeners.pinnComplStiff.thickHoriz = temp_tp;

            // trapezoid
            ThisData.Stiffeners.trapezoidStiff.height = temp_hs;
            ThisData.Stiffeners.trapezoidStiff.length = temp_ls;
            ThisData.Stiffeners.trapezoidStiff.thick = temp_ts;
            ThisData.Stiffeners.trapezoidStiff.width = temp_ws;
            ThisData.Stiffeners.trapezoidStiff.cutHorizontal = temp_d1;
            ThisData.Stiffeners.trapezoidStiff.cutVertical = temp_d2;

            // complex
            ThisData.Stiffeners.complexStiff.height = temp_hs;
            // tp also fills complexStiff.thickPlateHor, a field that neither dialog method loads
            // back into a box.
            ThisData.Stiffeners.complexStiff.length = temp_ls;
            ThisData.Stiffeners.complexStiff.thickStiff = temp_ts;
            ThisData.Stiffeners.complexStiff.thickPlateHor = temp_tp;
		}

        /// <summary>
        /// Robot counterpart of SetData_CodeIndependent. It writes only the structure that matches
        /// the current stiffener type, using the same code test as SetDialog_Robot, so the boxes
        /// read here are the ones that method loaded.
        /// </summary>
        protected override void SetData_Robot()
        {
            switch (ThisData.BaseStiffTypes.stiffType)
            {
                // With no stiffener type, nothing is written.
                case BaseStiffTypesParams.StiffTypes.none:
                    break;
                case BaseStiffTypesParams.StiffTypes.simple:
                    if (ThisData.BaseStiffTypes.pinnCompl == BaseStiffTypesParams.PinnCompls.welds)
                    {
                        if ((ThisData.Global.code == JointCodeNumber.CM66)
                            || (ThisData.Global.code == JointCodeNumber.PL15e))
                        {
                            // On the welded CM66/PL15e path, four pinned values are stored and
                            // break skips the simpleStiff writes; ls, d1 and d2 are not read.
                            ThisData.Stiffeners.pinnComplStiff.length = DFM.GetDataBase(hsEditBox);
                            ThisData.Stiffeners.pinnComplStiff.width = DFM.GetDataBase(wsEditBox);
                            ThisData.Stiffeners.pinnComplStiff.thick = DFM.GetDataBase(tsEditBox);
                            ThisData.Stiffeners.pinnComplStiff.thickHoriz = DFM.GetDataBase(tpEditBox);
                            break;
                        }
                    }
                    // Reached for a simple stiffener with any other completion or code. These six
                    // fields match the six boxes that SetDialog_Robot loads for the same case.
                    ThisData.Stiffeners.simpleStiff.height = DFM.GetDataBase(hsEditBox);
                    ThisData.Stiffeners.simpleStiff.length = DFM.GetDataBase(lsEditBox);
                    ThisData.Stiffeners.simpleStiff.thick = DFM.GetDataBase(tsEditBox);
                    ThisData.Stiffeners.simpleStiff.width = DFM.GetDataBase(wsEditBox);
                    ThisData.Stiffeners.simpleStiff.cutHorizontal = DFM.GetDataBase(d1EditBox);
                    ThisData.Stiffeners.simpleStiff.cutVertical = DFM.GetDataBase(d2EditBox);
                    break;
                case BaseStiffTypesParams.StiffTypes.trapezoid:
                    ThisData.Stiffeners.trapezoidStiff.height = DFM.GetDataBase(hsEditBox);
                    ThisData.Stiffeners.trapezoidStiff.length = DFM.GetDataBase(lsEditBox);
                    ThisData.Stiffeners.trapezoidStiff.thick = DFM.GetDataBase(tsEditBox);
                    ThisData.Stiffeners.trapezoidStiff.width = DFM.GetDataBase(wsEditBox);
                    ThisData.Stiffeners.trapezoidStiff.cutHorizontal = DFM.GetDataBase(d1EditBox);
                    ThisData.Stiffeners.trapezoidStiff.cutVertical = DFM.GetDataBase(d2EditBox);
                    break;
                case BaseStiffTypesParams.StiffTypes.complex:
                    // Complex stores three values; width, tp and the cuts are not read for it.
                    ThisData.Stiffeners.complexStiff.height = DFM.GetDataBase(hsEditBox);
                    ThisData.Stiffeners.complexStiff.length = DFM.GetDataBase(lsEditBox);
                    ThisData.Stiffeners.complexStiff.thickStiff = DFM.GetDataBase(tsEditBox);
                    break;
            }
        }

        /// <summary>
        /// Code-independent handler for the string keys. args is ignored, and null is returned for
        /// every key, including keys with no case here such as querySetShapeParam.
        /// </summary>
        protected override Object Query_CodeIndependent(String query, params Object[] args)
        {
            switch (query)
			{
				case queryStiffTypeComboInitialize:
                    StiffTypeComboRevitInitialize();
				break;

				case queryShowProperControls:
					ShowProperRevitControls();
				break;

				case queryI_AdditionalComboRevitInitialize:
					I_AdditionalComboRevitInitialize();
				break;

				case queryO_AdditionalComboRevitInitialize:
					O_AdditionalComboRevitInitialize();
				break;

				case querySetProperPicture:
					SetRevitProperPicture();
                break;
			}
            return null;
        }
        /// <summary>
        /// Robot handler. It has no case for the two additional-combo keys, so on this path the
        /// combo lists are never extended after the item builders run.
        /// </summary>
        protected override Object Query_Robot(String query, params Object[] args)
        {
            switch (query)
            {
                case queryStiffTypeComboInitialize:
					StiffTypeComboRobotInitialize();
				break;

				case querySetShapeParam:
					// Asks the Robot factory to classify the column's shapeType.
					// StiffTypeComboRobotInitialize, the control rules and the picture methods
					// then switch on the stored result.
					ThisData.SectionShapeType.sectionShapeType = ThisMainExtension.RobotFactory.SectionShapeType(ThisData.Column.shapeType);
				break;

				case queryShowProperControls:
					ShowProperRobotControls();
				break;

				case querySetProperPicture:
					SetRobotProperPicture();
				break;
            }
			return null;
		}


		/// <summary>
		/// Sends the key to the active query override, which rebuilds the combo items and then
		/// picks an index from stored data.
		/// </summary>
		private void StiffTypeComboInitialize()
		{
			Query(queryStiffTypeComboInitialize);
		}	
		/// <summary>
		/// Rebuilds the items for the current section shape, then selects the index saved in
		/// ThisData, falling back to 0 when the stored value lies past the end of the new list. A
		/// change of SelectedIndex raises SelectedIndexChanged, which writes the choice back into
		/// ThisData and refreshes the picture and the controls.
		/// </summary>
		private void StiffTypeComboRevitInitialize()
		{
			// Shapes other than I, O and R leave the items as they were.
			switch (ThisData.SectionShapeType.sectionShapeType)
			{
				case SectionShapeTypeParams.SectionShapeType.I:
					I_ComboInitialize();
				break;	

				case SectionShapeTypeParams.SectionShapeType.O:
					O_ComboInitialize();
				break;	

				case SectionShapeTypeParams.SectionShapeType.R:
					R_ComboInitialize();

				break;	
			}
			// An empty list gets no selection, so an index of 0 is never assigned to a combo with
			// no items, which WinForms would reject.
			if (TypeComboBoxImage.Items.Count > 0)
			{
				switch (ThisData.BaseStiffTypes.stiffType)
				{
					// none selects nothing and keeps the current index.
					case BaseStiffTypesParams.StiffTypes.none:
						
					break;
					case BaseStiffTypesParams.StiffTypes.simple:
						switch (ThisData.BaseStiffTypes.pinnCompl)
						{
							case BaseStiffTypesParams.PinnCompls.none:
								// Example: a stored subType that casts to 9, against a list of 8
								// items, gives 9 >= 8, so index 0 is chosen; a stored 3 is used as
								// it is.
								if ((Int32)ThisData.Stiffeners.simpleStiff.subType >= TypeComboBoxImage.Items.Count)
									TypeComboBoxImage.SelectedIndex = 0;
								else TypeComboBoxImage.SelectedIndex = (Int32)ThisData.Stiffeners.simpleStiff.subType;
							break;
							case BaseStiffTypesParams.PinnCompls.welds:
								// The stored pinnComplStiffType is used directly as a list
								// position. It is the same value the change handler stored from
								// SelectedIndex.
								if ((Int32)ThisData.BaseStiffTypes.pinnComplStiffType >= TypeComboBoxImage.Items.Count)
									TypeComboBoxImage.SelectedIndex = 0;
								else TypeComboBoxImage.SelectedIndex = (Int32)ThisData.BaseStiffTypes.pinnComplStiffType;
							break;
							// Angles always select the first item.
							case BaseStiffTypesParams.PinnCompls.angles:
								TypeComboBoxImage.SelectedIndex = 0;
							break;
							default:
								TypeComboBoxImage.SelectedIndex = 0;
							break;
						}
					break;
					case BaseStiffTypesParams.StiffTypes.trapezoid:
						if ((Int32)ThisData.Stiffeners.trapezoidStiff.subType >= TypeComboBoxImage.Items.Count)
							TypeComboBoxImage.SelectedIndex = 0; 
						else TypeComboBoxImage.SelectedIndex = (Int32)ThisData.Stiffeners.trapezoidStiff.subType;
					break;
					case BaseStiffTypesParams.StiffTypes.complex:
                        {
                            // Complex has no subtype of its own here: fixed bases reuse
                            // simpleStiff.subType and all other bases reuse pinnComplStiffType.
                            // Example: fixed, subType 3, one item in the list; 1 > 3 fails, so
                            // index 0 is chosen.
                            Int32 index = ThisData.Global.columnBaseType == ColumnBaseType.FIXED
                                ? (Int32)ThisData.Stiffeners.simpleStiff.subType
                                : (Int32)ThisData.BaseStiffTypes.pinnComplStiffType;
                            TypeComboBoxImage.SelectedIndex = TypeComboBoxImage.Items.Count > index ? index : 0;
                        }
                    break;

				}
			}
		}

        /// <summary>
        /// Robot version of the combo setup. It uses the same item builders, but checks stored
        /// indices against Count - 1, maps a pinnComplStiffType of none to 0, and always selects 0
        /// for complex.
        /// </summary>
        private void StiffTypeComboRobotInitialize()
		{
			switch (ThisData.SectionShapeType.sectionShapeType)
			{
				case SectionShapeTypeParams.SectionShapeType.I:
					I_ComboInitialize();
				break;	

				case SectionShapeTypeParams.SectionShapeType.O:
					O_ComboInitialize();
				break;	

				case SectionShapeTypeParams.SectionShapeType.R:
					R_ComboInitialize();

				break;	
			}
			if (TypeComboBoxImage.Items.Count > 0)
			{
				switch (ThisData.BaseStiffTypes.stiffType)
				{
					case BaseStiffTypesParams.StiffTypes.none:
						
					break;
					case BaseStiffTypesParams.StiffTypes.simple:
						switch (ThisData.BaseStiffTypes.pinnCompl)
						{
							// Completion values other than none, welds and angles leave the index
							// unchanged.
							default:
								break;
							case BaseStiffTypesParams.PinnCompls.none:
								// Testing against Count - 1 gives the same bound as >= Count; with
								// 8 items, positions 0 to 7 are accepted.
								if ((Int32)ThisData.Stiffeners.simpleStiff.subType > TypeComboBoxImage.Items.Count-1)
									TypeComboBoxImage.SelectedIndex = 0;
								else TypeComboBoxImage.SelectedIndex = (Int32)ThisData.Stiffeners.simpleStiff.subType;
							break;
							case BaseStiffTypesParams.PinnCompls.welds:
								// A stored pinnComplStiffType other than none is used directly as
								// the index when it lies within the list built just above;
								// otherwise the first item is selected.
								if (ThisData.BaseStiffTypes.pinnComplStiffType == BaseStiffTypesParams.PinnComplStiffTypes.none
									|| (Int32)ThisData.BaseStiffTypes.pinnComplStiffType >= TypeComboBoxImage.Items.Count)
									TypeComboBoxImage.SelectedIndex = 0;
								else TypeComboBoxImage.SelectedIndex = (Int32)ThisData.BaseStiffTypes.pinnComplStiffType;
							break;
							case BaseStiffTypesParams.PinnCompls.angles:
								TypeComboBoxImage.SelectedIndex = 0;
							break;
						}
					break;
					case BaseStiffTypesParams.StiffTypes.trapezoid:
						// Applies the same bound as above to the trapezoid subtype.
						if ((Int32)ThisData.Stiffeners.trapezoidStiff.subType > TypeComboBoxImage.Items.Count - 1)
							TypeComboBoxImage.SelectedIndex = 0; else TypeComboBoxImage.SelectedIndex = (Int32)ThisData.Stiffeners.trapezoidStiff.subType; 
					break;
					case BaseStiffTypesParams.StiffTypes.complex:
                        // On this path complex always starts on the first item, whatever subtype
                        // is stored.
                        TypeComboBoxImage.SelectedIndex = 0;
                    break;

				}
			}
		}

		/// <summary>
		/// Passes the shape key on; only the Robot handler acts on it.
		/// </summary>
		private void SetShapeParam()
		{
			Query(querySetShapeParam);
		}
/// <summary>
/// Refreshes the unit names shown on this control through REXTools, casting ThisExtension to
/// Extension.
/// </summary>
public void SetLayout()
		{
			REXTools.UpdateUnitName((Extension)ThisExtension, this);
		}	
		/// <summary>
		/// Re-runs the profile-dependent steps in order: shape classification, then the combo
		/// rebuild with its selection, then the enabling of boxes. The order matters because each
		/// step reads what the previous one set.
		/// </summary>
		public void OnChangeProfile()
		{
            // Returns early when no data is attached, since every step below reads ThisData.
            if (ThisData == null) return;
			SetShapeParam();
			StiffTypeComboInitialize();
			ShowProperControls();
        }
		/// <summary>
		/// Sends the key to the active query override.
		/// </summary>
		public void ShowProperControls()
		{
			Query(queryShowProperControls);
		
		
		}
		/// <summary>
		/// Enables all seven boxes, reloads their values and labels through SetRevitDialog, then
		/// disables the boxes that do not apply to the section shape and the combo selection.
		/// Shapes other than I, O and R keep every box enabled.
		/// </summary>
		private void ShowProperRevitControls()
		{
			// Starts with everything enabled, so a box disabled by an earlier shape or selection
			// does not stay disabled.
			lsEditBox.Enabled = true;
			hsEditBox.Enabled = true; 
			wsEditBox.Enabled = true;
			tsEditBox.Enabled = true;
			tpEditBox.Enabled = true;
			d1EditBox.Enabled = true;
			d2EditBox.Enabled = true;

			// Values and labels are loaded before the shape rules, because SetRevitDialog also
			// sets labels from the selected index.
			SetRevitDialog();

			switch (ThisData.SectionShapeType.sectionShapeType)
			{
				case SectionShapeTypeParams.SectionShapeType.I:
					// The threshold follows the item counts: seven simple items (0 to 6) and eight
					// trapezoid items (0 to 7). An index past it is an appended welded item.
					int index;
					if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
						index = 6;
					else index = 7;
						
					// For a welded item, length and both cuts are disabled and tp stays enabled;
					// otherwise tp is disabled. Example: in the simple list, index 8 > 6, so ls,
					// d1 and d2 go off.
					if (TypeComboBoxImage.SelectedIndex > index)
					{
						lsEditBox.Enabled = d1EditBox.Enabled = d2EditBox.Enabled = false;
					}
					else tpEditBox.Enabled = false;

					// An upper plate also disables both cuts, whatever the selection.
					if (ThisData.BaseStiffTypes.isUpperPlate)
						d1EditBox.Enabled = d2EditBox.Enabled = false;
				break;	

				// O sections never use the width or tp boxes.
				case SectionShapeTypeParams.SectionShapeType.O:
					wsEditBox.Enabled = tpEditBox.Enabled = false;	
				break;	

				// R sections never use tp.
				case SectionShapeTypeParams.SectionShapeType.R:
					tpEditBox.Enabled = false;	
				break;	
			}
		}
		/// <summary>
		/// Robot rules for which boxes and labels are enabled, built from completion type, design
		/// code, section shape and stored subtype. Ldiag controls the length box and Rdiag the
		/// width box; each starts true and can be cleared by the rules below. Wherever a box's
		/// state is set, a disabled box gets OnDisableAction Remember and an enabled one gets
		/// Clear, and the action is assigned before Enabled changes.
		/// </summary>
		private void ShowProperRobotControls()
		{
			Boolean Ldiag = true;
			Boolean Rdiag = true;
			Boolean Ci_js_stiffs = false;
			// Ci_js_stiffs is true only for welded completion with no pinned stiffener type. In
			// that case ls, ws, ts and tp are all disabled, and so are d1 and d2 under the PN90
			// codes.
			if ( (ThisData.BaseStiffTypes.pinnCompl == BaseStiffTypesParams.PinnCompls.welds) && (ThisData.BaseStiffTypes.pinnComplStiffType == BaseStiffTypesParams.PinnComplStiffTypes.none) )
				Ci_js_stiffs = true;

			Boolean welded = false;
			// Welded completion always turns off the length box through Ldiag and leaves hs
			// untouched.
			if (ThisData.BaseStiffTypes.pinnCompl == BaseStiffTypesParams.PinnCompls.welds)
			{
				welded = true;
				Ldiag = false;
			}
			else
			{
				// In this branch Ci_js_stiffs is always false, because it requires welded
				// completion, so hs ends enabled with Clear.
				hsLabel.Enabled = hsIndexLabel.Enabled = !Ci_js_stiffs;
				hsEditBox.OnDisableAction = Ci_js_stiffs ? EOnDisable.Remember : EOnDisable.Clear;
				hsEditBox.Enabled = !Ci_js_stiffs;
			}

			tsLabel.Enabled = !Ci_js_stiffs;
			tsIndexLabel.Enabled = !Ci_js_stiffs;
			tsEditBox.OnDisableAction = Ci_js_stiffs ? EOnDisable.Remember : EOnDisable.Clear;
            tsEditBox.Enabled = !Ci_js_stiffs;

			// tp is enabled only for welded completion with a pinned stiffener type selected.
			tpLabel.Enabled = welded && !Ci_js_stiffs;
			tpIndexLabel.Enabled = welded && !Ci_js_stiffs;
			tpEditBox.OnDisableAction = welded && !Ci_js_stiffs ? EOnDisable.Clear : EOnDisable.Remember;
			tpEditBox.Enabled = welded && !Ci_js_stiffs;


            // CM66 and PL15e never use the cuts. Codes outside this pair and the PN90 group leave
            // d1 and d2 as they were.
            if (ThisData.Global.code == JointCodeNumber.CM66 || ThisData.Global.code == JointCodeNumber.PL15e)
            {
                d1Label.Enabled = d2Label.Enabled = false;
                d1IndexLabel.Enabled = d2IndexLabel.Enabled = false;
                d1EditBox.OnDisableAction = d2EditBox.OnDisableAction = EOnDisable.Remember;
                d1EditBox.Enabled = d2EditBox.Enabled = false;
            }
            else if (ThisData.Global.code == JointCodeNumber.PN90 || ThisData.Global.code == JointCodeNumber.PN90p || ThisData.Global.code == JointCodeNumber.PN90n || ThisData.Global.code == JointCodeNumber.PN90np || ThisData.Global.code == JointCodeNumber.PN90pp)
            {
                // Under the PN90 codes, the horizontal cut is off for welded completion or an
                // upper plate. The vertical cut below is off for welded completion or when
                // Ci_js_stiffs is set.
                if (welded || ThisData.BaseStiffTypes.isUpperPlate)
                {
                    d1Label.Enabled = false;
                    d1IndexLabel.Enabled = false;
                    d1EditBox.OnDisableAction = EOnDisable.Remember;
                    d1EditBox.Enabled = false;
                }
                else
                {
                    d1Label.Enabled = !Ci_js_stiffs;
                    d1IndexLabel.Enabled = !Ci_js_stiffs;
                    d1EditBox.OnDisableAction = Ci_js_stiffs ? EOnDisable.Remember : EOnDisable.Clear;
                    d1EditBox.Enabled = !Ci_js_stiffs;
                }

                d2Label.Enabled = !welded && !Ci_js_stiffs;
                d2IndexLabel.Enabled = !welded && !Ci_js_stiffs;
                d2EditBox.OnDisableAction = welded || Ci_js_stiffs ? EOnDisable.Remember : EOnDisable.Clear;
                d2EditBox.Enabled = !welded && !Ci_js_stiffs;
            }

			// The shape rules for the two flags apply only when there is no pinned completion;
			// welded or angle completion keeps the flags set above.
			if (ThisData.BaseStiffTypes.pinnCompl == BaseStiffTypesParams.PinnCompls.none)
			{
				switch (ThisData.SectionShapeType.sectionShapeType)
				{
					// O section: Rdiag is cleared for CM66 or PL15e, or when a simple or trapezoid
					// stiffener has a simpleStiff.subType other than jfst_1. The test reads
					// simpleStiff.subType for both stiffener types.
					case SectionShapeTypeParams.SectionShapeType.O:
                        if (ThisData.Global.code == JointCodeNumber.CM66 || ThisData.Global.code == JointCodeNumber.PL15e
							||
							(ThisData.Stiffeners.simpleStiff.subType != StiffParams.SubTypes.jfst_1
							&&
							(ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple
							|| ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid)
							)
							)
						{
							Rdiag = false;
                        }
						break;	

					// R section with a simple stiffener: CM66 and PL15e clear Rdiag. Otherwise
					// jfst_2 and jfst_5 clear Ldiag and every other subtype clears Rdiag, so
					// exactly one of the two boxes is off.
					case SectionShapeTypeParams.SectionShapeType.R:
						switch (ThisData.BaseStiffTypes.stiffType)
						{
							case BaseStiffTypesParams.StiffTypes.simple:
                                if (ThisData.Global.code == JointCodeNumber.CM66 || ThisData.Global.code == JointCodeNumber.PL15e)
									Rdiag = false;
								else if (ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.jfst_2
								||	ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.jfst_5)
										Ldiag = false;
								else Rdiag = false;
							break;
							case BaseStiffTypesParams.StiffTypes.trapezoid:
                                // R section with a trapezoid stiffener: under CM66 and PL15e only
                                // jfst_0 clears Rdiag; under other codes every subtype except
                                // jfst_1 clears it.
                                if (ThisData.Global.code == JointCodeNumber.CM66 || ThisData.Global.code == JointCodeNumber.PL15e)
								{
									if (ThisData.Stiffeners.trapezoidStiff.subType == StiffParams.SubTypes.jfst_0)
										Rdiag = false;
								}
								else
								{
									if (ThisData.Stiffeners.trapezoidStiff.subType != StiffParams.SubTypes.jfst_1)
										Rdiag = false;
								}
							break;
						}
					break;	

					case SectionShapeTypeParams.SectionShapeType.I:
						switch (ThisData.BaseStiffTypes.stiffType)
						{
							case BaseStiffTypesParams.StiffTypes.simple:
								{
									if (ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.jfst_0)
										Rdiag = false;	
									if (ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.jfst_1
											|| ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.jfst_2
											|| ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.jfst_5
										)
						
									{
		 								Ldiag = false;
									}
								}
							break;
							case BaseStiffTypesParams.StiffTypes.trapezoid:
                                if (ThisData.Stiffeners.trapezoidStiff.subType == StiffParams.SubTypes.jfst_0
                                    || ThisData.Stiffeners.trapezoidStiff.subType == StiffParams.SubTypes.jfst_1)
									
								{
									Rdiag = false;
								}
							break;

						}
					break;
				}
			}
			// The flags are applied last, so the length and width boxes reflect both the
			// completion rule and the shape rule.
			lsLabel.Enabled = !Ci_js_stiffs && Ldiag;
			lsIndexLabel.Enabled = !Ci_js_stiffs && Ldiag;
            lsEditBox.OnDisableAction = Ci_js_stiffs || !Ldiag ? EOnDisable.Remember : EOnDisable.Clear;
            lsEditBox.Enabled = !Ci_js_stiffs && Ldiag;
			wsLabel.Enabled = !Ci_js_stiffs && Rdiag;
			wsIndexLabel.Enabled = !Ci_js_stiffs && Rdiag;
            wsEditBox.OnDisableAction = Ci_js_stiffs || !Rdiag ? EOnDisable.Remember : EOnDisable.Clear;
            wsEditBox.Enabled = !Ci_js_stiffs && Rdiag;
		}


		/// <summary>
		/// Writes the new combo position back into ThisData according to stiffener type and
		/// completion, then refreshes the picture and the enabled boxes and asks the anchorage
		/// control to refresh. For welded pinned bases it also notifies the welds control. It runs
		/// for user choices and also when the combo setup assigns SelectedIndex.
		/// </summary>
		private void TypeComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
		{
			// sender is this combo; the simple and trapezoid branches read the index through it.
			ComboBoxImage combo = sender as ComboBoxImage;

			switch (ThisData.BaseStiffTypes.stiffType)
			{
				case BaseStiffTypesParams.StiffTypes.none:
					// With no stiffener type, any pinned type is cleared to none.
					ThisData.BaseStiffTypes.pinnComplStiffType = BaseStiffTypesParams.PinnComplStiffTypes.none;
				break;

				case BaseStiffTypesParams.StiffTypes.simple:
					switch (ThisData.BaseStiffTypes.pinnCompl)
					{
						case BaseStiffTypesParams.PinnCompls.none:
							// The position is stored directly as the subtype, so item i stands for
							// subtype value i; the pinned type is cleared.
							ThisData.Stiffeners.simpleStiff.subType = (StiffParams.SubTypes)combo.SelectedIndex;
							ThisData.BaseStiffTypes.pinnComplStiffType = BaseStiffTypesParams.PinnComplStiffTypes.none;
						break;
						case BaseStiffTypesParams.PinnCompls.welds:
							// With welds, the position, including that of an appended welded item,
							// is stored directly as PinnComplStiffTypes; SetRevitPinPicture and
							// SetPinProperPictureCM66 read it back.
							ThisData.BaseStiffTypes.pinnComplStiffType = (BaseStiffTypesParams.PinnComplStiffTypes)TypeComboBoxImage.SelectedIndex;
						break;
						case BaseStiffTypesParams.PinnCompls.angles:
							ThisData.BaseStiffTypes.pinnComplStiffType = BaseStiffTypesParams.PinnComplStiffTypes.none;
						break;

					}
				break;

				case BaseStiffTypesParams.StiffTypes.trapezoid:
					// The trapezoid position becomes the trapezoid subtype. Complex stores
					// nothing.
					ThisData.Stiffeners.trapezoidStiff.subType = (StiffParams.SubTypes)combo.SelectedIndex;
				break;
				case BaseStiffTypesParams.StiffTypes.complex:
                break;
				
			}
			// The picture comes first, then the box states, both derived from the data just
			// written.
			SetProperPicture();
			ShowProperControls();

			ThisMainExtension.CtrlAnchorage.RefreshControls();

            JointCodeNumber jtp = JointCodeNumber.CM66;
            // In Robot context the welds control is notified only for a pinned Robot joint with
            // welded completion under CM66 or PL15e. Otherwise any code qualifies, as long as the
            // base is pinned with welded completion.
            if (IsRobotContext)
            {
                Boolean IPinned = ThisMainExtension.RobotFactory.JointType == RobotColumnBFactory.ColumnBTypes.Pinned;
                jtp = ThisData.Global.code;
                if (IPinned && BaseStiffTypesParams.PinnCompls.welds == ThisData.BaseStiffTypes.pinnCompl && ((int)JointCodeNumber.CM66 == (int)jtp || (int)JointCodeNumber.PL15e == (int)jtp))
                {
                    ThisMainExtension.CtrlWelds.OnStiffTypeChanged();
                }
            }
            else
            {
                Boolean IPinned = ThisData.Global.columnBaseType == ColumnBaseType.PINNED;
                jtp = ThisData.Global.code;
                if (IPinned && BaseStiffTypesParams.PinnCompls.welds == ThisData.BaseStiffTypes.pinnCompl)
                {
                    ThisMainExtension.CtrlWelds.OnStiffTypeChanged();
                }
            }
        }

		/// <summary>
		/// Builds the I-section item list. Four mutually exclusive blocks, chosen by upper plate
		/// and by simple or trapezoid, clear and refill it; complex and none leave the previous
		/// items. CM66 and PL15e then discard that list and rebuild it from base fixity, and
		/// finally the additional query may append welded items.
		/// </summary>
		private void I_ComboInitialize()
		{
			// Each block clears the image list and the combo items together, so item i always
			// refers to image i.
			if (ThisData.BaseStiffTypes.isUpperPlate && ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
			{
				StiffTypeImageList.Images.Clear();
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Simple_Top_1);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Simple_Top_2);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Simple_Top_3);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Simple_Top_4);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Simple_Top_5);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Simple_Top_6);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Simple_Top_7);

				TypeComboBoxImage.ImageList = StiffTypeImageList;

				// Items carry only an image index; the loop creates one item per image, numbered 0
				// to Count - 1.
				TypeComboBoxImage.Items.Clear();
				for(int i = 0; i < StiffTypeImageList.Images.Count; i++) 
					TypeComboBoxImage.Items.Add(new ImageComboItem(i));
			}
			// Eight items here, against seven for simple; the thresholds 6 and 7 in SetRevitDialog
			// and ShowProperRevitControls follow these counts.
			if (ThisData.BaseStiffTypes.isUpperPlate && ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid)
			{
				StiffTypeImageList.Images.Clear();
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Trapezoid_Top_1);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Trapezoid_Top_2);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Trapezoid_Top_3);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Trapezoid_Top_4);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Trapezoid_Top_5);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Trapezoid_Top_6);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Trapezoid_Top_7);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Trapezoid_Top_8);

				TypeComboBoxImage.ImageList = StiffTypeImageList;

				TypeComboBoxImage.Items.Clear();
				for(int i = 0; i < StiffTypeImageList.Images.Count; i++) 
					TypeComboBoxImage.Items.Add(new ImageComboItem(i));
			}
			// Without the upper plate the counts stay the same: seven simple items.
			if (!ThisData.BaseStiffTypes.isUpperPlate && ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
			{
				StiffTypeImageList.Images.Clear();
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Simple_1);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Simple_2);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Simple_3);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Simple_4);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Simple_5);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Simple_6);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Simple_7);
				
				TypeComboBoxImage.ImageList = StiffTypeImageList;

				TypeComboBoxImage.Items.Clear();
				for(int i = 0; i < StiffTypeImageList.Images.Count; i++) 
					TypeComboBoxImage.Items.Add(new ImageComboItem(i));
			}
			// Eight trapezoid items.
			if (!ThisData.BaseStiffTypes.isUpperPlate && ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid)
			{
				StiffTypeImageList.Images.Clear();
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Trapezoid_1);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Trapezoid_2);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Trapezoid_3);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Trapezoid_4);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Trapezoid_5);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Trapezoid_6);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Trapezoid_7);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Trapezoid_8);

				TypeComboBoxImage.ImageList = StiffTypeImageList;

				TypeComboBoxImage.Items.Clear();
				for(int i = 0; i < StiffTypeImageList.Images.Count; i++) 
					TypeComboBoxImage.Items.Add(new ImageComboItem(i));
			}
                JointCodeNumber code = ThisData.Global.code;
			// These two codes replace whatever was built above, because the image list is cleared
			// again.
			if ( ((Int32)JointCodeNumber.CM66 == (int)code || (Int32)JointCodeNumber.PL15e == (int)code) )
			{
				StiffTypeImageList.Images.Clear();
				// In Robot context, fixity comes from the Robot factory's joint type; otherwise it
				// comes from columnBaseType. Both flags can be false, which leaves the list empty.
				Boolean FIX = ThisMainExtension.IsRobotContext ? ((Extension)ThisExtension).RobotFactory.JointType == RobotColumnBFactory.ColumnBTypes.Fixed : ThisData.Global.columnBaseType == ColumnBaseType.FIXED;
                Boolean PIN = ThisMainExtension.IsRobotContext ? ((Extension)ThisExtension).RobotFactory.JointType == RobotColumnBFactory.ColumnBTypes.Pinned : ThisData.Global.columnBaseType == ColumnBaseType.PINNED;
                // A fixed base gets one simple item, four trapezoid items (images 1, 2, 4 and 6)
                // or one complex item; none gives an empty list.
                if (FIX)
				{
					switch (ThisData.BaseStiffTypes.stiffType)
					{
						case BaseStiffTypesParams.StiffTypes.simple:
							StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Simple_1);
						break;

						case BaseStiffTypesParams.StiffTypes.trapezoid:
							StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Trapezoid_1);
							StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Trapezoid_2);
							StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Trapezoid_4);
							StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Trapezoid_6);
						break;

						case BaseStiffTypesParams.StiffTypes.complex:
							StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Bracket_1);
						break;
					}
				}

				else if (PIN && ThisData.BaseStiffTypes.pinnCompl == BaseStiffTypesParams.PinnCompls.welds)
				{					
					// A pinned base with welded completion gets six welded items; a pinned base
					// without welds gets none.
					StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Welded_1);
					StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Welded_2);
                    StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Welded_3);
                    StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Welded_4);
                    StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Welded_5);
                    StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Welded_6);
				}
				// Combo items are rebuilt from the final image count, which may be zero, in which
				// case neither combo initializer selects anything.
				TypeComboBoxImage.ImageList = StiffTypeImageList;

				TypeComboBoxImage.Items.Clear();
				for(int i = 0; i < StiffTypeImageList.Images.Count; i++) 
					TypeComboBoxImage.Items.Add(new ImageComboItem(i));
			}

			// Only Query_CodeIndependent handles this key, so in Robot context the list ends here.
			Query(queryI_AdditionalComboRevitInitialize);				
		}
		/// <summary>
		/// Appends six welded items after the current ones, for a pinned base with welded
		/// completion and simple stiffeners under codes other than CM66 and PL15e.
		/// </summary>
		private void I_AdditionalComboRevitInitialize()
		{
			// The appended items follow whatever the list already holds. CM66/PL15e already get
			// their welded items from the block above, so nothing is appended for them.
			if (ThisData.Global.columnBaseType == ColumnBaseType.PINNED && ThisData.BaseStiffTypes.pinnCompl == BaseStiffTypesParams.PinnCompls.welds && ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple
				&& ThisData.Global.code != JointCodeNumber.CM66 && ThisData.Global.code != JointCodeNumber.PL15e)
			{
				// Records the first new position. With seven simple items already present, the
				// welded items take positions 7 to 12, which is why SetRevitDialog treats indices
				// above 6 as welded.
				Int32 i = StiffTypeImageList.Images.Count;

				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Welded_1);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Welded_2);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Welded_3);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Welded_4);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Welded_5);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfI_Welded_6);

				TypeComboBoxImage.ImageList = StiffTypeImageList;

				// Adds combo items only for the new images, leaving the existing items at their
				// positions.
				for(; i < StiffTypeImageList.Images.Count; i++) 
					TypeComboBoxImage.Items.Add(new ImageComboItem(i));
			}
		}
		
	
		/// <summary>
		/// Builds the O-section list. Fixed bases and the PN90 codes get four items, or three with
		/// an upper plate. When the base is not fixed, CM66 and PL15e get four items ending with
		/// Combo_Wedge_No, and other cases leave the list as it was before the append step. The
		/// fixity test reads columnBaseType in both contexts.
		/// </summary>
		private void O_ComboInitialize()
		{
			if (ThisData.Global.columnBaseType == ColumnBaseType.FIXED 
                || ThisData.Global.code == JointCodeNumber.PN90 
                || ThisData.Global.code == JointCodeNumber.PN90n
                || ThisData.Global.code == JointCodeNumber.PN90p
                || ThisData.Global.code == JointCodeNumber.PN90np
                || ThisData.Global.code == JointCodeNumber.PN90pp)
			{
				if (!ThisData.BaseStiffTypes.isUpperPlate)
				{
					StiffTypeImageList.Images.Clear();
					StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfO_1);
					StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfO_2);
					StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfO_3);
					StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfO_4);
				
					TypeComboBoxImage.ImageList = StiffTypeImageList;

					TypeComboBoxImage.Items.Clear();
					for(int i = 0; i < StiffTypeImageList.Images.Count; i++) 
						TypeComboBoxImage.Items.Add(new ImageComboItem(i));
				}
				if (ThisData.BaseStiffTypes.isUpperPlate)
				{
					StiffTypeImageList.Images.Clear();
					StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfO_Top_1);
					StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfO_Top_2);
					StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfO_Top_3);
				
					TypeComboBoxImage.ImageList = StiffTypeImageList;

					TypeComboBoxImage.Items.Clear();
					for(int i = 0; i < StiffTypeImageList.Images.Count; i++) 
						TypeComboBoxImage.Items.Add(new ImageComboItem(i));
				}
			}
			else if ((Int32)JointCodeNumber.CM66 == (int)ThisData.Global.code || (Int32)JointCodeNumber.PL15e == (int)ThisData.Global.code)
			{
				StiffTypeImageList.Images.Clear();
				{
					StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfO_5);
					StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfO_6);
					StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfO_7);
					StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Wedge_No);
				}
				
				TypeComboBoxImage.ImageList = StiffTypeImageList;

				TypeComboBoxImage.Items.Clear();
				for(int i = 0; i < StiffTypeImageList.Images.Count; i++) 
					TypeComboBoxImage.Items.Add(new ImageComboItem(i));
			}

			// On the code-independent path, a pinned base then gets three more items.
			Query(queryO_AdditionalComboRevitInitialize);				
		}
		/// <summary>
		/// Appends three O items after whatever the list holds when the base is pinned. Under CM66
		/// or PL15e that gives seven items, the fourth being Combo_Wedge_No.
		/// </summary>
		private void O_AdditionalComboRevitInitialize()
		{
			if (ThisData.Global.columnBaseType == ColumnBaseType.PINNED)
			{
				// Start position of the appended items, so that the existing items keep their
				// positions.
				Int32 i = StiffTypeImageList.Images.Count;
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfO_5);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfO_6);
				StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfO_7);

				TypeComboBoxImage.ImageList = StiffTypeImageList;

				for(; i < StiffTypeImageList.Images.Count; i++) 
					TypeComboBoxImage.Items.Add(new ImageComboItem(i));
			}
		}
		/// <summary>
		/// Builds the R-section list with the same code and fixity split as O_ComboInitialize but
		/// with no append step. Without an upper plate, simple and trapezoid get two items each; an
		/// upper plate gives four; CM66 and PL15e on a base that is not fixed get two items ending
		/// with Combo_Wedge_No.
		/// </summary>
		private void R_ComboInitialize()
		{
			if (ThisData.Global.columnBaseType == ColumnBaseType.FIXED 
                || ThisData.Global.code == JointCodeNumber.PN90 
                || ThisData.Global.code == JointCodeNumber.PN90n 
                || ThisData.Global.code == JointCodeNumber.PN90p
                || ThisData.Global.code == JointCodeNumber.PN90np
                || ThisData.Global.code == JointCodeNumber.PN90pp)
			{
				if (!ThisData.BaseStiffTypes.isUpperPlate)
				{
					StiffTypeImageList.Images.Clear();
					// Complex or none gives an empty list here.
					switch (ThisData.BaseStiffTypes.stiffType)
					{
						case BaseStiffTypesParams.StiffTypes.simple:
							StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfR_1);
							StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfR_4);
						break;

						case BaseStiffTypesParams.StiffTypes.trapezoid:
							StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfR_2);
							StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfR_3);
						break;
					}

					TypeComboBoxImage.ImageList = StiffTypeImageList;

					TypeComboBoxImage.Items.Clear();
					for(int i = 0; i < StiffTypeImageList.Images.Count; i++) 
						TypeComboBoxImage.Items.Add(new ImageComboItem(i));
				}
				if (ThisData.BaseStiffTypes.isUpperPlate)
				{
					StiffTypeImageList.Images.Clear();
					StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfR_Top_1);
					StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfR_Top_2);
					StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfR_Top_3);
					StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfR_Top_4);

					TypeComboBoxImage.ImageList = StiffTypeImageList;

					TypeComboBoxImage.Items.Clear();
					for(int i = 0; i < StiffTypeImageList.Images.Count; i++) 
						TypeComboBoxImage.Items.Add(new ImageComboItem(i));
				}
			}
			else if ((Int32)JointCodeNumber.CM66 == (int)ThisData.Global.code || (Int32)JointCodeNumber.PL15e == (int)ThisData.Global.code)
			{
				StiffTypeImageList.Images.Clear();
				{
					StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Stiff_ProfR_5);
					StiffTypeImageList.Images.Add(global::REX.DSteelConnColumnB.Properties.Resources.Combo_Wedge_No);
				}
				
				TypeComboBoxImage.ImageList = StiffTypeImageList;

				TypeComboBoxImage.Items.Clear();
				for(int i = 0; i < StiffTypeImageList.Images.Count; i++) 
					TypeComboBoxImage.Items.Add(new ImageComboItem(i));
			}
		}
		/// <summary>
		/// Sends the picture key to the active query override.
		/// </summary>
		private void SetProperPicture()
		{
			Query(querySetProperPicture);
		}
		/// <summary>
		/// Chooses by base fixity; any base that is not fixed takes the pinned pictures.
		/// </summary>
		private void SetRevitProperPicture()
		{
			if (ThisData.Global.columnBaseType == ColumnBaseType.FIXED) SetRevitFixPicture();
			else SetRevitPinPicture();
		}
		private void SetRevitPinPicture()
		{
			Int32 index = 0;

			switch (ThisData.SectionShapeType.sectionShapeType)
			{
				case SectionShapeTypeParams.SectionShapeType.I:
					// The value compared is the position the change handler stored from the combo,
					// cast to int; values not listed fall to the default.
					index = (Int32)ThisData.BaseStiffTypes.pinnComplStiffType;
					switch(index)
					{
						case (Int32)BaseStiffTypesParams.PinnComplStiffTypes.none:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_I_simple_1;
						break;
						case (Int32)BaseStiffTypesParams.PinnComplStiffTypes.LRdiagCM66:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_CM66_LRdiag;
						break;
						case (Int32)BaseStiffTypesParams.PinnComplStiffTypes.LRdiag:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_I_simple_2;
						break;
						case (Int32)BaseStiffTypesParams.PinnComplStiffTypes.LdiagCM66:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_CM66_Ldiag;
						break;
						case (Int32)BaseStiffTypesParams.PinnComplStiffTypes.Ldiag:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_I_simple_1;
						break;
						case (Int32)BaseStiffTypesParams.PinnComplStiffTypes.RdiagCM66:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_CM66_Rdiag;
						break;
						case (Int32)BaseStiffTypesParams.PinnComplStiffTypes.Rdiag:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_I_simple_3;
						break;
						case (Int32)BaseStiffTypesParams.PinnComplStiffTypes.LRICM66:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_CM66_LRi;
						break;
						case (Int32)BaseStiffTypesParams.PinnComplStiffTypes.LRI:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_I_simple_1;
						break;
						case (Int32)BaseStiffTypesParams.PinnComplStiffTypes.RICM66:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_CM66_Ri;
						break;
						case (Int32)BaseStiffTypesParams.PinnComplStiffTypes.RI:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_I_simple_2;
						break;
						case (Int32)BaseStiffTypesParams.PinnComplStiffTypes.LICM66:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_CM66_Li;
						break;
						case (Int32)BaseStiffTypesParams.PinnComplStiffTypes.LI:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_I_simple_3;
						break;
						case (Int32)BaseStiffTypesParams.PinnComplStiffTypes.noneCM66:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_CM66_none;
						break;
						default:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_I_simple_1;
						break;
					}
				break;	
				case SectionShapeTypeParams.SectionShapeType.O:
					// O pinned pictures follow simpleStiff.subType, and subtypes not listed show
					// BMP_Stiff_O_1.
					index = (Int32)ThisData.Stiffeners.simpleStiff.subType;
					switch (index)
					{
						case (Int32)StiffParams.SubTypes.jfst_0:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_O_1;
							break;
						case (Int32)StiffParams.SubTypes.jfst_1:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_O_3;
							break;
						case (Int32)StiffParams.SubTypes.jfst_2:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_O_2;
							break;
						case (Int32)StiffParams.SubTypes.jfst_3:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_O_4;
							break;
						default:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_O_1;
						break;
					}
				break;	
			}
		
		}
		/// <summary>
		/// Fixed pictures, chosen from shape, stiffener type, upper plate and subtype.
		/// </summary>
		private void SetRevitFixPicture()
		{
			switch(ThisData.SectionShapeType.sectionShapeType)
			{
				case SectionShapeTypeParams.SectionShapeType.I:
					// An upper plate overrides the subtype and shows the plate picture.
					if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid)
					{
						if (ThisData.BaseStiffTypes.isUpperPlate)
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_I_trapezoid_plate;
						else
						{
							// Example: jfst_5 selects BMP_Stiff_I_trapezoid_2 and jfst_6 selects
							// BMP_Stiff_I_trapezoid_1.
							switch (ThisData.Stiffeners.trapezoidStiff.subType)
							{
								case StiffParams.SubTypes.jfst_0:
								case StiffParams.SubTypes.jfst_2:
								case StiffParams.SubTypes.jfst_3:
								case StiffParams.SubTypes.jfst_6:
									pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_I_trapezoid_1;
								break;			
								case StiffParams.SubTypes.jfst_1:
								case StiffParams.SubTypes.jfst_4:
								case StiffParams.SubTypes.jfst_5:
								case StiffParams.SubTypes.jfst_7:
									pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_I_trapezoid_2;
								break;			

								default:
									pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_I_trapezoid_1;
								break;
							}
						
						}
					}
					else if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
					{
						if (ThisData.BaseStiffTypes.isUpperPlate)
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_I_simple_plate;
						else
						{
							// Simple subtypes fall into three picture groups; for example, jfst_4
							// shows simple_1 and jfst_5 shows simple_2.
							switch (ThisData.Stiffeners.simpleStiff.subType)
							{
								case StiffParams.SubTypes.jfst_0:
								case StiffParams.SubTypes.jfst_2:
								case StiffParams.SubTypes.jfst_4:
									pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_I_simple_1;
								break;			
								case StiffParams.SubTypes.jfst_1:
								case StiffParams.SubTypes.jfst_5:
									pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_I_simple_2;
								break;			
								case StiffParams.SubTypes.jfst_3:
								case StiffParams.SubTypes.jfst_6:
									pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_I_simple_3;
								break;			
								default:
									pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_I_simple_1;
								break;
							}
						}
					}
				break;	
				// O sections ignore the stiffener type and follow simpleStiff.subType.
				case SectionShapeTypeParams.SectionShapeType.O:
					switch (ThisData.Stiffeners.simpleStiff.subType)
					{
						case StiffParams.SubTypes.jfst_0:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_O_1;
						break;			
						case StiffParams.SubTypes.jfst_1:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_O_3;
						break;			
						case StiffParams.SubTypes.jfst_2:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_O_2;
						break;			
						case StiffParams.SubTypes.jfst_3:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_O_4;
						break;			
						default:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_O_1;
						break;
					}
					break;	
				case SectionShapeTypeParams.SectionShapeType.R:
					// R section with a simple stiffener changes the picture only for jfst_0,
					// jfst_1 and jfst_2. Any other stiffener type, including none and complex,
					// shows BMP_Stiff_R_1.
					if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
					{
						if ((Int32)ThisData.Stiffeners.simpleStiff.subType == (Int32)StiffParams.SubTypes.jfst_0 || ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.jfst_1
									|| ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.jfst_2)
								pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_R_2;
					}
					else 
						pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_R_1;	
				break;	
			}
		}
		/// <summary>
		/// Robot picture dispatch. Fixed or pinned Robot joints under the PN90 codes use
		/// SetProperPicturePN90; fixed CM66/PL15e joints use SetFixProperPictureCM66 and pinned
		/// ones use SetPinProperPictureCM66. Other codes or joint types leave the picture as it is.
		/// </summary>
		private void SetRobotProperPicture()
		{
            Boolean IFixed = RobotColumnBFactory.ColumnBTypes.Fixed == ((Extension)ThisExtension).RobotFactory.JointType;
            Boolean IPinned = ((Extension)ThisExtension).RobotFactory.JointType == RobotColumnBFactory.ColumnBTypes.Pinned;
			if (IFixed)
            {
                if ((int)JointCodeNumber.PN90 == (Int32)ThisData.Global.code || (int)JointCodeNumber.PN90p == (Int32)ThisData.Global.code || (int)JointCodeNumber.PN90n == (Int32)ThisData.Global.code|| (int)JointCodeNumber.PN90np == (Int32)ThisData.Global.code|| (int)JointCodeNumber.PN90pp == (Int32)ThisData.Global.code)
                {
                    SetProperPicturePN90();
                    return;
                }
                else if ((int)JointCodeNumber.PL15e == (Int32)ThisData.Global.code || (int)JointCodeNumber.CM66 == (Int32)ThisData.Global.code)
                {
                    SetFixProperPictureCM66();
                    return;
                }
            }
			else if (IPinned)
            {
                if ((int)JointCodeNumber.PN90 == (Int32)ThisData.Global.code || (int)JointCodeNumber.PN90p == (Int32)ThisData.Global.code || (int)JointCodeNumber.PN90n == (Int32)ThisData.Global.code|| (int)JointCodeNumber.PN90np == (Int32)ThisData.Global.code|| (int)JointCodeNumber.PN90pp == (Int32)ThisData.Global.code)
                {
                    SetProperPicturePN90();
                    return;
                }
                else if ((int)JointCodeNumber.PL15e == (Int32)ThisData.Global.code || (int)JointCodeNumber.CM66 == (Int32)ThisData.Global.code)
                {
                    SetPinProperPictureCM66();
                }
            }
		}
		private void SetProperPicturePN90()
		{
			switch(ThisData.SectionShapeType.sectionShapeType)
			{
				case SectionShapeTypeParams.SectionShapeType.I:
					if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple && !ThisData.BaseStiffTypes.isUpperPlate)
                        pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_I_simple_3;
					else if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple && ThisData.BaseStiffTypes.isUpperPlate)
                        pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_I_simple_plate;
					else if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid && !ThisData.BaseStiffTypes.isUpperPlate)
						pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_I_trapezoid_1;
					else if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid && ThisData.BaseStiffTypes.isUpperPlate)
						pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_I_trapezoid_plate;
				break;	
				case SectionShapeTypeParams.SectionShapeType.O:
					if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
					{
						// Subtypes outside jfst_0 to jfst_3, and all types other than simple,
						// leave the picture unchanged.
						switch (ThisData.Stiffeners.simpleStiff.subType)
						{
							case StiffParams.SubTypes.jfst_0:
								pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_O_1;
								break;
							case StiffParams.SubTypes.jfst_1:
								pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_O_3;
							break;
							case StiffParams.SubTypes.jfst_2:
								pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_O_2_PN90;
							break;
							case StiffParams.SubTypes.jfst_3:
								pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_O_4;
							break;
						}
					}
				break;	
				case SectionShapeTypeParams.SectionShapeType.R:
					// Example: simple jfst_0 shows BMP_Stiff_R_3, simple jfst_1 shows
					// BMP_Stiff_R_2_PN90 and a trapezoid shows BMP_Stiff_R_1; complex changes
					// nothing.
					if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
					{
						if ((Int32)ThisData.Stiffeners.simpleStiff.subType == (Int32)StiffParams.SubTypes.jfst_0)
								pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_R_3;
						else
                            pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_R_2_PN90;
                    }
					else if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid)
						pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_R_1;
				break;	
			}
		}
		private void SetFixProperPictureCM66()
		{
			switch(ThisData.SectionShapeType.sectionShapeType)
			{
				case SectionShapeTypeParams.SectionShapeType.I:

					// Complex shows the trapezoid plate picture; none leaves the picture
					// unchanged.
					switch(ThisData.BaseStiffTypes.stiffType)
					{
						case BaseStiffTypesParams.StiffTypes.simple:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_I_simple_1;
						break;
						case BaseStiffTypesParams.StiffTypes.trapezoid:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_I_trapezoid_1;
						break;
						case BaseStiffTypesParams.StiffTypes.complex:
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_I_trapezoid_plate;
						break;
					}
				break;	
				case SectionShapeTypeParams.SectionShapeType.O:
					if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
					{
						switch (ThisData.Stiffeners.simpleStiff.subType)
						{
							case StiffParams.SubTypes.jfst_0:
								pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_O_1;
							break;
							case StiffParams.SubTypes.jfst_1:
								pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_O_3;
							break;
							case StiffParams.SubTypes.jfst_2:
								pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_O_2;
							break;
							case StiffParams.SubTypes.jfst_3:
								pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_O_4;
							break;
						}
					}
				break;	
				// For R sections, every type other than simple, including none, shows
				// BMP_Stiff_R_1.
				case SectionShapeTypeParams.SectionShapeType.R:
						if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
					{
						if ((Int32)ThisData.Stiffeners.simpleStiff.subType == (Int32)StiffParams.SubTypes.jfst_0)
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_R_3;
						else
							pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_R_2;
					}
					else  pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_R_1;

				break;	
			}
		}
		/// <summary>
		/// Pinned CM66/PL15e picture taken from pinnComplStiffType. Each plain enum value and its
		/// CM66 twin share one bitmap, so the picture does not depend on which of the two was
		/// stored.
		/// </summary>
		private void SetPinProperPictureCM66()
		{
			switch(ThisData.BaseStiffTypes.pinnComplStiffType)
			{
				case BaseStiffTypesParams.PinnComplStiffTypes.LRdiag:
				case BaseStiffTypesParams.PinnComplStiffTypes.LRdiagCM66:
					pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_CM66_LRdiag;
					break;
				case BaseStiffTypesParams.PinnComplStiffTypes.Ldiag:
				case BaseStiffTypesParams.PinnComplStiffTypes.LdiagCM66:
					pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_CM66_Ldiag;
					break;
				case BaseStiffTypesParams.PinnComplStiffTypes.Rdiag:
				case BaseStiffTypesParams.PinnComplStiffTypes.RdiagCM66:
					pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_CM66_Rdiag;
					break;
				case BaseStiffTypesParams.PinnComplStiffTypes.LRI:
				case BaseStiffTypesParams.PinnComplStiffTypes.LRICM66:
					pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_CM66_LRi;
					break;
				case BaseStiffTypesParams.PinnComplStiffTypes.RI:
				case BaseStiffTypesParams.PinnComplStiffTypes.RICM66:
					pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_CM66_Ri;
					break;
				case BaseStiffTypesParams.PinnComplStiffTypes.LI:
				case BaseStiffTypesParams.PinnComplStiffTypes.LICM66:
					pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_CM66_Li;
					break;
				// none, noneCM66 and any value not listed show BMP_Stiff_CM66_none.
				default:
					pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Stiff_CM66_none;
					break;
			}
		}
	}
}
