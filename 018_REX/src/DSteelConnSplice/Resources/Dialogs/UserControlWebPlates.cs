/*
 * A WinForms user control that edits one web plate of a splice: the one-sided and centered flags,
 * the distances from the two bar edges, length, width, thickness, distance from the right bar axis
 * and material. SetDialog_Common copies ThisData.Plates[0] into the controls and SetData_Common
 * copies them back, with every numeric box read and written through DFM's GetDataBase and
 * SetDataBase. When centering is on, the length drives both edge distances through OnCenter; when
 * an edge distance changes, SetLengthPlate rebuilds the length from them. After either kind of
 * edit, the web bolts control is told to recompute its distances. The onSetFlag field keeps the
 * checkbox handlers quiet while the controls are filled by code.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using REX.Common.Engine;
using REX.Common.Engine.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.DSteelConnSplice.Resources.Strings;
using Autodesk.REX.Framework;

using static REX.DSteelConnSplice.Data;
using RUC = REX.Common;

namespace REX.DSteelConnSplice.Resources.Dialogs
{
    internal class UserControlWebPlates : UserControlBaseClass
    {
        /// <summary>
        /// Set to true while SetDialog_Common or SetLayout_Common writes into the controls. The two
        /// CheckedChanged handlers return at once while it is set, so loading data does not
        /// recenter the plate or redraw the image.
        /// </summary>
        private bool onSetFlag = false;
        /// <summary>
        /// Created in InitializeControl_Common. EnableControls reads the same-materials flag from
        /// its Params, and the one-sided handler writes the one-plate flag there.
        /// </summary>
        private ImageDrawing connImage = null;
        private IContainer components;
        private GroupBox webPlatesParamsGroup;
        private REXEditBox thicknessEditBox;
        private Label thicknessLabel;
        private REXEditBox lengthEditBox;
        private Label lengthLabel;
        private REXEditBox distanceFromRightBarEdgeEditBox;
        private REXEditBox distanceFromLeftBarEdgeEditBox;
        private Label materialLabel;
        private ComboBox materialComboBox;
        private REXEditBox widthEditBox;
        private Label widthLabel;
        private CheckBox oneSidedCheckBox;
        private REXIndexLabel c2wLabel;
        private REXIndexLabel c1wLabel;
        private REXIndexLabel tpwLabel;
        private REXIndexLabel bpwLabel;
        private REXIndexLabel lpwLabel;
        private REXIndexLabel dpwLabel;
        private REXEditBox distanceFromRightBarAxisEditBox;
        private Label distanceFromRightBarAxisLabel;
        private REXPictureBox pictureBox;
        private Label distanceFromLeftBarEdgeLabel;
        private Label distanceFromRightBarEdgeLabel;
        private CheckBox centerCheckBox;

        public UserControlWebPlates(RUC.REXExtension Ext)
            : base(Ext)
        {
            // InitializeComponent creates the child controls, so it has to run before
            // InitializeControl and any override that registers or fills them.
            InitializeComponent();

            InitializeControl(); 
        }
        /// <summary>
        /// Each of the three getters returns its edit box's value as read by DFM.GetDataBase. The
        /// web bolts control can use them without touching ThisData.
        /// </summary>
        public double GetDistanceFromRightBarEdge()
        {
            return base.DFM.GetDataBase(distanceFromRightBarEdgeEditBox);
        }
        public double GetDistanceFromLeftBarEdge()
        {
            return base.DFM.GetDataBase(distanceFromLeftBarEdgeEditBox);
        }
        public double GetWebPlateWidth()
        {
            return base.DFM.GetDataBase(widthEditBox);
        }
        /// <summary>
        /// Setting Checked raises centerCheckBox_CheckedChanged, which already recenters. The
        /// explicit OnCenter and EnableControls calls cover the case where the box was checked
        /// already and no event fires.
        /// </summary>
        public void Center()
        {   
            if (!centerCheckBox.Checked)
            {
                centerCheckBox.Checked = true;
            }
            OnCenter();
            EnableControls();
        }
        /// <summary>
        /// Nastaveni vsech materialu náhled na stejný
        /// </summary>
        /// <param name="materialName">Název materialu</param>
        public void SetTheSameMaterialForAllComponents(string materialName)
        {
            // If the name is not in the list, the current selection stays as it is, but the combo
            // box is still disabled.
            int idx = this.materialComboBox.Items.IndexOf(materialName);
            if (idx > -1)
            {
                this.materialComboBox.SelectedIndex = idx;
                this.materialComboBox.Tag = idx;
            }
            this.materialComboBox.Enabled = false;
        }
        /// <summary>
        /// This is the inverse of OnCenter. For example, left 50 and right 60 with a gap of 10
        /// between the bar edges gives a length of 120 for beam2beam. Any other subtype gives 110.
        /// </summary>
        public void SetLengthPlate()
        {
            double l1 = base.DFM.GetDataBase(this.distanceFromLeftBarEdgeEditBox);
            double l2 = base.DFM.GetDataBase(this.distanceFromRightBarEdgeEditBox);
            double da = l1 + l2;
            if (base.ThisData.General.subType == GeneralParams.SubType.beam2beam)
                da += base.ThisExtension.ControlGeom.GetDistanceBetweenBarsEdge();       
            base.DFM.SetDataBase(this.lengthEditBox, da);
        }
        /// <summary>
        /// One side web plate
        /// </summary>
        public void OnWebPlateOneSidedOnly(bool only)
        {
            // Passing false only re-enables the box and leaves its checked state unchanged.
            if (only) this.oneSidedCheckBox.Checked = true;              
            this.oneSidedCheckBox.Enabled = !only;
            return;
        }
        #region Events

        /// <summary>
        /// This handler is wired to both VisibleChanged and Enter. Each time the tab is shown or
        /// entered, the symmetry-driven centering is reapplied and the image is redrawn.
        /// </summary>
        private void UserControlWebPlates_VisibleChanged(object sender, EventArgs e)
        {
            SetCenterCheckBoxStatus();
            connImage.ReDraw();
        }

        private void oneSidedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox c = sender as CheckBox;
            if (onSetFlag) return;
            // This changes only the drawing parameters. ThisData.Plates[0].oneSided is updated
            // later, in SetData_Common.
            connImage.Params.OneWebPlate = c.Checked;
            connImage.ReDraw();
        }

        private void centerCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (onSetFlag) return;
            OnCenter();
            EnableControls();
        }

        /// <summary>
        /// Both edge-distance boxes share this LostFocus handler. Their Validated handlers repeat
        /// the same two steps.
        /// </summary>
        private void distanceFromBarEdgeEditBox_LostFocus(object sender, EventArgs e)
        {
            SetLengthPlate();
            base.ThisMainExtension.ControlWebBolts.SetDistances();
            return;
        }

        /// <summary>
        /// OnCenter does nothing unless centering is checked, so a length typed in that mode moves
        /// both edge distances. The bolt distances are then refreshed.
        /// </summary>
        private void lengthEditBox_LostFocus(object sender, EventArgs e)
        {
            OnCenter();
            base.ThisMainExtension.ControlWebBolts.SetDistances();
            return;
        }

        private void lengthEditBox_Validated(object sender, EventArgs e)
        {
            OnCenter();
            base.ThisMainExtension.ControlWebBolts.SetDistances();
            return;
        }

        private void widthEditBox_Validated(object sender, EventArgs e)
        {
            base.ThisMainExtension.ControlWebBolts.SetDistances();
            return;
        }

        private void distanceFromRightBarEdgeEditBox_Validated(object sender, EventArgs e)
        {
            SetLengthPlate();
            base.ThisMainExtension.ControlWebBolts.SetDistances();
            return;
        }

        private void distanceFromLeftBarEdgeEditBox_Validated(object sender, EventArgs e)
        {
            SetLengthPlate();
            base.ThisMainExtension.ControlWebBolts.SetDistances();
            return;
        }

        #endregion
        #region Initialize
        /// <summary>
        /// Spolecna inicializace
        /// </summary>
        protected override void InitializeControl_Common()
        {
            // One unit type is applied to all six dimension boxes.
            EUnitType type = (EUnitType)10;

            base.DFM.AddUnitObject(distanceFromRightBarEdgeEditBox, type, 1);
            base.DFM.AddUnitObject(distanceFromLeftBarEdgeEditBox, type, 1);
            base.DFM.AddUnitObject(lengthEditBox, type, 1);
            base.DFM.AddUnitObject(widthEditBox, type, 1);
            base.DFM.AddUnitObject(thicknessEditBox, type, 1);
            base.DFM.AddUnitObject(distanceFromRightBarAxisEditBox, type, 1);
            // Edge distances may be zero. Length, width and thickness must be positive, so their
            // minimum is a tiny positive value rather than zero.
            base.DFM.SetBaseMinValue(distanceFromRightBarEdgeEditBox, true, 0);
            base.DFM.SetBaseMinValue(distanceFromLeftBarEdgeEditBox, true, 0);
            base.DFM.SetBaseMinValue(lengthEditBox, true, 1e-12);
            base.DFM.SetBaseMinValue(widthEditBox, true, 1e-12);
            base.DFM.SetBaseMinValue(thicknessEditBox, true, 1e-12);

            // The image is created only after the picture box exists. Every later use of connImage
            // depends on this having run.
            this.connImage = new ImageDrawing(pictureBox, ImageDrawing.TabType.WebPlates);

            SetTitleControls();
            return;
        }

        /// <summary>
        /// Nastavení polí pricházejicich z editu do struktury ThisData
        /// </summary>
        protected override void SetData_Common()
        {
            RUC.REXDFM drawingUnitMgr = ThisExtension.DFM;
            
            // Only the first plate record is read or written by this control.
            ThisData.Plates[0].oneSided = this.oneSidedCheckBox.Checked;
            ThisData.Plates[0].center = this.centerCheckBox.Checked;
            ThisData.Plates[0].distanceFromRightBarEdge = drawingUnitMgr.GetDataBase(this.distanceFromRightBarEdgeEditBox);
            ThisData.Plates[0].distanceFromLeftBarEdge = drawingUnitMgr.GetDataBase(this.distanceFromLeftBarEdgeEditBox);
            ThisData.Plates[0].length = drawingUnitMgr.GetDataBase(this.lengthEditBox);
            ThisData.Plates[0].width = drawingUnitMgr.GetDataBase(this.widthEditBox);
            ThisData.Plates[0].thick = drawingUnitMgr.GetDataBase(this.thicknessEditBox);
            ThisData.Plates[0].distanceFromEdgeOrRightBarAxis = drawingUnitMgr.GetDataBase(this.distanceFromRightBarAxisEditBox);  
            // With no material selected, the previously stored materialName is kept.
            if (this.materialComboBox.SelectedIndex > -1)
                ThisData.Plates[0].materialName = this.materialComboBox.Text;
            return;
        }

        /// <summary>
        /// Nastavení polí prichazejicich ze struktury ThisData
        /// </summary>
        protected override void SetDialog_Common()
        {
            // The flag is raised before the checkbox assignments, so their handlers skip
            // recentering and redrawing while stored values load.
            onSetFlag = true;
            this.oneSidedCheckBox.Checked = ThisData.Plates[0].oneSided;
            this.centerCheckBox.Checked = ThisData.Plates[0].center;
            base.DFM.SetDataBase(this.distanceFromRightBarEdgeEditBox, ThisData.Plates[0].distanceFromRightBarEdge);
            base.DFM.SetDataBase(this.distanceFromLeftBarEdgeEditBox, ThisData.Plates[0].distanceFromLeftBarEdge);
            base.DFM.SetDataBase(this.lengthEditBox, ThisData.Plates[0].length);
            base.DFM.SetDataBase(this.widthEditBox, ThisData.Plates[0].width);
            base.DFM.SetDataBase(this.thicknessEditBox, ThisData.Plates[0].thick);
            base.DFM.SetDataBase(this.distanceFromRightBarAxisEditBox, ThisData.Plates[0].distanceFromEdgeOrRightBarAxis);       
            // Runs after the distances are loaded. On symmetric geometry it can force centering,
            // and it then sets which boxes are enabled.
            SetCenterCheckBoxStatus();
            // FindStringExact returns -1 for an unknown name, which leaves no material selected.
            materialComboBox.SelectedIndex = materialComboBox.FindStringExact(ThisData.Plates[0].materialName);
            connImage.Draw(ThisData.General.subType);
            SetTitleControls();
            onSetFlag = false;
            return;
        }

        /// <summary>
        /// Spolecne prvky
        /// </summary>
        protected override void SetLayout_Common()
        {
            onSetFlag = true;
            // The flag is raised so that the initial material selection happens without any
            // handler logic.
            REXTools.UpdateUnitName(ThisExtension, this);
            // Materialy
            materialComboBox.Items.AddRange(ThisData.availableMaterials);
            // Selecting the first entry gives SetData_Common a material to store even before saved
            // data is loaded.
            if (materialComboBox.Items.Count > 0)
                materialComboBox.SelectedIndex = 0;
            onSetFlag = false;
            return;
        }
        /// <summary>
        /// Symmetric geometry forces centering on. This method never turns centering off.
        /// </summary>
        private void SetCenterCheckBoxStatus()
        {
            if (ThisExtension.ControlGeom.Symmetrical())
            {
                if (!centerCheckBox.Checked)
                {
                    centerCheckBox.Checked = true;
                }
            }
            EnableControls();
            return;
        }
        private void EnableControls()
        {
            // The center checkbox can be changed by the user only when the geometry is not
            // symmetrical.
            centerCheckBox.Enabled = !ThisExtension.ControlGeom.Symmetrical();
            materialComboBox.Enabled = !connImage.Params.SameMaterials;
            // The two modes exclude each other. When centered, only the length is editable and the
            // three distances are locked. Otherwise the distances are editable and the length is
            // locked, because SetLengthPlate computes it.
            lengthEditBox.Enabled = centerCheckBox.Checked;
            distanceFromLeftBarEdgeEditBox.Enabled = !centerCheckBox.Checked;
            distanceFromRightBarEdgeEditBox.Enabled = !centerCheckBox.Checked;
            distanceFromRightBarAxisEditBox.Enabled = !centerCheckBox.Checked;
            // The axis distance is reset to zero whenever centering is on.
            if (centerCheckBox.Checked)
                DFM.SetDataBase(distanceFromRightBarAxisEditBox, 0.0);
            return;
        }
        /// <summary>
        /// In centered mode, the length is split evenly between the two edges. For example, a
        /// length of 120 with a gap of 10 between the bar edges gives 55 on each side for
        /// beam2beam. Any other subtype gives 60 on each side.
        /// </summary>
        private void OnCenter()
        {   
            if (!centerCheckBox.Checked)
                return;
            double length = DFM.GetDataBase(lengthEditBox);
            double dist = 0;
            if (ThisData.General.subType == GeneralParams.SubType.beam2beam)
                dist = (length - ThisExtension.ControlGeom.GetDistanceBetweenBarsEdge()) / 2;
            else 
                dist = length / 2;
            DFM.SetDataBase(distanceFromRightBarEdgeEditBox, dist);
            DFM.SetDataBase(distanceFromLeftBarEdgeEditBox, dist);
            return;
        }

        /// <summary>
        /// For column2column, the right/left labels become lower/upper. Any other subtype keeps the
        /// label text already set.
        /// </summary>
        private void SetTitleControls()
        {
            switch (this.ThisData.General.subType)
            {
                case GeneralParams.SubType.beam2beam:
                    this.distanceFromRightBarEdgeLabel.Text = Texts.Title_DistanceFromRightBarEdge;
                    this.distanceFromLeftBarEdgeLabel.Text = Texts.Title_DistanceFromLeftBarEdge;
                    this.distanceFromRightBarAxisLabel.Text = Texts.Title_DistanceFromRightBarAxis;
                    break;
                case GeneralParams.SubType.column2column:
                    this.distanceFromRightBarEdgeLabel.Text = Texts.Title_DistanceFromLowerBarEdge;
                    this.distanceFromLeftBarEdgeLabel.Text = Texts.Title_DistanceFromUpperBarEdge;
                    this.distanceFromRightBarAxisLabel.Text = Texts.Title_DistanceFromLowerBarAxis;
                    break;
            }
        }

        #endregion
        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only when disposing is true. The base class
            // then disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlWebPlates));
            this.webPlatesParamsGroup = new System.Windows.Forms.GroupBox();
            this.distanceFromLeftBarEdgeLabel = new System.Windows.Forms.Label();
            this.distanceFromRightBarEdgeLabel = new System.Windows.Forms.Label();
            this.centerCheckBox = new System.Windows.Forms.CheckBox();
            this.dpwLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.distanceFromRightBarAxisEditBox = new REX.Controls.Forms.REXEditBox();
            this.distanceFromRightBarAxisLabel = new System.Windows.Forms.Label();
            this.c2wLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.c1wLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.tpwLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.bpwLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.lpwLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.oneSidedCheckBox = new System.Windows.Forms.CheckBox();
            this.widthEditBox = new REX.Controls.Forms.REXEditBox();
            this.widthLabel = new System.Windows.Forms.Label();
            this.materialLabel = new System.Windows.Forms.Label();
            this.materialComboBox = new System.Windows.Forms.ComboBox();
            this.distanceFromRightBarEdgeEditBox = new REX.Controls.Forms.REXEditBox();
            this.distanceFromLeftBarEdgeEditBox = new REX.Controls.Forms.REXEditBox();
            this.thicknessEditBox = new REX.Controls.Forms.REXEditBox();
            this.thicknessLabel = new System.Windows.Forms.Label();
            this.lengthEditBox = new REX.Controls.Forms.REXEditBox();
            this.lengthLabel = new System.Windows.Forms.Label();
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.webPlatesParamsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // webPlatesParamsGroup
            // 
            this.webPlatesParamsGroup.Controls.Add(this.distanceFromLeftBarEdgeLabel);
            this.webPlatesParamsGroup.Controls.Add(this.distanceFromRightBarEdgeLabel);
            this.webPlatesParamsGroup.Controls.Add(this.centerCheckBox);
            this.webPlatesParamsGroup.Controls.Add(this.dpwLabel);
            this.webPlatesParamsGroup.Controls.Add(this.distanceFromRightBarAxisEditBox);
            this.webPlatesParamsGroup.Controls.Add(this.distanceFromRightBarAxisLabel);
            this.webPlatesParamsGroup.Controls.Add(this.c2wLabel);
            this.webPlatesParamsGroup.Controls.Add(this.c1wLabel);
            this.webPlatesParamsGroup.Controls.Add(this.tpwLabel);
            this.webPlatesParamsGroup.Controls.Add(this.bpwLabel);
            this.webPlatesParamsGroup.Controls.Add(this.lpwLabel);
            this.webPlatesParamsGroup.Controls.Add(this.oneSidedCheckBox);
            this.webPlatesParamsGroup.Controls.Add(this.widthEditBox);
            this.webPlatesParamsGroup.Controls.Add(this.widthLabel);
            this.webPlatesParamsGroup.Controls.Add(this.materialLabel);
            this.webPlatesParamsGroup.Controls.Add(this.materialComboBox);
            this.webPlatesParamsGroup.Controls.Add(this.distanceFromRightBarEdgeEditBox);
            this.webPlatesParamsGroup.Controls.Add(this.distanceFromLeftBarEdgeEditBox);
            this.webPlatesParamsGroup.Controls.Add(this.thicknessEditBox);
            this.webPlatesParamsGroup.Controls.Add(this.thicknessLabel);
            this.webPlatesParamsGroup.Controls.Add(this.lengthEditBox);
            this.webPlatesParamsGroup.Controls.Add(this.lengthLabel);
            this.webPlatesParamsGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.webPlatesParamsGroup, "webPlatesParamsGroup");
            this.webPlatesParamsGroup.Name = "webPlatesParamsGroup";
            this.webPlatesParamsGroup.TabStop = false;
            // 
            // distanceFromLeftBarEdgeLabel
            // 
            resources.ApplyResources(this.distanceFromLeftBarEdgeLabel, "distanceFromLeftBarEdgeLabel");
            this.distanceFromLeftBarEdgeLabel.Name = "distanceFromLeftBarEdgeLabel";
            // 
            // distanceFromRightBarEdgeLabel
            // 
            resources.ApplyResources(this.distanceFromRightBarEdgeLabel, "distanceFromRightBarEdgeLabel");
            this.distanceFromRightBarEdgeLabel.BackColor = System.Drawing.SystemColors.Control;
            this.distanceFromRightBarEdgeLabel.Name = "distanceFromRightBarEdgeLabel";
            // 
            // centerCheckBox
            // 
            resources.ApplyResources(this.centerCheckBox, "centerCheckBox");
            this.centerCheckBox.Name = "centerCheckBox";
            this.centerCheckBox.UseVisualStyleBackColor = true;
            this.centerCheckBox.CheckedChanged += new System.EventHandler(this.centerCheckBox_CheckedChanged);
            // 
            // dpwLabel
            // 
            this.dpwLabel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.dpwLabel, "dpwLabel");
            this.dpwLabel.IndexCoeff = 0.9D;
            this.dpwLabel.LeftAlign = false;
            this.dpwLabel.Name = "dpwLabel";
            // 
            // distanceFromRightBarAxisEditBox
            // 
            this.distanceFromRightBarAxisEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.distanceFromRightBarAxisEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.distanceFromRightBarAxisEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.distanceFromRightBarAxisEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.distanceFromRightBarAxisEditBox.Complex = false;
            this.distanceFromRightBarAxisEditBox.ComplexSeparator = "\u00A0";
            this.distanceFromRightBarAxisEditBox.ComplexSpaceSeparator = false;
            this.distanceFromRightBarAxisEditBox.ComplexUnitOnEnd = false;
            this.distanceFromRightBarAxisEditBox.CorrectValue = "";
            this.distanceFromRightBarAxisEditBox.DataType = REX.Controls.Common.EControlType.UNIT_CONTROL;
            this.distanceFromRightBarAxisEditBox.Epsilon = 0D;
            this.distanceFromRightBarAxisEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.distanceFromRightBarAxisEditBox, "distanceFromRightBarAxisEditBox");
            this.distanceFromRightBarAxisEditBox.MaxTokens = 0;
            this.distanceFromRightBarAxisEditBox.MinTokens = 0;
            this.distanceFromRightBarAxisEditBox.Name = "distanceFromRightBarAxisEditBox";
            this.distanceFromRightBarAxisEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
            this.distanceFromRightBarAxisEditBox.OriginalTextOnEnter = true;
            this.distanceFromRightBarAxisEditBox.RangeMax = 0D;
            this.distanceFromRightBarAxisEditBox.RangeMin = 0D;
            this.distanceFromRightBarAxisEditBox.RememberCorrect = true;
            this.distanceFromRightBarAxisEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Default;
            this.distanceFromRightBarAxisEditBox.RoundingIncrement = 0.01D;
            this.distanceFromRightBarAxisEditBox.Separator = ",";
            this.distanceFromRightBarAxisEditBox.Tag = "UC_SectionDim";
            // 
            // distanceFromRightBarAxisLabel
            // 
            resources.ApplyResources(this.distanceFromRightBarAxisLabel, "distanceFromRightBarAxisLabel");
            this.distanceFromRightBarAxisLabel.Name = "distanceFromRightBarAxisLabel";
            // 
            // c2wLabel
            // 
            this.c2wLabel.IndexCoeff = 0.9D;
            this.c2wLabel.LeftAlign = false;
            resources.ApplyResources(this.c2wLabel, "c2wLabel");
            this.c2wLabel.Name = "c2wLabel";
            // 
            // c1wLabel
            // 
            this.c1wLabel.IndexCoeff = 0.9D;
            this.c1wLabel.LeftAlign = false;
            resources.ApplyResources(this.c1wLabel, "c1wLabel");
            this.c1wLabel.Name = "c1wLabel";
            // 
            // tpwLabel
            // 
            this.tpwLabel.IndexCoeff = 0.9D;
            this.tpwLabel.LeftAlign = false;
            resources.ApplyResources(this.tpwLabel, "tpwLabel");
            this.tpwLabel.Name = "tpwLabel";
            // 
            // bpwLabel
            // 
            this.bpwLabel.IndexCoeff = 0.9D;
            this.bpwLabel.LeftAlign = false;
            resources.ApplyResources(this.bpwLabel, "bpwLabel");
            this.bpwLabel.Name = "bpwLabel";
            // 
            // lpwLabel
            // 
            this.lpwLabel.IndexCoeff = 0.9D;
            this.lpwLabel.LeftAlign = false;
            resources.ApplyResources(this.lpwLabel, "lpwLabel");
            this.lpwLabel.Name = "lpwLabel";
            // 
            // oneSidedCheckBox
            // 
            resources.ApplyResources(this.oneSidedCheckBox, "oneSidedCheckBox");
            this.oneSidedCheckBox.Name = "oneSidedCheckBox";
            this.oneSidedCheckBox.UseVisualStyleBackColor = true;
            this.oneSidedCheckBox.CheckedChanged += new System.EventHandler(this.oneSidedCheckBox_CheckedChanged);
            // 
            // widthEditBox
            // 
            this.widthEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.widthEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.widthEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.widthEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.widthEditBox.Complex = false;
            this.widthEditBox.ComplexSeparator = "\u00A0";
            this.widthEditBox.ComplexSpaceSeparator = false;
            this.widthEditBox.ComplexUnitOnEnd = false;
            this.widthEditBox.CorrectValue = "";
            this.widthEditBox.DataType = REX.Controls.Common.EControlType.UNIT_CONTROL;
            this.widthEditBox.Epsilon = 0D;
            this.widthEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.widthEditBox, "widthEditBox");
            this.widthEditBox.MaxTokens = 0;
            this.widthEditBox.MinTokens = 0;
            this.widthEditBox.Name = "widthEditBox";
            this.widthEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
            this.widthEditBox.OriginalTextOnEnter = true;
            this.widthEditBox.RangeMax = 0D;
            this.widthEditBox.RangeMin = 0D;
            this.widthEditBox.RememberCorrect = true;
            this.widthEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Default;
            this.widthEditBox.RoundingIncrement = 0.01D;
            this.widthEditBox.Separator = ",";
            this.widthEditBox.Tag = "UC_SectionDim";
            this.widthEditBox.Validated += new System.EventHandler(this.widthEditBox_Validated);
            // 
            // widthLabel
            // 
            resources.ApplyResources(this.widthLabel, "widthLabel");
            this.widthLabel.Name = "widthLabel";
            // 
            // materialLabel
            // 
            resources.ApplyResources(this.materialLabel, "materialLabel");
            this.materialLabel.Name = "materialLabel";
            // 
            // materialComboBox
            // 
            this.materialComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.materialComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.materialComboBox, "materialComboBox");
            this.materialComboBox.Name = "materialComboBox";
            // 
            // distanceFromRightBarEdgeEditBox
            // 
            this.distanceFromRightBarEdgeEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.distanceFromRightBarEdgeEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.distanceFromRightBarEdgeEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.distanceFromRightBarEdgeEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.distanceFromRightBarEdgeEditBox.Complex = false;
            this.distanceFromRightBarEdgeEditBox.ComplexSeparator = "\u00A0";
            this.distanceFromRightBarEdgeEditBox.ComplexSpaceSeparator = false;
            this.distanceFromRightBarEdgeEditBox.ComplexUnitOnEnd = false;
            this.distanceFromRightBarEdgeEditBox.CorrectValue = "";
            this.distanceFromRightBarEdgeEditBox.DataType = REX.Controls.Common.EControlType.UNIT_CONTROL;
            this.distanceFromRightBarEdgeEditBox.Epsilon = 0D;
            this.distanceFromRightBarEdgeEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.distanceFromRightBarEdgeEditBox, "distanceFromRightBarEdgeEditBox");
            this.distanceFromRightBarEdgeEditBox.MaxTokens = 0;
            this.distanceFromRightBarEdgeEditBox.MinTokens = 0;
            this.distanceFromRightBarEdgeEditBox.Name = "distanceFromRightBarEdgeEditBox";
            this.distanceFromRightBarEdgeEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
            this.distanceFromRightBarEdgeEditBox.OriginalTextOnEnter = true;
            this.distanceFromRightBarEdgeEditBox.RangeMax = 0D;
            this.distanceFromRightBarEdgeEditBox.RangeMin = 0D;
            this.distanceFromRightBarEdgeEditBox.RememberCorrect = true;
            this.distanceFromRightBarEdgeEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Default;
            this.distanceFromRightBarEdgeEditBox.RoundingIncrement = 0.01D;
            this.distanceFromRightBarEdgeEditBox.Separator = ",";
            this.distanceFromRightBarEdgeEditBox.Tag = "UC_SectionDim";
            this.distanceFromRightBarEdgeEditBox.LostFocus += new System.EventHandler(this.distanceFromBarEdgeEditBox_LostFocus);
            this.distanceFromRightBarEdgeEditBox.Validated += new System.EventHandler(this.distanceFromRightBarEdgeEditBox_Validated);
            // 
            // distanceFromLeftBarEdgeEditBox
            // 
            this.distanceFromLeftBarEdgeEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.distanceFromLeftBarEdgeEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.distanceFromLeftBarEdgeEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.distanceFromLeftBarEdgeEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.distanceFromLeftBarEdgeEditBox.Complex = false;
            this.distanceFromLeftBarEdgeEditBox.ComplexSeparator = "\u00A0";
            this.distanceFromLeftBarEdgeEditBox.ComplexSpaceSeparator = false;
            this.distanceFromLeftBarEdgeEditBox.ComplexUnitOnEnd = false;
            this.distanceFromLeftBarEdgeEditBox.CorrectValue = "";
            this.distanceFromLeftBarEdgeEditBox.DataType = REX.Controls.Common.EControlType.UNIT_CONTROL;
            this.distanceFromLeftBarEdgeEditBox.Epsilon = 0D;
            this.distanceFromLeftBarEdgeEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.distanceFromLeftBarEdgeEditBox, "distanceFromLeftBarEdgeEditBox");
            this.distanceFromLeftBarEdgeEditBox.MaxTokens = 0;
            this.distanceFromLeftBarEdgeEditBox.MinTokens = 0;
            this.distanceFromLeftBarEdgeEditBox.Name = "distanceFromLeftBarEdgeEditBox";
            this.distanceFromLeftBarEdgeEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
            this.distanceFromLeftBarEdgeEditBox.OriginalTextOnEnter = true;
            this.distanceFromLeftBarEdgeEditBox.RangeMax = 0D;
            this.distanceFromLeftBarEdgeEditBox.RangeMin = 0D;
            this.distanceFromLeftBarEdgeEditBox.RememberCorrect = true;
            this.distanceFromLeftBarEdgeEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Default;
            this.distanceFromLeftBarEdgeEditBox.RoundingIncrement = 0.01D;
            this.distanceFromLeftBarEdgeEditBox.Separator = ",";
            this.distanceFromLeftBarEdgeEditBox.Tag = "UC_SectionDim";
            this.distanceFromLeftBarEdgeEditBox.LostFocus += new System.EventHandler(this.distanceFromBarEdgeEditBox_LostFocus);
            this.distanceFromLeftBarEdgeEditBox.Validated += new System.EventHandler(this.distanceFromLeftBarEdgeEditBox_Validated);
            // 
            // thicknessEditBox
            // 
            this.thicknessEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.thicknessEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.thicknessEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.thicknessEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.thicknessEditBox.Complex = false;
            this.thicknessEditBox.ComplexSeparator = "\u00A0";
            this.thicknessEditBox.ComplexSpaceSeparator = false;
            this.thicknessEditBox.ComplexUnitOnEnd = false;
            this.thicknessEditBox.CorrectValue = "";
            this.thicknessEditBox.DataType = REX.Controls.Common.EControlType.UNIT_CONTROL;
            this.thicknessEditBox.Epsilon = 0D;
            this.thicknessEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.thicknessEditBox, "thicknessEditBox");
            this.thicknessEditBox.MaxTokens = 0;
            this.thicknessEditBox.MinTokens = 0;
            this.thicknessEditBox.Name = "thicknessEditBox";
            this.thicknessEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
            this.thicknessEditBox.OriginalTextOnEnter = true;
            this.thicknessEditBox.RangeMax = 0D;
            this.thicknessEditBox.RangeMin = 0D;
            this.thicknessEditBox.RememberCorrect = true;
            this.thicknessEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Default;
            this.thicknessEditBox.RoundingIncrement = 0.01D;
            this.thicknessEditBox.Separator = ",";
            this.thicknessEditBox.Tag = "UC_SectionDim";
            // 
            // thicknessLabel
            // 
            resources.ApplyResources(this.thicknessLabel, "thicknessLabel");
            this.thicknessLabel.Name = "thicknessLabel";
            // 
            // lengthEditBox
            // 
            this.lengthEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.lengthEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.lengthEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.lengthEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.lengthEditBox.Complex = false;
            this.lengthEditBox.ComplexSeparator = "\u00A0";
            this.lengthEditBox.ComplexSpaceSeparator = false;
            this.lengthEditBox.ComplexUnitOnEnd = false;
            this.lengthEditBox.CorrectValue = "";
            this.lengthEditBox.DataType = REX.Controls.Common.EControlType.UNIT_CONTROL;
            this.lengthEditBox.Epsilon = 0D;
            this.lengthEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.lengthEditBox, "lengthEditBox");
            this.lengthEditBox.MaxTokens = 0;
            this.lengthEditBox.MinTokens = 0;
            this.lengthEditBox.Name = "lengthEditBox";
            this.lengthEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
            this.lengthEditBox.OriginalTextOnEnter = true;
            this.lengthEditBox.RangeMax = 0D;
            this.lengthEditBox.RangeMin = 0D;
            this.lengthEditBox.RememberCorrect = true;
            this.lengthEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Default;
            this.lengthEditBox.RoundingIncrement = 0.01D;
            this.lengthEditBox.Separator = ",";
            this.lengthEditBox.Tag = "UC_SectionDim";
            this.lengthEditBox.LostFocus += new System.EventHandler(this.lengthEditBox_LostFocus);
            this.lengthEditBox.Validated += new System.EventHandler(this.lengthEditBox_Validated);
            // 
            // lengthLabel
            // 
            resources.ApplyResources(this.lengthLabel, "lengthLabel");
            this.lengthLabel.Name = "lengthLabel";
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // UserControlWebPlates
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.webPlatesParamsGroup);
            this.Name = "UserControlWebPlates";
            this.VisibleChanged += new System.EventHandler(this.UserControlWebPlates_VisibleChanged);
            this.Enter += new System.EventHandler(this.UserControlWebPlates_VisibleChanged);
            this.webPlatesParamsGroup.ResumeLayout(false);
            this.webPlatesParamsGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
