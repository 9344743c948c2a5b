/*
 * Turns the parameters held by a FloodAreaExt into a config_t object graph and writes it as XML to
 * fng.xml in the chosen temp directory, next to a copy of Config.xsd. The constructor builds every
 * section once through Init. WriteConfigXml then assigns fields section by section and feature
 * block by feature block, and serializes the graph at the end. The graph lives as long as the
 * parser, so anything set by one call stays in place for the next unless that call overwrites it.
 * Failures are shown to the user through Utils.MsgError rather than thrown, so the caller cannot
 * tell from the call itself whether the file was written.
 */
using System;
using FloodAreaXML;
using System.IO;
using System.Xml.Serialization;

namespace FloodAreaExtension.Core
{
    internal class ConfigParser
    {
        /// <summary>
        /// One graph, reused by every WriteConfigXml call and never replaced after construction.
        /// </summary>
        private readonly config_t configT;

        public ConfigParser()
        {
            this.configT = Init();
        }

        /// <summary>
        /// Creates every section up front, so WriteConfigXml can assign members such as
        /// GeneralSettings.RasterUnit or Paths.DTM_ras without null checks.
        /// </summary>
        private static config_t Init()
        {
            return new config_t
            {
                Citation = new Citation_t(),
                GeneralSettings = new GeneralSettings_t(),
                AdditionalOptions = new AdditionalOptions_t(),
                CalculationOption = new CalculationOption_t(),
                TimeSetup = new TimeTypes(),
                Paths = new DataPaths()
            };
        }

        public void WriteConfigXml(FloodAreaExt ext)
        {
            try
            {
                // Maps the unit text to the enum. A null or unrecognized string falls to the
                // default branch and yields meter, the same result as "meter".
                switch (ext.Parameter.CalculateFlood_cBoxHochEinheit)
                {
                    case "meter":
                        this.configT.GeneralSettings.ElevationUnits = GeneralSettings_tElevationUnits.meter;
                        break;
                    case "centimeter":
                        this.configT.GeneralSettings.ElevationUnits = GeneralSettings_tElevationUnits.centimeter;
                        break;
                    case "millimeter":
                        this.configT.GeneralSettings.ElevationUnits = GeneralSettings_tElevationUnits.millimeter;
                        break;
                    case "yard":
                        this.configT.GeneralSettings.ElevationUnits = GeneralSettings_tElevationUnits.yard;
                        break;
                    case "foot":
                        this.configT.GeneralSettings.ElevationUnits = GeneralSettings_tElevationUnits.foot;
                        break;
                    case "inch":
                        this.configT.GeneralSettings.ElevationUnits = GeneralSettings_tElevationUnits.inch;
                        break;
                    default:
                        this.configT.GeneralSettings.ElevationUnits =
                            GeneralSettings_tElevationUnits.meter;
                        break;
                }

                // These four settings are fixed and written the same way on every call, whatever
                // the form holds.
                this.configT.GeneralSettings.RasterUnit = 1;

                this.configT.GeneralSettings.TileSizeInPixels = 256;
                // XmlSerializer emits a value-type member that has a companion ...Specified flag
                // only when that flag is true. The same pattern repeats below for each optional
                // section.
                this.configT.GeneralSettings.ImpulsParameterSpecified = true;
                this.configT.GeneralSettings.ImpulsParameter = 1;

                // A value outside the Int16 range, or text that is not a number, throws here and
                // lands in the outer catch, so no fng.xml is written for this call.
                this.configT.GeneralSettings.MaxExchangeQuantityPromille =
                    Convert.ToInt16(ext.Parameter.Settings_tBoxMaxExVol);

                // Traced cases: absolute heights with extra flow direction give 2, absolute
                // without it give 1, not absolute with flow direction keep 4, and neither gives 3.
                // The chosen value also goes to the metadata store.
                int outputSwitch = 4;
                if (ext.Parameter.Settings_rBtnAbsHValues)
                    outputSwitch = ext.Parameter.Settings_chBoxExtraFliessRichtung ? 2 : 1;
                else if (!ext.Parameter.Settings_chBoxExtraFliessRichtung)
                    outputSwitch = 3;
                this.configT.GeneralSettings.OutputSwitch = (sbyte) outputSwitch;
                MetaDataConfig.Write("FloodArea/InputParameters/OutputSwitch", outputSwitch.ToString());

                // The rainfall block runs only when its checkbox is set, so Rainfall is always
                // assigned true here; its Specified flags make it appear in the XML.
                if (ext.Parameter.FngChBoxBereg)
                {
                    this.configT.CalculationOption.RainfallSpecified = true;
                    this.configT.AdditionalOptions.RainfallModeSpecified = true;
                    this.configT.CalculationOption.Rainfall = ext.Parameter.FngChBoxBereg;
                    this.configT.AdditionalOptions.RainfallMode = ext.Parameter.FngRBtnQms
                        ? AdditionalOptions_tRainfallMode.QM_S
                        : AdditionalOptions_tRainfallMode.MM_H;
                    // Path.ChangeExtension with null strips the extension, e.g. C:\data\rain.asc
                    // becomes C:\data\rain, and a null input stays null. Every raster and text
                    // path below is passed in this form.
                    this.configT.Paths.DischargeIndex_ras =
                        Path.ChangeExtension(ext.Parameter.CalculateFlood_rcBoxBeregnungAreaT3, null);
                    this.configT.Paths.RainfallHydrograph_txt =
                        Path.ChangeExtension(ext.Parameter.CalculateFlood_tBoxBeregnungGangLinieT3, null);
                    // Time-variable and spatially variable rainfall are read only inside the
                    // rainfall block, so they are ignored when rainfall itself is off.
                    if (ext.Parameter.FngChBoxZeitVarBereg)
                    {
                        this.configT.Paths.DischargeIndexTimeSwitch_txt =
                            Path.ChangeExtension(ext.Parameter.FngTextBoxWechselzeitpunkte, null);
                    }

                    if (ext.Parameter.FngChBoxRaumlichBereg)
                    {
                        this.configT.AdditionalOptions.MultipleRainHydrographsSpecified = true;
                        this.configT.AdditionalOptions.MultipleRainHydrographs = ext.Parameter.FngChBoxRaumlichBereg;
                        this.configT.Paths.RainfallSubareaIndex_ras =
                            Path.ChangeExtension(ext.Parameter.FngComboBoxIndexTeilgebiete, null);
                    }
                }

                // Point inflow takes both a hydrograph file and a coordinate file from the form.
                if (ext.Parameter.FngChBoxPunkteinspeisung)
                {
                    this.configT.CalculationOption.HydrographPointsInputSpecified = true;
                    this.configT.CalculationOption.HydrographPointsInput = ext.Parameter.FngChBoxPunkteinspeisung;
                    this.configT.Paths.PointsInputHydrograph_txt =
                        Path.ChangeExtension(ext.Parameter.CalculateFlood_tBoxZuflussLinieT2, null);
                    this.configT.Paths.PointsInputCoordinates_txt =
                        Path.ChangeExtension(ext.Parameter.CalculateFlood_tBoxXYAusDateiT2, null);
                }

                // Also sets WaterLevelElevationSpecified, which lets the relative or absolute
                // choice assigned further down appear in the XML.
                if (ext.Parameter.FngChBoxWasserstand)
                {
                    this.configT.CalculationOption.WaterLevelSpecified = true;
                    this.configT.AdditionalOptions.WaterLevelElevationSpecified = true;
                    this.configT.CalculationOption.WaterLevel = ext.Parameter.FngChBoxWasserstand;
                    this.configT.Paths.WaterLevel_ras =
                        Path.ChangeExtension(ext.Parameter.CalculateFlood_rcBoxGewaesserT1, null);
                    this.configT.Paths.WaterLevelModification_txt =
                        Path.ChangeExtension(ext.Parameter.CalculateFlood_tBoxModifikation, null);
                }

                // Sewer network coupling only sets the option flag; no path is written for it.
                if (ext.Parameter.FngKanalnetz)
                {
                    this.configT.CalculationOption.CombineWithSewerNetworkModelSpecified = true;
                    this.configT.CalculationOption.CombineWithSewerNetworkModel = ext.Parameter.FngKanalnetz;
                }

                this.configT.Citation.Author = ext.Parameter.Settings_tBoxAutor;
                this.configT.Citation.Comment = ext.Parameter.Settings_rtBoxComment;
                this.configT.AdditionalOptions.ContinuemodeHeight = ext.Parameter.CalculateFlood_rBtnContinueGridRelElevation
                    ? continueMode_t.relative
                    : continueMode_t.absolute;
                // This choice is assigned on every call, but it is emitted only when the water
                // level block above has set its Specified flag.
                this.configT.AdditionalOptions.WaterLevelElevation = ext.Parameter.CalculateFlood_rBtnGelHoheT1
                    ? AdditionalOptions_tWaterLevelElevation.relative
                    : AdditionalOptions_tWaterLevelElevation.absolute;

                // Variable roughness is switched on only by a non-empty second roughness raster,
                // and the threshold raster is then taken as well. An empty choice turns the option
                // off explicitly.
                if (ext.Parameter.CalculateFlood_cBoxFlRauigkeit2 != null &&
                    ext.Parameter.CalculateFlood_cBoxFlRauigkeit2.Length > 0)
                {
                    this.configT.AdditionalOptions.UseVariableRoughness = true;
                    this.configT.Paths.Roughness2_ras =
                        Path.ChangeExtension(ext.Parameter.CalculateFlood_cBoxFlRauigkeit2, null);
                    this.configT.Paths.RoughnessSwitch_ras =
                        Path.ChangeExtension(ext.Parameter.CalculateFlood_cBoxRauhSchwellenwert, null);
                }
                else
                {
                    this.configT.AdditionalOptions.UseVariableRoughness = false;
                }

                // Terrain and primary roughness paths are written on every call, with no check for
                // an empty selection.
                this.configT.Paths.DTM_ras = Path.ChangeExtension(ext.Parameter.CalculateFlood_rcBoxModellGrid, null);
                this.configT.Paths.Roughness_ras =
                    Path.ChangeExtension(ext.Parameter.CalculateFlood_cBoxFlRauigkeit, null);

                if (ext.Parameter.FngChBoxInfiltraion)
                {
                    this.configT.Paths.Infiltration_ras =
                        Path.ChangeExtension(ext.Parameter.FngRComboBoxInfiltration, null);
                    this.configT.Paths.InfiltrationHydrograph_txt =
                        Path.ChangeExtension(ext.Parameter.FngTextBoxInfiltration, null);
                    // Infiltration subareas are added only when a subarea raster was chosen.
                    if (!string.IsNullOrEmpty(ext.Parameter.FngRComboBoxInfiltrationsteilgebiete))
                    {
                        this.configT.AdditionalOptions.MultipleInfiltrationHydrographsSpecified = true;
                        this.configT.AdditionalOptions.MultipleInfiltrationHydrographs = true;
                        this.configT.Paths.InfiltrationSubAreaIndex_ras =
                            Path.ChangeExtension(ext.Parameter.FngRComboBoxInfiltrationsteilgebiete, null);
                    }
                }

                this.configT.Paths.ContinueCalculation_ras =
                    Path.ChangeExtension(ext.Parameter.CalculateFlood_rcBoxMoreGrid, null);
                // Output_dir gets a trailing backslash here, but Temp_dir is used as given and the
                // file names below are appended directly. The temp directory text must therefore
                // already end in a separator, e.g. C:\tmp\ gives C:\tmp\fng.xml.
                this.configT.Paths.Output_dir = ext.Parameter.Settings_tBoxDirOutGrid + "\\";
                // An empty license path from the form falls back to the path stored in the
                // metadata under CommonInfo/LicenseFile.
                if (ext.Parameter.FngLicenseFile.Length > 0)
                    this.configT.Paths.LicenseFile_xml = ext.Parameter.FngLicenseFile;
                else
                    this.configT.Paths.LicenseFile_xml = MetaDataConfig.Read("FloodArea/CommonInfo/LicenseFile");

                string tmpDir = ext.Parameter.Settings_tBoxTmpDir;
                this.configT.Paths.Temp_dir = tmpDir;

                this.configT.TimeSetup.StartTime = ext.Parameter.FngStartTime;
                // The backup interval is fixed. The save interval and duration come from the form
                // and throw on values that do not fit an Int32.
                this.configT.TimeSetup.BackupInterval = 14400;
                this.configT.TimeSetup.SaveInterval = Convert.ToInt32(ext.Parameter.Settings_upDownSaveIntervall);
                this.configT.TimeSetup.Duration = Convert.ToInt32(ext.Parameter.Settings_upDownBerDauer);

                // The schema is copied from the x64 folder beside the assembly only if the temp
                // directory lacks one, so an existing copy there is kept. An IOException,
                // including a missing source file, is shown but does not stop the XML from being
                // written.
                var configXsdPath = Utils.assemblyFolder + "\\x64" + "\\Config.xsd";
                var configXsdTemp = tmpDir + "Config.xsd";
                try
                {
                    if (!File.Exists(configXsdTemp))
                    {	
                        File.Copy(configXsdPath, configXsdTemp, true);
                    }
                }
                catch (IOException e)
                {
                    Utils.MsgError(e.Message);
                }

                // StreamWriter with a path creates or overwrites fng.xml, so each call replaces
                // the previous file.
                var serializer = new XmlSerializer(this.configT.GetType());
                var xmlWriter = new StreamWriter(tmpDir + "fng.xml");
                serializer.Serialize(xmlWriter, this.configT);
                xmlWriter.Close();
            }
            catch (Exception ex)
            {
                // Shows the full exception text, stack trace included.
                Utils.MsgError(ex.ToString());
            }
        }
    }
}
