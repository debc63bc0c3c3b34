/*
 * Bolt panel for a seat bracket that inherits its controls and behaviour from UsrCtrlBolts. Its
 * constructors only run InitializeComponent, and its three dialog methods just pass through to the
 * base class.
 */
using System.Windows.Forms;
using System.Drawing;
using REX.Controls.Common;
using REX.Common.Robot.Tools;
using REX.Common;
using REX.DSteelConnBeamData;

namespace REX.DSteelConnComponents
{
    public partial class UsrCtrlBoltsSeatBracket : UsrCtrlBolts
    {
        public UsrCtrlBoltsSeatBracket(REXExtension Ext,
            PictureBox pictureBox,
            Image[] img,
            Data.BoltsParams bolts,
            Data data,
            Data.Side side) : base()
        {
            InitializeComponent();
        }

        public UsrCtrlBoltsSeatBracket() :
            base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is declared with new, so it hides the base method rather than overriding it. A call
        /// through a UsrCtrlBolts reference never reaches these wrappers; only calls made through
        /// this type do.
        /// </summary>
        public new void SetLayout()
        {
            base.SetLayout();
        }

        public new void SetDialog()
        {
            base.SetDialog();
        }

        public new void SetData()
        {
            base.SetData();
        }
    }
}
