namespace DrawControl
{
  using System.Drawing;

  /// <summary>
  /// A region keeps references to the bitmaps it is given, not copies, and draws only its own
  /// rectangle cut from the bitmap that matches its state.
  /// </summary>
  internal class PictureBoxDraw
  {
    //protected BackGrounds/Active/Selected Bitmaps
    private Bitmap m_BackBmp;
    private Bitmap m_ActBmp;
    private Bitmap m_SelBmp;

    // public X is the position of box
    public int X;

    // Top is the (length from top of picture box), is obviously Y
    // hence comes the name of dumb variable Top
    public int Top; 

    // Width and Height of box
    public int Width;
    public int Height;

    // tag int variable to control index of region
    public int Tag;

    // active and selected refer to the same as props showed above
    private bool m_Active;

    /// <summary>
    /// Returns true if region is actual
    /// </summary>
    public bool Active
    {
      get { return m_Active; }
      set { m_Active = value; }
    }

    private bool m_Selection;
    /// <summary>
    /// Returns true if region is selected
    /// </summary>
    public bool Selection
    {
      get { return m_Selection; }
      set { m_Selection = value; }
    }

    /// <summary>
    /// constructor
    /// </summary>
    public PictureBoxDraw()
    {
    }

    /// <summary>
    /// constructor
    /// </summary>
    /// <param name="ActBit"></param>
    /// <param name="BackBit"></param>
    /// <param name="SelBit"></param>
    public PictureBoxDraw(Bitmap ActBit, Bitmap BackBit, Bitmap SelBit)
    {
      // The order here is active, background, selected; SetNewBmp takes background first, so
      // callers must match each order.
      m_ActBmp = ActBit;
      m_BackBmp = BackBit;
      m_SelBmp = SelBit;
    }

    /// <summary>
    /// call it to remove "actual" state"
    /// </summary>
    public void Actualize()
    {
      m_Active = false;
    }

    /// <summary>
    /// call to change the bitmaps of the order the same as function parameters!!!
    /// </summary>
    /// <param name="BackBit"></param>
    /// <param name="ActBit"></param>
    /// <param name="SelBit"></param>
    public void SetNewBmp(Bitmap BackBit, Bitmap ActBit, Bitmap SelBit)
    {
      if (m_BackBmp != null)
        m_BackBmp.Dispose();
      if (m_ActBmp != null)
        m_ActBmp.Dispose();
      if (m_SelBmp != null)
        m_SelBmp.Dispose();

      // Stored by role, so the argument order of this method is what decides which bitmap is
      // which.
      m_ActBmp = ActBit;
      m_BackBmp = BackBit;
      m_SelBmp = SelBit;

    }

    /// <summary>
    /// This is the main - OnPaint drawing function based on our ststes
    /// </summary>
    /// <param name="objGraphics"></param>
    public void OnPaint(Graphics objGraphics)
    {
      Rectangle objRectangle = new Rectangle(this.X, this.Top, this.Width, this.Height);

      // Active wins over selected: a region that is both draws from the active bitmap.
      if (m_Active)
      {
        // The source rectangle equals the destination, so pixels are copied 1:1 from the same spot
        // in the bitmap.
        objGraphics.DrawImage(m_ActBmp, objRectangle, this.X, this.Top, this.Width, this.Height, GraphicsUnit.Pixel);
      }
      else if (m_Selection)
      {
        objGraphics.DrawImage(m_SelBmp, objRectangle, this.X, this.Top, this.Width, this.Height, GraphicsUnit.Pixel);
      }
      else
      {
        objGraphics.DrawImage(m_BackBmp, objRectangle, this.X, this.Top, this.Width, this.Height, GraphicsUnit.Pixel);
      }
    }

    /// <summary>
    /// Action when you enter - this is now public to use in external event, not needed at this moment
    /// </summary>
    /// <param name="objGraphics"></param>
    public void OnMouseEnter(Graphics objGraphics)
    {
      // Sets the state before painting, so this paint already uses the active bitmap.
      this.m_Active = true;
      this.OnPaint(objGraphics);
    }

    /// <summary>
    /// checks IF MOUSE IS OVER REGION
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    public bool IfMeFocus(int x, int y)
    {
      // Edges are outside: with X = 10 and Width = 20, only x from 11 to 29 hits.
      if ((x > this.X) & (x < this.X + this.Width) && (y > this.Top) & (y < this.Top + this.Height))
      {
        return true;
      }
      else
      {
        return false;
      }
    }

  }
}
