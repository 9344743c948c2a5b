// Stand-in for ArcObjects' ESRI.ArcGIS.ADF (ArcGIS Desktop is not available here):
// only the types and members that the product calls.
namespace ESRI.ArcGIS.ADF.CATIDs
{
    /// <summary>Component category registration: there is no COM category registry here, so
    /// registering writes nothing.</summary>
    public static partial class GPFunctionFactories
    {
        public static void Register(string regKey) { }
        public static void Unregister(string regKey) { }
    }
}

namespace ESRI.ArcGIS.ADF.CATIDs
{
    public static partial class MxExtension
    {
        public static void Register(string regKey) { }
        public static void Unregister(string regKey) { }
    }

    public static partial class MxCommands
    {
        public static void Register(string regKey) { }
        public static void Unregister(string regKey) { }
    }

    public static partial class MxCommandBars
    {
        public static void Register(string regKey) { }
        public static void Unregister(string regKey) { }
    }
}

namespace ESRI.ArcGIS.ADF
{
    /// <summary>Releases the objects it manages when disposed (managed objects need nothing).</summary>
    public partial class ComReleaser : System.IDisposable
    {
        public void ManageLifetime(object o) { }
        public void Dispose() { }
        public static void ReleaseCOMObject(object o) { }
    }
}
