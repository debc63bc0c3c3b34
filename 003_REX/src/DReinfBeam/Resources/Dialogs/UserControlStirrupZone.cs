using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Reinforcement;

namespace REX.DReinfBeam.Resources.Dialogs
{
  /// <summary>
  /// Page of the stirrup zones (Data.FormsZone): per span the distribution (simple, dense at one end, dense at
  /// both ends, free "n*s ..."), the distances of the first and last stirrup from the supports (SL, SR) and the
  /// zones' lengths and spacings (L1/D1 at the left, D2 in the middle, L3/D3 at the right), in metres.
  /// </summary>
  internal class UserControlStirrupZone : REXExtensionControl
  {
    private readonly Extension m_Ext;
    private DataGridView dgvZones;
    private bool m_Shown;

    public UserControlStirrupZone(REXExtension Ext)
      : base(Ext)
    {
      m_Ext = (Extension)Ext;
      InitializeComponent();
    }

    private Data.UserCntrlZoneStirr Zone
    {
      get { return m_Ext.Data.FormsZone; }
    }

    public void SetDialog()
    {
      Data.UserCntrlZoneStirr z = Zone;
      dgvZones.Rows.Clear();
      for (int i = 0; i < z.numSpan; i++)
        dgvZones.Rows.Add((i + 1).ToString(), z.TypeZone[i].ToString(), Len(z.SL[i]), Len(z.L1[i]), Len(z.D1[i]),
          Len(z.D2[i]), Len(z.L3[i]), Len(z.D3[i]), Len(z.SR[i]), z.AnyDistr[i]);
      m_Shown = true;
    }

    public void SetData()
    {
      if (!m_Shown)
        return;
      Data.UserCntrlZoneStirr z = Zone;
      for (int i = 0; i < z.numSpan && i < dgvZones.Rows.Count; i++)
      {
        DataGridViewCellCollection c = dgvZones.Rows[i].Cells;
        RnfStirDistType type;
        if (Enum.TryParse(Convert.ToString(c[1].Value), out type))
          z.TypeZone[i] = type;
        z.SL[i] = Dbl(c[2].Value, z.SL[i]);
        z.L1[i] = Dbl(c[3].Value, z.L1[i]);
        z.D1[i] = Dbl(c[4].Value, z.D1[i]);
        z.D2[i] = Dbl(c[5].Value, z.D2[i]);
        z.L3[i] = Dbl(c[6].Value, z.L3[i]);
        z.D3[i] = Dbl(c[7].Value, z.D3[i]);
        z.SR[i] = Dbl(c[8].Value, z.SR[i]);
        z.AnyDistr[i] = Convert.ToString(c[9].Value) ?? "";
      }
    }

    /// <summary>
    /// Takes the zones from the page and fits them in the clear spans again: the dense zones at most what the
    /// clear span leaves between the first and last stirrup.
    /// </summary>
    public void UpdateZones()
    {
      if (!m_Shown)
        return;
      SetData();
      Data.UserCntrlZoneStirr z = Zone;
      double[] spans = m_Ext.Data.GeomData.GeomSpanSupp;
      for (int i = 0; i < z.numSpan && spans != null && i < spans.Length; i++)
      {
        double free = Math.Max(0.0, spans[i] - z.SL[i] - z.SR[i]);
        if (z.L1[i] + z.L3[i] > free && z.L1[i] + z.L3[i] > 0)
        {
          double f = free / (z.L1[i] + z.L3[i]);
          z.L1[i] *= f;
          z.L3[i] *= f;
        }
      }
      SetDialog();
    }

    private static string Len(double v) { return v.ToString("0.###", CultureInfo.InvariantCulture); }

    private static double Dbl(object v, double former)
    {
      double d;
      return v != null && double.TryParse(v.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out d) && d >= 0 ? d : former;
    }

    private void InitializeComponent()
    {
      SuspendLayout();
      dgvZones = new DataGridView
      {
        Location = new Point(8, 8), Size = new Size(700, 220), AllowUserToAddRows = false, AllowUserToDeleteRows = false,
        RowHeadersVisible = false, Name = "dgvZones", ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize
      };
      DataGridViewComboBoxColumn type = new DataGridViewComboBoxColumn { HeaderText = "Distribution", Width = 110 };
      foreach (string name in Enum.GetNames(typeof(RnfStirDistType)))
        type.Items.Add(name);
      dgvZones.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Span", ReadOnly = true, Width = 40 });
      dgvZones.Columns.Add(type);
      foreach (string header in new[] { "SL [m]", "L1 [m]", "D1 [m]", "D2 [m]", "L3 [m]", "D3 [m]", "SR [m]" })
        dgvZones.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = header, Width = 55 });
      dgvZones.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Free (n*s ...)", Width = 120 });
      Controls.Add(dgvZones);
      Name = "UserControlStirrupZone";
      Size = new Size(720, 240);
      ResumeLayout(false);
    }
  }
}
