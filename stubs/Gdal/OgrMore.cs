// Stand-in for GDAL's C# bindings (OSGeo.*): members the ArcObjects stand-in's shapefiles call (Features.cs), with
// the real bindings' names and call form (as extension methods beside the classes in Ogr.cs), on Debian's libgdal.
using System.Runtime.InteropServices;
using OSGeo.GDAL;

namespace OSGeo.OGR
{
    /// <summary>
    /// Calls libgdal's C functions directly through P/Invoke, handing each one the wrapper's native
    /// Ptr handle and returning the native result code unchanged. GetFeature wraps a non-null
    /// handle in a new Feature. ExportToWkt copies the native WKT text into a managed string and
    /// then frees the native buffer with VSIFree.
    /// </summary>
    public static class OgrMore
    {
        public static int DeleteDataSource(this Driver driver, string path) { return OGR_Dr_DeleteDataSource(driver.Ptr, path); }

        /// <summary>The feature with this FID, the caller's own; null when there is none.</summary>
        public static Feature GetFeature(this Layer layer, long fid)
        {
            System.IntPtr p = OGR_L_GetFeature(layer.Ptr, fid);
            return p == System.IntPtr.Zero ? null : new Feature(p);
        }

        public static int SetFeature(this Layer layer, Feature feature) { return OGR_L_SetFeature(layer.Ptr, feature.Ptr); }
        public static int GetWidth(this FieldDefn field) { return OGR_Fld_GetWidth(field.Ptr); }
        public static int GetPrecision(this FieldDefn field) { return OGR_Fld_GetPrecision(field.Ptr); }
        public static void SetField(this Feature feature, int id, int value) { OGR_F_SetFieldInteger(feature.Ptr, id, value); }
        public static void SetField(this Feature feature, int id, double value) { OGR_F_SetFieldDouble(feature.Ptr, id, value); }
        public static void SetField(this Feature feature, int id, string value) { OGR_F_SetFieldString(feature.Ptr, id, value); }
        public static int AddGeometry(this Geometry geometry, Geometry other) { return OGR_G_AddGeometry(geometry.Ptr, other.Ptr); }

        public static int ExportToWkt(this OSR.SpatialReference srs, out string argout)
        {
            System.IntPtr p;
            int err = OSRExportToWkt(srs.Ptr, out p);
            argout = Marshal.PtrToStringAnsi(p);
            VSIFree(p);
            return err;
        }

        [DllImport("gdal")] static extern int OGR_Dr_DeleteDataSource(System.IntPtr drv, string path);
        [DllImport("gdal")] static extern System.IntPtr OGR_L_GetFeature(System.IntPtr l, long fid);
        [DllImport("gdal")] static extern int OGR_L_SetFeature(System.IntPtr l, System.IntPtr f);
        [DllImport("gdal")] static extern int OGR_Fld_GetWidth(System.IntPtr f);
        [DllImport("gdal")] static extern int OGR_Fld_GetPrecision(System.IntPtr f);
        [DllImport("gdal")] static extern void OGR_F_SetFieldInteger(System.IntPtr f, int i, int v);
        [DllImport("gdal")] static extern void OGR_F_SetFieldDouble(System.IntPtr f, int i, double v);
        [DllImport("gdal")] static extern void OGR_F_SetFieldString(System.IntPtr f, int i, string v);
        [DllImport("gdal")] static extern int OGR_G_AddGeometry(System.IntPtr g, System.IntPtr other);
        [DllImport("gdal")] static extern int OSRExportToWkt(System.IntPtr srs, out System.IntPtr wkt);
        [DllImport("gdal")] static extern void VSIFree(System.IntPtr p);
    }
}
