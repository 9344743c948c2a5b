// Stand-in for ArcObjects' ESRI.ArcGIS.Output (ArcGIS Desktop is not available here): only the
// types and members that the product calls.
namespace ESRI.ArcGIS.Output
{
    public partial interface IExport { }
    public partial class ExportJPEGClass : IExport { }
}
