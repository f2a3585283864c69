using System;
using System.Windows.Forms;
using System.Drawing;
using FormTools.Components;

namespace GraphicsLib
{
    /// <summary>
    /// Label that picks its own font size from its current size and text. An empty or null Text
    /// keeps the current font.
    /// </summary>
    public class AutoLabel : GSharpLabel
    {
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (Environment.OSVersion.Version.Major > 5)
                {
                    // Clears bit 0x02000000 from the window style, but only when the OS major
                    // version is above 5.
                    cp.Style &= ~0x02000000;
                }
                return cp;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);            
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!string.IsNullOrEmpty(Text))
            {
                SetFontSize();
            }
            base.OnTextChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!string.IsNullOrEmpty(Text))
            {
                SetFontSize();
            }
            base.OnPaint(e);
        }

        private Size GetStringSize(int testSize)
        {
            using (Font testFont = new Font(Font.FontFamily, testSize, Font.Style))
                return TextRenderer.MeasureText(Text, testFont);
        }

        /// <summary>
        /// Sizes step up from 1 point and stop before the first size whose text reaches Width - 20
        /// or Height; the largest size that fits is applied. For example, a 120x40 label takes the
        /// largest size whose text is under 100 wide and 40 tall. A label too small for 1-point
        /// text keeps 1 point. The font is assigned only when its size changes, since assigning it
        /// repaints the label.
        /// </summary>
        private void SetFontSize()
        {
            int size = 1;
            Size stringSize = GetStringSize(size + 1);
            while (stringSize.Width < Size.Width - 20 && stringSize.Height < Size.Height)
            {
                size++;
                stringSize = GetStringSize(size + 1);
            }
            if (Font.Size != size)
                Font = new Font(Font.FontFamily, size, Font.Style);
        }
    }
}
