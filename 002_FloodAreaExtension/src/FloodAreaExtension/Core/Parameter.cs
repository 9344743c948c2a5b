/*
 * Holds one calculation's dialog values as plain auto-properties with no checks or logic, so
 * validation and conversion fall to the code that fills or reads them. Unset strings stay null,
 * bools false and ints 0, while FngLicenseFile starts as an empty string. System.Windows.Forms is
 * needed only because one property holds a ComboBox control.
 */
using System.Windows.Forms;

namespace FloodAreaExtension.Core
{
    /// <summary>
    /// The values of the calculation and settings dialogs for one calculation, handed from the
    /// dialogs to ModDef, ConfigParser and CalculationControl. Raster and text paths are null
    /// while nothing is chosen.
    /// </summary>
    internal class Parameter
    {
        // calculation dialog: rasters
        public string CalculateFlood_rcBoxModellGrid { get; set; }
        public string CalculateFlood_rcBoxGewaesserT1 { get; set; }
        public string CalculateFlood_cBoxFlRauigkeit { get; set; }
        public string CalculateFlood_cBoxFlRauigkeit2 { get; set; }
        public string CalculateFlood_cBoxRauhSchwellenwert { get; set; }
        public string CalculateFlood_rcBoxMoreGrid { get; set; }
        public string CalculateFlood_rcBoxBeregnungAreaT3 { get; set; }
        public string FngComboBoxIndexTeilgebiete { get; set; }
        public string FngRComboBoxInfiltration { get; set; }
        public string FngRComboBoxInfiltrationsteilgebiete { get; set; }

        // calculation dialog: text files
        public string CalculateFlood_tBoxModifikation { get; set; }
        public string CalculateFlood_tBoxZuflussLinieT2 { get; set; }
        public string CalculateFlood_tBoxXYAusDateiT2 { get; set; }
        public string CalculateFlood_tBoxBeregnungGangLinieT3 { get; set; }
        public string FngTextBoxWechselzeitpunkte { get; set; }
        public string FngTextBoxInfiltration { get; set; }

        /// <summary>Licence file for the engine; empty means the one stored in config.xml.</summary>
        public string FngLicenseFile { get; set; } = "";

        // calculation dialog: units and options
        public string CalculateFlood_cBoxHochEinheit { get; set; }
        public string CalculateFlood_cBoxKarteEinheit { get; set; }
        public bool CalculateFlood_hasMeta { get; set; }
        public bool CalculateFlood_rBtnContinueGridRelElevation { get; set; }
        public bool CalculateFlood_rBtnGelHoheT1 { get; set; }
        public bool FngChBoxWasserstand { get; set; }
        public bool FngChBoxBereg { get; set; }
        public bool FngChBoxZeitVarBereg { get; set; }
        public bool FngChBoxRaumlichBereg { get; set; }
        public bool FngChBoxPunkteinspeisung { get; set; }
        public bool FngChBoxInfiltraion { get; set; }
        public bool FngKanalnetz { get; set; }
        public bool FngRBtnQms { get; set; }
        /// <summary>
        /// Stays 0 until a dialog sets it, and the class places no range on it.
        /// </summary>
        public int FngStartTime { get; set; }
        public int CalculateFlood_formWidth { get; set; }

        // settings dialog
        public bool Settings_rBtnAbsHValues { get; set; }
        /// <summary>
        /// This flag and Settings_rBtnAbsHValues are stored independently and nothing here keeps
        /// them exclusive, so both can be false, as they are by default.
        /// </summary>
        public bool Settings_rBtnUeberschwemmungstiefen { get; set; }
        public bool Settings_chBoxExtraFliessRichtung { get; set; }
        public bool Settings_rBtnKontLegende { get; set; }
        /// <summary>
        /// Like the pair above, this flag and Settings_rBtnKontLegende are stored independently and
        /// both start false.
        /// </summary>
        public bool Settings_rBtnKlassLegende { get; set; }
        public bool Settings_chBoxGruppierung { get; set; }
        public string Settings_tBoxTmpDir { get; set; }
        public string Settings_tBoxDirOutGrid { get; set; }
        public string Settings_tBoxGridname { get; set; }
        /// <summary>
        /// The numeric settings from here to Settings_tBoxCntLegendClass are held as strings, so
        /// readers must parse them, and each is null until set.
        /// </summary>
        public string Settings_upDownSaveIntervall { get; set; }
        public string Settings_upDownBerDauer { get; set; }
        public string Settings_tBoxMaxExVol { get; set; }
        public string Settings_tBoxCntLegendClass { get; set; }
        public string Settings_tBoxAutor { get; set; }
        public string Settings_rtBoxComment { get; set; }
        /// <summary>
        /// Holds the ComboBox control itself rather than a chosen value, so reading it later gives
        /// the control's state at that moment.
        /// </summary>
        public ComboBox Settings_cBoxColorPalette { get; set; }
    }
}
