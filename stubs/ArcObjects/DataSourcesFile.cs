// Stand-in for ArcObjects' ESRI.ArcGIS.DataSourcesFile (ArcGIS Desktop is not available here):
// only the types and members that the product calls; shapefiles through GDAL/OGR (Features.cs).
using System.IO;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.DataSourcesFile
{
    public partial class DEShapeFile : GPTextValue { }
    public partial class DEShapeFileType : GPTextType<DEShapeFile> { }

    public partial interface ShapefileWorkspaceFactory : IWorkspaceFactory { }

    public partial class ShapefileWorkspaceFactoryClass : ShapefileWorkspaceFactory
    {
        public bool IsWorkspace(string fileName) { return Directory.Exists(fileName); }

        public IWorkspace OpenFromFile(string fileName, int hWnd)
        {
            if (!Directory.Exists(fileName)) throw new COMException("Folder not found: " + fileName);
            return new ShapefileWorkspace(fileName);
        }
    }

    /// <summary>A folder of shapefiles.</summary>
    public partial class ShapefileWorkspace : IWorkspace, IFeatureWorkspace
    {
        private readonly string folder;
        internal ShapefileWorkspace(string folder) { this.folder = folder; }

        public string PathName { get { return folder; } }

        /// <summary>A folder of shapefiles holds no raster datasets.</summary>
        public IEnumDataset get_Datasets(esriDatasetType datasetType) { return new ESRI.ArcGIS.DataSourcesRaster.EnumDataset(new System.Collections.Generic.List<IDataset>()); }

        private string PathOf(string name) { return Path.Combine(folder, name.EndsWith(".shp") ? name : name + ".shp"); }

        public IFeatureClass OpenFeatureClass(string name) { return ShapefileFeatureClass.Open(PathOf(name)); }

        public IFeatureClass CreateFeatureClass(string name, IFields fields, UID clsid, UID extClsid, esriFeatureType featureType, string shapeFieldName, string configKeyword)
        {
            // Only the name and fields are used here; the class IDs, feature type, shape field
            // name and keyword are ignored, whereas ArcObjects takes the geometry field named by
            // shapeFieldName.
            return ShapefileFeatureClass.Create(PathOf(name), fields);
        }
    }
}
