using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Structural.Concrete;
using REX.DReinfColumn.Resources.Dialogs;

namespace REX.DReinfBeam.Resources.Dialogs
{
  /// <summary>
  /// Page of the additional longitudinal bars of one face (bottom: Data.FormsAdd, top: Data.FormsAdd2): per span
  /// the set at its left support (1), in the span (2, bottom only) and at its right support (3), each on/off with
  /// its number of bars, and their lengths (metres) from the support centre or from the span's middle; one bar
  /// and hook for all sets.
  /// </summary>
  internal class UserControlBarsAdd : REXExtensionControl
  {
    private readonly Extension m_Ext;
    private readonly bool m_Top;
    private DataGridView dgvSets;
    private UserComboBox cbBar, cbHook;

    public UserControlBarsAdd(REXExtension Ext, bool top)
      : base(Ext)
    {
      m_Ext = (Extension)Ext;
      m_Top = top;
      InitializeComponent();
    }

    /// <summary>Set once the page shows the data.</summary>
    public bool Initialize { get; private set; }

    private Data.UserCntrlBarAdd Add
    {
      get { return m_Top ? m_Ext.Data.FormsAdd2 : m_Ext.Data.FormsAdd; }
    }

    public void SetDialog()
    {
      Data.UserCntrlBarAdd add = Add;
      cbBar.AddToItemBar = m_Ext.Data.InfoData.CollectionReinfBar;
      cbHook.AddToItemHook = m_Ext.Data.InfoData.CollectionReinfHook;
      if (add.Rebar1.Length > 0)
      {
        cbBar.SelectedItem = add.Rebar1[0];
        cbHook.SelectedItem = add.Hook1[0];
      }
      dgvSets.Rows.Clear();
      for (int i = 0; i < add.Rebar1.Length; i++)
        dgvSets.Rows.Add((i + 1).ToString(), add.CheckBox1[i], add.Count1[i], Len(add.LenSuppRight[i]),
          add.CheckBox2[i], add.Count2[i], Len(add.LenSpanLeft[i]), Len(add.LenSpanRight[i]),
          add.CheckBox3[i], add.Count3[i], Len(add.LenSuppLeft[i + 1]));
      Initialize = true;
      SetBarsLength();
    }

    public void SetData()
    {
      if (!Initialize)
        return;
      Data.UserCntrlBarAdd add = Add;
      REXBar bar = cbBar.SelectedItem as REXBar;
      REXHook hook = cbHook.SelectedItem as REXHook;
      for (int i = 0; i < add.Rebar1.Length && i < dgvSets.Rows.Count; i++)
      {
        DataGridViewCellCollection c = dgvSets.Rows[i].Cells;
        add.CheckBox1[i] = (bool)c[1].Value;
        add.Count1[i] = Int(c[2].Value);
        add.LenSuppRight[i] = Dbl(c[3].Value);
        add.CheckBox2[i] = !m_Top && (bool)c[4].Value;
        add.Count2[i] = Int(c[5].Value);
        add.LenSpanLeft[i] = Dbl(c[6].Value);
        add.LenSpanRight[i] = Dbl(c[7].Value);
        add.CheckBox3[i] = (bool)c[8].Value;
        add.Count3[i] = Int(c[9].Value);
        add.LenSuppLeft[i + 1] = Dbl(c[10].Value);
        if (bar != null)
        {
          add.ParamBar1[i] = add.ParamBar2[i] = add.ParamBar3[i] = ParamOf(bar, add.ParamBar1[i]);
          add.Rebar1[i] = add.Rebar2[i] = add.Rebar3[i] = bar;
        }
        if (hook != null)
          add.Hook1[i] = add.Hook2[i] = add.Hook3[i] = hook;
      }
    }

    /// <summary>The bars of a set are shared out between the gaps of the main bars: top face.</summary>
    public void SetBarsCountTop()
    {
      SetBarsCount(m_Ext.Data.FormsMain.CountTop);
    }

    /// <summary>The bars of a set are shared out between the gaps of the main bars: bottom face.</summary>
    public void SetBarsCountBot()
    {
      SetBarsCount(m_Ext.Data.FormsMain.CountBot);
    }

    /// <summary>Rounds each set's number up to a whole number of bars per gap between the main bars.</summary>
    private void SetBarsCount(int mainCount)
    {
      if (!Initialize)
        return;
      int gaps = Math.Max(1, mainCount - 1);
      foreach (DataGridViewRow row in dgvSets.Rows)
        foreach (int col in new[] { 2, 5, 9 })
        {
          int n = Int(row.Cells[col].Value);
          if (n % gaps != 0)
            row.Cells[col].Value = (n / gaps + 1) * gaps;
        }
    }

    /// <summary>The sets over the supports are switched on (bars divided over the supports need them).</summary>
    public void SetSupportBarsOn()
    {
      if (!Initialize)
        return;
      int gaps = Math.Max(1, (m_Top ? m_Ext.Data.FormsMain.CountTop : m_Ext.Data.FormsMain.CountBot) - 1);
      foreach (DataGridViewRow row in dgvSets.Rows)
        foreach (int col in new[] { 1, 8 })
        {
          row.Cells[col].Value = true;
          if (Int(row.Cells[col + 1].Value) < gaps)
            row.Cells[col + 1].Value = gaps;
        }
      SetData();
    }

    /// <summary>No length runs past the span: a support set within the clear span, a span set within its half.</summary>
    public void SetBarsLength()
    {
      if (!Initialize)
        return;
      double[] spans = m_Ext.Data.GeomData.GeomSpanSupp;
      for (int i = 0; i < dgvSets.Rows.Count && spans != null && i < spans.Length; i++)
      {
        DataGridViewCellCollection c = dgvSets.Rows[i].Cells;
        foreach (int col in new[] { 3, 10 })
          if (Dbl(c[col].Value) > spans[i])
            c[col].Value = Len(spans[i]);
        foreach (int col in new[] { 6, 7 })
          if (Dbl(c[col].Value) > 0.5 * spans[i])
            c[col].Value = Len(0.5 * spans[i]);
      }
    }

    private static REXBarParam ParamOf(REXBar bar, REXBarParam former)
    {
      foreach (REXBarParam p in bar.CollectionParameter)
        if (former != null && p.Material != null && former.Material != null && p.Material.Name == former.Material.Name)
          return p;
      return bar.CountParameter > 0 ? bar.GetParameter(0) : former;
    }

    private static string Len(double v) { return v.ToString("0.###", CultureInfo.InvariantCulture); }

    private static double Dbl(object v)
    {
      double d;
      return v != null && double.TryParse(v.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out d) && d >= 0 ? d : 0.0;
    }

    private static int Int(object v)
    {
      int n;
      return v != null && int.TryParse(v.ToString(), out n) && n >= 0 ? n : 0;
    }

    private void InitializeComponent()
    {
      SuspendLayout();
      dgvSets = new DataGridView
      {
        Location = new Point(8, 64), Size = new Size(640, 200), AllowUserToAddRows = false, AllowUserToDeleteRows = false,
        RowHeadersVisible = false, Name = "dgvSets", ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize,
        AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader
      };
      dgvSets.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Span", ReadOnly = true });
      AddSet("Left support", true);
      AddSet("In span", false);
      dgvSets.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Length right [m]", Visible = !m_Top });
      AddSet("Right support", true);
      dgvSets.Columns[6].Visible = dgvSets.Columns[4].Visible = dgvSets.Columns[5].Visible = !m_Top;
      cbBar = new UserComboBox { Location = new Point(90, 8), Size = new Size(150, 21) };
      cbHook = new UserComboBox { Location = new Point(90, 36), Size = new Size(150, 21) };
      Controls.Add(new Label { Text = "Bar", Location = new Point(8, 11), AutoSize = true });
      Controls.Add(new Label { Text = "Hook", Location = new Point(8, 39), AutoSize = true });
      Controls.AddRange(new Control[] { cbBar, cbHook, dgvSets });
      Name = m_Top ? "UserControlBarsAddTop" : "UserControlBarsAdd";
      Size = new Size(660, 280);
      ResumeLayout(false);
    }

    /// <summary>Three columns of a set: on, number, length (the span's set: on, number, length left of its middle).</summary>
    private void AddSet(string text, bool support)
    {
      dgvSets.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = text });
      dgvSets.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Number" });
      dgvSets.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = support ? "Length [m]" : "Length left [m]" });
    }
  }
}
