// Stand-in for ArcObjects' ESRI.ArcGIS.Geometry (ArcGIS Desktop is not available here):
// only the types and members that the product calls.
using System.Collections.Generic;

namespace ESRI.ArcGIS.Geometry
{
    public enum esriGeometryType
    {
        esriGeometryNull = 0, esriGeometryPoint = 1, esriGeometryMultipoint = 2, esriGeometryPolyline = 3,
        esriGeometryPolygon = 4, esriGeometryPath = 6, esriGeometryLine = 13
    }

    public partial interface IGeometry
    {
        esriGeometryType GeometryType { get; }
    }

    public partial interface IPoint : IGeometry
    {
        double X { get; set; }
        double Y { get; set; }
        void PutCoords(double x, double y);
    }

    public partial class PointClass : IPoint
    {
        /// <summary>
        /// A new point here has X and Y of 0, while a new ArcObjects point starts empty, with NaN
        /// coordinates.
        /// </summary>
        public double X { get; set; }
        public double Y { get; set; }
        public void PutCoords(double x, double y) { X = x; Y = y; }
        public esriGeometryType GeometryType { get { return esriGeometryType.esriGeometryPoint; } }
    }

    public partial interface IPointCollection
    {
        int PointCount { get; }
        IPoint get_Point(int index);
    }

    public partial interface IGeometryCollection
    {
        int GeometryCount { get; }
        IGeometry get_Geometry(int index);
    }

    public partial interface IPath : IGeometry { }

    /// <summary>One connected part of a polyline: its vertices.</summary>
    public partial class PathClass : IPath, IPointCollection
    {
        internal readonly List<IPoint> points = new List<IPoint>();
        public int PointCount { get { return points.Count; } }
        public IPoint get_Point(int index) { return points[index]; }
        public esriGeometryType GeometryType { get { return esriGeometryType.esriGeometryPath; } }
    }

    public partial interface IPolyline : IGeometry { }

    /// <summary>A polyline: its parts (paths).</summary>
    public partial class PolylineClass : IPolyline, IGeometryCollection
    {
        internal readonly List<PathClass> paths = new List<PathClass>();
        public int GeometryCount { get { return paths.Count; } }
        public IGeometry get_Geometry(int index) { return paths[index]; }
        public esriGeometryType GeometryType { get { return esriGeometryType.esriGeometryPolyline; } }
    }

    public partial interface IPnt
    {
        double X { get; }
        double Y { get; }
    }

    public partial class DblPntClass : IPnt
    {
        public double X { get; set; }
        public double Y { get; set; }
    }
}
