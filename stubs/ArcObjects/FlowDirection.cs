// Stand-in for ArcObjects' class-breaks renderer at work (ESRI.ArcGIS.Carto; ArcGIS Desktop is not available
// here): the symbol of a feature's class, and Map.Draw's part for point layers drawn by such a renderer.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Carto
{
    public partial class ClassBreaksRendererClass
    {
        /// <summary>The symbol of the class holding the feature's value: class 0 from MinimumBreak up to break 0,
        /// class i above break i - 1 up to break i; null outside all classes (the feature is not drawn).</summary>
        public ISymbol get_SymbolByFeature(IFeature feature)
        {
            double value = Convert.ToDouble(feature.get_Value(feature.Fields.FindField(Field)));
            for (int i = 0; value >= MinimumBreak && i < BreakCount; i++)
                if (value <= breaks[i]) return symbols[i];
            return null;
        }
    }

    public partial class Map
    {
        /// <summary>Each point of the visible class-breaks layers as an arrow of its marker's size (points), turned
        /// by the marker's angle plus the rotation field (geographic: clockwise from north, else counter-clockwise
        /// from east); the map is drawn from (xMin, yMax) at scale pixels per map unit.</summary>
        private void DrawFeatures(Graphics g, Rectangle bounds, double xMin, double yMax, double scale)
        {
            foreach (FeatureLayerClass layer in Layers.OfType<FeatureLayerClass>().Where(l => l.Visible && l.Renderer is ClassBreaksRendererClass))
            {
                ClassBreaksRendererClass renderer = (ClassBreaksRendererClass)layer.Renderer;
                IFeatureCursor cursor = layer.FeatureClass.Search(null, false);
                IFeature feature;
                while ((feature = cursor.NextFeature()) != null)
                {
                    IMarkerSymbol symbol = renderer.get_SymbolByFeature(feature) as IMarkerSymbol;
                    IPoint point = feature.Shape as IPoint;
                    if (symbol == null || point == null) continue;
                    double rotation = renderer.RotationField == null ? 0 : Convert.ToDouble(feature.get_Value(feature.Fields.FindField(renderer.RotationField)));
                    if (renderer.RotationType == esriSymbolRotationType.esriRotateSymbolGeographic) rotation = 90 - rotation;
                    float half = (float)(symbol.Size * g.DpiY / 144);
                    GraphicsState state = g.Save();
                    g.TranslateTransform(bounds.X + (float)((point.X - xMin) * scale), bounds.Y + (float)((yMax - point.Y) * scale));
                    g.RotateTransform((float)-(rotation + symbol.Angle));
                    using (Pen pen = new Pen(Color.Blue, 2) { CustomEndCap = new AdjustableArrowCap(4, 4) })
                        g.DrawLine(pen, -half, 0, half, 0);
                    g.Restore(state);
                }
            }
        }
    }
}
