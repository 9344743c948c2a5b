// Stand-in for ArcObjects' ESRI.ArcGIS.Geoprocessing (ArcGIS Desktop is not available here):
// only the types and members that the product calls.
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.Geoprocessing
{
    public partial interface IGPEnvironmentManager { }
    public partial interface IGPParameter { }
    public partial interface IEnumGPEnvironment { }

    public partial interface IGPFunction
    {
        string Name { get; }
        string DisplayName { get; }
        IArray ParameterInfo { get; }
        IGPMessages Validate(IArray paramvalues, bool updateValues, IGPEnvironmentManager envMgr);
        void Execute(IArray paramvalues, ITrackCancel trackcancel, IGPEnvironmentManager envMgr, IGPMessages message);
        IName FullName { get; }
        object GetRenderer(IGPParameter pParam);
        int HelpContext { get; }
        string HelpFile { get; }
        bool IsLicensed();
        string MetadataFile { get; }
        UID DialogCLSID { get; }
    }

    public partial interface IGPFunctionFactory
    {
        string Name { get; }
        string Alias { get; }
        UID CLSID { get; }
        IGPFunction GetFunction(string Name);
        IGPName GetFunctionName(string Name);
        IEnumGPName GetFunctionNames();
        IEnumGPEnvironment GetFunctionEnvironments();
    }

    public partial interface IGPFunctionName : IGPName { }

    /// <summary>The name object of a function: its factory creates the function on Open.</summary>
    public partial class GPFunctionNameClass : IGPFunctionName, IName
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public IGPFunctionFactory Factory { get; set; }
        public object Open() { return Factory == null ? null : Factory.GetFunction(Name); }
    }

    /// <summary>A list of GP names that can also be walked with Next/Reset.</summary>
    public partial class EnumGPNameClass : Array, IEnumGPName
    {
        private int position;
        public IGPName Next() { return position < items.Count ? (IGPName)items[position++] : null; }
        public void Reset() { position = 0; }
    }
}
