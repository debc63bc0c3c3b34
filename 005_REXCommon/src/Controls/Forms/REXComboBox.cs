using System;
using System.Drawing;
using System.Windows.Forms;
using REX.Controls.Common;

namespace REX.Controls.Forms
{
    /// <summary>
    /// The combo box of the modules' pages. While disabled it shows its text greyed, or hides it
    /// when OnDisableAction is Clear or Reset; the text comes back when it is enabled again.
    /// </summary>
    public class REXComboBox : ComboBox
    {
        private Color m_ForeColor = Color.Empty;

        public EOnDisable OnDisableAction { get; set; }

        protected override void OnEnabledChanged(EventArgs e)
        {
            if (!Enabled && (OnDisableAction == EOnDisable.Clear || OnDisableAction == EOnDisable.Reset))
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
