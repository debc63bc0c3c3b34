/*
 * Holds public dimension drawing settings; the empty constructor leaves font, pen and brush null.
 */
namespace DrawControl
{
  using System.Drawing;

  public class DimensionStyle
  {
    public int MarkHeight;
    public bool IfExtLine;
    public System.Drawing.Font TxtFont;
    public Pen DimPen;
    public int TxtOffset;
    public Brush TxtBrush;

    public DimensionStyle()
    {

    }

  }

}
