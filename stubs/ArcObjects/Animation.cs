// Stand-in for ArcObjects' export of the active view and its text elements (ESRI.ArcGIS.Carto,
// Display, Geometry; ArcGIS Desktop is not available here): only the types and members that the
// product calls. The view shows the extent of the visible raster layers in a frame 800 pixels
// wide; Output draws the map (CartoDrawing.cs) to an export's device.
using System.Drawing;
using System.Linq;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Display
{
    public struct tagRECT
    {
        public int left, top, right, bottom;
    }
}

namespace ESRI.ArcGIS.Geometry
{
    public partial interface IEnvelope
    {
        void PutCoords(double xMin, double yMin, double xMax, double yMax);
    }

    public partial class EnvelopeClass
    {
        public void PutCoords(double xMin, double yMin, double xMax, double yMax) { XMin = xMin; YMin = yMin; XMax = xMax; YMax = yMax; }
    }
}

namespace ESRI.ArcGIS.Carto
{
    public partial interface ITextElement
    {
        string Text { get; set; }
    }

    /// <summary>A graphic element: a text drawn from its point to the right and down.</summary>
    public partial class TextElementClass : IElement, ITextElement
    {
        public IGeometry Geometry { get; set; }
        public string Text { get; set; }
    }

    public partial interface IActiveView
    {
        IEnvelope Extent { get; }
        tagRECT ExportFrame { get; }
        void Output(int hDC, int Dpi, ref tagRECT pixelBounds, IEnvelope VisibleBounds, ITrackCancel TrackCancel);
    }

    public partial class Map
    {
        /// <summary>The extent of the visible raster layers.</summary>
        public IEnvelope Extent
        {
            get
            {
                IEnvelope[] extents = VisibleRasters(Layers).Select(r => ((Raster)r.Raster).Dataset.Extent).ToArray();
                IEnvelope extent = new EnvelopeClass();
                extent.PutCoords(extents.Min(e => e.XMin), extents.Min(e => e.YMin), extents.Max(e => e.XMax), extents.Max(e => e.YMax));
                return extent;
            }
        }

        public tagRECT ExportFrame
        {
            get { IEnvelope e = Extent; return new tagRECT { right = 800, bottom = (int)(800 * (e.YMax - e.YMin) / (e.XMax - e.XMin)) }; }
        }

        /// <summary>Draws the map into the pixel bounds of an export's device at its resolution.</summary>
        public void Output(int hDC, int Dpi, ref tagRECT pixelBounds, IEnvelope VisibleBounds, ITrackCancel TrackCancel)
        {
            Draw(ESRI.ArcGIS.Output.ExportJPEGClass.Devices[hDC], Rectangle.FromLTRB(pixelBounds.left, pixelBounds.top, pixelBounds.right, pixelBounds.bottom), Dpi);
        }
    }
}
