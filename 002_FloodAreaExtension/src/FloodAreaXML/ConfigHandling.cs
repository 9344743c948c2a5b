using System;
using System.Xml.Serialization;

namespace FloodAreaXML {
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlRoot("config", Namespace = "", IsNullable = false)]
    public class config_t {
        private Citation_t citationField;
        private GeneralSettings_t generalSettingsField;
        private CalculationOption_t calculationOptionField;
        private AdditionalOptions_t additionalOptionsField;
        private TimeTypes timeSetupField;
        private DataPaths pathsField;

        public Citation_t Citation {
            get { return citationField; }
            set { citationField = value; }
        }

        public GeneralSettings_t GeneralSettings {
            get { return generalSettingsField; }
            set { generalSettingsField = value; }
        }

        public CalculationOption_t CalculationOption {
            get { return calculationOptionField; }
            set { calculationOptionField = value; }
        }

        public AdditionalOptions_t AdditionalOptions {
            get { return additionalOptionsField; }
            set { additionalOptionsField = value; }
        }

        public TimeTypes TimeSetup {
            get { return timeSetupField; }
            set { timeSetupField = value; }
        }

        public DataPaths Paths {
            get { return pathsField; }
            set { pathsField = value; }
        }

        [XmlAttribute("noNamespaceSchemaLocation", Namespace = "http://www.w3.org/2001/XMLSchema-instance")]
        public string attr = "Config.xsd";

        public config_t() {
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class Citation_t {
        private string authorField;
        private string commentField;

        public string Author {
            get { return authorField; }
            set { authorField = value; }
        }

        public string Comment {
            get { return commentField; }
            set { commentField = value; }
        }

        public Citation_t() {
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class DataPaths {
        private string dTM_rasField;
        private string roughness_rasField;
        private string roughness2_rasField;
        private string roughnessSwitch_rasField;
        private string dischargeIndex_rasField;
        private string dischargeIndexTimeSwitch_txtField;
        private string rainfallSubareaIndex_rasField;
        private string rainfallHydrograph_txtField;
        private string pointsInputCoordinates_txtField;
        private string pumpCharacteristicCurve_txtField;
        private string pointsInputHydrograph_txtField;
        private string infiltration_rasField;
        private string infiltrationSubAreaIndex_rasField;
        private string infiltrationHydrograph_txtField;
        private string waterLevel_rasField;
        private string waterLevelModification_txtField;
        private string continueCalculation_rasField;
        private string output_dirField;
        private string temp_dirField;
        private string licenseFile_xmlField;

        public string DTM_ras {
            get { return dTM_rasField; }
            set { dTM_rasField = value; }
        }

        public string Roughness_ras {
            get { return roughness_rasField; }
            set { roughness_rasField = value; }
        }

        public string Roughness2_ras {
            get { return roughness2_rasField; }
            set { roughness2_rasField = value; }
        }

        public string RoughnessSwitch_ras {
            get { return roughnessSwitch_rasField; }
            set { roughnessSwitch_rasField = value; }
        }

        public string DischargeIndex_ras {
            get { return dischargeIndex_rasField; }
            set { dischargeIndex_rasField = value; }
        }

        public string DischargeIndexTimeSwitch_txt {
            get { return dischargeIndexTimeSwitch_txtField; }
            set { dischargeIndexTimeSwitch_txtField = value; }
        }

        public string RainfallSubareaIndex_ras {
            get { return rainfallSubareaIndex_rasField; }
            set { rainfallSubareaIndex_rasField = value; }
        }

        public string RainfallHydrograph_txt {
            get { return rainfallHydrograph_txtField; }
            set { rainfallHydrograph_txtField = value; }
        }

        public string PointsInputCoordinates_txt {
            get { return pointsInputCoordinates_txtField; }
            set { pointsInputCoordinates_txtField = value; }
        }

        public string PumpCharacteristicCurve_txt {
            get { return pumpCharacteristicCurve_txtField; }
            set { pumpCharacteristicCurve_txtField = value; }
        }

        public string PointsInputHydrograph_txt {
            get { return pointsInputHydrograph_txtField; }
            set { pointsInputHydrograph_txtField = value; }
        }

        public string Infiltration_ras {
            get { return infiltration_rasField; }
            set { infiltration_rasField = value; }
        }

        public string InfiltrationSubAreaIndex_ras {
            get { return infiltrationSubAreaIndex_rasField; }
            set { infiltrationSubAreaIndex_rasField = value; }
        }

        public string InfiltrationHydrograph_txt {
            get { return infiltrationHydrograph_txtField; }
            set { infiltrationHydrograph_txtField = value; }
        }

        public string WaterLevel_ras {
            get { return waterLevel_rasField; }
            set { waterLevel_rasField = value; }
        }

        public string WaterLevelModification_txt {
            get { return waterLevelModification_txtField; }
            set { waterLevelModification_txtField = value; }
        }

        public string ContinueCalculation_ras {
            get { return continueCalculation_rasField; }
            set { continueCalculation_rasField = value; }
        }

        public string Output_dir {
            get { return output_dirField; }
            set { output_dirField = value; }
        }

        public string Temp_dir {
            get { return temp_dirField; }
            set { temp_dirField = value; }
        }

        public string LicenseFile_xml {
            get { return licenseFile_xmlField; }
            set { licenseFile_xmlField = value; }
        }

        public DataPaths() {
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class TimeTypes {
        private int startTimeField;
        private int backupIntervalField;
        private int saveIntervalField;
        private int durationField;
        private int cePipeTimeIntervalField;
        private bool cePipeTimeIntervalFieldSpecified;

        public int StartTime {
            get { return startTimeField; }
            set { startTimeField = value; }
        }

        public int BackupInterval {
            get { return backupIntervalField; }
            set { backupIntervalField = value; }
        }

        public int SaveInterval {
            get { return saveIntervalField; }
            set { saveIntervalField = value; }
        }

        public int Duration {
            get { return durationField; }
            set { durationField = value; }
        }

        public int cePipeTimeInterval {
            get { return cePipeTimeIntervalField; }
            set { cePipeTimeIntervalField = value; }
        }

        [XmlIgnore]
        public bool cePipeTimeIntervalSpecified {
            get { return cePipeTimeIntervalFieldSpecified; }
            set { cePipeTimeIntervalFieldSpecified = value; }
        }

        public TimeTypes() {
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class AdditionalOptions_t {
        private bool multipleRainHydrographsField;
        private bool multipleRainHydrographsFieldSpecified;
        private bool multipleInfiltrationHydrographsField;
        private bool multipleInfiltrationHydrographsFieldSpecified;
        private bool useVariableRoughnessField;
        private bool useInterpolatedRoughnessField;
        private bool useInterpolatedRoughnessFieldSpecified;
        private double roughnessInterpolationLowerLimitField;
        private bool roughnessInterpolationLowerLimitFieldSpecified;
        private double roughnessInterpolationUpperLimitField;
        private bool roughnessInterpolationUpperLimitFieldSpecified;
        private AdditionalOptions_tRainfallMode rainfallModeField;
        private bool rainfallModeFieldSpecified;
        private AdditionalOptions_tWaterLevelElevation waterLevelElevationField;
        private bool waterLevelElevationFieldSpecified;
        private bool useAlternativeWaterLevelField;
        private bool useAlternativeWaterLevelFieldSpecified;
        private float alternativeWaterLevelField;
        private bool alternativeWaterLevelFieldSpecified;
        private continueMode_t continuemodeHeightField;

        public bool MultipleRainHydrographs {
            get { return multipleRainHydrographsField; }
            set { multipleRainHydrographsField = value; }
        }

        [XmlIgnore]
        public bool MultipleRainHydrographsSpecified {
            get { return multipleRainHydrographsFieldSpecified; }
            set { multipleRainHydrographsFieldSpecified = value; }
        }

        public bool MultipleInfiltrationHydrographs {
            get { return multipleInfiltrationHydrographsField; }
            set { multipleInfiltrationHydrographsField = value; }
        }

        [XmlIgnore]
        public bool MultipleInfiltrationHydrographsSpecified {
            get { return multipleInfiltrationHydrographsFieldSpecified; }
            set { multipleInfiltrationHydrographsFieldSpecified = value; }
        }

        public bool UseVariableRoughness {
            get { return useVariableRoughnessField; }
            set { useVariableRoughnessField = value; }
        }

        public bool UseInterpolatedRoughness {
            get { return useInterpolatedRoughnessField; }
            set { useInterpolatedRoughnessField = value; }
        }

        [XmlIgnore]
        public bool UseInterpolatedRoughnessSpecified {
            get { return useInterpolatedRoughnessFieldSpecified; }
            set { useInterpolatedRoughnessFieldSpecified = value; }
        }

        public double RoughnessInterpolationLowerLimit {
            get { return roughnessInterpolationLowerLimitField; }
            set { roughnessInterpolationLowerLimitField = value; }
        }

        [XmlIgnore]
        public bool RoughnessInterpolationLowerLimitSpecified {
            get { return roughnessInterpolationLowerLimitFieldSpecified; }
            set { roughnessInterpolationLowerLimitFieldSpecified = value; }
        }

        public double RoughnessInterpolationUpperLimit {
            get { return roughnessInterpolationUpperLimitField; }
            set { roughnessInterpolationUpperLimitField = value; }
        }

        [XmlIgnore]
        public bool RoughnessInterpolationUpperLimitSpecified {
            get { return roughnessInterpolationUpperLimitFieldSpecified; }
            set { roughnessInterpolationUpperLimitFieldSpecified = value; }
        }

        public AdditionalOptions_tRainfallMode RainfallMode {
            get { return rainfallModeField; }
            set { rainfallModeField = value; }
        }

        [XmlIgnore]
        public bool RainfallModeSpecified {
            get { return rainfallModeFieldSpecified; }
            set { rainfallModeFieldSpecified = value; }
        }

        public AdditionalOptions_tWaterLevelElevation WaterLevelElevation {
            get { return waterLevelElevationField; }
            set { waterLevelElevationField = value; }
        }

        [XmlIgnore]
        public bool WaterLevelElevationSpecified {
            get { return waterLevelElevationFieldSpecified; }
            set { waterLevelElevationFieldSpecified = value; }
        }

        public bool UseAlternativeWaterLevel {
            get { return useAlternativeWaterLevelField; }
            set { useAlternativeWaterLevelField = value; }
        }

        [XmlIgnore]
        public bool UseAlternativeWaterLevelSpecified {
            get { return useAlternativeWaterLevelFieldSpecified; }
            set { useAlternativeWaterLevelFieldSpecified = value; }
        }

        public float AlternativeWaterLevel {
            get { return alternativeWaterLevelField; }
            set { alternativeWaterLevelField = value; }
        }

        [XmlIgnore]
        public bool AlternativeWaterLevelSpecified {
            get { return alternativeWaterLevelFieldSpecified; }
            set { alternativeWaterLevelFieldSpecified = value; }
        }

        public continueMode_t ContinuemodeHeight {
            get { return continuemodeHeightField; }
            set { continuemodeHeightField = value; }
        }

        public AdditionalOptions_t() {
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class CalculationOption_t {
        private bool rainfallField;
        private bool rainfallFieldSpecified;
        private bool hydrographPointsInputField;
        private bool hydrographPointsInputFieldSpecified;
        private bool waterLevelField;
        private bool waterLevelFieldSpecified;
        private bool combineWithSewerNetworkModelField;
        private bool combineWithSewerNetworkModelFieldSpecified;

        public bool Rainfall {
            get { return rainfallField; }
            set { rainfallField = value; }
        }

        [XmlIgnore]
        public bool RainfallSpecified {
            get { return rainfallFieldSpecified; }
            set { rainfallFieldSpecified = value; }
        }

        public bool HydrographPointsInput {
            get { return hydrographPointsInputField; }
            set { hydrographPointsInputField = value; }
        }

        [XmlIgnore]
        public bool HydrographPointsInputSpecified {
            get { return hydrographPointsInputFieldSpecified; }
            set { hydrographPointsInputFieldSpecified = value; }
        }

        public bool WaterLevel {
            get { return waterLevelField; }
            set { waterLevelField = value; }
        }

        [XmlIgnore]
        public bool WaterLevelSpecified {
            get { return waterLevelFieldSpecified; }
            set { waterLevelFieldSpecified = value; }
        }

        public bool CombineWithSewerNetworkModel {
            get { return combineWithSewerNetworkModelField; }
            set { combineWithSewerNetworkModelField = value; }
        }

        [XmlIgnore]
        public bool CombineWithSewerNetworkModelSpecified {
            get { return combineWithSewerNetworkModelFieldSpecified; }
            set { combineWithSewerNetworkModelFieldSpecified = value; }
        }

        public CalculationOption_t() {
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class GeneralSettings_t {
        private GeneralSettings_tElevationUnits elevationUnitsField;
        private double rasterUnitField;
        private int tileSizeInPixelsField;
        private sbyte outputSwitchField;
        private double impulsParameterField;
        private bool impulsParameterFieldSpecified;
        private short maxExchangeQuantityPromilleField;

        public GeneralSettings_tElevationUnits ElevationUnits {
            get { return elevationUnitsField; }
            set { elevationUnitsField = value; }
        }

        public double RasterUnit {
            get { return rasterUnitField; }
            set { rasterUnitField = value; }
        }

        public int TileSizeInPixels {
            get { return tileSizeInPixelsField; }
            set { tileSizeInPixelsField = value; }
        }

        public sbyte OutputSwitch {
            get { return outputSwitchField; }
            set { outputSwitchField = value; }
        }

        public double ImpulsParameter {
            get { return impulsParameterField; }
            set { impulsParameterField = value; }
        }

        [XmlIgnore]
        public bool ImpulsParameterSpecified {
            get { return impulsParameterFieldSpecified; }
            set { impulsParameterFieldSpecified = value; }
        }

        public short MaxExchangeQuantityPromille {
            get { return maxExchangeQuantityPromilleField; }
            set { maxExchangeQuantityPromilleField = value; }
        }

        public GeneralSettings_t() {
        }
    }
}
