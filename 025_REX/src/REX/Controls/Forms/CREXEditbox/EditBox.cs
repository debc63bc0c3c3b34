using System;
using System.Drawing;
using System.Windows.Forms;

namespace REX.Controls.Forms.CREXEditbox
{
  /// <summary>
  /// The older edit box of the dialogs. While disabled it shows its text greyed (eSTANDARD) or
  /// hides it (eHIDE_FOREGROUND); the text comes back when it is enabled again.
  /// </summary>
  public class EditBox : TextBox
  {
    /// <summary>
    /// What the box shows while disabled.
    /// </summary>
    public enum EOnDisable
    {
      eSTANDARD = 0,
      eHIDE_FOREGROUND = 1
    }

    private Color m_ForeColor = Color.Empty;

    public EOnDisable OnDisableAction { get; set; }

    protected override void OnEnabledChanged(EventArgs e)
    {
      if (!Enabled && OnDisableAction == EOnDisable.eHIDE_FOREGROUND)
      {
        m_ForeColor = ForeColor;
        ForeColor = BackColor;
      }
      else if (Enabled && m_ForeColor != Color.Empty)
      {
        ForeColor = m_ForeColor;
        m_ForeColor = Color.Empty;
      }
      base.OnEnabledChanged(e);
    }
  }
}
