// Stand-in for ArcObjects' ESRI.ArcGIS.Carto (ArcGIS Desktop is not available here): only the
// types and members that the product calls. Maps and layers live in memory; raster layers read
// their rasters through GDAL; renderers keep what is set on them, compute the raster's
// statistics on Update and give each cell value its colour for drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Carto
{
    public enum esriRasterStretchTypesEnum
    {
        esriRasterStretch_NONE = 0, esriRasterStretch_DefaultFromSource = 1, esriRasterStretch_Custom = 2,
        esriRasterStretch_StandardDeviations = 3, esriRasterStretch_HistogramEqualize = 4,
        esriRasterStretch_MinimumMaximum = 5, esriRasterStretch_HistogramSpecification = 6
    }

    public enum esriSymbolRotationType { esriRotateSymbolGeographic = 1, esriRotateSymbolArithmetic = 2 }

    public partial interface ILayer
    {
        string Name { get; set; }
        bool Visible { get; set; }
    }

    public partial interface ICompositeLayer
    {
        int Count { get; }
        ILayer get_Layer(int index);
    }

    public partial interface IGroupLayer : ILayer
    {
        void Add(ILayer layer);
    }

    public partial interface IEnumLayer
    {
        ILayer Next();
        void Reset();
    }

    public partial interface ILayerEffects
    {
        short Transparency { get; set; }
    }

    public partial interface ILegendGroup
    {
        bool Visible { get; set; }
    }

    public partial interface ILegendInfo
    {
        ILegendGroup get_LegendGroup(int index);
    }

    public partial interface IActiveView
    {
        void Refresh();
    }

    public partial interface IElement
    {
        IGeometry Geometry { get; set; }
    }

    public partial interface IGraphicsContainer
    {
        void AddElement(IElement element, int zorder);
        void DeleteElement(IElement element);
    }

    /// <summary>A graphic element: a marker at a point.</summary>
    public partial class MarkerElementClass : IElement
    {
        public IGeometry Geometry { get; set; }
    }

    /// <summary>A layer's legend group: shown or folded in the table of contents.</summary>
    public partial class LegendGroup : ILegendGroup
    {
        public bool Visible { get; set; } = true;
    }

    /// <summary>Indexed access to a map's layers (<c>map.Layer[i]</c>).</summary>
    public class LayerIndexer
    {
        private readonly IList<ILayer> layers;
        internal LayerIndexer(IList<ILayer> layers) { this.layers = layers; }
        public ILayer this[int index] { get { return layers[index]; } }
    }

    public partial interface IMap
    {
        string Name { get; set; }
        int LayerCount { get; }
        ILayer get_Layer(int index);
        LayerIndexer Layer { get; }
        void AddLayer(ILayer layer);
        void DeleteLayer(ILayer layer);
        IEnumLayer get_Layers(UID uid, bool recursive);
        esriUnits MapUnits { get; set; }
        esriUnits DistanceUnits { get; set; }
        ILayer BasicGraphicsLayer { get; }
    }

    public partial interface IMaps
    {
        int Count { get; }
        IMap get_Item(int index);
        [System.Runtime.CompilerServices.IndexerName("ItemAt")]
        IMap this[int index] { get; }
    }

    /// <summary>A walk over layers, taken when it is asked for.</summary>
    public partial class EnumLayer : IEnumLayer
    {
        private readonly List<ILayer> layers;
        private int position;
        internal EnumLayer(IEnumerable<ILayer> layers) { this.layers = layers.ToList(); }
        public ILayer Next() { return position < layers.Count ? layers[position++] : null; }
        public void Reset() { position = 0; }
    }

    /// <summary>A map: its layers, top first, and its graphics.</summary>
    public partial class Map : IMap, IActiveView
    {
        public readonly List<ILayer> Layers = new List<ILayer>();
        private readonly GraphicsLayer graphics = new GraphicsLayer();
        public event Action Changed;

        public string Name { get; set; } = "Layers";
        public esriUnits MapUnits { get; set; } = esriUnits.esriMeters;
        public esriUnits DistanceUnits { get; set; } = esriUnits.esriMeters;
        public int LayerCount { get { return Layers.Count; } }
        public ILayer get_Layer(int index) { return Layers[index]; }
        public LayerIndexer Layer { get { return new LayerIndexer(Layers); } }
        public ILayer BasicGraphicsLayer { get { return graphics; } }

        /// <summary>A new layer goes to the top of the table of contents, as in ArcMap.</summary>
        public void AddLayer(ILayer layer) { Layers.Insert(0, layer); Refresh(); }

        public void DeleteLayer(ILayer layer)
        {
            if (!Layers.Remove(layer))
                foreach (GroupLayer group in Layers.OfType<GroupLayer>())
                    group.Layers.Remove(layer);
            Refresh();
        }

        /// <summary>The layers, those inside group layers too when recursive, of the type whose
        /// interface id the UID holds (all layers for none).</summary>
        public IEnumLayer get_Layers(UID uid, bool recursive)
        {
            string id = uid == null ? null : uid.Value as string;
            return new EnumLayer(Walk(Layers, recursive).Where(l => id == null || Implements(l, id)));
        }

        private static IEnumerable<ILayer> Walk(IEnumerable<ILayer> layers, bool recursive)
        {
            foreach (ILayer layer in layers)
            {
                yield return layer;
                GroupLayer group = layer as GroupLayer;
                if (recursive && group != null)
                    foreach (ILayer inner in Walk(group.Layers, true))
                        yield return inner;
            }
        }

        private static bool Implements(ILayer layer, string interfaceId)
        {
            return layer.GetType().GetInterfaces().Any(i => i.GUID.ToString("B").Equals(interfaceId, StringComparison.OrdinalIgnoreCase));
        }

        public void Refresh() { if (Changed != null) Changed(); }
    }

    /// <summary>The map's basic graphics layer, holding elements.</summary>
    public partial class GraphicsLayer : ILayer, IGraphicsContainer
    {
        internal readonly List<IElement> Elements = new List<IElement>();
        public string Name { get; set; } = "Graphics";
        public bool Visible { get; set; } = true;
        public void AddElement(IElement element, int zorder) { Elements.Add(element); }
        public void DeleteElement(IElement element) { Elements.Remove(element); }
    }

    /// <summary>The maps of a document.</summary>
    public partial class Maps : IMaps
    {
        internal readonly List<IMap> Items = new List<IMap>();
        public int Count { get { return Items.Count; } }
        public IMap get_Item(int index) { return Items[index]; }
        [System.Runtime.CompilerServices.IndexerName("ItemAt")]
        public IMap this[int index] { get { return Items[index]; } }
    }

    public partial class GroupLayer : IGroupLayer, ICompositeLayer, ILayerEffects
    {
        public readonly List<ILayer> Layers = new List<ILayer>();
        public string Name { get; set; } = "New Group Layer";
        public bool Visible { get; set; } = true;
        public short Transparency { get; set; }
        public int Count { get { return Layers.Count; } }
        public ILayer get_Layer(int index) { return Layers[index]; }
        public void Add(ILayer layer) { Layers.Add(layer); }
    }

    public partial class GroupLayerClass : GroupLayer { }

    public partial interface IRasterLayer : ILayer
    {
        IRaster Raster { get; }
        IRasterRenderer Renderer { get; set; }
        string FilePath { get; }
        int ColumnCount { get; }
        int RowCount { get; }
        void CreateFromFilePath(string path);
        void CreateFromDataset(IRasterDataset dataset);
        void CreateFromRaster(IRaster raster);
    }

    /// <summary>A raster layer: a raster read through GDAL, drawn by its renderer (a stretched
    /// colour ramp until another is set).</summary>
    public partial class RasterLayer : IRasterLayer, ILayerEffects, ILegendInfo
    {
        private IRasterRenderer renderer;
        private readonly LegendGroup legend = new LegendGroup();

        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public short Transparency { get; set; }
        public IRaster Raster { get; private set; }
        public string FilePath { get { return Dataset.Path; } }
        public int ColumnCount { get { return Dataset.Width; } }
        public int RowCount { get { return Dataset.Height; } }
        /// <summary>
        /// The index is ignored in this stub, so any index gives the one legend group, whereas
        /// ArcObjects picks among the layer's legend groups by index.
        /// </summary>
        public ILegendGroup get_LegendGroup(int index) { return legend; }

        public IRasterRenderer Renderer
        {
            get
            {
                if (renderer == null)
                {
                    renderer = new RasterStretchColorRampRenderer();
                    renderer.Raster = Raster;
                    renderer.Update();
                }
                return renderer;
            }
            set { renderer = value; }
        }

        public void CreateFromFilePath(string path) { CreateFromDataset(RasterDataset.Open(path)); }
        public void CreateFromDataset(IRasterDataset dataset) { CreateFromRaster(dataset.CreateDefaultRaster()); }

        public void CreateFromRaster(IRaster raster)
        {
            Raster = raster;
            Name = System.IO.Path.GetFileName(FilePath);
            renderer = null;
        }
    }

    public partial class RasterLayerClass : RasterLayer { }

    public partial interface IRasterRenderer
    {
        IRaster Raster { get; set; }
        void Update();
    }

    /// <summary>What the renderers share: the raster, its statistics from Update, the legend.</summary>
    public abstract partial class RasterRendererBase : IRasterRenderer, ILegendInfo
    {
        private readonly LegendGroup legend = new LegendGroup();
        public IRaster Raster { get; set; }
        internal double Minimum, Maximum;

        /// <summary>Computes the statistics of the raster's first band.</summary>
        public virtual void Update()
        {
            if (Raster == null) return;
            double[] stats = ((Raster)Raster).Dataset.Statistics(1);
            Minimum = stats[0];
            Maximum = stats[1];
        }

        public ILegendGroup get_LegendGroup(int index) { return legend; }

        /// <summary>The colour a cell value is drawn with; null where nothing is drawn.</summary>
        internal abstract Color? ColorOf(double value);
    }

    public partial interface IRasterStretch2
    {
        esriRasterStretchTypesEnum StretchType { get; set; }
        bool Invert { get; set; }
    }

    public partial interface IRasterStretchMinMax
    {
        bool UseCustomStretchMinMax { get; set; }
        double CustomStretchMin { get; set; }
        double CustomStretchMax { get; set; }
        double StretchMin { get; }
        double StretchMax { get; }
    }

    public partial interface IRasterStretchColorRampRenderer
    {
        int BandIndex { get; set; }
        IColorRamp ColorRamp { get; set; }
        string ColorScheme { get; set; }
        string LabelHigh { get; set; }
        string LabelLow { get; set; }
    }

    /// <summary>Stretches the values from the minimum to the maximum (or the custom range) over a colour ramp.</summary>
    public partial class RasterStretchColorRampRenderer : RasterRendererBase, IRasterStretchColorRampRenderer, IRasterStretch2, IRasterStretchMinMax
    {
        private IColorRamp ramp;
        /// <summary>
        /// BandIndex is only stored in this stub: Update and the drawing always read the first
        /// band, whereas in ArcObjects the band index chooses which band of the raster the colour
        /// ramp stretches.
        /// </summary>
        public int BandIndex { get; set; }
        public string ColorScheme { get; set; }
        public string LabelHigh { get; set; }
        public string LabelLow { get; set; }
        /// <summary>
        /// StretchType is only stored in this stub: ColorOf always stretches linearly from
        /// StretchMin to StretchMax, so standard-deviation and histogram stretches draw like a
        /// minimum-maximum one, unlike ArcObjects, where the stretch type changes how values map
        /// onto the ramp.
        /// </summary>
        public esriRasterStretchTypesEnum StretchType { get; set; } = esriRasterStretchTypesEnum.esriRasterStretch_MinimumMaximum;
        public bool Invert { get; set; }
        public bool UseCustomStretchMinMax { get; set; }
        public double CustomStretchMin { get; set; }
        public double CustomStretchMax { get; set; }
        public double StretchMin { get { return UseCustomStretchMinMax ? CustomStretchMin : Minimum; } }
        public double StretchMax { get { return UseCustomStretchMinMax ? CustomStretchMax : Maximum; } }

        public IColorRamp ColorRamp
        {
            get { return ramp ?? (ramp = AlgorithmicColorRamp.BlackToWhite()); }
            set { ramp = value; if (value != null) ColorScheme = value.Name; }
        }

        public override void Update()
        {
            base.Update();
            if (LabelHigh == null) LabelHigh = "High : " + Maximum;
            if (LabelLow == null) LabelLow = "Low : " + Minimum;
        }

        internal override Color? ColorOf(double value)
        {
            double range = StretchMax - StretchMin;
            double share = range > 0 ? (value - StretchMin) / range : 0;
            share = Math.Max(0, Math.Min(1, share));
            if (Invert) share = 1 - share;
            return ((AlgorithmicColorRamp)ColorRamp).ColorAt(share);
        }
    }

    public partial class RasterStretchColorRampRendererClass : RasterStretchColorRampRenderer { }

    public partial interface IRasterClassifyColorRampRenderer
    {
        int ClassCount { get; set; }
        string ClassField { get; set; }
        double get_Break(int index);
        void set_Break(int index, double value);
        string get_Label(int index);
        void set_Label(int index, string label);
        ISymbol get_Symbol(int index);
        void set_Symbol(int index, ISymbol symbol);
    }

    public partial interface IRasterClassifyUIProperties
    {
        UID ClassificationMethod { get; set; }
    }

    /// <summary>Classes between breaks, each drawn with its symbol's colour. Update fills classes
    /// not yet given as equal intervals of the raster's range.</summary>
    public partial class RasterClassifyColorRampRenderer : RasterRendererBase, IRasterClassifyColorRampRenderer, IRasterClassifyUIProperties
    {
        private readonly SortedDictionary<int, double> breaks = new SortedDictionary<int, double>();
        private readonly Dictionary<int, string> labels = new Dictionary<int, string>();
        private readonly Dictionary<int, ISymbol> symbols = new Dictionary<int, ISymbol>();

        public int ClassCount { get; set; }
        public string ClassField { get; set; }
        /// <summary>
        /// ClassificationMethod is only stored in this stub: Update fills each missing break as an
        /// equal interval whatever method is set, and it keeps breaks already set, whereas in
        /// ArcObjects the classification method chooses the breaks.
        /// </summary>
        public UID ClassificationMethod { get; set; }

        public double get_Break(int index) { double b; return breaks.TryGetValue(index, out b) ? b : 0; }
        public void set_Break(int index, double value) { breaks[index] = value; }
        public string get_Label(int index) { string l; return labels.TryGetValue(index, out l) ? l : ""; }
        public void set_Label(int index, string label) { labels[index] = label; }
        public ISymbol get_Symbol(int index) { ISymbol s; return symbols.TryGetValue(index, out s) ? s : null; }

        /// <summary>The renderer keeps its own copy of the symbol.</summary>
        public void set_Symbol(int index, ISymbol symbol) { symbols[index] = symbol == null ? null : ((SimpleFillSymbol)symbol).Copy(); }

        public override void Update()
        {
            base.Update();
            for (int i = 0; i <= ClassCount; i++)
                if (!breaks.ContainsKey(i))
                    breaks[i] = Minimum + (Maximum - Minimum) * i / Math.Max(1, ClassCount);
        }

        internal override Color? ColorOf(double value)
        {
            for (int i = 0; i < ClassCount; i++)
            {
                if (value <= get_Break(i + 1) || i == ClassCount - 1)
                {
                    SimpleFillSymbol symbol = get_Symbol(i) as SimpleFillSymbol;
                    return symbol == null || symbol.Color == null ? (Color?)null : ((RgbColor)symbol.Color).ToColor();
                }
            }
            return null;
        }
    }

    public partial class RasterClassifyColorRampRendererClass : RasterClassifyColorRampRenderer { }
}
