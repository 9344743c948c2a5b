/*
 * Keeps a star's centre and turning angle and draws it on the shared Graphics. move shifts the
 * centre by 8 pixels and clamps it so the 24-pixel radius stays inside w by h. calc turns the star
 * 6 degrees. draw fills and outlines a ten-corner star at the current centre and angle.
 */
using System;
using System.Drawing;

namespace TestedenHasen
{
    /// <summary>
    /// A spinning star that the arrow keys move around the window.
    /// </summary>
    public class MEGAObject
    {
        private const int Radius = 24;
        private const int Step = 8;
        private int w;
        private int h;
        private Graphics g;
        private int x;
        private int y;
        private float angle;

        public MEGAObject(int w, int h, Graphics g)
        {
            this.w = w;
            this.h = h;
            this.g = g;
            this.x = w / 2;
            this.y = h / 2;
        }

        /// <summary>
        /// Moves one step: 1 left, 2 up, 3 right, 4 down; the object stays inside the window.
        /// </summary>
        public void move(int dir)
        {
            // Any other dir leaves the position unchanged. Example: with x = 30, case 1 gives
            // Max(24, 22) = 24, so the star touches the left edge but does not cross it.
            switch (dir)
            {
                case 1:
                    this.x = Math.Max(Radius, this.x - Step); break;
                case 2:
                    this.y = Math.Max(Radius, this.y - Step); break;
                case 3:
                    this.x = Math.Min(this.w - Radius, this.x + Step); break;
                case 4:
                    this.y = Math.Min(this.h - Radius, this.y + Step); break;
            }
        }

        public void calc()
        {
            // Wraps at 360. Because the corners are 36 degrees apart, the star looks the same
            // again after every six calls.
            this.angle = (this.angle + 6f) % 360f;
        }

        public void draw()
        {
            PointF[] points = new PointF[10];
            for (int i = 0; i < points.Length; i++)
            {
                double a = (this.angle + i * 36) * Math.PI / 180;
                // Even corners lie on the outer radius 24 and odd ones on 12, which gives five
                // spikes.
                int r = i % 2 == 0 ? Radius : Radius / 2;
                points[i] = new PointF(this.x + (float)(r * Math.Cos(a)), this.y + (float)(r * Math.Sin(a)));
            }
            // Filling before outlining keeps the OrangeRed border on top of the gold.
            this.g.FillPolygon(Brushes.Gold, points);
            this.g.DrawPolygon(Pens.OrangeRed, points);
        }
    }
}
