/*
 * Plain value pair of double X and Y coordinates.
 */
namespace DrawControl
{
  public struct PointDraw
  {
    public double X;
    public double Y;

    public PointDraw(double X, double Y)
    {
      this.X = X;
      this.Y = Y;
    }
  }
}
