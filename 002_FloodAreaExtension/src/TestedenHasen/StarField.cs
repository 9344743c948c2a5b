/*
 * Keeps 150 stars on the shared Graphics, each an offset from the window centre plus a depth. calc
 * brings every star 0.015 closer and re-places it with a new random offset at depth 1 once it is
 * near the viewer. draw scales each offset by 0.2 / depth, so stars spread outward, grow and
 * brighten as their depth falls.
 */
using System;
using System.Drawing;

namespace TestedenHasen
{
    /// <summary>
    /// Stars that fly out of the middle of the window towards the viewer.
    /// </summary>
    public class StarField
    {
        private const int Count = 150;
        private int w;
        private int h;
        private Graphics g;
        private Random rnd = new Random();
        private float[] x = new float[Count];
        private float[] y = new float[Count];
        // Depth from 1 (far) down to 0 (at the viewer).
        private float[] z = new float[Count];

        public StarField(int w, int h, Graphics g)
        {
            this.w = w;
            this.h = h;
            this.g = g;
            for (int i = 0; i < Count; i++)
            {
                // Random starting depths keep the stars from all arriving at the same moment.
                this.place(i, (float)this.rnd.NextDouble());
            }
        }

        private void place(int i, float depth)
        {
            // Next excludes its upper bound, so offsets run from -w/2 up to just under w/2.
            this.x[i] = this.rnd.Next(-this.w, this.w) / 2f;
            this.y[i] = this.rnd.Next(-this.h, this.h) / 2f;
            this.z[i] = depth;
        }

        public void calc()
        {
            for (int i = 0; i < Count; i++)
            {
                this.z[i] -= 0.015f;
                // Recycling at 0.05 keeps depth above zero, so the 0.2 / depth in draw stays at
                // most about 4.
                if (this.z[i] <= 0.05f)
                {
                    this.place(i, 1f);
                }
            }
        }

        public void draw()
        {
            for (int i = 0; i < Count; i++)
            {
                float depth = this.z[i];
                // At depth 1, k = 0.2, the size is 1 and light is 0, which is black. At depth 0.2,
                // k = 1, so the star sits at its true offset, with size 3.4 and light 204.
                float k = 0.2f / depth;
                float size = 1f + 3f * (1f - depth);
                int light = (int)(255 * (1f - depth));
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(light, light, light)))
                {
                    this.g.FillEllipse(brush, this.w / 2 + this.x[i] * k, this.h / 2 + this.y[i] * k, size, size);
                }
            }
        }
    }
}
