using System.Drawing;

namespace REX.Controls.Forms
{
    /// <summary>
    /// One item of a REXImageComboBox: an image of its own, or the index of an image in the box's
    /// ImageList (-1: none), with an optional text.
    /// </summary>
    public class REXImageComboBoxItem
    {
        public REXImageComboBoxItem(int imageIndex)
        {
            ImageIndex = imageIndex;
            Text = "";
        }

        public Image Image { get; set; }

        public int ImageIndex { get; set; }

        public string Text { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
