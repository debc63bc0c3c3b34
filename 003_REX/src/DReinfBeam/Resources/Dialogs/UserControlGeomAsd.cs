using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using REX.Common;

namespace REX.DReinfBeam.Resources.Dialogs
{
  /// <summary>
  /// Geometry page of the detailing host: the beam's section and its spans and supports as read (Data.GeomData;
  /// the page has nothing of its own to set, as Data.UserCntrlGeom).
  /// </summary>
  internal class UserControlGeomAsd : REXExtensionControl
  {
    private readonly Extension m_Ext;
    private Label lblGeometry;

    public UserControlGeomAsd(REXExtension Ext)
      : base(Ext)
    {
      m_Ext = (Extension)Ext;
      lblGeometry = new Label { Location = new Point(8, 8), AutoSize = true, Name = "lblGeometry" };
      Controls.Add(lblGeometry);
      Name = "UserControlGeomAsd";
      Size = new Size(420, 200);
    }

    public void SetDialog()
    {
      DataGeometry g = m_Ext.Data.GeomData;
      string text = string.Format(CultureInfo.InvariantCulture, "Section {0}: b = {1:0.###} m, h = {2:0.###} m\nSpans: {3}\nLength: {4:0.###} m",
        g.Section, g.GeomBBeam, g.GeomHBeam, g.GeomNumberSpan, g.GeomLength);
      for (int i = 0; g.GeomSpanSupp != null && i < g.GeomSpanSupp.Length; i++)
        text += string.Format(CultureInfo.InvariantCulture, "\nSpan {0}: clear {1:0.###} m", i + 1, g.GeomSpanSupp[i]);
      lblGeometry.Text = text;
    }

    public void SetData()
    {
    }
  }
}
