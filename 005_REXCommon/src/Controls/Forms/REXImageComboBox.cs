using System;
using System.Drawing;
using System.Windows.Forms;

namespace REX.Controls.Forms
{
    /// <summary>
    /// Combo box whose items are pictures: each REXImageComboBoxItem is drawn as its own Image, or
    /// else as the image ImageIndex points at in ImageList, or else as its text.
    /// </summary>
    public class REXImageComboBox : ComboBox
    {
        public REXImageComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            IntegralHeight = false;
        }

        public ImageList ImageList { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                REXImageComboBoxItem item = Items[e.Index] as REXImageComboBoxItem;
                Image image = null;
                if (item != null)
                {
                    image = item.Image;
                    if (image == null && ImageList != null && item.ImageIndex >= 0 && item.ImageIndex < ImageList.Images.Count)
                        image = ImageList.Images[item.ImageIndex];
                }
                if (image != null)
                {
                    e.Graphics.DrawImage(image, e.Bounds.Left, e.Bounds.Top + (e.Bounds.Height - image.Height) / 2, image.Width, image.Height);
                }
                else
                {
                    using (Brush brush = new SolidBrush(e.ForeColor))
                        e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, brush, e.Bounds.Left, e.Bounds.Top);
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
