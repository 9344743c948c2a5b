/*
 * Shared static helpers for an ArcMap extension: a lazily built log4net logger, message boxes that
 * also write to the log, raster-layer lookups in the focus map's table of contents, raster opening
 * through ArcObjects workspace factories or GDAL, and time-string formatting. Most methods catch
 * their own exceptions, log or show them through Logger or MsgError, and return null, "" or false,
 * so callers must check results instead of relying on exceptions. The data-folder code reads a
 * per-user data directory from the registry. GetWorkPath checks that directory's config, examples,
 * def and logs folders and falls back to CopyUserData, which rebuilds them from the installation
 * folder. Logger output is redirected to the same data directory's logs folder, so the registry
 * value should be in place before the first log call.
 */
using System;
using FloodAreaXML;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ESRI.ArcGIS.Framework;
using System.Windows.Forms;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using System.Text.RegularExpressions;
using log4net;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using System.Diagnostics;
using System.IO;
using ESRI.ArcGIS.CatalogUI;
using ESRI.ArcGIS.Catalog;
using log4net.Appender;
using System.Reflection;
using Microsoft.Win32;
using ESRI.ArcGIS.Geoprocessor;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.Geoprocessing;
using System.Net.NetworkInformation;
using System.Diagnostics.CodeAnalysis;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.esriSystem;
using OSGeo.GDAL;
using OSGeo.OSR;
using Path = System.IO.Path;

namespace FloodAreaExtension.Core
{
    /// <summary>
    /// This Class contains general methodes for the extension like logging, out uf registry reading,
    /// layer handling etc.
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// Relative file names, not absolute paths; callers combine them with a base folder such as
        /// assemblyFolder.
        /// </summary>
        public static string FLOODAREAEXE = "x64\\FloodArea.exe";
        public static string PROTECTIONDLL = "Protectionx86.dll";
        public static string DONGELDLL = "DongleProt.dll";
        /// <summary>
        /// Computed once during static initialization from the location of the assembly that holds
        /// this class, so it points at the extension's own folder and not at the host application's
        /// folder.
        /// </summary>
        public static string assemblyFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        /// <summary>
        /// This property provides a global instance of an ILog object for
        /// the whole extension.
        /// </summary>
        private static volatile ILog _logger;

        // errorcode : DESCRIPTION of ERROR as resource key
        public static IDictionary<int, string> ErrDict = new Dictionary<int, string>()
        {
            {-100,"dhmNotFound"},
            {-101,"GridMissMatchGewbereg"},
            {-102,"GridMissMatchWasserstand"},
            {-103,"GridMissMatchRauh"},
            {-104,"GridMissMatchRauh2"},
            {-105,"GridMissMatchWeiterGrid"},
            {-107,"dhmReadingFailed"},
            {-108,"gridReadingFailed"},
            {-109,"GridMissMatchThreshold"},
            {-111,"NoGdalRaster"},
            {-113,"memAllocError"},
            {-114,"readingErrorGdal"},
            {-115,"ReadingErrorMultiGewebergGrids"},
            {-116,"gewberegNotFound"},
            {-117,"wasserstandNotFound"},
            {-118,"noProjection"},
            {-200,"WritingOutputFailed"},
            {-201,"writingOutputFailedDataStrip"},
            {-202,"writingDirectionFailed"},
            {-203,"writingDirectionFailedDataStrip"},
            {-204,"writingVelocityFailed"},
            {-205,"writingVelocityFailedDataStrip"},
            {-500,"wrongContinueMode"},
            {-600,"fatalDivisionByZero"},
            {-700,"txtNotFound"},
            {-701,"kooNotFound"},
            {-702,"kooOutOfRange"},
            {-800,"backupFileNotFound"},
            {-801,"backupFileCorrupt"},
            {-802,"backupKooChanged"},
            {-900,"roughnessDataInconsistance"}
        };

        //Lockobj
        private static readonly Object Monitor = new Object();

        /// <summary>
        /// Static property which initializes an instance of the Logger object once.
        /// </summary>
        /// <value>The logger instance</value>
        public static ILog Logger
        {
            // Double access is guarded by the lock on Monitor, so only one thread can run the
            // initialization below, and later callers reuse the stored instance.
            get
            {
                // Acquire a lock
                lock (Monitor)
                {
                    // Check the field
                    if (_logger == null)
                    {
                        // If anything below throws, a message box is shown. _logger stays set if
                        // GetLogger already succeeded, so initialization is not retried and the
                        // appenders may keep their configured files. Initialization is retried on
                        // the next access only when _logger is still null.
                        try
                        {
                            // Inside this getter the declaring type is Utils, so the logger is
                            // named after this class.
                            _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
                            // Only file appenders from the configured log4net repository are
                            // handled; console or other appender kinds keep their settings.
                            foreach (IAppender app in LogManager.GetRepository().GetAppenders().Where(iAppender => iAppender is FileAppender))
                            {
                                FileAppender appender = app as FileAppender;
                                // The appender with this exact name keeps its configured file;
                                // every other file appender is pointed at the data directory.
                                if (!"FCMAppender".Equals(appender.Name))
                                {
                                    // Day, month and four-digit year with no separators, so one
                                    // log file is used per calendar day and a new one starts when
                                    // the logger is first built on a later day.
                                    string suffix = DateTime.Now.Date.ToString("ddMMyyyy").Replace(".", "");
                                    // The path is the registry data directory plus a logs folder.
                                    // If the registry value is missing or lacks a trailing
                                    // separator the resulting path is malformed, and GetWorkPath
                                    // is what creates that folder and checks write access.
                                    appender.File = RegistryUtils.ReadUserRegistry("Software\\pridatec GmbH\\FloodArea", "FloodData") + "\\logs\\log" + suffix + ".txt";
                                    // ActivateOptions is needed for the new File value to take
                                    // effect; without it the appender keeps writing to its
                                    // previous file.
                                    appender.ActivateOptions();
                                }
                            }
                        }
                        catch(Exception ex) {
                            // Shown directly with MessageBox, not through MsgError, because
                            // MsgError itself uses Logger and would re-enter this getter.
                            MessageBox.Show(FloodAreaExt.ResourceManager.GetString("logger_initError") + " (" + ex.Message + ")", "ERROR!! " + ex.Message, MessageBoxButtons.OK);
                        }
                    }
                    // Return the value
                    return _logger;
                }
            }
        }
        
        /// <summary>
        /// Method converts string from UTF to ascii.
        /// </summary>
        /// <param name="str">The string to be converted.</param>
        /// <returns>String ASCII</returns>
        public static string UTF2ASCII(string str)
        {
            // Encoding.ASCII uses a replacement fallback, so each character outside the 7-bit
            // range becomes '?', for example "Fläche" gives "Fl?che". A null argument makes
            // GetBytes throw.
            Encoding ascii = Encoding.ASCII;
            Encoding utf8 = Encoding.UTF8;
            byte[] utf8Bytes = utf8.GetBytes(str);
            byte[] asciiBytes = Encoding.Convert(utf8, ascii, utf8Bytes);
            return ascii.GetString(asciiBytes);
        }

        /// <summary>
        /// Helper method to get the display path of a raster layer inside a group layer.
        /// </summary>
        /// <param name="layer">the searched raster layer</param>
        /// <param name="root">the group layer to search in</param>
        /// <returns>the display path or an empty string</returns>
        private static string CheckLayerMembership(IRasterLayer layer, ICompositeLayer root)
        {
            // Depth-first search through the group: nested group layers are searched recursively
            // before later siblings, and the first match wins.
            for (int x = 0; x < root.Count; x++)
            {
                ILayer l = root.get_Layer(x);
                if (l is IGroupLayer)
                {
                    // A non-empty result means the raster sits somewhere below this subgroup, so
                    // the subgroup's name is prefixed; group "A" holding group "B" holding raster
                    // "R" yields "A\B\R" once the top-level caller adds "A".
                    string name = CheckLayerMembership(layer, (ICompositeLayer)l);
                    if (!string.IsNullOrEmpty(name))
                    {
                        return l.Name + "\\" + name;
                    }
                }
                else
                {
                    if (l is IRasterLayer)
                    {
                        // Compares references to the same layer object, not names or file paths,
                        // so two layers showing the same file are told apart.
                        if (layer == l)
                        {
                            return layer.Name;
                        }
                    }
                }
            }
            // The empty string is the "not found" signal that the callers test with IsNullOrEmpty.
            return "";
        }

        /// <summary>
        /// Method to get the layer's DisplayName as it is shown in the TOC (filtered after raster layers)
        /// </summary>
        /// <param name="layer">ILayer instance of the desired layer</param>
        /// <returns>the displayName</returns>
        public static string GetLayerDisplayName(IApplication application, IRasterLayer layer)
        {
            // Returns "" when the raster is not in the focus map and null when an exception was
            // shown through MsgError; callers comparing the result must allow for both.
            try {
                IMap m = ((IMxDocument)(application.Document)).FocusMap;
                if (m.LayerCount > 0)
                {
                    // Recursion is off, so only top-level layers are enumerated here; layers
                    // inside group layers are reached through CheckLayerMembership.
                    IEnumLayer enumLayer = m.get_Layers(null, false);
                    enumLayer.Reset();
                    ILayer l = enumLayer.Next();
                    while (l != null)
                    {
                        if (l is IGroupLayer)
                        {
                            string name = CheckLayerMembership(layer, (ICompositeLayer)l);
                            if (!string.IsNullOrEmpty(name))
                            {
                                return l.Name + "\\" + name;
                            }
                            // The enumerator is advanced in both branches; a path that skipped
                            // Next would loop forever on the same layer.
                            l = enumLayer.Next();
                        }
                        else
                        {
                            if ((l is IRasterLayer) && (l == layer))
                            {
                                return layer.Name;
                            }
                            l = enumLayer.Next();
                        }
                    }
                }
                return "";
            } catch (Exception e) {
                Utils.MsgError(e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Method to get the layer's DisplayName as it is shown in the TOC ( filtered after raster layers )
        /// </summary>
        /// <param name="filePath">Path to raster file</param>
        /// <returns>the displayName</returns>
        public static string GetLayerDisplayName(IApplication application, string filePath)
        {
            // Builds "group\name" for a raster that is a direct child of a top-level group, or
            // just "name" for a top-level raster.
            try {
                IMxDocument pMxDoc = ((IMxDocument)(application.Document));
                IMaps ms = pMxDoc.Maps;
                IMap pFocusMap = pMxDoc.FocusMap;
                String preName = "";
                // Unlike the overload taking a layer, this one returns null, not "", when nothing
                // matches. Only direct raster children of a top-level group layer are compared, and
                // file paths are compared case-sensitively.
                for (int i = 0; i < ms.Count; i++)
                {
                    if (ms[i].LayerCount > 0)
                    {
                        // Layers come from the focus map on every pass of the outer loop, so with
                        // several maps the same focus-map layers are searched again, and the
                        // result is the same as with one pass.
                        IEnumLayer enumLayer = pFocusMap.get_Layers(null, false);
                        enumLayer.Reset();
                        ILayer l = enumLayer.Next();
                        while (l != null)
                        {
                            if (l is IGroupLayer)
                            {
                                ICompositeLayer compositeLayer = (ICompositeLayer)l;
                                // preName holds only the top-level group name; rasters in deeper
                                // subgroups are not matched because get_Layer(j) on a subgroup is
                                // not an IRasterLayer.
                                preName = l.Name + "\\";
                                for (int j = 0; j < compositeLayer.Count; j++)
                                {
                                    IRasterLayer item = compositeLayer.get_Layer(j) as IRasterLayer;
                                    if (item != null && item.FilePath.Equals(filePath))
                                    {
                                        return preName + item.Name;
                                    }
                                }
                                l = enumLayer.Next();
                            }
                            else
                            {
                                preName = "";
                                if (l is IRasterLayer)
                                {
                                    IRasterLayer item = (IRasterLayer)l;
                                    if (item.FilePath.Equals(filePath))
                                    {
                                        return item.Name;
                                    }
                                }

                                l = enumLayer.Next();
                            }
                        }
                    }
                }
                return null;
            } catch (Exception e) {
                Utils.MsgError(e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Helper method to get raster layers from group layers internal
        /// </summary>
        private static List<IRasterLayer> GetRasterLayerFromGroupLayer(ICompositeLayer layer)
        {
            // Recursive collector for one group layer. uniqueList only suppresses repeats among
            // this group's direct children; rasters returned from subgroups are appended without
            // that check.
            List<IRasterLayer> layerList = new List<IRasterLayer>();
            List<IRasterLayer> uniqueList = new List<IRasterLayer>();
            for (int j = 0; j < layer.Count; j++)
            {
                ILayer item = layer.get_Layer(j);
                if (item is IGroupLayer)
                {
                    // Rasters from nested groups are appended in encounter order, so the result
                    // follows the table-of-contents order, depth-first.
                    layerList.AddRange(GetRasterLayerFromGroupLayer((ICompositeLayer)item));
                }
                else
                {
                    if (item is IRasterLayer)
                    {
                        IRasterLayer l = (IRasterLayer)item;
                        if (!uniqueList.Contains(l))
                        {
                            uniqueList.Add(l);
                            layerList.Add(l);
                        }
                    }
                }
            }
            return layerList;
        }

        /// <summary>
        /// Method to get all RasterLayers listed in TOC
        /// </summary>
        /// <param name="application">the ArcMap application</param>
        /// <returns>the raster layers or null if there are none</returns>
        public static List<IRasterLayer> GetRasterLayerFromToc(IApplication application)
        {
            // Collects rasters from both top-level entries and group layers of the focus map, and
            // returns null rather than an empty list when none exist.
            try
            {
                IMxDocument pMxDoc = ((IMxDocument)(application.Document));
                IMaps ms = pMxDoc.Maps;
                IMap pFocusMap = pMxDoc.FocusMap;
                List<IRasterLayer> availableLayers = new List<IRasterLayer>();
                // uniqueLayers keeps a top-level raster from being added again on later passes of
                // the map loop. Layers coming from group layers are appended unless already listed.
                List<IRasterLayer> uniqueLayers = new List<IRasterLayer>();
                for (int i = 0; i < ms.Count; i++)
                {
                    if (ms[i].LayerCount > 0)
                    {
                        IEnumLayer enumLayer = pFocusMap.get_Layers(null, false);
                        enumLayer.Reset();
                        ILayer l = enumLayer.Next();
                        while (l != null)
                        {
                            if (l is IGroupLayer)
                            {
                                // Enumerable.Except yields distinct items not already in
                                // availableLayers, so a raster returned more than once by a group,
                                // or already collected, is added only once.
                                availableLayers.AddRange(GetRasterLayerFromGroupLayer((ICompositeLayer)l).Except(availableLayers));
                                l = enumLayer.Next();

                            }
                            else
                            {
                                if (l is IRasterLayer)
                                {
                                    IRasterLayer item = (IRasterLayer)l;
                                    if (!uniqueLayers.Contains(item))
                                    {
                                        uniqueLayers.Add(item);
                                        availableLayers.Add(item);
                                    }
                                }
                                l = enumLayer.Next();
                            }
                        }
                    }
                }
                if (availableLayers.Count > 0)
                {
                    return availableLayers;
                }
                // Callers must treat null as "no raster layers" and also as the error result from
                // the catch block below.
                return null;
            }
            catch (Exception e)
            {
                Utils.MsgError(e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Method to open a file selector dialog 
        /// </summary>
        /// <returns>path to file</returns>
        public static IRasterLayer GetRasterWithFileselectorDialog(IApplication application, int handle)
        {
            // Returns the layer built from the chosen dataset, or null on cancel or error. The
            // returned layer is a new object even when a layer with the same file is already in
            // the map.
            try
            {
                GxDialog myDlg = new GxDialogClass();
                IGxObjectFilter filterRasterDatasets = new GxFilterRasterDatasetsClass();
                myDlg.ObjectFilter = filterRasterDatasets;
                myDlg.Title = FloodAreaExt.ResourceManager.GetString("stuff_ChooseFile");
                myDlg.RememberLocation = true;

                IEnumGxObject ieo;
                // -1 is the sentinel for "use the ArcMap main window as the dialog owner"; any
                // other value is used as the owner window handle.
                if (handle == -1)
                {
                    myDlg.DoModalOpen(application.hWnd, out ieo);
                }
                else myDlg.DoModalOpen(handle, out ieo);

                // A cancelled dialog gives no enumeration.
                IGxObject cObj = ieo == null ? null : ieo.Next();
                if (cObj != null)
                {
                    // The raster-dataset filter restricts the selection to raster datasets, so the
                    // casts to IGxDataset and IRasterDataset2 are expected to succeed; a failure
                    // ends in the catch block.
                    IDataset dataset = ((IGxDataset)cObj).Dataset;

                    IRasterLayer rLayer = new RasterLayerClass();
                    IRasterDataset2 rds = (IRasterDataset2)dataset;
                    rLayer.CreateFromDataset(rds);
                    IMxDocument pMxDoc = ((IMxDocument)(application.Document));
                    IMap pFocusMap = pMxDoc.FocusMap;
                    // Recursive enumeration, so rasters inside group layers are compared too;
                    // group layers themselves are skipped.
                    IEnumLayer enumLayer = pFocusMap.get_Layers(null, true);
                    ILayer l = enumLayer.Next();
                    bool gLayerExists = false;

                    while (l != null)
                    {
                        if (!(l is GroupLayer))
                        {
                            IRasterLayer iL = l as IRasterLayer;
                            // File paths are compared with ==, which is case-sensitive, so the
                            // same file spelled with different case counts as a new layer and is
                            // added again.
                            if (iL != null && rLayer.FilePath == iL.FilePath)
                            {
                                gLayerExists = true;
                            }
                        }
                        l = enumLayer.Next();
                    }
                    // The view is refreshed before the optional AddLayer.
                    pMxDoc.ActiveView.Refresh();
                    if (!gLayerExists)
                    {
                        pFocusMap.AddLayer(rLayer);
                    }
                    return rLayer;
                }
                return null;
            }
            catch (Exception e)
            {
                Utils.MsgError(e.ToString());
                return null;
            }
        }

        /// <summary>
        /// This method returns a selection index for reprojecting the vector input files menu box in AreaMain
        /// and sets the map to the correct unit
        /// </summary>
        public static int GetUnitSel(string esriUnitStr, IApplication app)
        {
            // Maps ArcObjects unit names to list positions: meters 1, centimeters 2, millimeters
            // 3, inches 4, feet 5, yards 6. Negative values mean the map unit cannot be used, with
            // -3 for points, -2 for decimal degrees and -1 for any unlisted unit.
            switch (esriUnitStr)
            {
                case "esriInches":
                    return 4;
                case "esriFeet":
                    return 5;
                case "esriYards":
                    return 6;
                case "esriMillimeters":
                    return 3;
                case "esriCentimeters":
                    return 2;
                case "esriMeters":
                    return 1;
                case "esriPoints":
                    string mapNotInPointMessage = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_LabelMapUnitNotPoint");
                    MessageBox.Show(mapNotInPointMessage, FloodAreaExt.ResourceManager.GetString("animation_LabelWarnung"));
                    // Points and decimal degrees show a warning first; the caller receives only
                    // the negative code and has to stop or react itself.
                    return -3;
                case "esriDecimalDegrees":
                    string mapNotInDegMessage = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_LabelMapUnitNotGrad");
                    MessageBox.Show(mapNotInDegMessage, FloodAreaExt.ResourceManager.GetString("animation_LabelWarnung"));
                    return -2;
                // Unknown units are treated as meters: the user is warned, the focus map's unit is
                // switched to meters when an application is given, and 1 is returned even if that
                // switch fails and is only logged.
                case "esriUnknownUnits":
                    string notFindMessage = FloodAreaExt.ResourceManager.GetString("stuff_NoMapUnitMeter");
                    MessageBox.Show(notFindMessage, FloodAreaExt.ResourceManager.GetString("animation_LabelWarnung"));
                    try
                    {
                        if (app != null)
                        {
                            ((IMxDocument)(app.Document)).FocusMap.MapUnits = esriUnits.esriMeters;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("Utils.getUnitSel(): " + ex.Message);
                    }
                    return 1;
                default:
                    break;
            }
            return -1;
        }

        /// <summary>
        /// Reopens the layer's file through a raster workspace and returns its spatial reference as
        /// a projected coordinate system, or null when it has none, has an unknown reference or
        /// cannot be read.
        /// </summary>
        public static IProjectedCoordinateSystem5 CheckRasterReference(IRasterLayer layer)
        {
            IProjectedCoordinateSystem5 pcs = null;
            IWorkspaceFactory2 pRasterWorkspaceFactory = new RasterWorkspaceFactoryClass();
            try
            {
                // The layer object is cast to IDataset to reach its workspace path; the dataset is
                // then opened again by file name in that folder.
                IDataset pDataSet = (IDataset)layer;
                IRasterWorkspace rasterWorkspace = (IRasterWorkspace)pRasterWorkspaceFactory.OpenFromFile(pDataSet.Workspace.PathName, 0);
                IRasterDataset qryRasterDataset = rasterWorkspace.OpenRasterDataset(Path.GetFileName(layer.FilePath));

                //get its spatial reference
                if (qryRasterDataset is IGeoDataset)
                {
                    ISpatialReference pRasterSpatRef = ((IGeoDataset)(qryRasterDataset)).SpatialReference;
                    // The reference is accepted when either the implementation code is non-zero or
                    // the name is not "Unknown". A geographic reference fails the cast below; that
                    // failure is logged and null is returned.
                    if (pRasterSpatRef.SpatialReferenceImpl != 0 || pRasterSpatRef.Name != "Unknown")
                    {
                        pcs = (IProjectedCoordinateSystem5)pRasterSpatRef;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Utils.CheckRasterReference():\n " + ex.Message);
            }
            return pcs;
        }

        /// <summary>
        /// Reads the projection of a file with GDAL instead of ArcObjects and wraps it as an OSR
        /// spatial reference; null comes back when opening or parsing throws.
        /// </summary>
        public static OSGeo.OSR.SpatialReference GetRasterSpatialReference(string filePath)
        {
            OSGeo.OSR.SpatialReference srefRaster = null;
            try
            {
                // GDAL and OGR are configured and all drivers registered on every call before
                // Gdal.Open.
                GdalConfiguration.ConfigureGdal();
                GdalConfiguration.ConfigureOgr();
                Gdal.AllRegister();
                using (OSGeo.GDAL.Dataset rasterDataset = Gdal.Open(filePath, Access.GA_ReadOnly))
                {
                    // GetProjectionRef returns the projection as WKT; a raster without projection
                    // gives an empty WKT, and the resulting reference is still returned.
                    string projInWkt = rasterDataset.GetProjectionRef();
                    srefRaster = new OSGeo.OSR.SpatialReference(projInWkt);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Utils.CheckRasterReference():\n " + ex.Message);
            }
            return srefRaster;
        }

        /// <summary>
        /// This Method returns the selected raster in an ArcGIS raster object ( filter raster layers )
        /// </summary>
        public static IRaster GetRaster(IApplication application, ComboBox box)
        {
            // Finds the raster whose table-of-contents display name, as built by
            // GetLayerDisplayName, equals the text selected in the combo box, and returns the
            // first match's IRaster.
            try
            {
                IMaps ms = ((IMxDocument)(application.Document)).Maps;
                UID ruid = new UIDClass();
                // The UID holds the IRasterLayer interface GUID in braces format, so get_Layers
                // yields only raster layers, including those inside group layers.
                ruid.Value = typeof(IRasterLayer).GUID.ToString("B");

                for (int i = 0; i < ms.Count; i++)
                {
                    IMap map = ms[i];
                    if (map.LayerCount > 0)
                    {
                        IEnumLayer enumLayer = map.get_Layers(ruid, true);
                        enumLayer.Reset();
                        ILayer l = enumLayer.Next();
                        String layerNameToSearch = "";
                        // With no selection the search text stays "", which only matches a layer
                        // whose display name comes back empty.
                        if (box.SelectedIndex != -1)
                        {
                            layerNameToSearch = box.SelectedItem.ToString();
                        }
                        while (l != null)
                        {
                            IRasterLayer item = (IRasterLayer)l;
                            if (Utils.GetLayerDisplayName(application, item).Equals(layerNameToSearch))
                            {
                                return item.Raster;
                            }
                            l = enumLayer.Next();
                        }
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                Logger.Error("Utils.getRaster():\n " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// This method converts a string as hour into a string formed to hour format ( for animation )
        /// </summary>
        /// <param name="str">hour as String</param>
        /// <returns>String formed as HH:mm:ss -> for TimeSpan</returns>
        public static string String2Time(string str)
        {
            // Hours given with a '.' decimal separator regardless of the current culture,
            // converted to seconds and formatted by TimeSpan. For example "1.5" gives 5400 s and
            // "01:30:00"; the first eight characters drop any fractional seconds, so "0.0001"
            // gives "00:00:00".
            System.Globalization.NumberFormatInfo provider = System.Globalization.CultureInfo.GetCultureInfo("en-US").NumberFormat;
            return Convert.ToString(TimeSpan.FromSeconds(Double.Parse(str, provider) * 3600)).Substring(0, 8);
        }

        /// <summary>
        /// Builds "HH:MM:SS" by hand from decimal hours. For example "1.5": hour 1 gives "01:", the
        /// fraction 0.5 is 1800 s, which gives 30 minutes and 0 seconds, so the result is
        /// "01:30:00". Hours of 10 or more are written unpadded, for example "12.25" gives
        /// "12:15:00".
        /// </summary>
        public static string str2time(string str)
        {
            System.Globalization.NumberFormatInfo provider = System.Globalization.CultureInfo.GetCultureInfo("en-US").NumberFormat;
            try
            {
                double num = Double.Parse(str, provider);
                decimal hour = (decimal)Math.Truncate(num);
                // sth is the fractional part of the hours; the decimal hour is converted back to a
                // floating value so the subtraction stays in double.
                double sth = num - (float)hour;
                string time = "";
                if (hour > 0)
                {
                    if (hour < 10)
                    {
                        time = "0" + hour.ToString() + ":";
                    }
                    else
                    {
                        time = hour.ToString() + ":";
                    }
                }
                else
                {
                    time = "00:";
                }
                // Whole minutes and seconds come from the fraction's seconds, rounded to a millionth
                // so that 1.15 h gives 9 minutes and not 8 minutes 59 seconds.
                decimal minu = (decimal)(Math.Truncate(Math.Round(sth * 3600d, 6) / 60d));
                if (minu > 0)
                {
                    if (minu < 10)
                    {
                        time = time + "0" + minu.ToString() + ":";
                    }
                    else
                    {
                        time = time + minu.ToString() + ":";
                    }
                }
                else { time = time + "00:"; }
                // Remaining whole seconds, taken from the same rounded seconds as the minutes so
                // that minutes and seconds add up consistently.
                sth = Math.Truncate(Math.Round(sth * 3600d, 6)) - (double)minu * 60d;
                if (sth > 0)
                {
                    if (sth < 10)
                    {
                        time = time + "0" + sth.ToString();
                    }
                    else
                    {
                        time = time + sth.ToString();
                    }
                }
                else { time = time + "00"; }
                return time;
            }
            catch (Exception e)
            {
                Logger.Error("Utils.str2time():\n Die von Ihnen angegebene Zahl ist nicht korrekt!!\n" + e.Message);
                // When parsing fails but the input already contains a colon, it is treated as a
                // ready-made time string and returned unchanged; other invalid input gives "".
                if (str.Contains(":"))
                {
                    return str;
                }
            }
            return "";
        }

        /// <summary>
        /// Method to show error messageBox with following error message.
        /// </summary>
        public static void MsgError(string errMsg)
        {
            // The box is shown before logging, and the title falls back to a plain "Error" when
            // resources are not loaded yet, so this can run during early startup.
            MessageBox.Show(errMsg, FloodAreaExt.ResourceManager == null ? "Error" : FloodAreaExt.ResourceManager.GetString("stuff_Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            if (Logger.IsDebugEnabled)
            {
                // In debug logging a stack trace of the current call, with file and line
                // information where available, is appended to the logged text only; the user saw
                // the message without it.
                errMsg += "\n" + new StackTrace(true)?.ToString();
            }
            Logger.Error(errMsg);
        }

        /// <summary>
        /// Method to show warning messageBox with following error message.
        /// </summary>
        public static void MsgWarning(string warnMsg)
        {
            if (warnMsg == null)
            {
                warnMsg = "";
            }
            // Trailing and then leading whitespace, including line breaks, is removed so the log
            // line and the dialog text have no blank edges.
            warnMsg = Regex.Replace(warnMsg, @"[\s\n\r]+$", "");
            warnMsg = Regex.Replace(warnMsg, @"^[\s\n\r]+", "");
            Logger.Warn(warnMsg);
            MessageBox.Show(warnMsg, FloodAreaExt.ResourceManager.GetString("stuff_Achtung"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Method to show a question messageBox with following question message.
        /// </summary>
        /// <param name="qMsg">the question message to display.</param>
        /// <returns>result of the user's choice.</returns>
        public static DialogResult MsgQuestion(string qMsg)
        {
            // Null is turned into an empty question so the message box and the log line below both
            // work.
            if (qMsg == null)
            {
                qMsg = "";
            }
            DialogResult result = MessageBox.Show(qMsg, FloodAreaExt.ResourceManager.GetString("stuff_Achtung"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // The answer is logged as "Yes" or "No" for tracing what the user chose.
            Logger.Info("Question: " + qMsg + ", Answer: " + result.ToString());
            return result;
        }

        /// <summary>
        /// Method to check, if a given path contains forbidden chars
        /// </summary>
        /// <param name="path">the path to be checked in proper format unknown</param>
        public static bool PathWithSpecChars(string path)
        {
            // Null and empty paths count as clean and return false.
            if (String.IsNullOrEmpty(path))
            {
                return false;
            }
            // Every character from Path.GetInvalidPathChars is placed inside a regex character
            // class, so a single invalid character anywhere in the path gives true.
            string invalidChars = new string(Path.GetInvalidPathChars());
            return path != null && Regex.IsMatch(path, "[" + invalidChars + "]");
        }
        /// <summary>
        /// Method to open a RasterDataset at a specific path.
        /// </summary>
        /// <param name="path">The raster dataset path.</param>
        /// <returns>raster dataset.</returns>
        public static IRasterDataset3 OpenRasterDataset(string path)
        {
            // The path is split into folder and file name, because raster datasets are opened by
            // name inside a raster workspace folder.
            string dirPath = Path.GetDirectoryName(path);
            string filename = Path.GetFileName(path);
            // A path ending in a separator has an empty file name and cannot name a dataset, so
            // null is returned without touching ArcObjects.
            if (filename == "")
            {
                return null;
            }
            try
            {
                IWorkspaceFactory pRasterWorkspaceFactory = new RasterWorkspaceFactoryClass();
                // IsWorkspace guards OpenFromFile: a folder that is not a raster workspace returns
                // null instead of throwing.
                if (pRasterWorkspaceFactory.IsWorkspace(dirPath))
                {
                    IRasterWorkspace rasterWorkspace = (IRasterWorkspace)pRasterWorkspaceFactory.OpenFromFile(dirPath, 0);
                    return (IRasterDataset3)rasterWorkspace.OpenRasterDataset(filename);
                }
                return null;
            }
            catch (Exception e)
            {
                Logger.Error("Utils.openRasterDataset: RasterPath = " + path + ", Msg: " + e.Message, e);
                return null;
            }
        }

        /// <summary>
        /// Same lookup as OpenRasterDataset, but only the dataset's Format string is returned;
        /// every failure, including a missing folder or file, gives "".
        /// </summary>
        public static string RasterDatasetFormat(string path)
        {
            string dirPath = Path.GetDirectoryName(path);
            string filename = Path.GetFileName(path);
            if (filename == "")
            {
                return "";
            }
            try
            {
                IWorkspaceFactory pRasterWorkspaceFactory = new RasterWorkspaceFactoryClass();
                if (pRasterWorkspaceFactory.IsWorkspace(dirPath))
                {
                    IRasterWorkspace rasterWorkspace = (IRasterWorkspace)pRasterWorkspaceFactory.OpenFromFile(dirPath, 0);
                    return rasterWorkspace.OpenRasterDataset(filename).Format;
                }
                return "";
            }
            catch (Exception e)
            {
                Logger.Error("Utils.RasterDatasetFormat: RasterPath = " + path + ", Msg: " + e.Message, e);
                return "";
            }
        }

        /// <summary>
        /// Returns the layer at a zero-based position in the map's recursive layer enumeration, or
        /// null for a null map, an empty map, a negative index or an index past the end.
        /// </summary>
        public static ILayer GetLayerAtIndex(long index, IMap currMap)
        {
            try
            {
                if (currMap == null) { return null; }
                if (currMap.LayerCount == 0) { return null; }
                if (index < 0) { return null; }
                // Starts at -1 so the first enumerated layer, after the increment, has position 0.
                long i = -1;
                IEnumLayer enumLayer = currMap.get_Layers(null, true);
                enumLayer.Reset();
                ILayer l = enumLayer.Next();
                while (l != null)
                {
                    i++;
                    if (i == index) { return l; }
                    l = enumLayer.Next();
                }
                return null;
            }
            catch (Exception ex)
            {
                Logger.Error("Utils.getLayerAtIndex error", ex);
                return null;
            }
        }

        /// <summary>
        /// Only default metadata is supported: an empty raster path or one inside a def folder
        /// reads the key from the config; any other path throws. The path itself is not passed on,
        /// so the value depends on the key alone.
        /// </summary>
        public static string ReadMetaData(string keystring, string rasterpath)
        {
            if (rasterpath == "" || rasterpath.Contains("def\\"))
            {
                return MetaDataConfig.Read(keystring);
            }
            else
            {
                throw new Exception("If you see this Error: there is a metadata transformation error. Fix the GUI!!");
            }
        }

        /// <summary>
        /// Methode to check all files and folders of FloodArea-Data based on the stored path to it.
        /// </summary>
        /// <returns>True if all required Folders and Files are existing else false.</returns>
        public static bool GetWorkPath()
        {
            // Returns true when the data directory is complete: a current config.xml, an examples
            // folder, a non-empty def folder and a writable logs folder. Any failed check triggers
            // one CopyUserData run, whose result is returned.
            bool filesOk = true;
            try
            {
                // Read DataDir of FloodArea
                string dataDir = RegistryUtils.ReadUserRegistry("Software\\pridatec GmbH\\FloodArea", "FloodData");
                // With no stored directory, the default below the roaming application-data folder
                // is written to the registry and used. It ends with a separator because the paths
                // below are built by plain concatenation.
                if (dataDir == "")
                {
                    string userDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                    RegistryUtils.WriteUserRegistry("Software\\pridatec GmbH\\FloodArea", "FloodData", userDir + "\\pridatecGmbH\\FloodArea\\");
                    Logger.Debug("Floodarea Path in Registry not found. Set: " + userDir);
                    dataDir = userDir + "\\pridatecGmbH\\FloodArea\\";
                }
                //Check for Config.xml --> only available and valid from v11.0 on.
                if (File.Exists(dataDir + "def\\config.xml"))
                {
                    // A config.xml is only checked when present; a missing version or one
                    // different from MetaDataConfig.config_version marks the data as outdated. A
                    // non-numeric version makes Convert throw, which ends in the outer catch and
                    // its copy attempt.
                    String configversion = MetaDataConfig.Read("FloodArea/ConfigVersion");
                    if (String.IsNullOrEmpty(configversion) || MetaDataConfig.config_version != Convert.ToInt32(configversion))
                    {
                        Logger.Warn("Configfile is outdated");
                        filesOk = false;
                    }
                }
                // Check if directory examples is existing
                string examplesPath = dataDir + "examples";
                if (!Directory.Exists(examplesPath))
                {
                    Logger.Debug("Path: " + examplesPath + " not found.");
                    filesOk = false;
                }
                // Check if directory def is existing and contains files
                string defPath = dataDir + "def";
                // GetFiles is evaluated only when def exists, because the || short-circuits.
                if (!Directory.Exists(defPath) || Directory.GetFiles(defPath).Length < 1)
                {
                    Logger.Debug("Path: " + defPath + " not found.");
                    filesOk = false;
                }
                // Check if Path for logging is existing
                string logPath = dataDir + "logs";
                try
                {
                    if (!Directory.Exists(logPath))
                    {
                        Logger.Debug("Path: " + logPath + " not found. Create it.");
                        Directory.CreateDirectory(logPath);
                    }
                    //Testing write access
                    System.IO.File.AppendAllText(logPath + "\\test.log", "bla");
                    System.IO.File.Delete(logPath + "\\test.log");
                }
                catch(Exception e)
                {
                    Logger.Debug(e.ToString());
                    filesOk = false;
                }
                if (!filesOk)
                {
                    filesOk = CopyUserData();
                }
                return filesOk;
            }
            catch (Exception e)
            {
                Logger.Error("Error while trying to retrieve the WorkPath", e);
                // Even after an unexpected error the copy is attempted, and its result becomes the
                // return value.
                if (CopyUserData()) return true;
                return false;
            }
        }

        /// <summary>
        /// Copy user data to a new place.
        /// </summary>
        /// <returns>true if no error else false.</returns>
        private static bool CopyUserData()
        {
            // Rebuilds the per-user data directory from the installation folder and returns false
            // if any copy step fails or the user or installation folder is missing. The logs
            // folder is left untouched.
            try
            {
                Logger.Debug("Start copy User Data.");
                bool filesOk = true;
                

                // Read ApplicationPath of FloodArea
                string applicationDir = RegistryUtils.ReadLocalMRegistry("Software\\pridatec GmbH\\FloodArea", "DataDir");

                string userDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                //Write Registry User
                RegistryUtils.WriteUserRegistry("Software\\pridatec GmbH\\FloodArea", "FloodData", userDir + "\\pridatecGmbH\\FloodArea\\");
                string dataDir = RegistryUtils.ReadUserRegistry("Software\\pridatec GmbH\\FloodArea", "FloodData");
                // Nothing is deleted or copied when either source or target base folder is
                // missing.
                if (!Directory.Exists(userDir) || !Directory.Exists(applicationDir))
                {
                    Logger.Warn("Utils.copyUserData() -> UserDirectory or ApplicationPath cannot be found!! Please contact your administrator!");
                    return false;
                }
                //Check if dataDir exist. Delete it
                if (Directory.Exists(dataDir))
                {
                    Logger.Debug("Path: " + dataDir + " exists. Delete it.");
                    List<string> folderlist = new List<string>();
                    folderlist.Add("def");
                    folderlist.Add("examples");
                    foreach (string folder in folderlist)
                    {
                        try
                        {
                            // Missing folders are ignored; any other deletion error is rethrown to
                            // the outer catch and ends the copy with false.
                            Directory.Delete(dataDir + folder, true);
                        }
                        catch (DirectoryNotFoundException)
                        { }
                        catch (Exception)
                        { throw; }
                    }
                }
                Directory.CreateDirectory(dataDir);

                // create subfolders
                string strPath = applicationDir + "def";
                string strUserPath = dataDir + "def";
                string cpConffile = Path.Combine(strPath, "config.xml");
                string targetconfPath = Path.Combine(strUserPath, "config.xml");
                if (!Directory.Exists(strUserPath))
                {
                    Logger.Debug("Path: " + strUserPath + " not exist. Create it.");
                    Directory.CreateDirectory(strUserPath);
                }
                // Only config.xml is copied from the installed def folder, overwriting the user's
                // copy.
                File.Copy(cpConffile, targetconfPath, true);

                strPath = applicationDir + "examples";
                strUserPath = dataDir + "examples";

                if (!Directory.Exists(strUserPath))
                {
                    Directory.CreateDirectory(strUserPath);
                }
                // The && short-circuits: after the first failed copy, later CopyAllFilesFromDir
                // calls are skipped, though the subfolders are still created.
                filesOk = filesOk && CopyAllFilesFromDir(strPath, strUserPath);
                // Only one level of example subfolders is copied; files in deeper folders are not
                // copied.
                foreach (string dir in Directory.GetDirectories(strPath))
                {
                    string exname = Path.GetFileName(dir);
                    char ds = Path.DirectorySeparatorChar;
                    Directory.CreateDirectory(strUserPath + ds + exname);
                    filesOk = filesOk && CopyAllFilesFromDir(strPath + ds + exname, strUserPath + ds + exname);
                }
                return filesOk;
            }
            catch (Exception e)
            {
                Logger.Error("Could not copy user data!", e);
                return false;
            }
        }

        /// <summary>
        /// Flat copy with overwrite of the files directly inside sourcePath. It returns false when
        /// the source folder is missing or a copy throws; files copied before the failure stay in
        /// place.
        /// </summary>
        private static bool CopyAllFilesFromDir(string sourcePath, string targetPath)
        {
            try
            {
                if (Directory.Exists(sourcePath))
                {
                    // Copy all files of sourcePath to targetPath
                    foreach (string cpPath in Directory.GetFiles(sourcePath))
                    {
                        string fileName = Path.GetFileName(cpPath);
                        string filePath = Path.Combine(targetPath, fileName);
                        File.Copy(cpPath, filePath, true);
                    }
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                Logger.Error("Utils.copyAllFIlesFromDir() -> " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Debug helper that logs the alias and path of each toolbox in a toolbox workspace,
        /// followed by the name and path of each of its tools.
        /// </summary>
        public static void ListToolboxes(IWorkspace ws)
        {
            IToolboxWorkspace pTbWS = ws as IToolboxWorkspace;

            // A workspace that does not support IToolboxWorkspace is only noted in the debug log;
            // nothing is thrown.
            if (pTbWS == null)
            {
                Logger.Debug("not a toolbox workspace");
            }
            else
            {
                IEnumGPToolbox pToolboxes = pTbWS.Toolboxes;
                pToolboxes.Reset();

                IGPToolbox pGPToolbox;
                while ((pGPToolbox = pToolboxes.Next()) != null)
                {
                    Logger.Debug("Toolbox: " + pGPToolbox.Alias + ", Path: " + pGPToolbox.PathName);
                    IEnumGPTool pTools = pGPToolbox.Tools;
                    pTools.Reset();
                    IGPTool pTool;
                    while ((pTool = pTools.Next()) != null)
                    {
                        Logger.Debug("Tool: " + pTool.Name + ", Path: " + pTool.PathName);
                    }
                }
            }
        }

        /// <summary>
        /// Debug dump of the geoprocessor's toolboxes, tools, folder, Access and file geodatabase
        /// workspaces, environments and current workspace setting. Exceptions are not caught here
        /// and reach the caller.
        /// </summary>
        public static void DebugGpTools(ESRI.ArcGIS.Geoprocessor.Geoprocessor gp)
        {
            // GP DEBUG ===========================================================
            IGpEnumList en = gp.ListToolboxes("*");
            en.Reset();
            string name = en.Next();
            // These enumerations signal their end with an empty string, not null, so each loop
            // stops at the first "".
            while (name != "")
            {
                Logger.Debug("Toolbox: " + name);
                name = en.Next();
            }
            Logger.Debug("----------");

            IGpEnumList tl = gp.ListTools("*");
            tl.Reset();
            name = tl.Next();
            while (name != "")
            {
                Logger.Debug("Tool: " + name);
                name = tl.Next();
            }
            Logger.Debug("----------");

            IGpEnumList workspace = gp.ListWorkspaces("*", "Folder");
            workspace.Reset();
            name = workspace.Next();
            while (name != "")
            {
                Logger.Debug("Work: " + name);
                name = workspace.Next();
            }
            Logger.Debug("----------");

            workspace = gp.ListWorkspaces("*", "Access");
            workspace.Reset();
            name = workspace.Next();
            while (name != "")
            {
                Logger.Debug("Work: " + name);
                name = workspace.Next();
            }
            Logger.Debug("----------");

            workspace = gp.ListWorkspaces("*", "FileGDB");
            workspace.Reset();
            name = workspace.Next();
            while (name != "")
            {
                Logger.Debug("Work: " + name);
                name = workspace.Next();
            }
            Logger.Debug("----------");

            IGpEnumList enven = gp.ListEnvironments("*");
            enven.Reset();
            name = enven.Next();
            while (name != "")
            {
                Logger.Debug("Env: " + name);
                name = enven.Next();
            }
            Logger.Debug("----------");

            // The current workspace environment value is logged and then opened as a file
            // geodatabase to list its toolboxes; an unset or non-geodatabase workspace makes the
            // following call throw.
            var envv = gp.GetEnvironmentValue("workspace");
            Logger.Debug("workspace: " + envv);
            Logger.Debug("----------");
            Utils.ListToolboxes(new FileGDBWorkspaceFactoryClass().OpenFromFile(envv.ToString(), 0));
            Logger.Debug("----------");
            Utils.ListToolboxes(new ToolboxWorkspaceFactoryClass().OpenFromFile(@"C:\Program Files (x86)\ArcGIS\Desktop10.0\ArcToolbox\Toolboxes", 0));
        }

        /// <summary>
        /// Adds the raster at path to the focus map unless a non-group layer with exactly that file
        /// path is already there. The result is true in both cases and false only when loading or
        /// adding throws.
        /// </summary>
        public static bool LoadLayerToToc(IApplication app, string path)
        {
            try
            {
                IMxDocument pMxDoc = (IMxDocument)(app.Document);
                IMap pFocusMap = pMxDoc.FocusMap;
                IRasterLayer rLayer = new RasterLayerClass();
                IEnumLayer enumLayer = pFocusMap.get_Layers(null, true);
                enumLayer.Reset();
                ILayer l = enumLayer.Next();
                while (l != null)
                {
                    if (!(l is GroupLayer))
                    {
                        IRasterLayer iL = l as IRasterLayer;
                        // Exact, case-sensitive path comparison; the search includes rasters
                        // nested in group layers because the enumeration is recursive.
                        if (iL != null && iL.FilePath == path)
                        {
                            return true;
                        }
                    }
                    l = enumLayer.Next();
                }
                // The layer is built from the path only after the duplicate search, so an existing
                // entry is not loaded again.
                rLayer.CreateFromFilePath(path);
                pFocusMap.AddLayer(rLayer);
                // The view refresh draws the new layer, and UpdateContents makes the table of
                // contents show it.
                pMxDoc.ActivatedView.Refresh();
                pMxDoc.UpdateContents();
                return true;
            }
            catch (Exception e)
            {
                Logger.Error("loadLayerToTOC: Fehler beim Versuch das GRID mit Pfad "
                            + path + " zu laden!", e);
                return false;
            }
        }

        /// <summary>
        /// Same recursive search as LoadLayerToToc without loading anything; an exception during
        /// the search is logged and reported as false.
        /// </summary>
        public static bool IsLayerInToc(IApplication app, string path)
        {
            try
            {
                IMxDocument pMxDoc = (IMxDocument)(app.Document);
                IMap pFocusMap = pMxDoc.FocusMap;
                IEnumLayer enumLayer = pFocusMap.get_Layers(null, true);
                enumLayer.Reset();
                ILayer l = enumLayer.Next();
                while (l != null)
                {
                    if (!(l is GroupLayer))
                    {
                        IRasterLayer iL = l as IRasterLayer;
                        if (iL != null && iL.FilePath.Equals(path))
                        {
                            return true;
                        }
                    }
                    l = enumLayer.Next();
                }
                return false;
            }
            catch (Exception e)
            {
                Logger.Error(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Checks whether any active TCP connection uses either of two fixed local port numbers.
        /// Listening sockets without a connection are not part of GetActiveTcpConnections, and the
        /// loop does not stop early but finishes the whole list.
        /// </summary>
        public static bool PortIsInUse()
        {
            bool portInUse = false;
            IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
            TcpConnectionInformation[] tcpConnections = ipGlobalProperties.GetActiveTcpConnections();
            {
                foreach (TcpConnectionInformation tcpi in tcpConnections)
                {
                    if (tcpi.LocalEndPoint.Port == 4446 || tcpi.LocalEndPoint.Port == 4447)
                    {
                        portInUse = true;
                    }
                }
            }
            return portInUse;
        }
    }
}
