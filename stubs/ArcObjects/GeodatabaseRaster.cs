// Stand-in for ArcObjects' raster access (ESRI.ArcGIS.Geodatabase and DataSourcesRaster; ArcGIS
// Desktop is not available here): only the types and members that the product calls. Raster
// datasets are read through GDAL (Raster.cs): bands and their statistics, pixel blocks walked by
// a cursor, the workspace (folder) they lie in, and their metadata kept in "<raster>.xml".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using OSGeo.GDAL;

namespace ESRI.ArcGIS.Geodatabase
{
    public enum rstPixelType
    {
        PT_U1 = 0, PT_U2 = 1, PT_U4 = 2, PT_UCHAR = 3, PT_CHAR = 4, PT_USHORT = 5, PT_SHORT = 6,
        PT_ULONG = 7, PT_LONG = 8, PT_FLOAT = 9, PT_DOUBLE = 10, PT_COMPLEX = 11, PT_DCOMPLEX = 12, PT_UNKNOWN = 13
    }

    public enum esriDatasetType { esriDTRasterDataset = 12 }

    public partial interface IRaster
    {
        IRasterCursor CreateCursor();
    }

    public partial interface IRasterDataset
    {
        string Format { get; }
    }

    public partial interface IRasterDataset2 : IRasterDataset { }
    public partial interface IRasterDataset3 : IRasterDataset2 { }

    public partial interface IRasterStatistics
    {
        double Minimum { get; }
        double Maximum { get; }
        double Mean { get; }
        double StandardDeviation { get; }
    }

    public partial interface IRasterBand
    {
        /// <summary>
        /// Only the statistics are computed here; the histogram that ArcObjects also computes with
        /// them is not built, and reading it is not possible in this stub.
        /// </summary>
        void ComputeStatsAndHist();
        IRasterStatistics Statistics { get; }
        IRasterDataset RasterDataset { get; }
    }

    public partial interface IRasterBandCollection
    {
        int Count { get; }
        IRasterBand Item(int index);
    }

    public partial interface IPixelBlock
    {
        int Width { get; }
        int Height { get; }
    }

    public partial interface IPixelBlock3 : IPixelBlock
    {
        int Planes { get; }
        System.Array get_PixelDataByRef(int plane);
        rstPixelType get_PixelType(int plane);
        object GetNoDataMaskVal(int plane, int x, int y);
    }

    public partial interface IRasterCursor
    {
        IPixelBlock PixelBlock { get; }
        IPnt TopLeft { get; }
        bool Next();
    }

    public partial interface IDataset
    {
        string Name { get; }
        IWorkspace Workspace { get; }
        bool CanDelete();
        void Delete();
    }

    public partial interface IGeoDataset
    {
        ISpatialReference SpatialReference { get; }
        IEnvelope Extent { get; }
    }

    public partial interface IWorkspace
    {
        string PathName { get; }
        IEnumDataset get_Datasets(esriDatasetType datasetType);
    }

    public partial interface IWorkspaceFactory
    {
        bool IsWorkspace(string fileName);
    }

    public partial interface IWorkspaceFactory2 : IWorkspaceFactory { }

    public partial interface IEnumDataset
    {
        IDataset Next();
        void Reset();
    }

    public partial interface IMetadata
    {
        IPropertySet Metadata { get; set; }
    }

    public partial class RasterStatistics : IRasterStatistics
    {
        public double Minimum { get; internal set; }
        public double Maximum { get; internal set; }
        public double Mean { get; internal set; }
        public double StandardDeviation { get; internal set; }
    }

    /// <summary>A band of a raster dataset (counted from 0).</summary>
    public partial class RasterBand : IRasterBand
    {
        private readonly RasterDataset dataset;
        private readonly int band;
        private RasterStatistics statistics;
        internal RasterBand(RasterDataset dataset, int band) { this.dataset = dataset; this.band = band; }

        public void ComputeStatsAndHist()
        {
            double[] s = dataset.Statistics(band + 1);
            statistics = new RasterStatistics { Minimum = s[0], Maximum = s[1], Mean = s[2], StandardDeviation = s[3] };
        }

        public IRasterDataset RasterDataset { get { return dataset; } }

        /// <summary>Null until computed, as in ArcObjects.</summary>
        public IRasterStatistics Statistics { get { return statistics; } }
    }

    /// <summary>A block of cells of every band, as arrays [column, row] of the band's pixel type
    /// (NoData cells keep the stored value), with the NoData mask (1 valid, 0 NoData).</summary>
    public partial class PixelBlock : IPixelBlock3
    {
        private readonly System.Array[] planes;
        private readonly rstPixelType[] types;
        private readonly byte[][,] masks;

        internal PixelBlock(RasterDataset dataset, int row, int width, int height)
        {
            Width = width;
            Height = height;
            planes = new System.Array[dataset.BandCount];
            types = new rstPixelType[dataset.BandCount];
            masks = new byte[dataset.BandCount][,];
            for (int b = 0; b < dataset.BandCount; b++)
            {
                double[] values = dataset.Read(b + 1, 0, row, width, height);
                double? noData = dataset.NoData(b + 1);
                types[b] = dataset.PixelType(b + 1);
                planes[b] = System.Array.CreateInstance(ElementType(types[b]), width, height);
                masks[b] = new byte[width, height];
                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x++)
                    {
                        double v = values[y * width + x];
                        bool valid = !double.IsNaN(v) && v != noData;
                        masks[b][x, y] = (byte)(valid ? 1 : 0);
                        planes[b].SetValue(Convert.ChangeType(v, ElementType(types[b])), x, y);
                    }
            }
        }

        private static Type ElementType(rstPixelType type)
        {
            switch (type)
            {
                case rstPixelType.PT_UCHAR: return typeof(byte);
                case rstPixelType.PT_USHORT: return typeof(ushort);
                case rstPixelType.PT_SHORT: return typeof(short);
                case rstPixelType.PT_ULONG: return typeof(uint);
                case rstPixelType.PT_LONG: return typeof(int);
                case rstPixelType.PT_FLOAT: return typeof(float);
                default: return typeof(double);
            }
        }

        public int Width { get; private set; }
        public int Height { get; private set; }
        public int Planes { get { return planes.Length; } }
        public System.Array get_PixelDataByRef(int plane) { return planes[plane]; }
        public rstPixelType get_PixelType(int plane) { return types[plane]; }
        public object GetNoDataMaskVal(int plane, int x, int y) { return masks[plane][x, y]; }
    }

    /// <summary>Walks a raster in blocks of whole rows, from the top.</summary>
    public partial class RasterCursor : IRasterCursor
    {
        private const int BlockRows = 128;
        private readonly RasterDataset dataset;
        private int row;
        internal RasterCursor(RasterDataset dataset) { this.dataset = dataset; }

        public IPixelBlock PixelBlock { get { return new PixelBlock(dataset, row, dataset.Width, Math.Min(BlockRows, dataset.Height - row)); } }
        public IPnt TopLeft { get { return new DblPntClass { X = 0, Y = row }; } }

        public bool Next()
        {
            if (row + BlockRows >= dataset.Height) return false;
            row += BlockRows;
            return true;
        }
    }

    /// <summary>Metadata of a dataset: elements of "&lt;raster&gt;.xml" by path below its root "metadata".</summary>
    public partial class XmlPropertySet : IPropertySet
    {
        internal readonly XmlDocument Document = new XmlDocument();

        internal XmlPropertySet(string file)
        {
            if (File.Exists(file)) Document.Load(file);
            else Document.AppendChild(Document.CreateElement("metadata"));
        }

        public void SetProperty(string name, object value)
        {
            XmlNode node = Document.DocumentElement;
            foreach (string part in name.Split('/'))
                node = node.SelectSingleNode(part) ?? node.AppendChild(Document.CreateElement(part));
            node.InnerText = Convert.ToString(value);
        }

        /// <summary>The texts of all elements at the path.</summary>
        public object GetProperty(string name)
        {
            return Document.DocumentElement.SelectNodes(name).Cast<XmlNode>().Select(n => (object)n.InnerText).ToArray();
        }
    }
}

namespace ESRI.ArcGIS.DataSourcesRaster
{
    public partial interface IRasterWorkspace
    {
        IRasterDataset OpenRasterDataset(string name);
    }

    public partial interface IRasterAnalysisProps
    {
        double PixelWidth { get; }
        double PixelHeight { get; }
        IRasterDataset RasterDataset { get; }
    }

    public partial interface IRasterProps
    {
        IEnvelope Extent { get; }
    }

    /// <summary>Raster workspaces are folders.</summary>
    public partial class RasterWorkspaceFactoryClass : IWorkspaceFactory2
    {
        public bool IsWorkspace(string fileName) { return Directory.Exists(fileName); }

        public IWorkspace OpenFromFile(string fileName, int hWnd)
        {
            if (!IsWorkspace(fileName)) throw new COMException("Not a raster workspace: " + fileName);
            return new RasterWorkspace(fileName);
        }
    }

    /// <summary>A folder of raster files (and of ESRI grids, folders holding hdr.adf).</summary>
    public partial class RasterWorkspace : IWorkspace, IRasterWorkspace
    {
        private static readonly string[] Extensions = { ".tif", ".tiff", ".img", ".asc", ".bil", ".flt" };
        internal RasterWorkspace(string folder) { PathName = folder; }

        public string PathName { get; private set; }
        public IRasterDataset OpenRasterDataset(string name) { return RasterDataset.Open(Path.Combine(PathName, name)); }

        public IEnumDataset get_Datasets(esriDatasetType datasetType)
        {
            // Only files with these extensions and grid folders are listed, sorted by path, so
            // formats that ArcObjects also lists in a folder, such as JPEG or PNG, are left out
            // here.
            var files = Directory.GetFiles(PathName).Where(f => Extensions.Contains(Path.GetExtension(f).ToLowerInvariant()));
            var grids = Directory.GetDirectories(PathName).Where(d => File.Exists(Path.Combine(d, "hdr.adf")));
            return new EnumDataset(files.Concat(grids).OrderBy(p => p).Select(p => (IDataset)RasterDataset.Open(p)).ToList());
        }
    }

    public partial class EnumDataset : IEnumDataset
    {
        private readonly List<IDataset> datasets;
        private int position;
        internal EnumDataset(List<IDataset> datasets) { this.datasets = datasets; }
        public IDataset Next() { return position < datasets.Count ? datasets[position++] : null; }
        public void Reset() { position = 0; }
    }

    public partial class RasterDataset : IRasterDataset3, IDataset, IGeoDataset, IRasterBandCollection, IMetadata
    {
        private double[][] statistics;

        /// <summary>GDAL's driver name, ArcObjects' for GeoTIFF ("TIFF").</summary>
        public string Format
        {
            get
            {
                // Formats other than GeoTIFF report GDAL's driver names, such as "AIG" for a grid
                // or "HFA" for an .img file, where ArcObjects gives its own names, such as "GRID".
                string driver = Gdal.GetDriver().ShortName;
                return driver == "GTiff" ? "TIFF" : driver;
            }
        }

        internal rstPixelType PixelType(int band)
        {
            switch (Gdal.GetRasterBand(band).DataType)
            {
                case DataType.GDT_Byte: return rstPixelType.PT_UCHAR;
                case DataType.GDT_UInt16: return rstPixelType.PT_USHORT;
                case DataType.GDT_Int16: return rstPixelType.PT_SHORT;
                case DataType.GDT_UInt32: return rstPixelType.PT_ULONG;
                case DataType.GDT_Int32: return rstPixelType.PT_LONG;
                case DataType.GDT_Float32: return rstPixelType.PT_FLOAT;
                default: return rstPixelType.PT_DOUBLE;
            }
        }

        /// <summary>Minimum, maximum, mean and standard deviation of a band's valid cells (all 0 without any).</summary>
        internal double[] Statistics(int band)
        {
            if (statistics == null) statistics = new double[BandCount][];
            if (statistics[band - 1] == null)
            {
                double? noData = NoData(band);
                double[] values = Read(band, 0, 0, Width, Height).Where(v => !double.IsNaN(v) && v != noData).ToArray();
                double mean = values.Length == 0 ? 0 : values.Average();
                statistics[band - 1] = values.Length == 0 ? new double[4] : new[]
                {
                    values.Min(), values.Max(), mean, Math.Sqrt(values.Sum(v => (v - mean) * (v - mean)) / values.Length)
                };
            }
            return statistics[band - 1];
        }

        public string Name { get { return System.IO.Path.GetFileName(Path); } }
        public IWorkspace Workspace { get { return new RasterWorkspace(System.IO.Path.GetDirectoryName(Path)); } }
        public bool CanDelete() { return true; }

        /// <summary>Deletes the raster with its side files (world file, statistics, metadata) or the grid folder.</summary>
        public void Delete()
        {
            Gdal.Dispose();
            if (Directory.Exists(Path)) { Directory.Delete(Path, true); return; }
            // For dem.tif this removes dem.tif, dem.tfw, dem.tif.xml and dem.tif.aux.xml, but not
            // dem.img, and no other side file such as the dem.hdr of a BIL. ArcObjects deletes all
            // files of the dataset.
            foreach (string file in Directory.GetFiles(System.IO.Path.GetDirectoryName(Path), System.IO.Path.GetFileNameWithoutExtension(Path) + ".*"))
            {
                string rest = System.IO.Path.GetFileName(file).Substring(System.IO.Path.GetFileNameWithoutExtension(Path).Length);
                if (rest == System.IO.Path.GetExtension(Path) || rest.StartsWith(System.IO.Path.GetExtension(Path) + ".") || rest == ".tfw")
                    File.Delete(file);
            }
        }

        public ISpatialReference SpatialReference { get { return SpatialReferenceFactory.FromWkt(Projection); } }

        public IEnvelope Extent
        {
            get
            {
                double x0 = GeoTransform[0], y0 = GeoTransform[3];
                // Only the pixel sizes of the geotransform are used, not its rotation terms at
                // indices 2 and 4. A rotated raster therefore gets the envelope of an unrotated
                // one, while the extent in ArcObjects bounds the rotated raster.
                double x1 = x0 + Width * GeoTransform[1], y1 = y0 + Height * GeoTransform[5];
                return new EnvelopeClass { XMin = Math.Min(x0, x1), XMax = Math.Max(x0, x1), YMin = Math.Min(y0, y1), YMax = Math.Max(y0, y1) };
            }
        }

        public int Count { get { return BandCount; } }
        public IRasterBand Item(int index) { return new RasterBand(this, index); }

        public IPropertySet Metadata
        {
            get { return new XmlPropertySet(Path + ".xml"); }
            set { ((XmlPropertySet)value).Document.Save(Path + ".xml"); }
        }
    }

    public partial class Raster : IRasterAnalysisProps, IRasterBandCollection
    {
        public IRasterCursor CreateCursor() { return new RasterCursor(Dataset); }
        public IEnvelope Extent { get { return Dataset.Extent; } }
        public double PixelWidth { get { return Dataset.GeoTransform[1]; } }
        public double PixelHeight { get { return Math.Abs(Dataset.GeoTransform[5]); } }
        public IRasterDataset RasterDataset { get { return Dataset; } }
        public int Count { get { return Dataset.BandCount; } }
        public IRasterBand Item(int index) { return Dataset.Item(index); }
    }
}

namespace ESRI.ArcGIS.Carto
{
    public partial class RasterLayer : IDataset
    {
        private RasterDataset Dataset { get { return ((Raster)Raster).Dataset; } }
        public IWorkspace Workspace { get { return Dataset.Workspace; } }
        public bool CanDelete() { return false; }
        public void Delete() { throw new COMException("A layer cannot be deleted."); }
    }
}
