// Stand-in for ArcObjects' ESRI.ArcGIS.Geodatabase (ArcGIS Desktop is not available here):
// only the types and members that the product calls.
namespace ESRI.ArcGIS.Geodatabase
{
    public partial interface IGPName
    {
        string Name { get; set; }
        string DisplayName { get; set; }
        string Description { get; set; }
        ESRI.ArcGIS.Geoprocessing.IGPFunctionFactory Factory { get; set; }
    }

    public partial interface IGPMessages { }

    public partial interface IEnumGPName
    {
        IGPName Next();
        void Reset();
    }
}
