/*
 * A tab that edits the two lower-flange bolt groups. It holds a right and a left UserControlBolts
 * and passes each base-class step (initialize, read data, fill dialog, layout) to both, right
 * first. An ImageDrawing on the picture box shows the connection. It is built in
 * InitializeControl_Common, and both the visibility/enter handler and SetDialog_Common read its
 * parameters to decide which child is editable. The SetTheSame… methods and SetCodeNumber push one
 * value to both children, so a change made elsewhere reaches both sides at once.
 */
using REX.Common;
using System;
using System.Windows.Forms;
using REX.Common.Steel.Connections;

namespace REX.DSteelConnSplice.Resources.Dialogs
{
    internal partial class UserControlLowerFlangeBolts : UserControlBaseClass
    {
        /// <summary>
        /// Drawing of the connection for the lower-plate bolts tab. It is null until
        /// InitializeControl_Common assigns it, and every method that reads it depends on that
        /// having run.
        /// </summary>
        ImageDrawing connImage;

        public UserControlLowerFlangeBolts(REXExtension Ext)
            : base(Ext)
        {
            // The designer controls must exist first, since the setup that follows works on the
            // child bolt controls and the picture box.
            InitializeComponent();
            InitializeControl();
        }

        #region EventHandling
        /// <summary>
        /// Runs on both VisibleChanged and Enter. Index 0 of the lower flange joint array drives
        /// the right child and index 1 drives the left. A child is enabled only when its joint is
        /// Bolted, and SameBolts is passed to each.
        /// </summary>
        private void UserControlWebPlates_VisibleChanged(object sender, EventArgs e)
        {
            rightBoltsParametersControl.EnableControls(connImage.Params.FlangeDownJoint[0] == ImageDrawing.Parameters.JointType.Bolted, connImage.Params.SameBolts);
            leftBoltsParametersControl.EnableControls(connImage.Params.FlangeDownJoint[1] == ImageDrawing.Parameters.JointType.Bolted, connImage.Params.SameBolts);
            connImage.ReDraw();
        }
        #endregion

        #region BaseProcedures
        protected override void InitializeControl_Common()
        {
            // Children need the extension before their own initialization. Each child is then
            // bound to its own lower-flange bolt set, left or right.
            leftBoltsParametersControl.ThisExtension = ThisExtension;
            rightBoltsParametersControl.ThisExtension = ThisExtension;
            leftBoltsParametersControl.InitializeControl_Common(Data.BoltsParams.BoltsSetType.BoltsLowerFlangeLeft);
            rightBoltsParametersControl.InitializeControl_Common(Data.BoltsParams.BoltsSetType.BoltsLowerFlangeRight);
            connImage = new ImageDrawing(pictureBox, ImageDrawing.TabType.LowerPlateBolts);
        }
        protected override void SetData_Common()
        {
            // With symmetrical geometry, each child is first given the matching upper-flange set
            // type through SetDialog_Common, right to right and left to left. That step must come
            // before the SetData_Common calls below; otherwise only the children's own
            // SetData_Common runs.
            if (((Extension)ThisExtension).ControlGeom.Symmetrical())
            {
                rightBoltsParametersControl.SetDialog_Common(Data.BoltsParams.BoltsSetType.BoltsUpperFlangeRight);
                leftBoltsParametersControl.SetDialog_Common(Data.BoltsParams.BoltsSetType.BoltsUpperFlangeLeft);
            }
            rightBoltsParametersControl.SetData_Common();
            leftBoltsParametersControl.SetData_Common();
        }
        protected override void SetDialog_Common()
        {
            rightBoltsParametersControl.SetDialog_Common();
            leftBoltsParametersControl.SetDialog_Common();
            // Enabling here uses the stored joint types, primary for the right child and secondary
            // for the left, rather than the drawing parameters the event handler reads. The image
            // is drawn for the current subType only after both children are filled.
            rightBoltsParametersControl.EnableControls(ThisData.General.primaryLowerFlangeJointType == Data.GeneralParams.JointType.Bolted, connImage.Params.SameBolts);
            leftBoltsParametersControl.EnableControls(ThisData.General.secondaryLowerFlangeJointType == Data.GeneralParams.JointType.Bolted, connImage.Params.SameBolts);
            connImage.Draw(ThisData.General.subType);
        }
        protected override void SetLayout_Common()
        {
            rightBoltsParametersControl.SetLayout_Common();
            leftBoltsParametersControl.SetLayout_Common();
        }
        #endregion
        #region ControlInfluence
        /// <summary>
        /// This method and the setters after it put one value on both sides. Unlike SetCodeNumber,
        /// none of them redraws.
        /// </summary>
        public void SetTheSameBoltsDiameter(string boltsDiameter)
        {
            rightBoltsParametersControl.SetTheSameBoltsDiameter(boltsDiameter);
            leftBoltsParametersControl.SetTheSameBoltsDiameter(boltsDiameter);
        }
        public void SetTheSameBoltsClass(string boltsClass)
        {
            rightBoltsParametersControl.SetTheSameBoltsClass(boltsClass);
            leftBoltsParametersControl.SetTheSameBoltsClass(boltsClass);
        }
        public void SetTheSameBoltsShearPlane(Data.BoltsParams.ShearPortionType boltsShearPlane)
        {
            rightBoltsParametersControl.SetTheSameBoltsShearPlane(boltsShearPlane);
            leftBoltsParametersControl.SetTheSameBoltsShearPlane(boltsShearPlane);
        }
        public void SetTheSameBoltsConnectionCategory(char boltsConnectionCategory)
        {
            rightBoltsParametersControl.SetTheSameBoltsConnectionCategory(boltsConnectionCategory);
            leftBoltsParametersControl.SetTheSameBoltsConnectionCategory(boltsConnectionCategory);
        }
        public void SetTheSameBoltsMiFactor(double boltsMi)
        {
            rightBoltsParametersControl.SetTheSameBoltsMiFactor(boltsMi);
            leftBoltsParametersControl.SetTheSameBoltsMiFactor(boltsMi);
        }
        public void SetTheSameBoltsKsFactor(double boltsKs)
        {
            rightBoltsParametersControl.SetTheSameBoltsKsFactor(boltsKs);
            leftBoltsParametersControl.SetTheSameBoltsKsFactor(boltsKs);
        }
        public void SetCodeNumber(JointCodeNumber codeNumber)
        {
            rightBoltsParametersControl.SetCodeNumber(codeNumber);
            leftBoltsParametersControl.SetCodeNumber(codeNumber);
            // Redraw after both children take the new code number, so the picture reflects it.
            connImage.ReDraw();
        }
        #endregion
    }
}
