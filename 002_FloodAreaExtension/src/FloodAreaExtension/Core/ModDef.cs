/*
 * Copies the extension's current Parameter values into the shared metadata config through
 * MetaDataConfig.Write, one key per call, and converts between length-unit names, factors and
 * abbreviations. WriteXmlCalcTab stores the flood-calculation choices and then calls
 * WriteXmlCalcTab0, 1 and 2 for the water-level, point-hydrograph and rainfall options. When an
 * option is off, it passes empty or false values so that the option's earlier entries are
 * overwritten. WriteXmlSet stores the settings dialog. Write's boolean result is never checked
 * here, so a rejected or missing key is only logged by Write and the remaining keys are still
 * written.
 */
using System;
using FloodAreaXML;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Output;
using ESRI.ArcGIS.Catalog;


namespace FloodAreaExtension.Core
{
    class ModDef
    {
        /// <summary>
        /// Maps length factors back to abbreviations for UnitToString. The keys are the factors
        /// Unitconvert returns, held as decimal so that a lookup compares exact values rather than
        /// binary doubles.
        /// </summary>
        private static Dictionary<decimal, string> unitStrdict = new Dictionary<decimal, string>
        {
            {1m,"m"},
            {0.01m,"cm"},
            {0.001m,"mm"},
            {0.0254m,"in"},
            {0.3048m,"ft"},
            {0.9144m,"yd"}
        };

        /// <summary>
        /// Mirrors the calculation dialog into CommonInfo and into the three option sections. A
        /// cleared optional input, such as a roughness raster, the roughness threshold or an
        /// infiltration input, is written as "" and is also set to null in Parameter, so the
        /// in-memory parameters and the file agree.
        /// </summary>
        public static void WriteXmlCalcTab(ESRI.ArcGIS.Framework.IApplication application)
        { // calcFlood
            try
            {
                // If the extension cannot be found or cast, the resulting exception reaches the
                // catch below before any key is written.
                Parameter param = ((FloodAreaExt)application.FindExtensionByName("FloodAreaExtension")).Parameter;
                string comboBoxHoheRaster = param.CalculateFlood_rcBoxModellGrid;
                string comboBoxGewaesserRaster = param.CalculateFlood_rcBoxGewaesserT1;
                string comboBoxFlRauigkeit = param.CalculateFlood_cBoxFlRauigkeit;
                string comboBoxFlRauigkeit2 = param.CalculateFlood_cBoxFlRauigkeit2;
                string rauigkeitSchwellenwert = param.CalculateFlood_cBoxRauhSchwellenwert;
                string comboBoxInfiltrationRaster = param.FngRComboBoxInfiltration;
                string textBoxInfiltration = param.FngTextBoxInfiltration;
                string comboBoxWeitereStartIndikatorRaster = param.CalculateFlood_rcBoxMoreGrid;
                string rcBeregnungRaster = param.CalculateFlood_rcBoxBeregnungAreaT3;
                string hoeheneinheit = param.CalculateFlood_cBoxHochEinheit;
                string kartenEinheit = param.CalculateFlood_cBoxKarteEinheit;
                bool chBoxInfiltration = param.FngChBoxInfiltraion;
                string rcInfiltratSubarea = param.FngRComboBoxInfiltrationsteilgebiete;

                // fortsetzen modus
                if (comboBoxWeitereStartIndikatorRaster != null &&
                    param.CalculateFlood_hasMeta)
                {
                    // Continue mode needs both a chosen raster and the hasMeta flag; otherwise
                    // both continuation keys are reset to "0" and "".
                    MetaDataConfig.Write("FloodArea/CommonInfo/ContinueCalculationGrid", comboBoxWeitereStartIndikatorRaster);

                    var metaDataRaster = new MetaDataRaster(comboBoxWeitereStartIndikatorRaster);
                    metadata mD_Raster = metaDataRaster.Load();
                    // Load returns null when the sidecar cannot be read; no saved steps are then
                    // counted.
                    double intervall = mD_Raster == null ? 0 : mD_Raster.FloodArea.InputParameters.SaveInterval;
                    double simulationszeit = mD_Raster == null ? 0 : mD_Raster.FloodArea.OutputSettings.SimulationTime;
                    // Gives the number of saved steps in the raster being continued, truncated to
                    // an int: a SimulationTime of 10 with a SaveInterval of 2 gives 5, and 7 with
                    // 2 gives 3. A zero interval gives 0 instead of a division.
                    int nrContinueCalculationGrid = (int)(intervall == 0 ? 0 : simulationszeit / intervall);
                    MetaDataConfig.Write("FloodArea/CommonInfo/nrContinueCalculationGrid", nrContinueCalculationGrid.ToString());
                }
                else
                {
                    MetaDataConfig.Write("FloodArea/CommonInfo/nrContinueCalculationGrid", "0");
                    MetaDataConfig.Write("FloodArea/CommonInfo/ContinueCalculationGrid", "");
                }

                // relative Höheninformation fortsetzen (rBtnContinueGridRelElevation)

                if (param.CalculateFlood_rBtnContinueGridRelElevation)
                    MetaDataConfig.Write("FloodArea/CommonInfo/rBtnContinueGridRelElevation", "1");
                else
                    MetaDataConfig.Write("FloodArea/CommonInfo/rBtnContinueGridRelElevation", "0");

                MetaDataConfig.Write("FloodArea/CommonInfo/ElevationModel", comboBoxHoheRaster != null ? comboBoxHoheRaster : "");
                // The stored factor is the unit's meter factor times 100000, so "centimeter" gives
                // 0.01 × 100000 = 1000, and an unknown name gives -1 × 100000 = -100000. Both this
                // number and MapUnitFactor below are formatted with the current culture.
                if (hoeheneinheit != "")
                {
                    MetaDataConfig.Write("FloodArea/CommonInfo/ElevationModelUnit", hoeheneinheit);
                    MetaDataConfig.Write("FloodArea/CommonInfo/ElevationModelUnitFactor", Convert.ToString(100000.0 * Unitconvert(hoeheneinheit)));
                }
                if (kartenEinheit != "")
                {
                    MetaDataConfig.Write("FloodArea/CommonInfo/MapUnit", kartenEinheit);
                    // The map unit factor is stored unscaled, so "foot" gives 0.3048.
                    MetaDataConfig.Write("FloodArea/CommonInfo/MapUnitFactor", Unitconvert(kartenEinheit).ToString());
                }

                // Each roughness input, here and in the next two blocks, follows the same rule: a
                // value is written as given, and a null one is stored as "" and nulled in
                // Parameter.
                if (comboBoxFlRauigkeit2 != null)
                    MetaDataConfig.Write("FloodArea/CommonInfo/FlowRoughness2", comboBoxFlRauigkeit2);
                else
                {
                    MetaDataConfig.Write("FloodArea/CommonInfo/FlowRoughness2", "");
                    param.CalculateFlood_cBoxFlRauigkeit2 = null;
                }

                if (rauigkeitSchwellenwert != null)
                    MetaDataConfig.Write("FloodArea/CommonInfo/FlowRoughnessSwitch", rauigkeitSchwellenwert);
                else
                {
                    MetaDataConfig.Write("FloodArea/CommonInfo/FlowRoughnessSwitch", "");
                    param.CalculateFlood_cBoxRauhSchwellenwert = null;
                }


                if (comboBoxFlRauigkeit != null)
                    MetaDataConfig.Write("FloodArea/CommonInfo/FlowRoughness", comboBoxFlRauigkeit);
                else
                {
                    MetaDataConfig.Write("FloodArea/CommonInfo/FlowRoughness", "");
                    param.CalculateFlood_cBoxFlRauigkeit = null;
                }

                // When infiltration is on, the three inputs are written as given. A null among
                // them is rejected by Write's CheckParameters, and that entry keeps its earlier
                // text in the file.
                if (chBoxInfiltration)
                {
                    MetaDataConfig.Write("FloodArea/CommonInfo/Infiltration", "true");
                    MetaDataConfig.Write("FloodArea/CommonInfo/InfiltrationRas", comboBoxInfiltrationRaster);
                    MetaDataConfig.Write("FloodArea/CommonInfo/InfiltrationHydrograph", textBoxInfiltration);
                    MetaDataConfig.Write("FloodArea/CommonInfo/InfiltrationSubAreaIndexRas", rcInfiltratSubarea);
                }
                else
                {
                    MetaDataConfig.Write("FloodArea/CommonInfo/Infiltration", "false");
                    MetaDataConfig.Write("FloodArea/CommonInfo/InfiltrationRas", "");
                    param.FngRComboBoxInfiltration = null;
                    MetaDataConfig.Write("FloodArea/CommonInfo/InfiltrationHydrograph", "");
                    param.FngTextBoxInfiltration = null;
                    MetaDataConfig.Write("FloodArea/CommonInfo/InfiltrationSubAreaIndexRas", "");
                    param.FngRComboBoxInfiltrationsteilgebiete = null;
                }

                // These three flags are stored as "true"/"false", while the radio-button keys use
                // "1"/"0"; ReadBool accepts both forms.
                if (param.FngChBoxWasserstand == true)
                {
                    MetaDataConfig.Write("FloodArea/WaterLevelOption/WaterLevel", "true");
                }
                else
                {
                    MetaDataConfig.Write("FloodArea/WaterLevelOption/WaterLevel", "false");
                }

                if (param.FngChBoxBereg == true)
                {
                    MetaDataConfig.Write("FloodArea/RainstormOption/Rainfall", "true");
                }
                else
                {
                    MetaDataConfig.Write("FloodArea/RainstormOption/Rainfall", "false");
                }

                if (param.FngChBoxPunkteinspeisung == true)
                {
                    MetaDataConfig.Write("FloodArea/HydrographOption/HydrographPointsInput", "true");
                }
                else
                {
                    MetaDataConfig.Write("FloodArea/HydrographOption/HydrographPointsInput", "false");
                }

                if (param.FngChBoxWasserstand == true)
                {
                    // The option sections are written last. Each one receives empty values when
                    // its flag is off, so a disabled option leaves no file names from an earlier
                    // run.
                    ModDef.WriteXmlCalcTab0(param.CalculateFlood_rBtnGelHoheT1, param.CalculateFlood_tBoxModifikation, comboBoxGewaesserRaster);
                }
                else
                {
                    ModDef.WriteXmlCalcTab0(false, "", "");
                }

                if (param.FngChBoxPunkteinspeisung == true)
                {
                    ModDef.WriteXmlCalcTab1(param.CalculateFlood_tBoxZuflussLinieT2, param.CalculateFlood_tBoxXYAusDateiT2);
                }
                else
                {
                    ModDef.WriteXmlCalcTab1("", "");
                }

                if (param.FngChBoxBereg == true)
                {
                    ModDef.WriteXmlCalcTab2(param.CalculateFlood_tBoxBeregnungGangLinieT3, param.FngRBtnQms, rcBeregnungRaster,
                                             param.FngChBoxRaumlichBereg, param.FngComboBoxIndexTeilgebiete,
                                             param.FngChBoxZeitVarBereg, param.FngTextBoxWechselzeitpunkte);
                }
                else
                {
                    ModDef.WriteXmlCalcTab2("", false, "", false, "", false, "");
                }
            }
            catch (Exception ex)
            {
                Utils.Logger.Error("Could not write metadata!", ex);
                Utils.MsgError(FloodAreaExt.ResourceManager.GetString("settings_Meta") + " " + FloodAreaExt.ResourceManager.GetString("stuff_CanNotWrite"));
            }
        }

        /// <summary>
        /// Write reports most failures itself by returning false, so this catch only sees
        /// exceptions raised outside it, and its message names the water-level tab.
        /// </summary>
        public static void WriteXmlCalcTab0(bool radioBtnGelHohe, string textBoxModifikation, string comboBoxGewaesserRaster)
        {
            try
            {
                MetaDataConfig.Write("FloodArea/WaterLevelOption/WaterLevel_ras", comboBoxGewaesserRaster);
                MetaDataConfig.Write("FloodArea/WaterLevelOption/WaterLevelModification_txt", textBoxModifikation);
                MetaDataConfig.Write("FloodArea/WaterLevelOption/RelativeWaterLevelElevation", radioBtnGelHohe ? "1" : "0");
            }
            catch (Exception ex)
            {
                Utils.Logger.Error("Could not write metadata!", ex);
                Utils.MsgError(FloodAreaExt.ResourceManager.GetString("calculatefloodarea_TabWasserstand") + FloodAreaExt.ResourceManager.GetString("settings_Meta") + " " + FloodAreaExt.ResourceManager.GetString("stuff_CanNotWrite"));
            }
        }

        /// <summary>
        /// Stores the point-inflow hydrograph file and its coordinates file; WriteXmlCalcTab passes
        /// "" for both when the option is off.
        /// </summary>
        public static void WriteXmlCalcTab1(string textBoxZuflussLinie, string textCoordDatei)
        {
            try
            {
                MetaDataConfig.Write("FloodArea/HydrographOption/PointsInputHydrograph_txt", textBoxZuflussLinie);
                MetaDataConfig.Write("FloodArea/HydrographOption/PointsInputCoordinates_txt", textCoordDatei);
            }
            catch (Exception ex)
            {
                Utils.Logger.Error("Could not write metadata!", ex);
                Utils.MsgError(FloodAreaExt.ResourceManager.GetString("calculatefloodarea_TabZufluss") + FloodAreaExt.ResourceManager.GetString("settings_Meta") + " " + FloodAreaExt.ResourceManager.GetString("stuff_CanNotWrite"));
            }
        }

        /// <summary>
        /// The subarea index raster and the switch-time file are kept only when their flags are
        /// set; otherwise each is written as "" next to a "false" flag. chBoxZuflussM3Sek, which
        /// WriteXmlCalcTab fills from FngRBtnQms, becomes RainfallModeQM_S "1" or "0".
        /// </summary>
        public static void WriteXmlCalcTab2(string textBoxBeregnungGangLinie, bool chBoxZuflussM3Sek, string rcBeregnungRaster, bool multiRainHydrog, string subareaindex, bool zeitvarBereg, string wechselZeitpunkt)
        {
            try
            {
                MetaDataConfig.Write("FloodArea/RainstormOption/DischargeIndex_ras", rcBeregnungRaster);
                MetaDataConfig.Write("FloodArea/RainstormOption/RainfallHydrograph_txt", textBoxBeregnungGangLinie);
                
                if (multiRainHydrog)
                {
                    MetaDataConfig.Write("FloodArea/RainstormOption/MultipleRainHydrograph", "true");
                    MetaDataConfig.Write("FloodArea/RainstormOption/RainfallSubareaIndex_ras", subareaindex);
                }
                else
                {
                    MetaDataConfig.Write("FloodArea/RainstormOption/MultipleRainHydrograph", "false");
                    MetaDataConfig.Write("FloodArea/RainstormOption/RainfallSubareaIndex_ras", "");
                }
                if (zeitvarBereg)
                {
                    MetaDataConfig.Write("FloodArea/RainstormOption/TimeVariableRain", "true");
                    MetaDataConfig.Write("FloodArea/RainstormOption/DischargeIndexTimeSwitch_txt", wechselZeitpunkt);
                }
                else
                {
                    MetaDataConfig.Write("FloodArea/RainstormOption/TimeVariableRain", "false");
                    MetaDataConfig.Write("FloodArea/RainstormOption/DischargeIndexTimeSwitch_txt", "");
                }
                if (chBoxZuflussM3Sek)
                {
                    MetaDataConfig.Write("FloodArea/RainstormOption/RainfallModeQM_S", "1");
                }
                else
                {
                    MetaDataConfig.Write("FloodArea/RainstormOption/RainfallModeQM_S", "0");
                }
            }
            catch (Exception ex)
            {
                Utils.Logger.Error("Could not write metadata!", ex);
                Utils.MsgError(FloodAreaExt.ResourceManager.GetString("calculatefloodarea_TabBeregnung") + FloodAreaExt.ResourceManager.GetString("settings_Meta") + " " + FloodAreaExt.ResourceManager.GetString("stuff_CanNotWrite"));
            }
        }

        public static void WriteXmlSet(ESRI.ArcGIS.Framework.IApplication app)
        { // settings
            // This lookup sits outside the try, so a failure here goes to the caller. Inside the
            // try, the first exception stops every later key: for example, a missing
            // x64\FloodArea.exe under Utils.assemblyFolder leaves VersionCore and every entry
            // after it unwritten.
            FloodAreaExt ext = (FloodAreaExt)app.FindExtensionByName("FloodAreaExtension");
            Parameter param = ext.Parameter;
            try
            {
                MetaDataConfig.Write("FloodArea/CommonInfo/Language", FloodAreaExt.Lang != null ? (Culture.CurrentCulture).ToString() : "0");
                FileVersionInfo coreVersion = FileVersionInfo.GetVersionInfo(Utils.assemblyFolder + "\\x64\\FloodArea.exe");
                // Joins the four file-version parts of the core executable with dots.
                string coreVersionString = string.Format("{0}.{1}.{2}.{3}", coreVersion.FileMajorPart, coreVersion.FileMinorPart, coreVersion.FileBuildPart, coreVersion.FilePrivatePart);
                coreVersionString = coreVersionString.Replace(',', '.');
                MetaDataConfig.Write("FloodArea/CommonInfo/VersionCore", coreVersionString);
                MetaDataConfig.Write("FloodArea/CommonInfo/VersionGUI", ext.GUIVersion);
                MetaDataConfig.Write("FloodArea/InputParameters/Temp_Dir", param.Settings_tBoxTmpDir);
                MetaDataConfig.Write("FloodArea/InputParameters/Output_Dir", param.Settings_tBoxDirOutGrid);
                MetaDataConfig.Write("FloodArea/InputParameters/GridName", param.Settings_tBoxGridname);
                // RadioBtnRelativeElevationOutput is the inverse of Settings_rBtnAbsHValues, "0"
                // for absolute and "1" for relative. Together with the flow-direction box, the
                // same flag yields OutputSwitch: absolute 1, absolute with flow direction 2,
                // relative 3, relative with flow direction 4.
                if (param.Settings_rBtnAbsHValues)
                    MetaDataConfig.Write("FloodArea/CommonInfo/RadioBtnRelativeElevationOutput", "0");
                else
                    MetaDataConfig.Write("FloodArea/CommonInfo/RadioBtnRelativeElevationOutput", "1");
                MetaDataConfig.Write("FloodArea/InputParameters/SaveInterval", param.Settings_upDownSaveIntervall);
                MetaDataConfig.Write("FloodArea/InputParameters/SimulationDuration", param.Settings_upDownBerDauer);
                MetaDataConfig.Write("FloodArea/InputParameters/MaxExchangeQuantityPromille", param.Settings_tBoxMaxExVol);
                MetaDataConfig.Write("FloodArea/CommonInfo/nrLegendClasses", param.Settings_tBoxCntLegendClass);
                MetaDataConfig.Write("FloodArea/CommonInfo/ColorPaletteName", param.Settings_cBoxColorPalette.Text);
                MetaDataConfig.Write("FloodArea/CommonInfo/chkOutputFlowDirection", param.Settings_chBoxExtraFliessRichtung ? "1" : "0");
                // The settings dialog reads both choices back from OutputSwitch, mapped as in ConfigParser.
                MetaDataConfig.Write("FloodArea/InputParameters/OutputSwitch", param.Settings_rBtnAbsHValues ? (param.Settings_chBoxExtraFliessRichtung ? "2" : "1") : (param.Settings_chBoxExtraFliessRichtung ? "4" : "3"));
                MetaDataConfig.Write("FloodArea/CommonInfo/radioLegendClassified", param.Settings_rBtnKlassLegende ? "1" : "0");
                MetaDataConfig.Write("FloodArea/CommonInfo/chkGroupLayer", param.Settings_chBoxGruppierung ? "1" : "0");
                // The last two keys are written outside the FloodArea branch, under IdInfo in the
                // same document.
                MetaDataConfig.Write("IdInfo/Citation/CiteInfo/Author", param.Settings_tBoxAutor);
                MetaDataConfig.Write("IdInfo/Description/Comments", param.Settings_rtBoxComment);
            }
            catch (Exception ex)
            {
                Utils.Logger.Error("Could not write metadata!", ex);
                Utils.MsgError(FloodAreaExt.ResourceManager.GetString("settings_Meta") + " " + FloodAreaExt.ResourceManager.GetString("stuff_CanNotWrite"));
            }
        }
        /// <summary>
        /// Maps a selection index to a length factor. Indexes without a case, such as 2 or 11,
        /// return 0.0, and both 0 and 9 return 1.0, so a caller should treat 0.0 as an unlisted
        /// index.
        /// </summary>
        public static double LenFactor(int intSel)
        {
            //  Längenfaktoren
            switch (intSel)
            {
                case 0: return 1.0;     // m
                case 1: return 0.0254;  // inch
                case 3: return 0.3048;      // fuß
                case 4: return 0.9144;      // yard
                case 5: return 1609.0;      // miles
                case 6: return 1853.0;
                case 7: return 0.001;
                case 8: return 0.01;    // cm
                case 9: return 1.0;     // m
                case 10: return 1000.0;     // km
                case 12: return 10.0;
                default: return 0.0;
            }
        }
        /// <summary>
        /// Matches exact, case-sensitive names only: "foot" gives 0.3048, while "Foot", "ft" or
        /// null all reach the default case and give -1.
        /// </summary>
        public static double Unitconvert(string unitStr)
        {
            try
            {
                switch (unitStr)
                {
                    case "meter": return 1.0;
                    case "centimeter": return 0.01;
                    case "millimeter": return 0.001;
                    case "inch": return 0.0254;
                    case "foot": return 0.3048;
                    case "yard": return 0.9144;
                    default: return -1.0;
                }
            }
            catch (Exception ex)
            {
                Utils.Logger.Error("modDef.cs: unitconvert() error", ex);
            }
            return -1;
        }

        /// <summary>
        /// Turns a factor from Unitconvert back into an abbreviation, so 0.3048 gives "ft" and 1
        /// gives "m". Returns "" for any factor not in unitStrdict, including Unitconvert's -1, and
        /// also when the conversion to decimal throws.
        /// </summary>
        public static string UnitToString(double unit)
        {
            try
            {
                decimal dUnit = Convert.ToDecimal(unit);
                // Decimal.GetBits()[3] keeps the scale, the number of digits after the point, in
                // its third byte. When the scale exceeds 4, the value is cut to four places, not
                // rounded: 0.30480001 becomes 0.3048 and matches "ft", while 0.30479999 becomes
                // 0.3047 and matches nothing.
                if (BitConverter.GetBytes(Decimal.GetBits(dUnit)[3])[2] > 4) dUnit = Math.Truncate(dUnit * 10000) / 10000; // Check if decimal value is longer than 4 digits
                if (unitStrdict.ContainsKey(dUnit))
                    return unitStrdict[dUnit];
            }
            catch (Exception ex)
            {
                Utils.Logger.Error("modDef.cs: UnitToString() error", ex);
            }
            return "";
        }

    }
}
