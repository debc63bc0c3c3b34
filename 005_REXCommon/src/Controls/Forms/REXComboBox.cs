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

        private REXEditBox m_EditBox;
        private bool m_TextBoxMode;

        public EOnDisable OnDisableAction { get; set; }

        /// <summary>
        /// The edit box that holds the value as a number (the unit manager's object for the combo); in
        /// text-box mode it stands in the combo's place and the combo is hidden.
        /// </summary>
        public REXEditBox EditBox
        {
            get
            {
                if (m_EditBox == null)
                    m_EditBox = new REXEditBox { Name = Name + "EditBox", Visible = false, TabIndex = TabIndex };
                return m_EditBox;
            }
        }

        /// <summary>True: the value is typed into EditBox, shown in the combo's place; false: the list.</summary>
        public bool TextBoxMode
        {
            get { return m_TextBoxMode; }
            set
            {
                m_TextBoxMode = value;
                REXEditBox box = EditBox;
                if (value && Parent != null && box.Parent != Parent)
                    Parent.Controls.Add(box);
                box.Bounds = new Rectangle(Location, new Size(Width, box.Height));
                box.Visible = value;
                if (Parent != null)
                    Visible = !value;
            }
        }

        /// <summary>Designer settings of the edit part, kept with the combo.</summary>
        public Color ColorBackgroundDisabled { get; set; }
        public Color ColorBackgroundNeutral { get; set; }
        public Color ColorBackgroundStandard { get; set; }
        public bool Complex { get; set; }
        public string ComplexSeparator { get; set; }
        public bool ComplexSpaceSeparator { get; set; }
        public bool ComplexUnitOnEnd { get; set; }
        public string CorrectValue { get; set; }
        public EControlType DataType { get; set; }
        public int DropDownWidthLimit { get; set; }
        public double Epsilon { get; set; }
        public string InvalidCharacters { get; set; }
        public bool ListValidation { get; set; }
        public int MaxTokens { get; set; }
        public int MinTokens { get; set; }
        public bool OriginalTextOnEnter { get; set; }
        public double RangeMax { get; set; }
        public double RangeMin { get; set; }
        public bool RememberCorrect { get; set; }
        public EFractialRound RoundingFractional { get; set; }
        public double RoundingIncrement { get; set; }
        public string Separator { get; set; }
        public HorizontalAlignment TextAlign { get; set; }

        /// <summary>An owner-drawn list draws each item's text.</summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font ?? Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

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
