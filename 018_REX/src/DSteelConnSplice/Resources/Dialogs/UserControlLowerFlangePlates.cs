/*
 * A tab for the lower-flange splice plates. It holds an internal and an external
 * UserControlFlangePlates and passes each base step and each shared-value setter to both. An
 * ImageDrawing on the picture box, created in InitializeControl_Common, supplies the
 * plate-existence bits and the SameMaterials flag that decide which child is editable when
 * visibility changes. SetDialog_Common instead takes plate existence from the stored plate data.
 * Center, SetLengthPlates and SetTheSameMaterialForAllComponents only fan out to both children.
 */
using REX.Common;
using System;
using System.Windows.Forms;

namespace REX.DSteelConnSplice.Resources.Dialogs
{
    internal partial class UserControlLowerFlangePlates : UserControlBaseClass
    {
        /// <summary>
        /// Connection drawing for this tab. It is assigned in InitializeControl_Common and read by
        /// the visibility handler and by SetDialog_Common.
        /// </summary>
        ImageDrawing connImage;

        public UserControlLowerFlangePlates(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
            InitializeControl();
        }
        public void Center()
        {
            internalPlateParametersControl.Center();
            externalPlateParametersControl.Center();
        }
        public void SetTheSameMaterialForAllComponents(string materialName)
        {
            internalPlateParametersControl.SetTheSameMaterialForAllComponents(materialName);
            externalPlateParametersControl.SetTheSameMaterialForAllComponents(materialName);
        }
        public void SetDialog_Common(Data.PlateParams.PlateType plateType)
        {
            // Routes by plate type: UpperFlangeExternal goes to the external child and
            // UpperFlangeInternal to the internal child, each receiving that upper type. Any other
            // value, the lower-flange types included, leaves both children untouched.
            switch (plateType)
            {
                case Data.PlateParams.PlateType.UpperFlangeExternal:
                    externalPlateParametersControl.SetDialog_Common(plateType);
                    break;
                case Data.PlateParams.PlateType.UpperFlangeInternal:
                    internalPlateParametersControl.SetDialog_Common(plateType);
                    break;
                default:
                    break;
            }
        }
        public void SetLengthPlates()
        {
            internalPlateParametersControl.SetLengthPlate();
            externalPlateParametersControl.SetLengthPlate();
        }

        #region EventsHandling
        private void UserControlLowerFlangePlates_VisibleChanged(object sender, EventArgs e)
        {
            bool externalDownPlatesExist = false;
            // PlatesExist is a bit set, so a nonzero AND with a flag means that plate is present.
            // The external child is enabled only if the external-down bit is set, and the internal
            // child only if the internal-down bit is set.
            if ((connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST) > 0) externalDownPlatesExist = true;
            bool internalDownPlatesExist = false;
            if ((connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST) > 0) internalDownPlatesExist = true;
            internalPlateParametersControl.EnableControls(internalDownPlatesExist, connImage.Params.SameMaterials);
            externalPlateParametersControl.EnableControls(externalDownPlatesExist, connImage.Params.SameMaterials);
            connImage.ReDraw();
        }
        #endregion

        #region BaseProcedures

        protected override void InitializeControl_Common()
        {
            internalPlateParametersControl.ThisExtension = ThisExtension;
            externalPlateParametersControl.ThisExtension = ThisExtension;
            // Each child is bound to its lower-flange plate type before the drawing is created.
            internalPlateParametersControl.InitializeControl_Common(Data.PlateParams.PlateType.LowerFlangeInternal);
            externalPlateParametersControl.InitializeControl_Common(Data.PlateParams.PlateType.LowerFlangeExternal);
            connImage = new ImageDrawing(pictureBox, ImageDrawing.TabType.LowerFlangePlates);
        }
        protected override void SetData_Common()
        {
            internalPlateParametersControl.SetData_Common();
            externalPlateParametersControl.SetData_Common();
        }
        protected override void SetDialog_Common()
        {
            internalPlateParametersControl.SetDialog_Common();
            externalPlateParametersControl.SetDialog_Common();
            bool externalDownPlates = false;
            // Plates is indexed by the plate type cast to int, so the enum order must match the
            // array layout. The exist flag decides whether each child is editable.
            if (ThisData.Plates[(int)Data.PlateParams.PlateType.LowerFlangeExternal].exist) externalDownPlates = true;
            bool internalDownPlates = false;
            if (ThisData.Plates[(int)Data.PlateParams.PlateType.LowerFlangeInternal].exist) internalDownPlates = true;
            internalPlateParametersControl.EnableControls(internalDownPlates, connImage.Params.SameMaterials);
            externalPlateParametersControl.EnableControls(externalDownPlates, connImage.Params.SameMaterials);
            // Drawn last, after both children are filled and enabled.
            connImage.Draw(ThisData.General.subType);
        }
        protected override void SetLayout_Common()
        {
            internalPlateParametersControl.SetLayout_Common();
            externalPlateParametersControl.SetLayout_Common();
        }

        #endregion
    }
}
