// Stand-in for GDAL's C# bindings (OSGeo.*), not served by any registry here: only the members that
// the product and the other stand-ins call, handing on to Debian's libgdal.
using System;
using System.Runtime.InteropServices;

namespace OSGeo.GDAL
{
    /// <summary>A libgdal handle. An owned one is freed once, by Dispose or by the collector; one
    /// owned by its parent (band, layer, geometry part...) keeps that parent alive and is never freed here.</summary>
    public abstract class GdalHandle : IDisposable
    {
        internal IntPtr Ptr;
        readonly bool own;
        readonly object parent;

        internal GdalHandle(IntPtr ptr, bool own, object parent) { Ptr = ptr; this.own = own; this.parent = parent; }

        internal abstract void Free(IntPtr ptr);

        public void Dispose()
        {
            if (own && Ptr != IntPtr.Zero) Free(Ptr);
            Ptr = IntPtr.Zero;
            GC.SuppressFinalize(this);
        }

        ~GdalHandle() { Dispose(); }

        internal static string Str(IntPtr p) { return p == IntPtr.Zero ? null : Marshal.PtrToStringAnsi(p); }

        /// <summary>A NULL-terminated char** list (null stays NULL).</summary>
        internal static string[] List(string[] items)
        {
            if (items == null) return null;
            var l = new string[items.Length + 1];
            items.CopyTo(l, 0);
            return l;
        }

        /// <summary>The real bindings throw ApplicationException with GDAL's last error message.</summary>
        internal static IntPtr Check(IntPtr p)
        {
            if (p == IntPtr.Zero) throw new ApplicationException(Str(CPLGetLastErrorMsg()));
            return p;
        }

        internal static void Check(int err)
        {
            if (err != 0) throw new ApplicationException(Str(CPLGetLastErrorMsg()));
        }

        [DllImport("gdal")] static extern IntPtr CPLGetLastErrorMsg();
    }

    public enum Access { GA_ReadOnly = 0, GA_Update = 1 }

    public enum DataType
    {
        /// <summary>
        /// The numbers match GDAL's own type codes, but this stub defines only these seven; GDAL
        /// also has GDT_Unknown (0) and the complex types from GDT_CInt16 (8) on, which are not
        /// defined here.
        /// </summary>
        GDT_Byte = 1, GDT_UInt16 = 2, GDT_Int16 = 3, GDT_UInt32 = 4, GDT_Int32 = 5, GDT_Float32 = 6, GDT_Float64 = 7
    }

    public static class Gdal
    {
        public static void AllRegister() { GDALAllRegister(); }

        public static Dataset Open(string path, Access access)
        {
            return new Dataset(GdalHandle.Check(GDALOpen(path, access)));
        }

        public static Driver GetDriverByName(string name)
        {
            IntPtr p = GDALGetDriverByName(name);
            return p == IntPtr.Zero ? null : new Driver(p);
        }

        [DllImport("gdal")] static extern void GDALAllRegister();
        [DllImport("gdal")] static extern IntPtr GDALOpen(string path, Access access);
        [DllImport("gdal")] static extern IntPtr GDALGetDriverByName(string name);
    }

    /// <summary>The GDAL.Native package's set-up helper; the libraries are in place here, so it only registers the drivers.</summary>
    public static class GdalConfiguration
    {
        public static void ConfigureGdal() { Gdal.AllRegister(); }
        public static void ConfigureOgr() { OGR.Ogr.RegisterAll(); }
    }

    public class Driver : GdalHandle
    {
        internal Driver(IntPtr p) : base(p, false, null) { }
        internal override void Free(IntPtr p) { }

        public string ShortName { get { return Str(GDALGetDriverShortName(Ptr)); } }
        [DllImport("gdal")] static extern IntPtr GDALGetDriverShortName(IntPtr drv);

        public Dataset Create(string path, int xsize, int ysize, int bands, DataType type, string[] options)
        {
            return new Dataset(Check(GDALCreate(Ptr, path, xsize, ysize, bands, type, List(options))));
        }

        [DllImport("gdal")] static extern IntPtr GDALCreate(IntPtr drv, string path, int x, int y, int bands, DataType type, string[] options);
    }

    public class Dataset : GdalHandle
    {
        internal Dataset(IntPtr p) : base(p, true, null) { }
        internal override void Free(IntPtr p) { GDALClose(p); }

        public int RasterXSize { get { return GDALGetRasterXSize(Ptr); } }
        public int RasterYSize { get { return GDALGetRasterYSize(Ptr); } }
        public int RasterCount { get { return GDALGetRasterCount(Ptr); } }
        public string GetProjectionRef() { return Str(GDALGetProjectionRef(Ptr)); }
        public void SetProjection(string wkt) { Check(GDALSetProjection(Ptr, wkt)); }
        public void GetGeoTransform(double[] argout) { GDALGetGeoTransform(Ptr, argout); }
        public void SetGeoTransform(double[] argin) { Check(GDALSetGeoTransform(Ptr, argin)); }
        public Band GetRasterBand(int nBand) { return new Band(Check(GDALGetRasterBand(Ptr, nBand)), this); }
        public Driver GetDriver() { return new Driver(GDALGetDatasetDriver(Ptr)); }

        [DllImport("gdal")] static extern void GDALClose(IntPtr ds);
        [DllImport("gdal")] static extern int GDALGetRasterXSize(IntPtr ds);
        [DllImport("gdal")] static extern int GDALGetRasterYSize(IntPtr ds);
        [DllImport("gdal")] static extern int GDALGetRasterCount(IntPtr ds);
        [DllImport("gdal")] static extern IntPtr GDALGetProjectionRef(IntPtr ds);
        [DllImport("gdal")] static extern int GDALSetProjection(IntPtr ds, string wkt);
        [DllImport("gdal")] static extern int GDALGetGeoTransform(IntPtr ds, [Out] double[] gt);
        [DllImport("gdal")] static extern int GDALSetGeoTransform(IntPtr ds, double[] gt);
        [DllImport("gdal")] static extern IntPtr GDALGetRasterBand(IntPtr ds, int n);
        [DllImport("gdal")] static extern IntPtr GDALGetDatasetDriver(IntPtr ds);
    }

    /// <summary>A band, owned by its dataset. pixelSpace/lineSpace are in bytes (0 = packed), as in GDALRasterIO.</summary>
    public class Band : GdalHandle
    {
        internal Band(IntPtr p, Dataset ds) : base(p, false, ds) { }
        internal override void Free(IntPtr p) { }

        public DataType DataType { get { return GDALGetRasterDataType(Ptr); } }
        public void GetNoDataValue(out double val, out int hasval) { val = GDALGetRasterNoDataValue(Ptr, out hasval); }
        public void SetNoDataValue(double d) { Check(GDALSetRasterNoDataValue(Ptr, d)); }

        public void ReadRaster(int xOff, int yOff, int xSize, int ySize, double[] buffer, int buf_xSize, int buf_ySize, int pixelSpace, int lineSpace)
        { Check(GDALRasterIO(Ptr, 0, xOff, yOff, xSize, ySize, buffer, buf_xSize, buf_ySize, DataType.GDT_Float64, pixelSpace, lineSpace)); }
        public void WriteRaster(int xOff, int yOff, int xSize, int ySize, double[] buffer, int buf_xSize, int buf_ySize, int pixelSpace, int lineSpace)
        { Check(GDALRasterIO(Ptr, 1, xOff, yOff, xSize, ySize, buffer, buf_xSize, buf_ySize, DataType.GDT_Float64, pixelSpace, lineSpace)); }
        public void WriteRaster(int xOff, int yOff, int xSize, int ySize, float[] buffer, int buf_xSize, int buf_ySize, int pixelSpace, int lineSpace)
        { Check(GDALRasterIO(Ptr, 1, xOff, yOff, xSize, ySize, buffer, buf_xSize, buf_ySize, DataType.GDT_Float32, pixelSpace, lineSpace)); }

        [DllImport("gdal")] static extern DataType GDALGetRasterDataType(IntPtr b);
        [DllImport("gdal")] static extern double GDALGetRasterNoDataValue(IntPtr b, out int success);
        [DllImport("gdal")] static extern int GDALSetRasterNoDataValue(IntPtr b, double d);
        [DllImport("gdal")] static extern int GDALRasterIO(IntPtr b, int rw, int x, int y, int xs, int ys, [In, Out] double[] buf, int bx, int by, DataType t, int ps, int ls);
        [DllImport("gdal")] static extern int GDALRasterIO(IntPtr b, int rw, int x, int y, int xs, int ys, [In, Out] float[] buf, int bx, int by, DataType t, int ps, int ls);
    }
}

namespace OSGeo.OSR
{
    public class SpatialReference : GDAL.GdalHandle
    {
        public SpatialReference(string wkt) : base(Check(OSRNewSpatialReference(wkt)), true, null) { }
        internal SpatialReference(IntPtr p, object owner) : base(p, false, owner) { }
        internal override void Free(IntPtr p) { OSRRelease(p); }

        public int IsSame(SpatialReference rhs) { return OSRIsSame(Ptr, rhs.Ptr); }
        public int IsProjected() { return OSRIsProjected(Ptr); }
        public int IsGeographic() { return OSRIsGeographic(Ptr); }
        public string GetAttrValue(string name, int child) { return Str(OSRGetAttrValue(Ptr, name, child)); }
        public string GetAuthorityCode(string key) { return Str(OSRGetAuthorityCode(Ptr, key)); }
        public double GetLinearUnits() { IntPtr name; return OSRGetLinearUnits(Ptr, out name); }

        [DllImport("gdal")] static extern IntPtr OSRNewSpatialReference(string wkt);
        [DllImport("gdal")] static extern void OSRRelease(IntPtr srs);
        [DllImport("gdal")] static extern int OSRIsSame(IntPtr a, IntPtr b);
        [DllImport("gdal")] static extern int OSRIsProjected(IntPtr srs);
        [DllImport("gdal")] static extern int OSRIsGeographic(IntPtr srs);
        [DllImport("gdal")] static extern IntPtr OSRGetAttrValue(IntPtr srs, string name, int child);
        [DllImport("gdal")] static extern IntPtr OSRGetAuthorityCode(IntPtr srs, string key);
        [DllImport("gdal")] static extern double OSRGetLinearUnits(IntPtr srs, out IntPtr name);
    }
}
