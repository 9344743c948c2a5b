// Stand-in for ArcObjects (ArcGIS Desktop is not available here): members the calculation path
// (calculation and settings dialogs) calls beyond the other files.
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.Carto
{
    /// <summary>ArcObjects' interface id, by which get_Layers picks raster layers.</summary>
    [Guid("D02371C7-35F7-11D2-B1F2-00C04F8EDEFF")]
    public partial interface IRasterLayer { }
}
