/*
 * Panel that draws a bar of three memory amounts set through Used, Needed and Free: red for used,
 * orange for needed and green for free, each sized by its share of the sum. When Free is negative,
 * the bar spans only Used plus Needed, and a blue arrow marks where the available memory ends.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Rectangle = System.Drawing.Rectangle;

namespace FloodAreaExtension.GUI.CustomForms
{
    public class MemoryBar : Panel
    {
        public long Used { get; set; }

        public long Needed { get; set; }

        public long Free { get; set; }

        public MemoryBar()
        {
            // UserPaint makes OnPaint draw the whole bar, scaled to the control, whatever part of
            // it is repainted.
            SetStyle(ControlStyles.UserPaint, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            // Only the arrow position uses this shortened width.
            r.Width -= 4;

            if (Free < 0)
            {
                double total = Used + Needed;

                DrawRect(e, 0, Used / total, Brushes.Red);
                DrawRect(e, Used / total, Needed / total, Brushes.Orange);

                // With Used 2, Needed 6 and Free -2, total is 8, so the arrow sits at 6/8 of the
                // shortened width.
                int arrowX = (int)((r.Width) * (total + Free) / total);

                Pen p = new Pen(Color.Blue, 5)
                {
                    EndCap = LineCap.ArrowAnchor
                };

                e.Graphics.DrawLine(p, arrowX, 0, arrowX, r.Height);
                p.Dispose();
            }
            else
            {
                double max = Used + Needed + Free;

                DrawRect(e, 0, Used / max, Brushes.Red);
                DrawRect(e, Used / max, Needed / max, Brushes.Orange);
                DrawRect(e, (Used + Needed) / max, Free / max, Brushes.Green);
            }
        }

        private void DrawRect(PaintEventArgs e, double start, double value, Brush color)
        {
            Rectangle r = ClientRectangle;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            // Segments start two pixels in and are scaled by the full client width, not the
            // shortened width used for the arrow.
            e.Graphics.FillRectangle(color, 2 + (int)(r.Width * start), 2, (int)(r.Width * value), r.Height);
        }
    }
}
