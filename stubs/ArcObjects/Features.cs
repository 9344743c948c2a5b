// Stand-in for ArcObjects' feature classes (ESRI.ArcGIS.Geodatabase; ArcGIS Desktop is not available here): only the
// types and members that the product calls. Feature classes are shapefiles, read and written through GDAL/OGR.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;
using OSGeo.OGR;
using Ogr = OSGeo.OGR;

namespace ESRI.ArcGIS.Geodatabase
{
    public enum esriFeatureType { esriFTSimple = 1 }

    public enum esriFieldType
    {
        esriFieldTypeSmallInteger = 0, esriFieldTypeInteger = 1, esriFieldTypeSingle = 2, esriFieldTypeDouble = 3,
        esriFieldTypeString = 4, esriFieldTypeDate = 5, esriFieldTypeOID = 6, esriFieldTypeGeometry = 7
    }

    public partial interface IQueryFilter { }

    public partial interface IFields
    {
        int FieldCount { get; }
        IField get_Field(int index);
        int FindField(string name);
    }

    public partial interface IFieldsEdit
    {
        void AddField(IField field);
    }

    public partial interface IField
    {
        string Name { get; }
        esriFieldType Type { get; }
        IGeometryDef GeometryDef { get; }
    }

    public partial interface IFieldEdit
    {
        string Name_2 { set; }
        esriFieldType Type_2 { set; }
        IGeometryDef GeometryDef_2 { set; }
    }

    public partial interface IGeometryDef
    {
        esriGeometryType GeometryType { get; }
    }

    public partial interface IGeometryDefEdit
    {
        esriGeometryType GeometryType_2 { set; }
    }

    public partial interface IFeatureClass
    {
        esriFeatureType FeatureType { get; }
        esriGeometryType ShapeType { get; }
        string ShapeFieldName { get; }
        IFields Fields { get; }
        int FindField(string name);
        IFeatureCursor Search(IQueryFilter filter, bool recycling);
        IFeature CreateFeature();
    }

    public partial interface IFeature
    {
        int OID { get; }
        IFields Fields { get; }
        IGeometry Shape { get; set; }
        object get_Value(int index);
        void set_Value(int index, object value);
        void Store();
    }

    public partial interface IFeatureCursor
    {
        IFeature NextFeature();
    }

    public partial interface IWorkspace { }

    public partial interface IWorkspaceFactory
    {
        IWorkspace OpenFromFile(string fileName, int hWnd);
    }

    public partial interface IFeatureWorkspace
    {
        IFeatureClass OpenFeatureClass(string name);
        IFeatureClass CreateFeatureClass(string name, IFields fields, UID clsid, UID extClsid, esriFeatureType featureType, string shapeFieldName, string configKeyword);
    }

    public partial class FieldsClass : IFields, IFieldsEdit
    {
        private readonly List<IField> fields = new List<IField>();
        public int FieldCount { get { return fields.Count; } }
        public IField get_Field(int index) { return fields[index]; }
        public int FindField(string name) { return fields.FindIndex(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)); }
        public void AddField(IField field) { fields.Add(field); }
    }

    /// <summary>A field (also the value of the GP field type: its text is the name); a shapefile's field keeps
    /// its width and precision.</summary>
    public partial class FieldClass : GPTextValue, IField, IFieldEdit
    {
        internal int width, precision;
        public string Name { get { return GetAsText(); } }
        public string Name_2 { set { SetAsText(value); } }
        public esriFieldType Type { get; private set; }
        public esriFieldType Type_2 { set { Type = value; } }
        public IGeometryDef GeometryDef { get; private set; }
        public IGeometryDef GeometryDef_2 { set { GeometryDef = value; } }
    }

    /// <summary>The geometry type of a shape field; a shapefile's keeps its projection (WKT).</summary>
    public partial class GeometryDefClass : IGeometryDef, IGeometryDefEdit
    {
        internal string wkt;
        public esriGeometryType GeometryType { get; private set; }
        public esriGeometryType GeometryType_2 { set { GeometryType = value; } }
    }

    /// <summary>A shapefile as a feature class: fields FID, Shape, then the attributes
    /// (<c>ShapefileFeatureClass.Open(path)</c>, <c>ShapefileFeatureClass.Create(path, fields)</c>).</summary>
    public partial class ShapefileFeatureClass : IFeatureClass
    {
        internal readonly string Path;
        private readonly FieldsClass fields = new FieldsClass();

        static ShapefileFeatureClass() { Ogr.Ogr.RegisterAll(); }

        private ShapefileFeatureClass(string path) { Path = path; }

        /// <summary>Opens a shapefile; one OGR cannot open throws a COMException, as ArcObjects does.</summary>
        internal static ShapefileFeatureClass Open(string path)
        {
            ShapefileFeatureClass featureClass = new ShapefileFeatureClass(path);
            using (Ogr.DataSource source = Ogr.Ogr.Open(path, 0))
            {
                if (source == null) throw new COMException("Failed to open feature class " + path);
                Ogr.Layer layer = source.GetLayerByIndex(0);
                featureClass.fields.AddField(NewField("FID", esriFieldType.esriFieldTypeOID));
                FieldClass shape = NewField("Shape", esriFieldType.esriFieldTypeGeometry);
                GeometryDefClass def = new GeometryDefClass();
                def.GeometryType_2 = ToEsri(layer.GetGeomType());
                if (layer.GetSpatialRef() != null) layer.GetSpatialRef().ExportToWkt(out def.wkt);
                shape.GeometryDef_2 = def;
                featureClass.fields.AddField(shape);
                Ogr.FeatureDefn defn = layer.GetLayerDefn();
                for (int i = 0; i < defn.GetFieldCount(); i++)
                {
                    Ogr.FieldDefn fd = defn.GetFieldDefn(i);
                    Ogr.FieldType t = fd.GetFieldType();
                    // Date fields and every other OGR type become String here, unlike ArcObjects,
                    // which reports a shapefile's date field as esriFieldTypeDate; 64-bit integers
                    // become Double.
                    FieldClass field = NewField(fd.GetName(), t == Ogr.FieldType.OFTInteger ? esriFieldType.esriFieldTypeInteger
                        : t == Ogr.FieldType.OFTReal || (int)t == 12 /* OFTInteger64 */ ? esriFieldType.esriFieldTypeDouble : esriFieldType.esriFieldTypeString);
                    field.width = fd.GetWidth();
                    field.precision = fd.GetPrecision();
                    featureClass.fields.AddField(field);
                }
            }
            return featureClass;
        }

        /// <summary>Writes a new (or replaces an existing) shapefile with the given shape and attribute fields.</summary>
        internal static ShapefileFeatureClass Create(string path, IFields fields)
        {
            Ogr.Driver driver = Ogr.Ogr.GetDriverByName("ESRI Shapefile");
            if (System.IO.File.Exists(path)) driver.DeleteDataSource(path);
            using (Ogr.DataSource source = driver.CreateDataSource(path, null))
            {
                if (source == null) throw new COMException("Failed to create feature class " + path);
                Ogr.Layer layer = null;
                for (int i = 0; i < fields.FieldCount; i++)
                {
                    IField field = fields.get_Field(i);
                    GeometryDefClass def = field.GeometryDef as GeometryDefClass;
                    // A point field makes a point layer and every other geometry type makes a line
                    // layer, so a polygon class is written as lines, unlike ArcObjects, which
                    // creates a polygon shapefile.
                    if (field.Type == esriFieldType.esriFieldTypeGeometry)
                        layer = source.CreateLayer(System.IO.Path.GetFileNameWithoutExtension(path),
                            def.wkt == null ? null : new OSGeo.OSR.SpatialReference(def.wkt),
                            def.GeometryType == esriGeometryType.esriGeometryPoint ? Ogr.wkbGeometryType.wkbPoint : Ogr.wkbGeometryType.wkbLineString, null);
                }
                for (int i = 0; i < fields.FieldCount; i++)
                {
                    IField field = fields.get_Field(i);
                    if (field.Type == esriFieldType.esriFieldTypeOID || field.Type == esriFieldType.esriFieldTypeGeometry) continue;
                    Ogr.FieldDefn fd = new Ogr.FieldDefn(field.Name, field.Type == esriFieldType.esriFieldTypeInteger || field.Type == esriFieldType.esriFieldTypeSmallInteger ? Ogr.FieldType.OFTInteger
                        : field.Type == esriFieldType.esriFieldTypeDouble || field.Type == esriFieldType.esriFieldTypeSingle ? Ogr.FieldType.OFTReal : Ogr.FieldType.OFTString);
                    FieldClass known = field as FieldClass;
                    if (known != null && known.width > 0) { fd.SetWidth(known.width); fd.SetPrecision(known.precision); }
                    layer.CreateField(fd, 1);
                }
            }
            return Open(path);
        }

        private static FieldClass NewField(string name, esriFieldType type)
        {
            FieldClass field = new FieldClass();
            field.Name_2 = name;
            field.Type_2 = type;
            return field;
        }

        private static esriGeometryType ToEsri(Ogr.wkbGeometryType type)
        {
            switch (((int)type & 0x7fffffff) % 1000)
            {
                case 1: return esriGeometryType.esriGeometryPoint;
                case 2: case 5: return esriGeometryType.esriGeometryPolyline;
                case 3: case 6: return esriGeometryType.esriGeometryPolygon;
                case 4: return esriGeometryType.esriGeometryMultipoint;
                default: return esriGeometryType.esriGeometryNull;
            }
        }

        public esriFeatureType FeatureType { get { return esriFeatureType.esriFTSimple; } }
        public esriGeometryType ShapeType { get { return fields.get_Field(1).GeometryDef.GeometryType; } }
        public string ShapeFieldName { get { return "Shape"; } }
        public IFields Fields { get { return fields; } }
        public int FindField(string name) { return fields.FindField(name); }
        /// <summary>
        /// The filter and the recycling flag are ignored and every feature is returned, whereas
        /// ArcObjects applies the filter's where clause and spatial test.
        /// </summary>
        public IFeatureCursor Search(IQueryFilter filter, bool recycling) { return new ShapefileFeatureCursor(this); }
        public IFeature CreateFeature() { return new ShapefileFeature(this, -1); }

        /// <summary>The feature's values from OGR: FID, shape (points and polylines), attributes.</summary>
        internal ShapefileFeature Read(Ogr.Feature source)
        {
            ShapefileFeature feature = new ShapefileFeature(this, (int)source.GetFID());
            feature.values[1] = ToEsri(source.GetGeometryRef());
            for (int i = 2; i < fields.FieldCount; i++)
            {
                esriFieldType type = fields.get_Field(i).Type;
                // Date fields are read as text here, where ArcObjects gives a DateTime.
                feature.values[i] = type == esriFieldType.esriFieldTypeInteger ? source.GetFieldAsInteger(i - 2)
                    : type == esriFieldType.esriFieldTypeDouble ? source.GetFieldAsDouble(i - 2) : (object)source.GetFieldAsString(i - 2);
            }
            return feature;
        }

        /// <summary>Writes a feature: a new one (OID -1) is appended and gets its FID.</summary>
        internal void Write(ShapefileFeature feature)
        {
            using (Ogr.DataSource source = Ogr.Ogr.Open(Path, 1))
            {
                Ogr.Layer layer = source.GetLayerByIndex(0);
                Ogr.Feature target = feature.OID < 0 ? new Ogr.Feature(layer.GetLayerDefn()) : layer.GetFeature(feature.OID);
                for (int i = 2; i < fields.FieldCount; i++)
                {
                    object value = feature.values[i];
                    if (value is int) target.SetField(i - 2, (int)value);
                    else if (value is double || value is float) target.SetField(i - 2, Convert.ToDouble(value));
                    else if (value != null && value != DBNull.Value) target.SetField(i - 2, Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
                }
                target.SetGeometry(ToOgr(feature.Shape));
                if (feature.OID < 0)
                {
                    layer.CreateFeature(target);
                    feature.values[0] = (int)target.GetFID();
                }
                else layer.SetFeature(target);
            }
        }

        private static IGeometry ToEsri(Ogr.Geometry geometry)
        {
            if (geometry == null) return null;
            if (ToEsri(geometry.GetGeometryType()) == esriGeometryType.esriGeometryPoint)
            {
                PointClass point = new PointClass();
                point.PutCoords(geometry.GetX(0), geometry.GetY(0));
                return point;
            }
            // Polygons and multipoints also come back as polylines, with one path per part, unlike
            // ArcObjects, which returns geometry of the class's own shape type.
            PolylineClass polyline = new PolylineClass();
            int parts = geometry.GetGeometryCount();
            for (int p = 0; p < Math.Max(1, parts); p++)
            {
                Ogr.Geometry part = parts == 0 ? geometry : geometry.GetGeometryRef(p);
                PathClass path = new PathClass();
                for (int i = 0; i < part.GetPointCount(); i++)
                {
                    PointClass point = new PointClass();
                    point.PutCoords(part.GetX(i), part.GetY(i));
                    path.points.Add(point);
                }
                polyline.paths.Add(path);
            }
            return polyline;
        }

        private static Ogr.Geometry ToOgr(IGeometry shape)
        {
            IPoint point = shape as IPoint;
            if (point != null)
            {
                Ogr.Geometry ogrPoint = new Ogr.Geometry(Ogr.wkbGeometryType.wkbPoint);
                ogrPoint.AddPoint_2D(point.X, point.Y);
                return ogrPoint;
            }
            PolylineClass polyline = (PolylineClass)shape;
            Ogr.Geometry lines = new Ogr.Geometry(Ogr.wkbGeometryType.wkbMultiLineString);
            foreach (PathClass path in polyline.paths)
            {
                Ogr.Geometry line = new Ogr.Geometry(Ogr.wkbGeometryType.wkbLineString);
                foreach (IPoint vertex in path.points) line.AddPoint_2D(vertex.X, vertex.Y);
                if (polyline.paths.Count == 1) return line;
                lines.AddGeometry(line);
            }
            return lines;
        }
    }

    public partial class ShapefileFeature : IFeature
    {
        private readonly ShapefileFeatureClass featureClass;
        internal readonly object[] values;

        internal ShapefileFeature(ShapefileFeatureClass featureClass, int oid)
        {
            this.featureClass = featureClass;
            values = new object[featureClass.Fields.FieldCount];
            values[0] = oid;
        }

        public int OID { get { return (int)values[0]; } }
        public IFields Fields { get { return featureClass.Fields; } }
        public IGeometry Shape { get { return (IGeometry)values[1]; } set { values[1] = value; } }
        public object get_Value(int index) { return values[index]; }
        public void set_Value(int index, object value) { values[index] = value; }
        public void Store() { featureClass.Write(this); }
    }

    /// <summary>Walks a shapefile's features in order; the file is closed after the last.</summary>
    public partial class ShapefileFeatureCursor : IFeatureCursor
    {
        private readonly ShapefileFeatureClass featureClass;
        private Ogr.DataSource source;

        internal ShapefileFeatureCursor(ShapefileFeatureClass featureClass)
        {
            this.featureClass = featureClass;
            source = Ogr.Ogr.Open(featureClass.Path, 0);
        }

        public IFeature NextFeature()
        {
            Ogr.Feature next = source == null ? null : source.GetLayerByIndex(0).GetNextFeature();
            if (next != null) return featureClass.Read(next);
            if (source != null) source.Dispose();
            source = null;
            return null;
        }
    }
}
