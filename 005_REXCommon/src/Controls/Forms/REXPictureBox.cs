using System.Windows.Forms;

namespace REX.Controls.Forms
{
    /// <summary>
    /// The picture box of the modules' pages (drawings of the part being edited).
    /// </summary>
    public class REXPictureBox : PictureBox
    {
        public REXPictureBox()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
        }
    }
}
