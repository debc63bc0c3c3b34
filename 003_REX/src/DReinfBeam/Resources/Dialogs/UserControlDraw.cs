using System;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;

namespace REX.DReinfBeam.Resources.Dialogs
{
  /// <summary>
  /// Drawing page: the beam's elevation from the data — supports, beam, main top and bottom bars (with their
  /// number), the stirrups of each span by its zones — drawn again when a page changes them (SetLayout).
  /// </summary>
  internal class UserControlDraw : REXExtensionControl
  {
    private readonly Extension m_Ext;
    private int m_View;

    public UserControlDraw(REXExtension Ext)
      : base(Ext)
    {
      m_Ext = (Extension)Ext;
      DoubleBuffered = true;
      BackColor = Color.White;
      Name = "UserControlDraw";
      Size = new Size(700, 260);
    }

    /// <summary>Draws the beam again; view: what asked (0 the pages, 1 the stirrups, 3 the bar division).</summary>
    public void SetLayout(int view)
    {
      m_View = view;
      Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      Data data = m_Ext.Data;
      DataGeometry g = data.GeomData;
      if (g.GeomSupp == null || g.GeomSpanSupp == null || g.GeomSupp.Length != g.GeomSpanSupp.Length + 1 || g.GeomHBeam <= 0)
        return;
      double length = 0.0;
      foreach (double w in g.GeomSupp) length += w;
      foreach (double s in g.GeomSpanSupp) length += s;
      double scale = Math.Min((Width - 40) / Math.Max(length, 0.001), (Height - 80) / g.GeomHBeam);
      float x0 = 20, y0 = 30, h = (float)(g.GeomHBeam * scale);
      Graphics gr = e.Graphics;
      gr.DrawRectangle(Pens.Black, x0, y0, (float)(length * scale), h);
      double cover = data.FormsStrr.Cover;
      float yTop = y0 + (float)(cover * scale), yBot = y0 + h - (float)(cover * scale);
      double x = 0.0;
      for (int i = 0; i < g.GeomSupp.Length; i++)
      {
        gr.FillRectangle(Brushes.LightGray, x0 + (float)(x * scale), y0 + h, (float)(g.GeomSupp[i] * scale), 20);
        x += g.GeomSupp[i];
        if (i >= g.GeomSpanSupp.Length)
          break;
        DrawStirrups(gr, data, i, x, g.GeomSpanSupp[i], x0, scale, yTop, yBot);
        x += g.GeomSpanSupp[i];
      }
      gr.DrawLine(Pens.Red, x0 + 4, yTop, x0 + (float)(length * scale) - 4, yTop);
      gr.DrawLine(Pens.Red, x0 + 4, yBot, x0 + (float)(length * scale) - 4, yBot);
      gr.DrawString("Top: " + data.FormsMain.CountTop + " " + data.FormsMain.RebarTop, Font, Brushes.Black, x0, 4);
      gr.DrawString("Bottom: " + data.FormsMain.CountBot + " " + data.FormsMain.RebarBot + "   Stirrups: " + data.FormsStrr.TypeReinf
        + " " + data.FormsStrr.RebarStr, Font, Brushes.Black, x0, y0 + h + 24);
    }

    /// <summary>The stirrups of span i (clear span from start, in metres): SL, the zones L1/D1, D2, L3/D3, SR.</summary>
    private static void DrawStirrups(Graphics gr, Data data, int i, double start, double span, float x0, double scale, float yTop, float yBot)
    {
      Data.UserCntrlZoneStirr z = data.FormsZone;
      if (i >= z.numSpan)
        return;
      double a = start + z.SL[i], b = start + span - z.SR[i];
      double[] ends = { a + z.L1[i], b - z.L3[i], b };
      double[] spacing = { z.D1[i], z.D2[i], z.D3[i] };
      double pos = a;
      for (int k = 0; k < 3 && pos <= b + 1e-9; k++)
      {
        if (spacing[k] <= 0.0)
          continue;
        for (; pos <= ends[k] + 1e-9 && pos <= b + 1e-9; pos += spacing[k])
          gr.DrawLine(Pens.Blue, x0 + (float)(pos * scale), yTop, x0 + (float)(pos * scale), yBot);
      }
    }
  }
}
