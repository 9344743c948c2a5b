// Stand-in for GDAL's C# bindings (OSGeo.*), not served by any registry here: only the members that
// the product and the other stand-ins call, handing on to Debian's libgdal.
using System;
using System.Runtime.InteropServices;
using OSGeo.GDAL;

namespace OSGeo.OGR
{
    public enum wkbGeometryType
    {
        wkbUnknown = 0, wkbPoint = 1, wkbLineString = 2, wkbPolygon = 3, wkbMultiPoint = 4, wkbMultiLineString = 5, wkbMultiPolygon = 6
    }

    public enum FieldType { OFTInteger = 0, OFTReal = 2, OFTString = 4 }

    public static class Ogr
    {
        public static void RegisterAll() { OGRRegisterAll(); }

        /// <summary>null when nothing can open the path, as the real one without exceptions.</summary>
        public static DataSource Open(string path, int update)
        {
            IntPtr p = OGROpen(path, update, IntPtr.Zero);
            return p == IntPtr.Zero ? null : new DataSource(p);
        }

        public static Driver GetDriverByName(string name)
        {
            IntPtr p = OGRGetDriverByName(name);
            return p == IntPtr.Zero ? null : new Driver(p);
        }

        [DllImport("gdal")] static extern void OGRRegisterAll();
        [DllImport("gdal")] static extern IntPtr OGROpen(string path, int update, IntPtr drivers);
        [DllImport("gdal")] static extern IntPtr OGRGetDriverByName(string name);
    }

    public class Driver : GdalHandle
    {
        internal Driver(IntPtr p) : base(p, false, null) { }
        internal override void Free(IntPtr p) { }

        public DataSource CreateDataSource(string path, string[] options)
        {
            return new DataSource(Check(OGR_Dr_CreateDataSource(Ptr, path, List(options))));
        }

        [DllImport("gdal")] static extern IntPtr OGR_Dr_CreateDataSource(IntPtr drv, string path, string[] options);
    }

    /// <summary>Disposing closes the data source (written layers are flushed to disk then).</summary>
    public class DataSource : GdalHandle
    {
        internal DataSource(IntPtr p) : base(p, true, null) { }
        internal override void Free(IntPtr p) { OGR_DS_Destroy(p); }

        /// <summary>
        /// An index with no layer behind it throws ApplicationException here, because of Check; the
        /// real bindings return null for such an index.
        /// </summary>
        public Layer GetLayerByIndex(int index) { return new Layer(Check(OGR_DS_GetLayer(Ptr, index)), this); }

        public Layer CreateLayer(string name, OSR.SpatialReference srs, wkbGeometryType geom_type, string[] options)
        {
            return new Layer(Check(OGR_DS_CreateLayer(Ptr, name, srs == null ? IntPtr.Zero : srs.Ptr, geom_type, List(options))), this);
        }

        [DllImport("gdal")] static extern void OGR_DS_Destroy(IntPtr ds);
        [DllImport("gdal")] static extern IntPtr OGR_DS_GetLayer(IntPtr ds, int i);
        [DllImport("gdal")] static extern IntPtr OGR_DS_CreateLayer(IntPtr ds, string name, IntPtr srs, wkbGeometryType t, string[] options);
    }

    /// <summary>A layer, owned by its data source.</summary>
    public class Layer : GdalHandle
    {
        internal Layer(IntPtr p, DataSource ds) : base(p, false, ds) { }
        internal override void Free(IntPtr p) { }

        public wkbGeometryType GetGeomType() { return OGR_L_GetGeomType(Ptr); }
        public FeatureDefn GetLayerDefn() { return new FeatureDefn(OGR_L_GetLayerDefn(Ptr), this); }
        public int CreateField(FieldDefn field_def, int approx_ok) { return OGR_L_CreateField(Ptr, field_def.Ptr, approx_ok); }
        public int CreateFeature(Feature feature) { return OGR_L_CreateFeature(Ptr, feature.Ptr); }

        /// <summary>The next feature, the caller's own; null at the end.</summary>
        public Feature GetNextFeature()
        {
            IntPtr p = OGR_L_GetNextFeature(Ptr);
            return p == IntPtr.Zero ? null : new Feature(p);
        }

        public OSR.SpatialReference GetSpatialRef()
        {
            IntPtr p = OGR_L_GetSpatialRef(Ptr);
            return p == IntPtr.Zero ? null : new OSR.SpatialReference(p, this);
        }

        [DllImport("gdal")] static extern wkbGeometryType OGR_L_GetGeomType(IntPtr l);
        [DllImport("gdal")] static extern IntPtr OGR_L_GetLayerDefn(IntPtr l);
        [DllImport("gdal")] static extern int OGR_L_CreateField(IntPtr l, IntPtr fld, int approx);
        [DllImport("gdal")] static extern int OGR_L_CreateFeature(IntPtr l, IntPtr f);
        [DllImport("gdal")] static extern IntPtr OGR_L_GetNextFeature(IntPtr l);
        [DllImport("gdal")] static extern IntPtr OGR_L_GetSpatialRef(IntPtr l);
    }

    /// <summary>A layer's field list, owned by the layer.</summary>
    public class FeatureDefn : GdalHandle
    {
        internal FeatureDefn(IntPtr p, object owner) : base(p, false, owner) { }
        internal override void Free(IntPtr p) { }

        public int GetFieldCount() { return OGR_FD_GetFieldCount(Ptr); }
        public FieldDefn GetFieldDefn(int i) { return new FieldDefn(Check(OGR_FD_GetFieldDefn(Ptr, i)), this); }

        [DllImport("gdal")] static extern int OGR_FD_GetFieldCount(IntPtr fd);
        [DllImport("gdal")] static extern IntPtr OGR_FD_GetFieldDefn(IntPtr fd, int i);
    }

    public class FieldDefn : GdalHandle
    {
        public FieldDefn(string name, FieldType field_type) : base(OGR_Fld_Create(name, field_type), true, null) { }
        internal FieldDefn(IntPtr p, FeatureDefn owner) : base(p, false, owner) { }
        internal override void Free(IntPtr p) { OGR_Fld_Destroy(p); }

        public string GetName() { return Str(OGR_Fld_GetNameRef(Ptr)); }
        public FieldType GetFieldType() { return OGR_Fld_GetType(Ptr); }
        public void SetWidth(int width) { OGR_Fld_SetWidth(Ptr, width); }
        public void SetPrecision(int precision) { OGR_Fld_SetPrecision(Ptr, precision); }

        [DllImport("gdal")] static extern IntPtr OGR_Fld_Create(string name, FieldType t);
        [DllImport("gdal")] static extern void OGR_Fld_Destroy(IntPtr f);
        [DllImport("gdal")] static extern IntPtr OGR_Fld_GetNameRef(IntPtr f);
        [DllImport("gdal")] static extern FieldType OGR_Fld_GetType(IntPtr f);
        [DllImport("gdal")] static extern void OGR_Fld_SetWidth(IntPtr f, int w);
        [DllImport("gdal")] static extern void OGR_Fld_SetPrecision(IntPtr f, int p);
    }

    /// <summary>A feature, its owner's own (layers and data sources copy what they are given).</summary>
    public class Feature : GdalHandle
    {
        public Feature(FeatureDefn defn) : base(OGR_F_Create(defn.Ptr), true, null) { }
        internal Feature(IntPtr p) : base(p, true, null) { }
        internal override void Free(IntPtr p) { OGR_F_Destroy(p); }

        public long GetFID() { return OGR_F_GetFID(Ptr); }
        public void SetGeometry(Geometry geom) { Check(OGR_F_SetGeometry(Ptr, geom == null ? IntPtr.Zero : geom.Ptr)); }
        public double GetFieldAsDouble(int id) { return OGR_F_GetFieldAsDouble(Ptr, id); }
        public double GetFieldAsDouble(string name) { return GetFieldAsDouble(Index(name)); }
        public string GetFieldAsString(int id) { return Str(OGR_F_GetFieldAsString(Ptr, id)); }
        public int GetFieldAsInteger(int id) { return OGR_F_GetFieldAsInteger(Ptr, id); }

        /// <summary>The feature's own geometry (null when it has none).</summary>
        public Geometry GetGeometryRef()
        {
            IntPtr p = OGR_F_GetGeometryRef(Ptr);
            return p == IntPtr.Zero ? null : new Geometry(p, this);
        }

        int Index(string name)
        {
            int i = OGR_F_GetFieldIndex(Ptr, name);
            if (i < 0) throw new ApplicationException("No such field: " + name);
            return i;
        }

        [DllImport("gdal")] static extern IntPtr OGR_F_Create(IntPtr defn);
        [DllImport("gdal")] static extern void OGR_F_Destroy(IntPtr f);
        [DllImport("gdal")] static extern long OGR_F_GetFID(IntPtr f);
        [DllImport("gdal")] static extern IntPtr OGR_F_GetGeometryRef(IntPtr f);
        [DllImport("gdal")] static extern int OGR_F_SetGeometry(IntPtr f, IntPtr g);
        [DllImport("gdal")] static extern int OGR_F_GetFieldIndex(IntPtr f, string name);
        [DllImport("gdal")] static extern double OGR_F_GetFieldAsDouble(IntPtr f, int i);
        [DllImport("gdal")] static extern IntPtr OGR_F_GetFieldAsString(IntPtr f, int i);
        [DllImport("gdal")] static extern int OGR_F_GetFieldAsInteger(IntPtr f, int i);
    }

    public class Geometry : GdalHandle
    {
        public Geometry(wkbGeometryType type) : base(OGR_G_CreateGeometry(type), true, null) { }
        internal Geometry(IntPtr p, object owner) : base(p, false, owner) { }
        internal override void Free(IntPtr p) { OGR_G_DestroyGeometry(p); }

        public wkbGeometryType GetGeometryType() { return OGR_G_GetGeometryType(Ptr); }
        public int GetPointCount() { return OGR_G_GetPointCount(Ptr); }
        public double GetX(int point) { return OGR_G_GetX(Ptr, point); }
        public double GetY(int point) { return OGR_G_GetY(Ptr, point); }
        public void AddPoint_2D(double x, double y) { OGR_G_AddPoint_2D(Ptr, x, y); }
        public int GetGeometryCount() { return OGR_G_GetGeometryCount(Ptr); }

        /// <summary>A part (ring, member), owned by this geometry.</summary>
        public Geometry GetGeometryRef(int geom) { return new Geometry(Check(OGR_G_GetGeometryRef(Ptr, geom)), this); }

        [DllImport("gdal")] static extern IntPtr OGR_G_CreateGeometry(wkbGeometryType t);
        [DllImport("gdal")] static extern void OGR_G_DestroyGeometry(IntPtr g);
        [DllImport("gdal")] static extern wkbGeometryType OGR_G_GetGeometryType(IntPtr g);
        [DllImport("gdal")] static extern int OGR_G_GetPointCount(IntPtr g);
        [DllImport("gdal")] static extern double OGR_G_GetX(IntPtr g, int i);
        [DllImport("gdal")] static extern double OGR_G_GetY(IntPtr g, int i);
        [DllImport("gdal")] static extern void OGR_G_AddPoint_2D(IntPtr g, double x, double y);
        [DllImport("gdal")] static extern int OGR_G_GetGeometryCount(IntPtr g);
        [DllImport("gdal")] static extern IntPtr OGR_G_GetGeometryRef(IntPtr g, int i);
    }
}
