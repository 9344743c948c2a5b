using System;
using System.Xml.Serialization;

namespace Quarefen.FloodArea {
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class metadataFloodAreaCommonInfo {

        public string Version { get; set; }
        public string License { get; set; }
        public string ElevationModel { get; set; }
        public string ElevationModelUnit { get; set; }
        public double ElevationModelUnitFactor { get; set; }
        public string FlowRoughness { get; set; }
        public string FlowRoughness2 { get; set; }
        public string FlowRoughnessSwitch { get; set; }
        public string ContinueCalculationGrid { get; set; }
        public string InfiltrationRas { get; set; }
        public string InfiltrationHydrograph { get; set; }
        public string InfiltrationSubAreaIndexRas { get; set; }
        public bool ChannelNetworkModel { get; set; }
    }
}
