/*
 * A modal ArcMap dialog collects the output, timing, metadata and legend options for a FloodArea
 * flood simulation and copies each edited value into the shared m_ext.Parameter object. It then
 * drives one run all the way to result layers on the map. The constructor fills the controls from
 * stored metadata, taken either from the default set or from a continuation grid. Clicking
 * Berechnen runs a fixed chain: prepare, check the times, check the temp and output directories,
 * find the continuation offset m_weiterShift, clear conflicting layers and old o####.tif grids,
 * write the config and start the calculation. A polling loop updates a progress dialog until the
 * calculation stops; the new grids are then loaded, given a continuous or classified legend, and
 * optionally grouped. m_weiterShift, the running m_minimum/m_maximum and the color ramp m_ramp are
 * shared by these steps, so their order matters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ESRI.ArcGIS.ADF;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataManagementTools;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geoprocessing;
using ESRI.ArcGIS.Geoprocessor;
using ESRI.ArcGIS.Output;
using ESRI.ArcGIS.SystemUI;

namespace FloodAreaExtension.GUI
{
    /// <summary>
    /// The Back button hides the form instead of disposing it, so the fields below keep their
    /// values from one run to the next on the same instance.
    /// </summary>
    public class settings_Settings : Form
    {
        readonly private IApplication m_application;
        /// <summary>
        /// Holds the extension instance found by name; its Parameter object is where every handler
        /// writes its setting and where the calculation steps read them back.
        /// </summary>
        readonly private Core.FloodAreaExt m_ext;
        /// <summary>
        /// A new CalculationInfo is created on each click. The running calculation advances
        /// calcStatus.simulationTime on it, and ShowCalculationProgress polls that value.
        /// </summary>
        private Core.CalculationInfo calculationInfo;
        /// <summary>
        /// One controller serves every run made from this form; ShowCalculationProgress polls
        /// IsAlive and the click handler reads CalculationResultCode afterwards.
        /// </summary>
        private readonly Core.CalculationControl calculationControl = new Core.CalculationControl();
        /// <summary>
        /// Created by settings_comboBoxPalette_Load and reused by settings_picboxColorRamp_Load to
        /// look up the chosen ramp by name.
        /// </summary>
        private IStyleGallery m_SG;
        /// <summary>
        /// The ramp picked in the combo box. Its Size is changed in more than one place: 142 for
        /// the preview and the class count in classLegend. loadLayers and smoothLegend use whatever
        /// size it was last given.
        /// </summary>
        private IColorRamp m_ramp;
        /// <summary>
        /// Count of grids already written by the run being continued; new grids are numbered from
        /// m_weiterShift + 1. CheckOutGridForCalculation sets it, and the deletion, loading and
        /// grouping steps offset every index by it.
        /// </summary>
        private int m_weiterShift;
        /// <summary>
        /// Number of the first grid of the current run: reset to 1 at the click, then 1 +
        /// m_weiterShift once the output checks pass.
        /// </summary>
        private Int64 m_RasterNummer;
        /// <summary>
        /// Running extremes over every grid that loadLayers opens. They are set only in the
        /// constructor and in loadLayers, so they keep widening across runs made with the same form
        /// instance. The legends read them as the color range.
        /// </summary>
        private double m_minimum;
        private double m_maximum;

        private System.ComponentModel.IContainer components;

        #region initialization

        /// <summary>
        /// Builds the form, sets default parameters, fills the controls from metadata and localizes
        /// the labels. The order of these steps matters because setting control values raises the
        /// change handlers.
        /// </summary>
        public settings_Settings(IApplication application)
        {
            m_application = application;
            // Every later access goes through m_ext, so an extension registered under a different
            // name leaves it null and the first Parameter access fails.
            m_ext = (Core.FloodAreaExt)m_application.FindExtensionByName("FloodAreaExtension");

            m_weiterShift = 0;
            m_RasterNummer = 0;
            // Minimum starts high and maximum at 0, so the first grid that loadLayers reads
            // replaces both values. For a grid spanning 0.01 to 3.2, they become 0.01 and 3.2.
            m_minimum = 10000;
            m_maximum = 0;

            // Creates the controls; nothing above may touch a control, and everything below relies
            // on them existing.
            InitializeComponent();

            // The palette names must be in the combo box before readXMLSet applies a stored
            // palette name and before the preview picks an item.
            settings_comboBoxPalette_Load();

            //init vars
            m_ext.Parameter.Settings_rBtnAbsHValues = false;
            // Defaults written straight to the parameter object. readXMLSet below sets the
            // matching controls, and their change handlers overwrite most of these values.
            m_ext.Parameter.Settings_rBtnUeberschwemmungstiefen = true;
            m_ext.Parameter.Settings_chBoxExtraFliessRichtung = false;
            m_ext.Parameter.Settings_rBtnKontLegende = true;
            m_ext.Parameter.Settings_rBtnKlassLegende = false;
            m_ext.Parameter.Settings_chBoxGruppierung = true;
            m_ext.Parameter.Settings_tBoxCntLegendClass = "4";

            // deleteHelpGrids uses this name for a subdirectory of the temp directory that it
            // removes.
            m_ext.Parameter.Settings_tBoxGridname = "fa";

            // Accepted range for the exchange quantity; the click handler refuses to start while
            // the box's Valid flag is false.
            settings_TextMaxExVol.MinRange = 1;
            settings_TextMaxExVol.MaxRange = 100;

            string nrContinueGrid = Core.MetaDataConfig.Read("FloodArea/CommonInfo/nrContinueCalculationGrid");
            // A missing or zero continuation number means a fresh run, so the default metadata is
            // read. Any other value reads the metadata stored with the continuation grid.
            if (string.IsNullOrEmpty(nrContinueGrid) || nrContinueGrid == "0")
            {
                //Je nach Typ Metainformationen einlesen
                readXMLSet(application);
            }
            else
            {
                //Je nach Typ Metainformationen einlesen
                readXMLSet(application, Core.MetaDataConfig.Read("FloodArea/CommonInfo/ContinueCalculationGrid"));
            }

            // Runs after readXMLSet so that the palette chosen from metadata is the one drawn. It
            // falls back to the first entry if nothing is selected.
            settings_picboxColorRamp_Load();

            // Runs last so that the localized texts replace the German texts that
            // InitializeComponent assigned.
            updateLang();

        }

        /// <summary>
        /// Replaces the caption of each label, group box, radio button, check box and button with
        /// the resource string of the same key. The palette label uses the key
        /// settings_ColorPalette, and the form title is set last.
        /// </summary>
        private void updateLang()
        {
            settings_Output.Text = Core.FloodAreaExt.ResourceManager.GetString("settings_Output");
            settings_ExtraFliessRichtungen.Text = Core.FloodAreaExt.ResourceManager.GetString("settings_ExtraFliessRichtungen");
            settings_CntOutputGrid.Text = Core.FloodAreaExt.ResourceManager.GetString("settings_CntOutputGrid");
            settings_SaveIntervall.Text = Core.FloodAreaExt.ResourceManager.GetString("settings_SaveIntervall");
            settings_Ueberschwemmungstiefen.Text = Core.FloodAreaExt.ResourceManager.GetString("settings_Ueberschwemmungstiefen");
            settings_AbsHValues.Text = Core.FloodAreaExt.ResourceManager.GetString("settings_AbsHValues");
            settings_DirNameOutputGrid.Text = Core.FloodAreaExt.ResourceManager.GetString("settings_DirNameOutputGrid");
            settings_TmpDir.Text = Core.FloodAreaExt.ResourceManager.GetString("settings_TmpDir");
            settings_Meta.Text = Core.FloodAreaExt.ResourceManager.GetString("settings_Meta");
            settings_Comment.Text = Core.FloodAreaExt.ResourceManager.GetString("settings_Comment");
            settings_Author.Text = Core.FloodAreaExt.ResourceManager.GetString("settings_Author");
            settings_Berechnung.Text = Core.FloodAreaExt.ResourceManager.GetString("settings_Berechnung");
            settings_MaxAustauschMenge.Text = Core.FloodAreaExt.ResourceManager.GetString("settings_MaxAustauschMenge");
            settings_FormatHMS.Text = Core.FloodAreaExt.ResourceManager.GetString("settings_FormatHMS");
            settings_BerechnungDauer.Text = Core.FloodAreaExt.ResourceManager.GetString("settings_BerechnungDauer");
            settings_Legende.Text = Core.FloodAreaExt.ResourceManager.GetString("settings_Legende");
            settings_Gruppierung.Text = Core.FloodAreaExt.ResourceManager.GetString("settings_Gruppierung");
            settings_lblColorPalette.Text = Core.FloodAreaExt.ResourceManager.GetString("settings_ColorPalette");
            settings_CntLegendeKlassen.Text = Core.FloodAreaExt.ResourceManager.GetString("settings_CntLegendeKlassen");
            settings_KlassLegende.Text = Core.FloodAreaExt.ResourceManager.GetString("settings_KlassLegende");
            settings_KontLegende.Text = Core.FloodAreaExt.ResourceManager.GetString("settings_KontLegende");
            settings_Berechnen.Text = Core.FloodAreaExt.ResourceManager.GetString("settings_Berechnen");
            settings_Abbrechen.Text = Core.FloodAreaExt.ResourceManager.GetString("settings_Abbrechen");
            settings_Back.Text = Core.FloodAreaExt.ResourceManager.GetString("settings_Back");
            Text = Core.FloodAreaExt.ResourceManager.GetString("settings_Settings");
        }

        #endregion

        #region Calculation
        /// <summary>
        /// Blocks the click handler while the calculation runs. It polls calculationInfo every 50
        /// ms, works out which output grid should exist by now, and pushes the grid number, file
        /// name, percentage and elapsed simulation time into the progress dialog.
        /// </summary>
        private void ShowCalculationProgress(calculationProgress dlg)
        {
            dlg.Show();
            try
            {

                // Both strings hold whole seconds; getSaveIntSum and getCalcTimeSum wrote them
                // during CheckInputForCalculation.
                String calcTime = m_ext.Parameter.Settings_upDownBerDauer;
                String saveInterval = m_ext.Parameter.Settings_upDownSaveIntervall;
                // Expected grid count, for example 3600 s / 600 s = 6. A non-numeric string throws
                // the FormatException handled below.
                uint maxValue = Convert.ToUInt32(calcTime) / Convert.ToUInt32(saveInterval);
                dlg.MaxValue = maxValue;

                Core.Utils.Logger.Info("Executing FloodArea | Current step: " + Core.FloodAreaExt.ResourceManager.GetString("settings_stepExecP"));

                string lastFile = "";
                uint currentGrid = 0;
                // For a continued run, simulationTime is already past earlier save points. At 1250
                // s with a 600 s interval, passedGrids is 2, so nextSaveTime becomes 1200 and
                // currentGrid becomes 3.
                uint passedGrids = (uint)(calculationInfo.calcStatus.simulationTime / Convert.ToUInt32(saveInterval));
                float nextSaveTime = Convert.ToUInt32(saveInterval);
                if (passedGrids > 1)
                {
                    nextSaveTime *= passedGrids;
                    currentGrid += passedGrids + 1;
                }

                // Loops until the calculation controller reports that it has stopped; each pass
                // reads a fresh simulation time.
                while (calculationControl.IsAlive)
                {
                    double simulationTime = calculationInfo.calcStatus.simulationTime;
                    double percent = 100.0 * simulationTime / Convert.ToDouble(m_ext.Parameter.Settings_upDownBerDauer);

                    // The grid counter moves up by at most one per poll. A jump across several
                    // save points is caught up over the following 50 ms passes.
                    if (simulationTime > nextSaveTime)
                    {
                        currentGrid++;
                        nextSaveTime += Convert.ToUInt32(saveInterval);
                    }
                    dlg.CurrentValue = currentGrid;

                    string currentFile = "";
                    if (currentGrid != 0)
                    {
                        // The path is built from the grid number padded to four digits; grid 7
                        // becomes <output dir>\output\o0007.tif.
                        currentFile = m_ext.Parameter.Settings_tBoxDirOutGrid + @"\output\o" + currentGrid.ToString("D4") + ".tif";
                    }
                    // The dialog is updated only when the expected file changes, not on every
                    // poll.
                    if (!currentFile.Equals("") && !currentFile.Equals(lastFile))
                    {
                        DisplayCurrentFileProgress(dlg, currentFile);
                    }
                    lastFile = currentFile;

                    // The percentage only ever rises and stops at 100. With 900 s of a 3600 s run,
                    // the dialog shows 25% and the window title is updated to match.
                    if ((uint)percent > dlg.ProgressPercent && (uint)percent <= 100)
                    {
	                    dlg.ProgressPercent = (uint) percent;
	                    dlg.setWinTitle(Core.FloodAreaExt.ResourceManager.GetString("calculatefloodarea_CalculateFloodarea") +  ": " + dlg.ProgressPercent + "%");
                    }

                    // Anzeige der abgelaufenen Zeit der Simulation
                    TimeSpan time = TimeSpan.FromSeconds(simulationTime);
                    // Days are folded into a three-digit hour field; 90061 s (1 d 1 h 1 min 1 s)
                    // displays as 025:01:01.
                    dlg.setSimulationTime(string.Format("{0:000}:{1:00}:{2:00}", time.Days * 24 + time.Hours, time.Minutes, time.Seconds));

                    // Anzeige der Fortschnittsbalken im GUI
                    Application.DoEvents();
                    // DoEvents keeps the dialog painting and responsive on this UI thread; the
                    // sleep sets the poll rate at about 20 per second.
                    Thread.Sleep(50);
                }

                // The UDP link is closed and the dialog shut on both the normal and the
                // FormatException path.
                Core.FngUdpListener.DisconnectUdp();
                dlg.Close();
            }
            catch (FormatException ex)
            {
                Core.Utils.Logger.Error("FormatException in progress dialog!", ex);
                Core.Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
                Core.FngUdpListener.DisconnectUdp();
                dlg.Close();
            }

        }

        /// <summary>
        /// Sets the prograss dialog message
        /// </summary>
        /// <param name="msg">message</param>
        private static void DisplayCurrentFileProgress(calculationProgress dlg, String msg)
        {
            // Any ^ in the message becomes a line break in the dialog's output name.
            if (!dlg.OutputName.Equals(msg))
                dlg.OutputName = msg.Replace("^", "\n");

            var fileName = Path.GetFileNameWithoutExtension(msg);
        }

        //deletes the old grids from the previous steps as well as from the previous calculation
        private bool DeleteOldGridsForCalculation(Core.Parameter paramList, string gridFile, out int nrResGrids)
        {
            Core.Utils.Logger.Info("Executing FloodArea | Current step: " + Core.FloodAreaExt.ResourceManager.GetString("settings_stepDelete"));
            nrResGrids = 0;
            bool r = false;
            int berDauer;
            int speicherInt;

            try
            {
                // Both values come from the strings written by getSaveIntSum and getCalcTimeSum; a
                // parse failure ends the whole check chain with false.
                berDauer = int.Parse(paramList.Settings_upDownBerDauer);
                speicherInt = int.Parse(paramList.Settings_upDownSaveIntervall);
            }
            catch (Exception e)
            {
                Core.Utils.Logger.Error("settings.btnBerechnenClick(): Ausnahme beim Versuch zu konvertieren str->int\nMsg: ", e);
                return false;
            }

            // The ToC and file checks run only when an output subfolder is already present; a
            // first run into a new directory skips straight to the count below.
            if (Directory.Exists(settings_TextDirOutGrid.Text + @"\output\"))
            {
                if (!CheckTocForGrids(gridFile, berDauer, speicherInt))
                {
                    return false;
                }

                settings_Berechnen.Enabled = true;
                // Scans the indices this run will write. With m_weiterShift 0 and 3600 / 600 = 6,
                // it checks o0001.tif through o0006.tif and stops at the first one found.
                for (int i = m_weiterShift + 1; i < (m_weiterShift + ((berDauer / speicherInt) + 1)); i++)
                {
                    if (File.Exists(settings_TextDirOutGrid.Text + @"\output\o" + string.Format("{0:0000}", i) + ".tif"))
                    {
                        // Yes marks the grids for deletion further down; No leaves every file in
                        // place and cancels the run.
                        if (Core.Utils.MsgQuestion(Core.FloodAreaExt.ResourceManager.GetString("settings_OutputExists")) == DialogResult.Yes)
                        {
                            r = true;
                            break;
                        }

                        Core.Utils.Logger.Warn("The user did not want to remove existing output grids - aborting calculation.");
                        settings_Berechnen.Enabled = true;
                        return false;

                    }
                }
            }


            // The division is done on integers, so 3700 / 600 gives 6. This is the same count that
            // ShowCalculationProgress and loadResultLayers work with.
            double t = berDauer / speicherInt;
            nrResGrids = (int)Math.Round(t);
            // The delete range reaches 50 indices past the expected last grid. With shift 0 and 6
            // grids, deleteOldGrids(56) removes o0001 to o0056 and their velocity and direction
            // partners.
            if (r && !deleteOldGrids(m_weiterShift + nrResGrids + 50))
            {
                settings_Berechnen.Enabled = true;
                Application.UseWaitCursor = false;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes layers of o####.tif rasters from the output directory that are already present in the ToC.
        /// </summary>
        private bool CheckTocForGrids(string gridFile, double berDauer, double speicherInt) {
            // Without the application there is no map whose layers can be inspected, so the run is
            // cancelled.
            if (m_application == null) {
                Core.Utils.Logger.Error("m_application must not be NULL! - aborting calculation");
                return false;
            }

            // Find all possible duplicate grids already present in ToC.
            Func<string, bool> CheckRaster = (string i) => Regex.IsMatch(i, Path.GetFileName(settings_TextDirOutGrid.Text + @"\output\") + ".*o[\\d]{4,4}?\\.tiff?$", RegexOptions.Compiled | RegexOptions.IgnoreCase);
            // GetDirectoryName on the path with its trailing backslash returns the output
            // subfolder itself, so only that folder's files are listed.
            List<string> duplicateRasterSources = Directory.GetFiles(Path.GetDirectoryName(settings_TextDirOutGrid.Text + @"\output\")).Where(CheckRaster).ToList();
            if (duplicateRasterSources.Count > 0) {
                IMxDocument pMxDoc = (IMxDocument) m_application.Document;
                IMap map = pMxDoc.FocusMap;
                // Only layers matching this UID are enumerated, and the second argument makes the
                // walk descend into group layers.
                UID uid = new UIDClass {Value = @"{D02371C7-35F7-11D2-B1F2-00C04F8EDEFF}"};
                IEnumLayer enumLayer = map.get_Layers(uid, true);
                ILayer layer = enumLayer.Next();
                bool alreadyAsked = false;

                while (layer != null) {
                    IDataset dataset = (IDataset) layer;
                    // The layer's source file is rebuilt from its workspace path and dataset name
                    // so it can be compared with the full paths from Directory.GetFiles.
                    string source = dataset.Workspace.PathName + @"\" + dataset.Name;

                    // A layer matches only if its source is one of the found files and the four
                    // digits after its first character exceed m_weiterShift. With a shift of 3,
                    // o0002.tif stays in the map and o0005.tif is removed.
                    int i = duplicateRasterSources.FindIndex(0, item => item == Path.GetFullPath(source) && Convert.ToInt32(dataset.Name.Substring(1, 4)) > m_weiterShift);
                    if (i != -1) {
                        // We have found an old raster with the same name as one we are going to generate
                        // Warn the user
                        if (!alreadyAsked) {
                            // The user is asked once. After a Yes, every later match is removed
                            // without another prompt; a No cancels the run.
                            if (Core.Utils.MsgQuestion(Core.FloodAreaExt.ResourceManager.GetString("stuff_ChangeOutputGridName")) == DialogResult.Yes) {
                                alreadyAsked = true;
                            }
                            else {
                                Core.Utils.Logger.Warn("The user did not want to remove duplicate grids from the ToC - aborting calculation.");
                                settings_Berechnen.Enabled = true;
                                return false;
                            }
                        }

                        // Remove the grid and forget about it
                        map.DeleteLayer(layer);
                        // Removing the path from the list means only the first layer found for
                        // each file is deleted.
                        duplicateRasterSources.RemoveAt(i);
                    }

                    layer = enumLayer.Next();
                }
            }

            return true;
        }

        /// <summary>
        /// Checks the output directory text and offers to create the folder. It confirms that both
        /// the temp and output directories exist, then sets m_weiterShift and m_RasterNummer from
        /// the continuation metadata.
        /// </summary>
        private bool CheckOutGridForCalculation(Core.Parameter paramList, string gridFile)
        {
            Core.Utils.Logger.Info("Executing FloodArea | Current step: " + Core.FloodAreaExt.ResourceManager.GetString("settings_stepCheckGrid"));
            // Forward slashes are changed in the text box itself, so every later step that reads
            // the box sees backslashes.
            settings_TextDirOutGrid.Text = settings_TextDirOutGrid.Text.Replace("/", @"\");
            //Check Output Directory
            if ((settings_TextDirOutGrid.Text == "") || (Core.Utils.PathWithSpecChars(settings_TextDirOutGrid.Text)))
            {
                Core.Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("settings_DirNameOutputGrid") + " \n\t" + settings_TextDirOutGrid.Text + "\n" + Core.FloodAreaExt.ResourceManager.GetString("settings_ContainSpecialChars"));
                settings_Berechnen.Enabled = true;
                return false;
            }

            string outputDir = settings_TextDirOutGrid.Text;
            // Creation is offered only for a path that isValidFilePath accepts. A rejected path is
            // left alone and is caught by the existence check further down.
            if (isValidFilePath(outputDir) && !Directory.Exists(outputDir))
            {
                if (MessageBox.Show(Core.FloodAreaExt.ResourceManager.GetString("settings_Output") + " " + Core.FloodAreaExt.ResourceManager.GetString("stuff_Dir") + "\n\t" + outputDir + "\n" + Core.FloodAreaExt.ResourceManager.GetString("stuff_NotExistCreate"), Core.FloodAreaExt.ResourceManager.GetString("stuff_Achtung"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.Cancel)
                {
                    Directory.CreateDirectory(outputDir);
                }
                else
                {
                    Core.Utils.Logger.Warn("User canceled the creation of the new directory [" + outputDir + "] - aborting calculation.");
                    settings_Berechnen.Enabled = true;
                    return false;
                }
            }


            // By now CheckDirectoriesForCalculation has already created or rejected the temp
            // directory; this repeats the check before the continuation offset is set.
            if (!Directory.Exists(settings_TextTmpDir.Text))
            {
                settings_Berechnen.Enabled = true;
                Core.Utils.Logger.Warn("Temp directory [" + settings_TextTmpDir.Text + "] does not exist - aborting calculation.");
                return false;
            }

            if (!Directory.Exists(settings_TextDirOutGrid.Text))
            {
                settings_Berechnen.Enabled = true;
                Core.Utils.Logger.Warn("Out directory [" + settings_TextDirOutGrid.Text + "] does not exist - aborting calculation.");
                return false;
            }

            //Fortsetzen soll übernommen werden (für Fortsetzungsrechnung)
            string readXMLFilepath = Core.MetaDataConfig.Read("FloodArea/CommonInfo/ContinueCalculationGrid");
            string NrContinueGrid = Core.MetaDataConfig.Read("FloodArea/CommonInfo/nrContinueCalculationGrid");
            //fortsetzen
            if ((!string.IsNullOrEmpty(readXMLFilepath) && (NrContinueGrid != "0")))
            {
                if (paramList.CalculateFlood_hasMeta)
                {
                    // An empty number gives 0. Otherwise the number is parsed directly, so "12"
                    // makes the first new grid o0013.
                    m_weiterShift = NrContinueGrid == "" ? 0 : int.Parse(NrContinueGrid);
                }
                else
                {
                    m_weiterShift = 0;
                }
            }
            else
            {
                m_weiterShift = 0;
            }

            m_RasterNummer = 1 + m_weiterShift;

            return true;
        }

        /// <summary>
        /// Normalizes the temp directory text, rejects empty text, special characters and paths
        /// isValidFilePath refuses, and offers to create a missing folder. On success it stores the
        /// path, ending in a backslash, in the parameters.
        /// </summary>
        private bool CheckDirectoriesForCalculation()
        {
            Core.Utils.Logger.Info("Executing FloodArea | Current step: " + Core.FloodAreaExt.ResourceManager.GetString("settings_stepCheckDir"));
            settings_TextTmpDir.Text = settings_TextTmpDir.Text.Replace("/", @"\");
            if ((settings_TextTmpDir.Text == "") || (Core.Utils.PathWithSpecChars(settings_TextTmpDir.Text)))
            {
                Core.Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("settings_TmpDir") + "\n\t" + settings_TextTmpDir.Text + " \n" + Core.FloodAreaExt.ResourceManager.GetString("settings_stepCheckDir"));
                settings_Berechnen.Enabled = true;
                return false;
            }
            if (isValidFilePath(settings_TextTmpDir.Text))
            {
                // A trailing backslash is added so later code can append file names directly;
                // deleteHelpGrids still inserts its own separator.
                if (!settings_TextTmpDir.Text.EndsWith(@"\"))
                    settings_TextTmpDir.Text += @"\";
                if (!Directory.Exists(settings_TextTmpDir.Text))
                {
                    if (MessageBox.Show(Core.FloodAreaExt.ResourceManager.GetString("txtwithbuttons_TxtWithButtons") + "\n\t" + settings_TextTmpDir.Text + "\n" + Core.FloodAreaExt.ResourceManager.GetString("stuff_NotExistCreate"), Core.FloodAreaExt.ResourceManager.GetString("stuff_Achtung"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    {
                        settings_Berechnen.Enabled = true;
                        return false;
                    }
                    // The folder is checked again after creation, so a folder that could not be
                    // created produces a warning instead of a failure later on.
                    Directory.CreateDirectory(settings_TextTmpDir.Text);
                    if (!Directory.Exists(settings_TextTmpDir.Text))
                    {
                        Core.Utils.MsgWarning(Core.FloodAreaExt.ResourceManager.GetString("settings_TmpDir") + "\n\t" + settings_TextTmpDir.Text + "\n" + Core.FloodAreaExt.ResourceManager.GetString("settings_pathIncorrect"));
                        settings_Berechnen.Enabled = true;
                        return false;
                    }
                }
            }
            else
            {
                Core.Utils.MsgWarning(Core.FloodAreaExt.ResourceManager.GetString("settings_TmpDir") + "\n\t" + settings_TextTmpDir.Text + "\n" + Core.FloodAreaExt.ResourceManager.GetString("settings_pathIncorrect"));
                settings_Berechnen.Enabled = true;
                return false;
            }
            m_ext.Parameter.Settings_tBoxTmpDir = settings_TextTmpDir.Text;

            return true;
        }

        /// <summary>
        /// Rejects a zero save interval, a zero duration, and an interval longer than the duration;
        /// 7200 s against 3600 s fails.
        /// </summary>
        private bool CheckInputForCalculation()
        {
            Core.Utils.Logger.Info("Executing FloodArea | Current step: " + Core.FloodAreaExt.ResourceManager.GetString("settings_stepCheck"));
            // Both sums also write their value in seconds into the parameter strings that
            // DeleteOldGridsForCalculation and ShowCalculationProgress parse later, so this check
            // must run before them.
            int saveIntSum = getSaveIntSum();
            int calcTimeSum = getCalcTimeSum();

            if (saveIntSum == 0)
            {
                Core.Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("settings_SaveIntervalZero"));
                settings_Berechnen.Enabled = true;
                return false;
            }

            if (calcTimeSum == 0)
            {
                Core.Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("settings_CalcTimeZero"));
                settings_Berechnen.Enabled = true;
                return false;
            }

            if (saveIntSum > calcTimeSum)
            {
                Core.Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("settings_WriteIntervallGt"));
                settings_Berechnen.Enabled = true;
                return false;
            }
            return true;
        }

        /// <summary>
        /// First step of the click chain. It locks the Berechnen button, which each failing check
        /// and the end of the run unlock again, and saves author, comment and the current settings.
        /// </summary>
        private void PrepareCalculation(Core.Parameter paramList)
        {
            Core.Utils.Logger.Info("Executing FloodArea | Current step: " + Core.FloodAreaExt.ResourceManager.GetString("settings_stepPrepare"));
            settings_Berechnen.Enabled = false;
            paramList.Settings_tBoxAutor = settings_textBoxAutor.Text;
            paramList.Settings_rtBoxComment = settings_rTextBoxComment.Text;
            // Settings are written before any check runs, so they are saved even when the run is
            // then cancelled.
            Core.ModDef.WriteXmlSet(m_application);
        }

        /// <summary>
        /// Adds the result grids to the map, then applies the legend chosen in the form.
        /// DialogResult reports the outcome: Cancel after a load and legend, OK when no grid could
        /// be loaded.
        /// </summary>
        private void loadResultLayers(int nrResGrids)
        {
            //Lade ergebnisgrids
            IStatusBar pBar = m_application.StatusBar;
            pBar.set_Message(0, Core.FloodAreaExt.ResourceManager.GetString("settings_stepLoadLayer"));
            Application.DoEvents();
            bool r = false;
            // Loading is retried up to 20 times with a 200 ms pause, giving files that are still
            // being written a few seconds to become readable.
            for (int tries = 0; r == false && tries < 20; tries++)
            {
                r = loadLayers(m_weiterShift + nrResGrids);
                Application.DoEvents();
                Thread.Sleep(200);
            }


            if (r)
            {

                //Legende
                pBar.set_Message(0, Core.FloodAreaExt.ResourceManager.GetString("settings_stepLegend"));
                if (settings_KontLegende.Checked)
                {
                    if (Math.Round(m_maximum, 4).ToString() != "")
                    {
                        // Both legend methods receive shift + grid count + 1 and walk that many
                        // top layers minus one.
                        smoothLegend((m_weiterShift + nrResGrids) + 1);
                    }
                }
                else
                {
                    classLegend((m_weiterShift + nrResGrids) + 1);
                }
                DialogResult = DialogResult.Cancel;
            }
            else
            {
                Core.Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("calculatefloodarea_errorInCalculation"));
                Core.Utils.Logger.Error("The result grids cannot be loaded or an error occured in the calculation!!");
                DialogResult = DialogResult.OK;
            }
        }

        #endregion calculation

        #region Eventhandling
        /// <summary>
        /// Clears the active ArcMap tool and closes the form; the designer also gives this button
        /// DialogResult.Abort.
        /// </summary>
        private void settings_Abbrechen_Click(object sender, EventArgs e)
        {
            m_application.CurrentTool = null;
            Close();
        }



        private void settings_BtnGetTmpDir_Click(object sender, EventArgs e)
        {
            if (settings_getTempFolderDlg.ShowDialog() != DialogResult.Cancel)
            {
                settings_TextTmpDir.Text = settings_getTempFolderDlg.SelectedPath;
            }
        }

        /// <summary>
        /// Saves the current settings and hides the form so the same instance, with its state, can
        /// be shown again.
        /// </summary>
        private void settings_Back_Click(object sender, EventArgs e)
        {
            Core.ModDef.WriteXmlSet(m_application);
            Hide();

        }

        private void settings_BtnGetDirOutGrid_Click(object sender, EventArgs e)
        {
            if (settings_getOutputDirDlg.ShowDialog() != DialogResult.Cancel)
            {
                settings_TextDirOutGrid.Text = settings_getOutputDirDlg.SelectedPath;
            }
        }

        /// <summary>
        /// The class count box is enabled only while the classified legend is selected.
        /// </summary>
        private void settings_KlassLegende_CheckedChanged(object sender, EventArgs e)
        {
            settings_textBoxCntLegendClass.Enabled = settings_KlassLegende.Checked;
            m_ext.Parameter.Settings_rBtnKlassLegende = settings_KlassLegende.Checked;
        }

        /// <summary>
        /// Reads the Color Ramps category from ESRI.style in the style gallery's default path and
        /// lists the ramp names in the combo box. An error is reported and leaves the list partly
        /// filled.
        /// </summary>
        private void settings_comboBoxPalette_Load()
        {
            try
            {
                var comboBox = settings_comboBoxColorPalette;
                m_SG = new StyleGalleryClass();
                
                string styleDir = ((IStyleGalleryStorage)m_SG).DefaultStylePath + "ESRI.style";
                IEnumStyleGalleryItem esriColorRamps = m_SG.get_Items("Color Ramps", styleDir, "");

                esriColorRamps.Reset();
                IStyleGalleryItem styleGalleryItem = esriColorRamps.Next();

                // Listing stops at the end of the enumeration or at the first item whose ID is
                // above 22, whichever comes first.
                while (styleGalleryItem != null && styleGalleryItem.ID <= 22)
                {
                    comboBox.Items.Add(styleGalleryItem.Name);
                    styleGalleryItem = esriColorRamps.Next();
                }
            }
            catch (Exception ex)
            {
                Core.Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
                Core.Utils.Logger.Error("settings.comboBoxPalette_Load() -> " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Finds the ramp named in the combo box, stores it in m_ramp sized to 142 colors, and
        /// draws a 142 x 17 preview. Nothing is drawn if the ramp cannot be built.
        /// </summary>
        private void settings_picboxColorRamp_Load()
        {
            try
            {
                ComboBox comboBox = settings_comboBoxColorPalette;
                // Nothing selected yet (as on first load) falls back to the first ramp. An empty
                // list makes this assignment throw, and the catch below reports it.
                if (comboBox.SelectedIndex == -1)
                    comboBox.SelectedIndex = 0;

                string cpName = comboBox.SelectedItem.ToString();
                if (cpName == "")
                    return;

                PictureBox picBox = settings_picBoxColorPalette;
                picBox.SizeMode = PictureBoxSizeMode.StretchImage;
                picBox.ClientSize = new Size(width: 142, height: 17);

                var styleDir = ((IStyleGalleryStorage)m_SG).DefaultStylePath + "ESRI.Style";
                IEnumStyleGalleryItem esriStyleGalleryEnum = m_SG.get_Items("Color Ramps", styleDir, "");

                esriStyleGalleryEnum.Reset();
                IStyleGalleryItem styleGalleryItem = esriStyleGalleryEnum.Next();

                while (styleGalleryItem != null && styleGalleryItem.ID <= 22)
                {
                    if (styleGalleryItem.Name.Equals(cpName))
                    {
                        m_ramp = (IColorRamp)styleGalleryItem.Item;
                        // The ramp size equals the preview width, so each pixel column gets its
                        // own ramp color.
                        m_ramp.Size = 142;
                        bool ok;
                        m_ramp.CreateRamp(out ok);
                        if (!ok)
                            break;
                        picBox.Image = BuildColorRampPreview();
                        break;
                    }
                    styleGalleryItem = esriStyleGalleryEnum.Next();
                }
                picBox.Update();
            }
            catch (Exception ex)
            {
                Core.Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
                Core.Utils.Logger.Error("settings.picboxColorRamp_Load() -> " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Fills every row with the same colors, taking ramp color j for column j, so the bitmap
        /// shows the ramp as horizontal bands.
        /// </summary>
        private Bitmap BuildColorRampPreview()
        {
            //http://blogs.esri.com/esri/arcgis/2007/01/17/create-a-color-ramp-with-net/#comment-10490?print=1
            Bitmap bitMap = new Bitmap (width: 142, height: 17, format: PixelFormat.Format24bppRgb);
            for (int i = 0; i < bitMap.Height; i++)
                for (int j = 0; j < bitMap.Width; j++)
                {
                    //get the rgb values from the arcgis color ramp
                    Color c = Color.FromArgb(m_ramp.get_Color(j).RGB);
                    // ArcGIS packs red in the low byte. A pure red value 255 therefore arrives as
                    // c.B = 255 and is moved back into the red channel here.
                    Color systemColor = Color.FromArgb(c.B, c.G, c.R); //windows system color definition is reversed
                    bitMap.SetPixel(j, i, systemColor);
                }
            return bitMap;
        }

        private void settings_comboBoxPalette_SelectedIndexChanged(object sender, EventArgs e)
        {
            settings_picboxColorRamp_Load();
            // The combo box control itself, not its selected name, is stored in the parameters.
            m_ext.Parameter.Settings_cBoxColorPalette = settings_comboBoxColorPalette;
        }

        private void settings_TextMaxExVol_TextChanged(object sender, EventArgs e)
        {
            // The parameter gets the text form of the value as returned by StrValue.
            m_ext.Parameter.Settings_tBoxMaxExVol = settings_TextMaxExVol.StrValue();
        }

        private void settings_textBoxCntLegendClass_TextChanged(object sender, EventArgs e)
        {
            m_ext.Parameter.Settings_tBoxCntLegendClass = settings_textBoxCntLegendClass.Text;
        }

        /// <summary>
        /// Accepts an optional drive letter or leading backslash, followed by a lone backslash or
        /// backslash-led segments free of / : * ? &lt; &gt; " |. C:\, C:\data\out, /data/out and
        /// \\server\share pass; C:, data\out and C:\a:b fail. Forward slashes are converted first,
        /// and the caller's string is left as it was.
        /// </summary>
        public bool isValidFilePath(string path)
        {
            path = path.Replace("/", @"\");
            var r = new Regex(@"^(([a-zA-Z]\:)|(\\)?)(\\{1}|((\\{1})[^\\]([^/:*?<>""|]*))+)$", RegexOptions.Compiled | RegexOptions.IgnoreCase);
            return r.IsMatch(path);
        }

        /// <summary>
        /// Stores the output directory in the parameters unless it contains special characters, and
        /// points the folder dialog at the parent of the typed path when that parent exists.
        /// </summary>
        private void settings_TextDirOutGrid_TextChanged(object sender, EventArgs e)
        {
            string outputDir = settings_TextDirOutGrid.Text;
            try
            {
                if (Core.Utils.PathWithSpecChars(outputDir)) return;
                m_ext.Parameter.Settings_tBoxDirOutGrid = outputDir;

                // For D:\runs\out the dialog starts in D:\runs; errors from malformed paths are
                // reported and leave the parameter as set above.
                var selPath = Path.GetDirectoryName(outputDir);
                if (Directory.Exists(selPath))
                {
                    settings_getOutputDirDlg.SelectedPath = selPath;
                }

            }
            catch (Exception ex)
            {
                Core.Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("fliessrichtung_LabelAusgabeDir") + " " + Core.FloodAreaExt.ResourceManager.GetString("calculatefloodarea_LabelModifikation").ToLower() + " " + Core.FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));                
                Core.Utils.Logger.Error(ex.ToString(), ex);
            }
        }

        /// <summary>
        /// Stores the temp directory with a trailing backslash. If the folder exists, it aims the
        /// folder dialog at it and offers to delete stale backup files found there.
        /// </summary>
        private void settings_TextTmpDir_TextChanged(object sender, EventArgs e)
        {
            var tempDir = settings_TextTmpDir.Text;
            // An empty text stays empty instead of becoming a lone backslash.
            if (tempDir != "" && !tempDir.EndsWith(@"\"))
            {
                tempDir += @"\";
            }
            m_ext.Parameter.Settings_tBoxTmpDir = tempDir;

            if (Directory.Exists(tempDir))
            {
                settings_getTempFolderDlg.SelectedPath = tempDir;

                //          Check for stale backups in temp dir
                Func<string, bool> CheckBackup = (string i) => Regex.IsMatch(i, @"^.*_floodarea_backup[\d]+\.dat$", RegexOptions.Compiled | RegexOptions.IgnoreCase);
                List<string> staleBackups = Directory.GetFiles(tempDir).Where(CheckBackup).ToList();
                if (staleBackups.Count > 0) {
                    string msg = Core.FloodAreaExt.ResourceManager.GetString("backup_files_found");
                    string cap = Core.FloodAreaExt.ResourceManager.GetString("backup_files_found_caption");

                    // This handler runs on every text change, including the assignment in
                    // readXMLSet during construction, so the prompt can appear before the form is
                    // shown.
                    if (MessageBox.Show(msg, cap, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                        foreach (var backup in staleBackups) {
                            // A file that cannot be deleted is logged and reported, and the loop
                            // moves on to the next one.
                            try {
                                File.Delete(backup);
                            }
                            catch (Exception ex) {
                                Core.Utils.Logger.Error(ex.ToString());
                                Core.Utils.MsgError(ex.ToString());
                            }
                        }
                    }
                }
            }
        }

        private void settings_AbsHValues_CheckedChanged(object sender, EventArgs e)
        {
            m_ext.Parameter.Settings_rBtnAbsHValues = settings_AbsHValues.Checked;
        }

        private void settings_Ueberschwemmungstiefen_CheckedChanged(object sender, EventArgs e)
        {
            m_ext.Parameter.Settings_rBtnUeberschwemmungstiefen = settings_Ueberschwemmungstiefen.Checked;
        }

        private void settings_ExtraFliessRichtungen_CheckedChanged(object sender, EventArgs e)
        {
            m_ext.Parameter.Settings_chBoxExtraFliessRichtung = settings_ExtraFliessRichtungen.Checked;
        }

        private void settings_textBoxAutor_TextChanged(object sender, EventArgs e)
        {
            m_ext.Parameter.Settings_tBoxAutor = settings_textBoxAutor.Text;
        }

        private void settings_rTextBoxComment_TextChanged(object sender, EventArgs e)
        {
            m_ext.Parameter.Settings_rtBoxComment = settings_rTextBoxComment.Text;
        }

        /// <summary>
        /// Lets XmlDocument escape the text by setting it as element content and reading it back as
        /// markup; "a&lt;b&amp;c" becomes "a&amp;lt;b&amp;amp;c".
        /// </summary>
        public static string XmlEscape(string unescaped)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement node = doc.CreateElement("root");
            node.InnerText = unescaped;
            return node.InnerXml;
        }

        private void settings_KontLegende_CheckedChanged(object sender, EventArgs e)
        {
            m_ext.Parameter.Settings_rBtnKontLegende = settings_KontLegende.Checked;
        }

        private void settings_Gruppierung_CheckedChanged(object sender, EventArgs e)
        {
            m_ext.Parameter.Settings_chBoxGruppierung = settings_Gruppierung.Checked;
        }
        #endregion Eventhandling

      


        #region btnBerechnen
        /// <summary>
        /// Validates the two checked text boxes, then runs the calculation chain step by step; any
        /// step returning false ends the click. On success it starts the calculation, shows
        /// progress and loads the results. The finally block resets the wait cursor on every path.
        /// </summary>
        private void settings_btnBerechnen_Click(object sender, EventArgs e)
        {
            // Invalid exchange quantity or class count stops here, before the button is locked or
            // anything is written.
            if (!settings_TextMaxExVol.Valid || !settings_textBoxCntLegendClass.Valid) {
	            Core.Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("settings_invalidData"));
	            return;
            }

            try
            {
                Core.Parameter paramList = m_ext.Parameter;

                // A fresh status object per run, so the progress loop never reads a previous run's
                // simulation time.
                calculationInfo = new Core.CalculationInfo();

                IMouseCursor mc = new MouseCursor();
                m_RasterNummer = 1;
                mc.SetCursor(2);

                // Prepare must come first: it locks the button and saves the settings that the
                // checks below read back.
                PrepareCalculation(paramList);

                //check for actions
                if (!CheckInputForCalculation())
                {
                    return;
                }

                //check the directories
                if (!CheckDirectoriesForCalculation())
                {
                    return;
                }

                //check out directory
                if (!CheckOutGridForCalculation(paramList, "o"))
                {
                    return;
                }

                // check the grids from the previous steps and delete residual grids
                int nrResGrids;
                // nrResGrids is filled here and needed after the calculation to know how many
                // grids to load.
                if (!DeleteOldGridsForCalculation(paramList, "o", out nrResGrids))
                {
                    return;
                }

                Core.ConfigParser parser = new Core.ConfigParser();
                // The config XML is written from the checked parameters just before the
                // calculation starts.
                parser.WriteConfigXml(m_ext);

                //Start the calculation
                calculationControl.StartCalculation(calculationInfo, m_ext);

                //sleep to give the calculation a moment to start
                Thread.Sleep(100);
                Core.Utils.Logger.Info("Executing FloodArea | Current step: " + Core.FloodAreaExt.ResourceManager.GetString("settings_stepStart"));
                //open the progress bar
                calculationProgress dlg = new calculationProgress(calculationControl);

                // Returns only after the calculation has stopped and the dialog is closed.
                ShowCalculationProgress(dlg);
                // Layers are loaded only if the user did not abort and the calculation returned
                // result code 0.
                if (dlg.DialogResult != DialogResult.Abort && calculationControl.CalculationResultCode == 0)
                {
                    //upload layer after the calculation
                    loadResultLayers(nrResGrids);
                }

                Core.Utils.Logger.Info("Calculation process finished!");
                settings_Berechnen.Enabled = true;

            }
            catch (Exception ex)
            {
                Core.Utils.Logger.Error("Error in calculation dialog!", ex);
                Core.Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
                settings_Berechnen.Enabled = true;
            }
            finally
            {
                Application.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Deletes intermediate rasters of the fixed names below from the temp directory, removes
        /// the grid name and info subdirectories, and deletes the log and the two backup files. Any
        /// exception is logged and reported and yields false.
        /// </summary>
        public bool deleteHelpGrids()
        {
            try
            {
                string sPath = settings_TextTmpDir.Text;
                ArrayList arrl = new ArrayList();
                arrl.Add("conbarrier");
                arrl.Add("conbarrier2");
                arrl.Add("condam2");
                arrl.Add("confailure");
                arrl.Add("continue2");
                arrl.Add("drain2");
                arrl.Add("drain3");
                arrl.Add("damfailu_01");
                arrl.Add("damfailure2");
                arrl.Add("elevnodata");
                arrl.Add("flowbari_01");
                arrl.Add("flowbarrier2");
                arrl.Add("fa_temp1f");
                arrl.Add("fa_temp2f");
                arrl.Add("fa_temp4f");
                arrl.Add("gewplus");
                arrl.Add("roughne_01");
                arrl.Add("roughness1");
                arrl.Add("roughness2");
                arrl.Add("roughness3");
                arrl.Add("roughness4");
                arrl.Add("trueraster");
                // ComReleaser releases the COM objects registered with it when the using block
                // ends.
                using (ComReleaser cr = new ComReleaser())
                {
                    IWorkspaceFactory wsFactT = new RasterWorkspaceFactoryClass();
                    IWorkspace workSpaceT = wsFactT.OpenFromFile(sPath, 0);
                    cr.ManageLifetime(workSpaceT);
                    IEnumDataset enumDT = workSpaceT.get_Datasets(esriDatasetType.esriDTRasterDataset);
                    cr.ManageLifetime(enumDT);

                    enumDT.Reset();
                    IDataset setT = enumDT.Next();
                    cr.ManageLifetime(setT);
                    while (setT != null)
                    {
                        // Dataset names are lowercased before the lookup, so the match ignores
                        // case; rasters that CanDelete refuses are kept.
                        if (arrl.Contains(setT.Name.ToLower()) && setT.CanDelete())
                        {
                            setT.Delete();
                        }
                        setT = enumDT.Next();
                    }
                }
                arrl.Clear();
                // The subdirectory name comes from Settings_tBoxGridname, set to "fa" in the
                // constructor.
                if (Directory.Exists(sPath + "\\" + m_ext.Parameter.Settings_tBoxGridname))
                {
                    Directory.Delete(sPath + "\\" + m_ext.Parameter.Settings_tBoxGridname, true);
                }
                if (Directory.Exists(sPath + "\\info"))
                {
                    Directory.Delete(sPath + "\\info", true);
                }
                string[] removeFile = { "log", "_floodarea_backup1.dat", "_floodarea_backup2.dat" };
                foreach (string s in removeFile)
                {
                    if (File.Exists(sPath + "\\" + s))
                    {
                        File.Delete(sPath + "\\" + s);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Core.Utils.Logger.Error(ex.ToString());
                Core.Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("settings_OutputRaster") + "\n" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Runs the geoprocessing Delete tool on one raster path. Paths that are neither a file nor
        /// a directory are skipped without calling the tool.
        /// </summary>
        private void DeleteRaster(string path, Geoprocessor gp)
        {
            if (!File.Exists(path) && !Directory.Exists(path))
                return;

            ESRI.ArcGIS.DataManagementTools.Delete deleteRasterRes = new ESRI.ArcGIS.DataManagementTools.Delete(path);
            IGeoProcessorResult deleteResult = gp.Execute(deleteRasterRes, null) as IGeoProcessorResult;

            // A failed job is logged as a warning and does not stop the caller; a null result is
            // ignored.
            if (deleteResult != null && (deleteResult.Status != esriJobStatus.esriJobSucceeded))
                Core.Utils.Logger.Warn("Could not delete raster: Status: " + deleteResult.Status + ", path: " + path);
        }

        /// <summary>
        /// For each index from m_weiterShift + 1 up to number inclusive, deletes output\o####.tif,
        /// velocity\v####.tif and direction\d####.tif. With shift 0 and number 56, that is 56
        /// indices times 3 paths, using a single geoprocessor.
        /// </summary>
        public bool deleteOldGrids(int number)
        {
            try
            {
                using (ComReleaser cr = new ComReleaser())
                {
                    Geoprocessor gp = new Geoprocessor();
                    cr.ManageLifetime(gp);
                    string outGridPath = settings_TextDirOutGrid.Text + @"\output\o";
                    string velocityGridPath = settings_TextDirOutGrid.Text + @"\velocity\v";
                    string directionGridPath = settings_TextDirOutGrid.Text + @"\direction\d";

                    for (int i = m_weiterShift + 1; i < number + 1; i++)
                    {
                        string zahl = String.Format("{0:0000}", i) + ".tif";
                        DeleteRaster(outGridPath + zahl, gp); //out-grid


                        DeleteRaster(velocityGridPath + zahl, gp); //velocity-grid


                        DeleteRaster(directionGridPath + zahl, gp); //direction-grid
                    }
                }
                return true;

            }
            catch (Exception ex)
            {
                Core.Utils.Logger.Error("Could not delete old raster data!", ex);
                Core.Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("settings_OutputRaster"));
                Application.UseWaitCursor = false;
                return false;
            }
        }
        #endregion btnBerechnen

        #region methods

        //wrapper for calling readXMLSet without a path to an optional raster
        public void readXMLSet(IApplication app)
        {

            readXMLSet(app, null);

        }

        /// <summary>
        /// Read Metadata from an optional raster and sets values in ui
        /// </summary>
        /// <param name="app">The Arcmap application</param>
        /// <param name="optRasterPath">Path to an optional raster (e.g. set only from the continue raster)</param>
        public void readXMLSet(IApplication app, string optRasterPath = null)
        {
            // With optRasterPath null, values come from the default metadata; otherwise they come
            // from that raster's metadata. Setting the text boxes raises their change handlers,
            // which copy the values into the parameters.
            settings_TextTmpDir.Text = Core.MetaDataConfig.Read("FloodArea/InputParameters/Temp_Dir", optRasterPath).Replace("/", @"\");

            settings_TextDirOutGrid.Text = Core.MetaDataConfig.Read("FloodArea/InputParameters/Output_Dir", optRasterPath).Replace("/", @"\");

            settings_rTextBoxComment.Text = Core.MetaDataConfig.Read("IdInfo/Description/Comments", optRasterPath);

            settings_textBoxAutor.Text = Core.MetaDataConfig.Read("IdInfo/Citation/CiteInfo/Author", optRasterPath);


            // OutputSwitch carries two choices: 3 or 4 selects flood depths, anything else
            // absolute water levels. A second check further down turns on extra flow directions
            // for 2 or 4.
            string outputMode = Core.MetaDataConfig.Read("FloodArea/InputParameters/OutputSwitch", optRasterPath);
            if (outputMode == "3" || outputMode == "4")
            {
                settings_Ueberschwemmungstiefen.Checked = true;
                settings_AbsHValues.Checked = false;
            }
            else
            {
                settings_Ueberschwemmungstiefen.Checked = false;
                settings_AbsHValues.Checked = true;
            }

            string metaSaveInterval = Core.MetaDataConfig.Read("FloodArea/InputParameters/SaveInterval", optRasterPath);
            // Fallbacks used when the metadata value is not an integer: 10 minutes here and 1 hour
            // for the duration.
            TimeSpan SaveInterval = TimeSpan.FromMinutes(10);
            try
            {
                SaveInterval = TimeSpan.FromSeconds(int.Parse(metaSaveInterval));
            }
            catch (Exception ex)
            {
                Core.Utils.Logger.Error("Unable to convert interval " + metaSaveInterval, ex);
            }
            finally
            {
                // NUDs
                settings_numericUpDownSIntH.Value = SaveInterval.Hours + SaveInterval.Days * 24;
                settings_numericUpDownSIntM.Value = SaveInterval.Minutes;
                settings_numericUpDownSIntS.Value = SaveInterval.Seconds;
            }

            string metaSimDura = Core.MetaDataConfig.Read("FloodArea/InputParameters/SimulationDuration", optRasterPath);
            TimeSpan SimDura = TimeSpan.FromHours(1);
            try
            {
                SimDura = TimeSpan.FromSeconds(int.Parse(metaSimDura));
            }
            catch (Exception ex)
            {
                Core.Utils.Logger.Error(ex.ToString());
            }
            finally
            {
                // NUDs
                settings_numericUpDownRainDurH.Value = (int)SimDura.TotalHours;
                settings_numericUpDownRainDurM.Value = SimDura.Minutes;
                settings_numericUpDownRainDurS.Value = SimDura.Seconds;
            }

            // The continuation start time is read only when a continuation raster is given; an
            // entry that is not an integer makes int.Parse throw here. A fresh run starts at 0.
            if(!string.IsNullOrEmpty(optRasterPath)) {
	            string metaSimTime = Core.MetaDataConfig.Read("FloodArea/OutputSettings/SimulationTime", optRasterPath);
	            m_ext.Parameter.FngStartTime = int.Parse(metaSimTime);
            } else {
	            m_ext.Parameter.FngStartTime = 0;
            }
            
            // A fixed en-US format makes the parse independent of the machine's regional settings.
            NumberFormatInfo nmerFmtInfo = CultureInfo.GetCultureInfo("en-US").NumberFormat; //wg. vermeidung von Systemunterschieden 
            try
            {
	            var metaExVol = int.Parse(Core.MetaDataConfig.Read("FloodArea/InputParameters/MaxExchangeQuantityPromille", optRasterPath), nmerFmtInfo);
                settings_TextMaxExVol.Text = metaExVol.ToString(nmerFmtInfo);
            }
            catch (Exception ex)
            {
                Core.Utils.MsgError(ex.ToString());
                // An unreadable exchange quantity is shown as an error and replaced by 1, the
                // lower end of the box's range.
                settings_TextMaxExVol.Text = @"1";
            }

            // The legend class count, palette name, legend type and grouping flag are read without
            // optRasterPath, so they always come from the default metadata even in a continued
            // run.
            settings_textBoxCntLegendClass.Text = Core.MetaDataConfig.Read("FloodArea/CommonInfo/nrLegendClasses");

            settings_comboBoxColorPalette.Text = Core.MetaDataConfig.Read("FloodArea/CommonInfo/ColorPaletteName");

            if (Core.MetaDataConfig.ReadBool("FloodArea/CommonInfo/radioLegendClassified", null))
            {
                settings_KlassLegende.Checked = true;
                settings_KontLegende.Checked = false;
            }
            else
            {
                settings_KlassLegende.Checked = false;
                settings_KontLegende.Checked = true;
            }

            string outSwitch = Core.MetaDataConfig.Read("FloodArea/InputParameters/OutputSwitch", optRasterPath);
            if (outSwitch == "2" || outSwitch == "4")
            {
                settings_ExtraFliessRichtungen.Checked = true;
            }
            else
            {
                settings_ExtraFliessRichtungen.Checked = false;
            }
            // The checkbox alone does not decide grouping; groupLayers reads this same stored flag
            // again and returns early when it is false.
            settings_Gruppierung.Checked = Core.MetaDataConfig.ReadBool("FloodArea/CommonInfo/chkGroupLayer", null);
        }


        /// <summary>
        /// Adds o####.tif rasters from m_weiterShift + 1 up to maxNr to the focus map, each with a
        /// stretched color-ramp renderer, and widens m_minimum/m_maximum from each band's
        /// statistics. It returns true once a layer is added or already present.
        /// </summary>
        private bool loadLayers(int maxNr)
        {
            bool r = false;
            try
            {
                IMxDocument pMxDoc = (IMxDocument)m_application.Document;
                IMap pMap = pMxDoc.FocusMap;
                List<ILayer> functionRasterLayers = new List<ILayer>();
                string folderpath = settings_TextDirOutGrid.Text + @"\output";
                // With a shift of 12 and maxNr 18, grids o0013.tif to o0018.tif are processed.
                int curRNr = m_weiterShift + 1;
                bool found = false;

                while (curRNr <= maxNr)
                {

                    String gridName = string.Format("{0:0000}", curRNr);
                    string rasterName = "o" + gridName + ".tif";
                    string rasterPath; //output raster path

                    rasterPath = folderpath + System.IO.Path.DirectorySeparatorChar + rasterName;
                    IEnumLayer pLayers = pMap.get_Layers(null, true);
                    pLayers.Reset();
                    ILayer pLayer = pLayers.Next();

                    while (pLayer != null)
                    {
                        if ((pLayer is IDataset))
                        {
                            IDataset ds = (IDataset)pLayer;
                            // A layer whose dataset path equals the raster path means this grid is
                            // already on the map.
                            if ((ds.Workspace.PathName + System.IO.Path.DirectorySeparatorChar + ds.Name) == rasterPath)
                            {
                                found = true;
                                break;
                            }
                        }
                        pLayer = pLayers.Next();
                    }

                    //Use Cached Info
                    if (found)
                    {
                        // Finding one loaded grid ends the whole method with true; later indices
                        // are not processed.
                        return true;
                    }

                    IRasterDataset rasterDataset = Core.Utils.OpenRasterDataset(rasterPath);
                    // An unreadable raster ends the method with false, even if earlier grids were
                    // added, which makes loadResultLayers try again.
                    if (rasterDataset == null || found)
                    {
                        return false;
                    }
                    curRNr++;

                    IRasterBandCollection rbColl = (IRasterBandCollection)rasterDataset;
                    IRasterBand rBand = rbColl.Item(0);
                    // Statistics are computed so that the band minimum and maximum can widen the
                    // shared legend range.
                    rBand.ComputeStatsAndHist();
                    IRasterStatistics rStat = rBand.Statistics;

                    if (rStat.Minimum < m_minimum)
                        m_minimum = rStat.Minimum;
                    if (rStat.Maximum > m_maximum)
                        m_maximum = rStat.Maximum;

                    IRasterDataset funcResRasterData = rbColl.Item(0).RasterDataset;
                    IRasterLayer pFunctionLayer = new RasterLayerClass();
                    functionRasterLayers.Add(pFunctionLayer);
                    pFunctionLayer.CreateFromDataset(funcResRasterData);
                    pFunctionLayer.Name = rasterName;

                    IRasterStretchColorRampRenderer rstrStretchCR = new RasterStretchColorRampRendererClass();
                    IRasterRenderer pRasRender = (IRasterRenderer)rstrStretchCR;
                    pRasRender.Raster = funcResRasterData.CreateDefaultRaster();
                    pRasRender.Update();

                    bool ok;
                    // The ramp is rebuilt at whatever Size it was last given: 142 from the
                    // preview, or the class count after classLegend.
                    m_ramp.CreateRamp(out ok);

                    rstrStretchCR.BandIndex = 0;
                    rstrStretchCR.ColorRamp = m_ramp;
                    pRasRender.Update();
                    pFunctionLayer.Renderer = (IRasterRenderer)rstrStretchCR;
                    // After adding the layer, the first legend group of the layer at index 0 is
                    // hidden.
                    pMap.AddLayer(pFunctionLayer);
                    ((ILegendInfo)pMap.get_Layer(0)).get_LegendGroup(0).Visible = false;

                    pMxDoc.ActiveView.Refresh();
                    pMxDoc.UpdateContents();
                    // Set to true after each added grid; if the loop runs out without a match or
                    // failure, the method returns this value.
                    r = true;
                }
                return r;
            }
            catch (Exception ex)
            {
                Core.Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
                Core.Utils.Logger.Error(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Gives the top result layers a min-max stretched renderer whose range and labels come
        /// from m_minimum and m_maximum rounded to four decimals, then groups the layers if
        /// grouping is checked. Errors are shown and not rethrown.
        /// </summary>
        private void smoothLegend(int nr)
        {
            try
            {
                IMxDocument pMxDoc = (IMxDocument)m_application.Document;
                IMap pMap = pMxDoc.FocusMap;
                int c = 0;
                ILayer layer = Core.Utils.GetLayerAtIndex(c, pMap);
                // The walk covers top layer indices 0 to nr - 2, which is the shift plus the grid
                // count of the run.
                while ((layer != null) && (c < nr - 1))
                {
                    IRasterLayer rasterLayer = layer as RasterLayer;
                    if (rasterLayer != null)
                    {
                        IRasterStretchColorRampRenderer rstrStretchCR = new RasterStretchColorRampRendererClass();

                        IRasterStretch2 rs = (IRasterStretch2)rstrStretchCR;
                        rs.StretchType = esriRasterStretchTypesEnum.esriRasterStretch_MinimumMaximum;

                        IRasterStretchMinMax mm = (IRasterStretchMinMax)rs;
                        // A custom range makes every grid share one color scale instead of using
                        // its own statistics.
                        mm.UseCustomStretchMinMax = true;

                        rs = (IRasterStretch2)mm;
                        IRasterRenderer pRasRender = (IRasterRenderer)rs;
                        pRasRender.Raster = rasterLayer.Raster;
                        pRasRender.Update();

                        mm.CustomStretchMin = Math.Round(m_minimum, 4);
                        mm.CustomStretchMax = Math.Round(m_maximum, 4);

                        rstrStretchCR.BandIndex = 0;
                        rstrStretchCR.ColorRamp = m_ramp;
                            

                        try
                        {
                            // Only layers whose name starts with o and is longer than one
                            // character get the renderer; other rasters in the range keep theirs.
                            if (layer.Name.Length > "o".Length && layer.Name.Substring(0, "o".Length).Equals("o"))
                            {
                                rasterLayer.Renderer = (IRasterRenderer)rstrStretchCR;
                                ((ILegendInfo)layer).get_LegendGroup(0).Visible = false;

                                rs.StretchType = esriRasterStretchTypesEnum.esriRasterStretch_MinimumMaximum;
                                // Labels are built with the current culture, so 2.345678 is shown
                                // as 2.3457 or 2,3457 depending on the regional settings.
                                rstrStretchCR.LabelHigh = Math.Round(m_maximum, 4).ToString();
                                rstrStretchCR.LabelLow = Math.Round(m_minimum, 4).ToString();
                            }
                        }
                        catch (Exception ex)
                        {
                            Core.Utils.MsgError(ex.ToString());
                        }
                    }
                    c++;
                    layer = Core.Utils.GetLayerAtIndex(c, pMap);
                }

                if (settings_Gruppierung.Checked)
                {
                    groupLayers(nr);
                }

                pMxDoc.ActiveView.Refresh();
                pMxDoc.UpdateContents();
            }
            catch (Exception ex)
            {
                Core.Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("settings_GenerateLeg") + " " + Core.FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
                Core.Utils.Logger.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Gives the top result layers an equal-interval classified renderer over
        /// m_minimum..m_maximum with the class count from the form, colored from m_ramp and
        /// labelled with the lower break of each class. It then groups the layers if grouping is
        /// checked.
        /// </summary>
        private void classLegend(int nr)
        {
            try
            {
                IMxDocument pMxDoc = (IMxDocument)m_application.Document;
                IMap pMap = pMxDoc.FocusMap;

                int c = 0;
                int countResultLayer = 0;

                while ((Core.Utils.GetLayerAtIndex(c, pMap) != null) && (c < nr - 1))
                {
                    var pRasterLayer = Core.Utils.GetLayerAtIndex(c, pMap) as RasterLayer;

                    if (pRasterLayer != null)
                    {
                        if (countResultLayer < nr - 1)
                        {
                            IRasterClassifyColorRampRenderer pClRenderer = new RasterClassifyColorRampRendererClass();
                            IRasterRenderer pRasRender = (IRasterRenderer)pClRenderer;
                            pRasRender.Raster = pRasterLayer.Raster;

                            // Equal-width classes over the shared range: min 0, max 2 and 4
                            // classes give breaks 0, 0.5, 1, 1.5 and 2.
                            IClassify pClassify = new EqualIntervalClass();
                            IClassifyMinMax pClassMinMax = (IClassifyMinMax)pClassify;
                            pClassMinMax.Minimum = m_minimum;
                            pClassMinMax.Maximum = m_maximum;

                            var cnt = settings_textBoxCntLegendClass.Value;
                            object vbr;
                            UID classiD;
                            int i = cnt;
                            pClassify.Classify(ref i);
                            vbr = pClassify.ClassBreaks;
                            classiD = pClassify.ClassID;
                            double[] vbrarray = (double[])vbr;
                            IRasterClassifyUIProperties rRender = (IRasterClassifyUIProperties)pClRenderer;
                            rRender.ClassificationMethod = classiD;
                            pClRenderer.ClassCount = cnt;
                            pClRenderer.ClassField = "Value";

                            // There is one more break than there are classes, so p runs from 0 to
                            // cnt inclusive.
                            for (int p = 0; p <= cnt; p++)
                            {
                                pClRenderer.set_Break(p, vbrarray[p]);
                            }

                            // The shared ramp is resized to the class count, which changes what
                            // later users of m_ramp receive.
                            m_ramp.Size = cnt;
                            bool ok;
                            m_ramp.CreateRamp(out ok);
                            ISimpleFillSymbol simF = new SimpleFillSymbol();
                            for (int p = 0; p <= pClRenderer.ClassCount - 1; p++)
                            {
                                simF.Color = m_ramp.get_Color(p);
                                pClRenderer.set_Symbol(p, (ISymbol)simF);
                                // Each class is labelled with its lower break; the breaks above
                                // give labels 0, 0.5, 1 and 1.5.
                                pClRenderer.set_Label(p, Math.Round(vbrarray[p], 4).ToString());
                            }

                            // The renderer is applied and counted only for layers whose name
                            // starts with o.
                            if (pRasterLayer.Name.Length >= "o".Length &&
                                pRasterLayer.Name.Substring(0, "o".Length) == "o")
                            {
                                pRasterLayer.Renderer = (IRasterRenderer)pClRenderer;
                                ((ILegendInfo)pRasterLayer).get_LegendGroup(0).Visible = false;
                                countResultLayer++;
                            }
                        }
                    }

                    if (pRasterLayer is GroupLayer)
                    {
                        ICompositeLayer compLayer = (ICompositeLayer)pRasterLayer;
                        c += compLayer.Count;
                    }
                    c++;
                }
                if (settings_Gruppierung.Checked)
                {
                    groupLayers(nr);
                }

                pMxDoc.ActiveView.Refresh();
                pMxDoc.UpdateContents();
            }
            catch (Exception ex)
            {
                Core.Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("settings_GenClassLeg") + " " + Core.FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
                Core.Utils.MsgError("settings->classLegend " + ex.Message);
            }
        }

        /// <summary>
        /// Collects raster layers whose file path matches an o####.tif of this run into one
        /// GroupLayersOperation. It runs the operation through the document's operation stack and
        /// then renames the first group layer found from the top.
        /// </summary>
        private void groupLayers(int nr)
        {
            try
            {
                IMxDocument pMxDoc = (IMxDocument)m_application.Document;
                IMap pMap = pMxDoc.FocusMap;


                int c = 0;
                // Grouping also needs the stored chkGroupLayer flag; if it is false, the method
                // returns before touching the map.
                if (!Core.MetaDataConfig.ReadBool("FloodArea/CommonInfo/chkGroupLayer", ""))
                    return;


                IGroupLayersOperation Oper = new GroupLayersOperationClass();
                Oper.SourceMap = pMap;
                while (Core.Utils.GetLayerAtIndex(c, pMap) != null)
                {
                    ILayer pLayer = Core.Utils.GetLayerAtIndex(c, pMap);
                    try
                    {
                        while (pLayer is GroupLayer)
                        {
                            ICompositeLayer compLayer = (ICompositeLayer)pLayer;

                            // The index is moved past a group layer by its Count plus one, and the
                            // loop repeats while it still lands on a group.
                            c += compLayer.Count + 1;
                            pLayer = Core.Utils.GetLayerAtIndex(c, pMap);
                        }
                    }
                    catch (Exception e)
                    {
                        Core.Utils.MsgError(e.ToString());
                    }
                    // Do not group by name
                    if (pLayer is RasterLayer)
                    {
                        IRasterLayer rLayer = (IRasterLayer)pLayer;
                        // Every candidate file path is compared with the layer's FilePath,
                        // ignoring case; a match adds the layer to the group operation.
                        int d = m_weiterShift + 1;
                        while (d < (m_weiterShift + nr + 1))
                        {

                            //Änderungen für Mehrfachberechnung: hinzufüge nur, wenn das entsprechende Grid noch nicht vorhanden ist
                            if (Path.GetFullPath(settings_TextDirOutGrid.Text + @"\output\o" + string.Format("{0:0000}", d) + ".tif").Equals(rLayer.FilePath, StringComparison.InvariantCultureIgnoreCase))
                            {
                                Oper.AddLayer(pLayer);
                            }
                            d++;
                        }

                    }
                    c++;
                }
                // After the operation runs, the operation stack is reset.
                pMxDoc.OperationStack.Do((IOperation)Oper);
                pMxDoc.OperationStack.Reset();

                c = 0;
                // Scans from the top for the first group layer, taken to be the one just created.
                while (!(pMap.Layer[c] is GroupLayer))
                {
                    c++;
                }
                IGroupLayer pGLayer = (IGroupLayer)pMap.Layer[c];

                var timeStamp = DateTime.Now;
                string tStamp = timeStamp.ToString(@"yyyyMMdd_HHmm");
                // The name is OutputGroup_ followed by the local date and time in the format
                // yyyyMMdd_HHmm.
                pGLayer.Name = "OutputGroup_" + tStamp;
            }
            catch (Exception ex)
            {
                Core.Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("settings_GenLayG") + " " + Core.FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
                Core.Utils.Logger.Error(ex.ToString());
            }
        }

        /// <summary>
        /// All six hour, minute and second controls route here so the grid count label and the red
        /// highlighting stay current.
        /// </summary>
        private void settings_numericUpDownSIntH_ValueChanged(object sender, EventArgs e)
        {
            update_lblCntOutGrid();
        }

        private void settings_numericUpDownSIntM_ValueChanged(object sender, EventArgs e)
        {
            update_lblCntOutGrid();
        }

        private void settings_numericUpDownSIntS_ValueChanged(object sender, EventArgs e)
        {
            update_lblCntOutGrid();
        }

        private void settings_numericUpDownRainDurH_ValueChanged(object sender, EventArgs e)
        {
            update_lblCntOutGrid();
        }

        private void settings_numericUpDownRainDurM_ValueChanged(object sender, EventArgs e)
        {
            update_lblCntOutGrid();
        }

        private void settings_numericUpDownRainDurS_ValueChanged(object sender, EventArgs e)
        {
            update_lblCntOutGrid();
        }

        /// <summary>
        /// Combines hours, minutes and seconds into seconds, 0:10:00 giving 600. As a side effect
        /// it stores the result as a string in Settings_upDownSaveIntervall.
        /// </summary>
        public int getSaveIntSum()
        {
            int fullSaveInt = Convert.ToInt32(settings_numericUpDownSIntH.Value) * 3600;
            fullSaveInt += Convert.ToInt32(settings_numericUpDownSIntM.Value) * 60;
            fullSaveInt += Convert.ToInt32(settings_numericUpDownSIntS.Value);
            m_ext.Parameter.Settings_upDownSaveIntervall = fullSaveInt.ToString();
            return fullSaveInt;
        }

        /// <summary>
        /// Same combination for the duration, 1:00:00 giving 3600, stored in
        /// Settings_upDownBerDauer.
        /// </summary>
        public int getCalcTimeSum()
        {
            int fullCalcTime = Convert.ToInt32(settings_numericUpDownRainDurH.Value) * 3600;
            fullCalcTime += Convert.ToInt32(settings_numericUpDownRainDurM.Value) * 60;
            fullCalcTime += Convert.ToInt32(settings_numericUpDownRainDurS.Value);
            m_ext.Parameter.Settings_upDownBerDauer = fullCalcTime.ToString();
            return fullCalcTime;
        }

        private void settings_Berechnung_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows how many grids the run will write and marks a zero interval or zero duration in
        /// red. Because it calls both sum methods, every control change also refreshes the
        /// parameter strings.
        /// </summary>
        private void update_lblCntOutGrid()
        {
            int speicherInt = getSaveIntSum();
            int berDauer = getCalcTimeSum(); // =calcTimeTextBox

            uint gridsProTime = 0;

            // update lblCntOutGrid only if possible, else just leave it and highlight the problem
            try
            {
                // Integer division: 3600 / 600 shows 6, and 3700 / 600 also shows 6. A zero
                // interval throws DivideByZeroException, which is logged and leaves the label at
                // 0.
                gridsProTime = Convert.ToUInt32(berDauer / speicherInt);
            }
            catch (DivideByZeroException ex)
            {
                Core.Utils.Logger.Error(ex);
            }
            catch (Exception ex)
            {
                Core.Utils.Logger.Error("Can not convert gridsProTime " + ex.ToString());
            }

            settings_lblCntOutGrid.Text = gridsProTime.ToString();

            if (speicherInt == 0)
            {
                settings_numericUpDownSIntH.ForeColor = Color.Red;
                settings_numericUpDownSIntM.ForeColor = Color.Red;
                settings_numericUpDownSIntS.ForeColor = Color.Red;
            }
            else
            {
                settings_numericUpDownSIntH.ForeColor = SystemColors.WindowText;
                settings_numericUpDownSIntM.ForeColor = SystemColors.WindowText;
                settings_numericUpDownSIntS.ForeColor = SystemColors.WindowText;
            }

            if (berDauer == 0)
            {
                settings_numericUpDownRainDurH.ForeColor = Color.Red;
                settings_numericUpDownRainDurM.ForeColor = Color.Red;
                settings_numericUpDownRainDurS.ForeColor = Color.Red;
            }
            else
            {
                settings_numericUpDownRainDurH.ForeColor = SystemColors.WindowText;
                settings_numericUpDownRainDurM.ForeColor = SystemColors.WindowText;
                settings_numericUpDownRainDurS.ForeColor = SystemColors.WindowText;
            }
        }
        #endregion methods

        /// <summary>
        /// Disposes the designer container, which owns the timer, before the base form releases its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert
        /// werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(settings_Settings));
            this.settings_Output = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.settings_numericUpDownSIntS = new System.Windows.Forms.NumericUpDown();
            this.settings_numericUpDownSIntM = new System.Windows.Forms.NumericUpDown();
            this.settings_numericUpDownSIntH = new System.Windows.Forms.NumericUpDown();
            this.settings_lblCntOutGrid = new System.Windows.Forms.Label();
            this.settings_ExtraFliessRichtungen = new System.Windows.Forms.CheckBox();
            this.settings_CntOutputGrid = new System.Windows.Forms.Label();
            this.settings_SaveIntervall = new System.Windows.Forms.Label();
            this.settings_Ueberschwemmungstiefen = new System.Windows.Forms.RadioButton();
            this.settings_AbsHValues = new System.Windows.Forms.RadioButton();
            this.settings_BtnGetDirOutGrid = new System.Windows.Forms.Button();
            this.settings_TextDirOutGrid = new FloodAreaExtension.GUI.CustomForms.PathTextBox();
            this.settings_DirNameOutputGrid = new System.Windows.Forms.Label();
            this.settings_BtnGetTmpDir = new System.Windows.Forms.Button();
            this.settings_TextTmpDir = new FloodAreaExtension.GUI.CustomForms.PathTextBox();
            this.settings_TmpDir = new System.Windows.Forms.Label();
            this.settings_Meta = new System.Windows.Forms.GroupBox();
            this.settings_rTextBoxComment = new System.Windows.Forms.RichTextBox();
            this.settings_textBoxAutor = new FloodAreaExtension.GUI.CustomForms.ValidatedTextBox();
            this.settings_Comment = new System.Windows.Forms.Label();
            this.settings_Author = new System.Windows.Forms.Label();
            this.settings_Berechnung = new System.Windows.Forms.GroupBox();
            this.settings_numericUpDownRainDurS = new System.Windows.Forms.NumericUpDown();
            this.settings_numericUpDownRainDurM = new System.Windows.Forms.NumericUpDown();
            this.settings_numericUpDownRainDurH = new System.Windows.Forms.NumericUpDown();
            this.settings_TextMaxExVol = new FloodAreaExtension.GUI.CustomForms.DoubleTextBoxRange();
            this.settings_MaxAustauschMenge = new System.Windows.Forms.Label();
            this.settings_FormatHMS = new System.Windows.Forms.Label();
            this.settings_BerechnungDauer = new System.Windows.Forms.Label();
            this.settings_Legende = new System.Windows.Forms.GroupBox();
            this.settings_Gruppierung = new System.Windows.Forms.CheckBox();
            this.settings_comboBoxColorPalette = new System.Windows.Forms.ComboBox();
            this.settings_picBoxColorPalette = new System.Windows.Forms.PictureBox();
            this.settings_lblColorPalette = new System.Windows.Forms.Label();
            this.settings_textBoxCntLegendClass = new FloodAreaExtension.GUI.CustomForms.IntegerTextBox();
            this.settings_CntLegendeKlassen = new System.Windows.Forms.Label();
            this.settings_KlassLegende = new System.Windows.Forms.RadioButton();
            this.settings_KontLegende = new System.Windows.Forms.RadioButton();
            this.settings_Berechnen = new System.Windows.Forms.Button();
            this.settings_Abbrechen = new System.Windows.Forms.Button();
            this.settings_Back = new System.Windows.Forms.Button();
            this.settings_getTempFolderDlg = new System.Windows.Forms.FolderBrowserDialog();
            this.settings_Timer = new System.Windows.Forms.Timer(this.components);
            this.settings_getOutputDirFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.settings_getOutputDirDlg = new System.Windows.Forms.FolderBrowserDialog();
            this.settings_Output.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settings_numericUpDownSIntS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settings_numericUpDownSIntM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settings_numericUpDownSIntH)).BeginInit();
            this.settings_Meta.SuspendLayout();
            this.settings_Berechnung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settings_numericUpDownRainDurS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settings_numericUpDownRainDurM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settings_numericUpDownRainDurH)).BeginInit();
            this.settings_Legende.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settings_picBoxColorPalette)).BeginInit();
            this.SuspendLayout();
            // 
            // settings_Output
            // 
            this.settings_Output.Controls.Add(this.label1);
            this.settings_Output.Controls.Add(this.settings_numericUpDownSIntS);
            this.settings_Output.Controls.Add(this.settings_numericUpDownSIntM);
            this.settings_Output.Controls.Add(this.settings_numericUpDownSIntH);
            this.settings_Output.Controls.Add(this.settings_lblCntOutGrid);
            this.settings_Output.Controls.Add(this.settings_ExtraFliessRichtungen);
            this.settings_Output.Controls.Add(this.settings_CntOutputGrid);
            this.settings_Output.Controls.Add(this.settings_SaveIntervall);
            this.settings_Output.Controls.Add(this.settings_Ueberschwemmungstiefen);
            this.settings_Output.Controls.Add(this.settings_AbsHValues);
            this.settings_Output.Controls.Add(this.settings_BtnGetDirOutGrid);
            this.settings_Output.Controls.Add(this.settings_TextDirOutGrid);
            this.settings_Output.Controls.Add(this.settings_DirNameOutputGrid);
            this.settings_Output.Controls.Add(this.settings_BtnGetTmpDir);
            this.settings_Output.Controls.Add(this.settings_TextTmpDir);
            this.settings_Output.Controls.Add(this.settings_TmpDir);
            this.settings_Output.Location = new System.Drawing.Point(9, 9);
            this.settings_Output.Margin = new System.Windows.Forms.Padding(2);
            this.settings_Output.Name = "settings_Output";
            this.settings_Output.Padding = new System.Windows.Forms.Padding(2);
            this.settings_Output.Size = new System.Drawing.Size(273, 259);
            this.settings_Output.TabIndex = 0;
            this.settings_Output.TabStop = false;
            this.settings_Output.Text = "Ausgabe";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(4, 178);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 16);
            this.label1.TabIndex = 19;
            this.label1.Text = "Format hh:mm:ss";
            // 
            // settings_numericUpDownSIntS
            // 
            this.settings_numericUpDownSIntS.Location = new System.Drawing.Point(216, 176);
            this.settings_numericUpDownSIntS.Margin = new System.Windows.Forms.Padding(2);
            this.settings_numericUpDownSIntS.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.settings_numericUpDownSIntS.Name = "settings_numericUpDownSIntS";
            this.settings_numericUpDownSIntS.Size = new System.Drawing.Size(34, 23);
            this.settings_numericUpDownSIntS.TabIndex = 18;
            this.settings_numericUpDownSIntS.ValueChanged += new System.EventHandler(this.settings_numericUpDownSIntS_ValueChanged);
            // 
            // settings_numericUpDownSIntM
            // 
            this.settings_numericUpDownSIntM.Location = new System.Drawing.Point(181, 176);
            this.settings_numericUpDownSIntM.Margin = new System.Windows.Forms.Padding(2);
            this.settings_numericUpDownSIntM.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.settings_numericUpDownSIntM.Name = "settings_numericUpDownSIntM";
            this.settings_numericUpDownSIntM.Size = new System.Drawing.Size(34, 23);
            this.settings_numericUpDownSIntM.TabIndex = 17;
            this.settings_numericUpDownSIntM.ValueChanged += new System.EventHandler(this.settings_numericUpDownSIntM_ValueChanged);
            // 
            // settings_numericUpDownSIntH
            // 
            this.settings_numericUpDownSIntH.Location = new System.Drawing.Point(142, 176);
            this.settings_numericUpDownSIntH.Margin = new System.Windows.Forms.Padding(2);
            this.settings_numericUpDownSIntH.Maximum = new decimal(new int[] {
            4380,
            0,
            0,
            0});
            this.settings_numericUpDownSIntH.Name = "settings_numericUpDownSIntH";
            this.settings_numericUpDownSIntH.Size = new System.Drawing.Size(38, 23);
            this.settings_numericUpDownSIntH.TabIndex = 16;
            this.settings_numericUpDownSIntH.ValueChanged += new System.EventHandler(this.settings_numericUpDownSIntH_ValueChanged);
            // 
            // settings_lblCntOutGrid
            // 
            this.settings_lblCntOutGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.settings_lblCntOutGrid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.settings_lblCntOutGrid.Location = new System.Drawing.Point(182, 204);
            this.settings_lblCntOutGrid.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.settings_lblCntOutGrid.Name = "settings_lblCntOutGrid";
            this.settings_lblCntOutGrid.Size = new System.Drawing.Size(34, 20);
            this.settings_lblCntOutGrid.TabIndex = 12;
            this.settings_lblCntOutGrid.Text = "5";
            this.settings_lblCntOutGrid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // settings_ExtraFliessRichtungen
            // 
            this.settings_ExtraFliessRichtungen.AutoSize = true;
            this.settings_ExtraFliessRichtungen.Location = new System.Drawing.Point(7, 230);
            this.settings_ExtraFliessRichtungen.Margin = new System.Windows.Forms.Padding(2);
            this.settings_ExtraFliessRichtungen.Name = "settings_ExtraFliessRichtungen";
            this.settings_ExtraFliessRichtungen.Size = new System.Drawing.Size(263, 21);
            this.settings_ExtraFliessRichtungen.TabIndex = 15;
            this.settings_ExtraFliessRichtungen.Text = "Zusätzlich Fließrichtungen ausgeben";
            this.settings_ExtraFliessRichtungen.UseVisualStyleBackColor = true;
            this.settings_ExtraFliessRichtungen.CheckedChanged += new System.EventHandler(this.settings_ExtraFliessRichtungen_CheckedChanged);
            // 
            // settings_CntOutputGrid
            // 
            this.settings_CntOutputGrid.Location = new System.Drawing.Point(4, 204);
            this.settings_CntOutputGrid.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.settings_CntOutputGrid.Name = "settings_CntOutputGrid";
            this.settings_CntOutputGrid.Size = new System.Drawing.Size(175, 19);
            this.settings_CntOutputGrid.TabIndex = 11;
            this.settings_CntOutputGrid.Text = "Anzahl Ausgabe-Grids";
            // 
            // settings_SaveIntervall
            // 
            this.settings_SaveIntervall.AutoSize = true;
            this.settings_SaveIntervall.Location = new System.Drawing.Point(4, 154);
            this.settings_SaveIntervall.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.settings_SaveIntervall.Name = "settings_SaveIntervall";
            this.settings_SaveIntervall.Size = new System.Drawing.Size(220, 17);
            this.settings_SaveIntervall.TabIndex = 9;
            this.settings_SaveIntervall.Text = "Speicherintervall (in Zeitschritten)";
            // 
            // settings_Ueberschwemmungstiefen
            // 
            this.settings_Ueberschwemmungstiefen.Checked = true;
            this.settings_Ueberschwemmungstiefen.Location = new System.Drawing.Point(7, 129);
            this.settings_Ueberschwemmungstiefen.Margin = new System.Windows.Forms.Padding(2);
            this.settings_Ueberschwemmungstiefen.Name = "settings_Ueberschwemmungstiefen";
            this.settings_Ueberschwemmungstiefen.Size = new System.Drawing.Size(246, 18);
            this.settings_Ueberschwemmungstiefen.TabIndex = 8;
            this.settings_Ueberschwemmungstiefen.TabStop = true;
            this.settings_Ueberschwemmungstiefen.Text = "Ausgabe in Überflutungstiefen";
            this.settings_Ueberschwemmungstiefen.UseVisualStyleBackColor = true;
            this.settings_Ueberschwemmungstiefen.CheckedChanged += new System.EventHandler(this.settings_Ueberschwemmungstiefen_CheckedChanged);
            // 
            // settings_AbsHValues
            // 
            this.settings_AbsHValues.Location = new System.Drawing.Point(7, 107);
            this.settings_AbsHValues.Margin = new System.Windows.Forms.Padding(2);
            this.settings_AbsHValues.Name = "settings_AbsHValues";
            this.settings_AbsHValues.Size = new System.Drawing.Size(243, 18);
            this.settings_AbsHValues.TabIndex = 7;
            this.settings_AbsHValues.Text = "Ausgabe in Wasserspiegellage";
            this.settings_AbsHValues.UseVisualStyleBackColor = true;
            this.settings_AbsHValues.CheckedChanged += new System.EventHandler(this.settings_AbsHValues_CheckedChanged);
            // 
            // settings_BtnGetDirOutGrid
            // 
            this.settings_BtnGetDirOutGrid.Image = ((System.Drawing.Image)(resources.GetObject("settings_BtnGetDirOutGrid.Image")));
            this.settings_BtnGetDirOutGrid.Location = new System.Drawing.Point(226, 85);
            this.settings_BtnGetDirOutGrid.Margin = new System.Windows.Forms.Padding(2);
            this.settings_BtnGetDirOutGrid.Name = "settings_BtnGetDirOutGrid";
            this.settings_BtnGetDirOutGrid.Size = new System.Drawing.Size(26, 21);
            this.settings_BtnGetDirOutGrid.TabIndex = 5;
            this.settings_BtnGetDirOutGrid.UseVisualStyleBackColor = true;
            this.settings_BtnGetDirOutGrid.Click += new System.EventHandler(this.settings_BtnGetDirOutGrid_Click);
            // 
            // settings_TextDirOutGrid
            // 
            this.settings_TextDirOutGrid.BackColor = System.Drawing.SystemColors.Window;
            this.settings_TextDirOutGrid.Location = new System.Drawing.Point(7, 85);
            this.settings_TextDirOutGrid.Margin = new System.Windows.Forms.Padding(2);
            this.settings_TextDirOutGrid.Name = "settings_TextDirOutGrid";
            this.settings_TextDirOutGrid.Size = new System.Drawing.Size(219, 23);
            this.settings_TextDirOutGrid.TabIndex = 4;
            this.settings_TextDirOutGrid.TextChanged += new System.EventHandler(this.settings_TextDirOutGrid_TextChanged);
            // 
            // settings_DirNameOutputGrid
            // 
            this.settings_DirNameOutputGrid.AutoSize = true;
            this.settings_DirNameOutputGrid.Location = new System.Drawing.Point(6, 67);
            this.settings_DirNameOutputGrid.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.settings_DirNameOutputGrid.Name = "settings_DirNameOutputGrid";
            this.settings_DirNameOutputGrid.Size = new System.Drawing.Size(139, 17);
            this.settings_DirNameOutputGrid.TabIndex = 3;
            this.settings_DirNameOutputGrid.Text = "Ausgabeverzeichnis:";
            // 
            // settings_BtnGetTmpDir
            // 
            this.settings_BtnGetTmpDir.Image = ((System.Drawing.Image)(resources.GetObject("settings_BtnGetTmpDir.Image")));
            this.settings_BtnGetTmpDir.Location = new System.Drawing.Point(226, 42);
            this.settings_BtnGetTmpDir.Margin = new System.Windows.Forms.Padding(2);
            this.settings_BtnGetTmpDir.Name = "settings_BtnGetTmpDir";
            this.settings_BtnGetTmpDir.Size = new System.Drawing.Size(26, 21);
            this.settings_BtnGetTmpDir.TabIndex = 2;
            this.settings_BtnGetTmpDir.UseVisualStyleBackColor = true;
            this.settings_BtnGetTmpDir.Click += new System.EventHandler(this.settings_BtnGetTmpDir_Click);
            // 
            // settings_TextTmpDir
            // 
            this.settings_TextTmpDir.Location = new System.Drawing.Point(7, 43);
            this.settings_TextTmpDir.Margin = new System.Windows.Forms.Padding(2);
            this.settings_TextTmpDir.Name = "settings_TextTmpDir";
            this.settings_TextTmpDir.Size = new System.Drawing.Size(219, 23);
            this.settings_TextTmpDir.TabIndex = 1;
            this.settings_TextTmpDir.TextChanged += new System.EventHandler(this.settings_TextTmpDir_TextChanged);
            // 
            // settings_TmpDir
            // 
            this.settings_TmpDir.AutoSize = true;
            this.settings_TmpDir.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.settings_TmpDir.Location = new System.Drawing.Point(8, 24);
            this.settings_TmpDir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.settings_TmpDir.Name = "settings_TmpDir";
            this.settings_TmpDir.Size = new System.Drawing.Size(228, 17);
            this.settings_TmpDir.TabIndex = 0;
            this.settings_TmpDir.Text = "Verzeichnis für temporäre Dateien:";
            // 
            // settings_Meta
            // 
            this.settings_Meta.Controls.Add(this.settings_rTextBoxComment);
            this.settings_Meta.Controls.Add(this.settings_textBoxAutor);
            this.settings_Meta.Controls.Add(this.settings_Comment);
            this.settings_Meta.Controls.Add(this.settings_Author);
            this.settings_Meta.Location = new System.Drawing.Point(286, 9);
            this.settings_Meta.Margin = new System.Windows.Forms.Padding(2);
            this.settings_Meta.Name = "settings_Meta";
            this.settings_Meta.Padding = new System.Windows.Forms.Padding(2);
            this.settings_Meta.Size = new System.Drawing.Size(264, 155);
            this.settings_Meta.TabIndex = 1;
            this.settings_Meta.TabStop = false;
            this.settings_Meta.Text = "Metadaten";
            // 
            // settings_rTextBoxComment
            // 
            this.settings_rTextBoxComment.Location = new System.Drawing.Point(7, 58);
            this.settings_rTextBoxComment.Margin = new System.Windows.Forms.Padding(2);
            this.settings_rTextBoxComment.Name = "settings_rTextBoxComment";
            this.settings_rTextBoxComment.Size = new System.Drawing.Size(249, 84);
            this.settings_rTextBoxComment.TabIndex = 3;
            this.settings_rTextBoxComment.Text = "";
            this.settings_rTextBoxComment.TextChanged += new System.EventHandler(this.settings_rTextBoxComment_TextChanged);
            // 
            // settings_textBoxAutor
            // 
            this.settings_textBoxAutor.Location = new System.Drawing.Point(100, 16);
            this.settings_textBoxAutor.Margin = new System.Windows.Forms.Padding(2);
            this.settings_textBoxAutor.Name = "settings_textBoxAutor";
            this.settings_textBoxAutor.Size = new System.Drawing.Size(156, 23);
            this.settings_textBoxAutor.TabIndex = 2;
            this.settings_textBoxAutor.TextChanged += new System.EventHandler(this.settings_textBoxAutor_TextChanged);
            // 
            // settings_Comment
            // 
            this.settings_Comment.AutoSize = true;
            this.settings_Comment.Location = new System.Drawing.Point(4, 41);
            this.settings_Comment.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.settings_Comment.Name = "settings_Comment";
            this.settings_Comment.Size = new System.Drawing.Size(80, 17);
            this.settings_Comment.TabIndex = 1;
            this.settings_Comment.Text = "Kommentar";
            // 
            // settings_Author
            // 
            this.settings_Author.AutoSize = true;
            this.settings_Author.Location = new System.Drawing.Point(5, 19);
            this.settings_Author.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.settings_Author.Name = "settings_Author";
            this.settings_Author.Size = new System.Drawing.Size(42, 17);
            this.settings_Author.TabIndex = 0;
            this.settings_Author.Text = "Autor";
            // 
            // settings_Berechnung
            // 
            this.settings_Berechnung.Controls.Add(this.settings_numericUpDownRainDurS);
            this.settings_Berechnung.Controls.Add(this.settings_numericUpDownRainDurM);
            this.settings_Berechnung.Controls.Add(this.settings_numericUpDownRainDurH);
            this.settings_Berechnung.Controls.Add(this.settings_TextMaxExVol);
            this.settings_Berechnung.Controls.Add(this.settings_MaxAustauschMenge);
            this.settings_Berechnung.Controls.Add(this.settings_FormatHMS);
            this.settings_Berechnung.Controls.Add(this.settings_BerechnungDauer);
            this.settings_Berechnung.ForeColor = System.Drawing.SystemColors.ControlText;
            this.settings_Berechnung.Location = new System.Drawing.Point(9, 272);
            this.settings_Berechnung.Margin = new System.Windows.Forms.Padding(2);
            this.settings_Berechnung.Name = "settings_Berechnung";
            this.settings_Berechnung.Padding = new System.Windows.Forms.Padding(2);
            this.settings_Berechnung.Size = new System.Drawing.Size(273, 120);
            this.settings_Berechnung.TabIndex = 2;
            this.settings_Berechnung.TabStop = false;
            this.settings_Berechnung.Text = "Berechnung";
            this.settings_Berechnung.Enter += new System.EventHandler(this.settings_Berechnung_Enter);
            // 
            // settings_numericUpDownRainDurS
            // 
            this.settings_numericUpDownRainDurS.Location = new System.Drawing.Point(216, 51);
            this.settings_numericUpDownRainDurS.Margin = new System.Windows.Forms.Padding(2);
            this.settings_numericUpDownRainDurS.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.settings_numericUpDownRainDurS.Name = "settings_numericUpDownRainDurS";
            this.settings_numericUpDownRainDurS.Size = new System.Drawing.Size(34, 23);
            this.settings_numericUpDownRainDurS.TabIndex = 21;
            this.settings_numericUpDownRainDurS.ValueChanged += new System.EventHandler(this.settings_numericUpDownRainDurS_ValueChanged);
            // 
            // settings_numericUpDownRainDurM
            // 
            this.settings_numericUpDownRainDurM.Location = new System.Drawing.Point(181, 51);
            this.settings_numericUpDownRainDurM.Margin = new System.Windows.Forms.Padding(2);
            this.settings_numericUpDownRainDurM.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.settings_numericUpDownRainDurM.Name = "settings_numericUpDownRainDurM";
            this.settings_numericUpDownRainDurM.Size = new System.Drawing.Size(34, 23);
            this.settings_numericUpDownRainDurM.TabIndex = 20;
            this.settings_numericUpDownRainDurM.ValueChanged += new System.EventHandler(this.settings_numericUpDownRainDurM_ValueChanged);
            // 
            // settings_numericUpDownRainDurH
            // 
            this.settings_numericUpDownRainDurH.Location = new System.Drawing.Point(142, 51);
            this.settings_numericUpDownRainDurH.Margin = new System.Windows.Forms.Padding(2);
            this.settings_numericUpDownRainDurH.Maximum = new decimal(new int[] {
            8760,
            0,
            0,
            0});
            this.settings_numericUpDownRainDurH.Name = "settings_numericUpDownRainDurH";
            this.settings_numericUpDownRainDurH.Size = new System.Drawing.Size(38, 23);
            this.settings_numericUpDownRainDurH.TabIndex = 19;
            this.settings_numericUpDownRainDurH.ValueChanged += new System.EventHandler(this.settings_numericUpDownRainDurH_ValueChanged);
            // 
            // settings_TextMaxExVol
            // 
            this.settings_TextMaxExVol.Location = new System.Drawing.Point(221, 86);
            this.settings_TextMaxExVol.Margin = new System.Windows.Forms.Padding(2);
            this.settings_TextMaxExVol.MaxRange = 100;
            this.settings_TextMaxExVol.MinRange = 1;
            this.settings_TextMaxExVol.Name = "settings_TextMaxExVol";
            this.settings_TextMaxExVol.Size = new System.Drawing.Size(33, 23);
            this.settings_TextMaxExVol.TabIndex = 10;
            this.settings_TextMaxExVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.settings_TextMaxExVol.TextChanged += new System.EventHandler(this.settings_TextMaxExVol_TextChanged);
            // 
            // settings_MaxAustauschMenge
            // 
            this.settings_MaxAustauschMenge.AutoSize = true;
            this.settings_MaxAustauschMenge.Location = new System.Drawing.Point(4, 89);
            this.settings_MaxAustauschMenge.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.settings_MaxAustauschMenge.Name = "settings_MaxAustauschMenge";
            this.settings_MaxAustauschMenge.Size = new System.Drawing.Size(210, 17);
            this.settings_MaxAustauschMenge.TabIndex = 9;
            this.settings_MaxAustauschMenge.Text = "Max Austauschmenge (Promille)";
            // 
            // settings_FormatHMS
            // 
            this.settings_FormatHMS.AutoSize = true;
            this.settings_FormatHMS.Location = new System.Drawing.Point(6, 53);
            this.settings_FormatHMS.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.settings_FormatHMS.Name = "settings_FormatHMS";
            this.settings_FormatHMS.Size = new System.Drawing.Size(116, 17);
            this.settings_FormatHMS.TabIndex = 6;
            this.settings_FormatHMS.Text = "Format hh:mm:ss";
            // 
            // settings_BerechnungDauer
            // 
            this.settings_BerechnungDauer.AutoSize = true;
            this.settings_BerechnungDauer.Location = new System.Drawing.Point(4, 23);
            this.settings_BerechnungDauer.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.settings_BerechnungDauer.Name = "settings_BerechnungDauer";
            this.settings_BerechnungDauer.Size = new System.Drawing.Size(240, 17);
            this.settings_BerechnungDauer.TabIndex = 5;
            this.settings_BerechnungDauer.Text = "Berechnungsdauer (in Zeitschritten):";
            // 
            // settings_Legende
            // 
            this.settings_Legende.Controls.Add(this.settings_Gruppierung);
            this.settings_Legende.Controls.Add(this.settings_comboBoxColorPalette);
            this.settings_Legende.Controls.Add(this.settings_picBoxColorPalette);
            this.settings_Legende.Controls.Add(this.settings_lblColorPalette);
            this.settings_Legende.Controls.Add(this.settings_textBoxCntLegendClass);
            this.settings_Legende.Controls.Add(this.settings_CntLegendeKlassen);
            this.settings_Legende.Controls.Add(this.settings_KlassLegende);
            this.settings_Legende.Controls.Add(this.settings_KontLegende);
            this.settings_Legende.Location = new System.Drawing.Point(286, 168);
            this.settings_Legende.Margin = new System.Windows.Forms.Padding(2);
            this.settings_Legende.Name = "settings_Legende";
            this.settings_Legende.Padding = new System.Windows.Forms.Padding(2);
            this.settings_Legende.Size = new System.Drawing.Size(264, 224);
            this.settings_Legende.TabIndex = 3;
            this.settings_Legende.TabStop = false;
            this.settings_Legende.Text = "Legende";
            // 
            // settings_Gruppierung
            // 
            this.settings_Gruppierung.AutoSize = true;
            this.settings_Gruppierung.Checked = true;
            this.settings_Gruppierung.CheckState = System.Windows.Forms.CheckState.Checked;
            this.settings_Gruppierung.Location = new System.Drawing.Point(7, 167);
            this.settings_Gruppierung.Margin = new System.Windows.Forms.Padding(2);
            this.settings_Gruppierung.Name = "settings_Gruppierung";
            this.settings_Gruppierung.Size = new System.Drawing.Size(174, 21);
            this.settings_Gruppierung.TabIndex = 7;
            this.settings_Gruppierung.Text = "Gruppierung erzeugen";
            this.settings_Gruppierung.UseVisualStyleBackColor = true;
            this.settings_Gruppierung.CheckedChanged += new System.EventHandler(this.settings_Gruppierung_CheckedChanged);
            // 
            // settings_comboBoxColorPalette
            // 
            this.settings_comboBoxColorPalette.FormattingEnabled = true;
            this.settings_comboBoxColorPalette.Location = new System.Drawing.Point(100, 102);
            this.settings_comboBoxColorPalette.Margin = new System.Windows.Forms.Padding(2);
            this.settings_comboBoxColorPalette.Name = "settings_comboBoxColorPalette";
            this.settings_comboBoxColorPalette.Size = new System.Drawing.Size(156, 25);
            this.settings_comboBoxColorPalette.TabIndex = 6;
            this.settings_comboBoxColorPalette.SelectedIndexChanged += new System.EventHandler(this.settings_comboBoxPalette_SelectedIndexChanged);
            // 
            // settings_picBoxColorPalette
            // 
            this.settings_picBoxColorPalette.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.settings_picBoxColorPalette.InitialImage = ((System.Drawing.Image)(resources.GetObject("settings_picBoxColorPalette.InitialImage")));
            this.settings_picBoxColorPalette.Location = new System.Drawing.Point(100, 132);
            this.settings_picBoxColorPalette.Margin = new System.Windows.Forms.Padding(2);
            this.settings_picBoxColorPalette.Name = "settings_picBoxColorPalette";
            this.settings_picBoxColorPalette.Size = new System.Drawing.Size(156, 20);
            this.settings_picBoxColorPalette.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.settings_picBoxColorPalette.TabIndex = 5;
            this.settings_picBoxColorPalette.TabStop = false;
            // 
            // settings_lblColorPalette
            // 
            this.settings_lblColorPalette.AutoSize = true;
            this.settings_lblColorPalette.Location = new System.Drawing.Point(4, 102);
            this.settings_lblColorPalette.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.settings_lblColorPalette.Name = "settings_lblColorPalette";
            this.settings_lblColorPalette.Size = new System.Drawing.Size(80, 17);
            this.settings_lblColorPalette.TabIndex = 4;
            this.settings_lblColorPalette.Text = "Farbpalette";
            // 
            // settings_textBoxCntLegendClass
            // 
            this.settings_textBoxCntLegendClass.BackColor = System.Drawing.Color.White;
            this.settings_textBoxCntLegendClass.Enabled = false;
            this.settings_textBoxCntLegendClass.Location = new System.Drawing.Point(224, 62);
            this.settings_textBoxCntLegendClass.Margin = new System.Windows.Forms.Padding(2);
            this.settings_textBoxCntLegendClass.Name = "settings_textBoxCntLegendClass";
            this.settings_textBoxCntLegendClass.Size = new System.Drawing.Size(33, 23);
            this.settings_textBoxCntLegendClass.TabIndex = 3;
            this.settings_textBoxCntLegendClass.Text = "4";
            this.settings_textBoxCntLegendClass.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.settings_textBoxCntLegendClass.TextChanged += new System.EventHandler(this.settings_textBoxCntLegendClass_TextChanged);
            // 
            // settings_CntLegendeKlassen
            // 
            this.settings_CntLegendeKlassen.Location = new System.Drawing.Point(4, 63);
            this.settings_CntLegendeKlassen.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.settings_CntLegendeKlassen.Name = "settings_CntLegendeKlassen";
            this.settings_CntLegendeKlassen.Size = new System.Drawing.Size(214, 28);
            this.settings_CntLegendeKlassen.TabIndex = 2;
            this.settings_CntLegendeKlassen.Text = "Anzahl der Legendenklassen (ohne nodata)";
            // 
            // settings_KlassLegende
            // 
            this.settings_KlassLegende.Location = new System.Drawing.Point(147, 14);
            this.settings_KlassLegende.Margin = new System.Windows.Forms.Padding(2);
            this.settings_KlassLegende.Name = "settings_KlassLegende";
            this.settings_KlassLegende.Size = new System.Drawing.Size(109, 41);
            this.settings_KlassLegende.TabIndex = 1;
            this.settings_KlassLegende.Text = "Klassifizierte Legende";
            this.settings_KlassLegende.UseVisualStyleBackColor = true;
            this.settings_KlassLegende.CheckedChanged += new System.EventHandler(this.settings_KlassLegende_CheckedChanged);
            // 
            // settings_KontLegende
            // 
            this.settings_KontLegende.Checked = true;
            this.settings_KontLegende.Location = new System.Drawing.Point(18, 14);
            this.settings_KontLegende.Margin = new System.Windows.Forms.Padding(2);
            this.settings_KontLegende.Name = "settings_KontLegende";
            this.settings_KontLegende.Size = new System.Drawing.Size(125, 41);
            this.settings_KontLegende.TabIndex = 0;
            this.settings_KontLegende.TabStop = true;
            this.settings_KontLegende.Text = "kontinuierliche Legende";
            this.settings_KontLegende.UseVisualStyleBackColor = true;
            this.settings_KontLegende.CheckedChanged += new System.EventHandler(this.settings_KontLegende_CheckedChanged);
            // 
            // settings_Berechnen
            // 
            this.settings_Berechnen.Location = new System.Drawing.Point(290, 404);
            this.settings_Berechnen.Margin = new System.Windows.Forms.Padding(2);
            this.settings_Berechnen.Name = "settings_Berechnen";
            this.settings_Berechnen.Size = new System.Drawing.Size(87, 31);
            this.settings_Berechnen.TabIndex = 4;
            this.settings_Berechnen.Text = "Berechnen";
            this.settings_Berechnen.UseVisualStyleBackColor = true;
            this.settings_Berechnen.Click += new System.EventHandler(this.settings_btnBerechnen_Click);
            // 
            // settings_Abbrechen
            // 
            this.settings_Abbrechen.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.settings_Abbrechen.Location = new System.Drawing.Point(381, 404);
            this.settings_Abbrechen.Margin = new System.Windows.Forms.Padding(2);
            this.settings_Abbrechen.Name = "settings_Abbrechen";
            this.settings_Abbrechen.Size = new System.Drawing.Size(90, 31);
            this.settings_Abbrechen.TabIndex = 5;
            this.settings_Abbrechen.Text = "Abbrechen";
            this.settings_Abbrechen.UseVisualStyleBackColor = true;
            this.settings_Abbrechen.Click += new System.EventHandler(this.settings_Abbrechen_Click);
            // 
            // settings_Back
            // 
            this.settings_Back.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.settings_Back.Location = new System.Drawing.Point(476, 404);
            this.settings_Back.Margin = new System.Windows.Forms.Padding(2);
            this.settings_Back.Name = "settings_Back";
            this.settings_Back.Size = new System.Drawing.Size(74, 31);
            this.settings_Back.TabIndex = 6;
            this.settings_Back.Text = "zurück";
            this.settings_Back.UseVisualStyleBackColor = true;
            this.settings_Back.Click += new System.EventHandler(this.settings_Back_Click);
            // 
            // settings_Timer
            // 
            this.settings_Timer.Interval = 500;
            // 
            // settings_getOutputDirFileDlg
            // 
            this.settings_getOutputDirFileDlg.AddExtension = false;
            this.settings_getOutputDirFileDlg.InitialDirectory = "C:\\Users\\user\\AppData\\Roaming\\pridatecGmbH\\FloodArea\\";
            this.settings_getOutputDirFileDlg.Multiselect = true;
            // 
            // settings_Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(561, 450);
            this.Controls.Add(this.settings_Back);
            this.Controls.Add(this.settings_Abbrechen);
            this.Controls.Add(this.settings_Berechnen);
            this.Controls.Add(this.settings_Legende);
            this.Controls.Add(this.settings_Berechnung);
            this.Controls.Add(this.settings_Meta);
            this.Controls.Add(this.settings_Output);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "settings_Settings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Berechnung des Überschwemmungsbereiches - weitere Einstellungen";
            this.settings_Output.ResumeLayout(false);
            this.settings_Output.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settings_numericUpDownSIntS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settings_numericUpDownSIntM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settings_numericUpDownSIntH)).EndInit();
            this.settings_Meta.ResumeLayout(false);
            this.settings_Meta.PerformLayout();
            this.settings_Berechnung.ResumeLayout(false);
            this.settings_Berechnung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settings_numericUpDownRainDurS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settings_numericUpDownRainDurM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settings_numericUpDownRainDurH)).EndInit();
            this.settings_Legende.ResumeLayout(false);
            this.settings_Legende.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settings_picBoxColorPalette)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox settings_Output;
        private System.Windows.Forms.Label settings_TmpDir;
        private System.Windows.Forms.GroupBox settings_Meta;
        private System.Windows.Forms.GroupBox settings_Berechnung;
        private System.Windows.Forms.Button settings_BtnGetTmpDir;
        private System.Windows.Forms.Label settings_CntOutputGrid;
        private System.Windows.Forms.Label settings_SaveIntervall;
        private System.Windows.Forms.RadioButton settings_Ueberschwemmungstiefen;
        private System.Windows.Forms.RadioButton settings_AbsHValues;
        private System.Windows.Forms.Button settings_BtnGetDirOutGrid;
        private System.Windows.Forms.Label settings_DirNameOutputGrid;
        private System.Windows.Forms.CheckBox settings_ExtraFliessRichtungen;
        private System.Windows.Forms.Label settings_lblCntOutGrid;
        private System.Windows.Forms.RichTextBox settings_rTextBoxComment;
        private FloodAreaExtension.GUI.CustomForms.ValidatedTextBox settings_textBoxAutor;
        private System.Windows.Forms.Label settings_Comment;
        private System.Windows.Forms.Label settings_Author;
        private System.Windows.Forms.GroupBox settings_Legende;
        /// <summary>
        /// Its Value is the class count passed to classLegend.
        /// </summary>
        private FloodAreaExtension.GUI.CustomForms.IntegerTextBox settings_textBoxCntLegendClass;
        private System.Windows.Forms.Label settings_CntLegendeKlassen;
        private System.Windows.Forms.RadioButton settings_KlassLegende;
        private System.Windows.Forms.RadioButton settings_KontLegende;
        private System.Windows.Forms.Label settings_FormatHMS;
        private System.Windows.Forms.Label settings_BerechnungDauer;
        private System.Windows.Forms.CheckBox settings_Gruppierung;
        private System.Windows.Forms.ComboBox settings_comboBoxColorPalette;
        private System.Windows.Forms.PictureBox settings_picBoxColorPalette;
        private System.Windows.Forms.Label settings_lblColorPalette;
        private FloodAreaExtension.GUI.CustomForms.DoubleTextBoxRange settings_TextMaxExVol;
        private System.Windows.Forms.Label settings_MaxAustauschMenge;
        private System.Windows.Forms.Button settings_Berechnen;
        private System.Windows.Forms.Button settings_Abbrechen;
        private System.Windows.Forms.Button settings_Back;
        private System.Windows.Forms.FolderBrowserDialog settings_getTempFolderDlg;
        private System.Windows.Forms.Timer settings_Timer;
        private System.Windows.Forms.OpenFileDialog settings_getOutputDirFileDlg;
        private System.Windows.Forms.FolderBrowserDialog settings_getOutputDirDlg;
        private FloodAreaExtension.GUI.CustomForms.PathTextBox settings_TextTmpDir;
        private FloodAreaExtension.GUI.CustomForms.PathTextBox settings_TextDirOutGrid;
        /// <summary>
        /// The three save interval controls, combined by getSaveIntSum; the hour field allows up to
        /// 4380.
        /// </summary>
        private System.Windows.Forms.NumericUpDown settings_numericUpDownSIntS;
        private System.Windows.Forms.NumericUpDown settings_numericUpDownSIntM;
        private System.Windows.Forms.NumericUpDown settings_numericUpDownSIntH;
        /// <summary>
        /// The three duration controls, combined by getCalcTimeSum; the hour field allows up to
        /// 8760.
        /// </summary>
        private System.Windows.Forms.NumericUpDown settings_numericUpDownRainDurS;
        private System.Windows.Forms.NumericUpDown settings_numericUpDownRainDurM;
        private System.Windows.Forms.NumericUpDown settings_numericUpDownRainDurH;
        private System.Windows.Forms.Label label1;
        #endregion
    }
}
