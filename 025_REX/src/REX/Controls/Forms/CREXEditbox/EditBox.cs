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

    /// <summary>
    /// The kind of value the box takes.
    /// </summary>
    public enum EControlType
    {
      DECIMAL = 0
    }

    private Color m_ForeColor = Color.Empty;
    private Color m_BackColor = Color.Empty;

    public EOnDisable OnDisableAction { get; set; }

    // The value settings of the box (the pages set them; the box is read-only where they are used).
    public EControlType DataType { get; set; }
    public string CorrectValue { get; set; }
    public bool RememberCorrect { get; set; }
    public double Epsilon { get; set; }
    public string InvalidCharacters { get; set; }
    public double RangeMin { get; set; }
    public double RangeMax { get; set; }
    public EFractialRound RoundingFractional { get; set; }
    public double RoundingIncrement { get; set; }
    public string Separator { get; set; }

    /// <summary>
    /// The background while disabled (Color.Empty: the system's).
    /// </summary>
    public Color ColorBackgroundDisabled { get; set; }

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
      if (!Enabled && ColorBackgroundDisabled != Color.Empty)
      {
        m_BackColor = BackColor;
        BackColor = ColorBackgroundDisabled;
      }
      else if (Enabled && m_BackColor != Color.Empty)
      {
        BackColor = m_BackColor;
        m_BackColor = Color.Empty;
      }
      base.OnEnabledChanged(e);
    }
  }
}
