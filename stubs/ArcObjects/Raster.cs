// Stand-in for ArcObjects' raster datasets and rasters (ESRI.ArcGIS.Geodatabase / DataSourcesRaster; ArcGIS Desktop
// is not available here): only the types and members that the product calls, read through GDAL.
using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using OSGeo.GDAL;

namespace ESRI.ArcGIS.Geodatabase
{
    public partial interface IRasterDataset
    {
        string CompleteName { get; }
        IRaster CreateDefaultRaster();
    }

    public partial interface IRaster { }
}

namespace ESRI.ArcGIS.DataSourcesRaster
{
    public partial interface IRaster2
    {
        object GetPixelValue(int iBand, int iColumn, int iRow);
        int ToPixelColumn(double x);
        int ToPixelRow(double y);
    }

    public partial interface IRasterProps
    {
        int Width { get; }
        int Height { get; }
        IPnt MeanCellSize();
    }

    /// <summary>A raster dataset read through GDAL: <c>RasterDataset.Open(path)</c>, then its path, size,
    /// geotransform, projection (WKT), NoData and band values (bands count from 1, as in GDAL).</summary>
    public partial class RasterDataset : IRasterDataset
    {
        internal readonly string Path;
        internal readonly Dataset Gdal;
        internal readonly double[] GeoTransform = new double[6];

        static RasterDataset() { OSGeo.GDAL.Gdal.AllRegister(); }

        private RasterDataset(string path, Dataset dataset)
        {
            Path = path;
            Gdal = dataset;
            dataset.GetGeoTransform(GeoTransform);
        }

        /// <summary>Opens a raster file read-only; a file GDAL cannot open throws a COMException, as ArcObjects does.</summary>
        internal static RasterDataset Open(string path)
        {
            Dataset dataset = System.IO.File.Exists(path) || System.IO.Directory.Exists(path) ? OSGeo.GDAL.Gdal.Open(path.Replace('\\', '/'), Access.GA_ReadOnly) : null;
            if (dataset == null) throw new COMException("Failed to open raster dataset " + path);
            return new RasterDataset(path, dataset);
        }

        internal int Width { get { return Gdal.RasterXSize; } }
        internal int Height { get { return Gdal.RasterYSize; } }
        internal int BandCount { get { return Gdal.RasterCount; } }
        internal string Projection { get { return Gdal.GetProjectionRef(); } }

        /// <summary>The band's NoData value, null when it has none.</summary>
        internal double? NoData(int band)
        {
            double value;
            int has;
            Gdal.GetRasterBand(band).GetNoDataValue(out value, out has);
            return has != 0 ? value : (double?)null;
        }

        /// <summary>A block of a band's values, row by row from the top.</summary>
        internal double[] Read(int band, int column, int row, int width, int height)
        {
            double[] values = new double[width * height];
            Gdal.GetRasterBand(band).ReadRaster(column, row, width, height, values, width, height, 0, 0);
            return values;
        }

        public string CompleteName { get { return Path; } }
        public IRaster CreateDefaultRaster() { return new Raster(this); }
    }

    /// <summary>The raster of a dataset (<c>dataset.CreateDefaultRaster()</c>): cell values by pixel.</summary>
    public partial class Raster : IRaster, IRaster2, IRasterProps
    {
        internal readonly RasterDataset Dataset;

        internal Raster(RasterDataset dataset) { Dataset = dataset; }

        /// <summary>The value of a cell (band counts from 0), null for NoData.</summary>
        public object GetPixelValue(int iBand, int iColumn, int iRow)
        {
            double value = Dataset.Read(iBand + 1, iColumn, iRow, 1, 1)[0];
            return double.IsNaN(value) || value == Dataset.NoData(iBand + 1) ? null : (object)value;
        }

        public int ToPixelColumn(double x) { return (int)Math.Floor((x - Dataset.GeoTransform[0]) / Dataset.GeoTransform[1]); }
        public int ToPixelRow(double y) { return (int)Math.Floor((y - Dataset.GeoTransform[3]) / Dataset.GeoTransform[5]); }
        public int Width { get { return Dataset.Width; } }
        public int Height { get { return Dataset.Height; } }
        public IPnt MeanCellSize() { return new DblPntClass { X = Dataset.GeoTransform[1], Y = -Dataset.GeoTransform[5] }; }
    }
}
