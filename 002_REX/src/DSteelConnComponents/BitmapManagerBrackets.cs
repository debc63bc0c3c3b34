using System.Drawing;
using REX.DSteelConnBeamData;

namespace REX.DSteelConnComponents
{
  /// <summary>
  /// Class BitmapManager.
  /// </summary>
  public class BitmapManagerBrackets
  {
    #region Data

    private System.Windows.Forms.PictureBox m_Picture;
    private Data.BracketsParams m_Brackets;
    private string[] m_Img;
    private System.Resources.ResourceManager m_ResourceManager;

    #endregion

    /// <summary>
    /// Initializes a new instance of the <see cref="BitmapManagerBrackets"/> class.
    /// </summary>
    /// <param name="m_Pict">The m pict.</param>
    /// <param name="img">The img.</param>
    /// <param name="brackets">The p brackets.</param>
    /// <param name="ResourceManager">The resource manager.</param>
    public BitmapManagerBrackets(System.Windows.Forms.PictureBox m_Pict, string[] img, Data.BracketsParams brackets, 
                                                                                       System.Resources.ResourceManager ResourceManager)
    {
      m_Picture = m_Pict;
      m_Img = img;
      m_Brackets = brackets;
      m_ResourceManager = ResourceManager;
    }

    /// <summary>
    /// Manages the bitmaps.
    /// </summary>
    public void ManageBitmaps()
    {
      string topImg = null;
      string bottomImg = null;
      // m_Img needs four names: entries 0 and 1 for the upper bracket, 2 and 3 for the lower one.
      // joint2beam 0 picks the first of each pair, and any other value picks the second.
      topImg = ((int)m_Brackets.upper.joint2beam == 0) ? m_Img[0] : m_Img[1];
      bottomImg = ((int)m_Brackets.lower.joint2beam == 0) ? m_Img[2] : m_Img[3];
      // Bitmap throws ArgumentException if the PictureBox has zero width or height.
      Bitmap newBitmap = new Bitmap(m_Picture.Width, m_Picture.Height);
      var g = System.Drawing.Graphics.FromImage(newBitmap);
      g.DrawImage((Bitmap)(m_ResourceManager.GetObject(topImg)), 0, 0);
      // Both images are drawn at the origin with the lower one last, so it covers the upper one
      // where they overlap.
      g.DrawImage((Bitmap)(m_ResourceManager.GetObject(bottomImg)), 0, 0);
      m_Picture.BackgroundImage = newBitmap;
    }
  }
}
