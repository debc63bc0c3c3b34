/*
 * Runs the upper-flange plate page by handing its work to two UserControlFlangePlates children,
 * one for the internal plate and one for the external plate, with an ImageDrawing sketch on the
 * picture box. The base class's hooks arrive as the _Common overrides and are forwarded to both
 * children, internal first, then external. Each child is enabled according to whether its plate
 * exists. That flag is read from the data in SetDialog and from the shared sketch Params whenever
 * the page's visibility changes.
 */
using REX.Common;
using System;
using System.Windows.Forms;

namespace REX.DSteelConnSplice.Resources.Dialogs
{
    /// <summary>
    /// The upper flange's cover plates (the right side's in a column splice), external and
    /// internal, with a sketch. In a symmetrical splice this page stands for both flanges: what it
    /// stores is loaded into the lower flange's page too, which then stores it for the lower plates.
    /// </summary>
    internal partial class UserControlUpperFlangePlates : UserControlBaseClass
    {
        /// <summary>
        /// Created in InitializeControl_Common; its Params are the static set that every page's
        /// sketch shares.
        /// </summary>
        ImageDrawing connImage;

        public UserControlUpperFlangePlates(REXExtension Ext)
            : base(Ext)
        {
            // InitializeComponent must run before InitializeControl, because
            // InitializeControl_Common uses the child controls and the picture box that the
            // designer creates.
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

        public void SetLengthPlates()
        {
            internalPlateParametersControl.SetLengthPlate();
            externalPlateParametersControl.SetLengthPlate();
        }

        #region EventsHandling

        /// <summary>
        /// Reads the shared sketch Params, which other pages write, so the enabling and the sketch
        /// catch up with choices made elsewhere each time the page is shown or hidden.
        /// </summary>
        private void UserControlUpperFlangePlates_VisibleChanged(object sender, EventArgs e)
        {
            bool externalUpPlatesExist = (connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST) > 0;
            bool internalUpPlatesExist = (connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST) > 0;
            internalPlateParametersControl.EnableControls(internalUpPlatesExist, connImage.Params.SameMaterials);
            externalPlateParametersControl.EnableControls(externalUpPlatesExist, connImage.Params.SameMaterials);
            connImage.ReDraw();
        }

        #endregion

        #region BaseProcedures

        protected override void InitializeControl_Common()
        {
            // The children get the extension before their own initialisation, since the designer
            // leaves their ThisExtension null.
            internalPlateParametersControl.ThisExtension = ThisExtension;
            externalPlateParametersControl.ThisExtension = ThisExtension;
            internalPlateParametersControl.InitializeControl_Common(Data.PlateParams.PlateType.UpperFlangeInternal);
            externalPlateParametersControl.InitializeControl_Common(Data.PlateParams.PlateType.UpperFlangeExternal);
            // With the UpperFlangePlates tab, only the upper plates are drawn in colour; web and
            // lower plates stay grey.
            connImage = new ImageDrawing(pictureBox, ImageDrawing.TabType.UpperFlangePlates);
        }

        protected override void SetData_Common()
        {
            internalPlateParametersControl.SetData_Common();
            externalPlateParametersControl.SetData_Common();
            // Runs after both children have stored their values, so the lower flange page is
            // loaded with what was just written.
            if (ThisExtension.ControlGeom.Symmetrical())
            {
                ThisExtension.ControlLowerFlangePlates.SetDialog_Common(Data.PlateParams.PlateType.UpperFlangeExternal);
                ThisExtension.ControlLowerFlangePlates.SetDialog_Common(Data.PlateParams.PlateType.UpperFlangeInternal);
            }
        }

        protected override void SetDialog_Common()
        {
            internalPlateParametersControl.SetDialog_Common();
            externalPlateParametersControl.SetDialog_Common();
            // Here enabling follows the stored plates' exist flags, not the sketch mask used when
            // visibility changes.
            bool externalUpPlates = ThisData.Plates[(int)Data.PlateParams.PlateType.UpperFlangeExternal].exist;
            bool internalUpPlates = ThisData.Plates[(int)Data.PlateParams.PlateType.UpperFlangeInternal].exist;
            internalPlateParametersControl.EnableControls(internalUpPlates, connImage.Params.SameMaterials);
            externalPlateParametersControl.EnableControls(externalUpPlates, connImage.Params.SameMaterials);
            // Draw records the bar subtype before redrawing, so a column splice is sketched
            // rotated; ReDraw alone keeps the last subtype.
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
