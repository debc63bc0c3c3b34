/*
 * A tab for the upper-flange bolt groups, with a right child bound to the upper-right bolt set and
 * a left child bound to the upper-left set. Base steps go to both children, and an ImageDrawing
 * created in InitializeControl_Common decides, on visibility change or focus, which child is
 * editable. The right child acts as the source side: its ParamsChanged event is hooked to
 * ControlParamsChanged. When the geometry is symmetrical, that handler passes the upper-left set
 * type to the right child's SetData_Common and then refreshes the left child's dialog and enabled
 * state. SetData_Common and Symmetrical follow the same right-then-left order.
 */
using REX.Common;
using System;
using System.Windows.Forms;
using REX.Common.Steel.Connections;

namespace REX.DSteelConnSplice.Resources.Dialogs
{
    internal partial class UserControlUpperFlangeBolts : UserControlBaseClass
    {
        /// <summary>
        /// Drawing of the connection. It is null until InitializeControl_Common assigns it.
        /// </summary>
        ImageDrawing connImage;
        public UserControlUpperFlangeBolts(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
            InitializeControl();
        }

        #region ControlInfluence
        public void SetData_Common(Data.BoltsParams.BoltsSetType boltsSetType)
        {
            // Both lower-flange set types are sent to the right child, with the type passed
            // through unchanged. Any other set type, the upper-flange ones included, is ignored.
            switch (boltsSetType)
            {
                case Data.BoltsParams.BoltsSetType.BoltsLowerFlangeLeft:
                    rightBoltsParametersControl.SetData_Common(boltsSetType);
                    break;
                case Data.BoltsParams.BoltsSetType.BoltsLowerFlangeRight:
                    rightBoltsParametersControl.SetData_Common(boltsSetType);
                    break;
                default:
                    break;
            }
        }
        public void Symmetrical()
        {
            // The right child first runs SetData_Common on its own set and then again with the
            // upper-left set type. Only after that is the left child refreshed through
            // SetDialog_Common, so the refresh reads the state both calls leave.
            rightBoltsParametersControl.SetData_Common();
            rightBoltsParametersControl.SetData_Common(Data.BoltsParams.BoltsSetType.BoltsUpperFlangeLeft);
            leftBoltsParametersControl.SetDialog_Common();
        }

        /// <summary>
        /// Each setter applies the value to the left child, then to the right. None of them
        /// redraws.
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
            // Redraw after both children take the new code number.
            connImage.ReDraw();
        }
        #endregion

        #region eventsHandling
        /// <summary>
        /// Bound to both VisibleChanged and Enter. Index 1 of the upper flange joint array governs
        /// the left child and index 0 the right. A child is enabled only when its joint is Bolted.
        /// </summary>
        private void UserControlWebPlates_VisibleChanged(object sender, EventArgs e)
        {
            leftBoltsParametersControl.EnableControls(connImage.Params.FlangeUpJoint[1] == ImageDrawing.Parameters.JointType.Bolted, connImage.Params.SameBolts);
            rightBoltsParametersControl.EnableControls(connImage.Params.FlangeUpJoint[0] == ImageDrawing.Parameters.JointType.Bolted, connImage.Params.SameBolts);
            connImage.ReDraw();
        }
        /// <summary>
        /// Called whenever the right child raises ParamsChanged. Without symmetrical geometry it
        /// does nothing. With it, the right child's SetData_Common gets the upper-left set type,
        /// the left child's dialog is refilled, and the left child's enabled state is recomputed
        /// from joint index 1.
        /// </summary>
        private void ControlParamsChanged()
        {
            if (((Extension)ThisExtension).ControlGeom.Symmetrical())
            {
                rightBoltsParametersControl.SetData_Common(Data.BoltsParams.BoltsSetType.BoltsUpperFlangeLeft);
                leftBoltsParametersControl.SetDialog_Common();
                leftBoltsParametersControl.EnableControls(connImage.Params.FlangeUpJoint[1] == ImageDrawing.Parameters.JointType.Bolted, connImage.Params.SameBolts);
            }
        }
        #endregion

        #region BaseProcedures
        protected override void InitializeControl_Common()
        {
            leftBoltsParametersControl.ThisExtension = ThisExtension;
            rightBoltsParametersControl.ThisExtension = ThisExtension;
            leftBoltsParametersControl.InitializeControl_Common(Data.BoltsParams.BoltsSetType.BoltsUpperFlangeLeft);
            rightBoltsParametersControl.InitializeControl_Common(Data.BoltsParams.BoltsSetType.BoltsUpperFlangeRight);
            // This subscription ties left-side updates to edits made on the right child.
            rightBoltsParametersControl.ParamsChanged += ControlParamsChanged;
            connImage = new ImageDrawing(pictureBox, ImageDrawing.TabType.UpperPlateBolts);
        }
        protected override void SetData_Common()
        {
            rightBoltsParametersControl.SetData_Common();
            // The right child is saved first. When the geometry is symmetrical, the left child is
            // then set up with the upper-right set type before it saves, so its save follows a
            // refill from the right-hand set.
            if (((Extension)ThisExtension).ControlGeom.Symmetrical())
            {
                leftBoltsParametersControl.SetDialog_Common(Data.BoltsParams.BoltsSetType.BoltsUpperFlangeRight);
            }
            leftBoltsParametersControl.SetData_Common();
        }
        protected override void SetDialog_Common()
        {
            rightBoltsParametersControl.SetDialog_Common();
            leftBoltsParametersControl.SetDialog_Common();
            // Enabling uses the stored joint types, secondary for the left child and primary for
            // the right. Only after that is the image drawn for the current subType.
            leftBoltsParametersControl.EnableControls(ThisData.General.secondaryUpperFlangeJointType == Data.GeneralParams.JointType.Bolted, connImage.Params.SameBolts);
            rightBoltsParametersControl.EnableControls(ThisData.General.primaryUpperFlangeJointType == Data.GeneralParams.JointType.Bolted, connImage.Params.SameBolts);
            connImage.Draw(ThisData.General.subType);
        }
        protected override void SetLayout_Common()
        {
            rightBoltsParametersControl.SetLayout_Common();
            leftBoltsParametersControl.SetLayout_Common();
        }
        #endregion
    }
}
