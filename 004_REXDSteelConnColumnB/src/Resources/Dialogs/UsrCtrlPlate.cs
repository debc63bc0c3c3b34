/*
 * A Windows Forms control that edits the length, width, thickness and material of one steel plate
 * of the connection: the upper, lower or base plate. Initialize stores which plate the instance
 * serves, and every overridden hook switches on that value to choose the ThisData.Plates member it
 * reads or writes. Layout refreshes and material-combo changes go through Query with string keys,
 * which splits each into a code-independent variant and a Robot variant. For the lower plate, a
 * material change is also copied into the Bearing data and the bearing control is asked to
 * refresh. The control shares ThisData with the rest of the extension, so values written here are
 * visible to sibling controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Steel.Connections;
using REX.Controls.Common;
using REX.Controls.Forms;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    /// <summary>
    /// Host Control for Plates.
    /// </summary>
    internal class UsrCtrlPlate : UserControlBaseClass
    {
        #region UsrCtrlPlate

        #region Declaration

        /// <summary>
        /// Types of plate.
        /// </summary>
        public enum Types
        {
            /// <summary>
            /// Selects which ThisData.Plates member (Up, Down or Base) an instance edits and which
            /// index suffix its labels show. UpPlate is the default value, so an instance not yet
            /// initialized acts as the upper plate.
            /// </summary>
            UpPlate,
            DownPlate,
            BasePlate
        }

        #region Private constants

        /// <summary>
        /// Query for initialize control layout.
        /// </summary>
        private const String queryChangeLayout = "ChangeLayout";
        /// <summary>
        /// Query for materialComboBox_SelectedIndexChanged event.
        /// </summary>
        private const string queryMaterialComboBox_SelectedIndexChanged = "materialComboBox_SelectedIndexChanged";

        #endregion
        #region Private members

        /// <summary>
        /// Type of control.
        /// </summary>
        private Types m_Type;
        
        #endregion

        #endregion

        #region Initialization

		/// <summary>
        /// Constructor.
        /// </summary>
        public UsrCtrlPlate()
            : base()
		{
			// Builds only the child controls; m_Type keeps its default (UpPlate) until Initialize
			// is called.
			InitializeComponent();
		}

        /// <summary>
        /// Constructor.
        /// </summary>
        public UsrCtrlPlate(REXExtension Ext)
            : base(Ext)
        {
            // Same as the parameterless constructor, but hands the extension to the base class as
            // well.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public void Initialize(Types Type, REXExtension Ext)
        {
            // Set no member.
            this.m_Type = Type;
            // The explicit cast throws InvalidCastException if Ext is not an Extension. m_Type is
            // assigned before InitializeControl runs, so any hook reached from there already sees
            // the correct plate type.
            this.ThisExtension = (Extension)Ext;
            this.InitializeControl();
        }

        protected override void InitializeControl_Common()
        {
            // Set units
            EUnitType lengthType = EUnitType.euLengthMill;

            // Registers the three dimension boxes with DFM as millimetre lengths. These are the
            // same boxes that the SetDataBase and GetDataBase calls later in the file fill and
            // read.
            this.DFM.AddUnitObject(this.lpEditBox, lengthType, 1);
            this.DFM.AddUnitObject(this.wpEditBox, lengthType, 1);
            this.DFM.AddUnitObject(this.tpEditBox, lengthType, 1);
        }
        #endregion

        #region SetLayout section

        /// <summary>
        /// Gives each label a plate-specific index: pu for the upper plate, pd for the lower plate
        /// and pp for the base plate. Then it applies the enable rules for the current stiffener
        /// and base-plate state.
        /// </summary>
        protected override void SetLayout_Common()
        {
            // Set indix label.
            switch (this.m_Type)
            {
                case Types.UpPlate:
                    this.lpIndexLabel.Text = "l{pu} =";
                    this.wpIndexLabel.Text = "b{pu} =";
                    this.tpIndexLabel.Text = "t{pu} =";
                    break;
                case Types.DownPlate:
                    this.lpIndexLabel.Text = "l{pd} =";
                    this.wpIndexLabel.Text = "b{pd} =";
                    this.tpIndexLabel.Text = "t{pd} =";
                    break;
                case Types.BasePlate:
                    this.lpIndexLabel.Text = "l{pp} =";
                    this.wpIndexLabel.Text = "b{pp} =";
                    this.tpIndexLabel.Text = "t{pp} =";
                    break;
            }

            // Runs after the label texts are set, so layout rules that disable labels act on the
            // final texts.
            ChangeLayout();
        }

        #endregion

        #region SetDialog section
        /// <summary>
        /// Refills the material list from Global.availableMaterials, then loads the stored
        /// dimensions and material of the selected plate into the boxes. Setting SelectedIndex to
        /// -1 raises SelectedIndexChanged, but the code-independent handler returns at once on a
        /// negative index, so nothing is written back. If the stored name is empty, the selection
        /// stays cleared.
        /// </summary>
        protected override void SetDialog_CodeIndependent()
        {
            this.materialComboBox.Items.Clear();
            this.materialComboBox.Items.AddRange(this.ThisData.Global.availableMaterials);
            this.materialComboBox.SelectedIndex = -1;

            switch (this.m_Type)
            {
                case Types.UpPlate:
                    // Get plate up parrameters.
                    DFM.SetDataBase(this.lpEditBox, this.ThisData.Plates.Up.length);
                    DFM.SetDataBase(this.wpEditBox, this.ThisData.Plates.Up.width);
                    DFM.SetDataBase(this.tpEditBox, this.ThisData.Plates.Up.thick);

                    // Get plate up material
                    if (this.ThisData.Plates.Up.materialName.Length > 0)
                        this.materialComboBox.SelectedItem = this.ThisData.Plates.Up.materialName;
                    break;
                case Types.DownPlate:
                    // Get plate down parrameters.
                    DFM.SetDataBase(this.lpEditBox, this.ThisData.Plates.Down.length);
                    DFM.SetDataBase(this.wpEditBox, this.ThisData.Plates.Down.width);
                    DFM.SetDataBase(this.tpEditBox, this.ThisData.Plates.Down.thick);

                    // Get plate down material
                    if (this.ThisData.Plates.Down.materialName.Length > 0)
                        this.materialComboBox.SelectedItem = this.ThisData.Plates.Down.materialName;
                    break;
                case Types.BasePlate:
                    // Get plate base parrameters.
                    DFM.SetDataBase(this.lpEditBox, this.ThisData.Plates.Base.length);
                    DFM.SetDataBase(this.wpEditBox, this.ThisData.Plates.Base.width);
                    DFM.SetDataBase(this.tpEditBox, this.ThisData.Plates.Base.thick);

                    // Get plate base material
                    if (this.ThisData.Plates.isBasePlate && this.ThisData.Plates.Base.materialName.Length > 0)
                        this.materialComboBox.SelectedItem = this.ThisData.Plates.Base.materialName;
                    break;
            }
        }

        /// <summary>
        /// Differs from the code-independent version in two ways. It preselects the first material,
        /// and it restores the base-plate material without checking isBasePlate. If
        /// availableMaterials is empty, setting SelectedIndex to 0 throws
        /// ArgumentOutOfRangeException. For a lower plate, the index change fires the Robot
        /// handler, which copies the first material into Bearing before the stored name is applied.
        /// </summary>
        protected override void SetDialog_Robot()
        {
            this.materialComboBox.Items.Clear();
            this.materialComboBox.Items.AddRange(this.ThisData.Global.availableMaterials);
            this.materialComboBox.SelectedIndex = 0;

            switch (this.m_Type)
            {
                case Types.UpPlate:
                    // Get plate up parrameters.
                    DFM.SetDataBase(this.lpEditBox, this.ThisData.Plates.Up.length);
                    DFM.SetDataBase(this.wpEditBox, this.ThisData.Plates.Up.width);
                    DFM.SetDataBase(this.tpEditBox, this.ThisData.Plates.Up.thick);

                    // Get plate up material
                    if (this.ThisData.Plates.Up.materialName.Length > 0)
                        this.materialComboBox.SelectedItem = this.ThisData.Plates.Up.materialName;
                    break;
                case Types.DownPlate:
                    // Get plate down parrameters.
                    DFM.SetDataBase(this.lpEditBox, this.ThisData.Plates.Down.length);
                    DFM.SetDataBase(this.wpEditBox, this.ThisData.Plates.Down.width);
                    DFM.SetDataBase(this.tpEditBox, this.ThisData.Plates.Down.thick);

                    // Get plate down material
                    if (this.ThisData.Plates.Down.materialName.Length > 0)
                        this.materialComboBox.SelectedItem = this.ThisData.Plates.Down.materialName;
                    break;
                case Types.BasePlate:
                    // Get plate base parrameters.
                    DFM.SetDataBase(this.lpEditBox, this.ThisData.Plates.Base.length);
                    DFM.SetDataBase(this.wpEditBox, this.ThisData.Plates.Base.width);
                    DFM.SetDataBase(this.tpEditBox, this.ThisData.Plates.Base.thick);

                    // Get plate base material
                    if (this.ThisData.Plates.Base.materialName.Length > 0)
                        this.materialComboBox.SelectedItem = this.ThisData.Plates.Base.materialName;
                    break;
            }
        }
        #endregion

        #region SetData section
        /// <summary>
        /// Copies the three box values back into the selected plate. The material name is written
        /// only when something is selected, so a cleared combo leaves the previously stored name
        /// untouched.
        /// </summary>
        protected override void SetData_Common()
        {
            switch (this.m_Type)
            {
                case Types.UpPlate:
                    // Get plate up parrameters.
                    this.ThisData.Plates.Up.length = DFM.GetDataBase(this.lpEditBox);
                    this.ThisData.Plates.Up.width = DFM.GetDataBase(this.wpEditBox);
                    // Just below, the upper thickness is also copied into
                    // complexStiff.thickPlateHor for every stiffener type. That keeps the field
                    // the complex layout loads into the thickness box equal to the last saved
                    // upper thickness.
                    this.ThisData.Plates.Up.thick = DFM.GetDataBase(this.tpEditBox);

                    // If stiffener type is "complex" then set horizontal thick.
                    this.ThisData.Stiffeners.complexStiff.thickPlateHor = this.ThisData.Plates.Up.thick;

                    // Get plate up material.
                    if (this.materialComboBox.SelectedIndex >= 0)
                        this.ThisData.Plates.Up.materialName = this.materialComboBox.SelectedItem.ToString();
                    break;
                case Types.DownPlate:
                    // Get plate down parrameters.
                    this.ThisData.Plates.Down.length = DFM.GetDataBase(this.lpEditBox);
                    this.ThisData.Plates.Down.width = DFM.GetDataBase(this.wpEditBox);
                    this.ThisData.Plates.Down.thick = DFM.GetDataBase(this.tpEditBox);

                    // Get plate down material
                    if (this.materialComboBox.SelectedIndex >= 0)
                        this.ThisData.Plates.Down.materialName = this.materialComboBox.SelectedItem.ToString();
                    break;
                case Types.BasePlate:
                    // Get plate base parrameters.
                    this.ThisData.Plates.Base.length = DFM.GetDataBase(this.lpEditBox);
                    this.ThisData.Plates.Base.width = DFM.GetDataBase(this.wpEditBox);
                    this.ThisData.Plates.Base.thick = DFM.GetDataBase(this.tpEditBox);
                    // Get plate base material
                    if (this.materialComboBox.SelectedIndex >= 0)
                        this.ThisData.Plates.Base.materialName = this.materialComboBox.SelectedItem.ToString();
                    break;
            }
        }
        #endregion

        #region Query functions.

        /// <summary>
        /// Sending query.
        /// </summary>
        /// <param name="query">Query name</param>
        /// <param name="args">Parameters</param>
        /// <returns>Query results.</returns>
        protected override object Query_CodeIndependent(string query, params object[] args)
        {
            // Maps the two query keys to their code-independent handlers. Unknown keys are
            // ignored, and null is returned in every case, so callers must not rely on a result.
            switch (query)
            {
                case queryChangeLayout:
                    ChangeRevitLayout();
                    break;
                case queryMaterialComboBox_SelectedIndexChanged:
                    materialComboBox_SelectedIndexChanged_Revit();
                    break;
            }
            return null;
        }

        /// <summary>
        /// Counterpart of Query_CodeIndependent, mapping the same two keys to the Robot handlers.
        /// </summary>
        protected override object Query_Robot(string query, params object[] args)
        {
            switch (query)
            {
                case queryChangeLayout:
                    ChangeRobotLayout();
                    break;
                case queryMaterialComboBox_SelectedIndexChanged:
                    materialComboBox_SelectedIndexChanged_Robot();
                    break;
            }
            return null;
        }

        /// <summary>
        /// Change layout.
        /// </summary>
        public void ChangeLayout()
        {
            // Sends the layout query instead of calling a variant directly, so the Query override
            // for the current context picks the matching layout method.
            Query(queryChangeLayout);
        }

        /// <summary>
        /// Change revit layout.
        /// </summary>
        private void ChangeRevitLayout()
        {
            // Sets enabled state, OnDisableAction and material selection from the stiffener type
            // and the plate flags. odaClear is used in every branch where the plate is not in use,
            // and odaMemory where it is.
            switch (this.m_Type)
            {
                case Types.UpPlate:
                    #region UpPlate

                    // The upper plate depends on the stiffener type. With none it is fully
                    // disabled. With trapezoid or simple it follows isUpperPlate. With complex
                    // only the thickness stays editable.
                    switch (this.ThisData.BaseStiffTypes.stiffType)
                    {
                        case Data.BaseStiffTypesParams.StiffTypes.none:
                            this.Enabled = false;

                            this.lpEditBox.OnDisableAction = EOnDisable.odaClear;
                            this.wpEditBox.OnDisableAction = EOnDisable.odaClear;
                            this.tpEditBox.OnDisableAction = EOnDisable.odaClear;

                            this.materialComboBox.SelectedIndex = -1;
                            break;
                        case Data.BaseStiffTypesParams.StiffTypes.trapezoid:
                        case Data.BaseStiffTypesParams.StiffTypes.simple:
                            this.Enabled = this.ThisData.BaseStiffTypes.isUpperPlate;

                            // The thickness is reloaded from Plates.Up.thick to replace the
                            // complexStiff.thickPlateHor value the complex branch may have shown.
                            // The sub-controls that branch disabled are turned back on here.
                            if (this.ThisData.BaseStiffTypes.isUpperPlate)
                            {
                                // Set tpEditBox.
                                DFM.SetDataBase(this.tpEditBox, this.ThisData.Plates.Up.thick);

                                this.LengthLabel.Enabled = true;
                                this.lpIndexLabel.Enabled = true;
                                this.lpEditBox.Enabled = true;
                                this.WidthLabel.Enabled = true;
                                this.wpIndexLabel.Enabled = true;
                                this.wpEditBox.Enabled = true;
                                this.materialComboBox.Enabled = true;

                                this.lpEditBox.OnDisableAction = EOnDisable.odaMemory;
                                this.wpEditBox.OnDisableAction = EOnDisable.odaMemory;
                                this.tpEditBox.OnDisableAction = EOnDisable.odaMemory;

                                // Get and select plate up material.
                                this.materialComboBox.SelectedItem = this.ThisData.Plates.Up.materialName;
                            }
                            else
                            {
                                this.lpEditBox.OnDisableAction = EOnDisable.odaClear;
                                this.wpEditBox.OnDisableAction = EOnDisable.odaClear;
                                this.tpEditBox.OnDisableAction = EOnDisable.odaClear;

                                this.materialComboBox.SelectedIndex = -1;
                            }
                            break;
                        case Data.BaseStiffTypesParams.StiffTypes.complex:
                            // The control stays enabled, but length, width and material are turned
                            // off. Only the thickness, loaded from complexStiff.thickPlateHor,
                            // remains editable.
                            this.Enabled = true;

                            // Set tpEditBox.
                            DFM.SetDataBase(this.tpEditBox, this.ThisData.Stiffeners.complexStiff.thickPlateHor);

                            this.LengthLabel.Enabled = false;
                            this.lpIndexLabel.Enabled = false;
                            this.lpEditBox.Enabled = false;
                            this.lpEditBox.OnDisableAction = EOnDisable.odaClear;

                            this.WidthLabel.Enabled = false;
                            this.wpIndexLabel.Enabled = false;
                            this.wpEditBox.Enabled = false;
                            this.wpEditBox.OnDisableAction = EOnDisable.odaClear;

                            this.tpEditBox.OnDisableAction = EOnDisable.odaMemory;

                            // The selection is cleared before the combo is disabled. The
                            // code-independent handler ignores index -1, so this writes no
                            // material.
                            this.materialComboBox.SelectedIndex = -1;
                            this.materialComboBox.Enabled = false;
                            break;
                    }
                    #endregion
                    break;
                // No layout rule applies to the lower plate here; its controls keep their current
                // state.
                case Types.DownPlate:
                    #region DownPlate
                    #endregion
                    break;
                case Types.BasePlate:
                    #region BasePlate

                    // The base plate is usable only when isBasePlate is set. When it is set, its
                    // stored material is reselected; otherwise the selection is cleared.
                    this.Enabled = this.ThisData.Plates.isBasePlate;

                    if (this.ThisData.Plates.isBasePlate)
                    {
                        this.lpEditBox.OnDisableAction = EOnDisable.odaMemory;
                        this.wpEditBox.OnDisableAction = EOnDisable.odaMemory;
                        this.tpEditBox.OnDisableAction = EOnDisable.odaMemory;

                        // Set material.
                        this.materialComboBox.SelectedItem = this.ThisData.Plates.Base.materialName;
                    }
                    else
                    {
                        this.lpEditBox.OnDisableAction = EOnDisable.odaClear;
                        this.wpEditBox.OnDisableAction = EOnDisable.odaClear;
                        this.tpEditBox.OnDisableAction = EOnDisable.odaClear;

                        // Set material.
                        this.materialComboBox.SelectedIndex = -1;
                    }
                    #endregion
                    break;
            }
        }

        /// <summary>
        /// Change Robot layout.
        /// </summary>
        private void ChangeRobotLayout()
        {
            // Follows the same rules as ChangeRevitLayout, with three differences. Each edit box's
            // Enabled flag is set along with its OnDisableAction. The upper-plate material is not
            // reselected. The base plate also depends on the design code.
            switch (this.m_Type)
            {
                case Types.UpPlate:
                    #region UpPlate

                    switch (this.ThisData.BaseStiffTypes.stiffType)
                    {
                        case Data.BaseStiffTypesParams.StiffTypes.none:
                            // Disables the control and each edit box. The material selection is
                            // left as it is, unlike the code-independent none branch.
                            this.Enabled = false;
                            this.lpEditBox.OnDisableAction = EOnDisable.odaClear;
                            this.lpEditBox.Enabled = false;
                            this.wpEditBox.OnDisableAction = EOnDisable.odaClear;
                            this.wpEditBox.Enabled = false;
                            this.tpEditBox.OnDisableAction = EOnDisable.odaClear;
                            this.tpEditBox.Enabled = false;
                            break;
                        case Data.BaseStiffTypesParams.StiffTypes.trapezoid:
                        case Data.BaseStiffTypesParams.StiffTypes.simple:
                            this.Enabled = this.ThisData.BaseStiffTypes.isUpperPlate;

                            // The thickness is reloaded from Plates.Up.thick, replacing any
                            // complexStiff.thickPlateHor value shown by the complex branch. The
                            // labels, boxes and combo disabled by that branch are re-enabled.
                            if (this.ThisData.BaseStiffTypes.isUpperPlate)
                            {
                                // Set tpEditBox.
                                DFM.SetDataBase(this.tpEditBox, this.ThisData.Plates.Up.thick);

                                this.LengthLabel.Enabled = true;
                                this.lpIndexLabel.Enabled = true;
                                this.WidthLabel.Enabled = true;
                                this.wpIndexLabel.Enabled = true;
                                this.materialComboBox.Enabled = true;

                                this.lpEditBox.OnDisableAction = EOnDisable.odaMemory;
                                this.lpEditBox.Enabled = true;
                                this.wpEditBox.OnDisableAction = EOnDisable.odaMemory;
                                this.wpEditBox.Enabled = true;
                                this.tpEditBox.OnDisableAction = EOnDisable.odaMemory;
                                this.tpEditBox.Enabled = true;
                            }
                            else
                            {
                                this.lpEditBox.OnDisableAction = EOnDisable.odaClear;
                                this.lpEditBox.Enabled = false;
                                this.wpEditBox.OnDisableAction = EOnDisable.odaClear;
                                this.wpEditBox.Enabled = false;
                                this.tpEditBox.OnDisableAction = EOnDisable.odaClear;
                                this.tpEditBox.Enabled = false;
                            }
                            break;
                        case Data.BaseStiffTypesParams.StiffTypes.complex:
                            this.Enabled = true;

                            // Set tpEditBox.
                            DFM.SetDataBase(this.tpEditBox, this.ThisData.Stiffeners.complexStiff.thickPlateHor);

                            this.LengthLabel.Enabled = false;
                            this.lpIndexLabel.Enabled = false;
                            this.lpEditBox.Enabled = false;
                            this.lpEditBox.OnDisableAction = EOnDisable.odaClear;

                            this.WidthLabel.Enabled = false;
                            this.wpIndexLabel.Enabled = false;
                            this.wpEditBox.Enabled = false;
                            this.wpEditBox.OnDisableAction = EOnDisable.odaClear;

                            this.tpEditBox.OnDisableAction = EOnDisable.odaMemory;

                            this.materialComboBox.SelectedIndex = -1;
                            this.materialComboBox.Enabled = false;
                            break;
                    }
                    #endregion
                    break;
                case Types.DownPlate:
                    #region DownPlate
                    #endregion
                    break;
                case Types.BasePlate:
                    #region BasePlate

                    // The design code is read only when IsRobotContext is true; otherwise the base
                    // plate is handled as code CC1. Example: with Global.code CM1 in a Robot
                    // context, the CC1/CM1 branch runs and isBasePlate decides. With any other
                    // code, the default branch disables the base plate entirely.
                    switch (this.ThisMainExtension.IsRobotContext ? this.ThisData.Global.code: JointCodeNumber.CC1)
                    {
                        case JointCodeNumber.CC1:
                        case JointCodeNumber.CM1:
                            this.Enabled = this.ThisData.Plates.isBasePlate;

                            if (this.ThisData.Plates.isBasePlate)
                            {
                                this.lpEditBox.OnDisableAction = EOnDisable.odaMemory;
                                this.lpEditBox.Enabled = true;
                                this.wpEditBox.OnDisableAction = EOnDisable.odaMemory;
                                this.wpEditBox.Enabled = true;
                                this.tpEditBox.OnDisableAction = EOnDisable.odaMemory;
                                this.tpEditBox.Enabled = true;
                            }
                            else
                            {
                                this.lpEditBox.OnDisableAction = EOnDisable.odaClear;
                                this.lpEditBox.Enabled = false;
                                this.wpEditBox.OnDisableAction = EOnDisable.odaClear;
                                this.wpEditBox.Enabled = false;
                                this.tpEditBox.OnDisableAction = EOnDisable.odaClear;
                                this.tpEditBox.Enabled = false;
                            }
                            break;
                        default:
                            // For codes other than CC1 and CM1 the base plate is never editable,
                            // whatever isBasePlate says.
                            this.Enabled = false;
                            this.lpEditBox.OnDisableAction = EOnDisable.odaClear;
                            this.lpEditBox.Enabled = false;
                            this.wpEditBox.OnDisableAction = EOnDisable.odaClear;
                            this.wpEditBox.Enabled = false;
                            this.tpEditBox.OnDisableAction = EOnDisable.odaClear;
                            this.tpEditBox.Enabled = false;
                            break;
                    }
                    #endregion
                    break;
            }
        }

        /// <summary>
        /// Wired in InitializeComponent. It routes through Query so the handler for the current
        /// context runs.
        /// </summary>
        private void materialComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Query(queryMaterialComboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// Stores the newly chosen material on the plate at once, without waiting for
        /// SetData_Common. It returns early on index -1, which the layout and dialog code set when
        /// they clear the combo.
        /// </summary>
        private void materialComboBox_SelectedIndexChanged_Revit()
        {
            if (this.materialComboBox.SelectedIndex < 0) return;
            switch (this.m_Type)
            {
                case Types.DownPlate:
                    #region DownPlate

                    this.ThisData.Plates.Down.materialName =
                        this.materialComboBox.SelectedItem.ToString();
                    // Bearing.materialName is assigned before Bearing.Plate copies it, so both
                    // hold the lower plate's material. The bearing control is then refreshed to
                    // show the new choice.
                    this.ThisData.Bearing.materialName = this.ThisData.Plates.Down.materialName;
                    this.ThisData.Bearing.Plate.materialName = this.ThisData.Bearing.materialName;

                    this.ThisMainExtension.CtrlBearning.MaterialsSelect();

                    #endregion
                    break;
                case Types.BasePlate:
                    #region BasePlate

                    this.ThisData.Plates.Base.materialName =
                        this.materialComboBox.SelectedItem.ToString();

                    #endregion
                    break;
                case Types.UpPlate:
                    #region UpPlate

                    this.ThisData.Plates.Up.materialName =
                        this.materialComboBox.SelectedItem.ToString();

                    #endregion
                    break;
            }
        }

        /// <summary>
        /// Reacts only for the lower plate and does not update Plates.Down itself; that happens in
        /// SetData_Common. It pushes the choice into Bearing and Bearing.Plate and refreshes the
        /// bearing control through the cast extension.
        /// </summary>
        private void materialComboBox_SelectedIndexChanged_Robot()
        {
            if ( Types.DownPlate == this.m_Type )
            {
                this.ThisData.Bearing.materialName = this.materialComboBox.SelectedItem.ToString();
                this.ThisData.Bearing.Plate.materialName = this.ThisData.Bearing.materialName;
                ((Extension)this.ThisExtension).CtrlBearning.MaterialsSelect();
            }
        }
        #endregion
        #endregion

        #region Auto generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when one exists, then lets the base class release
            // the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        /// <summary>
        /// Creates the child controls and applies their texts, positions and sizes from the
        /// resource file. It also wires the material event. Layout is suspended while the controls
        /// are configured and added, then resumed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlPlate));
            this.LengthLabel = new System.Windows.Forms.Label();
            this.ThickLabel = new System.Windows.Forms.Label();
            this.WidthLabel = new System.Windows.Forms.Label();
            this.MaterialLabel = new System.Windows.Forms.Label();
            this.materialComboBox = new System.Windows.Forms.ComboBox();
            this.tpEditBox = new REX.Controls.Forms.REXEditBox();
            this.wpEditBox = new REX.Controls.Forms.REXEditBox();
            this.lpEditBox = new REX.Controls.Forms.REXEditBox();
            this.lpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.wpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.tpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.SuspendLayout();
            // 
            // LengthLabel
            // 
            resources.ApplyResources(this.LengthLabel, "LengthLabel");
            this.LengthLabel.Name = "LengthLabel";
            // 
            // ThickLabel
            // 
            resources.ApplyResources(this.ThickLabel, "ThickLabel");
            this.ThickLabel.Name = "ThickLabel";
            // 
            // WidthLabel
            // 
            resources.ApplyResources(this.WidthLabel, "WidthLabel");
            this.WidthLabel.Name = "WidthLabel";
            // 
            // MaterialLabel
            // 
            resources.ApplyResources(this.MaterialLabel, "MaterialLabel");
            this.MaterialLabel.Name = "MaterialLabel";
            // 
            // MaterialComboBox
            // 
            this.materialComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.materialComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.materialComboBox, "materialComboBox");
            this.materialComboBox.Name = "materialComboBox";
            this.materialComboBox.SelectedIndexChanged += new System.EventHandler(this.materialComboBox_SelectedIndexChanged);
            // 
            // tpEditBox
            // 
            this.tpEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.tpEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.tpEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.tpEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.tpEditBox.Complex = false;
            this.tpEditBox.ComplexSpaceSeparator = false;
            this.tpEditBox.ComplexUnitOnEnd = false;
            this.tpEditBox.CorrectValue = "";
            this.tpEditBox.DataType = REX.Controls.Common.EControlType.ectiNumeric;
            this.tpEditBox.Epsilon = 0;
            this.tpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.tpEditBox, "tpEditBox");
            this.tpEditBox.MaxTokens = 0;
            this.tpEditBox.MinTokens = 0;
            this.tpEditBox.Name = "tpEditBox";
            this.tpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.odaMemory;
            this.tpEditBox.OriginalTextOnEnter = true;
            this.tpEditBox.RangeMax = 0;
            this.tpEditBox.RangeMin = 0;
            this.tpEditBox.RememberCorrect = true;
            this.tpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.efrDefault;
            this.tpEditBox.RoundingIncrement = 9.9999999999999998E-09;
            this.tpEditBox.Separator = ".";
            // 
            // wpEditBox
            // 
            this.wpEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.wpEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.wpEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.wpEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.wpEditBox.Complex = false;
            this.wpEditBox.ComplexSpaceSeparator = false;
            this.wpEditBox.ComplexUnitOnEnd = false;
            this.wpEditBox.CorrectValue = "";
            this.wpEditBox.DataType = REX.Controls.Common.EControlType.ectiNumeric;
            this.wpEditBox.Epsilon = 0;
            this.wpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.wpEditBox, "wpEditBox");
            this.wpEditBox.MaxTokens = 0;
            this.wpEditBox.MinTokens = 0;
            this.wpEditBox.Name = "wpEditBox";
            this.wpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.odaMemory;
            this.wpEditBox.OriginalTextOnEnter = true;
            this.wpEditBox.RangeMax = 0;
            this.wpEditBox.RangeMin = 0;
            this.wpEditBox.RememberCorrect = true;
            this.wpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.efrDefault;
            this.wpEditBox.RoundingIncrement = 9.9999999999999998E-09;
            this.wpEditBox.Separator = ".";
            // 
            // lpEditBox
            // 
            this.lpEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.lpEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.lpEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.lpEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.lpEditBox.Complex = false;
            this.lpEditBox.ComplexSpaceSeparator = false;
            this.lpEditBox.ComplexUnitOnEnd = false;
            this.lpEditBox.CorrectValue = "";
            this.lpEditBox.DataType = REX.Controls.Common.EControlType.ectiNumeric;
            this.lpEditBox.Epsilon = 0;
            this.lpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.lpEditBox, "lpEditBox");
            this.lpEditBox.MaxTokens = 0;
            this.lpEditBox.MinTokens = 0;
            this.lpEditBox.Name = "lpEditBox";
            this.lpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.odaMemory;
            this.lpEditBox.OriginalTextOnEnter = true;
            this.lpEditBox.RangeMax = 0;
            this.lpEditBox.RangeMin = 0;
            this.lpEditBox.RememberCorrect = true;
            this.lpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.efrDefault;
            this.lpEditBox.RoundingIncrement = 9.9999999999999998E-09;
            this.lpEditBox.Separator = ".";
            // 
            // lpIndexLabel
            // 
            this.lpIndexLabel.IndexCoeff = 0.9D;
            this.lpIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.lpIndexLabel, "lpIndexLabel");
            this.lpIndexLabel.Name = "lpIndexLabel";
            // 
            // wpIndexLabel
            // 
            this.wpIndexLabel.IndexCoeff = 0.9D;
            this.wpIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.wpIndexLabel, "wpIndexLabel");
            this.wpIndexLabel.Name = "wpIndexLabel";
            // 
            // tpIndexLabel
            // 
            this.tpIndexLabel.IndexCoeff = 0.9D;
            this.tpIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.tpIndexLabel, "tpIndexLabel");
            this.tpIndexLabel.Name = "tpIndexLabel";
            // 
            // UsrCtrlPlate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tpIndexLabel);
            this.Controls.Add(this.wpIndexLabel);
            this.Controls.Add(this.lpIndexLabel);
            this.Controls.Add(this.lpEditBox);
            this.Controls.Add(this.wpEditBox);
            this.Controls.Add(this.tpEditBox);
            this.Controls.Add(this.materialComboBox);
            this.Controls.Add(this.MaterialLabel);
            this.Controls.Add(this.ThickLabel);
            this.Controls.Add(this.WidthLabel);
            this.Controls.Add(this.LengthLabel);
            this.Name = "UsrCtrlPlate";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Controls

        /// <summary>
        /// Designer container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label LengthLabel;
        private Label ThickLabel;
        private Label WidthLabel;
        private Label MaterialLabel;
        /// <summary>
        /// Uses DropDownList style, so only entries from availableMaterials can be chosen and
        /// SelectedItem is always one of them or null.
        /// </summary>
        private ComboBox materialComboBox;
        /// <summary>
        /// Thickness box. It is the only dimension box that stays editable in the complex stiffener
        /// layout, where it shows complexStiff.thickPlateHor.
        /// </summary>
        private REXEditBox tpEditBox;
        /// <summary>
        /// Width box, read and written in millimetres via DFM and disabled together with WidthLabel
        /// and wpIndexLabel.
        /// </summary>
        private REXEditBox wpEditBox;
        /// <summary>
        /// Length box, handled like the width box and disabled together with LengthLabel and
        /// lpIndexLabel.
        /// </summary>
        private REXEditBox lpEditBox;
        /// <summary>
        /// Index labels whose texts SetLayout_Common sets from m_Type.
        /// </summary>
        private REXIndexLabel lpIndexLabel;
        private REXIndexLabel wpIndexLabel;
        private REXIndexLabel tpIndexLabel;
        #endregion

        #endregion
    }
}
