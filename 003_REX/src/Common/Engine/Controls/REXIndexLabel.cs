/*
 * Draws a Label's text through its own renderer, which reads inline markup for indexes and symbol
 * characters. "{" starts a subscript run, "{^" a superscript run, "}" goes back to the enclosing
 * size and baseline, and "@" draws the next single character in the Symbol font. OnPaint calls
 * DrawTextAndGetWidth once to draw left-aligned text. For right alignment it first measures
 * without drawing and then draws starting at Width minus that total. Each nesting level scales the
 * text height by IndexCoeff.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;

namespace REX.Common.Engine.Controls
{
    public class REXIndexLabel : Label
    {
	    bool _left_align = false;
        [Category("Appearance"), Description("describes text align (right and left available)")]
        public bool LeftAlign 
        { 
            get { return _left_align; }
            set
            {
                _left_align = value;
                this.Invalidate();
            }
        }

        public override string Text 
        { 
            get { return base.Text; }
            set
            {
                // This checks for a backslash followed by n, not for a real newline character.
                if(value.Contains("\\n"))
                {
                    throw new System.Exception("Break line not valid");
                }
                else
                    base.Text = value;
            }
        }

        [Browsable(false)]
        public override bool AutoSize
        {
            get { return base.AutoSize; }
            // Any assignment forces false, so the control keeps the size it is given.
            set { base.AutoSize = false; }
        }

        [Browsable(false)]
        public override ContentAlignment TextAlign
        {
            get { return base.TextAlign; }
            set 
            {
                base.TextAlign = value; 
            }
        }
        double _IndexCoeff = 0.9;
        [Category("Appearance"), Description("describes proportion between index and it's parent")]
        public double IndexCoeff
        {
            get
            {
                return _IndexCoeff;
            }
            // Both 0.1 and 1 are accepted; for example 0.05 throws, and any accepted change
            // repaints.
            set
            {
                if (value < 0.1 || value > 1)
                {
                    throw new System.Exception("Coeff must be (0.1;1)");
                }
                _IndexCoeff = value;
                Invalidate();
            }
        }

        public REXIndexLabel()
            : base()
        {
        	AutoSize = false;
        }

        /// <summary>
        /// base.OnPaint is not called, so all text comes from DrawTextAndGetWidth.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {

            float width = DrawTextAndGetWidth(e.Graphics, 0, _left_align);
            if (!_left_align) DrawTextAndGetWidth(e.Graphics, this.Width - width, true);
        }

        /// <summary>
        /// Walks the text, collecting plain characters into buffer and flushing it as one
        /// DrawString run when a markup character or the end is reached. Returns the x position
        /// after the last run; with draw false it only measures.
        /// </summary>
        private float DrawTextAndGetWidth(Graphics g, float xstart, bool draw)
        {
            char[] data = Text.ToCharArray();
            float max_x = xstart;
            float start_y = ((this.Height / 2) - (this.Font.Height/2) );
            float normal_size = this.Font.Height;
            float current_size = this.Font.Height;
            // The three stacks are pushed and popped together on "{" and "}", so they always have
            // the same depth.
            Stack<float> sizes = new Stack<float>();
            Stack<string> index = new Stack<string>();
            Stack<float> start_y_list = new Stack<float>();
            string buffer = "";
            bool symbol_font = false;
            for (int i = 0; i < data.Length; i++)
            {
                current_size = normal_size;
                // These are read before a "{" or "}" changes the state, so pending text is flushed
                // at the size and baseline it was typed in.
                float y_modification_norm = start_y;
                if (data[i] == '{')
                {
                    if (i >= data.Length - 1)
                        break;
                    sizes.Push(normal_size);
                    start_y_list.Push(start_y);
                    // With Font.Height 20 and IndexCoeff 0.9, the next size is 18 and the baseline
                    // moves by 20 minus 0.8*18, which is 5.6 up for "^" and 5.6 down for a
                    // subscript.
                    if (data[i + 1] == '^')
                    {
                        start_y -= normal_size;
                        normal_size = (float)(_IndexCoeff * normal_size);
                        start_y += (float)(normal_size * 0.8);
                        index.Push("^");
                        i++;
                        if (buffer == "")
                            continue;
                    }
                    else
                    {
                        start_y += normal_size;
                        normal_size = (float)(_IndexCoeff * normal_size);
                        start_y -= (float)(normal_size * 0.8);
                        index.Push("{");
                        if (buffer == "")
                            continue;
                    }
                }
                else if (data[i] == '}')
                {
                    // A "}" with nothing open is ignored.
                    if (index.Count == 0 && sizes.Count == 0)
                        continue;
                    string index_poped = index.Pop();
                    float size_poped = sizes.Pop();
                    float last_y = start_y_list.Pop();
                    if(index_poped == "{")
                    {
                        start_y = last_y;
                        normal_size = size_poped;
                        if(buffer=="")    
                            continue;
                    }
                    else if (index_poped == "^")
                    {
                        start_y = last_y;
                        normal_size = size_poped;
                        if (buffer == "")
                            continue;
                    }
                }
                else if (data[i] == '@')
                {
                    // With text pending, the run is flushed first and symbol_font is set after
                    // drawing, at the bottom of the loop.
                    if (buffer == "")
                    {
                        symbol_font = true;
                        continue;
                    }
                }
                else
                {
                    buffer += data[i].ToString();
                    //if there is text and we haven't hit another wchar or End Of Task
                    if (i < data.Length - 1 && (symbol_font == false))
                        continue;
                }

                Font font_used = this.Font;
                // This is the size ratio applied to the font's point size; at top level the ratio
                // is 1.
                float font_size = ((float)(current_size / this.Font.Height)) * this.Font.Size;
                if (symbol_font)
                {
                    font_used = new Font("Symbol", font_size, this.Font.Style, this.Font.Unit);
                    // Symbol-font characters are raised by 10%, 4% or 6% of the font size,
                    // depending on which range the size is in.
                    if (font_size > 15)
                        y_modification_norm -= (float)(0.1 * font_size);
                    else if (font_size > 9 && font_size <= 15)
                        y_modification_norm -= (float)(0.04 * font_size);
                    else
                        y_modification_norm -= (float)(0.06 * font_size);
                    symbol_font = false;
                }              
                else
                {
                    font_used = new Font(this.Font.Name, font_size, this.Font.Style, this.Font.Unit);
                }

                float display_size_x = GetTextSize(buffer, this, font_used).Width;

                string xx = "";
                for (int iii = 0; iii < 2; iii++)
                    xx += buffer;

                float space_size = GetTextSize(xx, this, font_used).Width;

                float last_size = GetTextSize(buffer, this, font_used).Width;
                // display_size_x equals last_size, so the advance is half the measured width of
                // the run written twice; for example, if "ab" measures 20 and "abab" 36, x
                // advances by 18.
                float ads_space = (space_size / 2) - last_size;
                Color clr = this.Enabled ? this.ForeColor : SystemColors.GrayText;
                if (draw)
                    g.DrawString(buffer, font_used, new SolidBrush(clr), max_x, y_modification_norm);
                buffer = "";
                if (data[i] == '@')
                    symbol_font = true;

                max_x += (display_size_x + ads_space);
            }
            return max_x;
        }

        /// <summary>
        /// Measures with a Graphics created from the control's window handle, which it disposes
        /// before returning.
        /// </summary>
        public static SizeF GetTextSize
        (
          string in_Text
        , Control in_c
        , Font in_Font
        )
        {
            Graphics g = Graphics.FromHwnd(in_c.Handle);

            StringFormat sf1 = new StringFormat(StringFormat.GenericTypographic);
            SizeF sizeF = g.MeasureString(in_Text, in_Font);

            // Clean up.
            g.Dispose();

            return (sizeF);
        }
    }
}
