// Stand-in for ArcObjects' ESRI.ArcGIS.Geoprocessing (ArcGIS Desktop is not available here):
// only the types and members that the product calls.
using System.Collections.Generic;
using ESRI.ArcGIS.DataSourcesRaster;
using System.Linq;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.Geoprocessing
{
    public partial interface IGPEnvironmentManager { }
    public partial interface IGPParameter
    {
        string Name { get; }
        string DisplayName { get; }
        IGPDataType DataType { get; }
        IGPValue Value { get; }
        esriGPParameterDirection Direction { get; }
        esriGPParameterType ParameterType { get; }
    }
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

    public enum esriGPParameterDirection { esriGPParameterDirectionInput = 1, esriGPParameterDirectionOutput = 2 }
    public enum esriGPParameterType { esriGPParameterTypeRequired = 0, esriGPParameterTypeOptional = 1, esriGPParameterTypeDerived = 2 }

    public partial interface IGPParameter3 : IGPParameter { }

    public partial interface IGPParameterEdit3
    {
        string Name { get; set; }
        string DisplayName { get; set; }
        IGPDataType DataType { get; set; }
        IGPValue Value { get; set; }
        esriGPParameterDirection Direction { get; set; }
        esriGPParameterType ParameterType { get; set; }
        void AddDependency(string dependency);
    }

    /// <summary>A tool parameter: its description and the value the host fills in.</summary>
    public partial class GPParameterClass : IGPParameter3, IGPParameterEdit3
    {
        private readonly List<string> dependencies = new List<string>();
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public IGPDataType DataType { get; set; }
        public IGPValue Value { get; set; }
        public esriGPParameterDirection Direction { get; set; }
        public esriGPParameterType ParameterType { get; set; }
        public void AddDependency(string dependency) { dependencies.Add(dependency); }
    }

    public partial interface IGPMultiValueType : IGPDataType
    {
        IGPDataType MemberDataType { get; set; }
    }

    public partial interface IGPMultiValue
    {
        IGPDataType MemberDataType { get; set; }
        int Count { get; }
        IGPValue get_Value(int index);
        void AddValue(IGPValue value);
    }

    /// <summary>The multi-value type: its text is the members' texts separated by ";".</summary>
    public partial class GPMultiValueTypeClass : IGPMultiValueType
    {
        public IGPDataType MemberDataType { get; set; }
        public IGPValue CreateValue(string text)
        {
            GPMultiValueClass value = new GPMultiValueClass();
            value.MemberDataType = MemberDataType;
            value.SetAsText(text);
            return value;
        }
    }

    public partial class GPMultiValueClass : IGPMultiValue, IGPValue
    {
        private readonly List<IGPValue> values = new List<IGPValue>();
        public IGPDataType MemberDataType { get; set; }
        public int Count { get { return values.Count; } }
        public IGPValue get_Value(int index) { return values[index]; }
        public void AddValue(IGPValue value) { values.Add(value); }
        public string GetAsText() { return string.Join(";", values.ConvertAll(v => v.GetAsText())); }
        public IGPMessage SetAsText(string text)
        {
            values.Clear();
            // Members are split at every ";", empty ones are dropped and the rest trimmed, so
            // "a.tif; b.tif;" gives two members. Single quotes that ArcGIS puts around members
            // containing spaces are kept here as part of the member's text, not removed.
            foreach (string member in text.Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries))
                values.Add(MemberDataType.CreateValue(member.Trim()));
            return new GPMessageClass();
        }
    }

    public partial class GPLong : GPTextValue { }
    public partial class GPLongType : GPTextType<GPLong> { }
    public partial class GPDouble : GPTextValue { }
    public partial class GPDoubleType : GPTextType<GPDouble> { }

    /// <summary>A raster layer as a tool value (ArcToolbox's layer choice).</summary>
    public partial interface IGPRasterDataLayer { }

    /// <summary>A raster layer chosen from the map; its text is the layer's data source.</summary>
    public partial class GPRasterDataLayerClass : GPTextValue, IGPRasterDataLayer { }

    public partial interface IGPUtilities
    {
        IGPMessages InternalValidate(IArray paramInfo, IArray paramvalues, bool updateValues, bool isFullValidate, IGPEnvironmentManager envMgr);
        IGPValue UnpackGPValue(object param);
        IFeatureClass OpenFeatureClassFromString(string catalogPath);
        IRasterDataset OpenRasterDatasetFromString(string catalogPath);
        void DecodeRasterLayer(IGPValue value, out IRasterDataset rasterDataset);
    }

    /// <summary>Parameter checks and opening of the data that tool values name (shapefiles through OGR,
    /// rasters through GDAL).</summary>
    public partial class GPUtilitiesClass : IGPUtilities
    {
        /// <summary>Every required parameter (as the tool describes it in paramInfo) must have a value.</summary>
        public IGPMessages InternalValidate(IArray paramInfo, IArray paramvalues, bool updateValues, bool isFullValidate, IGPEnvironmentManager envMgr)
        {
            // Only missing required values are reported here; updateValues, isFullValidate and
            // envMgr are ignored. ArcObjects' InternalValidate also checks each value against its
            // data type and domain and can update values.
            GPMessagesClass messages = new GPMessagesClass();
            for (int i = 0; i < paramInfo.Count; i++)
            {
                IGPParameter info = (IGPParameter)paramInfo.get_Element(i);
                IGPValue value = i < paramvalues.Count ? ((IGPParameter)paramvalues.get_Element(i)).Value : null;
                if (info.ParameterType == esriGPParameterType.esriGPParameterTypeRequired && (value == null || value.GetAsText() == ""))
                    messages.AddError(735, info.DisplayName + ": Value is required");
            }
            return messages;
        }

        public IGPValue UnpackGPValue(object param)
        {
            return param is IGPParameter ? ((IGPParameter)param).Value : (IGPValue)param;
        }

        public IFeatureClass OpenFeatureClassFromString(string catalogPath) { return ShapefileFeatureClass.Open(catalogPath); }

        public IRasterDataset OpenRasterDatasetFromString(string catalogPath) { return RasterDataset.Open(catalogPath); }

        public void DecodeRasterLayer(IGPValue value, out IRasterDataset rasterDataset)
        {
            rasterDataset = RasterDataset.Open(value.GetAsText());
        }
    }
}

namespace ESRI.ArcGIS.Geoprocessing
{
    public partial interface IGeoProcessorResult
    {
        esriJobStatus Status { get; }
    }

    public partial class GeoProcessorResult : IGeoProcessorResult
    {
        public esriJobStatus Status { get; internal set; }
    }

    public partial interface IGpEnumList
    {
        string Next();
        void Reset();
    }

    /// <summary>Names walked one by one; "" after the last.</summary>
    public partial class GpEnumList : IGpEnumList
    {
        private readonly List<string> names;
        private int position;
        internal GpEnumList(IEnumerable<string> names) { this.names = names.ToList(); }
        public string Next() { return position < names.Count ? names[position++] : ""; }
        public void Reset() { position = 0; }
    }

    public partial interface IGPTool
    {
        string Name { get; }
        string PathName { get; }
    }

    public partial interface IEnumGPTool
    {
        IGPTool Next();
        void Reset();
    }

    public partial interface IGPToolbox
    {
        string Alias { get; }
        string PathName { get; }
        IEnumGPTool Tools { get; }
    }

    public partial interface IEnumGPToolbox
    {
        IGPToolbox Next();
        void Reset();
    }

    public partial interface IToolboxWorkspace
    {
        IEnumGPToolbox Toolboxes { get; }
    }

    /// <summary>Toolbox workspaces are folders of ArcGIS toolboxes, which do not exist here.</summary>
    public partial class ToolboxWorkspaceFactoryClass : IWorkspaceFactory
    {
        public bool IsWorkspace(string fileName) { return false; }
        public IWorkspace OpenFromFile(string fileName, int hWnd) { throw new COMException("No toolbox workspace: " + fileName); }
    }
}
