// Stand-in for ArcObjects' geoprocessor and its tools (ESRI.ArcGIS.Geoprocessor,
// DataManagementTools, DataSourcesGDB; ArcGIS Desktop is not available here): only the types and
// members that the product calls. Of the tools only Delete exists; it deletes a raster dataset.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geoprocessing;

namespace ESRI.ArcGIS.Geoprocessor
{
    public partial interface IGPProcess
    {
        IGeoProcessorResult Run();
    }

    /// <summary>Runs tools; its one environment setting is the workspace (the current folder).</summary>
    public partial class Geoprocessor
    {
        private readonly Dictionary<string, object> environments = new Dictionary<string, object>
        {
            { "workspace", Directory.GetCurrentDirectory() }
        };

        public object Execute(IGPProcess process, ITrackCancel trackCancel) { return process.Run(); }
        public object GetEnvironmentValue(string name) { object v; return environments.TryGetValue(name, out v) ? v : null; }
        public IGpEnumList ListEnvironments(string wildCard) { return new GpEnumList(environments.Keys.Where(k => Matches(k, wildCard))); }

        /// <summary>Folders of the workspace ("Folder"); other workspace types do not exist here.</summary>
        public IGpEnumList ListWorkspaces(string wildCard, string workspaceType)
        {
            string root = (string)environments["workspace"];
            IEnumerable<string> folders = workspaceType == "Folder" || workspaceType == "All" ? Directory.GetDirectories(root) : new string[0];
            return new GpEnumList(folders.Where(f => Matches(Path.GetFileName(f), wildCard)));
        }

        /// <summary>No ArcGIS toolbox is installed here.</summary>
        public IGpEnumList ListToolboxes(string wildCard) { return new GpEnumList(new string[0]); }
        public IGpEnumList ListTools(string wildCard) { return new GpEnumList(new string[0]); }

        private static bool Matches(string name, string wildCard)
        {
            return Regex.IsMatch(name, "^" + Regex.Escape(wildCard).Replace("\\*", ".*") + "$", RegexOptions.IgnoreCase);
        }
    }
}

namespace ESRI.ArcGIS.DataManagementTools
{
    /// <summary>The Delete tool: deletes a raster dataset with its side files.</summary>
    public partial class Delete : ESRI.ArcGIS.Geoprocessor.IGPProcess
    {
        public Delete(object in_data) { this.in_data = in_data; }
        public object in_data { get; set; }

        public IGeoProcessorResult Run()
        {
            try
            {
                ESRI.ArcGIS.DataSourcesRaster.RasterDataset.Open(Convert.ToString(in_data)).Delete();
                return new GeoProcessorResult { Status = esriJobStatus.esriJobSucceeded };
            }
            catch (Exception)
            {
                return new GeoProcessorResult { Status = esriJobStatus.esriJobFailed };
            }
        }
    }
}

namespace ESRI.ArcGIS.DataSourcesGDB
{
    /// <summary>File geodatabases cannot be opened here.</summary>
    public partial class FileGDBWorkspaceFactoryClass : IWorkspaceFactory
    {
        public bool IsWorkspace(string fileName) { return false; }
        public IWorkspace OpenFromFile(string fileName, int hWnd) { throw new COMException("Not a file geodatabase: " + fileName); }
    }
}
