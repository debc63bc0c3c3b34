/*
 * Hosts a MultiPictBox drawing surface above a horizontal scroll bar and paints lines, rectangles,
 * ellipses, text, polygons and dimension marks into the surface's three bitmaps: BackBmp, ActBmp
 * and SelBmp. Callers pass coordinates in their own units, and each drawing method multiplies them
 * by the scale factor m_Coefficient. An Initialize overload sets that factor, either to 1 or to
 * the usable pixel height divided by a real height, and it must run before drawing, because it
 * sizes the surface, shows or hides the bar and builds the dimension style. Drawing goes straight
 * into the bitmaps, and Confirm invalidates the surface so it repaints. Regions are forwarded to
 * the surface, and its EventMouseClick comes back out as EventSelectionChanged. Any resize reruns
 * the parameterless Initialize, which puts the scale back to 1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace DrawControl
{
  public class DrawingControl : UserControl
  {
    /// <summary>
    /// Signature of EventSelectionChanged. The int is the index that pictDraw's EventMouseClick
    /// hands to ChangeSelReg, passed on unchanged.
    /// </summary>
    public delegate void SelectionChanged(int indeks);
    public event SelectionChanged EventSelectionChanged;
    /// <summary>
    /// Pixels per logical unit. Every drawing method, dimension method and scaled region method
    /// multiplies incoming coordinates and sizes by it. The constructor starts it at 1, and
    /// Initialize overloads set it to 1 or to usable height divided by a real height. A new value
    /// affects only later calls, because earlier shapes are already rasterised into the bitmaps.
    /// </summary>
    double m_Coefficient;
    /// <summary>
    /// Style read by every dimension method: MarkHeight, TxtOffset, TxtFont, DimPen and TxtBrush.
    /// InitDimStyle refills it from the surface height on each Initialize, so its sizes follow the
    /// last layout. The dimension methods dereference TxtFont, so an Initialize overload has to run
    /// before any of them.
    /// </summary>
    DimensionStyle m_DimStyle;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Bar placed directly under the surface. Its Height also works as an on/off switch: overloads
    /// called with scroll false set it to 0, and EnableScroll then hides and disables the bar.
    /// </summary>
    private HScrollBar hScroll;
    /// <summary>
    /// Surface that owns the three bitmaps every drawing method paints into. Region, state and
    /// layout calls are also forwarded to it.
    /// </summary>
    private MultiPictBox pictDraw;
    /// <summary>
    /// Reads and writes pictDraw.BackColor. It does not touch pictDraw's own BackGroundColor
    /// property, which InitializeComponent sets separately.
    /// </summary>
    public Color BackGroundColor
    {
      get
      {
        return pictDraw.BackColor;
      }
      set
      {
        pictDraw.BackColor = value;
      }
    }
    /// <summary>
    /// BColor, SColor and AColor are pass-throughs with no storage in this class. Reads and writes
    /// go straight to the matching pictDraw property.
    /// </summary>
    public Color BColor
    {
      get
      {
        return pictDraw.BColor;
      }
      set
      {
        pictDraw.BColor = value;
      }
    }
    public Color SColor
    {
      get
      {
        return pictDraw.SColor;
      }
      set
      {
        pictDraw.SColor = value;
      }
    }
    public Color AColor
    {
      get { return pictDraw.AColor; }
      set { pictDraw.AColor = value; }
    }
    /// <summary>
    /// Exposes the bar itself so callers can change Value, Maximum and LargeChange.
    /// hScroll_ValueChanged uses all three to position the surface.
    /// </summary>
    public HScrollBar HScroll
    {
      get { return this.hScroll; }
    }
    /// <summary>
    /// No validation is done. A value of 0 maps every later coordinate to 0, and a negative value
    /// mirrors shapes toward negative pixel positions.
    /// </summary>
    public double Coeff
    {
      get { return m_Coefficient; }
      set { m_Coefficient = value; }
    }
    public DimensionStyle DimLineStyle
    {
      get { return m_DimStyle; }
      set { m_DimStyle = value; }
    }
    /// <summary>
    /// Reports the surface size rather than this control's size. The surface can be wider than the
    /// control when a wide Initialize enabled scrolling.
    /// </summary>
    public int ControlWidth
    {
      get { return this.pictDraw.Width; }
    }
    public int ControlHeight
    {
      get { return this.pictDraw.Height; }
    }

    /// <summary>
    /// Creates the dimension style before InitializeComponent, then gives pictDraw one colour for
    /// all three bitmaps, because pictDraw exists only after InitializeComponent. The click handler
    /// is wired here so surface clicks reach EventSelectionChanged. The style's font, pen and brush
    /// are not set until an Initialize overload calls InitDimStyle.
    /// </summary>
    public DrawingControl(Color BackGroundColor)
    {
      m_DimStyle = new DimensionStyle();
      this.InitializeComponent();
      this.pictDraw.Initialize(BackGroundColor, BackGroundColor, BackGroundColor);
      this.m_Coefficient = 1;
      this.pictDraw.EventMouseClick += new MultiPictBox.MouseClickSel(this.ChangeSelReg);
    }

    /// <summary>
    /// Chains to the colour constructor with white for all three bitmaps.
    /// </summary>
    public DrawingControl()
      :this(Color.White)
    {      
    }

    /// <summary>
    /// DrawingControl_SizeChanged also runs this overload, so every resize restores this layout:
    /// surface as wide as the control and m_Coefficient back to 1, whatever an earlier overload
    /// chose. It leaves hScroll.Height as it is, so a bar hidden earlier by scroll false stays
    /// hidden. The dimension style is rebuilt for the new height.
    /// </summary>
    public void Initialize()
    {
      this.pictDraw.BackgroundImage = null;
      this.pictDraw.Location = new Point(0, 0);
      this.pictDraw.Width = this.Width;
      // The surface takes the control height minus the bar, so the bar below it stays visible.
      // With a bar height of 0 the surface fills the control.
      this.pictDraw.Height = this.Height - this.hScroll.Height;
      this.pictDraw.Parent = this;
      this.pictDraw.Initialize();
      // Runs after the width is assigned, because EnableScroll compares the surface width with the
      // control width.
      EnableScroll();
      // The bar's top edge equals the surface height, so the bar sits directly beneath it.
      this.hScroll.Location = new Point(0, this.pictDraw.Height);
      this.hScroll.Width = this.Width;
      this.InitDimStyle();
      this.m_Coefficient = 1;
    }

    /// <summary>
    /// Sets the surface to exactly the given pixel width, with scale 1. When scroll is false, the
    /// bar height is zeroed first. The height computed later then takes the full control and
    /// EnableScroll hides the bar. Whether the bar is enabled follows from comparing the width with
    /// the control width.
    /// </summary>
    public void Initialize(int width,Color ColorBack, Color ColorAct, Color ColorSel,bool scroll)
    {
      if(!scroll)
        this.hScroll.Height = 0;
      this.pictDraw.BackgroundImage = null;
      this.pictDraw.Location = new Point(0, 0);
      this.m_Coefficient = 1;
      if (width > this.Width)
      {        
        this.pictDraw.Width = width;
      }
      else
      {
        this.pictDraw.Width = width;
      }
      // Computed after the possible zeroing of hScroll.Height, so a hidden bar leaves no gap.
      this.pictDraw.Height = this.Height - this.hScroll.Height;
      this.pictDraw.Parent = this;
      // Hands the three colours to the surface in the order back, act, sel, matching BackBmp,
      // ActBmp and SelBmp.
      this.pictDraw.Initialize(ColorBack, ColorAct, ColorSel);
      EnableScroll();
      this.hScroll.Location = new Point(0, this.pictDraw.Height);
      this.hScroll.Width = this.Width;
      this.InitDimStyle();
    }

    /// <summary>
    /// Fits a drawing of RealWidth by RealHeight units to the control height. Example: a control
    /// 500 wide and 417 high with a 17 px bar leaves 400 px, and RealHeight 200 gives m_Coefficient
    /// 2. RealWidth 600 then scales to 1200 px, which exceeds 500, so the surface becomes 1200 wide
    /// and EnableScroll turns the bar on. A result narrower than the control is widened to the
    /// control width.
    /// </summary>
    public void Initialize(double RealWidth, double RealHeight, Color ColorBack, Color ColorAct, Color ColorSel,bool scroll)
    {
      if (!scroll)
        this.hScroll.Height = 0;
      this.pictDraw.BackgroundImage = null;
      this.pictDraw.Location = new Point(0, 0);
      // The int difference is divided by a double, so the division is floating point. RealHeight 0
      // yields infinity, and the Convert.ToInt32 on the next line then throws OverflowException.
      this.m_Coefficient = (double)((this.Height - this.hScroll.Height) / RealHeight);
      // Convert.ToInt32 rounds to the nearest integer with ties to even, so 1200.5 becomes 1200
      // and 1201.5 becomes 1202.
      int width =Convert.ToInt32(m_Coefficient*RealWidth);
      if (width > this.Width)
      {
        this.pictDraw.Width = width;
      }
      else
      {
        this.pictDraw.Width = this.Width;
      }
      this.pictDraw.Height = this.Height - this.hScroll.Height;
      this.pictDraw.Parent = this;
      this.pictDraw.Initialize(ColorBack, ColorAct, ColorSel);
      EnableScroll();
      this.hScroll.Location = new Point(0, this.pictDraw.Height);
      this.hScroll.Width = this.Width;
      this.InitDimStyle();
    }

    /// <summary>
    /// Keeps the current m_Coefficient, unlike the other overloads, which all assign it. The
    /// surface is always exactly as wide as the control, so EnableScroll disables the bar.
    /// </summary>
    public void Initialize(Color ColorBack, Color ColorAct, Color ColorSel,bool scroll)
    {
      if (!scroll)
        this.hScroll.Height = 0;
      this.pictDraw.BackgroundImage = null;
      this.pictDraw.Location = new Point(0, 0);
      this.pictDraw.Width = this.Width;
      this.pictDraw.Height = this.Height - this.hScroll.Height;
      this.pictDraw.Parent = this;
      this.pictDraw.Initialize(ColorBack, ColorAct, ColorSel);
      EnableScroll();
      this.hScroll.Location = new Point(0, this.pictDraw.Height);
      this.hScroll.Width = this.Width;
      this.InitDimStyle();
    }

    /// <summary>
    /// Same layout as the width-and-colours overload, but pictDraw.Initialize is called without
    /// colours. m_Coefficient is reset to 1 after the layout.
    /// </summary>
    public void Initialize(int width,bool scroll)
    {
      if (!scroll)
        this.hScroll.Height = 0;
      this.pictDraw.BackgroundImage = null;
      this.pictDraw.Location = new Point(0, 0);
      if (width > this.Width)
      {
        this.pictDraw.Width = width;
      }
      else
      {
        this.pictDraw.Width = width;
      }
      this.pictDraw.Height = this.Height - this.hScroll.Height;
      this.pictDraw.Parent = this;
      this.pictDraw.Initialize();
      EnableScroll();
      this.hScroll.Location = new Point(0, this.pictDraw.Height);
      this.hScroll.Width = this.Width;
      this.m_Coefficient = 1;
      this.InitDimStyle();
    }

    /// <summary>
    /// Same sizing as the RealWidth overload with colours, but the surface height is assigned first
    /// and the scale is read back from it. pictDraw.Initialize gets no colours. Example: 400 px of
    /// surface for RealHeight 150 gives 2.666…, and RealWidth 300 then becomes 800 px.
    /// </summary>
    public void Initialize(double RealWidth, double RealHeight,bool scroll)
    {
      if (!scroll)
        this.hScroll.Height = 0;
      this.pictDraw.BackgroundImage = null;
      this.pictDraw.Height = this.Height - this.hScroll.Height;
      // The cast to double happens before the division, so 400 / 150 keeps its fraction instead of
      // truncating to 2.
      this.m_Coefficient = (double)this.pictDraw.Height / RealHeight;
      int width = Convert.ToInt32(m_Coefficient * RealWidth);
      if (width > this.Width)
      {
        this.pictDraw.Width = width;
      }
      else
      {
        this.pictDraw.Width = this.Width;
      }
      this.pictDraw.Location = new Point(0, 0);
      this.pictDraw.Parent = this;
      this.pictDraw.Initialize();
      EnableScroll();
      this.hScroll.Location = new Point(0, this.pictDraw.Height);
      this.hScroll.Width = this.Width;
      this.InitDimStyle();
    }

    /// <summary>
    /// Scales only by height; the surface width is always the control width. Shapes whose scaled x
    /// exceeds that width fall outside the surface, and EnableScroll finds nothing to scroll.
    /// </summary>
    public void Initialize(double RealHeight,bool scroll)
    {
      if (!scroll)
        this.hScroll.Height = 0;
      this.pictDraw.BackgroundImage = null;
      this.pictDraw.Height = this.Height - this.hScroll.Height;
      this.m_Coefficient = (double)this.pictDraw.Height / RealHeight;
      this.pictDraw.Width = this.Width;
      this.pictDraw.Location = new Point(0, 0);
      this.pictDraw.Parent = this;
      this.pictDraw.Initialize();
      EnableScroll();
      this.hScroll.Location = new Point(0, this.pictDraw.Height);
      this.hScroll.Width = this.Width;
      this.InitDimStyle();
    }

    /// <summary>
    /// Colour variant of the height-only overload. The scale divides the usable height as a double
    /// by RealHeight, so 400 px for 160 units gives 2.5.
    /// </summary>
    public void Initialize(double RealHeight, Color ColorBack, Color ColorAct, Color ColorSel, bool scroll)
    {
      if (!scroll)
        this.hScroll.Height = 0;
      this.pictDraw.BackgroundImage = null;
      this.pictDraw.Location = new Point(0, 0);
      this.m_Coefficient = (double)(this.Height - this.hScroll.Height) / (double)RealHeight;
      this.pictDraw.Width = this.Width;
      this.pictDraw.Height = this.Height - this.hScroll.Height;
      this.pictDraw.Parent = this;
      this.pictDraw.Initialize(ColorBack, ColorAct, ColorSel);
      EnableScroll();
      this.hScroll.Location = new Point(0, this.pictDraw.Height);
      this.hScroll.Width = this.Width;
      this.InitDimStyle();
    }

    /// <summary>
    /// Changes only the surface width and moves it back to the left edge. It neither calls
    /// EnableScroll nor touches m_Coefficient, hScroll.Value or the dimension style.
    /// </summary>
    public void InitDrawSurfWidth(int width)
    {
      this.pictDraw.Width = width;
      this.pictDraw.Location = new Point(0, 0);
    }

    /// <summary>
    /// Derives dimension sizes from the surface height, divided by a DPI factor equal to the
    /// screen's vertical DPI over 96. Example: a 400 px surface at 96 DPI gives factor 1,
    /// MarkHeight 400/20 = 20, TxtOffset 400/17 = 23 after truncation and a 25 point font. At 144
    /// DPI the factor is 1.5, giving 13, 15 and about 16.7.
    /// </summary>
    private void InitDimStyle()
    {
      float dpiX;
      float dpiPixsperInch;
      // The handle IntPtr.Zero gives a Graphics for the whole screen. It is used here only to read
      // the DPI.
      Graphics screen = Graphics.FromHwnd(IntPtr.Zero);
      dpiX = (float)screen.DpiY;
      dpiPixsperInch = dpiX / 96;

      // With no style object there is nothing to fill, and the dimension methods would then fail
      // when they read m_DimStyle.
      if (m_DimStyle != null)
      {
        m_DimStyle.MarkHeight = (int)((float)pictDraw.Height / (20f * dpiPixsperInch));
        m_DimStyle.IfExtLine = true;
        m_DimStyle.TxtOffset = (int)((float)pictDraw.Height / (17f * dpiPixsperInch));
        // If creating the Arial font throws, the catch retries with this control's font family at
        // the same size. A surface height of 0 gives size 0, which Font rejects with
        // ArgumentException in both attempts, so the second exception escapes.
        try
        {
          m_DimStyle.TxtFont = new Font("Arial", pictDraw.Height / (dpiPixsperInch * 16f));
        }
        catch
        {
          m_DimStyle.TxtFont = new Font(this.Font.Name, (float)pictDraw.Height / (dpiPixsperInch * 16f));
        }       
        // A new pen and brush are assigned on every Initialize, so dimension lines are always
        // black, 1 px wide, with window-text coloured labels.
        m_DimStyle.DimPen = new Pen(Color.Black, 1);
        m_DimStyle.TxtBrush = SystemBrushes.WindowText;
      }
    }

    /// <summary>
    /// Scales the four coordinates once, then draws the same segment into each bitmap with that
    /// bitmap's own pen. The bitmaps stay geometrically aligned and differ only in pen.
    /// Convert.ToInt32 rounds half to even: at scale 1.5, x 3 gives 4.5 and becomes 4, while x 5
    /// gives 7.5 and becomes 8. Nothing reaches the screen until Confirm invalidates pictDraw.
    /// </summary>
    public void DrawLine(int x1, int y1, int x2, int y2, Pen BPenDraw, Pen APenDraw, Pen SPenDraw)
    {
      x1 = Convert.ToInt32(m_Coefficient * x1);
      y1 = Convert.ToInt32(m_Coefficient * y1);
      x2 = Convert.ToInt32(m_Coefficient * x2);
      y2 = Convert.ToInt32(m_Coefficient * y2);

      // Each Graphics is disposed before the next one is created. The pens belong to the caller
      // and are not disposed here.
      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      gr.DrawLine(BPenDraw, x1, y1, x2, y2);
      gr.Dispose();
      
      Graphics atmp = Graphics.FromImage(this.pictDraw.ActBmp);
      atmp.DrawLine(APenDraw, x1, y1, x2, y2);
      atmp.Dispose();

      Graphics stmp = Graphics.FromImage(this.pictDraw.SelBmp);
      stmp.DrawLine(SPenDraw, x1, y1, x2, y2);
      stmp.Dispose();
    }

    /// <summary>
    /// Touches only ActBmp, so BackBmp and SelBmp keep their previous pixels at this spot. The
    /// rounding is the same as in the three-bitmap overload.
    /// </summary>
    public void DrawLineAct(int x1, int y1, int x2, int y2, Pen PenDraw)
    {
      x1 = Convert.ToInt32(m_Coefficient * x1);
      y1 = Convert.ToInt32(m_Coefficient * y1);
      x2 = Convert.ToInt32(m_Coefficient * x2);
      y2 = Convert.ToInt32(m_Coefficient * y2);

      Graphics tmp = Graphics.FromImage(this.pictDraw.ActBmp);
      tmp.DrawLine(PenDraw, x1, y1, x2, y2);
      tmp.Dispose();
    }

    /// <summary>
    /// BackBmp-only variant with the same integer rounding.
    /// </summary>
    public void DrawLineBack(int x1, int y1, int x2, int y2, Pen PenDraw)
    {
      x1 = Convert.ToInt32(m_Coefficient * x1);
      y1 = Convert.ToInt32(m_Coefficient * y1);
      x2 = Convert.ToInt32(m_Coefficient * x2);
      y2 = Convert.ToInt32(m_Coefficient * y2);
      
      Graphics tmp = Graphics.FromImage(this.pictDraw.BackBmp);
      tmp.DrawLine(PenDraw, x1, y1, x2, y2);
      tmp.Dispose();
    }

    /// <summary>
    /// SelBmp-only variant with the same integer rounding.
    /// </summary>
    public void DrawLineSel(int x1, int y1, int x2, int y2, Pen PenDraw)
    {
      x1 = Convert.ToInt32(m_Coefficient * x1);
      y1 = Convert.ToInt32(m_Coefficient * y1);
      x2 = Convert.ToInt32(m_Coefficient * x2);
      y2 = Convert.ToInt32(m_Coefficient * y2);
      
      Graphics tmp = Graphics.FromImage(this.pictDraw.SelBmp);
      tmp.DrawLine(PenDraw, x1, y1, x2, y2);
      tmp.Dispose();
    }

    /// <summary>
    /// Float overload: scaled values are cast to float without rounding. GDI+ receives sub-pixel
    /// positions, such as 4.5 for x 3 at scale 1.5, instead of the whole pixels the int overloads
    /// produce.
    /// </summary>
    public void DrawLine(double x1, double y1, double x2, double y2, Pen BPenDraw, Pen APenDraw, Pen SPenDraw)
    {
      float tmpX1 = (float)(m_Coefficient * x1);
      float tmpX2 = (float)(m_Coefficient * x2);
      float tmpY1 = (float)(m_Coefficient * y1);
      float tmpY2 = (float)(m_Coefficient * y2);

      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      gr.DrawLine(BPenDraw, tmpX1, tmpY1, tmpX2, tmpY2);
      gr.Dispose();

      Graphics atmp = Graphics.FromImage(this.pictDraw.ActBmp);
      atmp.DrawLine(APenDraw, tmpX1, tmpY1, tmpX2, tmpY2);
      atmp.Dispose();

      Graphics stmp = Graphics.FromImage(this.pictDraw.SelBmp);
      stmp.DrawLine(SPenDraw, tmpX1, tmpY1, tmpX2, tmpY2);
      stmp.Dispose();
    }

    /// <summary>
    /// ActBmp-only float variant; coordinates keep their fractions.
    /// </summary>
    public void DrawLineAct(double x1, double y1, double x2, double y2, Pen PenDraw)
    {
      float tmpX1 = (float)(m_Coefficient * x1);
      float tmpX2 = (float)(m_Coefficient * x2);
      float tmpY1 = (float)(m_Coefficient * y1);
      float tmpY2 = (float)(m_Coefficient * y2);

      Graphics tmp = Graphics.FromImage(this.pictDraw.ActBmp);
      tmp.DrawLine(PenDraw, tmpX1, tmpY1, tmpX2, tmpY2);
      tmp.Dispose();
    }

    /// <summary>
    /// BackBmp-only float variant.
    /// </summary>
    public void DrawLineBack(double x1, double y1, double x2, double y2, Pen PenDraw)
    {
      float tmpX1 = (float)(m_Coefficient * x1);
      float tmpX2 = (float)(m_Coefficient * x2);
      float tmpY1 = (float)(m_Coefficient * y1);
      float tmpY2 = (float)(m_Coefficient * y2);

      Graphics tmp = Graphics.FromImage(this.pictDraw.BackBmp);
      tmp.DrawLine(PenDraw, tmpX1, tmpY1, tmpX2, tmpY2);
      tmp.Dispose();
    }

    /// <summary>
    /// SelBmp-only float variant.
    /// </summary>
    public void DrawLineSel(double x1, double y1, double x2, double y2, Pen PenDraw)
    {
      float tmpX1 = (float)(m_Coefficient * x1);
      float tmpX2 = (float)(m_Coefficient * x2);
      float tmpY1 = (float)(m_Coefficient * y1);
      float tmpY2 = (float)(m_Coefficient * y2);

      Graphics tmp = Graphics.FromImage(this.pictDraw.SelBmp);
      tmp.DrawLine(PenDraw, tmpX1, tmpY1, tmpX2, tmpY2);
      tmp.Dispose();
    }

    /// <summary>
    /// x1 and y1 are the top-left corner, and width and height are scaled along with them. A 10 by
    /// 4 unit rectangle at (5, 5) with scale 2 is drawn at (10, 10) covering 20 by 8 pixels, in
    /// each bitmap with its own pen.
    /// </summary>
    public void DrawRectangle(int x1, int y1, int width, int height, Pen BPenDraw, Pen APenDraw, Pen SPenDraw)
    {
      x1 = Convert.ToInt32(m_Coefficient * x1);
      y1 = Convert.ToInt32(m_Coefficient * y1);
      width = Convert.ToInt32(m_Coefficient * width);
      height = Convert.ToInt32(m_Coefficient * height);

      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      gr.DrawRectangle(BPenDraw, x1, y1, width, height);
      gr.Dispose();

      Graphics atmp = Graphics.FromImage(this.pictDraw.ActBmp);
      atmp.DrawRectangle(APenDraw, x1, y1, width, height);
      atmp.Dispose();

      Graphics stmp = Graphics.FromImage(this.pictDraw.SelBmp);
      stmp.DrawRectangle(SPenDraw, x1, y1, width, height);
      stmp.Dispose();
    }

    /// <summary>
    /// Outline into BackBmp only, with the same scaling and rounding.
    /// </summary>
    public void DrawRectangleBack(int x1, int y1, int width, int height, Pen PenDraw)
    {
      x1 = Convert.ToInt32(m_Coefficient * x1);
      y1 = Convert.ToInt32(m_Coefficient * y1);
      width = Convert.ToInt32(m_Coefficient * width);
      height = Convert.ToInt32(m_Coefficient * height);

      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      gr.DrawRectangle(PenDraw, x1, y1, width, height);
      gr.Dispose();
    }

    /// <summary>
    /// Outline into ActBmp only.
    /// </summary>
    public void DrawRectangleAct(int x1, int y1, int width, int height, Pen PenDraw)
    {
      x1 = Convert.ToInt32(m_Coefficient * x1);
      y1 = Convert.ToInt32(m_Coefficient * y1);
      width = Convert.ToInt32(m_Coefficient * width);
      height = Convert.ToInt32(m_Coefficient * height);

      Graphics atmp = Graphics.FromImage(this.pictDraw.ActBmp);
      atmp.DrawRectangle(PenDraw, x1, y1, width, height);
      atmp.Dispose();
    }

    /// <summary>
    /// Outline into SelBmp only.
    /// </summary>
    public void DrawRectangleSel(int x1, int y1, int width, int height, Pen PenDraw)
    {
      x1 = Convert.ToInt32(m_Coefficient * x1);
      y1 = Convert.ToInt32(m_Coefficient * y1);
      width = Convert.ToInt32(m_Coefficient * width);
      height = Convert.ToInt32(m_Coefficient * height);
      
      Graphics stmp = Graphics.FromImage(this.pictDraw.SelBmp);
      stmp.DrawRectangle(PenDraw, x1, y1, width, height);
      stmp.Dispose();
    }

    /// <summary>
    /// Float rectangle overload; corner and size stay fractional after scaling.
    /// </summary>
    public void DrawRectangle(double x1, double y1, double width, double height, Pen BPenDraw, Pen APenDraw, Pen SPenDraw)
    {
      float tmpX1 = (float)(m_Coefficient * x1);
      float tmpY1 = (float)(m_Coefficient * y1);
      float tmpWidth = (float)(m_Coefficient * width);
      float tmpHeight = (float)(m_Coefficient * height);
     
      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      gr.DrawRectangle(BPenDraw, tmpX1, tmpY1, tmpWidth, tmpHeight);
      gr.Dispose();

      Graphics atmp = Graphics.FromImage(this.pictDraw.ActBmp);
      atmp.DrawRectangle(APenDraw, tmpX1, tmpY1, tmpWidth, tmpHeight);
      atmp.Dispose();

      Graphics stmp = Graphics.FromImage(this.pictDraw.SelBmp);
      stmp.DrawRectangle(SPenDraw, tmpX1, tmpY1, tmpWidth, tmpHeight);
      stmp.Dispose();
    }

    public void DrawRectangleBack(double x1, double y1, double width, double height, Pen PenDraw)
    {
      float tmpX1 = (float)(m_Coefficient * x1);
      float tmpY1 = (float)(m_Coefficient * y1);
      float tmpWidth = (float)(m_Coefficient * width);
      float tmpHeight = (float)(m_Coefficient * height);

      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      gr.DrawRectangle(PenDraw, tmpX1, tmpY1, tmpWidth, tmpHeight);
      gr.Dispose();
    }

    public void DrawRectangleAct(double x1, double y1, double width, double height, Pen PenDraw)
    {
      float tmpX1 = (float)(m_Coefficient * x1);
      float tmpY1 = (float)(m_Coefficient * y1);
      float tmpWidth = (float)(m_Coefficient * width);
      float tmpHeight = (float)(m_Coefficient * height);

      Graphics atmp = Graphics.FromImage(this.pictDraw.ActBmp);
      atmp.DrawRectangle(PenDraw, tmpX1, tmpY1, tmpWidth, tmpHeight);
      atmp.Dispose();
    }

    public void DrawRectangleSel(double x1, double y1, double width, double height, Pen PenDraw)
    {
      float tmpX1 = (float)(m_Coefficient * x1);
      float tmpY1 = (float)(m_Coefficient * y1);
      float tmpWidth = (float)(m_Coefficient * width);
      float tmpHeight = (float)(m_Coefficient * height);

      Graphics stmp = Graphics.FromImage(this.pictDraw.SelBmp);
      stmp.DrawRectangle(PenDraw, tmpX1, tmpY1, tmpWidth, tmpHeight);
      stmp.Dispose();
    }

    /// <summary>
    /// Fills the interior only, using one brush per bitmap. None of the brushes is checked for
    /// null, and FillRectangle throws ArgumentNullException on a null brush. DrawFilling, by
    /// contrast, skips null brushes.
    /// </summary>
    public void DrawFilledRect(int x1, int y1, int width, int height,Brush BrushBack, Brush BrushAct,  Brush BrushSel)
    {
      x1 = Convert.ToInt32(m_Coefficient * x1);
      y1 = Convert.ToInt32(m_Coefficient * y1);
      width = Convert.ToInt32(m_Coefficient * width);
      height = Convert.ToInt32(m_Coefficient * height);
      
      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      gr.FillRectangle(BrushBack, x1, y1, width, height);
      gr.Dispose();

      Graphics atmp = Graphics.FromImage(this.pictDraw.ActBmp);
      atmp.FillRectangle(BrushAct, x1, y1, width, height);
      atmp.Dispose();

      Graphics stmp = Graphics.FromImage(this.pictDraw.SelBmp);
      stmp.FillRectangle(BrushSel, x1, y1, width, height);
      stmp.Dispose();
    }

    /// <summary>
    /// Name spelt as declared. It fills BackBmp only.
    /// </summary>
    public void DrawFilledRecteBack(int x1, int y1, int width, int height, Brush BrushBack)
    {
      x1 = Convert.ToInt32(m_Coefficient * x1);
      y1 = Convert.ToInt32(m_Coefficient * y1);
      width = Convert.ToInt32(m_Coefficient * width);
      height = Convert.ToInt32(m_Coefficient * height);
      
      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      gr.FillRectangle(BrushBack, x1, y1, width, height);
      gr.Dispose();
    }

    /// <summary>
    /// Fills ActBmp only.
    /// </summary>
    public void DrawFilledRectAct(int x1, int y1, int width, int height, Brush BrushAct)
    {
      x1 = Convert.ToInt32(m_Coefficient * x1);
      y1 = Convert.ToInt32(m_Coefficient * y1);
      width = Convert.ToInt32(m_Coefficient * width);
      height = Convert.ToInt32(m_Coefficient * height);

      Graphics atmp = Graphics.FromImage(this.pictDraw.ActBmp);
      atmp.FillRectangle(BrushAct, x1, y1, width, height);
      atmp.Dispose();
    }

    /// <summary>
    /// Fills SelBmp only.
    /// </summary>
    public void DrawFilledRectSel(int x1, int y1, int width, int height, Brush BrushSel)
    {
      x1 = Convert.ToInt32(m_Coefficient * x1);
      y1 = Convert.ToInt32(m_Coefficient * y1);
      width = Convert.ToInt32(m_Coefficient * width);
      height = Convert.ToInt32(m_Coefficient * height);

      Graphics stmp = Graphics.FromImage(this.pictDraw.SelBmp);
      stmp.FillRectangle(BrushSel, x1, y1, width, height);
      stmp.Dispose();
    }

    /// <summary>
    /// Float fill overload; the three fills share the same unrounded rectangle.
    /// </summary>
    public void DrawFilledRect(double x1, double y1, double width, double height, Brush BrushBack,Brush BrushAct, Brush BrushSel)
    {
      float tmpX1 = (float)(m_Coefficient * x1);
      float tmpY1 = (float)(m_Coefficient * y1);
      float tmpWidth = (float)(m_Coefficient * width);
      float tmpHeight = (float)(m_Coefficient * height);

      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      gr.FillRectangle(BrushBack, tmpX1, tmpY1, tmpWidth, tmpHeight);
      gr.Dispose();

      Graphics atmp = Graphics.FromImage(this.pictDraw.ActBmp);
      atmp.FillRectangle(BrushAct, tmpX1, tmpY1, tmpWidth, tmpHeight);
      atmp.Dispose();

      Graphics stmp = Graphics.FromImage(this.pictDraw.SelBmp);
      stmp.FillRectangle(BrushSel, tmpX1, tmpY1, tmpWidth, tmpHeight);
      stmp.Dispose();
    }

    public void DrawFilledRecteBack(double x1, double y1, double width, double height, Brush BrushBack)
    {
      float tmpX1 = (float)(m_Coefficient * x1);
      float tmpY1 = (float)(m_Coefficient * y1);
      float tmpWidth = (float)(m_Coefficient * width);
      float tmpHeight = (float)(m_Coefficient * height);

      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      gr.FillRectangle(BrushBack, tmpX1, tmpY1, tmpWidth, tmpHeight);
      gr.Dispose();
    }

    public void DrawFilledRectAct(double x1, double y1, double width, double height, Brush BrushAct)
    {
      float tmpX1 = (float)(m_Coefficient * x1);
      float tmpY1 = (float)(m_Coefficient * y1);
      float tmpWidth = (float)(m_Coefficient * width);
      float tmpHeight = (float)(m_Coefficient * height);

      Graphics atmp = Graphics.FromImage(this.pictDraw.ActBmp);
      atmp.FillRectangle(BrushAct, tmpX1, tmpY1, tmpWidth, tmpHeight);
      atmp.Dispose();
    }

    public void DrawFilledRectSel(double x1, double y1, double width, double height, Brush BrushSel)
    {
      float tmpX1 = (float)(m_Coefficient * x1);
      float tmpY1 = (float)(m_Coefficient * y1);
      float tmpWidth = (float)(m_Coefficient * width);
      float tmpHeight = (float)(m_Coefficient * height);

      Graphics stmp = Graphics.FromImage(this.pictDraw.SelBmp);
      stmp.FillRectangle(BrushSel, tmpX1, tmpY1, tmpWidth, tmpHeight);
      stmp.Dispose();
    }
    
    /// <summary>
    /// (x1, y1) is the top-left corner of the ellipse's bounding box, not its centre. Width and
    /// height are the box size, scaled and rounded like the corner.
    /// </summary>
    public void DrawEllipse(int x1, int y1, int width, int height,Pen BPenDraw,Pen APenDraw,Pen SPenDraw)
    {
      x1 = Convert.ToInt32(m_Coefficient * x1);
      y1 = Convert.ToInt32(m_Coefficient * y1);
      width = Convert.ToInt32(m_Coefficient * width);
      height = Convert.ToInt32(m_Coefficient * height);
      
      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      gr.DrawEllipse(BPenDraw, x1, y1, width, height);
      gr.Dispose();

      Graphics atmp = Graphics.FromImage(this.pictDraw.ActBmp);
      atmp.DrawEllipse(APenDraw, x1, y1, width, height);
      atmp.Dispose();

      Graphics stmp = Graphics.FromImage(this.pictDraw.SelBmp);
      stmp.DrawEllipse(SPenDraw, x1, y1, width, height);
      stmp.Dispose();
    }

    /// <summary>
    /// Ellipse into BackBmp only.
    /// </summary>
    public void DrawEllipseBack(int x1, int y1, int width, int height,Pen PenDraw)
    {
      x1 = Convert.ToInt32(m_Coefficient * x1);
      y1 = Convert.ToInt32(m_Coefficient * y1);
      width = Convert.ToInt32(m_Coefficient * width);
      height = Convert.ToInt32(m_Coefficient * height);

      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      gr.DrawEllipse(PenDraw, x1, y1, width, height);
      gr.Dispose();
    }

    /// <summary>
    /// Ellipse into ActBmp only.
    /// </summary>
    public void DrawEllipseAct(int x1, int y1, int width, int height, Pen PenDraw)
    {
      x1 = Convert.ToInt32(m_Coefficient * x1);
      y1 = Convert.ToInt32(m_Coefficient * y1);
      width = Convert.ToInt32(m_Coefficient * width);
      height = Convert.ToInt32(m_Coefficient * height);

      Graphics atmp = Graphics.FromImage(this.pictDraw.ActBmp);
      atmp.DrawEllipse(PenDraw, x1, y1, width, height);
      atmp.Dispose();
    }

    /// <summary>
    /// Ellipse into SelBmp only.
    /// </summary>
    public void DrawEllipseSel(int x1, int y1, int width, int height, Pen PenDraw)
    {
      x1 = Convert.ToInt32(m_Coefficient * x1);
      y1 = Convert.ToInt32(m_Coefficient * y1);
      width = Convert.ToInt32(m_Coefficient * width);
      height = Convert.ToInt32(m_Coefficient * height);

      Graphics stmp = Graphics.FromImage(this.pictDraw.SelBmp);
      stmp.DrawEllipse(PenDraw, x1, y1, width, height);
      stmp.Dispose();
    }

    /// <summary>
    /// Float ellipse overload.
    /// </summary>
    public void DrawEllipse(double x1, double y1, double width, double height, Pen BPenDraw, Pen APenDraw, Pen SPenDraw)
    {
      float tmpX1 = (float)(m_Coefficient * x1);
      float tmpY1 = (float)(m_Coefficient * y1);
      float tmpWidth = (float)(m_Coefficient * width);
      float tmpHeight = (float)(m_Coefficient * height);

      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      gr.DrawEllipse(BPenDraw, tmpX1, tmpY1, tmpWidth, tmpHeight);
      gr.Dispose();

      Graphics atmp = Graphics.FromImage(this.pictDraw.ActBmp);
      atmp.DrawEllipse(APenDraw, tmpX1, tmpY1, tmpWidth, tmpHeight);
      atmp.Dispose();

      Graphics stmp = Graphics.FromImage(this.pictDraw.SelBmp);
      stmp.DrawEllipse(SPenDraw, tmpX1, tmpY1, tmpWidth, tmpHeight);
      stmp.Dispose();
    }

    public void DrawEllipseBack(double x1, double y1, double width, double height, Pen PenDraw)
    {
      float tmpX1 = (float)(m_Coefficient * x1);
      float tmpY1 = (float)(m_Coefficient * y1);
      float tmpWidth = (float)(m_Coefficient * width);
      float tmpHeight = (float)(m_Coefficient * height);

      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      gr.DrawEllipse(PenDraw, tmpX1, tmpY1, tmpWidth, tmpHeight);
      gr.Dispose();
    }

    public void DrawEllipseAct(double x1, double y1, double width, double height, Pen PenDraw)
    {
      float tmpX1 = (float)(m_Coefficient * x1);
      float tmpY1 = (float)(m_Coefficient * y1);
      float tmpWidth = (float)(m_Coefficient * width);
      float tmpHeight = (float)(m_Coefficient * height);

      Graphics atmp = Graphics.FromImage(this.pictDraw.ActBmp);
      atmp.DrawEllipse(PenDraw, tmpX1, tmpY1, tmpWidth, tmpHeight);
      atmp.Dispose();
    }

    public void DrawEllipseSel(double x1, double y1, double width, double height, Pen PenDraw)
    {
      float tmpX1 = (float)(m_Coefficient * x1);
      float tmpY1 = (float)(m_Coefficient * y1);
      float tmpWidth = (float)(m_Coefficient * width);
      float tmpHeight = (float)(m_Coefficient * height);

      Graphics stmp = Graphics.FromImage(this.pictDraw.SelBmp);
      stmp.DrawEllipse(PenDraw, tmpX1, tmpY1, tmpWidth, tmpHeight);
      stmp.Dispose();
    }

    /// <summary>
    /// The value passed as radius becomes both width and height of the bounding box whose top-left
    /// corner is (x1, y1). At scale 1, DrawCircle(10, 10, 20, …) covers pixels 10 to 30 on each
    /// axis.
    /// </summary>
    public void DrawCircle(int x1, int y1, int radius,Pen BPenDraw, Pen APenDraw, Pen SPenDraw)
    {
      this.DrawEllipse(x1, y1, radius, radius, BPenDraw, APenDraw, SPenDraw);
    }

    /// <summary>
    /// Same bounding-box rule, BackBmp only.
    /// </summary>
    public void DrawCircleBack(int x1, int y1, int radius, Pen PenDraw)
    {
      this.DrawEllipseBack(x1, y1, radius, radius, PenDraw);
    }

    public void DrawCircleAct(int x1, int y1, int radius, Pen PenDraw)
    {
      this.DrawEllipseAct(x1, y1, radius, radius, PenDraw);
    }

    public void DrawCircleSel(int x1, int y1, int radius, Pen PenDraw)
    {
      this.DrawEllipseSel(x1, y1, radius, radius, PenDraw);
    }

    /// <summary>
    /// Float circle overload. It uses the same bounding-box rule through the float DrawEllipse.
    /// </summary>
    public void DrawCircle(double x1, double y1, double radius, Pen BPenDraw, Pen APenDraw, Pen SPenDraw)
    {
      DrawEllipse(x1, y1, radius, radius, BPenDraw, APenDraw, SPenDraw);
    }

    public void DrawCircleBack(double x1, double y1, double radius, Pen PenDraw)
    {
      DrawEllipseBack(x1, y1, radius, radius, PenDraw);
    }

    public void DrawCircleAct(double x1, double y1, double radius, Pen PenDraw)
    {
      DrawEllipseAct(x1, y1, radius, radius, PenDraw);
    }

    public void DrawCircleSel(double x1, double y1, double radius, Pen PenDraw)
    {
      DrawEllipseSel(x1, y1, radius, radius, PenDraw);
    }

    /// <summary>
    /// Scales only the position. The font size is txtHeight points regardless of m_Coefficient, so
    /// text does not grow with the drawing. The parameter order is FontStyle then height here,
    /// while the single-bitmap variants take height then FontStyle.
    /// </summary>
    public void DrawText(string text,string FontName,FontStyle FontStyl, int txtHeight, Brush txtBrush,int x, int y)
    {
      // A new Font is built on every call from the family name, size in points and style.
      Font fnt = new Font(FontName, txtHeight,FontStyl);
      x = Convert.ToInt32(m_Coefficient * x);
      y = Convert.ToInt32(m_Coefficient * y);

      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      // (x, y) is the top-left of the text layout, not its baseline. The same brush is used for
      // all three bitmaps.
      gr.DrawString(text, fnt, txtBrush, x, y);
      gr.Dispose();

      Graphics atmp = Graphics.FromImage(this.pictDraw.ActBmp);
      atmp.DrawString(text, fnt, txtBrush, x, y);
      atmp.Dispose();

      Graphics stmp = Graphics.FromImage(this.pictDraw.SelBmp);
      stmp.DrawString(text, fnt, txtBrush, x, y);
      stmp.Dispose();
    }

    /// <summary>
    /// Height comes before FontStyle in this overload. It draws into BackBmp only.
    /// </summary>
    public void DrawTextBack(string text, string FontName, int txtHeight, FontStyle FontStyl,Brush txtBrush, int x, int y)
    {
      Font fnt = new Font(FontName, txtHeight,FontStyl);
      x = Convert.ToInt32(m_Coefficient * x);
      y = Convert.ToInt32(m_Coefficient * y);

      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      gr.DrawString(text, fnt, txtBrush, x, y);
      gr.Dispose();
    }

    /// <summary>
    /// ActBmp-only text; the position is scaled and rounded, the size is not.
    /// </summary>
    public void DrawTextAct(string text, string FontName, int txtHeight, FontStyle FontStyl, Brush txtBrush, int x, int y)
    {
      Font fnt = new Font(FontName, txtHeight,FontStyl);
      x = Convert.ToInt32(m_Coefficient * x);
      y = Convert.ToInt32(m_Coefficient * y);

      Graphics atmp = Graphics.FromImage(this.pictDraw.ActBmp);
      atmp.DrawString(text, fnt, txtBrush, x, y);
      atmp.Dispose();
    }

    /// <summary>
    /// SelBmp-only text.
    /// </summary>
    public void DrawTextSel(string text, string FontName, int txtHeight, FontStyle FontStyl, Brush txtBrush, int x, int y)
    {
      Font fnt = new Font(FontName, txtHeight,FontStyl);
      x = Convert.ToInt32(m_Coefficient * x);
      y = Convert.ToInt32(m_Coefficient * y);

      Graphics stmp = Graphics.FromImage(this.pictDraw.SelBmp);
      stmp.DrawString(text, fnt, txtBrush, x, y);
      stmp.Dispose();
    }
    
    /// <summary>
    /// Float text overload; the scaled position is kept fractional.
    /// </summary>
    public void DrawText(string text, string FontName,FontStyle FontStyl, int txtHeight, Brush txtBrush,double x, double y)
    {
      Font fnt = new Font(FontName, txtHeight,FontStyl);
      float tmpX = (float)(m_Coefficient * x);
      float tmpY = (float)(m_Coefficient * y);

      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      gr.DrawString(text, fnt, txtBrush, tmpX, tmpY);
      gr.Dispose();

      Graphics atmp = Graphics.FromImage(this.pictDraw.ActBmp);
      atmp.DrawString(text, fnt, txtBrush, tmpX, tmpY);
      atmp.Dispose();

      Graphics stmp = Graphics.FromImage(this.pictDraw.SelBmp);
      stmp.DrawString(text, fnt, txtBrush, tmpX, tmpY);
      stmp.Dispose();
    }

    public void DrawTextBack(string text, string FontName, int txtHeight, FontStyle FontStyl,Brush txtBrush, double x, double y)
    {
      Font fnt = new Font(FontName, txtHeight,FontStyl);
      float tmpX = (float)(m_Coefficient * x);
      float tmpY = (float)(m_Coefficient * y);

      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      gr.DrawString(text, fnt, txtBrush, tmpX, tmpY);
      gr.Dispose();
    }

    public void DrawTextAct(string text, string FontName, int txtHeight, FontStyle FontStyl, Brush txtBrush, double x, double y)
    {
      Font fnt = new Font(FontName, txtHeight, FontStyl);
      float tmpX = (float)(m_Coefficient * x);
      float tmpY = (float)(m_Coefficient * y);

      Graphics atmp = Graphics.FromImage(this.pictDraw.ActBmp);
      atmp.DrawString(text, fnt, txtBrush, tmpX, tmpY);
      atmp.Dispose();
    }

    public void DrawTextSel(string text, string FontName, int txtHeight, FontStyle FontStyl, Brush txtBrush, double x, double y)
    {
      Font fnt = new Font(FontName, txtHeight,FontStyl);
      float tmpX = (float)(m_Coefficient * x);
      float tmpY = (float)(m_Coefficient * y);

      Graphics stmp = Graphics.FromImage(this.pictDraw.SelBmp);
      stmp.DrawString(text, fnt, txtBrush, tmpX, tmpY);
      stmp.Dispose();
    }

    /// <summary>
    /// Converts each PointDraw to whole pixels by scaling and rounding, builds one closed
    /// GraphicsPath, and strokes that same path into all three bitmaps. The rounding is done once
    /// and the outlines match exactly. A null PointTab throws at its Length.
    /// </summary>
    public void DrawPolygon(Pen BPenDraw, Pen APenDraw, Pen SPenDraw, PointDraw[] PointTab)
    {
      Point[] pointTab = new Point[PointTab.Length];
      GraphicsPath regPath = new GraphicsPath();
      regPath.StartFigure();

      for (int i = 0; i < PointTab.Length; i++)
      {
        // X and Y are each multiplied by m_Coefficient and rounded half to even, as in the int
        // drawing overloads.
        pointTab[i] = new Point(Convert.ToInt32(PointTab[i].X * m_Coefficient), Convert.ToInt32(PointTab[i].Y * m_Coefficient));
      }
      // AddPolygon joins the last point back to the first. CloseFigure then ends the figure so the
      // path is a single closed outline.
      regPath.AddPolygon(pointTab);
      regPath.CloseFigure();
      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      gr.DrawPath(BPenDraw, regPath);
      gr.Dispose();

      Graphics atmp = Graphics.FromImage(this.pictDraw.ActBmp);
      atmp.DrawPath(APenDraw, regPath);
      atmp.Dispose();

      Graphics stmp = Graphics.FromImage(this.pictDraw.SelBmp);
      stmp.DrawPath(SPenDraw, regPath);
      stmp.Dispose();
    }

    /// <summary>
    /// Same path construction, stroked into BackBmp only.
    /// </summary>
    public void DrawPolygonBack(Pen PenDraw, PointDraw[] PointTab)
    {
      Point[] pointTab = new Point[PointTab.Length];
      GraphicsPath regPath = new GraphicsPath();
      regPath.StartFigure();

      for (int i = 0; i < PointTab.Length; i++)
      {
        pointTab[i] = new Point(Convert.ToInt32(PointTab[i].X * m_Coefficient), Convert.ToInt32(PointTab[i].Y * m_Coefficient));
      }
      regPath.AddPolygon(pointTab);
      regPath.CloseFigure();
      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      gr.DrawPath(PenDraw, regPath);
      gr.Dispose();
    }

    /// <summary>
    /// Method name spelt as declared. It strokes the polygon into ActBmp only.
    /// </summary>
    public void DrawPlolygonAct(Pen PenDraw, PointDraw[] PointTab)
    {
      Point[] pointTab = new Point[PointTab.Length];
      GraphicsPath regPath = new GraphicsPath();
      regPath.StartFigure();

      for (int i = 0; i < PointTab.Length; i++)
      {
        pointTab[i] = new Point(Convert.ToInt32(PointTab[i].X * m_Coefficient), Convert.ToInt32(PointTab[i].Y * m_Coefficient));
      }
      regPath.AddPolygon(pointTab);
      regPath.CloseFigure();

      Graphics atmp = Graphics.FromImage(this.pictDraw.ActBmp);
      atmp.DrawPath(PenDraw, regPath);
      atmp.Dispose();
    }

    /// <summary>
    /// Strokes the polygon into SelBmp only.
    /// </summary>
    public void DrawPlolygonSel(Pen PenDraw, PointDraw[] PointTab)
    {
      Point[] pointTab = new Point[PointTab.Length];
      GraphicsPath regPath = new GraphicsPath();
      regPath.StartFigure();

      for (int i = 0; i < PointTab.Length; i++)
      {
        pointTab[i] = new Point(Convert.ToInt32(PointTab[i].X * m_Coefficient), Convert.ToInt32(PointTab[i].Y * m_Coefficient));
      }
      regPath.AddPolygon(pointTab);
      regPath.CloseFigure();
      
      Graphics stmp = Graphics.FromImage(this.pictDraw.SelBmp);
      stmp.DrawPath(PenDraw, regPath);
      stmp.Dispose();
    }

    /// <summary>
    /// Fills the polygon interior in each bitmap with its own brush and draws no outline. A null
    /// brush leaves that bitmap untouched, so a caller can fill some bitmaps and not others in one
    /// call.
    /// </summary>
    public void DrawFilling(PointDraw[] PointTab, Brush BfillBrush,Brush AfillBrush, Brush SfillBrush)
    {
      Graphics gr;
      Point[] pointTab = new Point[PointTab.Length];
      GraphicsPath regPath = new GraphicsPath();
      regPath.StartFigure();
      for (int i = 0; i < PointTab.Length; i++)
      {
        pointTab[i] = new Point(Convert.ToInt32(PointTab[i].X * m_Coefficient),
                                Convert.ToInt32(PointTab[i].Y * m_Coefficient));
      }
      regPath.AddPolygon(pointTab);
      regPath.CloseFigure();

      // The one Graphics variable is reused for each bitmap in turn and disposed before being
      // reassigned.
      gr = Graphics.FromImage(this.pictDraw.BackBmp);
      if (BfillBrush != null)
      {
        gr.FillPath(BfillBrush, regPath);
      }
      gr.Dispose();
      gr = Graphics.FromImage(this.pictDraw.ActBmp);
      if (AfillBrush != null)
      {
        gr.FillPath(AfillBrush, regPath);
      }
      gr.Dispose();
      gr = Graphics.FromImage(this.pictDraw.SelBmp);
      if (SfillBrush != null)
      {
        gr.FillPath(SfillBrush, regPath);
      }
      gr.Dispose();
    }

    /// <summary>
    /// BackBmp-only fill. A null brush makes the call draw nothing.
    /// </summary>
    public void DrawFillingBack(PointDraw[] PointTab, Brush fillBrush)
    {
      Graphics gr;
      Point[] pointTab = new Point[PointTab.Length];
      GraphicsPath regPath = new GraphicsPath();
      regPath.StartFigure();
      for (int i = 0; i < PointTab.Length; i++)
      {
        pointTab[i] = new Point(Convert.ToInt32(PointTab[i].X * m_Coefficient),
                                Convert.ToInt32(PointTab[i].Y * m_Coefficient));
      }
      regPath.AddPolygon(pointTab);
      regPath.CloseFigure();

      gr = Graphics.FromImage(this.pictDraw.BackBmp);
      if (fillBrush != null)
      {
        gr.FillPath(fillBrush, regPath);
      }
      gr.Dispose();
    }

    /// <summary>
    /// Fills the polygon into ActBmp only. A null fillBrush leaves ActBmp unchanged.
    /// </summary>
    public void DrawFillingAct(Pen PenDraw, PointDraw[] PointTab, Brush fillBrush)
    {
      Graphics gr;
      Point[] pointTab = new Point[PointTab.Length];
      GraphicsPath regPath = new GraphicsPath();
      regPath.StartFigure();
      for (int i = 0; i < PointTab.Length; i++)
      {
        pointTab[i] = new Point(Convert.ToInt32(PointTab[i].X * m_Coefficient),
                                Convert.ToInt32(PointTab[i].Y * m_Coefficient));
      }
      regPath.AddPolygon(pointTab);
      regPath.CloseFigure();

      gr = Graphics.FromImage(this.pictDraw.ActBmp);
      if (fillBrush != null)
      {
        gr.FillPath(fillBrush, regPath);
      }
      gr.Dispose();
    }

    /// <summary>
    /// Fills the polygon into SelBmp only. A null fillBrush leaves SelBmp unchanged.
    /// </summary>
    public void DrawFillingSel(Pen PenDraw, PointDraw[] PointTab, Brush fillBrush)
    {
      Graphics gr;
      Point[] pointTab = new Point[PointTab.Length];
      GraphicsPath regPath = new GraphicsPath();
      regPath.StartFigure();
      for (int i = 0; i < PointTab.Length; i++)
      {
        pointTab[i] = new Point(Convert.ToInt32(PointTab[i].X * m_Coefficient),
                                Convert.ToInt32(PointTab[i].Y * m_Coefficient));
      }
      regPath.AddPolygon(pointTab);
      regPath.CloseFigure();

      gr = Graphics.FromImage(this.pictDraw.SelBmp);
      if (fillBrush != null)
      {
        gr.FillPath(fillBrush, regPath);
      }
      gr.Dispose();
    }

    /// <summary>
    /// Fills and then outlines the polygon in each bitmap, so the outline is painted over the
    /// fill's edge. Brushes may be null to skip the fill. Pens are always used, so a null pen makes
    /// DrawPath throw.
    /// </summary>
    public void DrawPolygFilled(Pen BPenDraw, Pen APenDraw, Pen SPenDraw, PointDraw[] PointTab, Brush BfillBrush, Brush AfillBrush, Brush SfillBrush)
    {
      Graphics gr;
      Point[] pointTab = new Point[PointTab.Length];
      GraphicsPath regPath = new GraphicsPath();
      regPath.StartFigure();
      for (int i = 0; i < PointTab.Length; i++)
      {
        pointTab[i] = new Point(Convert.ToInt32(PointTab[i].X * m_Coefficient),
                                Convert.ToInt32(PointTab[i].Y * m_Coefficient));
      }
      regPath.AddPolygon(pointTab);
      regPath.CloseFigure();

      gr = Graphics.FromImage(this.pictDraw.BackBmp);
     if (BfillBrush != null)
      {
        gr.FillPath(BfillBrush, regPath);
      }
     // The stroke comes after the fill so the fill cannot cover half of the outline's width.
     gr.DrawPath(BPenDraw, regPath);
      gr.Dispose();

     gr = Graphics.FromImage(this.pictDraw.ActBmp);
     if (AfillBrush != null)
       {
         gr.FillPath(AfillBrush, regPath);
       }
     gr.DrawPath(APenDraw, regPath);
       gr.Dispose();

     gr = Graphics.FromImage(this.pictDraw.SelBmp);
     if (SfillBrush != null)
     {
       gr.FillPath(SfillBrush, regPath);
     }
     gr.DrawPath(SPenDraw, regPath);
     gr.Dispose();
    }

    /// <summary>
    /// Fill then outline into BackBmp only.
    /// </summary>
    public void DrawPolygFilledBack(Pen PenDraw, PointDraw[] PointTab, Brush fillBrush)
    {
      Graphics gr;
      Point[] pointTab = new Point[PointTab.Length];
      GraphicsPath regPath = new GraphicsPath();
      regPath.StartFigure();
      for (int i = 0; i < PointTab.Length; i++)
      {
        pointTab[i] = new Point(Convert.ToInt32(PointTab[i].X * m_Coefficient),
                                Convert.ToInt32(PointTab[i].Y * m_Coefficient));
      }
      regPath.AddPolygon(pointTab);
      regPath.CloseFigure();

      gr = Graphics.FromImage(this.pictDraw.BackBmp);
      if (fillBrush != null)
      {
        gr.FillPath(fillBrush, regPath);
      }
      gr.DrawPath(PenDraw, regPath);
      gr.Dispose();
    }

    /// <summary>
    /// Fill then outline into ActBmp only.
    /// </summary>
    public void DrawPolygFilledAct(Pen PenDraw, PointDraw[] PointTab, Brush fillBrush)
    {
      Graphics gr;
      Point[] pointTab = new Point[PointTab.Length];
      GraphicsPath regPath = new GraphicsPath();
      regPath.StartFigure();
      for (int i = 0; i < PointTab.Length; i++)
      {
        pointTab[i] = new Point(Convert.ToInt32(PointTab[i].X * m_Coefficient),
                                Convert.ToInt32(PointTab[i].Y * m_Coefficient));
      }
      regPath.AddPolygon(pointTab);
      regPath.CloseFigure();

      gr = Graphics.FromImage(this.pictDraw.ActBmp);
      if (fillBrush != null)
      {
        gr.FillPath(fillBrush, regPath);
      }
      gr.DrawPath(PenDraw, regPath);
      gr.Dispose();
    }

    /// <summary>
    /// Fill then outline into SelBmp only.
    /// </summary>
    public void DrawPolygFilledSel(Pen PenDraw, PointDraw[] PointTab, Brush fillBrush)
    {
      Graphics gr;
      Point[] pointTab = new Point[PointTab.Length];
      GraphicsPath regPath = new GraphicsPath();
      regPath.StartFigure();
      for (int i = 0; i < PointTab.Length; i++)
      {
        pointTab[i] = new Point(Convert.ToInt32(PointTab[i].X * m_Coefficient),
                                Convert.ToInt32(PointTab[i].Y * m_Coefficient));
      }
      regPath.AddPolygon(pointTab);
      regPath.CloseFigure();

      gr = Graphics.FromImage(this.pictDraw.SelBmp);
      if (fillBrush != null)
      {
        gr.FillPath(fillBrush, regPath);
      }
      gr.DrawPath(PenDraw, regPath);
      gr.Dispose();
    }

    /// <summary>
    /// Lets pictDraw clear its bitmaps, then calls Confirm so the cleared state is repainted
    /// without a separate call.
    /// </summary>
    public void ClearBmp()
    {
      this.pictDraw.ClearBmp();
      Confirm();
    }

    /// <summary>
    /// None of the drawing methods invalidate the surface; this is the call that schedules a
    /// repaint after a batch of drawing. Invalidate only marks the surface, and the actual paint
    /// happens when the next paint message is processed.
    /// </summary>
    public void Confirm()
    {
      this.pictDraw.Invalidate();
      return; 
    }

    #region Dimensions
    /// <summary>
    /// Draws a horizontal dimension: a line at Y + OffDimLine, extension lines up from Y +
    /// OffExtLine, a diagonal tick at each end and a centred label. Example at scale 2 with
    /// MarkHeight 20: x1 10, x2 60, y 100, OffDimLine -20 and OffExtLine -5 give X1 20, X2 120 and
    /// a line at 160 running from 10 to 130. Extensions run from 190 to 150, and the label "50"
    /// sits above the line. The dimension methods truncate with (int) instead of rounding.
    /// </summary>
    public void DrawDimHoriz(string text, double x1, double x2, double y, double OffDimLine, double OffExtLine)
    {
      int X1 = (int)(m_Coefficient * x1);
      int X2 = (int)(m_Coefficient * x2);
      int Y = (int)(m_Coefficient * y);
      int tmpOffDimLine = (int)(m_Coefficient * OffDimLine);
      int tmpOffExtLine = (int)(m_Coefficient * OffExtLine);
      int tmpZX1;
      int tmpZX2;
      // The test uses the unscaled values, and each branch pushes the line's ends half a mark
      // outward. For x1 > x2 the signs flip, so the line still overshoots both extension lines.
      if (x1 < x2)
      {
        tmpZX1 = X1 - m_DimStyle.MarkHeight / 2;
        tmpZX2 = X2 + m_DimStyle.MarkHeight / 2;
      }
      else
      {
        tmpZX1 = X1 + m_DimStyle.MarkHeight / 2;
        tmpZX2 = X2 - m_DimStyle.MarkHeight / 2;
      }
      int tmpY1 = Y + tmpOffDimLine;
      int tmpExtX1 = X1;
      int tmpExtY1 = Y + tmpOffExtLine;
      // The sign of OffDimLine times half a mark makes the extension run past the dimension line
      // on the far side. With -40 the result is -1 * 20 / 2 = -10, so it ends at 150. An offset
      // that scales to 0 divides by zero and throws DivideByZeroException.
      int tmpExtY2 = tmpY1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight/2;
      int tmpExtX2 = X2;
      int tmpExtY3 = Y + tmpOffExtLine;
      int tmpExtY4 = tmpY1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight/2;
      // Each tick goes from half a mark left and below to half a mark right and above its
      // endpoint. This gives a 45 degree slash centred on the line, such as (10, 170) to (30, 150)
      // for X1 20.
      int tmpZX11 = X1 - m_DimStyle.MarkHeight / 2;
      int tmpZY11 = tmpY1 + m_DimStyle.MarkHeight / 2;
      int tmpZX12 = X1 + m_DimStyle.MarkHeight / 2;
      int tmpZY12 = tmpY1 - m_DimStyle.MarkHeight / 2;
      int tmpZX21 = X2 - m_DimStyle.MarkHeight / 2;
      int tmpZY21 = tmpY1 + m_DimStyle.MarkHeight / 2;
      int tmpZX22 = X2 + m_DimStyle.MarkHeight / 2;
      int tmpZY22 = tmpY1 - m_DimStyle.MarkHeight / 2;
      // The default label is the distance in caller units, not pixels, formatted with "G" in the
      // current culture, so 50 prints "50" and 12.5 prints "12.5".
      double tmpDisplat = Math.Abs(x1 - x2);
      string tmpText = String.Format("{0:G}", tmpDisplat);
      // Only the exact empty string selects the computed distance. Any other text, including a
      // single space, replaces it.
      if (text != "")
      {
        tmpText = text;
      }
      // A quarter of the font height is added as padding above the text box.
      int txtPattern = m_DimStyle.TxtFont.Height / 4;
      int txtTmpPos;
      if (X1 < X2)
        txtTmpPos = X1;
      else
        txtTmpPos = X2;
      // Estimates the label width as characters times font height. When that exceeds the span, the
      // box is widened equally on both sides. With font height 28, "50" needs 56, which fits a 100
      // px span, so the box keeps x 20 and width 100.
      int txtLength = tmpText.Length * m_DimStyle.TxtFont.Height;
      int txtWidth = Math.Abs(X2 - X1);
      if (txtWidth < txtLength)
      {
        txtTmpPos -= (txtLength - txtWidth) / 2;
        txtWidth = txtLength;
      }
      // The box's bottom edge is TxtOffset above the dimension line, whatever the sign of the
      // offsets. With font height 28, padding 7 and TxtOffset 23, the line at 160 gives a box from
      // 102 to 137.
      Rectangle rectText = new Rectangle(txtTmpPos, tmpY1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPattern, txtWidth, m_DimStyle.TxtFont.Height + txtPattern);
      StringFormat drawFormat = new StringFormat();
      // The text is centred horizontally inside the box, so it sits over the middle of the
      // measured span.
      drawFormat.Alignment = StringAlignment.Center;

      //BackBitMnap Draw
      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      gr.DrawLine(m_DimStyle.DimPen, tmpZX1, tmpY1, tmpZX2, tmpY1);
      gr.DrawLine(m_DimStyle.DimPen, tmpExtX1, tmpExtY1, tmpExtX1, tmpExtY2);
      gr.DrawLine(m_DimStyle.DimPen, tmpExtX2, tmpExtY3, tmpExtX2, tmpExtY4);
      gr.DrawLine(m_DimStyle.DimPen, tmpZX11, tmpZY11, tmpZX12, tmpZY12);
      gr.DrawLine(m_DimStyle.DimPen, tmpZX21, tmpZY21, tmpZX22, tmpZY22);
      gr.DrawString(tmpText, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rectText, drawFormat);
      gr.Dispose();

      //ActBitMap Draw
      Graphics act = Graphics.FromImage(this.pictDraw.ActBmp);
      act.DrawLine(m_DimStyle.DimPen, tmpZX1, tmpY1, tmpZX2, tmpY1);
      act.DrawLine(m_DimStyle.DimPen, tmpExtX1, tmpExtY1, tmpExtX1, tmpExtY2);
      act.DrawLine(m_DimStyle.DimPen, tmpExtX2, tmpExtY3, tmpExtX2, tmpExtY4);
      act.DrawLine(m_DimStyle.DimPen, tmpZX11, tmpZY11, tmpZX12, tmpZY12);
      act.DrawLine(m_DimStyle.DimPen, tmpZX21, tmpZY21, tmpZX22, tmpZY22);
      act.DrawString(tmpText, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rectText, drawFormat);
      act.Dispose();

      //SelBitMap Draw
      Graphics sel = Graphics.FromImage(this.pictDraw.SelBmp);
      sel.DrawLine(m_DimStyle.DimPen, tmpZX1, tmpY1, tmpZX2, tmpY1);
      sel.DrawLine(m_DimStyle.DimPen, tmpExtX1, tmpExtY1, tmpExtX1, tmpExtY2);
      sel.DrawLine(m_DimStyle.DimPen, tmpExtX2, tmpExtY3, tmpExtX2, tmpExtY4);
      sel.DrawLine(m_DimStyle.DimPen, tmpZX11, tmpZY11, tmpZX12, tmpZY12);
      sel.DrawLine(m_DimStyle.DimPen, tmpZX21, tmpZY21, tmpZX22, tmpZY22);
      sel.DrawString(tmpText, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rectText, drawFormat);
      sel.Dispose();

    }
    
    /// <summary>
    /// Same geometry and label as the three-bitmap version, drawn into BackBmp only. It has the
    /// same divide-by-zero precondition on OffDimLine.
    /// </summary>
    public void DrawDimHorizBack(string text, double x1, double x2, double y, double OffDimLine, double OffExtLine)
    {
      int X1 = (int)(m_Coefficient * x1);
      int X2 = (int)(m_Coefficient * x2);
      int Y = (int)(m_Coefficient * y);
      int tmpOffDimLine = (int)(m_Coefficient * OffDimLine);
      int tmpOffExtLine = (int)(m_Coefficient * OffExtLine);
      int tmpZX1;
      int tmpZX2;
      if (x1 < x2)
      {
        tmpZX1 = X1 - m_DimStyle.MarkHeight / 2;
        tmpZX2 = X2 + m_DimStyle.MarkHeight / 2;
      }
      else
      {
        tmpZX1 = X1 + m_DimStyle.MarkHeight / 2;
        tmpZX2 = X2 - m_DimStyle.MarkHeight / 2;
      }
      int tmpY1 = Y + tmpOffDimLine;
      int tmpExtX1 = X1;
      int tmpExtY1 = Y + tmpOffExtLine;
      int tmpExtY2 = tmpY1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight/2;
      int tmpExtX2 = X2;
      int tmpExtY3 = Y + tmpOffExtLine;
      int tmpExtY4 = tmpY1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight/2;
      int tmpZX11 = X1 - m_DimStyle.MarkHeight / 2;
      int tmpZY11 = tmpY1 + m_DimStyle.MarkHeight / 2;
      int tmpZX12 = X1 + m_DimStyle.MarkHeight / 2;
      int tmpZY12 = tmpY1 - m_DimStyle.MarkHeight / 2;
      int tmpZX21 = X2 - m_DimStyle.MarkHeight / 2;
      int tmpZY21 = tmpY1 + m_DimStyle.MarkHeight / 2;
      int tmpZX22 = X2 + m_DimStyle.MarkHeight / 2;
      int tmpZY22 = tmpY1 - m_DimStyle.MarkHeight / 2;
      double tmpDisplat = Math.Abs(x1 - x2);
      string tmpText = String.Format("{0:G}", tmpDisplat);
      if (text != "")
      {
        tmpText = text;
      }
      int txtPattern = m_DimStyle.TxtFont.Height / 4;
      int txtTmpPos;
      if (X1 < X2)
        txtTmpPos = X1;
      else
        txtTmpPos = X2;
      int txtLength = tmpText.Length * m_DimStyle.TxtFont.Height;
      int txtWidth = Math.Abs(X2 - X1);
      if (txtWidth < txtLength)
      {
        txtTmpPos -= (txtLength - txtWidth) / 2;
        txtWidth = txtLength;
      }
      Rectangle rectText = new Rectangle(txtTmpPos, tmpY1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPattern, txtWidth, m_DimStyle.TxtFont.Height + txtPattern);
      StringFormat drawFormat = new StringFormat();
      drawFormat.Alignment = StringAlignment.Center;

      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      gr.DrawLine(m_DimStyle.DimPen, tmpZX1, tmpY1, tmpZX2, tmpY1);
      gr.DrawLine(m_DimStyle.DimPen, tmpExtX1, tmpExtY1, tmpExtX1, tmpExtY2);
      gr.DrawLine(m_DimStyle.DimPen, tmpExtX2, tmpExtY3, tmpExtX2, tmpExtY4);
      gr.DrawLine(m_DimStyle.DimPen, tmpZX11, tmpZY11, tmpZX12, tmpZY12);
      gr.DrawLine(m_DimStyle.DimPen, tmpZX21, tmpZY21, tmpZX22, tmpZY22);
      gr.DrawString(tmpText, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rectText, drawFormat);
      gr.Dispose();

    }

    /// <summary>
    /// Same horizontal dimension, drawn into ActBmp only.
    /// </summary>
    public void DrawDimHorizAct(string text, double x1, double x2, double y, double OffDimLine, double OffExtLine)
    {
      int X1 = (int)(m_Coefficient * x1);
      int X2 = (int)(m_Coefficient * x2);
      int Y = (int)(m_Coefficient * y);
      int tmpOffDimLine = (int)(m_Coefficient * OffDimLine);
      int tmpOffExtLine = (int)(m_Coefficient * OffExtLine);
      int tmpZX1;
      int tmpZX2;
      if (x1 < x2)
      {
        tmpZX1 = X1 - m_DimStyle.MarkHeight / 2;
        tmpZX2 = X2 + m_DimStyle.MarkHeight / 2;
      }
      else
      {
        tmpZX1 = X1 + m_DimStyle.MarkHeight / 2;
        tmpZX2 = X2 - m_DimStyle.MarkHeight / 2;
      }
      int tmpY1 = Y + tmpOffDimLine;
      int tmpExtX1 = X1;
      int tmpExtY1 = Y + tmpOffExtLine;
      int tmpExtY2 = tmpY1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight/2;
      int tmpExtX2 = X2;
      int tmpExtY3 = Y + tmpOffExtLine;
      int tmpExtY4 = tmpY1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight/2;
      int tmpZX11 = X1 - m_DimStyle.MarkHeight / 2;
      int tmpZY11 = tmpY1 + m_DimStyle.MarkHeight / 2;
      int tmpZX12 = X1 + m_DimStyle.MarkHeight / 2;
      int tmpZY12 = tmpY1 - m_DimStyle.MarkHeight / 2;
      int tmpZX21 = X2 - m_DimStyle.MarkHeight / 2;
      int tmpZY21 = tmpY1 + m_DimStyle.MarkHeight / 2;
      int tmpZX22 = X2 + m_DimStyle.MarkHeight / 2;
      int tmpZY22 = tmpY1 - m_DimStyle.MarkHeight / 2;
      double tmpDisplat = Math.Abs(x1 - x2);
      string tmpText = String.Format("{0:G}", tmpDisplat);
      if (text != "")
      {
        tmpText = text;
      }
      int txtPattern = m_DimStyle.TxtFont.Height / 4;
      int txtTmpPos;
      if (X1 < X2)
        txtTmpPos = X1;
      else
        txtTmpPos = X2;
      int txtLength = tmpText.Length * m_DimStyle.TxtFont.Height;
      int txtWidth = Math.Abs(X2 - X1);
      if (txtWidth < txtLength)
      {
        txtTmpPos -= (txtLength - txtWidth) / 2;
        txtWidth = txtLength;
      }
      Rectangle rectText = new Rectangle(txtTmpPos, tmpY1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPattern, txtWidth, m_DimStyle.TxtFont.Height + txtPattern);
      StringFormat drawFormat = new StringFormat();
      drawFormat.Alignment = StringAlignment.Center;

      Graphics act = Graphics.FromImage(this.pictDraw.ActBmp);
      act.DrawLine(m_DimStyle.DimPen, tmpZX1, tmpY1, tmpZX2, tmpY1);
      act.DrawLine(m_DimStyle.DimPen, tmpExtX1, tmpExtY1, tmpExtX1, tmpExtY2);
      act.DrawLine(m_DimStyle.DimPen, tmpExtX2, tmpExtY3, tmpExtX2, tmpExtY4);
      act.DrawLine(m_DimStyle.DimPen, tmpZX11, tmpZY11, tmpZX12, tmpZY12);
      act.DrawLine(m_DimStyle.DimPen, tmpZX21, tmpZY21, tmpZX22, tmpZY22);
      act.DrawString(tmpText, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rectText, drawFormat);
      act.Dispose();

    }

    /// <summary>
    /// Same horizontal dimension, drawn into SelBmp only.
    /// </summary>
    public void DrawDimHorizSel(string text, double x1, double x2, double y, double OffDimLine, double OffExtLine)
    {
      int X1 = (int)(m_Coefficient * x1);
      int X2 = (int)(m_Coefficient * x2);
      int Y = (int)(m_Coefficient * y);
      int tmpOffDimLine = (int)(m_Coefficient * OffDimLine);
      int tmpOffExtLine = (int)(m_Coefficient * OffExtLine);
      int tmpZX1;
      int tmpZX2;
      if (x1 < x2)
      {
        tmpZX1 = X1 - m_DimStyle.MarkHeight / 2;
        tmpZX2 = X2 + m_DimStyle.MarkHeight / 2;
      }
      else
      {
        tmpZX1 = X1 + m_DimStyle.MarkHeight / 2;
        tmpZX2 = X2 - m_DimStyle.MarkHeight / 2;
      }
      int tmpY1 = Y + tmpOffDimLine;
      int tmpExtX1 = X1;
      int tmpExtY1 = Y + tmpOffExtLine;
      int tmpExtY2 = tmpY1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight/2;
      int tmpExtX2 = X2;
      int tmpExtY3 = Y + tmpOffExtLine;
      int tmpExtY4 = tmpY1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight/2;
      int tmpZX11 = X1 - m_DimStyle.MarkHeight / 2;
      int tmpZY11 = tmpY1 + m_DimStyle.MarkHeight / 2;
      int tmpZX12 = X1 + m_DimStyle.MarkHeight / 2;
      int tmpZY12 = tmpY1 - m_DimStyle.MarkHeight / 2;
      int tmpZX21 = X2 - m_DimStyle.MarkHeight / 2;
      int tmpZY21 = tmpY1 + m_DimStyle.MarkHeight / 2;
      int tmpZX22 = X2 + m_DimStyle.MarkHeight / 2;
      int tmpZY22 = tmpY1 - m_DimStyle.MarkHeight / 2;
      double tmpDisplat = Math.Abs(x1 - x2);
      string tmpText = String.Format("{0:G}", tmpDisplat);
      if (text != "")
      {
        tmpText = text;
      }
      int txtPattern = m_DimStyle.TxtFont.Height / 4;
      int txtTmpPos;
      if (X1 < X2)
        txtTmpPos = X1;
      else
        txtTmpPos = X2;
      int txtLength = tmpText.Length * m_DimStyle.TxtFont.Height;
      int txtWidth = Math.Abs(X2 - X1);
      if (txtWidth < txtLength)
      {
        txtTmpPos -= (txtLength - txtWidth) / 2;
        txtWidth = txtLength;
      }
      Rectangle rectText = new Rectangle(txtTmpPos, tmpY1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPattern, txtWidth, m_DimStyle.TxtFont.Height + txtPattern);
      StringFormat drawFormat = new StringFormat();
      drawFormat.Alignment = StringAlignment.Center;

      Graphics sel = Graphics.FromImage(this.pictDraw.SelBmp);
      sel.DrawLine(m_DimStyle.DimPen, tmpZX1, tmpY1, tmpZX2, tmpY1);
      sel.DrawLine(m_DimStyle.DimPen, tmpExtX1, tmpExtY1, tmpExtX1, tmpExtY2);
      sel.DrawLine(m_DimStyle.DimPen, tmpExtX2, tmpExtY3, tmpExtX2, tmpExtY4);
      sel.DrawLine(m_DimStyle.DimPen, tmpZX11, tmpZY11, tmpZX12, tmpZY12);
      sel.DrawLine(m_DimStyle.DimPen, tmpZX21, tmpZY21, tmpZX22, tmpZY22);
      sel.DrawString(tmpText, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rectText, drawFormat);
      sel.Dispose();

    }

    /// <summary>
    /// Draws a two-label horizontal mark with no dimension line. Each extension line gets a
    /// V-shaped arrow whose point touches its base at Y + OffExtLine, with text1 above X1 and text2
    /// above X2. Empty texts default to "0" and to the distance between x1 and x2.
    /// </summary>
    public void DrawDimHoriz(string text1, string text2, double x1, double x2, double y, double OffDimLine, double OffExtLine)
    {
      // XK is one twentieth of the span. The XD1 and XD2 values built from it serve only as
      // minimum widths for the two label boxes.
      double XK = Math.Abs(x1 - x2) / 20;
      int X1 = (int)(m_Coefficient * x1);
      int XD1 = (int)(m_Coefficient * (x1 + XK));
      int X2 = (int)(m_Coefficient * x2);
      int XD2 = (int)(m_Coefficient * (x2 - XK));
      int Y = (int)(m_Coefficient * y);
      int tmpOffDimLine = (int)(m_Coefficient * OffDimLine);
      int tmpOffExtLine = (int)(m_Coefficient * OffExtLine);
      int tmpY1 = Y + tmpOffDimLine;
      int tmpExtX1 = X1;
      int tmpExtY1 = Y + tmpOffExtLine;
      // Same sign-of-offset overshoot as the single-label version, and the same
      // DivideByZeroException when OffDimLine scales to 0.
      int tmpExtY2 = tmpY1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight/2;
      int tmpExtX2 = X2;
      int tmpExtY3 = Y + tmpOffExtLine;
      int tmpExtY4 = tmpY1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight/2;
      int tmpZX11 = X1 - m_DimStyle.MarkHeight / 2;
      int tmpZX12 = X1 + m_DimStyle.MarkHeight / 2;
      int tmpZX21 = X2 - m_DimStyle.MarkHeight / 2;
      int tmpZX22 = X2 + m_DimStyle.MarkHeight / 2;
      // Both arrows share this y, half a mark above the extension base. Each arrow is drawn as two
      // strokes from half a mark either side down to the base point.
      int tmpZY = tmpExtY1 - m_DimStyle.MarkHeight / 2;
      // Formatting the integer 0 with "G" yields "0", the default left label.
      string tmpText1 = String.Format("{0:G}", 0);
      double tmpDisplat = Math.Abs(x1 - x2);
      string tmpText2 = String.Format("{0:G}", tmpDisplat);
      if (text1 != "")
      {
        tmpText1 = text1;
      }
      if (text2 != "")
      {
        tmpText2 = text2;
      }
      int txtPattern = m_DimStyle.TxtFont.Height / 4;
      // Each label box is at least characters times font height wide and is centred on its own
      // extension line. Example: "0" with font height 28 gives a 28 px box from X1 - 14.
      int txtLength = tmpText1.Length * m_DimStyle.TxtFont.Height;
      int txtWidth = Math.Abs(XD1 - X1);
      if (txtWidth < txtLength)
      {
        txtWidth = txtLength;
      }
      Rectangle rectText1 = new Rectangle(X1 - txtWidth / 2, tmpY1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPattern, txtWidth, m_DimStyle.TxtFont.Height + txtPattern);
      txtLength = tmpText2.Length * m_DimStyle.TxtFont.Height;
      txtWidth = Math.Abs(X2 - XD2);
      if (txtWidth < txtLength)
      {
        txtWidth = txtLength;
      }
      Rectangle rectText2 = new Rectangle(X2 - txtWidth / 2, tmpY1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPattern, txtWidth, m_DimStyle.TxtFont.Height + txtPattern);
      StringFormat drawFormat = new StringFormat();
      drawFormat.Alignment = StringAlignment.Center;

      //BackBitMap Draw
      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      gr.DrawLine(m_DimStyle.DimPen, tmpExtX1, tmpExtY1, tmpExtX1, tmpExtY2);
      gr.DrawLine(m_DimStyle.DimPen, tmpExtX2, tmpExtY3, tmpExtX2, tmpExtY4);
      gr.DrawLine(m_DimStyle.DimPen, tmpZX11, tmpZY, X1, tmpExtY1);
      gr.DrawLine(m_DimStyle.DimPen, tmpZX12, tmpZY, X1, tmpExtY1);
      gr.DrawLine(m_DimStyle.DimPen, tmpZX21, tmpZY, X2, tmpExtY3);
      gr.DrawLine(m_DimStyle.DimPen, tmpZX22, tmpZY, X2, tmpExtY3);
      gr.DrawString(tmpText1, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rectText1, drawFormat);
      gr.DrawString(tmpText2, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rectText2, drawFormat);
      gr.Dispose();

      //ActBitMap Draw
      Graphics act = Graphics.FromImage(this.pictDraw.ActBmp);
      act.DrawLine(m_DimStyle.DimPen, tmpExtX1, tmpExtY1, tmpExtX1, tmpExtY2);
      act.DrawLine(m_DimStyle.DimPen, tmpExtX2, tmpExtY3, tmpExtX2, tmpExtY4);
      act.DrawLine(m_DimStyle.DimPen, tmpZX11, tmpZY, X1, tmpExtY1);
      act.DrawLine(m_DimStyle.DimPen, tmpZX12, tmpZY, X1, tmpExtY1);
      act.DrawLine(m_DimStyle.DimPen, tmpZX21, tmpZY, X2, tmpExtY3);
      act.DrawLine(m_DimStyle.DimPen, tmpZX22, tmpZY, X2, tmpExtY3);
      act.DrawString(tmpText1, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rectText1, drawFormat);
      act.DrawString(tmpText2, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rectText2, drawFormat);
      act.Dispose();

      //SelBitMap Draw
      Graphics sel = Graphics.FromImage(this.pictDraw.SelBmp);
      sel.DrawLine(m_DimStyle.DimPen, tmpExtX1, tmpExtY1, tmpExtX1, tmpExtY2);
      sel.DrawLine(m_DimStyle.DimPen, tmpExtX2, tmpExtY3, tmpExtX2, tmpExtY4);
      sel.DrawLine(m_DimStyle.DimPen, tmpZX11, tmpZY, X1, tmpExtY1);
      sel.DrawLine(m_DimStyle.DimPen, tmpZX12, tmpZY, X1, tmpExtY1);
      sel.DrawLine(m_DimStyle.DimPen, tmpZX21, tmpZY, X2, tmpExtY3);
      sel.DrawLine(m_DimStyle.DimPen, tmpZX22, tmpZY, X2, tmpExtY3);
      sel.DrawString(tmpText1, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rectText1, drawFormat);
      sel.DrawString(tmpText2, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rectText2, drawFormat);
      sel.Dispose();

    }

    /// <summary>
    /// Same geometry as the plain horizontal dimension, but it first registers two regions under
    /// regId with the surface, in unscaled pixels: one around the lines and ticks, one matching the
    /// label box. The label width is estimated at 0.65 of characters times font height.
    /// </summary>
    public void DrawDimHoriz(string text, double x1, double x2, double y, double OffDimLine, double OffExtLine,int regId)
    {
      int X1 = (int)(m_Coefficient * x1);
      int X2 = (int)(m_Coefficient * x2);
      int Y = (int)(m_Coefficient * y);
      int tmpOffDimLine = (int)(m_Coefficient * OffDimLine);
      int tmpOffExtLine = (int)(m_Coefficient * OffExtLine);
      int tmpZX1;
      int tmpZX2;
      if (x1 < x2)
      {
        tmpZX1 = X1 - m_DimStyle.MarkHeight / 2;
        tmpZX2 = X2 + m_DimStyle.MarkHeight / 2;
      }
      else
      {
        tmpZX1 = X1 + m_DimStyle.MarkHeight / 2;
        tmpZX2 = X2 - m_DimStyle.MarkHeight / 2;
      }
      int tmpY1 = Y + tmpOffDimLine;
      int tmpExtX1 = X1;
      int tmpExtY1 = Y + tmpOffExtLine;
      int tmpExtY2 = tmpY1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight / 2;
      int tmpExtX2 = X2;
      int tmpExtY3 = Y + tmpOffExtLine;
      int tmpExtY4 = tmpY1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight / 2;
      int tmpZX11 = X1 - m_DimStyle.MarkHeight / 2;
      int tmpZY11 = tmpY1 + m_DimStyle.MarkHeight / 2;
      int tmpZX12 = X1 + m_DimStyle.MarkHeight / 2;
      int tmpZY12 = tmpY1 - m_DimStyle.MarkHeight / 2;
      int tmpZX21 = X2 - m_DimStyle.MarkHeight / 2;
      int tmpZY21 = tmpY1 + m_DimStyle.MarkHeight / 2;
      int tmpZX22 = X2 + m_DimStyle.MarkHeight / 2;
      int tmpZY22 = tmpY1 - m_DimStyle.MarkHeight / 2;

      // Region from the leftmost end, at the top of lines and ticks, 1 px wider than the line and
      // as tall as the extension reach. In the earlier example this is x 10, y min(190, 150, 160,
      // 170, 150) = 150, width 121 and height |150 - 190| = 40.
      this.addRegionUnScaled(regId, tmpZX1, GetMin(tmpExtY1, tmpExtY2, tmpY1, tmpZY11, tmpZY12), tmpZX2 - tmpZX1 + 1, Math.Abs(tmpExtY2 - tmpExtY3));

      double tmpDisplat = Math.Abs(x1 - x2);
      string tmpText = String.Format("{0:G}", tmpDisplat);
      if (text != "")
      {
        tmpText = text;
      }
      int txtPattern = m_DimStyle.TxtFont.Height / 4;
      int txtTmpPos;
      if (X1 < X2)
        txtTmpPos = X1;
      else
        txtTmpPos = X2;
      // Unlike the plain version, the box is always resized to the estimate and recentred, whether
      // it is narrower or wider than the span. For "50" at font height 28 the width is 36 and x
      // moves from 20 to 20 - (36 - 100) / 2 = 52, centred on 70.
      int txtLength = (int)(tmpText.Length * m_DimStyle.TxtFont.Height * 0.65);
      int txtWidth = Math.Abs(X2 - X1);
      int tmpTxtLength = txtLength;
      txtTmpPos -= (txtLength - txtWidth) / 2;
      txtWidth = txtLength;
      Rectangle rectText = new Rectangle(txtTmpPos, tmpY1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPattern, txtWidth, m_DimStyle.TxtFont.Height + txtPattern);
      // The second region is the label box itself, so both the lines and the text area are
      // registered under the same id.
      this.addRegionUnScaled(regId, txtTmpPos, tmpY1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPattern, tmpTxtLength, m_DimStyle.TxtFont.Height + txtPattern);
      StringFormat drawFormat = new StringFormat();
      drawFormat.Alignment = StringAlignment.Center;

      //BackBitmap Draw
      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      gr.DrawLine(m_DimStyle.DimPen, tmpZX1, tmpY1, tmpZX2, tmpY1);
      gr.DrawLine(m_DimStyle.DimPen, tmpExtX1, tmpExtY1, tmpExtX1, tmpExtY2);
      gr.DrawLine(m_DimStyle.DimPen, tmpExtX2, tmpExtY3, tmpExtX2, tmpExtY4);
      gr.DrawLine(m_DimStyle.DimPen, tmpZX11, tmpZY11, tmpZX12, tmpZY12);
      gr.DrawLine(m_DimStyle.DimPen, tmpZX21, tmpZY21, tmpZX22, tmpZY22);
      gr.DrawString(tmpText, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rectText, drawFormat);
      gr.Dispose();

      //ActBitmap Draw
      Graphics act = Graphics.FromImage(this.pictDraw.ActBmp);
      act.DrawLine(m_DimStyle.DimPen, tmpZX1, tmpY1, tmpZX2, tmpY1);
      act.DrawLine(m_DimStyle.DimPen, tmpExtX1, tmpExtY1, tmpExtX1, tmpExtY2);
      act.DrawLine(m_DimStyle.DimPen, tmpExtX2, tmpExtY3, tmpExtX2, tmpExtY4);
      act.DrawLine(m_DimStyle.DimPen, tmpZX11, tmpZY11, tmpZX12, tmpZY12);
      act.DrawLine(m_DimStyle.DimPen, tmpZX21, tmpZY21, tmpZX22, tmpZY22);
      act.DrawString(tmpText, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rectText, drawFormat);
      act.Dispose();

      //SelBitmap Draw
      Graphics sel = Graphics.FromImage(this.pictDraw.SelBmp);
      sel.DrawLine(m_DimStyle.DimPen, tmpZX1, tmpY1, tmpZX2, tmpY1);
      sel.DrawLine(m_DimStyle.DimPen, tmpExtX1, tmpExtY1, tmpExtX1, tmpExtY2);
      sel.DrawLine(m_DimStyle.DimPen, tmpExtX2, tmpExtY3, tmpExtX2, tmpExtY4);
      sel.DrawLine(m_DimStyle.DimPen, tmpZX11, tmpZY11, tmpZX12, tmpZY12);
      sel.DrawLine(m_DimStyle.DimPen, tmpZX21, tmpZY21, tmpZX22, tmpZY22);
      sel.DrawString(tmpText, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rectText, drawFormat);
      sel.Dispose();

    }

    /// <summary>
    /// BackBmp-only version. It still registers both regions under regId before drawing.
    /// </summary>
    public void DrawDimHorizBack(string text, double x1, double x2, double y, double OffDimLine, double OffExtLine,int regId)
    {
      int X1 = (int)(m_Coefficient * x1);
      int X2 = (int)(m_Coefficient * x2);
      int Y = (int)(m_Coefficient * y);
      int tmpOffDimLine = (int)(m_Coefficient * OffDimLine);
      int tmpOffExtLine = (int)(m_Coefficient * OffExtLine);
      int tmpZX1;
      int tmpZX2;
      if (x1 < x2)
      {
        tmpZX1 = X1 - m_DimStyle.MarkHeight / 2;
        tmpZX2 = X2 + m_DimStyle.MarkHeight / 2;
      }
      else
      {
        tmpZX1 = X1 + m_DimStyle.MarkHeight / 2;
        tmpZX2 = X2 - m_DimStyle.MarkHeight / 2;
      }
      int tmpY1 = Y + tmpOffDimLine;
      int tmpExtX1 = X1;
      int tmpExtY1 = Y + tmpOffExtLine;
      int tmpExtY2 = tmpY1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight / 2;
      int tmpExtX2 = X2;
      int tmpExtY3 = Y + tmpOffExtLine;
      int tmpExtY4 = tmpY1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight / 2;
      int tmpZX11 = X1 - m_DimStyle.MarkHeight / 2;
      int tmpZY11 = tmpY1 + m_DimStyle.MarkHeight / 2;
      int tmpZX12 = X1 + m_DimStyle.MarkHeight / 2;
      int tmpZY12 = tmpY1 - m_DimStyle.MarkHeight / 2;
      int tmpZX21 = X2 - m_DimStyle.MarkHeight / 2;
      int tmpZY21 = tmpY1 + m_DimStyle.MarkHeight / 2;
      int tmpZX22 = X2 + m_DimStyle.MarkHeight / 2;
      int tmpZY22 = tmpY1 - m_DimStyle.MarkHeight / 2;

      this.addRegionUnScaled(regId, tmpZX1, GetMin(tmpExtY1, tmpExtY2, tmpY1, tmpZY11, tmpZY12), tmpZX2 - tmpZX1 + 1, Math.Abs(tmpExtY2 - tmpExtY3));

      double tmpDisplat = Math.Abs(x1 - x2);
      string tmpText = String.Format("{0:G}", tmpDisplat);
      if (text != "")
      {
        tmpText = text;
      }
      int txtPattern = m_DimStyle.TxtFont.Height / 4;
      int txtTmpPos;
      if (X1 < X2)
        txtTmpPos = X1;
      else
        txtTmpPos = X2;
      int txtLength = (int)(tmpText.Length * m_DimStyle.TxtFont.Height * 0.65);
      int txtWidth = Math.Abs(X2 - X1);
      int tmpTxtLength = txtLength;
      txtTmpPos -= (txtLength - txtWidth) / 2;
      txtWidth = txtLength;
      Rectangle rectText = new Rectangle(txtTmpPos, tmpY1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPattern, txtWidth, m_DimStyle.TxtFont.Height + txtPattern);
      this.addRegionUnScaled(regId, txtTmpPos, tmpY1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPattern, tmpTxtLength, m_DimStyle.TxtFont.Height + txtPattern);
      StringFormat drawFormat = new StringFormat();
      drawFormat.Alignment = StringAlignment.Center;

      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      gr.DrawLine(m_DimStyle.DimPen, tmpZX1, tmpY1, tmpZX2, tmpY1);
      gr.DrawLine(m_DimStyle.DimPen, tmpExtX1, tmpExtY1, tmpExtX1, tmpExtY2);
      gr.DrawLine(m_DimStyle.DimPen, tmpExtX2, tmpExtY3, tmpExtX2, tmpExtY4);
      gr.DrawLine(m_DimStyle.DimPen, tmpZX11, tmpZY11, tmpZX12, tmpZY12);
      gr.DrawLine(m_DimStyle.DimPen, tmpZX21, tmpZY21, tmpZX22, tmpZY22);
      gr.DrawString(tmpText, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rectText, drawFormat);
      gr.Dispose();
    }

    /// <summary>
    /// ActBmp-only version. It still registers both regions under regId.
    /// </summary>
    public void DrawDimHorizAct(string text, double x1, double x2, double y, double OffDimLine, double OffExtLine,int regId)
    {
      int X1 = (int)(m_Coefficient * x1);
      int X2 = (int)(m_Coefficient * x2);
      int Y = (int)(m_Coefficient * y);
      int tmpOffDimLine = (int)(m_Coefficient * OffDimLine);
      int tmpOffExtLine = (int)(m_Coefficient * OffExtLine);
      int tmpZX1;
      int tmpZX2;
      if (x1 < x2)
      {
        tmpZX1 = X1 - m_DimStyle.MarkHeight / 2;
        tmpZX2 = X2 + m_DimStyle.MarkHeight / 2;
      }
      else
      {
        tmpZX1 = X1 + m_DimStyle.MarkHeight / 2;
        tmpZX2 = X2 - m_DimStyle.MarkHeight / 2;
      }
      int tmpY1 = Y + tmpOffDimLine;
      int tmpExtX1 = X1;
      int tmpExtY1 = Y + tmpOffExtLine;
      int tmpExtY2 = tmpY1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight / 2;
      int tmpExtX2 = X2;
      int tmpExtY3 = Y + tmpOffExtLine;
      int tmpExtY4 = tmpY1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight / 2;
      int tmpZX11 = X1 - m_DimStyle.MarkHeight / 2;
      int tmpZY11 = tmpY1 + m_DimStyle.MarkHeight / 2;
      int tmpZX12 = X1 + m_DimStyle.MarkHeight / 2;
      int tmpZY12 = tmpY1 - m_DimStyle.MarkHeight / 2;
      int tmpZX21 = X2 - m_DimStyle.MarkHeight / 2;
      int tmpZY21 = tmpY1 + m_DimStyle.MarkHeight / 2;
      int tmpZX22 = X2 + m_DimStyle.MarkHeight / 2;
      int tmpZY22 = tmpY1 - m_DimStyle.MarkHeight / 2;

      this.addRegionUnScaled(regId, tmpZX1, GetMin(tmpExtY1, tmpExtY2, tmpY1, tmpZY11, tmpZY12), tmpZX2 - tmpZX1 + 1, Math.Abs(tmpExtY2 - tmpExtY3));

      double tmpDisplat = Math.Abs(x1 - x2);
      string tmpText = String.Format("{0:G}", tmpDisplat);
      if (text != "")
      {
        tmpText = text;
      }
      int txtPattern = m_DimStyle.TxtFont.Height / 4;
      int txtTmpPos;
      if (X1 < X2)
        txtTmpPos = X1;
      else
        txtTmpPos = X2;
      int txtLength = (int)(tmpText.Length * m_DimStyle.TxtFont.Height * 0.65);
      int txtWidth = Math.Abs(X2 - X1);
      int tmpTxtLength = txtLength;
      txtTmpPos -= (txtLength - txtWidth) / 2;
      txtWidth = txtLength;
      Rectangle rectText = new Rectangle(txtTmpPos, tmpY1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPattern, txtWidth, m_DimStyle.TxtFont.Height + txtPattern);
      this.addRegionUnScaled(regId, txtTmpPos, tmpY1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPattern, tmpTxtLength, m_DimStyle.TxtFont.Height + txtPattern);
      StringFormat drawFormat = new StringFormat();
      drawFormat.Alignment = StringAlignment.Center;

      Graphics act = Graphics.FromImage(this.pictDraw.ActBmp);
      act.DrawLine(m_DimStyle.DimPen, tmpZX1, tmpY1, tmpZX2, tmpY1);
      act.DrawLine(m_DimStyle.DimPen, tmpExtX1, tmpExtY1, tmpExtX1, tmpExtY2);
      act.DrawLine(m_DimStyle.DimPen, tmpExtX2, tmpExtY3, tmpExtX2, tmpExtY4);
      act.DrawLine(m_DimStyle.DimPen, tmpZX11, tmpZY11, tmpZX12, tmpZY12);
      act.DrawLine(m_DimStyle.DimPen, tmpZX21, tmpZY21, tmpZX22, tmpZY22);
      act.DrawString(tmpText, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rectText, drawFormat);
      act.Dispose();

    }

    /// <summary>
    /// SelBmp-only version. It still registers both regions under regId.
    /// </summary>
    public void DrawDimHorizSel(string text, double x1, double x2, double y, double OffDimLine, double OffExtLine,int regId)
    {
      int X1 = (int)(m_Coefficient * x1);
      int X2 = (int)(m_Coefficient * x2);
      int Y = (int)(m_Coefficient * y);
      int tmpOffDimLine = (int)(m_Coefficient * OffDimLine);
      int tmpOffExtLine = (int)(m_Coefficient * OffExtLine);
      int tmpZX1;
      int tmpZX2;
      if (x1 < x2)
      {
        tmpZX1 = X1 - m_DimStyle.MarkHeight / 2;
        tmpZX2 = X2 + m_DimStyle.MarkHeight / 2;
      }
      else
      {
        tmpZX1 = X1 + m_DimStyle.MarkHeight / 2;
        tmpZX2 = X2 - m_DimStyle.MarkHeight / 2;
      }
      int tmpY1 = Y + tmpOffDimLine;
      int tmpExtX1 = X1;
      int tmpExtY1 = Y + tmpOffExtLine;
      int tmpExtY2 = tmpY1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight / 2;
      int tmpExtX2 = X2;
      int tmpExtY3 = Y + tmpOffExtLine;
      int tmpExtY4 = tmpY1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight / 2;
      int tmpZX11 = X1 - m_DimStyle.MarkHeight / 2;
      int tmpZY11 = tmpY1 + m_DimStyle.MarkHeight / 2;
      int tmpZX12 = X1 + m_DimStyle.MarkHeight / 2;
      int tmpZY12 = tmpY1 - m_DimStyle.MarkHeight / 2;
      int tmpZX21 = X2 - m_DimStyle.MarkHeight / 2;
      int tmpZY21 = tmpY1 + m_DimStyle.MarkHeight / 2;
      int tmpZX22 = X2 + m_DimStyle.MarkHeight / 2;
      int tmpZY22 = tmpY1 - m_DimStyle.MarkHeight / 2;
      this.addRegionUnScaled(regId, tmpZX1, GetMin(tmpExtY1, tmpExtY2, tmpY1, tmpZY11, tmpZY12), tmpZX2 - tmpZX1 + 1, Math.Abs(tmpExtY2 - tmpExtY3));

      double tmpDisplat = Math.Abs(x1 - x2);
      string tmpText = String.Format("{0:G}", tmpDisplat);
      if (text != "")
      {
        tmpText = text;
      }
      int txtPattern = m_DimStyle.TxtFont.Height / 4;
      int txtTmpPos;
      if (X1 < X2)
        txtTmpPos = X1;
      else
        txtTmpPos = X2;
      int txtLength = (int)(tmpText.Length * m_DimStyle.TxtFont.Height * 0.65);
      int txtWidth = Math.Abs(X2 - X1);
      int tmpTxtLength = txtLength;
      txtTmpPos -= (txtLength - txtWidth) / 2;
      txtWidth = txtLength;
      Rectangle rectText = new Rectangle(txtTmpPos, tmpY1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPattern, txtWidth, m_DimStyle.TxtFont.Height + txtPattern);
      this.addRegionUnScaled(regId, txtTmpPos, tmpY1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPattern, tmpTxtLength, m_DimStyle.TxtFont.Height + txtPattern);
      StringFormat drawFormat = new StringFormat();
      drawFormat.Alignment = StringAlignment.Center;

      Graphics sel = Graphics.FromImage(this.pictDraw.SelBmp);
      sel.DrawLine(m_DimStyle.DimPen, tmpZX1, tmpY1, tmpZX2, tmpY1);
      sel.DrawLine(m_DimStyle.DimPen, tmpExtX1, tmpExtY1, tmpExtX1, tmpExtY2);
      sel.DrawLine(m_DimStyle.DimPen, tmpExtX2, tmpExtY3, tmpExtX2, tmpExtY4);
      sel.DrawLine(m_DimStyle.DimPen, tmpZX11, tmpZY11, tmpZX12, tmpZY12);
      sel.DrawLine(m_DimStyle.DimPen, tmpZX21, tmpZY21, tmpZX22, tmpZY22);
      sel.DrawString(tmpText, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rectText, drawFormat);
      sel.Dispose();
    }

    /// <summary>
    /// Draws a vertical dimension by computing it as a horizontal one in a coordinate system
    /// rotated by -90 degrees. Under that rotation a point (u, v) lands on the bitmap at (v, -u).
    /// The negated scaled y values therefore come out at their real heights, and the offsets move
    /// the line along x. The label reads bottom to top.
    /// </summary>
    public void DrawDimVert(string text, double y1, double y2, double x, double OffDimLine, double OffExtLine)
    {
      // The negation cancels the rotation's sign flip. At scale 2, y1 10 gives -20, and a point
      // drawn at (-20, p) appears at pixel (p, 20).
      int Y1 = -(int)(m_Coefficient * y1);
      int Y2 = -(int)(m_Coefficient * y2);
      int X = (int)(m_Coefficient * x);
      int tmpOffDimLine = (int)(m_Coefficient * OffDimLine);
      int tmpOffExtLine = (int)(m_Coefficient * OffExtLine);
      int tmpZY1;
      int tmpZY2;
      // The comparison uses the negated values, so the half-mark overshoot still points away from
      // the measured span on the bitmap.
      if (Y1 < Y2)
      {
        tmpZY1 = Y1 - m_DimStyle.MarkHeight / 2;
        tmpZY2 = Y2 + m_DimStyle.MarkHeight / 2;
      }
      else
      {
        tmpZY1 = Y1 + m_DimStyle.MarkHeight / 2;
        tmpZY2 = Y2 - m_DimStyle.MarkHeight / 2;
      }
      int tmpX1 = X + tmpOffDimLine;
      int tmpExtY1 = Y1;
      int tmpExtX1 = X + tmpOffExtLine;
      // Extension lines run along rotated v, which is bitmap x, past the dimension line by half a
      // mark on the side given by the offset's sign. An offset that scales to 0 throws
      // DivideByZeroException here.
      int tmpExtX2 = tmpX1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight/2;
      int tmpExtY2 = Y2;
      int tmpExtX3 = X + tmpOffExtLine;
      int tmpExtX4 = tmpX1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight/2;
      int tmpZY11 = Y1 - m_DimStyle.MarkHeight / 2;
      int tmpZX11 = tmpX1 + m_DimStyle.MarkHeight / 2;
      int tmpZY12 = Y1 + m_DimStyle.MarkHeight / 2;
      int tmpZX12 = tmpX1 - m_DimStyle.MarkHeight / 2;
      int tmpZY21 = Y2 - m_DimStyle.MarkHeight / 2;
      int tmpZX21 = tmpX1 + m_DimStyle.MarkHeight / 2;
      int tmpZY22 = Y2 + m_DimStyle.MarkHeight / 2;
      int tmpZX22 = tmpX1 - m_DimStyle.MarkHeight / 2;
      // The default label is the distance in caller units, as in the horizontal methods.
      double tmpDisplat = Math.Abs(y1 - y2);
      string tmpText = String.Format("{0:G}", tmpDisplat);
      if (text != "")
      {
        tmpText = text;
      }
      int txtPattern = m_DimStyle.TxtFont.Height / 4;
      int txtTmpPos;
      if (Y1 < Y2)
        txtTmpPos = Y1;
      else
        txtTmpPos = Y2;
      int txtLength = tmpText.Length * m_DimStyle.TxtFont.Height;
      int txtWidth = Math.Abs(Y2 - Y1);
      if (txtWidth < txtLength)
      {
        txtTmpPos -= (txtLength - txtWidth) / 2;
        txtWidth = txtLength;
      }
      // In rotated space the box sits at smaller v than the line, so on the bitmap the label lies
      // to the left of the dimension line, TxtOffset away.
      Rectangle rectText = new Rectangle(txtTmpPos, tmpX1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPattern, txtWidth, m_DimStyle.TxtFont.Height + txtPattern);
      StringFormat drawFormat = new StringFormat();
      drawFormat.Alignment = StringAlignment.Center;

      //BackBitMnap Draw
      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      // Must come before any drawing call, since the transform applies only to later operations on
      // this Graphics.
      gr.RotateTransform(-90);
      gr.DrawLine(m_DimStyle.DimPen, tmpZY1, tmpX1, tmpZY2, tmpX1);
      gr.DrawLine(m_DimStyle.DimPen, tmpExtY1, tmpExtX1, tmpExtY1, tmpExtX2);
      gr.DrawLine(m_DimStyle.DimPen, tmpExtY2, tmpExtX3, tmpExtY2, tmpExtX4);
      gr.DrawLine(m_DimStyle.DimPen, tmpZY11, tmpZX11, tmpZY12, tmpZX12);
      gr.DrawLine(m_DimStyle.DimPen, tmpZY21, tmpZX21, tmpZY22, tmpZX22);
      gr.DrawString(tmpText, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rectText, drawFormat);
      gr.Dispose();
      
      //ActBitMap Draw
      Graphics act = Graphics.FromImage(this.pictDraw.ActBmp);
      act.RotateTransform(-90);
      act.DrawLine(m_DimStyle.DimPen, tmpZY1, tmpX1, tmpZY2, tmpX1);
      act.DrawLine(m_DimStyle.DimPen, tmpExtY1, tmpExtX1, tmpExtY1, tmpExtX2);
      act.DrawLine(m_DimStyle.DimPen, tmpExtY2, tmpExtX3, tmpExtY2, tmpExtX4);
      act.DrawLine(m_DimStyle.DimPen, tmpZY11, tmpZX11, tmpZY12, tmpZX12);
      act.DrawLine(m_DimStyle.DimPen, tmpZY21, tmpZX21, tmpZY22, tmpZX22);
      act.DrawString(tmpText, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rectText, drawFormat);
      act.Dispose();

      //SelBitMap Draw
      Graphics sel = Graphics.FromImage(this.pictDraw.SelBmp);
      sel.RotateTransform(-90);
      sel.DrawLine(m_DimStyle.DimPen, tmpZY1, tmpX1, tmpZY2, tmpX1);
      sel.DrawLine(m_DimStyle.DimPen, tmpExtY1, tmpExtX1, tmpExtY1, tmpExtX2);
      sel.DrawLine(m_DimStyle.DimPen, tmpExtY2, tmpExtX3, tmpExtY2, tmpExtX4);
      sel.DrawLine(m_DimStyle.DimPen, tmpZY11, tmpZX11, tmpZY12, tmpZX12);
      sel.DrawLine(m_DimStyle.DimPen, tmpZY21, tmpZX21, tmpZY22, tmpZX22);
      sel.DrawString(tmpText, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rectText, drawFormat);
      sel.Dispose();
    }

    /// <summary>
    /// Same vertical dimension, drawn into BackBmp only.
    /// </summary>
    public void DrawDimVertBack(string text, double y1, double y2, double x, double OffDimLine, double OffExtLine)
    {
      int Y1 = -(int)(m_Coefficient * y1);
      int Y2 = -(int)(m_Coefficient * y2);
      int X = (int)(m_Coefficient * x);
      int tmpOffDimLine = (int)(m_Coefficient * OffDimLine);
      int tmpOffExtLine = (int)(m_Coefficient * OffExtLine);
      int tmpZY1;
      int tmpZY2;
      if (Y1 < Y2)
      {
        tmpZY1 = Y1 - m_DimStyle.MarkHeight / 2;
        tmpZY2 = Y2 + m_DimStyle.MarkHeight / 2;
      }
      else
      {
        tmpZY1 = Y1 + m_DimStyle.MarkHeight / 2;
        tmpZY2 = Y2 - m_DimStyle.MarkHeight / 2;
      }
      int tmpX1 = X + tmpOffDimLine;
      int tmpExtY1 = Y1;
      int tmpExtX1 = X + tmpOffExtLine;
      int tmpExtX2 = tmpX1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight / 2;
      int tmpExtY2 = Y2;
      int tmpExtX3 = X + tmpOffExtLine;
      int tmpExtX4 = tmpX1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight / 2;
      int tmpZY11 = Y1 - m_DimStyle.MarkHeight / 2;
      int tmpZX11 = tmpX1 + m_DimStyle.MarkHeight / 2;
      int tmpZY12 = Y1 + m_DimStyle.MarkHeight / 2;
      int tmpZX12 = tmpX1 - m_DimStyle.MarkHeight / 2;
      int tmpZY21 = Y2 - m_DimStyle.MarkHeight / 2;
      int tmpZX21 = tmpX1 + m_DimStyle.MarkHeight / 2;
      int tmpZY22 = Y2 + m_DimStyle.MarkHeight / 2;
      int tmpZX22 = tmpX1 - m_DimStyle.MarkHeight / 2;
      double tmpDisplat = Math.Abs(y1 - y2);
      string tmpText = String.Format("{0:G}", tmpDisplat);
      if (text != "")
      {
        tmpText = text;
      }
      int txtPattern = m_DimStyle.TxtFont.Height / 4;
      int txtTmpPos;
      if (Y1 < Y2)
        txtTmpPos = Y1;
      else
        txtTmpPos = Y2;
      int txtLength = tmpText.Length * m_DimStyle.TxtFont.Height;
      int txtWidth = Math.Abs(Y2 - Y1);
      if (txtWidth < txtLength)
      {
        txtTmpPos -= (txtLength - txtWidth) / 2;
        txtWidth = txtLength;
      }
      Rectangle rectText = new Rectangle(txtTmpPos, tmpX1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPattern, txtWidth, m_DimStyle.TxtFont.Height + txtPattern);
      StringFormat drawFormat = new StringFormat();
      drawFormat.Alignment = StringAlignment.Center;

      Graphics gr = Graphics.FromImage(this.pictDraw.BackBmp);
      gr.RotateTransform(-90);
      gr.DrawLine(m_DimStyle.DimPen, tmpZY1, tmpX1, tmpZY2, tmpX1);
      gr.DrawLine(m_DimStyle.DimPen, tmpExtY1, tmpExtX1, tmpExtY1, tmpExtX2);
      gr.DrawLine(m_DimStyle.DimPen, tmpExtY2, tmpExtX3, tmpExtY2, tmpExtX4);
      gr.DrawLine(m_DimStyle.DimPen, tmpZY11, tmpZX11, tmpZY12, tmpZX12);
      gr.DrawLine(m_DimStyle.DimPen, tmpZY21, tmpZX21, tmpZY22, tmpZX22);
      gr.DrawString(tmpText, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rectText, drawFormat);
      gr.Dispose();
    }

    /// <summary>
    /// Same vertical dimension, drawn into ActBmp only.
    /// </summary>
    public void DrawDimVertAct(string text, double y1, double y2, double x, double OffDimLine, double OffExtLine)
    {
      int Y1 = -(int)(m_Coefficient * y1);
      int Y2 = -(int)(m_Coefficient * y2);
      int X = (int)(m_Coefficient * x);
      int tmpOffDimLine = (int)(m_Coefficient * OffDimLine);
      int tmpOffExtLine = (int)(m_Coefficient * OffExtLine);
      int tmpZY1;
      int tmpZY2;
      if (Y1 < Y2)
      {
        tmpZY1 = Y1 - m_DimStyle.MarkHeight / 2;
        tmpZY2 = Y2 + m_DimStyle.MarkHeight / 2;
      }
      else
      {
        tmpZY1 = Y1 + m_DimStyle.MarkHeight / 2;
        tmpZY2 = Y2 - m_DimStyle.MarkHeight / 2;
      }
      int tmpX1 = X + tmpOffDimLine;
      int tmpExtY1 = Y1;
      int tmpExtX1 = X + tmpOffExtLine;
      int tmpExtX2 = tmpX1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight / 2;
      int tmpExtY2 = Y2;
      int tmpExtX3 = X + tmpOffExtLine;
      int tmpExtX4 = tmpX1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight / 2;
      int tmpZY11 = Y1 - m_DimStyle.MarkHeight / 2;
      int tmpZX11 = tmpX1 + m_DimStyle.MarkHeight / 2;
      int tmpZY12 = Y1 + m_DimStyle.MarkHeight / 2;
      int tmpZX12 = tmpX1 - m_DimStyle.MarkHeight / 2;
      int tmpZY21 = Y2 - m_DimStyle.MarkHeight / 2;
      int tmpZX21 = tmpX1 + m_DimStyle.MarkHeight / 2;
      int tmpZY22 = Y2 + m_DimStyle.MarkHeight / 2;
      int tmpZX22 = tmpX1 - m_DimStyle.MarkHeight / 2;
      double tmpDisplat = Math.Abs(y1 - y2);
      string tmpText = String.Format("{0:G}", tmpDisplat);
      if (text != "")
      {
        tmpText = text;
      }
      int txtPattern = m_DimStyle.TxtFont.Height / 4;
      int txtTmpPos;
      if (Y1 < Y2)
        txtTmpPos = Y1;
      else
        txtTmpPos = Y2;
      int txtLength = tmpText.Length * m_DimStyle.TxtFont.Height;
      int txtWidth = Math.Abs(Y2 - Y1);
      if (txtWidth < txtLength)
      {
        txtTmpPos -= (txtLength - txtWidth) / 2;
        txtWidth = txtLength;
      }
      Rectangle rectText = new Rectangle(txtTmpPos, tmpX1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPattern, txtWidth, m_DimStyle.TxtFont.Height + txtPattern);
      StringFormat drawFormat = new StringFormat();
      drawFormat.Alignment = StringAlignment.Center;

      Graphics act = Graphics.FromImage(this.pictDraw.ActBmp);
      act.RotateTransform(-90);
      act.DrawLine(m_DimStyle.DimPen, tmpZY1, tmpX1, tmpZY2, tmpX1);
      act.DrawLine(m_DimStyle.DimPen, tmpExtY1, tmpExtX1, tmpExtY1, tmpExtX2);
      act.DrawLine(m_DimStyle.DimPen, tmpExtY2, tmpExtX3, tmpExtY2, tmpExtX4);
      act.DrawLine(m_DimStyle.DimPen, tmpZY11, tmpZX11, tmpZY12, tmpZX12);
      act.DrawLine(m_DimStyle.DimPen, tmpZY21, tmpZX21, tmpZY22, tmpZX22);
      act.DrawString(tmpText, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rectText, drawFormat);
      act.Dispose();
    }

    /// <summary>
    /// Same vertical dimension, drawn into SelBmp only.
    /// </summary>
    public void DrawDimVertSel(string text, double y1, double y2, double x, double OffDimLine, double OffExtLine)
    {
      int Y1 = -(int)(m_Coefficient * y1);
      int Y2 = -(int)(m_Coefficient * y2);
      int X = (int)(m_Coefficient * x);
      int tmpOffDimLine = (int)(m_Coefficient * OffDimLine);
      int tmpOffExtLine = (int)(m_Coefficient * OffExtLine);
      int tmpZY1;
      int tmpZY2;
      if (Y1 < Y2)
      {
        tmpZY1 = Y1 - m_DimStyle.MarkHeight / 2;
        tmpZY2 = Y2 + m_DimStyle.MarkHeight / 2;
      }
      else
      {
        tmpZY1 = Y1 + m_DimStyle.MarkHeight / 2;
        tmpZY2 = Y2 - m_DimStyle.MarkHeight / 2;
      }
      int tmpX1 = X + tmpOffDimLine;
      int tmpExtY1 = Y1;
      int tmpExtX1 = X + tmpOffExtLine;
      int tmpExtX2 = tmpX1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight/2;
      int tmpExtY2 = Y2;
      int tmpExtX3 = X + tmpOffExtLine;
      int tmpExtX4 = tmpX1 + tmpOffDimLine / Math.Abs(tmpOffDimLine) * m_DimStyle.MarkHeight/2;
      int tmpZY11 = Y1 - m_DimStyle.MarkHeight / 2;
      int tmpZX11 = tmpX1 + m_DimStyle.MarkHeight / 2;
      int tmpZY12 = Y1 + m_DimStyle.MarkHeight / 2;
      int tmpZX12 = tmpX1 - m_DimStyle.MarkHeight / 2;
      int tmpZY21 = Y2 - m_DimStyle.MarkHeight / 2;
      int tmpZX21 = tmpX1 + m_DimStyle.MarkHeight / 2;
      int tmpZY22 = Y2 + m_DimStyle.MarkHeight / 2;
      int tmpZX22 = tmpX1 - m_DimStyle.MarkHeight / 2;
      double tmpDisplat = Math.Abs(y1 - y2);
      string tmpText = String.Format("{0:G}", tmpDisplat);
      if (text != "")
      {
        tmpText = text;
      }
      int txtPattern = m_DimStyle.TxtFont.Height / 4;
      int txtTmpPos;
      if (Y1 < Y2)
        txtTmpPos = Y1;
      else
        txtTmpPos = Y2;
      int txtLength = tmpText.Length * m_DimStyle.TxtFont.Height;
      int txtWidth = Math.Abs(Y2 - Y1);
      if (txtWidth < txtLength)
      {
        txtTmpPos -= (txtLength - txtWidth) / 2;
        txtWidth = txtLength;
      }
      Rectangle rectText = new Rectangle(txtTmpPos, tmpX1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPattern, txtWidth, m_DimStyle.TxtFont.Height + txtPattern);
      StringFormat drawFormat = new StringFormat();
      drawFormat.Alignment = StringAlignment.Center;

      Graphics sel = Graphics.FromImage(this.pictDraw.SelBmp);
      sel.RotateTransform(-90);
      sel.DrawLine(m_DimStyle.DimPen, tmpZY1, tmpX1, tmpZY2, tmpX1);
      sel.DrawLine(m_DimStyle.DimPen, tmpExtY1, tmpExtX1, tmpExtY1, tmpExtX2);
      sel.DrawLine(m_DimStyle.DimPen, tmpExtY2, tmpExtX3, tmpExtY2, tmpExtX4);
      sel.DrawLine(m_DimStyle.DimPen, tmpZY11, tmpZX11, tmpZY12, tmpZX12);
      sel.DrawLine(m_DimStyle.DimPen, tmpZY21, tmpZX21, tmpZY22, tmpZX22);
      sel.DrawString(tmpText, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rectText, drawFormat);
      sel.Dispose();
    }
    #endregion


    /// <summary>
    /// Forwards the index unchanged to pictDraw, with no bounds check here.
    /// </summary>
    public void ChangeActiveRegion(int indeks)
    {
      this.pictDraw.ChangeActiveRegion(indeks);
    }

    /// <summary>
    /// Forwards the index unchanged to pictDraw.ChangeSelectRegion.
    /// </summary>
    public void ChangeSelectRegion(int indeks)
    {
      this.pictDraw.ChangeSelectRegion(indeks);
    }

    /// <summary>
    /// Handler for pictDraw's EventMouseClick, wired in the constructor. The null check avoids
    /// invoking the event when no one has subscribed, and because the method is public a caller can
    /// also raise the event directly.
    /// </summary>
    public void ChangeSelReg(int indeks)
    {
      if (EventSelectionChanged != null)
        EventSelectionChanged(indeks);
    }

    /// <summary>
    /// Scales and rounds like the int drawing methods, then lets pictDraw register the rectangle.
    /// It returns 1 regardless of the outcome, not an index.
    /// </summary>
    public int addRegion(int x, int y, int width, int height)
    {
      x = Convert.ToInt32(m_Coefficient * x);
      y = Convert.ToInt32(m_Coefficient * y);
      width = Convert.ToInt32(m_Coefficient * width);
      height = Convert.ToInt32(m_Coefficient * height);
      pictDraw.addRegion(x, y, width, height);
      return 1;
    }

    /// <summary>
    /// Double overload: values are scaled then rounded half to even, and the method again returns
    /// 1.
    /// </summary>
    public int addRegion(double x, double y, double width, double height)
    {
      int tmpX = Convert.ToInt32(m_Coefficient * x);
      int tmpY = Convert.ToInt32(m_Coefficient * y);
      int tmpWidth = Convert.ToInt32(m_Coefficient * width);
      int tmpHeight = Convert.ToInt32(m_Coefficient * height);
      this.pictDraw.addRegion(tmpX, tmpY, tmpWidth, tmpHeight);
      return 1;
    }

    /// <summary>
    /// Registers under the caller's index and returns that same index, so the caller keeps the id
    /// it chose.
    /// </summary>
    public int addRegion(int indeks, int x, int y, int width, int height)
    {
      x = Convert.ToInt32(m_Coefficient * x);
      y = Convert.ToInt32(m_Coefficient * y);
      width = Convert.ToInt32(m_Coefficient * width);
      height = Convert.ToInt32(m_Coefficient * height);
      pictDraw.addRegion(indeks, x, y, width, height);
      return indeks;
    }

    /// <summary>
    /// The position is not scaled, but width and height are. Example at scale 2: (50, 60, 10, 5)
    /// registers at pixel (50, 60) with size 20 by 10.
    /// </summary>
    public int addRegionUnScaled(double x, double y, double width, double height)
    {
      int tmpX = Convert.ToInt32(x);
      int tmpY = Convert.ToInt32(y);
      int tmpWidth = Convert.ToInt32(m_Coefficient * width);
      int tmpHeight = Convert.ToInt32(m_Coefficient * height);
      this.pictDraw.addRegion(tmpX, tmpY, tmpWidth, tmpHeight);
      return 1;
    }

    /// <summary>
    /// Nothing is scaled. The dimension methods pass pixel values they have already scaled.
    /// </summary>
    public int addRegionUnScaled(int indeks, int x, int y, int width, int height)
    {
      pictDraw.addRegion(indeks, x, y, width, height);
      return indeks;
    }

    /// <summary>
    /// Double overload with an index: all four values are scaled and rounded, and the index is
    /// returned.
    /// </summary>
    public int addRegion(int indeks, double x, double y, double width, double height)
    {
      int tmpX = Convert.ToInt32(m_Coefficient * x);
      int tmpY = Convert.ToInt32(m_Coefficient * y);
      int tmpWidth = Convert.ToInt32(m_Coefficient * width);
      int tmpHeight = Convert.ToInt32(m_Coefficient * height);
      pictDraw.addRegion(indeks, tmpX, tmpY, tmpWidth, tmpHeight);
      return indeks;
    }

    /// <summary>
    /// Removes every region the surface holds; the bitmaps are not cleared.
    /// </summary>
    public void delRegion()
    {
      this.pictDraw.ClearRegions();
    }


    /// <summary>
    /// Clears the surface through ClearMe, then disposes the surface and the bar. Any later call
    /// that reaches pictDraw or hScroll then works on disposed objects.
    /// </summary>
    public void ClearControl()
    {
      pictDraw.ClearMe();
      this.pictDraw.Dispose();
      this.HScroll.Dispose();
    }

    private void DrawingControl_Scroll(object sender, ScrollEventArgs e)
    {
    }

    private void DrawingControl_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Slides the surface left as the bar moves. Value runs from 0 to Maximum - LargeChange + 1,
    /// the highest value a user can reach, mapped onto offsets from 0 to control width minus
    /// surface width. Example: control 500, surface 1500, Maximum 100, LargeChange 10: Value 91
    /// gives -1000 * 91 / 91 = -1000, aligning the right edges. All operands are int, so the
    /// division truncates.
    /// </summary>
    private void hScroll_ValueChanged(object sender, EventArgs e)
    {
      this.pictDraw.Location = new Point((int)((this.Size.Width - this.pictDraw.Size.Width) *this.hScroll.Value / (hScroll.Maximum - hScroll.LargeChange + 1)), this.pictDraw.Top);
    }

    private void pictDraw_SizeChanged(object sender, EventArgs e)
    {
      if (pictDraw.Width <= this.Width)
      {
        pictDraw.Width = this.Width;
        hScroll.Enabled = false;
        pictDraw.Initialize();
      }
      else
      {
        hScroll.Enabled = true;
      }
    }

    /// <summary>
    /// Every resize reruns the parameterless Initialize. Scale, surface width and dimension style
    /// return to that overload's defaults.
    /// </summary>
    private void DrawingControl_SizeChanged(object sender, EventArgs e)
    {
      this.Initialize();
    }

    private void pictDraw_Click(object sender, EventArgs e)
    {
    }

    private void ChangeScrollPosition(int indeks)
    {
      int draw = this.pictDraw.Width;
      int size = 0;
      for (int i = 0; i < indeks; i++)
      {
        size += pictDraw.PBDList[i].Width;
      }
      int pos = Convert.ToInt16((Convert.ToDouble(size) / Convert.ToDouble(draw)) * Convert.ToDouble(this.HScroll.Maximum));
      this.HScroll.Value = pos;
    }

    /// <summary>
    /// A bar with positive height is enabled only when the surface is wider than the control;
    /// otherwise it is disabled but stays visible. A bar of height 0 is both disabled and hidden.
    /// </summary>
    private void EnableScroll()
    {
      if (hScroll.Height > 0)
      {
        if (this.pictDraw.Width <= this.Width)
        {
          hScroll.Enabled = false;
        }
        else
        {
          hScroll.Enabled = true;
        }
      }
      else
      {
        this.hScroll.Enabled = false;
        this.hScroll.Visible = false;
      }
    }

    private int AddItems(params int[] newItemTab)
    {
      int ret=0;
      for (int i = 0; i < newItemTab.Length; i++)
      {
        ret += newItemTab[i];
      }
      return ret;
    }

    /// <summary>
    /// Calls OnPaint on every PictureBoxDraw in pictDraw's list, giving each a Graphics created on
    /// this control.
    /// </summary>
    public void InvalidateRegions()
    {
      foreach(PictureBoxDraw p in this.pictDraw.PBDList)
      {
        p.OnPaint(this.CreateGraphics());
      }
    }

    /// <summary>
    /// State saving is done entirely by pictDraw.
    /// </summary>
    public void SaveState()
    {
      this.pictDraw.SaveState();
    }

    /// <summary>
    /// Restores from whatever pictDraw kept in SaveState.
    /// </summary>
    public void ReloadSave()
    {
      this.pictDraw.ReloadSave();
    }

    /// <summary>
    /// Returns the smallest argument, starting from the first. The dimension methods always pass
    /// five values.
    /// </summary>
    private int GetMin(params int[] tab)
    {
      int min = tab[0];
      foreach (int t in tab)
      {
        if(t<min) min = t;
      }
      return min;
    }

    /// <summary>
    /// SetBufor is called before Frozen is set. Refresh follows Invalidate so the surface repaints
    /// synchronously in its frozen state before the method returns.
    /// </summary>
    public void SuspendMyLayout()
    {
      pictDraw.SetBufor();
      this.pictDraw.Frozen = true;
      pictDraw.Invalidate();
      pictDraw.Refresh();
    }

    /// <summary>
    /// Clears Frozen and repaints synchronously, like SuspendMyLayout in reverse.
    /// </summary>
    public void ResumeMyLayout()
    {
      this.pictDraw.Frozen = false;
      pictDraw.Invalidate();
      pictDraw.Refresh();
    }

    /// <summary>
    /// Only sets pictDraw.IfRegions; regions are neither added nor removed.
    /// </summary>
    public void RegionsVisible(bool visible)
    {
      this.pictDraw.IfRegions = visible;
    }

    /// <summary>
    /// InitializeComponent never assigns components, so the guard skips it. base.Dispose disposes
    /// the child controls pictDraw and hScroll.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the bar and the surface and applies their layout from the resources. It sets
    /// pictDraw's initial colours, flags and tag, adds the surface before the bar, and wires
    /// SizeChanged to rerun Initialize on every resize. SuspendLayout and ResumeLayout(false) batch
    /// these changes without forcing an immediate layout pass.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrawingControl));
      this.hScroll = new HScrollBar();
      this.pictDraw = new MultiPictBox();
      this.SuspendLayout();
      resources.ApplyResources(this.hScroll, "hScroll");
      this.hScroll.Name = "hScroll";
      this.hScroll.ValueChanged += new EventHandler(this.hScroll_ValueChanged);
      this.pictDraw.AColor = Color.White;
      this.pictDraw.BackColor = SystemColors.ButtonHighlight;
      this.pictDraw.BackGroundColor = SystemColors.ButtonHighlight;
      this.pictDraw.BColor = Color.White;
      this.pictDraw.Frozen = false;
      this.pictDraw.IfRegions = true;
      resources.ApplyResources(this.pictDraw, "pictDraw");
      this.pictDraw.Name = "pictDraw";
      this.pictDraw.SColor = Color.White;
      this.pictDraw.Tag = "-1";
      this.pictDraw.Click += new EventHandler(this.pictDraw_Click);
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.pictDraw);
      this.Controls.Add(this.hScroll);
      this.Name = "DrawingControl";
      this.Load += new EventHandler(this.DrawingControl_Load);
      this.Scroll += new ScrollEventHandler(this.DrawingControl_Scroll);
      this.SizeChanged += new EventHandler(this.DrawingControl_SizeChanged);
      this.ResumeLayout(false);
    }

  }
}
