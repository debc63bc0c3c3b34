/*
 * Shows the bolt parameters of a splice's web joint as two bolt panels, one per side, next to a
 * picture of the connection. The base class drives the page through InitializeControl_Common,
 * SetData_Common, SetDialog_Common and SetLayout_Common, and this class passes each call on to
 * both panels. When the connection geometry is symmetrical, the right panel's values are also
 * stored as the left web bolt set and the left panel is refreshed from them, so both sides match.
 * The picture's parameters decide which panel is enabled, and the picture is redrawn when the page
 * is shown or the code number changes.
 */
using System;
using System.Windows.Forms;
using REX.Controls;
using REX.Controls.Forms;
using REX.Common.Steel.Connections;

namespace REX.DSteelConnSplice.Resources.Dialogs
{
    internal class UserControlWebBolts : UserControlBaseClass
    {
        /// <summary>
        /// Created only in InitializeControl_Common, so the handlers and SetDialog_Common that use
        /// it depend on that call having run first.
        /// </summary>
        private ImageDrawing connImage;

        private System.ComponentModel.IContainer components = null;
        private REXPictureBox pictureBox;
        private UserControlBolts rightBoltsParametersControl;
        private UserControlBolts leftBoltsParametersControl;
        private Label diameterLabel;
        private Label classLabel;
        private Label shearPortionLabel;
        private Label connectionCategoryLabel;
        private Label miLabel;
        private Label ksFactorLabel;
        private Label rowsLabel;
        private Label colsLabel;
        private Label e1Label;
        private Label p1Label;
        private Label e2Label;
        private Label p2Label;

        public UserControlWebBolts(REX.Common.REXExtension Ext) : base(Ext)
        {
            InitializeComponent();
            InitializeControl();
        }

        /// <summary>
        /// Hooked to both VisibleChanged and Enter. WebJoint index 1 drives the left panel and
        /// index 0 the right, and a panel is enabled only when its side's joint is bolted.
        /// SameBolts is passed through to each panel unchanged.
        /// </summary>
        private void UserControlWebPlates_VisibleChanged(Object sender, EventArgs e)
        {
            leftBoltsParametersControl.EnableControls(connImage.Params.WebJoint[1] == ImageDrawing.Parameters.JointType.Bolted, connImage.Params.SameBolts);
            rightBoltsParametersControl.EnableControls(connImage.Params.WebJoint[0] == ImageDrawing.Parameters.JointType.Bolted, connImage.Params.SameBolts);
            connImage.ReDraw();
        }

        /// <summary>
        /// Subscribed only to the right panel's ParamsChanged, so edits flow from right to left and
        /// never back. When the geometry is not symmetrical it does nothing.
        /// </summary>
        private void ControlParamsChanged()
        {
            if (ThisExtension.ControlGeom.Symmetrical())
            {
                rightBoltsParametersControl.SetData_Common(Data.BoltsParams.BoltsSetType.BoltsWebLeft);
                leftBoltsParametersControl.SetDialog_Common();
                leftBoltsParametersControl.EnableControls(connImage.Params.WebJoint[1] == ImageDrawing.Parameters.JointType.Bolted, connImage.Params.SameBolts);
            }
        }

        /// <summary>
        /// ThisExtension must be set on each panel before its own initialization, because the
        /// designer leaves it null.
        /// </summary>
        protected override void InitializeControl_Common()
        {
            leftBoltsParametersControl.ThisExtension = ThisExtension;
            rightBoltsParametersControl.ThisExtension = ThisExtension;
            leftBoltsParametersControl.InitializeControl_Common(Data.BoltsParams.BoltsSetType.BoltsWebLeft);
            rightBoltsParametersControl.InitializeControl_Common(Data.BoltsParams.BoltsSetType.BoltsWebRight);
            rightBoltsParametersControl.ParamsChanged += ControlParamsChanged;
            connImage = new ImageDrawing(pictureBox, ImageDrawing.TabType.WebBolts);
        }

        /// <summary>
        /// In the symmetrical case the left panel's own entries are not saved. The right values are
        /// written as the left set instead, and the left panel then shows them. The right panel is
        /// always saved last, under its own set.
        /// </summary>
        protected override void SetData_Common()
        {
            if (!ThisExtension.ControlGeom.Symmetrical())
            {
                leftBoltsParametersControl.SetData_Common();
            }
            else
            {
                rightBoltsParametersControl.SetData_Common(Data.BoltsParams.BoltsSetType.BoltsWebLeft);
                leftBoltsParametersControl.SetDialog_Common();
            }

            rightBoltsParametersControl.SetData_Common();
        }

        /// <summary>
        /// Unlike the visibility handler, enablement here comes from the stored data: the secondary
        /// web joint type controls the left panel and the primary one the right.
        /// </summary>
        protected override void SetDialog_Common()
        {
            leftBoltsParametersControl.SetDialog_Common();
            rightBoltsParametersControl.SetDialog_Common();
            leftBoltsParametersControl.EnableControls(ThisData.General.secondaryWebJointType == Data.GeneralParams.JointType.Bolted, connImage.Params.SameBolts);
            rightBoltsParametersControl.EnableControls(ThisData.General.primaryWebJointType == Data.GeneralParams.JointType.Bolted, connImage.Params.SameBolts);
            connImage.Draw(ThisData.General.subType);
        }

        protected override void SetLayout_Common()
        {
            leftBoltsParametersControl.SetLayout_Common();
            rightBoltsParametersControl.SetLayout_Common();
        }

        /// <summary>
        /// Saves the right side, copies it into the left set, refreshes the left panel, and only
        /// then centers both panels.
        /// </summary>
        public void Symmetrical()
        {
            rightBoltsParametersControl.SetData_Common();
            rightBoltsParametersControl.SetData_Common(Data.BoltsParams.BoltsSetType.BoltsWebLeft);
            leftBoltsParametersControl.SetDialog_Common();
            rightBoltsParametersControl.Center();
            leftBoltsParametersControl.Center();
        }

        /// <summary>
        /// Each SetTheSame method passes one value to both panels, so left and right stay equal for
        /// that property.
        /// </summary>
        public void SetTheSameBoltsDiameter(string boltsDiameter)
        {
            leftBoltsParametersControl.SetTheSameBoltsDiameter(boltsDiameter);
            rightBoltsParametersControl.SetTheSameBoltsDiameter(boltsDiameter);
        }

        public void SetTheSameBoltsClass(string boltsClass)
        {
            leftBoltsParametersControl.SetTheSameBoltsClass(boltsClass);
            rightBoltsParametersControl.SetTheSameBoltsClass(boltsClass);
        }

        public void SetTheSameBoltsShearPlane(Data.BoltsParams.ShearPortionType boltsShearPlane)
        {
            leftBoltsParametersControl.SetTheSameBoltsShearPlane(boltsShearPlane);
            rightBoltsParametersControl.SetTheSameBoltsShearPlane(boltsShearPlane);
        }

        public void SetTheSameBoltsConnectionCategory(char boltsConnectionCategory)
        {
            leftBoltsParametersControl.SetTheSameBoltsConnectionCategory(boltsConnectionCategory);
            rightBoltsParametersControl.SetTheSameBoltsConnectionCategory(boltsConnectionCategory);
        }

        public void SetTheSameBoltsMiFactor(double boltsMi)
        {
            leftBoltsParametersControl.SetTheSameBoltsMiFactor(boltsMi);
            rightBoltsParametersControl.SetTheSameBoltsMiFactor(boltsMi);
        }

        public void SetTheSameBoltsKsFactor(double boltsKs)
        {
            leftBoltsParametersControl.SetTheSameBoltsKsFactor(boltsKs);
            rightBoltsParametersControl.SetTheSameBoltsKsFactor(boltsKs);
        }

        public void SetCodeNumber(JointCodeNumber codeNumber)
        {
            leftBoltsParametersControl.SetCodeNumber(codeNumber);
            rightBoltsParametersControl.SetCodeNumber(codeNumber);
            // Redrawn after both panels take the new code number, so the picture reflects it.
            connImage.ReDraw();
        }

        public void SetDistances()
        {
            rightBoltsParametersControl.SetDistances();
            leftBoltsParametersControl.SetDistances();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides the layout, this wires the same handler to VisibleChanged and Enter.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlWebBolts));
            this.pictureBox = new REXPictureBox();
            this.rightBoltsParametersControl = new UserControlBolts();
            this.leftBoltsParametersControl = new UserControlBolts();
            this.diameterLabel = new Label();
            this.classLabel = new Label();
            this.shearPortionLabel = new Label();
            this.connectionCategoryLabel = new Label();
            this.miLabel = new Label();
            this.ksFactorLabel = new Label();
            this.rowsLabel = new Label();
            this.colsLabel = new Label();
            this.e1Label = new Label();
            this.p1Label = new Label();
            this.e2Label = new Label();
            this.p2Label = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // rightBoltsParametersControl
            // 
            resources.ApplyResources(this.rightBoltsParametersControl, "rightBoltsParametersControl");
            this.rightBoltsParametersControl.Name = "rightBoltsParametersControl";
            this.rightBoltsParametersControl.ThisExtension = null;
            // 
            // leftBoltsParametersControl
            // 
            resources.ApplyResources(this.leftBoltsParametersControl, "leftBoltsParametersControl");
            this.leftBoltsParametersControl.Name = "leftBoltsParametersControl";
            this.leftBoltsParametersControl.ThisExtension = null;
            // 
            // diameterLabel
            // 
            resources.ApplyResources(this.diameterLabel, "diameterLabel");
            this.diameterLabel.Name = "diameterLabel";
            // 
            // classLabel
            // 
            resources.ApplyResources(this.classLabel, "classLabel");
            this.classLabel.Name = "classLabel";
            // 
            // shearPortionLabel
            // 
            resources.ApplyResources(this.shearPortionLabel, "shearPortionLabel");
            this.shearPortionLabel.Name = "shearPortionLabel";
            // 
            // connectionCategoryLabel
            // 
            resources.ApplyResources(this.connectionCategoryLabel, "connectionCategoryLabel");
            this.connectionCategoryLabel.Name = "connectionCategoryLabel";
            // 
            // miLabel
            // 
            resources.ApplyResources(this.miLabel, "miLabel");
            this.miLabel.Name = "miLabel";
            // 
            // ksFactorLabel
            // 
            resources.ApplyResources(this.ksFactorLabel, "ksFactorLabel");
            this.ksFactorLabel.Name = "ksFactorLabel";
            // 
            // rowsLabel
            // 
            resources.ApplyResources(this.rowsLabel, "rowsLabel");
            this.rowsLabel.Name = "rowsLabel";
            // 
            // colsLabel
            // 
            resources.ApplyResources(this.colsLabel, "colsLabel");
            this.colsLabel.Name = "colsLabel";
            // 
            // e1Label
            // 
            resources.ApplyResources(this.e1Label, "e1Label");
            this.e1Label.Name = "e1Label";
            // 
            // p1Label
            // 
            resources.ApplyResources(this.p1Label, "p1Label");
            this.p1Label.Name = "p1Label";
            // 
            // e2Label
            // 
            resources.ApplyResources(this.e2Label, "e2Label");
            this.e2Label.Name = "e2Label";
            // 
            // p2Label
            // 
            resources.ApplyResources(this.p2Label, "p2Label");
            this.p2Label.Name = "p2Label";
            // 
            // UserControlWebBolts
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.p2Label);
            this.Controls.Add(this.e2Label);
            this.Controls.Add(this.p1Label);
            this.Controls.Add(this.e1Label);
            this.Controls.Add(this.colsLabel);
            this.Controls.Add(this.rowsLabel);
            this.Controls.Add(this.ksFactorLabel);
            this.Controls.Add(this.miLabel);
            this.Controls.Add(this.connectionCategoryLabel);
            this.Controls.Add(this.shearPortionLabel);
            this.Controls.Add(this.classLabel);
            this.Controls.Add(this.diameterLabel);
            this.Controls.Add(this.leftBoltsParametersControl);
            this.Controls.Add(this.rightBoltsParametersControl);
            this.Controls.Add(this.pictureBox);
            this.Name = "UserControlWebBolts";
            this.VisibleChanged += new EventHandler(this.UserControlWebPlates_VisibleChanged);
            this.Enter += new EventHandler(this.UserControlWebPlates_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
