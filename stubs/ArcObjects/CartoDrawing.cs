// Stand-in for ArcObjects' map drawing (ESRI.ArcGIS.Carto; ArcGIS Desktop is not available
// here): a plain renderer that draws the visible raster layers of a map, bottom first, each cell
// in its renderer's colour, over the extent of all of them, and the map's text elements.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Carto
{
    public partial class Map
    {
        /// <summary>The raster layers drawn, top first: visible ones, inside visible group layers too.</summary>
        private IEnumerable<RasterLayer> VisibleRasters(IEnumerable<ILayer> layers)
        {
            foreach (ILayer layer in layers.Where(l => l.Visible))
            {
                if (layer is RasterLayer) yield return (RasterLayer)layer;
                if (layer is GroupLayer)
                    foreach (RasterLayer inner in VisibleRasters(((GroupLayer)layer).Layers)) yield return inner;
            }
        }

        /// <summary>Draws the map into the bounds, keeping the map's aspect ratio, and its text
        /// elements in 10 point Arial at the resolution.</summary>
        public void Draw(Graphics g, Rectangle bounds, int dpi = 96)
        {
            List<RasterLayer> rasters = VisibleRasters(Layers).ToList();
            if (rasters.Count == 0) return;
            IEnvelope[] extents = rasters.Select(r => ((Raster)r.Raster).Dataset.Extent).ToArray();
            IEnvelope full = Extent;
            double xMin = full.XMin, xMax = full.XMax, yMin = full.YMin, yMax = full.YMax;
            double scale = Math.Min(bounds.Width / (xMax - xMin), bounds.Height / (yMax - yMin));
            for (int i = rasters.Count - 1; i >= 0; i--)
            {
                RasterLayer layer = rasters[i];
                RasterDataset dataset = ((Raster)layer.Raster).Dataset;
                RasterRendererBase renderer = layer.Renderer as RasterRendererBase;
                if (renderer == null) continue;
                using (Bitmap image = Image(dataset, renderer, 255 - layer.Transparency * 255 / 100))
                {
                    IEnvelope e = extents[i];
                    RectangleF target = new RectangleF(
                        bounds.X + (float)((e.XMin - xMin) * scale), bounds.Y + (float)((yMax - e.YMax) * scale),
                        (float)((e.XMax - e.XMin) * scale), (float)((e.YMax - e.YMin) * scale));
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                    g.DrawImage(image, target);
                }
            }
            DrawFeatures(g, bounds, xMin, yMax, scale);
            using (Font font = new Font("Arial", 10f * dpi / 72, GraphicsUnit.Pixel))
                foreach (TextElementClass text in graphics.Elements.OfType<TextElementClass>())
                    g.DrawString(text.Text, font, Brushes.Black, bounds.X + (float)((((IPoint)text.Geometry).X - xMin) * scale),
                        bounds.Y + (float)((yMax - ((IPoint)text.Geometry).Y) * scale));
        }

        private static Bitmap Image(RasterDataset dataset, RasterRendererBase renderer, int alpha)
        {
            Bitmap image = new Bitmap(dataset.Width, dataset.Height);
            double[] values = dataset.Read(1, 0, 0, dataset.Width, dataset.Height);
            double? noData = dataset.NoData(1);
            for (int y = 0; y < dataset.Height; y++)
                for (int x = 0; x < dataset.Width; x++)
                {
                    double v = values[y * dataset.Width + x];
                    Color? c = double.IsNaN(v) || v == noData ? null : renderer.ColorOf(v);
                    image.SetPixel(x, y, c.HasValue ? Color.FromArgb(alpha, c.Value) : Color.Transparent);
                }
            return image;
        }
    }
}
