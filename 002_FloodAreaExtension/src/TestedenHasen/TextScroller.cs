using System;
using System.Drawing;
using System.Windows.Forms;

namespace TestedenHasen
{
    /// <summary>
    /// Text that crawls from the bottom of the window up into the distance, headed by the
    /// owner's title.
    /// </summary>
    public class TextScroller
    {
        private const float LineHeight = 30f;
        private static readonly string[] Lines =
        {
            "",
            "Episode IV",
            "A NEW FLOOD",
            "",
            "It is a period of heavy rain.",
            "Rivers leave their beds while",
            "the Master Core computes",
            "every cell of the flood plain.",
            "",
            "Steer the MEGA object with the",
            "arrow keys. Esc takes you back",
            "to the calculation."
        };
        private int w;
        private int h;
        private Graphics g;
        private Font font;
        private string title;
        // How far the first line has crawled from the bottom edge, in pixels.
        private float offset;

        public TextScroller(int w, int h, Graphics g, Form owner)
        {
            this.w = w;
            this.h = h;
            this.g = g;
            this.font = new Font(owner.Font.FontFamily, 18f, FontStyle.Bold);
            this.title = owner.Text;
        }

        public void calc()
        {
            this.offset += 1.5f;
            // Starts again once the last line has gone below a tenth of its size.
            if (this.depth(Lines.Length) < 0.1f)
            {
                this.offset = 0f;
            }
        }

        // Scale of line i: 1 at the bottom edge, towards 0 at the horizon, a third of the way down.
        private float depth(int i)
        {
            return (this.h / 2f) / (this.h / 2f + Math.Max(0f, this.offset - i * LineHeight));
        }

        public void starWarsDrawer()
        {
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Far;
                for (int i = 0; i <= Lines.Length; i++)
                {
                    float s = this.depth(i);
                    if (this.offset < i * LineHeight || s < 0.1f)
                    {
                        continue;
                    }
                    // Seen on a tilted plane, the lines narrow with s and flatten with s * s.
                    float horizon = this.h / 3f;
                    this.g.TranslateTransform(this.w / 2f, horizon + (this.h - horizon) * s);
                    this.g.ScaleTransform(s, s * s * (this.h - horizon) / (this.h / 2f));
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb((int)(255 * s), Color.Gold)))
                    {
                        this.g.DrawString(i == 0 ? this.title : Lines[i - 1], this.font, brush, 0f, 0f, format);
                    }
                    this.g.ResetTransform();
                }
            }
        }
    }
}
