// Stand-in for ArcObjects' ESRI.ArcGIS.Catalog and CatalogUI (ArcGIS Desktop is not available
// here): only the types and members that the product calls. The catalog dialog that picks a
// raster dataset is a file dialog.
using System.Collections.Generic;
using System.Windows.Forms;
using ESRI.ArcGIS.Catalog;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.Catalog
{
    public partial interface IGxObject { }

    public partial interface IGxDataset : IGxObject
    {
        IDataset Dataset { get; }
    }

    public partial interface IEnumGxObject
    {
        IGxObject Next();
    }

    public partial interface IGxObjectFilter
    {
        string Description { get; }
    }

    public partial class GxDataset : IGxDataset
    {
        public IDataset Dataset { get; internal set; }
    }

    public partial class EnumGxObject : IEnumGxObject
    {
        private readonly Queue<IGxObject> objects = new Queue<IGxObject>();
        internal EnumGxObject(IEnumerable<IGxObject> objects) { foreach (IGxObject o in objects) this.objects.Enqueue(o); }
        public IGxObject Next() { return objects.Count > 0 ? objects.Dequeue() : null; }
    }
}

namespace ESRI.ArcGIS.CatalogUI
{
    public partial interface GxDialog
    {
        IGxObjectFilter ObjectFilter { get; set; }
        string Title { get; set; }
        bool RememberLocation { get; set; }
        bool DoModalOpen(int parentWindow, out IEnumGxObject selection);
    }

    /// <summary>Shows raster files only.</summary>
    public partial class GxFilterRasterDatasetsClass : IGxObjectFilter
    {
        public string Description { get { return "Raster datasets|*.tif;*.tiff;*.img;*.asc;*.bil;*.flt|All files|*.*"; } }
    }

    /// <summary>Opens a dataset chosen in a file dialog; the selection is empty when cancelled.</summary>
    public partial class GxDialogClass : GxDialog
    {
        private static string lastFolder;
        public IGxObjectFilter ObjectFilter { get; set; }
        public string Title { get; set; }
        public bool RememberLocation { get; set; }

        /// <summary>
        /// parentWindow is ignored in this stub, so the file dialog is not owned by the given
        /// window as ArcObjects' GxDialog is, and only one dataset can be chosen.
        /// </summary>
        public bool DoModalOpen(int parentWindow, out IEnumGxObject selection)
        {
            List<IGxObject> chosen = new List<IGxObject>();
            using (OpenFileDialog dialog = new OpenFileDialog { Title = Title, Filter = ObjectFilter == null ? "" : ObjectFilter.Description })
            {
                if (RememberLocation && lastFolder != null) dialog.InitialDirectory = lastFolder;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    lastFolder = System.IO.Path.GetDirectoryName(dialog.FileName);
                    chosen.Add(new GxDataset { Dataset = RasterDataset.Open(dialog.FileName) });
                }
            }
            selection = new EnumGxObject(chosen);
            return chosen.Count > 0;
        }
    }
}
