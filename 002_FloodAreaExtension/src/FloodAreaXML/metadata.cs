using System;
using System.Xml.Serialization;
using Quarefen.FloodArea;

namespace FloodAreaXML {
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class metadata {
        private metadataIdInfo idInfoField;
        private metadataFloodArea floodAreaField;
        private string langField;

        public metadataIdInfo IdInfo {
            get { return idInfoField; }
            set { idInfoField = value; }
        }

        public metadataFloodArea FloodArea {
            get { return floodAreaField; }
            set { floodAreaField = value; }
        }

        [XmlAttribute]
        public string lang {
            get { return langField; }
            set { langField = value; }
        }

        public metadata() {
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class metadataIdInfo {
        private metadataIdInfoCitation citationField;
        private metadataIdInfoDescription descriptionField;

        public metadataIdInfoCitation Citation {
            get { return citationField; }
            set { citationField = value; }
        }

        public metadataIdInfoDescription Description {
            get { return descriptionField; }
            set { descriptionField = value; }
        }

        public metadataIdInfo() {
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class metadataIdInfoCitation {
        private metadataIdInfoCitationCiteInfo citeInfoField;

        public metadataIdInfoCitationCiteInfo CiteInfo {
            get { return citeInfoField; }
            set { citeInfoField = value; }
        }

        public metadataIdInfoCitation() {
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class metadataIdInfoCitationCiteInfo {
        private string authorField;

        public string Author {
            get { return authorField; }
            set { authorField = value; }
        }

        public metadataIdInfoCitationCiteInfo() {
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class metadataIdInfoDescription {
        private string commentsField;

        public string Comments {
            get { return commentsField; }
            set { commentsField = value; }
        }

        public metadataIdInfoDescription() {
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class metadataFloodArea {
        private metadataFloodAreaWaterLevelOption waterLevelOptionField;
        private metadataFloodAreaHydrographOption hydrographOptionField;
        private metadataFloodAreaRainstormOption rainstormOptionField;
        private metadataFloodAreaInputParameters inputParametersField;
        private metadataFloodAreaGridInfo gridInfoField;
        private metadataFloodAreaOutputSettings outputSettingsField;
        private metadataFloodAreaCommonInfo commonInfoField;

        public metadataFloodAreaWaterLevelOption WaterLevelOption {
            get { return waterLevelOptionField; }
            set { waterLevelOptionField = value; }
        }

        public metadataFloodAreaHydrographOption HydrographOption {
            get { return hydrographOptionField; }
            set { hydrographOptionField = value; }
        }

        public metadataFloodAreaRainstormOption RainstormOption {
            get { return rainstormOptionField; }
            set { rainstormOptionField = value; }
        }

        public metadataFloodAreaInputParameters InputParameters {
            get { return inputParametersField; }
            set { inputParametersField = value; }
        }

        public metadataFloodAreaGridInfo GridInfo {
            get { return gridInfoField; }
            set { gridInfoField = value; }
        }

        public metadataFloodAreaOutputSettings OutputSettings {
            get { return outputSettingsField; }
            set { outputSettingsField = value; }
        }

        public metadataFloodAreaCommonInfo CommonInfo {
            get { return commonInfoField; }
            set { commonInfoField = value; }
        }

        public metadataFloodArea() {
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class metadataFloodAreaWaterLevelOption {
        private bool waterLevelField;
        private string waterLevel_rasField;
        private string waterLevelModification_txtField;
        private int relativeWaterLevelElevationField;

        public bool WaterLevel {
            get { return waterLevelField; }
            set { waterLevelField = value; }
        }

        public string WaterLevel_ras {
            get { return waterLevel_rasField; }
            set { waterLevel_rasField = value; }
        }

        public string WaterLevelModification_txt {
            get { return waterLevelModification_txtField; }
            set { waterLevelModification_txtField = value; }
        }

        public int RelativeWaterLevelElevation {
            get { return relativeWaterLevelElevationField; }
            set { relativeWaterLevelElevationField = value; }
        }

        public metadataFloodAreaWaterLevelOption() {
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class metadataFloodAreaHydrographOption {
        private bool hydrographPointsInputField;
        private string pointsInputCoordinates_txtField;
        private string pointsInputHydrograph_txtField;

        public bool HydrographPointsInput {
            get { return hydrographPointsInputField; }
            set { hydrographPointsInputField = value; }
        }

        public string PointsInputCoordinates_txt {
            get { return pointsInputCoordinates_txtField; }
            set { pointsInputCoordinates_txtField = value; }
        }

        public string PointsInputHydrograph_txt {
            get { return pointsInputHydrograph_txtField; }
            set { pointsInputHydrograph_txtField = value; }
        }

        public metadataFloodAreaHydrographOption() {
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class metadataFloodAreaRainstormOption {
        private bool rainfallField;
        private string dischargeIndex_rasField;
        private string dischargeIndexTimeSwitch_txtField;
        private string rainfallSubareaIndex_rasField;
        private string rainfallHydrograph_txtField;
        private int rainfallModeQM_SField;

        public bool Rainfall {
            get { return rainfallField; }
            set { rainfallField = value; }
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

        public int RainfallModeQM_S {
            get { return rainfallModeQM_SField; }
            set { rainfallModeQM_SField = value; }
        }

        public metadataFloodAreaRainstormOption() {
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class metadataFloodAreaInputParameters {
        private int simulationDurationField;
        private string simulationDurationStringField;
        private int saveIntervalField;
        private string saveIntervalStringField;
        private int backupIntervalField;
        private string backupIntervalStringField;
        private int startTimeField;
        private string startTimeStringField;
        private int maxExchangeQuantityPromilleField;
        private string continuemodeHeightField;
        private int tileSizeField;
        private double rasterUnitField;
        private int outputSwitchField;
        private string output_DirField;
        private string temp_DirField;

        public int SimulationDuration {
            get { return simulationDurationField; }
            set { simulationDurationField = value; }
        }

        public string SimulationDurationString {
            get { return simulationDurationStringField; }
            set { simulationDurationStringField = value; }
        }

        public int SaveInterval {
            get { return saveIntervalField; }
            set { saveIntervalField = value; }
        }

        public string SaveIntervalString {
            get { return saveIntervalStringField; }
            set { saveIntervalStringField = value; }
        }

        public int BackupInterval {
            get { return backupIntervalField; }
            set { backupIntervalField = value; }
        }

        public string BackupIntervalString {
            get { return backupIntervalStringField; }
            set { backupIntervalStringField = value; }
        }

        public int StartTime {
            get { return startTimeField; }
            set { startTimeField = value; }
        }

        public string StartTimeString {
            get { return startTimeStringField; }
            set { startTimeStringField = value; }
        }

        public int MaxExchangeQuantityPromille {
            get { return maxExchangeQuantityPromilleField; }
            set { maxExchangeQuantityPromilleField = value; }
        }

        public string ContinuemodeHeight {
            get { return continuemodeHeightField; }
            set { continuemodeHeightField = value; }
        }

        public int TileSize {
            get { return tileSizeField; }
            set { tileSizeField = value; }
        }

        public double RasterUnit {
            get { return rasterUnitField; }
            set { rasterUnitField = value; }
        }

        public int OutputSwitch {
            get { return outputSwitchField; }
            set { outputSwitchField = value; }
        }

        public string Output_Dir {
            get { return output_DirField; }
            set { output_DirField = value; }
        }

        public string Temp_Dir {
            get { return temp_DirField; }
            set { temp_DirField = value; }
        }

        public metadataFloodAreaInputParameters() {
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class metadataFloodAreaGridInfo {
        private int rowsField;
        private int columnsField;
        private double cellSizeField;

        public int Rows {
            get { return rowsField; }
            set { rowsField = value; }
        }

        public int Columns {
            get { return columnsField; }
            set { columnsField = value; }
        }

        public double CellSize {
            get { return cellSizeField; }
            set { cellSizeField = value; }
        }

        public metadataFloodAreaGridInfo() {
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class metadataFloodAreaOutputSettings {
        private string creationDateField;
        private int outputFrameField;
        private double simulationTimeField;
        private string simulationTimeStringField;

        public string CreationDate {
            get { return creationDateField; }
            set { creationDateField = value; }
        }

        public int OutputFrame {
            get { return outputFrameField; }
            set { outputFrameField = value; }
        }

        public double SimulationTime {
            get { return simulationTimeField; }
            set { simulationTimeField = value; }
        }

        public string SimulationTimeString {
            get { return simulationTimeStringField; }
            set { simulationTimeStringField = value; }
        }

        public metadataFloodAreaOutputSettings() {
        }
    }
}
