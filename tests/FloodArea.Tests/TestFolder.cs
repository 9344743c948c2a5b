using System;
using System.IO;
using OSGeo.GDAL;

namespace FloodArea.Tests
{
    /// <summary>
    /// A temporary folder of its own for each test, removed afterwards, and the small GeoTIFFs
    /// the tests write into it.
    /// </summary>
    public abstract class TestFolder : IDisposable
    {
        protected readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fa-test-" + Guid.NewGuid().ToString("N"))).FullName;

        public virtual void Dispose() { Directory.Delete(dir, true); }

        /// <summary>A one-band GeoTIFF of cols x rows square cells with its top-left corner at
        /// (x0, y0); the values run row by row from the top.</summary>
        protected static string WriteGrid(string path, DataType type, double cell, double x0, double y0, int cols, int rows, double[] values, double? noData = null)
        {
            Gdal.AllRegister();
            using (Dataset grid = Gdal.GetDriverByName("GTiff").Create(path, cols, rows, 1, type, null))
            {
                grid.SetGeoTransform(new[] { x0, cell, 0, y0, 0, -cell });
                if (noData.HasValue) grid.GetRasterBand(1).SetNoDataValue(noData.Value);
                grid.GetRasterBand(1).WriteRaster(0, 0, cols, rows, values, cols, rows, 0, 0);
            }
            return path;
        }
    }
}
