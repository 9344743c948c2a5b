/*
 * Shows the FloodArea metadata of the raster picked in a raster combo box, lets the user edit the
 * author and comment, and can pass the raster on to the flood calculation form to continue a run.
 * Both constructors end in erstellinfo_ComboBoxSelektion_neuRaster, which checks the raster, then
 * calls init for the shared, output and status fields and, for each option the run used,
 * InitWasserstand, InitPunktEinspeisung or InitBeregnung. Each of these reloads the metadata from
 * the combo box's current path and fills read-only boxes and their tooltips. A selection change
 * runs the same chain again, while clean and makeVisible hide and show the output, metadata and
 * status groups. The fields m_lastSelected and m_shownMsg stop repeated reloads and repeated error
 * messages across these calls. Edits to author and comment are written back only when the window
 * closes through one of its two buttons, and only after the user confirms.
 */
using System;
using FloodAreaXML;
using System.Globalization;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;
using FloodAreaExtension.Core;


namespace FloodAreaExtension.GUI
{
    public partial class erstellinfo_ErstellInfo : Form
    {
        /// <summary>
        /// Host application: handed to the combo box, used to redraw after a new selection, to find
        /// the extension that receives the grid to continue from, and to open the calculation form.
        /// </summary>
        private readonly ESRI.ArcGIS.Framework.IApplication m_application;

        private int m_modus;

        /// <summary>
        /// Text of the combo entry the selection handler last processed. It starts as a single
        /// space, so the first real selection goes through, and later events with the same text are
        /// ignored.
        /// </summary>
        private string m_lastSelected=" ";

        /// @brief file name of the raster for which a metadata error was already reported
        private string m_shownMsg = "";


        /// <summary>
        /// Opens the dialog on whatever raster the combo box currently selects. The controls must
        /// exist before updateLang sets their texts, and the combo box gets the application before
        /// neuRaster asks it for the raster path.
        /// </summary>
        public erstellinfo_ErstellInfo(ESRI.ArcGIS.Framework.IApplication app)
        {
            m_application = app;
            InitializeComponent();
            updateLang();
            this.erstellinfo_ComboBoxSelektion.Application = app;
            erstellinfo_ComboBoxSelektion_neuRaster();
        }

        /// <summary>
        /// Works like the other constructor, but first asks the combo box to find and activate
        /// filePath, so the fill that follows reads the combo box's selection after that search.
        /// </summary>
        public erstellinfo_ErstellInfo(ESRI.ArcGIS.Framework.IApplication app, string filePath)
        {
            m_application = app;
            InitializeComponent();
            updateLang();
            this.erstellinfo_ComboBoxSelektion.Application = app;
            erstellinfo_ComboBoxSelektion.searchAndActivate(filePath);
            erstellinfo_ComboBoxSelektion_neuRaster();
        }

        #region       funktionen

        /// update the text for localization support
        private void updateLang()
        {
            // Replaces each German designer text with a string from the extension's resource
            // manager, so the designer texts show only until this runs.
            Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_ErstellInfo");

            erstellinfo_GroupBoxEingabe.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_GroupBoxEingabe");
            erstellinfo_GroupBoxAusgabe.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_GroupBoxAusgabe");
            erstellinfo_GroupBoxRasterstatus.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_GroupBoxRasterstatus");
            erstellinfo_GroupBoxMetadaten.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_GroupBoxMetadaten");
            erstellinfo_GroupBoxSelektion.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_GroupBoxSelektion");

            erstellinfo_BtnWeiterRechnen.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_BtnWeiterRechnen");
            erstellinfo_BtnOK.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_CloseWindow");
    
            erstellinfo_lblFliessRichtGeschw.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_FliessRichtGeschw");
            erstellinfo_lblMaxExchangeVol.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_MaxExchangeVol");
            erstellinfo_lblBerechnungDauer.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_BerechnungDauer");
            erstellinfo_lblSaveIntervall.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_SaveIntervall");
            erstellinfo_lblAngabeAbsHWerte.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_AngabeAbsHWerte");
            erstellinfo_lblNameOutputGrid.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_NameOutputGrid");
            erstellinfo_lblTmpDir.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_TmpDir");
            erstellinfo_lblSimulDauerGrid.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_SimulDauerGrid");
            erstellinfo_lblLaufendeNrGrid.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_LaufendeNrGrid");
            erstellinfo_lblCreationDate.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_CreationDate");
            erstellinfo_LabelComment.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_LabelComment");
            erstellinfo_LabelAuthor.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_LabelAuthor");
            erstellinfo_LabelKanalnetz.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_LabelKanalnetz");
            erstellinfo_LabelWechselzeitpt.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_LabelWechselzeitpt");
            erstellinfo_LabelTeilgebiete.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_LabelTeilgebiete");

            erstellinfoUCt0_LabelContinuedFrom.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_ContinueFrom");
            erstellinfoUCt0_LabelModifikationsdatei.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_Modifikationsdatei");
            erstellinfoUCt0_LabelFliessrauigkeit.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_LabelFliessRauigkeit");
            erstellinfoUCt0_LabelRauheitSchw.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_LabelRauheitSchw");
            erstellinfoUCt0_LabelFliessrauigkeit2.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_LabelFliessRauigkeit2");
            erstellinfoUCt0_LabelGewaesser.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_LabelGewaesser");
            erstellinfoUCt0_LabelHUnits.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_LabelHUnits");
            erstellinfoUCt0_LabelGelaendeModell.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_LabelGelaendeModell");
            erstellinfoUCt0_LabelCalcModus.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_LabelCalcModus");
            erstellinfoUCt0_LabelContinueRelativeH.Text = Core.FloodAreaExt.ResourceManager.GetString("estellinfo_lblContinueGridInundation");

            erstellinfoUCt1_LabelKooFile.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_CoordFile");
            erstellinfoUCt1_LabelHydrograph.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_ZuflussGangLinie");

            erstellinfoUCt2_LabelBeregnung.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_BeregnungFlaeche");
            erstellinfoUCt2_LabelHydrograph.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_BeregnungGangLinie");
        }
        #endregion

        #region  Initialisiern eines Bereichs
        /// <summary>
        /// Fills the common, output and status fields from the raster's metadata.
        /// </summary>
        private void init()
        {
            try
            {
                // The en-US format prints decimals with a dot whatever the user's culture is, e.g.
                // 0.5 becomes "0.5" and not "0,5".
                var numbFormat = CultureInfo.GetCultureInfo("en-US").NumberFormat;

                String rasterPfad = erstellinfo_ComboBoxSelektion.rasterpath();
                // Metadata is loaded fresh from the selected path here; the option-specific Init
                // methods load it again on their own.
                MetaDataRaster metaResult = new MetaDataRaster(rasterPfad);
                metadata m = metaResult.Load();

                // Berechnungsmodus
                string calcMode = "";
                // Each enabled option appends its keyword, so a run with water level and rainfall
                // shows "WaterLevel RainFall ", and a run with none shows an empty box.
                if (m.FloodArea.WaterLevelOption.WaterLevel) { calcMode += "WaterLevel "; }
                if (m.FloodArea.RainstormOption.Rainfall) { calcMode += "RainFall "; }
                if (m.FloodArea.HydrographOption.HydrographPointsInput) { calcMode += "PointsInput"; }

                erstellinfoUCt0_TextCalcMod.Text = calcMode;                   
                // Each tooltip repeats the full value, so text wider than the 247-pixel box can
                // still be read.
                tTipT0.SetToolTip(erstellinfoUCt0_TextCalcMod, calcMode);

                erstellinfoUCt0_TextGelaendeModell.Text = m.FloodArea.CommonInfo.ElevationModel;
                tTipT0.SetToolTip(erstellinfoUCt0_TextGelaendeModell, m.FloodArea.CommonInfo.ElevationModel);

                erstellinfoUCt0_TextGelModelHUnits.Text = m.FloodArea.CommonInfo.ElevationModelUnit;

                erstellinfoUCt0_TextFliessrau.Text = m.FloodArea.CommonInfo.FlowRoughness;
                tTipT0.SetToolTip(erstellinfoUCt0_TextFliessrau, m.FloodArea.CommonInfo.FlowRoughness);
                erstellinfoUCt0_TextFliessrau2.Text = m.FloodArea.CommonInfo.FlowRoughness2;
                tTipT0.SetToolTip(erstellinfoUCt0_TextFliessrau2, m.FloodArea.CommonInfo.FlowRoughness2);
                erstellinfoUCt0_TextRauheitSchw.Text = m.FloodArea.CommonInfo.FlowRoughnessSwitch;
                tTipT0.SetToolTip(erstellinfoUCt0_TextRauheitSchw, m.FloodArea.CommonInfo.FlowRoughnessSwitch);
                erstellinfo_TextInfiltrationRas.Text = m.FloodArea.CommonInfo.InfiltrationRas;
                tTipT0.SetToolTip(erstellinfo_TextInfiltrationRas, m.FloodArea.CommonInfo.InfiltrationRas);
                erstellinfo_TextInfiltrationHyd.Text = m.FloodArea.CommonInfo.InfiltrationHydrograph;
                tTipT0.SetToolTip(erstellinfo_TextInfiltrationHyd, m.FloodArea.CommonInfo.InfiltrationHydrograph);
                // The boolean coupling flag is shown as the localized yes or no.
                erstellinfo_TextKanalnetz.Text = Core.FloodAreaExt.ResourceManager.GetString(
                                                 m.FloodArea.CommonInfo.ChannelNetworkModel ? "stuff_Yes"
                                                                    : "stuff_No");

                // The continue fields are filled only when the metadata names a grid this run
                // continued from; otherwise both are emptied so values from a raster shown before
                // do not remain. Relative heights read yes only when ContinuemodeHeight is exactly
                // "relative".
                if (m.FloodArea.CommonInfo.ContinueCalculationGrid.Length > 0)
                {
                    erstellinfoUCt0_TextContinuedFrom.Text = m.FloodArea.CommonInfo.ContinueCalculationGrid;
                    tTipT0.SetToolTip(erstellinfoUCt0_TextContinuedFrom, m.FloodArea.CommonInfo.ContinueCalculationGrid);
                    erstellinfoUCt0_TextContinueRelativeH.Text = Core.FloodAreaExt.ResourceManager.GetString(
                                                                         m.FloodArea.InputParameters.ContinuemodeHeight == "relative" ? "stuff_Yes"
                                                                         : "stuff_No");
                }
                else { erstellinfoUCt0_TextContinuedFrom.Text = ""; erstellinfoUCt0_TextContinueRelativeH.Text = ""; };

                // Author and comment go into editable boxes; erstellinfo_modified later compares
                // these boxes with the stored metadata to detect edits.
                erstellinfo_TextBoxAutor.Text = m.IdInfo.Citation.CiteInfo.Author;
                erstellinfo_TextBoxComment.Text = m.IdInfo.Description.Comments;

                erstellinfo_TextTmpDir.Text = m.FloodArea.InputParameters.Temp_Dir;
                toolTip1.SetToolTip(this.erstellinfo_TextTmpDir, m.FloodArea.InputParameters.Temp_Dir);

                // Only the file name is shown; the tooltip adds the folder, e.g. path
                // D:\runs\out.tif gives "out.tif" and tooltip "out.tif (D:\runs)".
                erstellinfo_TextOutGrid.Text = System.IO.Path.GetFileName(rasterPfad);
                toolTip1.SetToolTip(this.erstellinfo_TextOutGrid, System.IO.Path.GetFileName(rasterPfad) + " (" + System.IO.Path.GetDirectoryName(rasterPfad) + ")");

                // Absolute heights read yes only for OutputSwitch 4; every other value gives no.
                erstellinfo_TextAbsHWerte.Text = Core.FloodAreaExt.ResourceManager.GetString(
                                                                m.FloodArea.InputParameters.OutputSwitch == 4 ? "stuff_Yes"
                                                                : "stuff_No");

                TimeSpan t;

                // SaveInterval is taken as seconds. Hours come from TotalHours, not Hours, so
                // spans over a day do not wrap: 90061 s gives 25:01:01. D2 pads to at least two
                // digits, and 100 hours prints as "100".
                t = TimeSpan.FromSeconds(
                    m.FloodArea.InputParameters.SaveInterval);

                erstellinfo_TextSaveIntervall.Text = string.Format("{0:D2}:{1:D2}:{2:D2}",
                                          Convert.ToInt32(Math.Floor(t.TotalHours)),
                                         t.Minutes, t.Seconds);

                // Dauer
                t = TimeSpan.FromSeconds(
                    m.FloodArea.InputParameters.SimulationDuration);

                // The simulation duration, also in seconds, is formatted the same way as the save
                // interval.
                erstellinfo_TextBerDauer.Text = string.Format("{0:D2}:{1:D2}:{2:D2}",
                                          Convert.ToInt32(Math.Floor(t.TotalHours)),
                                         t.Minutes, t.Seconds);

                try
                {
                    // If the conversion throws, the error is shown, "1" is displayed in its place
                    // and the rest of init carries on.
                    erstellinfo_TextMaxExchangeVol.Text = m.FloodArea.InputParameters.MaxExchangeQuantityPromille.ToString(numbFormat);
                }
                catch (System.Exception ex)
                {
                    Utils.MsgError(ex.ToString());
                    erstellinfo_TextMaxExchangeVol.Text = "1";
                }

                // Flow direction and speed read yes for any even OutputSwitch, so 4 gives yes for
                // both this field and absolute heights, 2 gives yes only here, and 3 gives no for
                // both.
                erstellinfo_TextFliessRichtGeschw.Text = Core.FloodAreaExt.ResourceManager.GetString(
                                                                        m.FloodArea.InputParameters.OutputSwitch % 2 ==
                                                                        0 ? "stuff_Yes"
                                                                        : "stuff_No");

                // The creation date is shown as the stored string, without parsing.
                erstellinfo_TextCreationDate.Text = m.FloodArea.OutputSettings.CreationDate;

                double dSimulationTime = m.FloodArea.OutputSettings.SimulationTime;
                int dTimeslicePackage = m.FloodArea.InputParameters.SaveInterval;
                // The grid's running number is floor(SimulationTime / SaveInterval): 7200 / 3600
                // gives 2, and 5400 / 3600 gives 1. The int divisor is widened to double, so an
                // interval of zero gives infinity or NaN instead of an exception.
                erstellinfo_TextLfNrGrid.Text = Math.Floor(dSimulationTime / dTimeslicePackage).ToString(numbFormat);
                erstellinfo_TextSDauerGrid.Text = m.FloodArea.OutputSettings.SimulationTimeString;

                // The groups become visible only after every field is filled; if makeVisible
                // returns false, the user gets a generic failure message and the log gets an
                // entry.
                if (makeVisible() == true)
                    return;
                Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
                Utils.Logger.Error("erstellInfo.init() -> makeVisible returned FALSE!");
            }
            catch (System.Exception ex)
            {
                // An exception while reading the metadata stops filling partway, so fields already
                // set show the new raster and the rest keep their earlier values.
                Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
                Utils.Logger.Error("erstellinfo->init(): " + ex.Message);
            }
        }
        #endregion

        #region initialisieren von Wasserstand
        /// <summary>
        /// Fills the water level fields from the raster's metadata.
        /// </summary>
        public void InitWasserstand()
        {
            // The path is read outside the try, so an exception from the combo box reaches the
            // caller instead of this method's handler.
            String rasterPfad = erstellinfo_ComboBoxSelektion.rasterpath();

            try
            {
                // updateLang resets every label first; the height-unit label is then overwritten
                // with a different key, and this order matters because updateLang would replace
                // that text again.
                updateLang();

                var numbFormat = CultureInfo.GetCultureInfo("en-US").NumberFormat;

                erstellinfoUCt0_LabelHUnits.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_HUnitGelaendeModell");

                MetaDataRaster gridMeta = new MetaDataRaster(rasterPfad);
                metadata m = gridMeta.Load();

                // Water level raster and modification file are shown with tooltips holding the
                // same text.
                erstellinfoUCt0_TextGewaesser.Text = m.FloodArea.WaterLevelOption.WaterLevel_ras;
                tTipT0.SetToolTip(erstellinfoUCt0_TextGewaesser, m.FloodArea.WaterLevelOption.WaterLevel_ras);
                erstellinfoUCt0_TextModDat.Text = m.FloodArea.WaterLevelOption.WaterLevelModification_txt;
                tTipT0.SetToolTip(erstellinfoUCt0_TextModDat, m.FloodArea.WaterLevelOption.WaterLevelModification_txt);
            }
            catch (System.Exception ex)
            {
                // The message is prefixed with the tab's name so the user sees which option could
                // not be read; the fields keep their earlier values.
                Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("calculatefloodarea_TabWasserstand") + ": " +
                               Core.FloodAreaExt.ResourceManager.GetString("stuff_canNotReadMeta"));
                Utils.Logger.Error("erstellinfon.initWasserstand():  -> " + ex.Message);
            }
        }
        #endregion

        #region Initialisieren punkteinspeisung
        /// <summary>Fills the point inflow fields from the raster's metadata.</summary>
        public void InitPunktEinspeisung()
        {
            // As in InitWasserstand, a failure reading the path is not caught here.
            String rasterPfad = erstellinfo_ComboBoxSelektion.rasterpath();

            updateLang();

            try
            {
                erstellinfoUCt1_LabelHydrograph.Text = Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_ZuflussGangLinie");
                MetaDataRaster gridMeta = new MetaDataRaster(rasterPfad);
                metadata m = gridMeta.Load();

                erstellinfoUCt1_TextHydrograph.Text = m.FloodArea.HydrographOption.PointsInputHydrograph_txt;
                tTipT1.SetToolTip(erstellinfoUCt1_TextHydrograph, m.FloodArea.HydrographOption.PointsInputHydrograph_txt);

                // The stored value "nil" is replaced by the configuration entry for the same key
                // when that entry is not empty; otherwise "nil" stays visible.
                if (m.FloodArea.HydrographOption.PointsInputHydrograph_txt == "nil")
                {
                    string n = MetaDataConfig.Read(@"FloodArea/HydrographOption/PointsInputHydrograph_txt");
                    if (!string.IsNullOrEmpty(n)) { erstellinfoUCt1_TextHydrograph.Text = n; tTipT1.SetToolTip(erstellinfoUCt1_TextHydrograph, n); }
                }

                erstellinfoUCt1_TextKooFile.Text = m.FloodArea.HydrographOption.PointsInputCoordinates_txt;
                tTipT1.SetToolTip(erstellinfoUCt1_TextKooFile, m.FloodArea.HydrographOption.PointsInputCoordinates_txt);
            }
            catch (System.Exception ex)
            {
                Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("calculatefloodarea_TabZufluss") + ": " +
                               Core.FloodAreaExt.ResourceManager.GetString("stuff_canNotReadMeta"));
                Utils.Logger.Error("erstellInfo.initPunkteinspeisung() -> " + ex.Message);
            }
        }
        #endregion

        #region initialisieren von Beregnung

        /// <summary>init Beregnung Tab</summary>
        public void InitBeregnung()
        {
            try
            {
                // Unlike the two sibling methods, this one reads the path inside the try, so a
                // failure there gets the tab-specific message.
                String rasterPfad = erstellinfo_ComboBoxSelektion.rasterpath();

                updateLang();

                MetaDataRaster gridMeta = new MetaDataRaster(rasterPfad);
                metadata m = gridMeta.Load();

                // Fills four rainfall fields, each with a tooltip holding the same value.
                erstellinfoUCt2_TextBeregnung.Text = m.FloodArea.RainstormOption.DischargeIndex_ras;
                tTipT2.SetToolTip(erstellinfoUCt2_TextBeregnung, m.FloodArea.RainstormOption.DischargeIndex_ras);
                erstellinfoUCt2_TextHydrograph.Text = m.FloodArea.RainstormOption.RainfallHydrograph_txt;
                tTipT2.SetToolTip(erstellinfoUCt2_TextHydrograph, m.FloodArea.RainstormOption.RainfallHydrograph_txt);
                erstellinfo_TextWechselzeitpt.Text = m.FloodArea.RainstormOption.DischargeIndexTimeSwitch_txt;
                tTipT2.SetToolTip(erstellinfo_TextWechselzeitpt, m.FloodArea.RainstormOption.DischargeIndexTimeSwitch_txt);
                erstellinfo_TextTeilgebiete.Text = m.FloodArea.RainstormOption.RainfallSubareaIndex_ras;
                tTipT2.SetToolTip(erstellinfo_TextTeilgebiete, m.FloodArea.RainstormOption.RainfallSubareaIndex_ras);
            }
            catch (System.Exception ex)
            {
                Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("calculatefloodarea_TabBeregnung") + ": " +
                               Core.FloodAreaExt.ResourceManager.GetString("stuff_canNotReadMeta"));
                Utils.Logger.Error("erstellInfo T2->initBeregnung() -> " + ex.Message);
            }
        }

        #endregion

        #region auwählen neue Datei

        /// <summary>
        /// On combobox selection changed
        /// invoked if the opened rasters in the combobox change
        /// If the items changed refresh the current raster
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void erstellinfo_ComboBoxSelektion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo_Click runs before the same-entry check, so it runs on every selection event,
            // repeats included.
            IRasterLayer rlay = erstellinfo_ComboBoxSelektion.Combo_Click();

            // Re-selecting the same entry does not reload the metadata and keeps the button.
            if (m_lastSelected == erstellinfo_ComboBoxSelektion.SelectedItem.ToString()) { return; }
            m_lastSelected = erstellinfo_ComboBoxSelektion.SelectedItem.ToString();
            // The button is turned off before any reload; neuRaster turns it on again only for a
            // TIFF raster with readable metadata.
            erstellinfo_BtnWeiterRechnen.Enabled = false;

            // With no layer, clean hides the output, metadata and status groups; the input boxes
            // keep their text.
            if (rlay == null)
                clean();
            else
            {
                // The application window is redrawn before the metadata of the new raster is read.
                m_application.RefreshWindow();

                erstellinfo_ComboBoxSelektion_neuRaster();
            }
        }
        #endregion
        #region schließe Tool

        /// <summary>
        /// Schließt das Dialog Fenster
        /// </summary>
        private void erstellinfo_BtnOK_Click(object sender, EventArgs e)
        {
            // Pending author and comment edits are offered for saving first; the window closes
            // whatever the user answers.
            erstellinfo_modified();
            Close();
        }
        #endregion
        #region weiter im Label Dialog
        /// <summary>
        /// Invoked by btnWeiterRechnen, opens up the CalculateFlood window
        /// if not already opened.
        /// </summary>
        private void erstellinfo_BtnWeiterRechnen_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the catch can still record the file name.
            String selectedGrid = "";
            try
            {
                selectedGrid = erstellinfo_ComboBoxSelektion.rasterpath();

                // test, ob Raster und Metada da sind
                MetaDataRaster gridMeta = new MetaDataRaster(selectedGrid);
                // The loaded metadata is not used; the call is there so a raster without metadata
                // throws and control goes to the catch.
                gridMeta.Load();


                //wird mit dem Raster weitergerechnet
                FloodAreaExt ext = (FloodAreaExt)m_application.FindExtensionByName("FloodAreaExtension");
                // The extension is found by name, and the selected grid is stored in its
                // parameters as the grid to continue from.
                ext.Parameter.CalculateFlood_rcBoxMoreGrid = selectedGrid;

                // Edits are saved, then this dialog is hidden and closed before the calculation
                // form opens; Close does not end the method, so the code below still runs.
                erstellinfo_modified();
                this.Hide();

                Close();

                // The static flag decides the branch: when it is false, a new calculation form is
                // created for the grid and the flag is set; when it is true, the flag is cleared
                // and this dialog is closed again without opening a form.
                if (FloodAreaExt.CalcFloodFormOpened == false)
                {
                    calculatefloodarea_CalculateFloodarea calculateFlood = new calculatefloodarea_CalculateFloodarea(m_application, selectedGrid);
                    FloodAreaExt.CalcFloodFormOpened = true;
                    // Top and left are read from the configuration and applied separately, so one
                    // valid value is used even when the other is missing.
                    string winPos = MetaDataConfig.Read(@"FloodArea/CommonInfo/WinPositionTop");
                    // A stored position that is not an integer keeps the form's own position.
                    if (int.TryParse(winPos, out int top)) { calculateFlood.Top = top; }
                    winPos = MetaDataConfig.Read(@"FloodArea/CommonInfo/WinPositionLeft");
                    if (int.TryParse(winPos, out int left)) { calculateFlood.Left = left; }

                    // ShowDialog blocks until the calculation form is closed, and the form is
                    // disposed right after.
                    calculateFlood.ShowDialog();
                    calculateFlood.Dispose();
                }
                else { FloodAreaExt.CalcFloodFormOpened = false; Close(); }
            }
            catch (System.Exception ex)
            {
                // Recording the file name in m_shownMsg stops neuRaster from showing a second
                // message for the same raster.
                Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_GridNoMeta"));
                m_shownMsg = System.IO.Path.GetFileName(selectedGrid);
                Utils.Logger.Error("erstellinfo -> btn_weiterRechnen_Click: " + Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_GridNoMeta") + " " + ex.Message);
            }
        }

        #endregion
        #region Funktionen

        #region auswählen neue Datei

        /// <summary>
        /// Is invoked by erstellinfo_ComboBoxSelektion_SelectedIndexChanged
        /// to refresh the current raster
        /// </summary>
        private void erstellinfo_ComboBoxSelektion_neuRaster()
        {
            try
            {
                String   rasterPfad = erstellinfo_ComboBoxSelektion.rasterpath();

                // An error message is shown only if this file name differs from the one last
                // reported. The check uses the name only, so the same name in another folder
                // counts as already reported.
                bool ShowMsgXml = System.IO.Path.GetFileName(rasterPfad) != m_shownMsg;

                // An invalid selection or a dataset that cannot be opened leads to clean, which
                // hides the output groups.
                if (erstellinfo_ComboBoxSelektion.validRaster())
                {
                    if (Utils.OpenRasterDataset(rasterPfad) == null){
                        clean(); return ; }
                    try
                    {

                        MetaDataRaster gridMeta = new MetaDataRaster(rasterPfad);
                        // Missing metadata is turned into an exception so it takes the same path
                        // as a failed load.
                        metadata m = gridMeta.Load() ?? throw new Exception("No metadata: " + rasterPfad);

                        // Only TIFF rasters turn the continue button on; other formats leave it as
                        // it is, which after a selection change means off.
                        if (Utils.RasterDatasetFormat(rasterPfad) == "TIFF")
                            erstellinfo_BtnWeiterRechnen.Enabled = true;

                        // Shared, output and status fields are filled first; the option-specific
                        // fields follow, and the fields of an option the run did not use are
                        // emptied.
                        init();

                        // The fields of an option this raster was not made with are emptied.
                        if (m.FloodArea.WaterLevelOption.WaterLevel)
                        {
                            InitWasserstand();
                        }
                        else erstellinfoUCt0_TextGewaesser.Text = erstellinfoUCt0_TextModDat.Text = "";

                        if (m.FloodArea.HydrographOption.HydrographPointsInput)
                        {
                            InitPunktEinspeisung();
                        }
                        else erstellinfoUCt1_TextHydrograph.Text = erstellinfoUCt1_TextKooFile.Text = "";

                        if (m.FloodArea.RainstormOption.Rainfall)
                        {
                            InitBeregnung();
                        }
                        else erstellinfoUCt2_TextBeregnung.Text = erstellinfoUCt2_TextHydrograph.Text = erstellinfo_TextWechselzeitpt.Text = erstellinfo_TextTeilgebiete.Text = "";
                        // The author and comment controls are shown here because clean may have
                        // hidden them for an earlier raster.
                        erstellinfo_TextBoxAutor.Visible = true;
                        erstellinfo_TextBoxComment.Visible = true;
                        erstellinfo_LabelAuthor.Visible = true;
                        erstellinfo_LabelComment.Visible = true;
                    }
                    catch (System.Exception ex)
                    {
                        // The error is always logged, but the message appears only the first time
                        // for this file name; the name is then recorded and the groups are hidden.
                        Utils.Logger.Error(ex.ToString());
                        if (ShowMsgXml)
                            Utils.MsgError("Error: " + Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_GridNoMeta"));
                        m_shownMsg = System.IO.Path.GetFileName(rasterPfad);
                        clean();
                    }
                }
                else
                {
                    clean();
                }
            }
            catch (System.Exception ex)
            {
                // This outer catch covers failures outside the metadata block, such as from
                // rasterpath or validRaster, and always shows a message.
                Utils.Logger.Error("Could not load metadata!", ex);
                Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
            }
        }
        #endregion


        #region(Graue)leeren den Ausgabe, Metadaten und Rasterstatusbereich
        /// <summary>Hides the output, metadata and raster status controls.</summary>
        private void clean()
        {
            try
            {
                GroupBox erstellinfo_GroupBoxAusgabe_neu = erstellinfo_GroupBoxAusgabe;
                // Every child of the output group is hidden; the text is not cleared, so
                // makeVisible shows the old values again until init refills them.
                if (erstellinfo_GroupBoxAusgabe_neu.HasChildren) { foreach (Control con in erstellinfo_GroupBoxAusgabe_neu.Controls) { con.Visible = false; } }
                GroupBox erstellinfo_GroupBoxMetadaten_neu = erstellinfo_GroupBoxMetadaten;
                // The metadata group is walked in tab order starting at the author label, which
                // has TabIndex 0. With the designer's indices 0 to 3, this reaches the author
                // label, author box, comment box and comment label, and stops when GetNextControl
                // returns null.
                if (erstellinfo_GroupBoxMetadaten_neu.HasChildren) { Control obj = erstellinfo_LabelAuthor; while (obj != null) { obj.Visible = false; obj = erstellinfo_GroupBoxMetadaten_neu.GetNextControl(obj, true); } }

                GroupBox erstellinfo_GroupBoxRasterstatus_neu = erstellinfo_GroupBoxRasterstatus;
                // The status group is hidden the same way; the input group is not touched by
                // clean.
                if (erstellinfo_GroupBoxRasterstatus_neu.HasChildren) { foreach (Control con in erstellinfo_GroupBoxRasterstatus_neu.Controls) { con.Visible = false; } }
            }
            catch (System.Exception ex)
            {
                Utils.MsgError(Core.FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
                Utils.Logger.Error("erstellinfo.clean() ->  " + ex.Message);
            }
        }
        #endregion

        #region Anzeigefunktionen
        /// <summary>Shows the output, metadata and raster status controls.</summary>
        private bool makeVisible()
        {
            // Mirrors clean: returns true once all three groups are shown, or logs and returns
            // false on an exception, and init reports that false as a failure.
            try
            {
                GroupBox erstellinfo_GroupBoxAusgabe_neu = erstellinfo_GroupBoxAusgabe;
                if (erstellinfo_GroupBoxAusgabe_neu.HasChildren)
                {
                    foreach (Control contr in erstellinfo_GroupBoxAusgabe_neu.Controls)
                    {
                        contr.Visible = true;
                    }
                }


                GroupBox erstellinfo_GroupBoxMetadaten_neu = erstellinfo_GroupBoxMetadaten;
                if (erstellinfo_GroupBoxMetadaten_neu.HasChildren)
                {
                    Control Objekt = erstellinfo_LabelAuthor;
                    while (Objekt != null)
                    {
                        Objekt.Visible = true;
                        Objekt = erstellinfo_GroupBoxMetadaten_neu.GetNextControl(Objekt, true);
                    }
                }

                GroupBox erstellinfo_GroupBoxRasterstatus_neu = erstellinfo_GroupBoxRasterstatus;
                if (erstellinfo_GroupBoxRasterstatus_neu.HasChildren)
                {
                    foreach (Control contr in erstellinfo_GroupBoxRasterstatus_neu.Controls)
                    {
                        contr.Visible = true;
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                Utils.Logger.Error("erstellinfo -> clean: " + ex.Message);
                return false;
            }
        }
        #endregion
        #region Durch Benutzer Aenderungen speichern
        /// <summary>
        /// Speichert die vom Benutzer modifizierbaren Parameter ab.
        /// </summary>
        private void erstellinfo_modified()
        {
            try
            {
                // An empty path, an invalid raster or missing metadata ends the method without
                // asking or saving anything.
                String rasterPfad = erstellinfo_ComboBoxSelektion.rasterpath();

                if (string.IsNullOrEmpty(rasterPfad)) { return; }
                if (!erstellinfo_ComboBoxSelektion.validRaster()) { return; }

                MetaDataRaster gridMeta = new MetaDataRaster(rasterPfad);
                metadata m = gridMeta.Load();
                if (m == null) { return ; }

                // geaendert? durch Benutzer
                if (erstellinfo_ComboBoxSelektion.validRaster() && m!=null && m.IdInfo.Description.Comments != erstellinfo_TextBoxComment.Text && erstellinfo_TextBoxComment.Text != "")
                {
                    // The comment question comes only when the box is not empty and differs from
                    // the stored comment, so clearing the box never erases the stored comment.
                    DialogResult res;
                    res = Utils.MsgQuestion(Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_CommentChanged"));

                    // OK or Yes both count as consent and write the comment into the raster's
                    // metadata; any other answer leaves it unchanged.
                    if (res == DialogResult.OK || res == DialogResult.Yes)
                    {
                        /* Schreibe Aenderung*/
                        MetaDataConfig.Write(@"IdInfo/Description/Comments", erstellinfo_TextBoxComment.Text, rasterPfad);
                    }
                }
                // This return skips only the author step, since the comment step has already run.
                // An edited comment with the author unchanged gives one question; both edited
                // gives two, comment first.
                if ((m != null && m.IdInfo.Citation.CiteInfo.Author ==(erstellinfo_TextBoxAutor.Text) ) || (erstellinfo_TextBoxAutor.Text == "")) { return; }

                DialogResult res1 = Utils.MsgQuestion(Core.FloodAreaExt.ResourceManager.GetString("erstellinfo_AuthorChanged"));

                if (res1 == DialogResult.OK || res1 == DialogResult.Yes)
                {
                    /* Schreibe Aenderung*/

                    MetaDataConfig.Write(@"IdInfo/Citation/CiteInfo/Author", erstellinfo_TextBoxAutor.Text, rasterPfad);
                }
            }
            catch (System.Exception ex)
            {
                // The error is caught here, so the callers go on to close the window even when
                // saving failed.
                Utils.MsgError("Error in erstellInfo -> modified! " + Core.FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
                Utils.Logger.Error("erstellInfo -> modified: " + ex.Message);
            }
        }
        #endregion


        #endregion
    }
}
