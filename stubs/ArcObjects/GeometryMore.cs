// Stand-in for ArcObjects' envelopes and spatial references (ESRI.ArcGIS.Geometry; ArcGIS
// Desktop is not available here): only the types and members that the product calls. A raster's
// spatial reference is read from its projection through GDAL's OSR.
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Geometry
{
    public partial interface IPoint
    {
        double Z { get; set; }
    }

    public partial class PointClass
    {
        public double Z { get; set; }
    }

    public partial interface IEnvelope
    {
        double XMin { get; set; }
        double YMin { get; set; }
        double XMax { get; set; }
        double YMax { get; set; }
        void QueryCoords(out double xMin, out double yMin, out double xMax, out double yMax);
    }

    public partial class EnvelopeClass : IEnvelope
    {
        public double XMin { get; set; }
        public double YMin { get; set; }
        public double XMax { get; set; }
        public double YMax { get; set; }
        public void QueryCoords(out double xMin, out double yMin, out double xMax, out double yMax)
        {
            xMin = XMin; yMin = YMin; xMax = XMax; yMax = YMax;
        }
    }

    public partial interface ILinearUnit
    {
        string Name { get; }
        double MetersPerUnit { get; }
    }

    public partial interface ISpatialReference
    {
        string Name { get; }
        int FactoryCode { get; }
        int SpatialReferenceImpl { get; }
    }

    public partial interface IProjectedCoordinateSystem : ISpatialReference
    {
        ILinearUnit CoordinateUnit { get; }
    }

    public partial interface IProjectedCoordinateSystem5 : IProjectedCoordinateSystem { }

    public partial class LinearUnit : ILinearUnit
    {
        public string Name { get; internal set; }
        public double MetersPerUnit { get; internal set; }
    }

    /// <summary>A spatial reference: projected (with its linear unit), geographic, or unknown.</summary>
    public partial class CoordinateSystem : ISpatialReference
    {
        public string Name { get; internal set; }
        public int FactoryCode { get; internal set; }
        public int SpatialReferenceImpl { get; internal set; }
    }

    public partial class ProjectedCoordinateSystem : CoordinateSystem, IProjectedCoordinateSystem5
    {
        public ILinearUnit CoordinateUnit { get; internal set; }
    }

    public static partial class SpatialReferenceFactory
    {
        /// <summary>The spatial reference of a projection in WKT: "Unknown" (implementation 0) without one.</summary>
        internal static ISpatialReference FromWkt(string wkt)
        {
            // Names and units come from the WKT as GDAL gives it, often in EPSG style such as "WGS
            // 84 / UTM zone 33N" with unit "metre". ArcObjects uses its own names, such as
            // "WGS_1984_UTM_Zone_33N" with "Meter".
            if (string.IsNullOrEmpty(wkt)) return new CoordinateSystem { Name = "Unknown" };
            using (OSGeo.OSR.SpatialReference srs = new OSGeo.OSR.SpatialReference(wkt))
            {
                int code;
                int.TryParse(srs.GetAuthorityCode(null), out code);
                if (srs.IsProjected() == 0)
                    return new CoordinateSystem { Name = srs.GetAttrValue("GEOGCS", 0), FactoryCode = code, SpatialReferenceImpl = 1 };
                return new ProjectedCoordinateSystem
                {
                    Name = srs.GetAttrValue("PROJCS", 0),
                    FactoryCode = code,
                    SpatialReferenceImpl = 1,
                    CoordinateUnit = new LinearUnit { Name = srs.GetAttrValue("UNIT", 0), MetersPerUnit = srs.GetLinearUnits() }
                };
            }
        }
    }
}
