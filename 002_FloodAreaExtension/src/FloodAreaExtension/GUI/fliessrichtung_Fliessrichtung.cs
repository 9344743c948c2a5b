/*
 * Dialog that takes a direction raster and a velocity raster from the current map, plus an output
 * folder and a shapefile name. It runs an external Python script that turns them into a shapefile
 * and adds the result to the map with class-break symbols. Berechnen deletes any old output and
 * calls executeFlowPython, which builds the command line and starts it on a background thread
 * through executeProcess. The process's Exited event returns to the form's thread through
 * CalcAfterPython into FinishFlowDirCalculation, which loads, styles and shows the layer. m_Worker
 * and m_CalculationInProgress are shared by these steps and by the cancel button, and
 * enableBtnBerechnen runs again after every input change.
 */
using System;
using FloodAreaXML;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

using FloodAreaExtension.Core;

using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.SystemUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.Display;

namespace FloodAreaExtension.GUI
{
    public partial class fliessrichtung_Fliessrichtung : Form
    {
        #region Variablen

        /// <summary>
        /// Host application, used for the map document, the status bar and window refreshes; the
        /// constructor tolerates null, but most handlers call it without a check.
        /// </summary>
        private readonly IApplication m_application;
        /// <summary>
        /// Stays null when there is no application; otherwise it holds whatever FindExtensionByName
        /// returns, cast to FloodAreaExt. It supplies the default output folder and receives a
        /// newly chosen one.
        /// </summary>
        private readonly FloodAreaExt m_ext;
        /// <summary>
        /// Captured once at construction, so the result layer goes into the map that had focus when
        /// the dialog opened, even if the focus changes later.
        /// </summary>
        private readonly IMap m_Map;
        /// <summary>
        /// The running script process, set on the background thread and cleared in
        /// FinishFlowDirCalculation's finally block; null while nothing runs.
        /// </summary>
        private Process m_Worker;
        /// <summary>
        /// Decides what the cancel button does: true while a script is running (kill it), false
        /// otherwise (close the dialog).
        /// </summary>
        private bool m_CalculationInProgress;

        #endregion

        #region Konstruktor

        /// <summary>
        /// Any exception is shown and logged, and the form is still created with whatever was set
        /// up before the failure.
        /// </summary>
        public fliessrichtung_Fliessrichtung(IApplication application)
        {
            try
            {
                InitializeComponent();

                m_application = application;

                // Benutzerdefinierte Combo-Boxen mit der aktuellen Application belegen
                fliessrichtung_ComboBoxFlowVelocity.Application = m_application;
                fliessrichtung_ComboBoxRichtungGrid.Application = m_application;

                if (m_application != null)
                {
                    // The cast throws if the found extension is not a FloodAreaExt, which lands in
                    // the catch below.
                    m_ext = (FloodAreaExt)m_application.FindExtensionByName("FloodAreaExtension");
                    IMxDocument mxDocument = (IMxDocument)m_application.Document;// als mxdocument
                    // This runs after the combo boxes receive the application, so they have it
                    // before updateLang and enableBtnBerechnen use them.
                    m_Map = mxDocument.FocusMap;
                }

                // Sprache der Form manuell updaten
                updateLang();

                // Ausgabe-Verzeichnis des FloodArea Formulars laden
                if (m_ext != null)
                {
                    // First source of the output folder: the value kept in the extension's
                    // parameters, which the folder button also writes back.
                    fliessrichtung_TextBoxAusgabeDir.Text = m_ext.Parameter.Settings_tBoxTmpDir;
                }

                // Ausgabe-Verzeichnis aus Metadaten laden falls vorhanden
                if (fliessrichtung_TextBoxAusgabeDir.Text == "")
                {
                    // Second source, used only when the first left the box empty.
                    fliessrichtung_TextBoxAusgabeDir.Text = MetaDataConfig.Read("FloodArea/InputParameters/Temp_Dir");
                }

                // Ausgabe-Verzeichnis um abschliessendes "\" reduzieren
                if (fliessrichtung_TextBoxAusgabeDir.Text.EndsWith("\\") || fliessrichtung_TextBoxAusgabeDir.Text.EndsWith("/"))
                {
                    // Removes exactly one trailing separator, for example "C:\out\" becomes
                    // "C:\out", so that joins such as folder + "\\" + name in the click handler do
                    // not produce a doubled separator.
                    fliessrichtung_TextBoxAusgabeDir.Text = fliessrichtung_TextBoxAusgabeDir.Text.Remove(fliessrichtung_TextBoxAusgabeDir.Text.Length - 1);
                }

                // Ausgabe-Verzeichnis dem Dialog mitteilen
                if (fliessrichtung_TextBoxAusgabeDir.Text != "")
                {
                    // Opens the folder dialog at the current folder instead of its designer
                    // default.
                    fliessrichtung_ausgabeDirDialog.SelectedPath = fliessrichtung_TextBoxAusgabeDir.Text;
                }

                // Default output name; setting it raises TextChanged, and enableBtnBerechnen below
                // then checks the whole form again.
                fliessrichtung_TextBoxAusgabeShapeName.Text = "flowDir";
                enableBtnBerechnen();
            }
            catch (Exception ex)
            {
                Utils.MsgError(FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
                Utils.Logger.Error("fliessrichtung_Fliessrichtung constructor -> " + ex.Message + "\n" + ex.StackTrace);
            }
        }
        #endregion

        #region Eventhandler

        /// <summary>
        /// While a script runs, this only kills it and the dialog stays open. A second click after
        /// the calculation has ended closes it.
        /// </summary>
        private void fliessrichtung_BtnAbbrechen_Click(object sender, EventArgs e)
        {
            if (m_CalculationInProgress)
            {
                if (m_Worker != null && !m_Worker.HasExited)
                {
                    // Killing raises Exited, so FinishFlowDirCalculation still runs and its
                    // finally block resets the worker, the flag, the button and the animation.
                    m_Worker.Kill();
                }
            }
            else
            {
                Close();
            }
        }

        #endregion

        #region Funktionen

        /// <summary>
        /// Setzt den Text in Abhängigkeit von der gewählten Sprache manuell
        /// </summary>
        private void updateLang()
        {
            Text = FloodAreaExt.ResourceManager.GetString("fliessrichtung_Fliessrichtung");
            fliessrichtung_LabelRichtungGrid.Text = FloodAreaExt.ResourceManager.GetString("fliessrichtung_LabelRichtungGrid");
            fliessrichtung_LabelFlowVelocity.Text = FloodAreaExt.ResourceManager.GetString("fliessrichtung_LabelFlowVelocity");
            fliessrichtung_LabelAusgabeDir.Text = FloodAreaExt.ResourceManager.GetString("fliessrichtung_LabelAusgabeDir");
            fliessrichtung_LabelAusgabeName.Text = FloodAreaExt.ResourceManager.GetString("fliessrichtung_LabelAusgabeName");
            fliessrichtung_BtnBerechnen.Text = FloodAreaExt.ResourceManager.GetString("fliessrichtung_BtnBerechnen");
            fliessrichtung_BtnAbbrechen.Text = FloodAreaExt.ResourceManager.GetString("fliessrichtung_BtnAbbrechen");
        }

        /// <summary>
        /// The combo's Combo_Click result decides whether anything happens; when it is null the
        /// other list and the button state stay as they were.
        /// </summary>
        private void fliessrichtung_ComboBoxRichtungGrid_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (fliessrichtung_ComboBoxRichtungGrid.Combo_Click() == null)
            {
                return;
            }

            m_application.RefreshWindow(); // Wichtig falls Tasks ausgeführt wurden
            // Choosing a direction grid reloads the list of the velocity combo, and the velocity
            // handler does the reverse.
            fliessrichtung_ComboBoxFlowVelocity.loadDropDown();

            // Button Berechne nur dann aktivieren wenn alle Felder gefüllt sind
            enableBtnBerechnen();
        }// end event

        /// <summary>
        /// Mirror of the direction-grid handler with the two combo boxes swapped.
        /// </summary>
        private void fliessrichtung_comboBoxFlowVelocity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (fliessrichtung_ComboBoxFlowVelocity.Combo_Click() == null)
            {
                return;
            }

            m_application.RefreshWindow(); // Wichtig falls Tasks ausgeführt wurden
            fliessrichtung_ComboBoxRichtungGrid.loadDropDown();

            // Button Berechne nur dann aktivieren wenn alle Felder gefüllt sind
            enableBtnBerechnen();
        }

        /// <summary>
        /// Aktiviert den Berechnen-Button nur dann, wenn zwei verschiedene gültige Raster gewählt sind
        /// und ein existierendes Ausgabe-Verzeichnis angegeben ist.
        /// </summary>
        private void enableBtnBerechnen()
        {
            // The button is enabled only when both rasters are valid and differ by name, the
            // output folder is non-empty and exists, and the shape has a name.
            bool btnBerechnenEnable = true;

            // Every check runs even after one has failed, and the button is set only once at the
            // end.
            try
            {
                // Prüfen ob als Richtungs-Grid ein gültiges Raster ausgewählt ist	
                if (!fliessrichtung_ComboBoxRichtungGrid.validRaster())
                {
                    btnBerechnenEnable = false;
                }

                // Prüfen ob als Fließgeschwindigkeits-Grid ein gültiges Raster ausgewählt ist	
                if (!fliessrichtung_ComboBoxFlowVelocity.validRaster())
                {
                    btnBerechnenEnable = false;
                }

                // Prüfen ob gleiche Raster ausgewählt sind	
                if (fliessrichtung_ComboBoxFlowVelocity.getRasterName() == fliessrichtung_ComboBoxRichtungGrid.getRasterName())
                {
                    // Plain string comparison, so the two rasters count as the same only when
                    // their names match exactly.
                    btnBerechnenEnable = false;
                }

                // Prüfen ob das ausgabevearzeichnis existiert
                if (!Directory.Exists(fliessrichtung_TextBoxAusgabeDir.Text))
                {
                    // Directory.Exists is false for an empty or malformed path as well as for a
                    // folder that is missing.
                    btnBerechnenEnable = false;
                }

                // Prüfen ob das Ausgabe-Verzeichnis nicht leer ist
                if (fliessrichtung_TextBoxAusgabeDir.Text == "")
                {
                    btnBerechnenEnable = false;
                }

                // Prüfen ob ein Name für das Ausgabe-Shape angegeben ist
                if (fliessrichtung_TextBoxAusgabeShapeName.Text == "")
                {
                    btnBerechnenEnable = false;
                }

                // Enable/Disable Berechne Button
                fliessrichtung_BtnBerechnen.Enabled = btnBerechnenEnable;
            }
            catch (Exception ex)
            {
                // On an exception the button keeps its previous state, because the assignment
                // above is skipped.
                Utils.Logger.Error("fliessrichtung.enableBtnBerechnen() -> " + ex.Message + "\n" + ex.StackTrace);
                Utils.MsgError(FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
            }
        }

        /// <summary>
        /// Every edit of the shape name checks the form again, so clearing the name disables
        /// Berechnen at once.
        /// </summary>
        private void fliessrichtung_TextBoxAusgabeShapeName_TextChanged(object sender, EventArgs e)
        {
            enableBtnBerechnen();
        }

        /// <summary>
        /// Builds an OLE font for the marker symbols. The style string is matched exactly against
        /// ten names, so any other value, such as "Normal", leaves bold, italic, underline and
        /// strikethrough all unset.
        /// </summary>
        public stdole.IFontDisp eFont(string fontName, string style, decimal sizeInPoints)
        {
            try
            {
                stdole.IFontDisp Font = new stdole.StdFontClass() as stdole.IFontDisp;
                Font.Name = fontName;
                Font.Size = sizeInPoints;
                // The branches are exclusive; for example "BIUnd" sets bold, italic and underline,
                // while "bold" in lower case matches nothing.
                if (style == "Bold")
                {
                    Font.Bold = true;
                }
                else if (style == "BoldItal")
                {
                    Font.Bold = true;
                    Font.Italic = true;
                }
                else if (style == "Underline")
                {
                    Font.Underline = true;
                }
                else if (style == "StrikeThru")
                {
                    Font.Strikethrough = true;
                }
                else if (style == "BoldUnd")
                {
                    Font.Underline = true;
                    Font.Bold = true;
                }
                else if (style == "ItalUnd")
                {
                    Font.Italic = true;
                    Font.Underline = true;
                }
                else if (style == "BIUnd")
                {
                    Font.Bold = true;
                    Font.Italic = true;
                    Font.Underline = true;
                }
                else if (style == "IStrike")
                {
                    Font.Italic = true;
                    Font.Strikethrough = true;
                }
                else if (style == "BStrike")
                {
                    Font.Bold = true;
                    Font.Strikethrough = true;
                }
                else if (style == "BIStrike")
                {
                    Font.Bold = true;
                    Font.Italic = true;
                    Font.Strikethrough = true;
                }
                return Font;
            }
            catch (Exception eFontError)
            {
                Utils.MsgError(FloodAreaExt.ResourceManager.GetString("stuff_ErrorFont"));
                Utils.Logger.Error("fliessrichtung.eFont() -> " + eFontError.Message + "\n" + eFontError.StackTrace);
                // On failure the caller gets null after the message has already been shown.
                return null;
            }
        }

        /// <summary>
        /// Any result other than Cancel accepts the selection; Cancel clears the folder box, which
        /// disables Berechnen.
        /// </summary>
        private void fliessrichtung_BtnGetAusgabeDir_Click(object sender, EventArgs e)
        {
            if (fliessrichtung_ausgabeDirDialog.ShowDialog() != DialogResult.Cancel)
            {
                fliessrichtung_TextBoxAusgabeDir.Text = fliessrichtung_ausgabeDirDialog.SelectedPath;
                // Storing the folder in the extension parameters makes it the first default the
                // constructor reads next time.
                m_ext.Parameter.Settings_tBoxTmpDir = fliessrichtung_TextBoxAusgabeDir.Text; // write back to parameter settings
            }
            else // Break if no save directory is selected
            {
                fliessrichtung_TextBoxAusgabeDir.Text = "";
            }

            enableBtnBerechnen();
        }

        /// <summary>
        /// Called from the Berechnen handler after the button has been disabled and the animation
        /// started. Each early exit below undoes both, while a successful start leaves them for
        /// FinishFlowDirCalculation.
        /// </summary>
        private void executeFlowPython()
        {
            try
            {
                // An empty result means the interpreter location is unknown, which is handled by
                // the else branch.
                string pythonPath = RegistryUtils.Getx64KeyValue(@"SOFTWARE\Python\PythonCore\2.7\InstallPath", "");/// Installationspfad von Python ermitteln

                // The path is joined directly with "pythonw.exe" below, so it must already end
                // with a separator.
                if (pythonPath.Length != 0)
                {
                    // Raster holen
                    IRaster pVelocityRaster = fliessrichtung_ComboBoxFlowVelocity.getRaster();
                    // Both rasters are resolved here, before any thread starts, so a missing one
                    // stops the run on the form's thread.
                    if (pVelocityRaster == null)
                    {
                        Utils.Logger.Error("FlowVelocity Grid nicht gefunden!");
                        fliessrichtung_BtnBerechnen.Enabled = true;
                        m_application.StatusBar.ProgressAnimation.Hide();
                        return;
                    }
                    IRaster pDirectionRaster = fliessrichtung_ComboBoxRichtungGrid.getRaster();
                    if (pDirectionRaster == null)
                    {
                        Utils.Logger.Error("Fliessrichtungs Grid nicht gefunden!");
                        fliessrichtung_BtnBerechnen.Enabled = true;
                        m_application.StatusBar.ProgressAnimation.Hide();
                        return;
                    }

                    // FloodAreaPython-File als string holen
                    string assemblyPath = Path.GetDirectoryName(Assembly.GetAssembly(typeof(FloodAreaExt)).Location);
                    string cmd_gdr_fd = assemblyPath + Path.DirectorySeparatorChar + "floodareaPython" + Path.DirectorySeparatorChar + "gdal_flowdir.py";

                    // Pfade und Name in " einschliessen, damit Leerzeichen erhalten bleiben
                    string cmd_gdr_params = string.Format("\"{0}\" \"{1}\" \"{2}\" \"{3}\"", ((IRasterAnalysisProps)pDirectionRaster).RasterDataset.CompleteName, ((IRasterAnalysisProps)pVelocityRaster).RasterDataset.CompleteName, fliessrichtung_TextBoxAusgabeShapeName.Text, fliessrichtung_TextBoxAusgabeDir.Text);

                    // Erstelle neuen Thread für die eigentliche Kalkulation
                    Thread thread = new Thread(new ParameterizedThreadStart(executeProcess));

                    Utils.Logger.Debug(pythonPath);
                    Utils.Logger.Debug(cmd_gdr_fd + " " + cmd_gdr_params);

                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.FileName = pythonPath + "pythonw.exe";
                    // The script is followed by the direction raster, the velocity raster, the
                    // shape name and the output folder, each quoted. For example:
                    // "…\gdal_flowdir.py" "D:\g\dir" "D:\g\vel" "flowDir" "C:\out".
                    startInfo.Arguments = string.Format("\"{0}\" {1}", cmd_gdr_fd, cmd_gdr_params);
                    // With shell execute nothing is redirected, so the only result the form reads
                    // from the script is its exit code, together with the files it writes.
                    startInfo.UseShellExecute = true;

                    // Returns at once; the form stays responsive, and completion arrives through
                    // the process's Exited event.
                    thread.Start(startInfo);
                }
                else
                {
                    // Same cleanup as the raster checks above, plus a message for the user.
                    Utils.MsgError(FloodAreaExt.ResourceManager.GetString("stuff_operationFailed") + "!");
                    Utils.Logger.Error("Python x64 konnte nicht gefunden werden!");
                    fliessrichtung_BtnBerechnen.Enabled = true;
                    m_application.StatusBar.ProgressAnimation.Hide();
                    return; // Abbruch da kompletter Installationspfad von Python nicht vorhanden ist
                }
            }
            catch (Exception ex)
            {
                // The catch covers only failures while preparing; once the thread has started,
                // errors are handled in executeProcess.
                fliessrichtung_BtnBerechnen.Enabled = true;        // Berechnen Button enablen
                Utils.MsgError(ex.Message);
                Utils.Logger.Error("Fliessrichtung BtnBerechnenClick -> " + ex.Message + "\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Runs on the background thread; paras must be the ProcessStartInfo built in
        /// executeFlowPython.
        /// </summary>
        private void executeProcess(object paras)
        {
            ProcessStartInfo cmd = (ProcessStartInfo)paras;

            try
            {
                // m_Worker is written on this thread and read on the form's thread by the cancel
                // button and by FinishFlowDirCalculation.
                m_Worker = Process.Start(cmd);
            }
            catch (Exception ex)
            {
                // The interpreter could not be started: reported on the form's thread, which
                // enables Berechnen again.
                Utils.Logger.Error("fliessrichtung.executeProcess() -> " + ex.Message + "\n" + ex.StackTrace);
                // Invoke is needed because the controls and the status bar belong to the form's
                // thread; this thread waits until the lambda has run.
                Invoke(new Action(() =>
                {
                    fliessrichtung_BtnBerechnen.Enabled = true;
                    m_application.StatusBar.ProgressAnimation.Hide();
                    Utils.MsgError(FloodAreaExt.ResourceManager.GetString("stuff_operationFailed") + "!");
                }));
                return;
            }

            if (m_Worker != null)
            {
                // Exited is raised only while EnableRaisingEvents is true. Without it, the form
                // would never learn that the script has ended. The state and the handler are set
                // first, so that a script that has already ended still finishes the calculation.
                m_CalculationInProgress = true;
                m_Worker.Exited += CalcAfterPython;
                m_Worker.EnableRaisingEvents = true;
            }
        }

        /// <summary>
        /// Runs on the form's thread once the script has exited. Only exit code 0 loads the output;
        /// any other code adds nothing and leaves the dialog open for another try.
        /// </summary>
        private void FinishFlowDirCalculation()
        {
            try
            {
                if (m_Worker.ExitCode == 0)
                {
                    // Shapefile im Verzeichnis <fliessrichtung_TextBoxAusgabeDir> erstellt
                    ShapefileWorkspaceFactory shapeF = new ShapefileWorkspaceFactoryClass();
                    // Opens the output folder as a shapefile workspace and the feature class by
                    // the shape name, the same folder and name passed to the script.
                    IFeatureWorkspace pFWorkspace = (IFeatureWorkspace)shapeF.OpenFromFile(fliessrichtung_TextBoxAusgabeDir.Text, 0);
                    IFeatureClass pFeatClass = pFWorkspace.OpenFeatureClass(fliessrichtung_TextBoxAusgabeShapeName.Text);

                    // Neue Featurelayer-Instanz erzeugen
                    IFeatureLayer pFeatureLayer = new FeatureLayerClass();

                    // FeatureLayer der FeatureClass zuordnen
                    pFeatureLayer.FeatureClass = pFeatClass;
                    pFeatureLayer.Name = fliessrichtung_TextBoxAusgabeShapeName.Text;
                    // The layer is added before the renderer is built, so if the statistics fail
                    // it stays on the map with its default drawing.
                    m_Map.AddLayer(pFeatureLayer);

                    IMxDocument mxDocument = (IMxDocument)m_application.Document;
                    mxDocument.ActivatedView.Refresh();
                    mxDocument.UpdateContents();

                    // Renderer
                    IGeoFeatureLayer pGeoFL = (IGeoFeatureLayer)pFeatureLayer;
                    // Statistics on the "vel" field; when they are null, the class-break renderer
                    // is skipped and a warning is shown instead.
                    IDataStatistics oStatsWork = new DataStatisticsClass();
                    ITable oTableWork = (ITable)pGeoFL;
                    IQueryFilter oqueryFilter = new QueryFilterClass();
                    oqueryFilter.AddField("vel");
                    ICursor oCursorWork = oTableWork.Search(oqueryFilter, true);
                    oStatsWork.Cursor = oCursorWork;
                    oStatsWork.Field = "vel";
                    if (oStatsWork.Statistics == null)
                    {
                        Utils.MsgError(FloodAreaExt.ResourceManager.GetString("fliessrichtung_ReadStatError"));
                        Utils.Logger.Error("fließrichtung.btnBerechnen_Click(): " + FloodAreaExt.ResourceManager.GetString("fliessrichtung_ReadStatError"));
                        MessageBox.Show(FloodAreaExt.ResourceManager.GetString("fliessrichtung_ReadStatError"), FloodAreaExt.ResourceManager.GetString("stuff_Achtung"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }
                    else
                    {
                        IClassBreaksRenderer pClsBrkRend = new ClassBreaksRendererClass();
                        ICharacterMarkerSymbol[] pMarkSym = new ICharacterMarkerSymbol[5];
                        for (int i = 0; i <= 4; i++)
                        {
                            pMarkSym[i] = new CharacterMarkerSymbolClass();
                            pMarkSym[i].Font = eFont("ESRI Cartography", "Normal", 12);
                            pMarkSym[i].CharacterIndex = 176;
                            // Sizes rise by 10 per class: 16, 26, 36, 46 and 56, so a faster class
                            // gets a larger symbol.
                            pMarkSym[i].Size = (i * 10) + 16;
                            pMarkSym[i].Angle = 0;
                        }
                        pClsBrkRend.Field = "vel";
                        // Each break is the upper bound of its class, and MinimumBreak is the
                        // lower bound of the first class. The classes are therefore 0–1, 1–2, 2–3,
                        // 3–4 and above 4.
                        pClsBrkRend.MinimumBreak = 0;	// Min
                        pClsBrkRend.BreakCount = 5;
                        pClsBrkRend.set_Break(0, 1);
                        pClsBrkRend.set_Label(0, "< 1");
                        pClsBrkRend.set_Break(1, 2);
                        pClsBrkRend.set_Label(1, "1 < x < 2");
                        pClsBrkRend.set_Break(2, 3);
                        pClsBrkRend.set_Label(2, "2 < x < 3");
                        pClsBrkRend.set_Break(3, 4);
                        pClsBrkRend.set_Label(3, "3 < x < 4");
                        // double.MaxValue as the upper bound makes the last class take every value
                        // above 4.
                        pClsBrkRend.set_Break(4, double.MaxValue);
                        pClsBrkRend.set_Label(4, "> 4");
                        for (int i = 0; i <= 4; i++)
                        {
                            pClsBrkRend.set_Symbol(i, (ISymbol)(pMarkSym[i]));
                        }
                        IRotationRenderer pRotRend = (IRotationRenderer)pClsBrkRend;
                        // Geographic rotation turns each symbol by the "dir" value measured
                        // clockwise from north, on top of the base angle 0 set above.
                        pRotRend.RotationType = esriSymbolRotationType.esriRotateSymbolGeographic;
                        pRotRend.RotationField = "dir";
                        UID pUID = new UIDClass();// COM Management of Properties Dialog
                        pUID.Value = "esriCartoUI.ProportionalSymbolPropertyPage";
                        // Links the layer's renderer settings to the proportional-symbol property
                        // page.
                        pGeoFL.RendererPropertyPageClassID = pUID;
                        pGeoFL.Renderer = (IFeatureRenderer)pClsBrkRend;
                        mxDocument.ActiveView.Refresh();
                        mxDocument.UpdateContents();
                    }
                    // The search cursor holds the shapefile until it is released.
                    ESRI.ArcGIS.ADF.ComReleaser.ReleaseCOMObject(oCursorWork);

                    // Fließrichtung-Form schließen
                    Close();
                }
                // This return and the one in the catch both still run the finally block.
                return;
            }
            catch (Exception ex)
            {
                fliessrichtung_BtnBerechnen.Enabled = true;        // Berechnen Button enablen
                Utils.MsgError(FloodAreaExt.ResourceManager.GetString("stuff_operationFailed") + "!");
                Utils.Logger.Error("fliessrichtung BtnBerechnenClick -> " + ex.Message + "\n" + ex.StackTrace);
                return;
            }
            finally
            {
                // Runs on every path, so the process handle is released and the dialog is ready
                // for another run or to close, whatever the exit code.
                m_Worker.Close();
                m_Worker = null;
                m_CalculationInProgress = false;

                fliessrichtung_BtnBerechnen.Enabled = true;        // Berechnen Button enablen

                m_application.StatusBar.ProgressAnimation.Hide();
            }
        }

        /// <summary>
        /// Exited is raised on a thread other than the form's, so the work is passed to the form's
        /// thread, and this thread waits until it finishes.
        /// </summary>
        private void CalcAfterPython(object sender, EventArgs e)
        {
            this.Invoke(new Action(FinishFlowDirCalculation));
        }

        /// <summary>
        /// Starts a run: shows the animation, disables the button, removes old output and hands
        /// over to executeFlowPython.
        /// </summary>
        private void fliessrichtung_BtnBerechnen_Click(object sender, EventArgs e)
        {
            try
            {
                // StatusBar Progressor
                IStatusBar statusBar = m_application.StatusBar;
                IAnimationProgressor pAnimationProg = statusBar.ProgressAnimation;
                statusBar.set_Message(0, "Calculate flow directions");
                pAnimationProg.Show();
                pAnimationProg.Play(0, -1, -1);

                // Button deaktivieren
                fliessrichtung_BtnBerechnen.Enabled = false;

                // Vorhandene Ausgabedateien löschen
                string shppathname = fliessrichtung_TextBoxAusgabeDir.Text + "\\" + fliessrichtung_TextBoxAusgabeShapeName.Text;
                // Removes the .shp, .dbf and .shx parts of an earlier output of the same name. For
                // example, folder "C:\out" and name "flowDir" give C:\out\flowDir.shp.
                if (File.Exists(shppathname + ".shp"))
                {
                    File.Delete(shppathname + ".shp");
                }
                if (File.Exists(shppathname + ".dbf"))
                {
                    File.Delete(shppathname + ".dbf");
                }
                if (File.Exists(shppathname + ".shx"))
                {
                    File.Delete(shppathname + ".shx");
                }

                // Any exception from a deletion above skips this call and is handled below.
                executeFlowPython();
            }
            catch (Exception ex)
            {
                fliessrichtung_BtnBerechnen.Enabled = true;        // Berechnen Button enablen
                Utils.MsgError(FloodAreaExt.ResourceManager.GetString("stuff_operationFailed") + "!");
                Utils.Logger.Error("fliessrichtung BtnBerechnenClick -> " + ex.Message + "\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// KeyDown fires before the key changes the text, so this check sees the old value;
        /// TextChanged then checks the new one.
        /// </summary>
        private void fliessrichtung_TextBoxAusgabeDir_KeyDown(object sender, KeyEventArgs e)
        {
            enableBtnBerechnen();
        }

        /// <summary>
        /// This also runs when the constructor or the folder button sets the text, not only when
        /// the user types.
        /// </summary>
        private void fliessrichtung_TextBoxAusgabeDir_TextChanged(object sender, EventArgs e)
        {
            enableBtnBerechnen();
        }


        #endregion
    }// end class
}
