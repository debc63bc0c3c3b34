/*
 * Owner-drawn combo box that paints each row from an ImageList image or as text, plus an item
 * class holding per-item text, image index, bold mark, color and tag. OnDrawItem takes color and
 * font from ImageComboItem settings, falling back to the control's own values. Images are scaled
 * by the screen DPI factor, and text is shifted right by the image width. GetDpiFactor measures
 * the screen DPI against 96 dpi, and AdjustToCurrentResolution uses it to enlarge the row and
 * drop-down heights.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace REX.Common.Engine.Controls
{
  /// <summary>
  /// Combo box se zobrazením obrázků v položkách.
  /// </summary>
  class ComboBoxImage : ComboBox                 /* image combo box musi byt kvuli zviditelneni bitmapy */
  {
    public enum DIR
    {
      DIR_X,
      DIR_Y
    }

    /// <summary>
    /// OnDrawItem reads ImageSize from this on every paint, also as the text offset, so it must
    /// stay non-null even when no item has an image.
    /// </summary>
    ImageList imgs = new ImageList();

    public ComboBoxImage()
    {
      // OwnerDrawFixed makes the control call OnDrawItem for each row, all with one common height.
      DrawMode = DrawMode.OwnerDrawFixed;
      IntegralHeight = false;       // combobox adjust the dropdown list height of the combobox to exactly fit any item, regardless of how tall the item is.
    }

    public ImageList ImageList
    {
      get { return imgs; }
      set { imgs = value; }
    }

    /// <summary>
    /// Scales both heights by the vertical DPI factor: at 144 dpi the factor is 1.5, so ItemHeight
    /// 16 becomes 24. Each call multiplies again, so a second call scales twice.
    /// </summary>
    public void AdjustToCurrentResolution()
    {
      double factor = GetDpiFactor(DIR.DIR_Y);

      ItemHeight = (int)(ItemHeight * factor);
      // DropDownHeight is set while DrawMode is OwnerDrawVariable, and fixed mode is restored
      // right after.
      DrawMode = DrawMode.OwnerDrawVariable;
      DropDownHeight = (int)(DropDownHeight * factor);
      DrawMode = DrawMode.OwnerDrawFixed;
    }

    /// <summary>
    /// Only items whose type is exactly ImageComboItem use their own settings; because the check
    /// compares GetType, subclasses fall through to the ToString branch.
    /// </summary>
    protected override void OnDrawItem(DrawItemEventArgs e)    //http://msdn.microsoft.com/en-us/library/system.windows.forms.combobox.drawmode.aspx
    {
      if (e.Index < 0)                          // There is no item at e.Index, hence we can draw only the text part of combo box separate from name
      {
        e.Graphics.DrawString(Text, e.Font, new SolidBrush(e.ForeColor),
                              e.Bounds.Left + imgs.ImageSize.Width, e.Bounds.Top);
      }
      else
      {
        //                                                factor != 1                                    factor = 1
        //   [ImageList]       |<Image Width>||<ImageGap!>|<TextGap>  [ImageList]    |<ImageGap!>||<TextGap>|
        //   ↑                                 0          0↑↑         ↑               0           0↑↑
        //   drawn by us       bounds.left     Font         ↓↓         drawn by us     bounds.left Font
        //                                                   0          ↓↓              ↓↓          ↓↓
        //   DrawImage will draw image withoug gap, DrawString will take ImageSize.width and draw text after the gap)

        if (Items[e.Index].GetType() == typeof(ImageComboItem))
        {
          ImageComboItem item = (ImageComboItem)Items[e.Index];

          // Transparent is the item default and means the control's color is used; any other color
          // overrides it.
          System.Drawing.Color ForeColor = (item.ForeColor != System.Drawing.Color.FromKnownColor(KnownColor.Transparent))
                                           ? item.ForeColor : e.ForeColor;
          System.Drawing.Font Font = (item.Mark)
                                     ? new System.Drawing.Font(e.Font, System.Drawing.FontStyle.Bold) : e.Font;

          // ImageIndex -1 means no image, and then the item's text is drawn; otherwise only the
          // image is painted.
          if (item.ImageIndex != -1)
          {
            // A non-Bitmap image yields null here and goes to the ImageList.Draw path.
            Bitmap bitmap = imgs.Images[item.ImageIndex] as Bitmap;

            if (bitmap != null)
            {
              // A 16x16 list at 120 dpi gives a factor of 1.25, so the image is resized to 20x20.
              int height = (int)(imgs.ImageSize.Height * GetDpiFactor(DIR.DIR_Y));
              int width = (int)(imgs.ImageSize.Width * GetDpiFactor(DIR.DIR_X));

              Bitmap img = ResizeBitmap(bitmap, width, height);         /* obrazek se resizuje podle aktuálního DpiFactor pro daný směr  */

              // Centered vertically: a 24-pixel row and a 20-pixel image give Top + 2.
              e.Graphics.DrawImage(img, e.Bounds.Left, e.Bounds.Top + (int)(0.5 * (e.Bounds.Height - img.Height)));
            }
            else
            {
              // ImageList here is this control's property, so this draws from imgs at the unscaled
              // ImageSize.
              ImageList.Draw(e.Graphics, e.Bounds.Left, e.Bounds.Top + (int)(0.5 * (e.Bounds.Height - imgs.ImageSize.Height)), item.ImageIndex);
            }
          }
          else
          {
            e.Graphics.DrawString(item.Text, Font, new SolidBrush(ForeColor),
                                  e.Bounds.Left + imgs.ImageSize.Width, e.Bounds.Top);
          }
        }
        else
        {
          e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor),
                                e.Bounds.Left + imgs.ImageSize.Width, e.Bounds.Top);
        }
      }
      e.DrawFocusRectangle();

      base.OnDrawItem(e);
    }

    /// <summary>
    /// Reads the DPI from a Graphics created for the desktop handle and divides it by 96; for any
    /// other dir value the result stays 1.0.
    /// </summary>
    private static double GetDpiFactor(DIR dir)
    {
      double factor = 1.0;                      /* inicialization in case that all dpi are 96 */

      using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
      {
        switch (dir)
        {
          case DIR.DIR_X:
            factor = (graphics.DpiX / 96.0f);
            break;

          case DIR.DIR_Y:
            factor = (graphics.DpiY / 96.0f);
            break;

          default: break;
        }
      }
      return factor;
    }

    /// <summary>
    /// Each call creates a new bitmap and stretches the whole source into it, so the aspect ratio
    /// follows the requested size, not the source.
    /// </summary>
    private Bitmap ResizeBitmap(Bitmap orginalBitmap, int newWidth, int newHeight)
    {
      var newBitmap = new Bitmap(newWidth, newHeight);

      Graphics graphics = Graphics.FromImage(newBitmap);
      graphics.SmoothingMode = SmoothingMode.HighQuality;
      graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
      graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
      graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

      graphics.DrawImage(orginalBitmap, new System.Drawing.Rectangle(0, 0, newWidth, newHeight));

      return newBitmap;
    }
  }

  /// <summary>
  /// Třída pro uložení parametrů komboboxu se zobrazením obrázků v položkách.
  /// </summary>
  public class ImageComboItem
  {
    /// <summary>
    /// Defaults read by OnDrawItem: Transparent keeps the control's color, -1 means no image, and
    /// false means regular weight.
    /// </summary>
    private System.Drawing.Color forecolor = System.Drawing.Color.FromKnownColor(KnownColor.Transparent);
    private int imageindex = -1;
    private bool mark = false;
    private object tag;
    private string text;

    public ImageComboItem()
    {
    }

    public ImageComboItem(string Text)
    {
      text = Text;
    }

    public ImageComboItem(int ImageIndex)
    {
      // Image-only items start with empty text, while the parameterless constructor leaves text
      // null.
      text = "";
      imageindex = ImageIndex;
    }

    public ImageComboItem(string Text, int ImageIndex)
    {
      text = Text;
      imageindex = ImageIndex;
    }

    public ImageComboItem(string Text, int ImageIndex, bool Mark)
    {
      text = Text;
      imageindex = ImageIndex;
      mark = Mark;
    }

    public ImageComboItem(string Text, int ImageIndex, bool Mark, System.Drawing.Color ForeColor)
    {
      text = Text;
      imageindex = ImageIndex;
      mark = Mark;
      forecolor = ForeColor;
    }

    public ImageComboItem(string Text, int ImageIndex, bool Mark, System.Drawing.Color ForeColor, object Tag)
    {
      text = Text;
      imageindex = ImageIndex;
      mark = Mark;
      forecolor = ForeColor;
      tag = Tag;
    }

    public System.Drawing.Color ForeColor
    {
      get => forecolor;
      set { forecolor = value; }
    }

    public int ImageIndex
    {
      get => imageindex;
      set { imageindex = value; }
    }

    public bool Mark
    {
      get => mark;
      set { mark = value; }
    }

    public object Tag
    {
      get => tag;
      set { tag = value; }
    }

    public string Text
    {
      get => text;
      set { text = value; }
    }

    public override string ToString()
    {
      return text;
    }
  }
}
