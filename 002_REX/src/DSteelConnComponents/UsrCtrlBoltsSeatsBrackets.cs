/*
 * Hosts two bolt panels for a seat bracket, one for the upper group and one for the lower, both
 * created in InitializeComponent. The constructor gives each panel its own bolt parameters and
 * length and lets them share the extension, picture box, image names, data, dialog type, side and
 * resource manager. Every dialog method forwards the same call to the upper panel and then the
 * lower, so neither one keeps state of its own here.
 */
using System.Windows.Forms;
using REX.Controls.Common;
using REX.Common.Robot.Tools;
using REX.Common;
using REX.DSteelConnBeamData;

namespace REX.DSteelConnComponents
{
    public partial class UsrCtrlBoltsSeatsBrackets : REXExtensionControl,
        RassExtensionDialInterface
    {
        public UsrCtrlBoltsSeatsBrackets(REXExtension Ext,
            PictureBox pictureBox,
            string[] img,
            Data data,
            Data.DialogType type,
            Data.Side side,
            System.Resources.ResourceManager ResourceManager,
            Data.BoltsParams bolts_upper, Data.BoltsParams bolts_lower,
            Data.RexDouble length_upper, Data.RexDouble length_lower)
        {
            // This must run first because it creates both child panels; calling SetParameters
            // before it would find the fields still null.
            InitializeComponent();
            UsrCtrlBoltsUpSeatBracket.SetParameters(Ext,
                pictureBox, img,
                bolts_upper, data, length_upper, type, side, ResourceManager);
            UsrCtrlBoltsDownSeatBracket.SetParameters(Ext,
                pictureBox, img,
                bolts_lower, data, length_lower, type, side, ResourceManager);
        }
        #region RassExtensionDialInterface Members

        public void SetLayout()
        {
            UsrCtrlBoltsUpSeatBracket.SetLayout();
            UsrCtrlBoltsDownSeatBracket.SetLayout();
        }

        public void SetDialog()
        {
            UsrCtrlBoltsUpSeatBracket.SetDialog();
            UsrCtrlBoltsDownSeatBracket.SetDialog();
        }

        public void SetData()
        {
            UsrCtrlBoltsUpSeatBracket.SetData();
            UsrCtrlBoltsDownSeatBracket.SetData();
        }

        #endregion
        public void EnableControls(bool enable)
        {
            UsrCtrlBoltsUpSeatBracket.EnableControls(enable);
            UsrCtrlBoltsDownSeatBracket.EnableControls(enable);
        }
    }
}
