namespace DrawControl
{
  using System;
  using System.ComponentModel;
  using System.Collections.Generic;
  using System.Windows.Forms;
  using System.Drawing;
  using System.Drawing.Imaging;

  internal class MultiPictBox : System.Windows.Forms.UserControl
  {
    private List<PictureBoxDraw> m_PBDList;

    //  private ListItem BackGrounds.Bitmap
    private Bitmap m_BackBmp;

    //  private ListItem Active.Bitmap
    private Bitmap m_ActBmp;

    //  private ListItem Selected.Bitmap
    private Bitmap m_SelBmp;
    
    //  as above
    private Bitmap m_BackBmpSave;

    //  private ListItem Active.Bitmap SAVED
    private Bitmap m_ActBmpSave;

    //  private ListItem Selected.Bitmap SAVED
    private Bitmap m_SelBmpSave;

    //  Here is saved drawing whole picturebox for "curtain effect"

    private Bitmap m_Bufor;

    //  index of actual region (if no -1)

    private int m_ActRegNr;

    //  index of selected region (if no -1)

    private int m_SelRegNr;

    //  a backgroud Bitmaps which can be selected in the future

    private List<Bitmap> m_BackImageList;

    // background color
    private Color m_BColor;

    // actual color
    private Color m_AColor;

    // selected color
    private Color m_SColor;

    // Els y variables

    public bool m_IfRegions;
    public bool m_frozen;
    private System.ComponentModel.IContainer components;


    /// <summary>
    /// Background bitmap
    /// </summary>
    public System.Drawing.Bitmap BackBmp
    {
      get { return m_BackBmp; }
    }

    /// <summary>
    /// "Active" bitmap selected from the list
    /// </summary>
    public System.Drawing.Bitmap ActBmp
    {
      get { return m_ActBmp; }
    }

    /// <summary>
    /// "Selected" bitmap selected from the list
    /// </summary>
    public System.Drawing.Bitmap SelBmp
    {
      get { return m_SelBmp; }
    }

    /// <summary>
    /// Returns the background color of control, not the background color of the bitmap!
    /// </summary>
    public Color BackGroundColor
    {
      get { return this.BackColor; }
      set { this.BackColor = value; }
    }

    /// <summary>
    /// Background color
    /// </summary>
    public Color BColor
    {
      get { return m_BColor; }
      set { m_BColor = value; }
    }

    /// <summary>
    /// Actual region color
    /// </summary>
    public Color AColor
    {
      get { return m_AColor; }
      set { m_AColor = value; }
    }

    /// <summary>
    /// Selected Region color
    /// </summary>
    public Color SColor
    {
      get { return m_SColor; }
      set { m_SColor = value; }
    }


    /// <summary>
    /// List of regions (as PictureBoxDraw)
    /// </summary>
    public List<PictureBoxDraw> PBDList
    {
      get { return m_PBDList; }
    }

    /// <summary>
    /// If you want can switch off regions managing
    /// </summary>
    public bool IfRegions
    {
      get { return m_IfRegions; }
      set { m_IfRegions = value; }
    }

    /// <summary>
    /// Use sometimes.......
    /// </summary>
    public bool Frozen
    {
      get { return m_frozen; }
      set { m_frozen = value; }
    }

    public delegate void MouseClickSel(int indeks);
    public event MouseClickSel EventMouseClick;

    /// <summary>
    /// constructor
    /// </summary>
    public MultiPictBox()
    {
      InitializeComponent();

      m_PBDList = new List<PictureBoxDraw>();

      m_BColor = System.Drawing.Color.White;
      m_AColor = System.Drawing.Color.White;
      m_SColor = System.Drawing.Color.White;

      // let not be a null pointer
      m_BackBmp = new Bitmap(this.Width, this.Height, PixelFormat.Format24bppRgb);
      m_ActBmp = new Bitmap(this.Width, this.Height, PixelFormat.Format24bppRgb);
      m_SelBmp = new Bitmap(this.Width, this.Height, PixelFormat.Format24bppRgb);

      m_BackImageList = new List<Bitmap>();

      m_IfRegions = true;
      m_frozen = false;

      m_SelRegNr = -1;
      m_ActRegNr = -1;
    }


    // Codedom generated constructor, do not edit!!!
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiPictBox));
      this.SuspendLayout();

      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "MultiPictBox";
      this.Load += new EventHandler(MultiPictBox_Load);
      this.MouseLeave += new EventHandler(MultiPictBox_MouseLeave);
      this.ResumeLayout(false);

    }

    private void MultiPictBox_Load(object sender, EventArgs e)
    {
    }


    // add a region with on each bmp in list

    /// <summary>
    /// add region
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="width"></param>
    /// <param name="height"></param>
    public PictureBoxDraw addRegion(int x, int y, int width, int height)
    {
      m_PBDList.Add(new PictureBoxDraw(m_ActBmp, m_BackBmp, m_SelBmp));

      m_PBDList[m_PBDList.Count - 1].Width = width;
      m_PBDList[m_PBDList.Count - 1].Height = height;
      m_PBDList[m_PBDList.Count - 1].X = x;
      m_PBDList[m_PBDList.Count - 1].Top = y;
      m_PBDList[m_PBDList.Count - 1].Tag = m_PBDList.Count - 1;

      return m_PBDList[m_PBDList.Count - 1];
    }

    /// <summary>
    /// add region
    /// </summary>
    /// <param name="indeks">indeks region</param>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="width"></param>
    /// <param name="height"></param>
    public PictureBoxDraw addRegion(int indeks, int x, int y, int width, int height)
    {
      m_PBDList.Add(new PictureBoxDraw(m_ActBmp, m_BackBmp, m_SelBmp));

      m_PBDList[m_PBDList.Count - 1].Width = width;
      m_PBDList[m_PBDList.Count - 1].Height = height;
      m_PBDList[m_PBDList.Count - 1].X = x;
      m_PBDList[m_PBDList.Count - 1].Top = y;
      m_PBDList[m_PBDList.Count - 1].Tag = indeks;

      return m_PBDList[m_PBDList.Count - 1];
    }

    /// <summary>
    /// You should use it to initialize the control after opening or something
    /// Set bmp to background color
    /// neccessary
    /// </summary>
    public void Initialize()
    {
      ClearRegions();

      if (m_ActBmp != null)
        m_ActBmp.Dispose();
      if (m_BackBmp != null)
        m_BackBmp.Dispose();
      if (m_SelBmp != null)
        m_SelBmp.Dispose();

      m_BackBmp = new Bitmap(this.Width, this.Height, PixelFormat.Format24bppRgb);
      m_ActBmp = new Bitmap(this.Width, this.Height, PixelFormat.Format24bppRgb);
      m_SelBmp = new Bitmap(this.Width, this.Height, PixelFormat.Format24bppRgb);

      Graphics objGrp = Graphics.FromImage(m_BackBmp);
      objGrp.Clear(m_BColor);
      objGrp.Dispose();

      Graphics objGrp2 = Graphics.FromImage(m_ActBmp);
      objGrp2.Clear(m_AColor);
      objGrp2.Dispose();


      Graphics objGrp3 = Graphics.FromImage(m_SelBmp);
      objGrp3.Clear(m_SColor);
      objGrp3.Dispose();

      this.SaveState();

    }

    
    /// <summary>
    /// Initialize with Color Set
    /// </summary>
    /// <param name="ColorBack"></param>
    /// <param name="ColorAct"></param>
    /// <param name="ColorSel"></param>
    public void Initialize(Color ColorBack, Color ColorAct, Color ColorSel)
    {
      m_AColor = ColorAct;
      m_BColor = ColorBack;
      m_SColor = ColorSel;

      Initialize();
    }


    // OnPaint - not much new

    protected override void OnPaint(PaintEventArgs e)
    {

      Graphics g = e.Graphics;

      this.SuspendLayout();

      if (!m_frozen)
      {
        g.DrawImage(m_BackBmp, 0, 0, this.Width, this.Height);

        if (m_IfRegions)
        {
          foreach (PictureBoxDraw aPBD in m_PBDList)
          {
            aPBD.OnPaint(g);
          }

          foreach (PictureBoxDraw aPBD in m_PBDList)
          {
            if (aPBD.Active)
            {
              aPBD.OnPaint(g);
            }
          }

          foreach (PictureBoxDraw aPBD in m_PBDList)
          {
            if (aPBD.Selection)
            {
              aPBD.OnPaint(g);
            }
          }
        }
      }
      else
      {
        g.DrawImage(m_Bufor, 0, 0, this.Width, this.Height);
      }
      this.ResumeLayout();
    }

    /// <summary>
    /// Only removes regions (deletes the data in list
    /// When you dispose - you remove the used memory, when you clear region - you make it only invisible
    /// </summary>
    public void ClearRegions()
    {
      if (m_PBDList != null)
      {
        m_PBDList.Clear();
      }
    }


    /// <summary>
    /// Clears only Bitmaps
    /// </summary>
    public void ClearBmp()
    {
      Graphics objGrp = Graphics.FromImage(m_BackBmp);
      objGrp.Clear(m_BColor);
      objGrp.Dispose();

      Graphics objGrp2 = Graphics.FromImage(m_ActBmp);
      objGrp2.Clear(m_AColor);
      objGrp2.Dispose();


      Graphics objGrp3 = Graphics.FromImage(m_SelBmp);
      objGrp3.Clear(m_SColor);
      objGrp3.Dispose();
    }

    /// <summary>
    /// Safe remove
    /// </summary>
    public void ClearMe()
    {
      //protected BackGrounds/Active/Selected Bitmaps
      m_ActBmp.Dispose();
      m_ActBmpSave.Dispose();

      m_BackBmp.Dispose();
      m_BackBmpSave.Dispose();

      m_SelBmp.Dispose();
      m_SelBmpSave.Dispose();

      foreach (Bitmap mybmp in m_BackImageList)
      {
        mybmp.Dispose();
      }
      m_BackImageList.Clear();

      ClearRegions();
    }

    /// <summary>
    /// Use it to save actualy drawn image
    /// </summary>
    public void SaveState()
    {
      if (m_BackBmpSave != null) m_BackBmpSave.Dispose();
      if (m_ActBmpSave != null) m_ActBmpSave.Dispose();
      if (m_SelBmpSave != null) m_SelBmpSave.Dispose();

      m_BackBmpSave = new Bitmap(m_BackBmp);
      m_ActBmpSave = new Bitmap(m_ActBmp);
      m_SelBmpSave = new Bitmap(m_SelBmp);

    }

    /// <summary>
    /// Use it to reload saved image
    /// </summary>
    public void ReloadSave()
    {
      if (m_BackBmp != null) m_BackBmp.Dispose();
      if (m_ActBmp != null) m_ActBmp.Dispose();
      if (m_SelBmp != null) m_SelBmp.Dispose();

      m_BackBmp = new Bitmap(m_BackBmpSave);
      m_ActBmp = new Bitmap(m_ActBmpSave);
      m_SelBmp = new Bitmap(m_SelBmpSave);

      foreach (PictureBoxDraw wypD in m_PBDList)
      {
        wypD.SetNewBmp(m_BackBmp, m_ActBmp, m_SelBmp);
      }
    }

    /// <summary>
    /// When you have two overlaping region it draws the region you spicify 
    /// from its index (if less than the other)
    /// </summary>
    /// <param name="indeks"></param>
    public void Bring2Front(int indeks)
    {
      foreach (PictureBoxDraw wypD in m_PBDList)
      {
        if (Convert.ToInt16(wypD.Tag) == indeks)
        {
          wypD.OnPaint(this.CreateGraphics());
        }
      }
    }


    /// <summary>
    /// Changing prefered region (eg. after selcting an element in treeview)
    /// </summary>
    /// <param name="indeks"></param>
    public void ChangeSelectRegion(int indeks)
    {
      foreach (PictureBoxDraw wypD in m_PBDList)
      {
        // first - remove all
        if (wypD.Selection == true)
        {
          wypD.Selection = false;
          wypD.OnPaint(this.CreateGraphics());
        }
      }

      foreach (PictureBoxDraw wypD in m_PBDList)
      {
        if (Convert.ToInt32(wypD.Tag) == indeks)
        {
          wypD.Selection = true;
          wypD.Active = false;
          wypD.OnPaint(this.CreateGraphics());
        }
      }

      m_SelRegNr = indeks;

    }

    /// <summary>
    /// Changing region actual (eg. after selcting an element in treeview)
    /// </summary>
    /// <param name="indeks"></param>
    public void ChangeActiveRegion(int indeks)
    {
      foreach (PictureBoxDraw wypD in m_PBDList)
      {
        // first - remove all
        if (wypD.Active == true)
        {
          wypD.Active = false;
        }
        wypD.OnPaint(this.CreateGraphics());
      }

      foreach (PictureBoxDraw wypD in m_PBDList)
      {
        if (wypD.Selection == true)
        {
          wypD.OnPaint(this.CreateGraphics());
        }
      }

      foreach (PictureBoxDraw wypD in m_PBDList)
      {
        if (Convert.ToInt32(wypD.Tag) == indeks)
        {
          wypD.Active = true;
          wypD.OnPaint(this.CreateGraphics());
        }
      }

      m_ActRegNr = indeks;

    }

    /// <summary>
    /// Curtain effect - in this control you must save actual picture in bmp
    /// Now m_BackBmb - this is the image
    /// </summary>
    public void SetBufor()
    {
      if (m_Bufor != null)
        m_Bufor.Dispose();

      m_Bufor = new Bitmap(this.m_BackBmp);
    }

    /// <summary>
    /// before - save bmp
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void m_Curtain_Paint(object sender, PaintEventArgs e)
    {
      e.Graphics.DrawImage(m_Bufor, 0, 0, this.Width, this.Height);
    }

    protected override void OnMouseClick(MouseEventArgs e)
    {
      if (m_IfRegions)
      {
        foreach (PictureBoxDraw regPBD in m_PBDList)
        {
          if (regPBD.IfMeFocus(e.X, e.Y))
          {
            if (regPBD.Tag != m_SelRegNr)
            {
              // first - remove all
              foreach (PictureBoxDraw wypD in m_PBDList)
              {
                if (wypD.Selection == true)
                {
                  wypD.Selection = false;
                  wypD.OnPaint(this.CreateGraphics());
                }
              }

              // second - select new
              foreach (PictureBoxDraw wypD in m_PBDList)
              {
                if (wypD.Tag == regPBD.Tag)
                {
                  wypD.Selection = true;
                  wypD.Active = false;
                  wypD.OnPaint(this.CreateGraphics());
                }
              }
              m_SelRegNr = regPBD.Tag;
            }
            else
            {
              foreach (PictureBoxDraw wypD in m_PBDList)
              {
                if (wypD.Selection == true)
                {
                  wypD.Active = false;
                  wypD.OnPaint(this.CreateGraphics());
                }
              }
            }

            if (EventMouseClick != null)
              EventMouseClick((int)regPBD.Tag);

            break;
          }
        }
      }
    }

    // While mouse over one of the regions it colors it to Actual color.
    // When mouse leaves the region, the color of that region is again set to normal.

    protected override void OnMouseMove(MouseEventArgs e)
    {
      bool ifAlright = false;

      if (m_IfRegions)
      {
        foreach (PictureBoxDraw regPBD in m_PBDList)
        {
          if (regPBD.IfMeFocus(e.X, e.Y))
          {
            ifAlright = true;
            if (regPBD.Tag != m_ActRegNr)
            {
              // first - remove all
              foreach (PictureBoxDraw wypD in m_PBDList)
              {
                if (wypD.Active == true)
                {
                  wypD.Active = false;
                }
                using (Graphics g = this.CreateGraphics())
                  wypD.OnPaint(g);
              }

              foreach (PictureBoxDraw wypD in m_PBDList)
              {
                if (wypD.Selection == true)
                {
                  using (Graphics g = this.CreateGraphics())
                    wypD.OnPaint(g);
                }
              }

              // second - select new
              foreach (PictureBoxDraw wypD in m_PBDList)
              {
                if (wypD.Tag == regPBD.Tag)
                {
                  wypD.Active = true;
                  using (Graphics g = this.CreateGraphics())
                    wypD.OnPaint(g);
                }
              }
              m_ActRegNr = regPBD.Tag;
            }
            break;
          }
        }

        if ((ifAlright == false) && (m_ActRegNr != -1))
        {
          foreach (PictureBoxDraw wypD in m_PBDList)
          {
            wypD.Active = false;
            using (Graphics g = this.CreateGraphics())
              wypD.OnPaint(g);
          }

          foreach (PictureBoxDraw wypD in m_PBDList)
          {
            if (wypD.Selection == true)
            {
              using (Graphics g = this.CreateGraphics())
                wypD.OnPaint(g);
            }
          }

          m_ActRegNr = -1;
        }

      }

    }


    /// <summary>
    /// When mouse leaves to all to fix the flaw
    /// User can use the function in external event
    /// </summary>
    public void Leave_MPB()
    {
      foreach (PictureBoxDraw wypD in m_PBDList)
      {
        wypD.Active = false;
        wypD.OnPaint(this.CreateGraphics());
      }

      foreach (PictureBoxDraw wypD in m_PBDList)
      {
        if (wypD.Selection == true)
        {
          wypD.OnPaint(this.CreateGraphics());
        }
      }

      m_ActRegNr = -1;

    }

    // the mouseleave event - only if we have a tooltips region selection
    private void MultiPictBox_MouseLeave(object sender, EventArgs e)
    {
      if (m_IfRegions)
      {
        this.Leave_MPB();
      }
    }

    /// <summary>
    /// Clean up any resources being used. and disao any disposable objects
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // Dispose of any disposable objects in these variables
        if (components != null) components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
