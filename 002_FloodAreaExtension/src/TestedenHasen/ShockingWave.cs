/*
 * Animates three concentric rings on the shared Graphics, centred in the w by h area. calc grows
 * the leading radius by 5 per call. draw paints each ring 25 pixels behind the one before and
 * fades it as it nears maxRadius.
 */
using System;
using System.Drawing;

namespace TestedenHasen
{
    /// <summary>
    /// Rings that run out of the middle of the window and fade on their way to the edge.
    /// </summary>
    public class ShockingWave
    {
        private const int Rings = 3;
        private const float Gap = 25f;
        private int w;
        private int h;
        private Graphics g;
        private float maxRadius;
        private float radius;

        public ShockingWave(int w, int h, Graphics g)
        {
            this.w = w;
            this.h = h;
            this.g = g;
            // Half the diagonal is the distance from the centre to a corner, so a ring at
            // maxRadius has left the window entirely.
            this.maxRadius = (float)Math.Sqrt(w * w + h * h) / 2;
        }

        public void calc()
        {
            this.radius += 5f;
            // Resets only after the last ring, 50 pixels behind, has passed maxRadius. For 800 by
            // 600, maxRadius is 500 and the reset comes once radius exceeds 550.
            if (this.radius - (Rings - 1) * Gap > this.maxRadius)
            {
                this.radius = 0f;
            }
        }

        public void draw()
        {
            for (int i = 0; i < Rings; i++)
            {
                float r = this.radius - i * Gap;
                if (r <= 0f || r > this.maxRadius)
                {
                    continue;
                }
                // Alpha falls from 255 at the centre to 0 at maxRadius. For example, r = 250 of
                // 500 gives (int)127.5 = 127.
                using (Pen pen = new Pen(Color.FromArgb((int)(255 * (1f - r / this.maxRadius)), Color.DeepSkyBlue), 3f))
                {
                    this.g.DrawEllipse(pen, this.w / 2 - r, this.h / 2 - r, 2 * r, 2 * r);
                }
            }
        }
    }
}
