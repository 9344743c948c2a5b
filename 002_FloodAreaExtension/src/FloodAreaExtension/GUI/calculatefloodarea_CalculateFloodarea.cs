/*
 * Collects the inputs for a flood simulation run and stores them in the extension's shared
 * Parameter object. The inputs are an elevation model raster, its height unit, optional roughness,
 * threshold, infiltration and continuation grids, and three option tabs for water level, point
 * inflow and rainfall. Most control handlers write their value into that object as it changes.
 * Raster choices are checked against the elevation model's spatial reference and linear unit
 * before the other drop-downs are reloaded. Stored settings are read back through readXMLCalc,
 * either from the common key set or from a continuation grid's metadata. The forward button
 * validates, writes the settings, hides this form and shows the settings dialog modally.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geoprocessing;
using FloodAreaXML;
using FloodAreaExtension.GUI.CustomForms;
using FloodAreaExtension.Core;
using System.Drawing.Imaging;
using OSGeo.OSR;
using ESRI.ArcGIS.DataManagementTools;
using ESRI.ArcGIS.Geoprocessor;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.SystemUI;

namespace FloodAreaExtension.GUI
{
	/// <summary>
	/// Form bietet dem Anwender die M�glichkeit, grundlegende Daten und M�glichkeiten zur automatischen Durchf�hrung von hydrodynamischen Simulationsrechnungen anzugeben.
	/// </summary>
	public class calculatefloodarea_CalculateFloodarea : Form
	{
		#region Constructors
		/// <summary>
		/// Host application. When it is null the constructor stops right after building the
		/// controls, so no handler that touches the extension can work.
		/// </summary>
		private readonly IApplication m_application;
		/// <summary>
		/// Extension found by name in the host. Its Parameter and PointListCollection are the state
		/// that every handler here writes into and that later dialogs read.
		/// </summary>
		private readonly FloodAreaExt m_ext;
		/// <summary>
		/// Layer from the most recent Combo_Click of any raster box, not of one particular box.
		/// ValidRaster and readCoordsFromFile test whichever layer that was.
		/// </summary>
		private IRasterLayer m_layer;
		private bool m_listBoxChanged;
		/// <summary>
		/// Set only while GridBoxActions runs Combo_Click. Selection handlers that see it true
		/// return early, so selection changes raised during that call are not processed a second
		/// time.
		/// </summary>
		private bool combo_noise;
		/// <summary>
		/// Tool handed in through SetTool.
		/// </summary>
		private ICursorControl cursorControl;
		/// <summary>
		/// Projected coordinate system of the accepted elevation model. GridBoxActions compares
		/// each further raster's meters-per-unit against it, and CompareDHM compares a newly chosen
		/// model against it.
		/// </summary>
		private IProjectedCoordinateSystem5 dgmCoordinateSystem;
		/// <summary>
		/// Spatial reference of the elevation model file. GridBoxActions requires every further
		/// raster to report IsSame == 1 against it.
		/// </summary>
		private SpatialReference dgmSpatialReference;
		private const int formWidth_max = 853;
		private const int formWidth_min = 511;

		/// <summary>
		/// Opens the form without a raster path, which leads to InitEmpty and the common stored
		/// settings.
		/// </summary>
		public calculatefloodarea_CalculateFloodarea(IApplication application)
			: this(application, null)
		{
		}

		/// <summary>
		/// The order matters. Controls are built, the extension is looked up, the parameters are
		/// replaced, every raster box gets the application, labels are localised, and only then are
		/// stored settings read, because that reading already selects layers in the boxes.
		/// </summary>
		public calculatefloodarea_CalculateFloodarea(IApplication application, string rasterPath)
		{
			m_application = application;
			InitializeComponent();
			// Without an application the form stays as built: no extension, no labels and no
			// settings. The caller still gets an instance.
			if (m_application == null)
			{
				Utils.Logger.Error("calculatefloodarea.cs in Contructor: m_application is NULL!!!");
				return;
			}

			// Get Extension
			m_ext = (FloodAreaExt)m_application.FindExtensionByName("FloodAreaExtension");
			if (m_ext == null)
			{
				Utils.Logger.Error("calculatefloodarea.cs in Contructor: m_ext is NULL!!!");
				return;
			}
			// Each calculation starts from new values, so an earlier dialog's inputs that this one
			// does not show are not passed on.
			m_ext.Parameter = new Parameter();

			// Each RasterComboBox needs the application before loadDropDown, searchAndActivate or
			// Combo_Click can be called on it, and readXMLCalc below calls them.
			calculatefloodarea_ComboBoxBeregnungArea.Application = application;
			calculatefloodarea_ComboBoxFLrauh2.Application = application;
			calculatefloodarea_ComboBoxRauhSchwellenwert.Application = application;
			calculatefloodarea_ComboBoxFlRauigkeit.Application = application;
			calculatefloodarea_ComboBoxGewaesser.Application = application;
			calculatefloodarea_ComboBoxModell.Application = application;
			calculatefloodarea_ComboBoxMoreGrid.Application = application;
			fng_ComboBoxIndexTeilgebiete.Application = application;
			fng_rComboBoxInfiltration.Application = application;
			fng_rComboBoxInfiltrationsteilgebiete.Application = application;

			// Labels are localised before any stored settings are applied. The checkbox handlers
			// that run during loading append "*" to tab titles, and setting the titles later would
			// drop that marker.
			updateLang();

			// The user is asked once. The answer decides whether rasters named in the stored
			// settings are added to the map before they are selected in the boxes.
			bool LoadLastLayer = DialogResult.Yes.Equals(Utils.MsgQuestion(FloodAreaExt.ResourceManager.GetString("load_last_layer")));

			// A null path takes the common settings. An empty path, or one containing "def\", is
			// logged and the form is left with no settings loaded.
			if (rasterPath == null)
				InitEmpty(LoadLastLayer);
			else
			{
				if (rasterPath == "" || rasterPath.Contains("def\\"))
				{
					Utils.Logger.Error("Wrong Raster Path/Metadata Missmatch!");
					return;
				}

				InitWithParams(rasterPath, LoadLastLayer);
			}
		}

		private void InitWithParams(string rasterPath, bool loadOldLayer)
		{
			// Settings come from this raster's own metadata rather than from the common keys.
			readXMLCalc(rasterPath, loadOldLayer);

			//select the Raster in the combox based on the Layer-Name and activate the field
			calculatefloodarea_ComboBoxMoreGrid.searchAndActivate(rasterPath);
			// Its handler does not store the grid while no elevation model is chosen yet, so the
			// grid shown is passed on here.
			m_ext.Parameter.CalculateFlood_rcBoxMoreGrid = rasterPath;
		}

		private void InitEmpty(bool loadOldLayer)
		{
			// The host document is expected to be a map document. The cast yields null for any
			// other document type.
			IMxDocument MxDoc = m_application.Document as IMxDocument;

			IMap focusMap = MxDoc.FocusMap;
			// An empty path makes readXMLCalc use the common keys and also restore the
			// continuation grid entry.
			readXMLCalc("", loadOldLayer);
		}

		#endregion
		// Close Dialog
		private void abbruch_Click(object sender, EventArgs e)
		{
			// The static flag is cleared after closing. ShowSettings clears it the same way when
			// the settings dialog is aborted or cancelled.
			Close();
			FloodAreaExt.CalcFloodFormOpened = false;
		}

		/// <summary>
		/// A box counts as holding a raster only from index 2 upward, matching the SelectedIndex
		/// &gt; 1 tests that decide elsewhere whether a path is stored. The layer tested is the one
		/// passed in, which callers take from m_layer rather than from the box itself.
		/// </summary>
		private static bool ValidRaster(RasterComboBox box, IRasterLayer layer)
		{

			if (layer == null) return false;

			bool valid = false;

			if (box.SelectedIndex >= 2 && layer.Name != "" && layer.FilePath != "")
				valid = true;

			return valid;
		}

		/// <summary>
		/// Sammeln der Informationen aus den Formularfeldern und An�nderung der Einstellung
		/// </summary>
		/// <param name="sender">Button selbst</param>
		/// <param name="e">Button Event</param>
		private void calculatefloodarea_BtnWeiter_Click(object sender, EventArgs e)
		{
			// Invalid input or a declined question leaves the form open and unchanged.
			if (!CheckValidity())
				return;

			// The window position is written before ShowSettings reads it back, so the settings
			// dialog opens where this form stood.
			MetaDataConfig.Write("FloodArea/CommonInfo/WinPositionLeft", Left.ToString());
			MetaDataConfig.Write("FloodArea/CommonInfo/WinPositionTop", Top.ToString());
			m_ext.Parameter.CalculateFlood_formWidth = Width;
			// The designer's default and the state read back unchanged fire no CheckedChanged, so
			// the choice shown is passed here.
			m_ext.Parameter.CalculateFlood_rBtnContinueGridRelElevation = calculatefloodarea_radioBtnContinueGridRelElevation.Checked;
			// Runs after every Parameter field above is set, so the written tab settings include
			// the width and the continuation-grid elevation choice.
			ModDef.WriteXmlCalcTab(m_application);
			ShowSettings();
		}

		// Create Dialog for Settings
		private void ShowSettings()
		{
			// This form is hidden rather than closed while the modal settings dialog is open. Its
			// VisibleChanged handler stores the elevation model path at this point.
			Visible = false;

			settings_Settings settingsDialog = new settings_Settings(m_application);

			// The values were written from Left and Top as integers. A non-numeric value in the
			// store would make int.Parse throw here.
			string winPos_str = MetaDataConfig.Read("FloodArea/CommonInfo/WinPositionTop");
			if (!string.IsNullOrEmpty(winPos_str))
				settingsDialog.Top = int.Parse(winPos_str);

			winPos_str = MetaDataConfig.Read("FloodArea/CommonInfo/WinPositionLeft");
			if (!string.IsNullOrEmpty(winPos_str))
				settingsDialog.Left = int.Parse(winPos_str);

			DialogResult result = settingsDialog.ShowDialog();
			// Abort or Cancel in the settings dialog ends the whole workflow. Any other result
			// brings this form back so the inputs can be changed.
			if (result == DialogResult.Abort || result == DialogResult.Cancel)
			{
				Close();
				FloodAreaExt.CalcFloodFormOpened = false;
			}
			else
			{
				settingsDialog.Focus();
				Visible = true;
			}
			// The dialog is disposed only after its result has been used.
			settingsDialog.Dispose();
		}

		// check if form meets all demands (raster field is not empty etc.)
		private bool CheckValidity()
		{

			// The licence is checked before any input, so an invalid or unset licence blocks the
			// forward button whatever the form holds.
			if (FloodAreaExt.Pub_lizenz == FloodAreaExt.TypeLizenzversion.WRONG || FloodAreaExt.Pub_lizenz == FloodAreaExt.TypeLizenzversion.NOTSET)
			{
				Utils.MsgError(FloodAreaExt.ResourceManager.GetString("erstellinfo_Achtung") + "!! "
								+ FloodAreaExt.ResourceManager.GetString("stuff_NotValidLizenz"));
				return false;
			}
			// The metadata check runs only when the continuation-grid box holds a valid raster.
			// Without a continuation grid the method returns true.
			if (ValidRaster(calculatefloodarea_ComboBoxMoreGrid, m_layer))
			{
				#region show and save to metadata of selected raster if wanted
				var gridpath = calculatefloodarea_ComboBoxMoreGrid.rasterpath();
				// An empty path or one containing "def\" only shows an error. Validation still
				// returns true in that case.
				if (gridpath == "" || gridpath.Contains("def\\"))
				{
					Utils.MsgError("Metadata Missmatch in Validation (Path is empty or contains 'def')");
				}
				else
				{
					// Loads the metadata stored beside the continuation grid.
					var metaset = new MetaDataRaster(gridpath).Load();

					// A continuation grid counts as having metadata when its sidecar loads and its
					// stored simulation time string is non-empty. The flag is kept for later steps.
					m_ext.Parameter.CalculateFlood_hasMeta = metaset != null && !String.IsNullOrEmpty(metaset.FloodArea.OutputSettings.SimulationTimeString);
					if (!m_ext.Parameter.CalculateFlood_hasMeta)
					{
						var res = Utils.MsgQuestion(FloodAreaExt.ResourceManager.GetString("calculatefloodarea_WeiterrechnenGridNoMeta") + "\n"
						+ FloodAreaExt.ResourceManager.GetString("calculatefloodarea_InitialGridSilulationValues") + "\n"
						+ FloodAreaExt.ResourceManager.GetString("calculatefloodarea_AchtenSie") + "\n"
						+ FloodAreaExt.ResourceManager.GetString("calculatefloodarea_UeberGeleaendeH") + "\n\n"
						+ FloodAreaExt.ResourceManager.GetString("calculatefloodarea_ContinueCalculation"));

						// Any answer other than Yes stops the forward step. The flag has already
						// been stored as false.
						if (res != DialogResult.Yes)
						{
							return false;
						}
					}
				}
				#endregion
			}

			return true;
		}

		// Update Dialog Labels and titles
		private void updateLang()
		{
			// Every visible text comes from the resource manager, so a missing resource key leaves
			// that control with whatever GetString returns.
			Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_CalculateFloodarea");
			calculatefloodarea_TabWasserstand.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_TabWasserstand");
			fng_chBoxWasserstand.Text = FloodAreaExt.ResourceManager.GetString("fng_wasserStand");
			calculatefloodarea_GroupBoxFlutHohe.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_GroupBoxFlutHohe");
			calculatefloodarea_RadioButtonAbsHohe.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_RadioButtonAbsHohe");
			calculatefloodarea_RadioButtonGelHohe.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_RadioButtonGelHohe");
			calculatefloodarea_LabelGewaesser.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_LabelGewaesser");
			calculatefloodarea_GroupBoxGrundlagen.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_GroupBoxGrundlagen");
			calculatefloodarea_TabZufluss.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_TabZufluss");
			fng_chBoxPunkteinspeisung.Text = FloodAreaExt.ResourceManager.GetString("fng_chBoxPunkteinspeisung");
			calculatefloodarea_LabelCoordsForHydrograph.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_LabelCoordsForHydrograph");
			calculatefloodarea_LabelZuflussLinie.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_LabelZuflussLinie");
			calculatefloodarea_TabBeregnung.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_TabBeregnung");
			calculatefloodarea_LabelKartenEinheit.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_LabelKartenEinheit");
			calculatefloodarea_LabelHohe.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_LabelHohe");
			calculatefloodarea_LabelModell.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_LabelModell");
			calculatefloodarea_LabelMoreGrid.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_LabelMoreGrid");
			calculatefloodarea_LabelRauhSchwellenwert.Text = FloodAreaExt.ResourceManager.GetString("fng_calculatefloodarea_LabelRauhSchwellenwert");
			calculatefloodarea_GroupBoxOptional.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_GroupBoxOptional");
			calculatefloodarea_BtnLadeEinstellungen.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_BtnLadeEinstellungen");
			calculatefloodarea_BtnShowErstellinfo.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_BtnShowErstellinfo");
			calculatefloodarea_LabelModifikation.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_LabelModifikation");
			calculatefloodarea_LabelFlRauigkeit.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_LabelFlRauigkeit");
			calculatefloodarea_LabelFLrauh2.Text = FloodAreaExt.ResourceManager.GetString("fng_calculatefloodarea_LabelFLrauh2");
			calculatefloodarea_BtnAbbruch.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_BtnAbbruch");
			calculatefloodarea_BtnWeiter.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_BtnWeiter");
			calculatefloodarea_LabelBeregnungArea.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_LabelBeregnungArea");
			calculatefloodarea_LabelBeregnungGangLinie.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_LabelBeregnungGangLinie");
			fng_chBoxZeitlichVarBereg.Text = FloodAreaExt.ResourceManager.GetString("fng_chBoxZeitVarBereg");
			fng_LabelWechselzitpunkte.Text = FloodAreaExt.ResourceManager.GetString("fng_LabelWechselzeitpunkte");
			fng_chBoxRaumlichBereg.Text = FloodAreaExt.ResourceManager.GetString("fng_chBoxRaumlichBereg");
			fng_LabelIndexTeilgebiete.Text = FloodAreaExt.ResourceManager.GetString("fng_LabelIndexTeilgebiete");
			fng_GroupGangEinheit.Text = FloodAreaExt.ResourceManager.GetString("fng_GroupGangEinheit");
			fng_chBoxInfiltration.Text = FloodAreaExt.ResourceManager.GetString("fng_chBoxInfiltration");
			fng_gBoxInfiltration.Text = FloodAreaExt.ResourceManager.GetString("fng_gBoxInfiltration");
			fng_LabelInfiltRaster.Text = FloodAreaExt.ResourceManager.GetString("fng_LabelInfiltRaster");
			fng_LabelInfiltGangllinien.Text = FloodAreaExt.ResourceManager.GetString("fng_LabelInfiltGangllinien");
			fng_LabelInfiltrationsteilgebiete.Text = FloodAreaExt.ResourceManager.GetString("fng_LabelInfiltrationsteilgebiete");
			fng_chBoxKanalnetz.Text = FloodAreaExt.ResourceManager.GetString("fng_chBoxKanalnetz");
			fng_chBoxBereg.Text = FloodAreaExt.ResourceManager.GetString("fng_chBoxBereg");
			calculatefloodarea_OpenFileModifikation.Title = FloodAreaExt.ResourceManager.GetString("stuff_ChooseFile");
			// The continuation-grid radio buttons reuse the resource strings of the water-level
			// radio buttons.
			calculatefloodarea_radioBtnContinueGridRelElevation.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_RadioButtonGelHohe");
			calculatefloodarea_radioBtnContinueGridAbsElevation.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_RadioButtonAbsHohe");
			calculatefloodarea_lblContinueGridElevation.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_lblContinueGridElevation");
			calculatefloodarea_lblWhereToGetHydrograph.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_LabelWhereToGetHydrograph");
			//Set the initial Directory of the FileDialog
			calculatefloodarea_OpenZuflussgangLinieDialog.InitialDirectory = RegistryUtils.ReadUserRegistry("Software\\pridatec GmbH\\FloodArea", "FloodData") + @"examples";
			calculatefloodarea_OpenXYFromFileDialog.InitialDirectory = RegistryUtils.ReadUserRegistry("Software\\pridatec GmbH\\FloodArea", "FloodData") + @"examples";
			calculatefloodarea_openBeregnungGangLinieDialog.InitialDirectory = RegistryUtils.ReadUserRegistry("Software\\pridatec GmbH\\FloodArea", "FloodData") + @"examples";
			calculatefloodarea_OpenFileModifikation.InitialDirectory = RegistryUtils.ReadUserRegistry("Software\\pridatec GmbH\\FloodArea", "FloodData") + @"examples";
			calculatefloodarea_createNewXYFileDialog.InitialDirectory = RegistryUtils.ReadUserRegistry("Software\\pridatec GmbH\\FloodArea", "FloodData") + @"examples";

			// The coordinate system and unit labels start at their "none" texts until an elevation
			// model is accepted.
			calculatefloodarea_LabelDTMProjection.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_LabelCoordinateSystem");
			calculatefloodarea_LabelDTMUnits.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_LabelDTMunits_None");
			calculatefloodarea_LabelDTMProjectionValue.Text = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_LabelCoordsys_None");
		}

		/// <summary>
		/// User can Select the File for Modifikation per hand if the file is not in the Layer
		/// </summary>
		/// <param name="sender">Button calculatefloodarea_BtnGetModifikation</param>
		/// <param name="e">Button Event</param>
		private void calculatefloodarea_BtnGetModifikation_Click(object sender, EventArgs e)
		{
			// The dialog starts from the elevation model path stored in Parameter. Cancel empties
			// the text box, and its TextChanged handler then stores the empty string.
			calculatefloodarea_OpenFileModifikation.Title = FloodAreaExt.ResourceManager.GetString("stuff_ChooseFile");
			calculatefloodarea_OpenFileModifikation.InitialDirectory = m_ext.Parameter.CalculateFlood_rcBoxModellGrid;
			if (calculatefloodarea_OpenFileModifikation.ShowDialog() != DialogResult.Cancel)
			{
				calculatefloodarea_TextBoxModifikation.Text = calculatefloodarea_OpenFileModifikation.FileName;
				m_ext.Parameter.CalculateFlood_tBoxModifikation = calculatefloodarea_TextBoxModifikation.Text;
				// Overwrite common key
			}
			else
				calculatefloodarea_TextBoxModifikation.Text = "";
		}

		/// <summary>
		/// Central handler for the elevation model. It validates the chosen raster's projection and
		/// unit and records them as the reference for every later raster. It then enables and
		/// reloads the dependent boxes and stores the model path and map unit in Parameter.
		/// </summary>
		private void calculatefloodarea_ComboBoxModell_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Activate all other comboBoxes when first entry is selected
			if (calculatefloodarea_ComboBoxModell.SelectedIndex == 0 || combo_noise)
			{
				GridBoxControl(false);
				return;
			}

			// Get Selected Raster
			m_layer = calculatefloodarea_ComboBoxModell.Combo_Click();

			if (m_layer == null)
			{
				GridBoxControl(false);
				return;
			}

			// Two sources are read: the host's projected coordinate system for unit and name, and
			// the file's spatial reference for comparing later rasters.
			IProjectedCoordinateSystem5 coordsys = Utils.CheckRasterReference(m_layer);
			dgmSpatialReference = Utils.GetRasterSpatialReference(m_layer.FilePath);

			// dgmSpatialReference has already been replaced at this point, so after this failure
			// it stays null until a valid model is chosen.
			if (dgmSpatialReference == null)
			{
				Utils.MsgError(FloodAreaExt.ResourceManager.GetString("rasterNoProjection"));
				Utils.Logger.Error(FloodAreaExt.ResourceManager.GetString("rasterNoProjection"));
				m_layer = null;
				// Resetting to 0 re-enters this handler, which disables the dependent boxes. The
				// last list entry is then removed and the unit and projection labels are emptied.
				calculatefloodarea_ComboBoxModell.SelectedIndex = 0;
				calculatefloodarea_ComboBoxModell.Items.RemoveAt(calculatefloodarea_ComboBoxModell.Items.Count - 1);
				calculatefloodarea_LabelDTMUnits.Text = "";
				calculatefloodarea_LabelDTMProjectionValue.Text = "";

				GridBoxControl(false);
				return;
			}

			// Same reset as above, for a raster without a projected coordinate system.
			if (coordsys == null)
			{
				Utils.MsgError(FloodAreaExt.ResourceManager.GetString("rasterNoProjection"));
				Utils.Logger.Error(FloodAreaExt.ResourceManager.GetString("rasterNoProjection"));
				m_layer = null;

				calculatefloodarea_ComboBoxModell.SelectedIndex = 0;
				calculatefloodarea_ComboBoxModell.Items.RemoveAt(calculatefloodarea_ComboBoxModell.Items.Count - 1);
				calculatefloodarea_LabelDTMUnits.Text = "";
				calculatefloodarea_LabelDTMProjectionValue.Text = "";

				GridBoxControl(false);
				return;
			}
			// If reading the unit throws, the label keeps its old text and 1.0 meters per unit is
			// what UnitToString receives.
			double DTMlinearUnits = 1.0;
			string unitToString;
			try
			{
				var units = coordsys.CoordinateUnit;
				DTMlinearUnits = units.MetersPerUnit;

				calculatefloodarea_LabelDTMUnits.Text = units.Name.Replace('_', ' ');
			}
			catch (Exception exc)
			{
				Utils.Logger.Error("calculateFloodarea.calculatefloodarea_ComboBoxModell_SelectedIndexChanged" +
								   " \nCan not read linear unit from dem.", exc);
			}
			unitToString = ModDef.UnitToString(DTMlinearUnits);
			// An empty result means the unit is not one ModDef knows, so the model is rejected
			// with the same reset as a missing projection.
			if (unitToString == "")
			{
				//Falsche Eigenschaften des Geländemodells!! Die angegebenen Einheiten sind nicht bekannt.
				// Reset ComboBox
				m_layer = null;
				calculatefloodarea_ComboBoxModell.SelectedIndex = 0;
				calculatefloodarea_ComboBoxModell.Items.RemoveAt(calculatefloodarea_ComboBoxModell.Items.Count - 1);
				calculatefloodarea_LabelDTMUnits.Text = "";
				calculatefloodarea_LabelDTMProjectionValue.Text = "";
				GridBoxControl(false);
				return;
			}

			// A model whose factory code or meters-per-unit differs from the previous one first
			// resets every dependent box to index 0. Earlier choices made against the old model
			// are cleared before the boxes are re-enabled below.
			if (!CompareDHM(coordsys))
			{
				GridBoxControl(false);
			}

			// Stored only after the comparison, so CompareDHM always sees the previous model.
			dgmCoordinateSystem = coordsys;

			GridBoxControl(true);
			calculatefloodarea_LabelDTMProjectionValue.Text = dgmCoordinateSystem.Name;
			toolTip1.SetToolTip(calculatefloodarea_LabelDTMProjectionValue, dgmCoordinateSystem.Name);
			m_application.RefreshWindow();

			#region Load all the other DropDown ComboBoxes
			// Every dependent box is refilled now that the model and its reference exist.
			calculatefloodarea_ComboBoxBeregnungArea.loadDropDown();
			calculatefloodarea_ComboBoxFLrauh2.loadDropDown();
			calculatefloodarea_ComboBoxRauhSchwellenwert.loadDropDown();
			calculatefloodarea_ComboBoxFlRauigkeit.loadDropDown();
			calculatefloodarea_ComboBoxGewaesser.loadDropDown();
			calculatefloodarea_ComboBoxMoreGrid.loadDropDown();
			fng_ComboBoxIndexTeilgebiete.loadDropDown();
            fng_rComboBoxInfiltration.loadDropDown();
			fng_rComboBoxInfiltrationsteilgebiete.loadDropDown();
            #endregion

            // The model path is stored here and again whenever the form is hidden.
            m_ext.Parameter.CalculateFlood_rcBoxModellGrid = calculatefloodarea_ComboBoxModell.rasterpath();

            //auto set to no drainage network
            calculatefloodarea_ComboBoxGewaesser.SelectedIndex = calculatefloodarea_ComboBoxGewaesser.MIndex;

			// Map unit string derived above from meters per unit.
			m_ext.Parameter.CalculateFlood_cBoxKarteEinheit = unitToString;

			// The drainage-network selection just made runs its own handler, which can set m_layer
			// to null on a failed check. Hence the test before enabling.
			if(m_layer != null)
				enableBtnWeiter();
		}

		/// <summary>
		/// Drainage-network selection. The raster is validated against the model, every other box
		/// is reloaded, and the path is stored.
		/// </summary>
		private void calculatefloodarea_ComboBoxGewaesser_SelectedIndexChanged(object sender, EventArgs e)
		{
			var rcBox = (RasterComboBox)sender;
			if (GridBoxActions(rcBox))
			{
				m_application.RefreshWindow();
				#region Load all the other DropDown ComboBoxes
				calculatefloodarea_ComboBoxBeregnungArea.loadDropDown();
				calculatefloodarea_ComboBoxFLrauh2.loadDropDown();
				calculatefloodarea_ComboBoxRauhSchwellenwert.loadDropDown();
				calculatefloodarea_ComboBoxFlRauigkeit.loadDropDown();
				calculatefloodarea_ComboBoxModell.loadDropDown();
				calculatefloodarea_ComboBoxMoreGrid.loadDropDown();
                fng_rComboBoxInfiltration.loadDropDown();
                fng_ComboBoxIndexTeilgebiete.loadDropDown();
				fng_rComboBoxInfiltrationsteilgebiete.loadDropDown();
				#endregion
				if (m_layer != null)
					enableBtnWeiter();
			}

			// MIndex remembers the last non-zero choice. The model handler and readXMLCalcTab0
			// restore the box to it.
			if (rcBox.SelectedIndex != 0)
				rcBox.MIndex = rcBox.SelectedIndex;

			// Indices 0 and 1 store null, so no drainage grid is passed on.
			m_ext.Parameter.CalculateFlood_rcBoxGewaesserT1 = (rcBox.SelectedIndex > 1) ? rcBox.rasterpath() : null;
		}

		/// <summary>
		/// Roughness-threshold selection. Same pattern: validate through GridBoxActions, reload
		/// every other box, then store the path, or null for index 0 or 1.
		/// </summary>
		private void rauhSchwellenwert_IndexChanged(object sender, EventArgs e)
		{
			var rcBox = (RasterComboBox)sender;
			if (GridBoxActions(rcBox))
			{
				m_application.RefreshWindow();
				#region Load all the other DropDown ComboBoxes
				calculatefloodarea_ComboBoxBeregnungArea.loadDropDown();
				calculatefloodarea_ComboBoxFLrauh2.loadDropDown();
				calculatefloodarea_ComboBoxFlRauigkeit.loadDropDown();
				calculatefloodarea_ComboBoxGewaesser.loadDropDown();
				calculatefloodarea_ComboBoxModell.loadDropDown();
				calculatefloodarea_ComboBoxMoreGrid.loadDropDown();
                fng_rComboBoxInfiltration.loadDropDown();
                fng_ComboBoxIndexTeilgebiete.loadDropDown();
				fng_rComboBoxInfiltrationsteilgebiete.loadDropDown();
				#endregion
			}
			m_ext.Parameter.CalculateFlood_cBoxRauhSchwellenwert = (rcBox.SelectedIndex > 1) ? rcBox.rasterpath() : null;
		}

		/// <summary>
		/// Second flow-roughness selection. It follows the threshold handler, with its own box left
		/// out of the reload.
		/// </summary>
		private void FLrauh2IndexChanged(object sender, EventArgs e)
		{
			var rcBox = (RasterComboBox)sender;
			if (GridBoxActions(rcBox))
			{
				m_application.RefreshWindow();
				#region Load all the other DropDown ComboBoxes
				calculatefloodarea_ComboBoxBeregnungArea.loadDropDown();
				calculatefloodarea_ComboBoxRauhSchwellenwert.loadDropDown();
				calculatefloodarea_ComboBoxFlRauigkeit.loadDropDown();
				calculatefloodarea_ComboBoxGewaesser.loadDropDown();
				calculatefloodarea_ComboBoxModell.loadDropDown();
				calculatefloodarea_ComboBoxMoreGrid.loadDropDown();
                fng_rComboBoxInfiltration.loadDropDown();
                fng_ComboBoxIndexTeilgebiete.loadDropDown();
				fng_rComboBoxInfiltrationsteilgebiete.loadDropDown();
				#endregion
			}
			m_ext.Parameter.CalculateFlood_cBoxFlRauigkeit2 = (rcBox.SelectedIndex > 1) ? rcBox.rasterpath() : null;
		}

		/// <summary>
		/// Flow-roughness selection. It follows the threshold handler, with its own box left out of
		/// the reload.
		/// </summary>
		private void fliessRau_IndexChanged(object sender, EventArgs e)
		{
			var rcBox = (RasterComboBox)sender;
			if (GridBoxActions(rcBox))
			{
				m_application.RefreshWindow();
				#region Load all the other DropDown ComboBoxes
				calculatefloodarea_ComboBoxBeregnungArea.loadDropDown();
				calculatefloodarea_ComboBoxFLrauh2.loadDropDown();
				calculatefloodarea_ComboBoxRauhSchwellenwert.loadDropDown();
				calculatefloodarea_ComboBoxGewaesser.loadDropDown();
				calculatefloodarea_ComboBoxModell.loadDropDown();
				calculatefloodarea_ComboBoxMoreGrid.loadDropDown();
                fng_rComboBoxInfiltration.loadDropDown();
                fng_ComboBoxIndexTeilgebiete.loadDropDown();
				fng_rComboBoxInfiltrationsteilgebiete.loadDropDown();
				#endregion
			}
			m_ext.Parameter.CalculateFlood_cBoxFlRauigkeit = (rcBox.SelectedIndex > 1) ? rcBox.rasterpath() : null;
		}

		/// <summary>
		/// Continuation-grid selection. It also enables the creation-info and elevation-type
		/// controls and reads the grid's simulation start time.
		/// </summary>
		private void gridToCalc_IndexChanged(object sender, EventArgs e)
		{
			var rcBox = (RasterComboBox)sender;
			#region check the layer choice
			// Index 0 or a change raised during GridBoxActions clears the stored grid, so no
			// continuation is passed on.
			if (rcBox.SelectedIndex == 0 || combo_noise)
			{
				m_ext.Parameter.CalculateFlood_rcBoxMoreGrid = null;
				return;
			}

			// Combo_Click is called here and once more inside GridBoxActions.
			m_layer = rcBox.Combo_Click();

			if (m_layer == null)
			{
				m_ext.Parameter.CalculateFlood_rcBoxMoreGrid = null;
				return;
			}
			#endregion
			if (GridBoxActions(rcBox))
			{
				m_application.RefreshWindow();
				#region Load all the other DropDown ComboBoxes
				calculatefloodarea_ComboBoxBeregnungArea.loadDropDown();
				calculatefloodarea_ComboBoxFLrauh2.loadDropDown();
				calculatefloodarea_ComboBoxRauhSchwellenwert.loadDropDown();
				calculatefloodarea_ComboBoxFlRauigkeit.loadDropDown();
				calculatefloodarea_ComboBoxGewaesser.loadDropDown();
				calculatefloodarea_ComboBoxModell.loadDropDown();
                fng_rComboBoxInfiltration.loadDropDown();
                fng_ComboBoxIndexTeilgebiete.loadDropDown();
				fng_rComboBoxInfiltrationsteilgebiete.loadDropDown();
				#endregion

				// The creation-info button and the elevation-type radio buttons depend on the
				// box's own validRaster, not on ValidRaster with m_layer.
				if (rcBox.validRaster())
				{
					calculatefloodarea_BtnLadeEinstellungen.Enabled = true;
					calculatefloodarea_BtnShowErstellinfo.Enabled = true;
					calculatefloodarea_radioBtnContinueGridRelElevation.Enabled = true;
					calculatefloodarea_radioBtnContinueGridAbsElevation.Enabled = true;
				}
				else
				{
					calculatefloodarea_BtnShowErstellinfo.Enabled = false;
					calculatefloodarea_radioBtnContinueGridRelElevation.Enabled = false;
					calculatefloodarea_radioBtnContinueGridAbsElevation.Enabled = false;
				}
			}

			// Index 0 or 1 stores null.
			m_ext.Parameter.CalculateFlood_rcBoxMoreGrid = (rcBox.SelectedIndex > 1) ? rcBox.rasterpath() : null;

			if (!string.IsNullOrEmpty(rcBox.rasterpath()))
			{
				// A missing or non-numeric SimulationTime in the grid's metadata gives a start
				// time of 0. A stored "3600" gives 3600.
				m_ext.Parameter.FngStartTime = Int32.TryParse(MetaDataConfig.Read("FloodArea/OutputSettings/SimulationTime", rcBox.rasterpath()), out int startTime) ? startTime : 0;
			}
		}

		/// <summary>
		/// Passing false first sets every dependent box, and the height unit box, to index 0. Their
		/// handlers then clear the stored paths, and the unit falls back to "?", which
		/// enableBtnWeiter rejects. Only after that are the boxes disabled.
		/// </summary>
		private void GridBoxControl(bool state)
		{
			if (state == false)
			{
				calculatefloodarea_ComboBoxBeregnungArea.SelectedIndex = 0;
				calculatefloodarea_ComboBoxFLrauh2.SelectedIndex = 0;
				calculatefloodarea_ComboBoxRauhSchwellenwert.SelectedIndex = 0;
				calculatefloodarea_ComboBoxFlRauigkeit.SelectedIndex = 0;
				calculatefloodarea_ComboBoxGewaesser.SelectedIndex = 0;
				calculatefloodarea_ComboBoxHochEinheit.SelectedIndex = 0;
				calculatefloodarea_ComboBoxMoreGrid.SelectedIndex = 0;
				fng_ComboBoxIndexTeilgebiete.SelectedIndex = 0;
				fng_rComboBoxInfiltration.SelectedIndex = 0;
				fng_rComboBoxInfiltrationsteilgebiete.SelectedIndex = 0;
			}
			calculatefloodarea_ComboBoxBeregnungArea.Enabled = state;
			calculatefloodarea_ComboBoxFLrauh2.Enabled = state;
			calculatefloodarea_ComboBoxRauhSchwellenwert.Enabled = state;
			calculatefloodarea_ComboBoxFlRauigkeit.Enabled = state;
			calculatefloodarea_ComboBoxGewaesser.Enabled = state;
			calculatefloodarea_ComboBoxHochEinheit.Enabled = state;
			calculatefloodarea_ComboBoxMoreGrid.Enabled = state;
			fng_ComboBoxIndexTeilgebiete.Enabled = state;
			fng_rComboBoxInfiltration.Enabled = state;
			fng_rComboBoxInfiltrationsteilgebiete.Enabled = state;
		}

		/// <summary>
		/// Validates a raster choice against the elevation model. The layer must exist and have a
		/// projected system and a known linear unit. Its file must have a spatial reference
		/// identical to the model's, and its meters-per-unit must equal the model's. Returns true
		/// only when all of these hold.
		/// </summary>
		private bool GridBoxActions(RasterComboBox box)
		{
			if (box.SelectedIndex == 0 || combo_noise)
				return false;

			// Get Selected Raster
			combo_noise = true;
			m_layer = box.Combo_Click();
			combo_noise = false;

			if (m_layer == null)
				return false;

			// The same two sources as for the model: the host's coordinate system for the unit,
			// and the file's reference for the projection comparison.
			IProjectedCoordinateSystem5 coordsys = Utils.CheckRasterReference(m_layer);
			SpatialReference rasterSRS = Utils.GetRasterSpatialReference(m_layer.FilePath);

			if (coordsys == null)
			{
				Utils.MsgError(FloodAreaExt.ResourceManager.GetString("rasterNoProjection"));
				Utils.Logger.Error(FloodAreaExt.ResourceManager.GetString("rasterNoProjection"));

				// Reset ComboBox
				m_layer = null;
				// The reset to index 0 raises this box's handler again, which stops at the index
				// test. The last list entry is then removed.
				box.SelectedIndex = 0;
				box.Items.RemoveAt(box.Items.Count - 1);

				return false;
			}

			double rasterLinearUnits = 1.0;

			try
			{
				// If reading the unit throws, the error is shown and 1.0 is used. UnitToString and
				// the unit comparison below then test that value.
				rasterLinearUnits = coordsys.CoordinateUnit.MetersPerUnit;
			}
			catch (Exception exc)
			{
				Utils.MsgError(FloodAreaExt.ResourceManager.GetString("rasterNoLinearUnits"));
				Utils.Logger.Error("calculateFloodarea.GridBoxActions", exc);
			}
			string unitToString = ModDef.UnitToString(rasterLinearUnits);

			if (unitToString == "")
			{
				Utils.MsgError(FloodAreaExt.ResourceManager.GetString("rasterNoLinearUnits"));
				Utils.Logger.Error(FloodAreaExt.ResourceManager.GetString("rasterNoLinearUnits"));

				// Reset ComboBox
				m_layer = null;
				box.SelectedIndex = 0;
				box.Items.RemoveAt(box.Items.Count - 1);

				return false;
			}

			if (rasterSRS == null)
			{
				Utils.MsgError(FloodAreaExt.ResourceManager.GetString("rasterNoProjection"));
				Utils.Logger.Error(FloodAreaExt.ResourceManager.GetString("rasterNoProjection"));

				// Reset ComboBox
				m_layer = null;
				box.SelectedIndex = 0;
				box.Items.RemoveAt(box.Items.Count - 1);

				return false;
			}

			// IsSame returns 1 for matching references. Any other value rejects the raster.
			if (dgmSpatialReference.IsSame(rasterSRS) != 1)
			{
				Utils.MsgError(FloodAreaExt.ResourceManager.GetString("rasterProjectionNoMatch"));
				Utils.Logger.Error(FloodAreaExt.ResourceManager.GetString("rasterProjectionNoMatch"));

				// Reset ComboBox
				m_layer = null;
				box.SelectedIndex = 0;
				box.Items.RemoveAt(box.Items.Count - 1);

				return false;
			}

			// The meters-per-unit values must match exactly. A model in meters (1.0) rejects a
			// raster in feet (0.3048).
			if (dgmCoordinateSystem.CoordinateUnit.MetersPerUnit != rasterLinearUnits)
			{
				Utils.MsgError(FloodAreaExt.ResourceManager.GetString("rasterLinearNoMatch"));
				Utils.Logger.Error(FloodAreaExt.ResourceManager.GetString("rasterLinearNoMatch"));
				// Reset ComboBox
				m_layer = null;
				box.SelectedIndex = 0;
			    box.Items.RemoveAt(box.Items.Count - 1);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns true when there is no previous model, or when both the factory code and the
		/// meters-per-unit equal those of the previous model.
		/// </summary>
		private bool CompareDHM(IProjectedCoordinateSystem5 coordsys)
		{
			if (dgmCoordinateSystem != null && dgmCoordinateSystem.FactoryCode != coordsys.FactoryCode)
				return false;

			if (dgmCoordinateSystem != null && dgmCoordinateSystem.CoordinateUnit.MetersPerUnit != coordsys.CoordinateUnit.MetersPerUnit)
				return false;

			return true;
		}

		// get the unit of the currently active map
		private void getMapUnits(ComboBox pullDown)
		{
			try
			{
				if (m_application == null) return;

				int selectIndex = Utils.GetUnitSel(((IMxDocument)m_application.Document).FocusMap.DistanceUnits.ToString(), m_application);

				pullDown.SelectedIndex = (selectIndex > 0) ? selectIndex : 0;
			}
			catch (Exception exception)
			{
				Utils.MsgError(FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
				Utils.Logger.Error(@"calculateFloodarea.getMapUnits -> Exception! Einheit wurde nicht selektiert => m", exception);
			}
		}

		// enables Weiter-Button if all necessary values are selected
		private void tabChanged(object sender, EventArgs e)
		{
			enableBtnWeiter();
		}

		/// <summary>
		/// Stores the text of the chosen unit entry, so index 2 stores "centimeter". An index of -1
		/// is forced to 0, which raises this event again with "?".
		/// </summary>
		private void calculatefloodarea_ComboBoxHochEinheit_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (calculatefloodarea_ComboBoxHochEinheit.SelectedIndex >= 0)
			{
				m_ext.Parameter.CalculateFlood_cBoxHochEinheit = calculatefloodarea_ComboBoxHochEinheit.Items[calculatefloodarea_ComboBoxHochEinheit.SelectedIndex].ToString();
			}
			else
				calculatefloodarea_ComboBoxHochEinheit.SelectedIndex = 0;

			enableBtnWeiter();
		}

		/// <summary>
		/// Prüfung der Formularfelder
		/// </summary>
		/// <returns>Einstellungen gültig?</returns>
		private bool enableBtnWeiter()
		{
			bool allValid = true;

			// Filling maps need a Raster in the first comboBox
			if (!ValidRaster(calculatefloodarea_ComboBoxModell, m_layer))
			{
				allValid = false;
			}
			// Index 0 is the "?" entry, so a real height unit is required.
			if (calculatefloodarea_ComboBoxHochEinheit.SelectedIndex < 1)
			{
				allValid = false;
			}

			// enable and show message for the Wasserstand tab
			if (fng_chBoxWasserstand.Checked)
			{
				// With the water-level option on, the drainage box must hold a raster and must not
				// sit at the same index as the model box.
				if (!ValidRaster(calculatefloodarea_ComboBoxGewaesser, m_layer) ||
					calculatefloodarea_ComboBoxGewaesser.SelectedIndex == calculatefloodarea_ComboBoxModell.SelectedIndex)
				{
					allValid = false;
				}
			}

			// enable and show message for Zulfuss tab
			if (fng_chBoxPunkteinspeisung.Checked)
			{
				// An empty inflow field fails only while its text box is enabled.
				if (calculatefloodarea_TextBoxZuflussLinie.Enabled && calculatefloodarea_TextBoxZuflussLinie.Text == "")
				{
					allValid = false;
				}

				FileInfo zuflussGangLinieFile;
				#region check if file exists
				string zglName = calculatefloodarea_TextBoxZuflussLinie.Text;
				// ".txt" is appended when missing, so "inflow" is checked as "inflow.txt". An
				// empty field becomes ".txt", so FileInfo never gets an empty path.
				if (!zglName.EndsWith(".txt"))
				{
					zglName = zglName + ".txt";
				}

				zuflussGangLinieFile = new FileInfo(zglName);
				if (!zuflussGangLinieFile.Exists && calculatefloodarea_TextBoxZuflussLinie.Enabled)
				{
					allValid = false;
				}

				// The coordinate file is checked only when a name is given, and then its folder
				// and the file itself must exist.
				if (calculatefloodarea_TextBoxXYAusDatei.Text != "")
				{
					zuflussGangLinieFile = new FileInfo(calculatefloodarea_TextBoxXYAusDatei.Text);
					if (!zuflussGangLinieFile.Directory.Exists || !zuflussGangLinieFile.Exists)
					{
						allValid = false;
					}
				}
				#endregion
			}

			// enable and show message for Beregnung tab
			if (fng_chBoxBereg.Checked)
			{
				// With rainfall on, the rain-area box must hold a raster and the hydrograph field
				// must be non-empty. The file's existence is not checked here.
				if (!ValidRaster(calculatefloodarea_ComboBoxBeregnungArea, m_layer))
				{
					allValid = false;
				}

				var gangLinieFile = !String.IsNullOrEmpty(calculatefloodarea_TextBoxBeregnungGangLinie.Text) ? new FileInfo(calculatefloodarea_TextBoxBeregnungGangLinie.Text) : null;
				if (gangLinieFile == null)
				{
					allValid = false;
				}
				if (!ValidRaster(calculatefloodarea_ComboBoxBeregnungArea, m_layer))
				{
					allValid = false;
				}
			}
			
			calculatefloodarea_BtnWeiter.Enabled = allValid;

			return allValid;
		}

		/// <summary>
		/// Auswahlmöglichkeit der Datei, die eine Liste von Ganglinie-Zeit-Paaren enthält. 
		/// </summary>
		/// <param name="sender">Button calculatefloodarea_BtnGetZuflussLinie</param>
		/// <param name="e">Button Event</param>
		private void calculatefloodarea_BtnGetZuflussLinie_Click(object sender, EventArgs e)
		{
			// The path is stored both in the text box and in Parameter, and the tooltip shows the
			// full path. Cancel clears both.
			calculatefloodarea_OpenZuflussgangLinieDialog.Title = FloodAreaExt.ResourceManager.GetString("stuff_ChooseFile");
			calculatefloodarea_OpenZuflussgangLinieDialog.InitialDirectory = m_ext.Parameter.CalculateFlood_rcBoxModellGrid;
			if (calculatefloodarea_OpenZuflussgangLinieDialog.ShowDialog() != DialogResult.Cancel)
			{
				calculatefloodarea_TextBoxZuflussLinie.Text = calculatefloodarea_OpenZuflussgangLinieDialog.FileName;
				m_ext.Parameter.CalculateFlood_tBoxZuflussLinieT2 = calculatefloodarea_TextBoxZuflussLinie.Text;
				toolTip_zuflussGanglinie.SetToolTip(calculatefloodarea_TextBoxZuflussLinie, calculatefloodarea_TextBoxZuflussLinie.Text);
			}
			else
			{
				calculatefloodarea_TextBoxZuflussLinie.Text = "";
				// Overwrite in common key
				m_ext.Parameter.CalculateFlood_tBoxZuflussLinieT2 = "";
			}
			enableBtnWeiter();
		}

		/// <summary>
		/// Auswahl der Koordinatendatei und Einlesen der Koordinaten
		/// </summary>
		/// <param name="sender">Button calculatefloodarea_BtnGetXYAusDatei</param>
		/// <param name="e">Button Event</param>
		private void calculatefloodarea_BtnGetXYAusDatei_Click(object sender, EventArgs e)
		{
			// When a coordinate file is already set, cancelling the dialog keeps it. Without one,
			// cancelling clears the field and the stored path. A chosen file is read into points
			// at once.
			FileInfo sourceXYFile = calculatefloodarea_TextBoxXYAusDatei.Text != "" ? new FileInfo(calculatefloodarea_TextBoxXYAusDatei.Text) : null;
			calculatefloodarea_OpenXYFromFileDialog.InitialDirectory = m_ext.Parameter.CalculateFlood_rcBoxModellGrid;

			if (sourceXYFile != null && sourceXYFile.Exists)
			{
				if (calculatefloodarea_OpenXYFromFileDialog.ShowDialog() != DialogResult.Cancel)
				{
					// Setting the text raises TextChanged, which stores the path only if the file
					// exists.
					calculatefloodarea_TextBoxXYAusDatei.Text = calculatefloodarea_OpenXYFromFileDialog.FileName;
					readCoordsFromFile();
				}
			}
			else
			{
				if (calculatefloodarea_OpenXYFromFileDialog.ShowDialog() != DialogResult.Cancel)
				{
					calculatefloodarea_TextBoxXYAusDatei.Text = calculatefloodarea_OpenXYFromFileDialog.FileName;
					readCoordsFromFile();
				}
				else
				{
					calculatefloodarea_TextBoxXYAusDatei.Text = "";
					// overwrite commonkey
					m_ext.Parameter.CalculateFlood_tBoxXYAusDateiT2 = "";
				}
			}
			enableBtnWeiter();
		}

		/// <summary>
		/// Reads point-inflow locations from the coordinate file into PointListCollection. It
		/// returns 0 on success and -1 when no model is chosen or the read fails. A model is
		/// required because each point is created against the model box.
		/// </summary>
		private int readCoordsFromFile()
		{
			double e = 0;
			double n = 0;
			double mindWasserStand = 0;

			int zielKoord = 0;
			int pumpFlag = 0;

			String restStr = "";

			// Numbers are parsed with en-US rules first, with current-culture integer parsing as
			// the fallback.
			NumberFormatInfo provider = CultureInfo.GetCultureInfo("en-US").NumberFormat;

			#region Retrieve Layer to be Used
			// Get Selected Layer
			if (m_layer == null)
				m_layer = calculatefloodarea_ComboBoxModell.Combo_Click();
			#endregion
			if (ValidRaster(calculatefloodarea_ComboBoxModell, m_layer))
			{
				IMxDocument pMxDocument = (IMxDocument)m_application.Document;
				try
				{
					using var input = new StreamReader(calculatefloodarea_TextBoxXYAusDatei.Text);
					// The previous points are discarded before reading, so a failed read leaves
					// only the points added before the failure.
					m_ext.PointListCollection.Clear();
					// Processing of the Input File
					String zeile;
					// Reading stops at the end of the file or at the first empty line. Because
					// empty lines end the loop, zeile[0] below always exists.
					while ((zeile = input.ReadLine()) != null && zeile != "")
					{
						if (zeile[0].Equals('#')) continue;

						// Slashes, backslashes and tabs become spaces, commas become decimal
						// points, and runs of spaces collapse to one.
						// "7\t350000,5\t5600000,25\t0\t0\t1" becomes "7 350000.5 5600000.25 0 0
						// 1".
						zeile = zeile.Replace("/", " ");
						zeile = zeile.Replace(@"\", " ");
						zeile = zeile.Replace(",", ".");
						zeile = zeile.Replace("\t", " ");

						while (zeile.IndexOf("  ") != -1)
							zeile = zeile.Replace("  ", " ");

						String[] split = zeile.Split(' ');

						try
						{
							// The first field is only parsed, and its value is not kept. A line
							// starting with a space gives an empty first field here.
							Int32.Parse(split[0], provider);
						}
						catch (Exception ex)
						{
							Utils.Logger.Error("Could not parse string", ex);
							try
							{
								Int32.Parse(split[0]);
							}
							catch (Exception err)
							{
								Utils.Logger.Error("calculatefloodarea->readCoordsFromFile()->parse X: " + err.Message, err);
								calculatefloodarea_TextBoxXYAusDatei.Text = "";
							}
						}

						try
						{
							// The second field is the X coordinate. If both parses fail, the field
							// is cleared and X keeps the previous line's value, or 0 on the first
							// line.
							e = Double.Parse(split[1], provider);
						}
						catch (Exception ex)
						{
							Utils.Logger.Error("Could not parse string", ex);
							try
							{
								e = Int32.Parse(split[1]);
							}
							catch (Exception err)
							{
								Utils.Logger.Error("calculatefloodarea->readCoordsFromFile()->parse X: " + err.Message, err);
								calculatefloodarea_TextBoxXYAusDatei.Text = "";
							}
						}

						try
						{
							// The third field is the Y coordinate, with the same fallback and the
							// same carried-over value when parsing fails.
							n = Double.Parse(split[2], provider);
						}
						catch (Exception ex)
						{
							Utils.Logger.Error("Could not parse string!", ex);
							try
							{
								n = Int32.Parse(split[2]);
							}
							catch (Exception err)
							{
								Utils.Logger.Error("calculatefloodarea->readCoordsFromFile()->parse Y: " + err.Message, err);
								calculatefloodarea_TextBoxXYAusDatei.Text = "";
							}
						}

						// Fields four to six are target coordinate, minimum water level and pump
						// flag, each parsed as an integer. A line with fewer than six fields, or a
						// decimal in these fields, throws and ends the whole read through the
						// outer catch.
						if (split[3] != null)
							zielKoord = Int32.Parse(split[3]);

						if (split[4] != null)
							mindWasserStand = Int32.Parse(split[4]);

						if (split[5] != null)
							pumpFlag = Int32.Parse(split[5]);

						// Fields after the pump flag are this line's remaining text.
						restStr = "";
						// The remaining fields are joined without separators, so "a b" becomes
						// "ab".
						for (int k = 6; k < split.Length; k++)
						{
							if (split[k] != null) restStr = restStr + split[k];
						}

						IPoint point = new PointClass();
						point.X = e;
						point.Y = n;

						// Each point is built against the model box and the application.
						// FormClosed later calls unDrawPoint on every stored point.
						clsPoint rpoint = new clsPoint(calculatefloodarea_ComboBoxModell, m_application, point, zielKoord, pumpFlag, mindWasserStand, restStr);
						m_ext.PointListCollection.Add(rpoint);
					}// Ende des While

					input.Close();
					// Refreshes the map view after the points are added.
					pMxDocument.ActiveView.Refresh();
					return 0;
				}
				catch (Exception error)
				{
					Utils.MsgError(FloodAreaExt.ResourceManager.GetString("calculatefloodarea_ErrReadingCoordsFile"));
					Utils.Logger.Error("calculatefloodarea.readCoordsFromFile() -> " + FloodAreaExt.ResourceManager.GetString("calculatefloodarea_ErrReadingCoordsFile") + ":\n " + error.Message, error);
					// Clearing the field raises TextChanged, which disables the forward button.
					calculatefloodarea_TextBoxXYAusDatei.Text = "";
					return -1;
				}
			}
			else
			{
				Utils.MsgWarning(FloodAreaExt.ResourceManager.GetString("drainagenetwork_ChooseModellGrid"));
				calculatefloodarea_ComboBoxModell.Focus();
				return -1;
			}
		}

		/// <summary>
		/// Slot f�r ComboBox
		/// </summary>
		/// <param name="sender">ComboBox calculatefloodarea_ComboBoxBeregnungArea</param>
		/// <param name="e">ComboBox Event</param>
		private void calculatefloodarea_ComboBoxBeregnungArea_SelectedIndexChanged(object sender, EventArgs e)
		{
			var rcBox = (RasterComboBox)sender;
			if (rcBox.SelectedIndex == 0 || combo_noise)
				return;

			m_layer = rcBox.Combo_Click();

			if (m_layer == null)
				return;

			#region LOAD BOXES

			m_application.RefreshWindow();
			calculatefloodarea_ComboBoxFLrauh2.loadDropDown();
			calculatefloodarea_ComboBoxRauhSchwellenwert.loadDropDown();
			calculatefloodarea_ComboBoxFlRauigkeit.loadDropDown();
			calculatefloodarea_ComboBoxGewaesser.loadDropDown();
			calculatefloodarea_ComboBoxModell.loadDropDown();
			calculatefloodarea_ComboBoxMoreGrid.loadDropDown();
            fng_rComboBoxInfiltration.loadDropDown();
			fng_ComboBoxIndexTeilgebiete.loadDropDown();
			fng_rComboBoxInfiltrationsteilgebiete.loadDropDown();
			#endregion
			m_ext.Parameter.CalculateFlood_rcBoxBeregnungAreaT3 = rcBox.rasterpath();

			enableBtnWeiter();
		}

		/// <summary>
		/// Auswahl der Beregnungsganglinie
		/// </summary>
		/// <param name="sender">Button calculatefloodarea_BtnGetBeregnungGangLinie</param>
		/// <param name="e">Button Event</param>
		private void calculatefloodarea_BtnGetBeregnungGangLinie_Click(object sender, EventArgs e)
		{
			// Setting the text below raises TextChanged, which already stores the path, with
			// ".txt" appended, if that file exists. The explicit store runs only after
			// checkZuflussgangLinie accepts the file.
			calculatefloodarea_openBeregnungGangLinieDialog.Title = FloodAreaExt.ResourceManager.GetString("stuff_ChooseFile");
			calculatefloodarea_openBeregnungGangLinieDialog.InitialDirectory = m_ext.Parameter.CalculateFlood_rcBoxModellGrid;
			if (calculatefloodarea_openBeregnungGangLinieDialog.ShowDialog() != DialogResult.Cancel)
			{
				calculatefloodarea_TextBoxBeregnungGangLinie.Text = calculatefloodarea_openBeregnungGangLinieDialog.FileName;

				if (!checkZuflussgangLinie())
				{
					// The message is assembled from parts of other resource strings: one from its
					// fifth character on, another after its first space.
					Utils.MsgError(FloodAreaExt.ResourceManager.GetString("erstellinfo_ZuflussGangLinie") + " "
					+ FloodAreaExt.ResourceManager.GetString("animation_LabelDieDatei").Substring(4) + " " + FloodAreaExt.ResourceManager.GetString("animation_LabelAviNotExist")
						.Substring(FloodAreaExt.ResourceManager.GetString("animation_LabelAviNotExist").IndexOf(" ") + 1));
					// On a rejected file the method returns before enableBtnWeiter, and the field
					// keeps the rejected name.
					return;
				}
				m_ext.Parameter.CalculateFlood_tBoxBeregnungGangLinieT3 = calculatefloodarea_TextBoxBeregnungGangLinie.Text;
			}
			else
			{
				calculatefloodarea_TextBoxBeregnungGangLinie.Text = "";
				// overwrite common keys
				m_ext.Parameter.CalculateFlood_tBoxBeregnungGangLinieT3 = "";
			}
			enableBtnWeiter();
		}

		/// <summary>
		/// Wired to the inflow button's KeyDown. Return runs the file check for the active tab and
		/// clears the inflow field when the check fails.
		/// </summary>
		private void calculatefloodarea_ZuflussgangKeypressed(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				if (!checkZuflussgangLinie())
				{
					Utils.MsgError(FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
					Utils.Logger.Error("calculatefloodarea_ZuflussgangKeypressed() -> Die ausgew�hlte Datei hat einen falschen Format");
					calculatefloodarea_TextBoxZuflussLinie.Text = "";
				}
		}

		/// <summary>
		/// The path checked depends on the selected tab. Indices 1 or 4 use the inflow field and 2
		/// or 5 the rainfall field, and any other tab gives an empty path and false. The file must
		/// exist and end in lower-case ".txt", so "RAIN.TXT" fails.
		/// </summary>
		private bool checkZuflussgangLinie()
		{
			string hydrographPath = "";
			int actTab = calculatefloodarea_TabsBerBerechnen.SelectedIndex;
			if (actTab == 1 || actTab == 4)
			{
				hydrographPath = calculatefloodarea_TextBoxZuflussLinie.Text;
			}
			else if (actTab == 2 || actTab == 5)
			{
				hydrographPath = calculatefloodarea_TextBoxBeregnungGangLinie.Text;
			}

			if (hydrographPath != "")
			{
				if (new FileInfo(hydrographPath).Exists && hydrographPath.EndsWith(".txt"))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Wird aufgerufen, wenn die Formulareigenschaft Visible(Sichtbarkeit) ge�ndert wird.
		/// </summary>
		/// <param name="sender">Form calculatefloodarea_CalculateFloodarea</param>
		/// <param name="e">Form Event => Visiblechanged</param>
		private void calculatefloodarea_CalculateFloodarea_VisibleChanged(object sender, EventArgs e)
		{
			if (!Visible)
			{
				m_ext.Parameter.CalculateFlood_rcBoxModellGrid = calculatefloodarea_ComboBoxModell.rasterpath();
			}
		}

		private void calculatefloodarea_TextBoxZuflussLinie_TextChanged(object sender, EventArgs e)
		{
			// Stored as typed, with no existence check.
			m_ext.Parameter.CalculateFlood_tBoxZuflussLinieT2 = calculatefloodarea_TextBoxZuflussLinie.Text;
		}

		private void calculatefloodarea_TextBoxXYAusDatei_TextChanged(object sender, EventArgs e)
		{
			// Only an existing file is stored. Any other text disables the forward button and
			// leaves the earlier stored path in place.
			String XYTester = calculatefloodarea_TextBoxXYAusDatei.Text;
			if (XYTester != "" && File.Exists(XYTester))
			{
				enableBtnWeiter();
				m_ext.Parameter.CalculateFlood_tBoxXYAusDateiT2 = XYTester;
			}
			else
			{
				calculatefloodarea_BtnWeiter.Enabled = false;
			}
		}

		private void calculatefloodarea_TextBoxBeregnungGangLinie_TextChanged(object sender, EventArgs e)
		{
			String GangLinieTester = calculatefloodarea_TextBoxBeregnungGangLinie.Text;
			// ".txt" is appended unless the name already ends in it in any case, so "rain" is
			// tested and stored as "rain.txt".
			if (!GangLinieTester.ToLower().EndsWith(".txt"))
				GangLinieTester = GangLinieTester + ".txt";

			if (GangLinieTester != "" && File.Exists(GangLinieTester))
			{
				enableBtnWeiter();
				m_ext.Parameter.CalculateFlood_tBoxBeregnungGangLinieT3 = GangLinieTester;
			}
			else
			{
				calculatefloodarea_BtnWeiter.Enabled = false;
			}
		}

		private void calculatefloodarea_TextBoxModifikation_TextChanged(object sender, EventArgs e)
		{
			m_ext.Parameter.CalculateFlood_tBoxModifikation = calculatefloodarea_TextBoxModifikation.Text;
		}

		/// <summary>
		/// Restores the water-level tab from the stored keys: drainage raster, time modification
		/// file and elevation type. Any failure is logged and reported without stopping
		/// readXMLCalc.
		/// </summary>
		private void readXMLCalcTab0(string rasterPath, bool loadOldLayer)
		{
			#region Wasserstand

			try
			{

				#region GewaesserNetz
				string tempText_str = MetaDataConfig.Read("FloodArea/WaterLevelOption/WaterLevel_ras", rasterPath);
				// ".tif" is appended unless present in any case, so "river" becomes "river.tif".
				if (tempText_str != "" && !tempText_str.ToLower().EndsWith(".tif"))
					tempText_str = tempText_str + ".tif";

				if (tempText_str != "")
				{
					if (loadOldLayer)
					{
						if (Utils.LoadLayerToToc(m_application, tempText_str))
						{
							calculatefloodarea_ComboBoxGewaesser.loadDropDown();
							calculatefloodarea_ComboBoxGewaesser.searchAndActivate(tempText_str);
						}
						// Runs even when loading the layer failed. The box is then set to its
						// remembered MIndex and that path is stored.
						calculatefloodarea_ComboBoxGewaesser.Combo_Click();
						calculatefloodarea_ComboBoxGewaesser.SelectedIndex = calculatefloodarea_ComboBoxGewaesser.MIndex;
						m_ext.Parameter.CalculateFlood_rcBoxGewaesserT1 = calculatefloodarea_ComboBoxGewaesser.rasterpath();
					}
				}
				else
				{
					Utils.Logger.Warn("calculatefloodarea.readXMLCalcTab0() -> Drainage network is empty!!");
				}
				#endregion

				tempText_str = MetaDataConfig.Read("FloodArea/WaterLevelOption/WaterLevelModification_txt", rasterPath);
				// An empty stored value becomes ".txt", so the field is filled only when a file of
				// that name exists. A name is also tried with a second ".txt" appended.
				if (!tempText_str.EndsWith(".txt"))
					tempText_str = tempText_str + ".txt";

				if (loadOldLayer && tempText_str != "")
				{
					if (File.Exists(tempText_str) || File.Exists(tempText_str + ".txt"))
					{
						calculatefloodarea_TextBoxModifikation.Text = tempText_str;
					}
				}

				tempText_str = MetaDataConfig.Read("FloodArea/WaterLevelOption/RelativeWaterLevelElevation", rasterPath);
				// Any non-empty value other than "0" selects flood depths: "1" checks the depth
				// option and "0" the water-surface option.
				if (tempText_str != "" && tempText_str != "0")
				{
					calculatefloodarea_RadioButtonGelHohe.Checked = true;
				}
				else
				{
					calculatefloodarea_RadioButtonGelHohe.Checked = false;
				}
				// Both radio handlers write the same Parameter flag, so the final value equals the
				// depth option's state.
				calculatefloodarea_RadioButtonAbsHohe.Checked = !calculatefloodarea_RadioButtonGelHohe.Checked;
			}
			catch (Exception error)
			{
				Utils.Logger.Error("Unable to read metadata", error);

				Utils.MsgError(FloodAreaExt.ResourceManager.GetString("stuff_canNotReadMeta") + " " + FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
			}
			#endregion
		}

		/// <summary>
		/// Restores the rainfall tab: hydrograph file, time-switch file, rainfall unit, rain-area
		/// raster and subarea index. Failures are logged and reported without stopping readXMLCalc.
		/// </summary>
		private void readXMLCalcTab2(string rasterPath, bool loadOldLayer)
		{

			try
			{

				string tempText = MetaDataConfig.Read("FloodArea/RainstormOption/RainfallHydrograph_txt", rasterPath);
				if (!tempText.EndsWith(".txt"))
					tempText = tempText + ".txt";
				if (loadOldLayer && tempText != "")
				{
					if (File.Exists(tempText) || File.Exists(tempText + ".txt"))
					{
						calculatefloodarea_TextBoxBeregnungGangLinie.Text = tempText;
					}
				}

				if (loadOldLayer)
					fng_chBoxZeitlichVarBereg.Checked = (MetaDataConfig.Read("FloodArea/RainstormOption/TimeVariableRain") == "true");

				tempText = MetaDataConfig.Read("FloodArea/RainstormOption/DischargeIndexTimeSwitch_txt", rasterPath);
				if (tempText != "" && !tempText.EndsWith(".txt"))
					tempText = tempText + ".txt";

				// The time-variable option ends up on only when settings are being loaded and the
				// switch file exists.
				if (loadOldLayer && (File.Exists(tempText) || File.Exists(tempText + ".txt")))
				{
					fng_chBoxZeitlichVarBereg.Checked = true;
					fng_TextBoxWechselzeitpunkte.Text = tempText;
				}
				else
				{
					fng_chBoxZeitlichVarBereg.Checked = false;
					fng_TextBoxWechselzeitpunkte.Text = "";
				}

				tempText = MetaDataConfig.Read("FloodArea/RainstormOption/RainfallModeQM_S", rasterPath);
				// Only "1" selects qm/s.
				fng_rBtnQMS.Checked = (tempText == "1");

				tempText = MetaDataConfig.Read("FloodArea/RainstormOption/DischargeIndex_ras", rasterPath);
				if (tempText != "" && !tempText.ToLower().EndsWith(".tif"))
					tempText = tempText + ".tif";

				if (tempText != "" && tempText != "n.a.")
				{
					if (loadOldLayer)
					{
	                    // When the layer could not be added, the box keeps its selection, but its
	                    // current path is still stored.
	                    if (Utils.LoadLayerToToc(m_application, tempText))
	                    {
	                        calculatefloodarea_ComboBoxBeregnungArea.loadDropDown();
	                        calculatefloodarea_ComboBoxBeregnungArea.searchAndActivate(tempText);
	                    }
						m_ext.Parameter.CalculateFlood_rcBoxBeregnungAreaT3 = calculatefloodarea_ComboBoxBeregnungArea.rasterpath();
					}
				}
				else
				{
					Utils.Logger.Warn("calculatefloodarea.readXMLCalcTab2() -> Rainarea network is empty!! ");
				}

				if (loadOldLayer)
					fng_chBoxRaumlichBereg.Checked = (MetaDataConfig.Read("FloodArea/RainstormOption/MultipleRainHydrograph") == "true");

				tempText = MetaDataConfig.Read("FloodArea/RainstormOption/RainfallSubareaIndex_ras", rasterPath);
				if (tempText != "")
					fng_chBoxRaumlichBereg.Checked = true;
				else
					fng_chBoxRaumlichBereg.Checked = false;

				if (tempText != "" && !tempText.ToLower().EndsWith(".tif"))
					tempText = tempText + ".tif";

				if (tempText != "" && tempText != "n.a.")
				{
					if (loadOldLayer)
					{
						if (Utils.LoadLayerToToc(m_application, tempText))
						{
							fng_ComboBoxIndexTeilgebiete.loadDropDown();
							fng_ComboBoxIndexTeilgebiete.searchAndActivate(tempText);
						}
						m_ext.Parameter.FngComboBoxIndexTeilgebiete = fng_ComboBoxIndexTeilgebiete.rasterpath();
					}
				}
				else
				{
					Utils.Logger.Warn("calculatefloodarea.readXMLCalcTab2() -> rainfallsubareaindex is empty!! ");
				}
			}
			catch (Exception exc)
			{
				Utils.MsgError(FloodAreaExt.ResourceManager.GetString("stuff_canNotReadMeta") + " " + FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
				Utils.Logger.Error("Error in calculatefloodarea.cs->readXMLCalcTab2: " + exc.Message, exc);
			}
		}

		/// <summary>
		/// Restores the inflow tab's hydrograph and coordinate file names when those files exist.
		/// The points themselves are not read here, so they load only through the coordinate
		/// button.
		/// </summary>
		private void readXMLCalcTab1(string rasterPath, bool loadOldlayer)
		{
			try
			{
				string tempText = MetaDataConfig.Read("FloodArea/HydrographOption/PointsInputHydrograph_txt", rasterPath);

				// ".txt" is appended only to non-empty values. An empty value then fails both
				// existence tests.
				if (tempText != "" && !tempText.EndsWith(".txt"))
					tempText = tempText + ".txt";

				if (loadOldlayer)
				{
					if (File.Exists(tempText) || File.Exists(tempText + ".txt"))
						calculatefloodarea_TextBoxZuflussLinie.Text = tempText;// get value of the KEY
				}

				tempText = MetaDataConfig.Read("FloodArea/HydrographOption/PointsInputCoordinates_txt", rasterPath);

				if (tempText != "" && !tempText.EndsWith(".txt"))
					tempText = tempText + ".txt";

				if (loadOldlayer)
				{
					// Setting the text raises TextChanged, which stores the path and re-evaluates
					// the forward button.
					if (File.Exists(tempText) || File.Exists(tempText + ".txt"))
						calculatefloodarea_TextBoxXYAusDatei.Text = tempText;
				}
			}
			catch (Exception exc)
			{
				Utils.MsgError(FloodAreaExt.ResourceManager.GetString("stuff_canNotReadMeta") + " " + FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
				Utils.Logger.Error(@"Error in calculatefloodarea->readXMLCalcTab1 ", exc);
			}
		}

		/// <summary>
		/// collect File settings 
		/// </summary>
		private void readXMLCalc(string rasterPath, bool loadOldLayer)
		{
			try
			{
				#region GemeinsameParameter

				string tempText = MetaDataConfig.Read("FloodArea/CommonInfo/ElevationModel", rasterPath);

				if (tempText != "" && !tempText.ToLower().EndsWith(".tif"))
					tempText = tempText + ".tif";
				// The model is reloaded only when the stored path differs from the current
				// selection. m_layer then takes whatever Combo_Click returns, which can be null.
				if (tempText != calculatefloodarea_ComboBoxModell.rasterpath())
				{
					if (loadOldLayer && Utils.LoadLayerToToc(m_application, tempText))
					{
						calculatefloodarea_ComboBoxModell.loadDropDown();
						calculatefloodarea_ComboBoxModell.searchAndActivate(tempText);
					}

					m_layer = calculatefloodarea_ComboBoxModell.Combo_Click();
				}

				int j = 0;
				if (m_layer != null)
				{
					string readFrom = MetaDataConfig.Read("FloodArea/CommonInfo/ElevationModelUnit", rasterPath);
					// Finds the list entry whose text equals the stored unit, e.g. "meter" gives
					// index 1. A stored value that is not among the listed items leaves the
					// selection as it is.
					while (j < calculatefloodarea_ComboBoxHochEinheit.Items.Count && calculatefloodarea_ComboBoxHochEinheit.Items[j].ToString() != readFrom)
					{
						j++;
					}
					if (j < calculatefloodarea_ComboBoxHochEinheit.Items.Count)
						calculatefloodarea_ComboBoxHochEinheit.SelectedIndex = j;
				}

				// For each optional raster, a stored name is selected only when settings are being
				// loaded and the layer could be added. An empty value resets the box to 0, and a
				// non-empty value that was not loaded leaves the box as it is.
				tempText = MetaDataConfig.Read("FloodArea/CommonInfo/FlowRoughnessSwitch", rasterPath);
				if (tempText != "" && !tempText.ToLower().EndsWith(".tif"))
					tempText = tempText + ".tif";

				if (!String.IsNullOrEmpty(tempText) && loadOldLayer && Utils.LoadLayerToToc(m_application, tempText))
				{
					calculatefloodarea_ComboBoxRauhSchwellenwert.loadDropDown();
					calculatefloodarea_ComboBoxRauhSchwellenwert.searchAndActivate(tempText);
				}
				else if (tempText == "")
				{
					calculatefloodarea_ComboBoxRauhSchwellenwert.SelectedIndex = 0;
				}

				tempText = MetaDataConfig.Read("FloodArea/CommonInfo/FlowRoughness2", rasterPath);

				if (tempText != "" && !tempText.ToLower().EndsWith(".tif"))
					tempText = tempText + ".tif";

				if (!String.IsNullOrEmpty(tempText) && loadOldLayer && Utils.LoadLayerToToc(m_application, tempText))
				{
					calculatefloodarea_ComboBoxFLrauh2.loadDropDown();
					calculatefloodarea_ComboBoxFLrauh2.searchAndActivate(tempText);
				}
				else if (tempText == "")
				{
					calculatefloodarea_ComboBoxFLrauh2.SelectedIndex = 0;
				}

				tempText = MetaDataConfig.Read("FloodArea/CommonInfo/FlowRoughness", rasterPath);

				if (tempText != "" && !tempText.ToLower().EndsWith(".tif"))
					tempText = tempText + ".tif";
				if (!String.IsNullOrEmpty(tempText) && loadOldLayer && Utils.LoadLayerToToc(m_application, tempText))
				{
					calculatefloodarea_ComboBoxFlRauigkeit.loadDropDown();
					calculatefloodarea_ComboBoxFlRauigkeit.searchAndActivate(tempText);
				}
				else if (tempText == "")
				{
					calculatefloodarea_ComboBoxFlRauigkeit.SelectedIndex = 0;
				}

				#endregion

				#region Infiltration
				// Read from the common keys. The hydrograph test below can switch it on again for
				// a grid's own settings.
				fng_chBoxInfiltration.Checked = (MetaDataConfig.Read("FloodArea/CommonInfo/Infiltration") == "true");

                tempText = MetaDataConfig.Read("FloodArea/CommonInfo/InfiltrationRas", rasterPath);

				if (tempText != "" && !tempText.ToLower().EndsWith(".tif"))
					tempText = tempText + ".tif";
				if (!string.IsNullOrEmpty(tempText) && loadOldLayer && Utils.LoadLayerToToc(m_application, tempText))
				{
					fng_rComboBoxInfiltration.loadDropDown();
					fng_rComboBoxInfiltration.searchAndActivate(tempText);
				}
				else if (tempText == "")
				{
					fng_rComboBoxInfiltration.SelectedIndex = 0;
                }

                tempText = MetaDataConfig.Read("FloodArea/CommonInfo/InfiltrationSubAreaIndexRas", rasterPath);

                if (tempText != "" && !tempText.ToLower().EndsWith(".tif"))
                    tempText = tempText + ".tif";
                if (!string.IsNullOrEmpty(tempText) && loadOldLayer && Utils.LoadLayerToToc(m_application, tempText))
                {
                    fng_rComboBoxInfiltrationsteilgebiete.loadDropDown();
                    fng_rComboBoxInfiltrationsteilgebiete.searchAndActivate(tempText);
                }
                else if (tempText == "")
                {
                    fng_rComboBoxInfiltrationsteilgebiete.SelectedIndex = 0;
                }

				tempText = MetaDataConfig.Read("FloodArea/CommonInfo/InfiltrationHydrograph", rasterPath);
				if (tempText != "" && !tempText.EndsWith(".txt"))
					tempText = tempText + ".txt";
				// An existing infiltration hydrograph file fills the field. It also turns
				// infiltration on, but only when settings come from a grid's metadata.
				if ((File.Exists(tempText) || File.Exists(tempText + ".txt")) && loadOldLayer)
				{
					fng_TextBoxInfiltraion.Text = tempText;
					if (rasterPath != "")
						fng_chBoxInfiltration.Checked = true;
				}
				#endregion
				// The continuation grid and its elevation type are restored only for the common
				// settings. When reading a grid's own metadata, that grid is already the
				// selection.
				if (rasterPath == "")
				{
					tempText = MetaDataConfig.Read("FloodArea/CommonInfo/ContinueCalculationGrid", rasterPath);

					if (tempText != "" && !tempText.ToLower().EndsWith(".tif"))
						tempText = tempText + ".tif";

					if (!String.IsNullOrEmpty(tempText) && loadOldLayer && Utils.LoadLayerToToc(m_application, tempText))
					{
						calculatefloodarea_ComboBoxMoreGrid.loadDropDown();
						calculatefloodarea_ComboBoxMoreGrid.searchAndActivate(tempText);
					}

					var relElevation = MetaDataConfig.Read("FloodArea/CommonInfo/rBtnContinueGridRelElevation", rasterPath);
					// Only "1" keeps flood depths. Any other value checks the water-surface
					// option, and when it is unchecked its handler checks the depth option
					// instead.
					calculatefloodarea_radioBtnContinueGridAbsElevation.Checked = (relElevation != "1");
				}

				if (loadOldLayer)
				{
					// Option checkboxes follow the metadata only when loading. Their
					// CheckedChanged handlers enable the tab controls before the tab readers below
					// fill them.
					fng_chBoxWasserstand.Checked = MetaDataConfig.ReadBool("FloodArea/WaterLevelOption/WaterLevel", rasterPath);
					fng_chBoxPunkteinspeisung.Checked = MetaDataConfig.ReadBool("FloodArea/HydrographOption/HydrographPointsInput", rasterPath);

					fng_chBoxBereg.Checked = MetaDataConfig.ReadBool("FloodArea/RainstormOption/Rainfall", rasterPath);
				}
				// Each tab is read only for an option that is on, and the forward button is
				// re-evaluated after each.
				if (fng_chBoxWasserstand.Checked)
				{
					readXMLCalcTab0(rasterPath, loadOldLayer);
					enableBtnWeiter();
				}

				if (fng_chBoxPunkteinspeisung.Checked)
				{
					readXMLCalcTab1(rasterPath, loadOldLayer);
					enableBtnWeiter();
				}

				if (fng_chBoxBereg.Checked)
				{
					readXMLCalcTab2(rasterPath, loadOldLayer);
					enableBtnWeiter();
				}
			}
			catch (Exception exc)
			{
				Utils.MsgError(FloodAreaExt.ResourceManager.GetString("stuff_canNotReadMeta") + " " + FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
				Utils.Logger.Error("calculatefloodarea.cs->readXMLCalc(): " + exc.Message, exc);
			}
		}

		/// <summary>
		/// Zeigt die Erstellinformationen des ausgewählten Grids an
		/// </summary>
		/// <param name="sender">Button calculatefloodarea_BtnShowErstellinfo</param>
		/// <param name="e">Button Event</param>
		private void calculatefloodarea_BtnShowErstellinfo_Click(object sender, EventArgs e)
		{
			// Index 0 or 1 means no grid. The info dialog opens non-modally.
			if (calculatefloodarea_ComboBoxMoreGrid.SelectedIndex <= 1) return;
			erstellinfo_ErstellInfo erstellinfoDialog = new erstellinfo_ErstellInfo(m_application, calculatefloodarea_ComboBoxMoreGrid.rasterpath());
			erstellinfoDialog.Show();
		}

		/// <summary>
		/// Loads every setting from the chosen continuation grid's metadata, with layer loading on
		/// regardless of the answer given when the form opened.
		/// </summary>
		private void calculatefloodarea_BtnLadeEinstellungen_Click(object sender, EventArgs e)
		{
			try
			{
				if (!calculatefloodarea_ComboBoxMoreGrid.validRaster()) return;

				// Save selected Dem in Ext Variable
				m_ext.Parameter.CalculateFlood_rcBoxMoreGrid = calculatefloodarea_ComboBoxMoreGrid.rasterpath();

				// The grid counts as having metadata when its SimulationTimeString key is
				// non-empty.
				m_ext.Parameter.CalculateFlood_hasMeta = MetaDataConfig.Read("FloodArea/OutputSettings/SimulationTimeString", m_ext.Parameter.CalculateFlood_rcBoxMoreGrid) != "";

				readXMLCalc(calculatefloodarea_ComboBoxMoreGrid.rasterpath(), true);
				enableBtnWeiter();
				return;
			}
			catch (Exception exeption)
			{
				Utils.Logger.Error("calculatefloodarea_BtnLadeEinstellungen_Click -> " + exeption.Message, exeption);
				Utils.MsgError(FloodAreaExt.ResourceManager.GetString("calculatefloodarea_BtnLadeEinstellungen") + " " + FloodAreaExt.ResourceManager.GetString("stuff_operationFailed"));
			}
		}

		/// <summary>
		/// Sets cursor control to cursorControl(covered class FloodUtilities.cs-draw a point on the map)
		/// </summary>
		/// <param name="tool"></param>
		public void SetTool(ICursorControl tool)
		{
			cursorControl = tool;
		}

		/// <summary>
		/// On close the host's current tool is cleared and every stored point is removed from the
		/// map. The point list itself is kept.
		/// </summary>
		private void calculatefloodarea_CalculateFloodarea_FormClosed(object sender, FormClosedEventArgs e)
		{
			// set no tool on application as active
			m_application.CurrentTool = null;

			if (m_ext.PointListCollection == null) return;

			// remove all painted dots
			foreach (clsPoint point in m_ext.PointListCollection)
				if (point != null) point.unDrawPoint();
		}

		#region Radio-Button Slots
		/// <summary>
		/// The two continuation-grid handlers keep exactly one option checked: when one is
		/// unchecked in code, its handler checks the other. Both write the same flag.
		/// </summary>
		private void calculatefloodarea_radioBtnContinueGridRelElevation_CheckedChanged(object sender, EventArgs e)
		{
			m_ext.Parameter.CalculateFlood_rBtnContinueGridRelElevation = calculatefloodarea_radioBtnContinueGridRelElevation.Checked;
			if (calculatefloodarea_radioBtnContinueGridRelElevation.Checked == false)
				calculatefloodarea_radioBtnContinueGridAbsElevation.Checked = true;
		}

		private void calculatefloodarea_radioBtnContinueGridAbsElevation_CheckedChanged(object sender, EventArgs e)
		{
			m_ext.Parameter.CalculateFlood_rBtnContinueGridRelElevation = !calculatefloodarea_radioBtnContinueGridAbsElevation.Checked;
			if (calculatefloodarea_radioBtnContinueGridAbsElevation.Checked == false)
				calculatefloodarea_radioBtnContinueGridRelElevation.Checked = true;
		}

		/// <summary>
		/// Both water-level radio handlers write the same flag, so the last event to fire decides
		/// it.
		/// </summary>
		private void calculatefloodarea_RadioButtonGelHohe_CheckedChanged(object sender, EventArgs e)
		{
			m_ext.Parameter.CalculateFlood_rBtnGelHoheT1 = calculatefloodarea_RadioButtonGelHohe.Checked;
		}

		private void calculatefloodarea_RadioButtonAbsHohe_CheckedChanged(object sender, EventArgs e)
		{
			m_ext.Parameter.CalculateFlood_rBtnGelHoheT1 = !calculatefloodarea_RadioButtonAbsHohe.Checked;
		}
		#endregion

		/// <summary>
		/// Turning the option on enables its controls, marks the tab title with "*" and disables
		/// the forward button until the next enableBtnWeiter call. Turning it off resets the
		/// drainage box, clears the modification file, removes the "*" and re-evaluates.
		/// </summary>
		private void Fng_chBoxWasserstand_CheckedChanged(object sender, EventArgs e)
		{
			m_ext.Parameter.FngChBoxWasserstand = fng_chBoxWasserstand.Checked;

			if (m_ext.Parameter.FngChBoxWasserstand)
			{
				calculatefloodarea_ComboBoxGewaesser.Enabled = true;
				calculatefloodarea_TextBoxModifikation.Enabled = true;
				calculatefloodarea_BtnGetModifikation.Enabled = true;
				calculatefloodarea_TabWasserstand.Text = calculatefloodarea_TabWasserstand.Text + "*";
				calculatefloodarea_BtnWeiter.Enabled = false;
			}
			else
			{
				calculatefloodarea_ComboBoxGewaesser.Enabled = false;
				calculatefloodarea_ComboBoxGewaesser.SelectedIndex = 0;
				calculatefloodarea_TextBoxModifikation.Enabled = false;
				calculatefloodarea_TextBoxModifikation.Text = "";
				calculatefloodarea_BtnGetModifikation.Enabled = false;
				calculatefloodarea_TabWasserstand.Text = calculatefloodarea_TabWasserstand.Text.Replace("*", "");
				enableBtnWeiter();
			}
		}

		#region keypresses for ComboBoxes
		/// <summary>
		/// These KeyDown handlers pass the key to the box's own ComboBox_KeyDown.
		/// </summary>
		private void calculatefloodarea_ComboBoxModell_KeyDown(object sender, KeyEventArgs e)
		{
			((RasterComboBox)sender).ComboBox_KeyDown(sender, e);
		}

		private void calculatefloodarea_ComboBoxRauhSchwellenwert_KeyDown(object sender, KeyEventArgs e)
		{
			((RasterComboBox)sender).ComboBox_KeyDown(sender, e);
		}

		private void calculatefloodarea_ComboBoxMoreGrid_KeyDown(object sender, KeyEventArgs e)
		{
			((RasterComboBox)sender).ComboBox_KeyDown(sender, e);
		}

		private void calculatefloodarea_ComboBoxFlRauigkeit_KeyDown(object sender, KeyEventArgs e)
		{
			((RasterComboBox)sender).ComboBox_KeyDown(sender, e);
		}

		private void calculatefloodarea_ComboBoxFLrauh2_KeyDown(object sender, KeyEventArgs e)
		{
			((RasterComboBox)sender).ComboBox_KeyDown(sender, e);
		}

		private void calculatefloodarea_ComboBoxGewaesser_KeyDown(object sender, KeyEventArgs e)
		{
			((RasterComboBox)sender).ComboBox_KeyDown(sender, e);
		}
		#endregion


		private void Calculatefloodarea_LabelFLrauh2_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Both unit radio handlers write the qm/s flag, so the flag matches whichever option ends
		/// up checked.
		/// </summary>
		private void Fng_rBtnMMH_CheckedChanged(object sender, EventArgs e)
		{
			m_ext.Parameter.FngRBtnQms = !fng_rBtnMMH.Checked;
		}

		private void Fng_rBtnQMS_CheckedChanged(object sender, EventArgs e)
		{
			m_ext.Parameter.FngRBtnQms = fng_rBtnQMS.Checked;
		}

		/// <summary>
		/// Turning rainfall off also unchecks the time-variable and spatial options. Their handlers
		/// clear the switch file and the subarea box before the forward button is re-evaluated.
		/// </summary>
		private void Fng_chBoxBereg_CheckedChanged(object sender, EventArgs e)
		{
			m_ext.Parameter.FngChBoxBereg = fng_chBoxBereg.Checked;
			if (m_ext.Parameter.FngChBoxBereg)
			{
				calculatefloodarea_ComboBoxBeregnungArea.Enabled = true;
				calculatefloodarea_TextBoxBeregnungGangLinie.Enabled = true;
				calculatefloodarea_BtnGetBeregnungGangLinie.Enabled = true;
				calculatefloodarea_TabBeregnung.Text = calculatefloodarea_TabBeregnung.Text + "*";
				calculatefloodarea_BtnWeiter.Enabled = false;
			}
			else
			{
				calculatefloodarea_ComboBoxBeregnungArea.Enabled = false;
				calculatefloodarea_ComboBoxBeregnungArea.SelectedIndex = 0;
				calculatefloodarea_TextBoxBeregnungGangLinie.Enabled = false;
				calculatefloodarea_TextBoxBeregnungGangLinie.Text = "";
				calculatefloodarea_BtnGetBeregnungGangLinie.Enabled = false;
				fng_chBoxZeitlichVarBereg.Checked = false;
				fng_chBoxRaumlichBereg.Checked = false;
				calculatefloodarea_TabBeregnung.Text = calculatefloodarea_TabBeregnung.Text.Replace("*", "");
				enableBtnWeiter();
			}
		}

		/// <summary>
		/// While on, the switch-time field is enabled and the forward button waits for the next
		/// check. Turning it off clears the field.
		/// </summary>
		private void Fng_chBoxZeitlichVarBereg_CheckedChanged(object sender, EventArgs e)
		{
			m_ext.Parameter.FngChBoxZeitVarBereg = fng_chBoxZeitlichVarBereg.Checked;
			if (m_ext.Parameter.FngChBoxZeitVarBereg)
			{
				calculatefloodarea_BtnWeiter.Enabled = false;
				fng_TextBoxWechselzeitpunkte.Enabled = true;
			}
			else
			{
				fng_TextBoxWechselzeitpunkte.Enabled = false;
				fng_TextBoxWechselzeitpunkte.Text = "";
				enableBtnWeiter();
			}
		}

		private void Fng_TextBoxWechselzeitpunkte_TextChanged(object sender, EventArgs e)
		{
			String wechselzeitpunkte = fng_TextBoxWechselzeitpunkte.Text;
			// The same ".txt" rule as the rainfall hydrograph applies: "switch" is tested and
			// stored as "switch.txt".
			if (!wechselzeitpunkte.ToLower().EndsWith(".txt"))
				wechselzeitpunkte = wechselzeitpunkte + ".txt";

			if (wechselzeitpunkte != "" && File.Exists(wechselzeitpunkte))
			{
				enableBtnWeiter();
				m_ext.Parameter.FngTextBoxWechselzeitpunkte = wechselzeitpunkte;
			}
			else
			{
				calculatefloodarea_BtnWeiter.Enabled = false;
			}
		}

		private void Fng_BtnGetWechselzeitpunkte_Click(object sender, EventArgs e)
		{
			// Reuses the rainfall hydrograph dialog. The TextChanged store is then replaced by the
			// file name as chosen, and cancel stores an empty string.
			calculatefloodarea_openBeregnungGangLinieDialog.Title = FloodAreaExt.ResourceManager.GetString("stuff_ChooseFile");
			calculatefloodarea_openBeregnungGangLinieDialog.InitialDirectory = m_ext.Parameter.CalculateFlood_rcBoxModellGrid;
			if (calculatefloodarea_openBeregnungGangLinieDialog.ShowDialog() != DialogResult.Cancel)
			{
				fng_TextBoxWechselzeitpunkte.Text = calculatefloodarea_openBeregnungGangLinieDialog.FileName;
				m_ext.Parameter.FngTextBoxWechselzeitpunkte = fng_TextBoxWechselzeitpunkte.Text;
			}
			else
			{
				fng_TextBoxWechselzeitpunkte.Text = "";
				m_ext.Parameter.FngTextBoxWechselzeitpunkte = "";
			}
			enableBtnWeiter();
		}

		/// <summary>
		/// Turning spatial rainfall off resets the subarea box to 0 before re-evaluating the
		/// forward button.
		/// </summary>
		private void Fng_chBoxRaumlichBereg_CheckedChanged(object sender, EventArgs e)
		{
			m_ext.Parameter.FngChBoxRaumlichBereg = fng_chBoxRaumlichBereg.Checked;
			if (m_ext.Parameter.FngChBoxRaumlichBereg)
			{
				fng_ComboBoxIndexTeilgebiete.Enabled = true;
				calculatefloodarea_BtnWeiter.Enabled = false;
			}
			else
			{
				fng_ComboBoxIndexTeilgebiete.Enabled = false;
				fng_ComboBoxIndexTeilgebiete.SelectedIndex = 0;
				enableBtnWeiter();
			}
		}

		/// <summary>
		/// Subarea selection. Like the rain-area box, it uses Combo_Click without the
		/// GridBoxActions checks, reloads the other boxes and stores the path.
		/// </summary>
		private void Fng_ComboBoxIndexTeilgebiete_SelectedIndexChanged(object sender, EventArgs e)
		{
			var rcBox = (RasterComboBox)sender;
			if (rcBox.SelectedIndex == 0 || combo_noise)
				return;

			m_layer = rcBox.Combo_Click();

			if (m_layer == null)
				return;

			#region LOAD BOXES
			m_application.RefreshWindow();

			calculatefloodarea_ComboBoxFLrauh2.loadDropDown();
			calculatefloodarea_ComboBoxRauhSchwellenwert.loadDropDown();
			calculatefloodarea_ComboBoxFlRauigkeit.loadDropDown();
			calculatefloodarea_ComboBoxGewaesser.loadDropDown();
			calculatefloodarea_ComboBoxModell.loadDropDown();
			calculatefloodarea_ComboBoxMoreGrid.loadDropDown();
            fng_rComboBoxInfiltration.loadDropDown();
			fng_rComboBoxInfiltrationsteilgebiete.loadDropDown();
			#endregion
			m_ext.Parameter.FngComboBoxIndexTeilgebiete = rcBox.rasterpath();

			enableBtnWeiter();
		}

		private void Calculatefloodarea_LabelCoordsForHydrograph_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Turning point inflow on enables its fields and marks the tab with "*". Turning it off
		/// clears both file fields, whose TextChanged handlers update Parameter, and removes the
		/// "*".
		/// </summary>
		private void Fng_chBoxPunkteinspeisung_CheckedChanged(object sender, EventArgs e)
		{
			m_ext.Parameter.FngChBoxPunkteinspeisung = fng_chBoxPunkteinspeisung.Checked;
			if (m_ext.Parameter.FngChBoxPunkteinspeisung)
			{
				calculatefloodarea_TextBoxZuflussLinie.Enabled = true;
				calculatefloodarea_TextBoxXYAusDatei.Enabled = true;
				calculatefloodarea_BtnGetXYAusDatei.Enabled = true;
				calculatefloodarea_BtnGetZuflussLinie.Enabled = true;
				calculatefloodarea_TabZufluss.Text = calculatefloodarea_TabZufluss.Text + "*";
				calculatefloodarea_BtnWeiter.Enabled = false;
			}
			else
			{
				calculatefloodarea_TextBoxZuflussLinie.Enabled = false;
				calculatefloodarea_TextBoxZuflussLinie.Text = "";
				calculatefloodarea_TextBoxXYAusDatei.Enabled = false;
				calculatefloodarea_TextBoxXYAusDatei.Text = "";
				calculatefloodarea_BtnGetXYAusDatei.Enabled = false;
				calculatefloodarea_BtnGetZuflussLinie.Enabled = false;
				calculatefloodarea_TabZufluss.Text = calculatefloodarea_TabZufluss.Text.Replace("*", "");
				enableBtnWeiter();
			}
		}

		/// <summary>
		/// Only enables or disables the infiltration controls. Their values and stored paths stay
		/// as they are.
		/// </summary>
		private void Fng_chBoxInfiltration_CheckedChanged(object sender, EventArgs e)
		{
			m_ext.Parameter.FngChBoxInfiltraion = fng_chBoxInfiltration.Checked;
			if (fng_chBoxInfiltration.Checked)
			{
				fng_rComboBoxInfiltration.Enabled = true;
				fng_TextBoxInfiltraion.Enabled = true;
				fng_BtnGetInfiltGanglinien.Enabled = true;
				fng_rComboBoxInfiltrationsteilgebiete.Enabled = true;
			}
			else
			{
				fng_rComboBoxInfiltration.Enabled = false;
				fng_TextBoxInfiltraion.Enabled = false;
				fng_BtnGetInfiltGanglinien.Enabled = false;
				fng_rComboBoxInfiltrationsteilgebiete.Enabled = false;
			}
		}

		/// <summary>
		/// Infiltration raster selection. It is validated through GridBoxActions, and index 0 or 1
		/// stores null.
		/// </summary>
		private void Fng_rComboBoxInfiltration_SelectedIndexChanged(object sender, EventArgs e)
		{
			var rcBox = (RasterComboBox)sender;
			if (GridBoxActions(rcBox))
			{
				m_application.RefreshWindow();
				#region Load all the other DropDown ComboBoxes
				calculatefloodarea_ComboBoxBeregnungArea.loadDropDown();
				calculatefloodarea_ComboBoxRauhSchwellenwert.loadDropDown();
				calculatefloodarea_ComboBoxFlRauigkeit.loadDropDown();
				calculatefloodarea_ComboBoxFLrauh2.loadDropDown();
				calculatefloodarea_ComboBoxGewaesser.loadDropDown();
				calculatefloodarea_ComboBoxModell.loadDropDown();
				calculatefloodarea_ComboBoxMoreGrid.loadDropDown();
				fng_ComboBoxIndexTeilgebiete.loadDropDown();
				#endregion
			}
			m_ext.Parameter.FngRComboBoxInfiltration = (rcBox.SelectedIndex > 1) ? rcBox.rasterpath() : null;
		}
        
		/// <summary>
		/// Infiltration subarea selection, with the same validation and null rule as the
		/// infiltration raster.
		/// </summary>
		private void fng_rComboBoxInfiltrationsteilgebiete_SelectedIndexChanged(object sender, EventArgs e)
		{
			var rcBox = (RasterComboBox)sender;
			if (GridBoxActions(rcBox))
			{
				m_application.RefreshWindow();
				#region Load all the other DropDown ComboBoxes
				calculatefloodarea_ComboBoxBeregnungArea.loadDropDown();
				calculatefloodarea_ComboBoxRauhSchwellenwert.loadDropDown();
				calculatefloodarea_ComboBoxFlRauigkeit.loadDropDown();
				calculatefloodarea_ComboBoxFLrauh2.loadDropDown();
				calculatefloodarea_ComboBoxGewaesser.loadDropDown();
				calculatefloodarea_ComboBoxModell.loadDropDown();
				calculatefloodarea_ComboBoxMoreGrid.loadDropDown();
				fng_ComboBoxIndexTeilgebiete.loadDropDown();
				#endregion
			}
			m_ext.Parameter.FngRComboBoxInfiltrationsteilgebiete = (rcBox.SelectedIndex > 1) ? rcBox.rasterpath() : null;
		}

		private void Fng_BtnGetInfiltGanglinien_Click(object sender, EventArgs e)
		{
			// Reuses the modification file dialog. Cancel clears the field, and its TextChanged
			// handler stores the empty string.
			calculatefloodarea_OpenFileModifikation.Title = FloodAreaExt.ResourceManager.GetString("stuff_ChooseFile");
			calculatefloodarea_OpenFileModifikation.InitialDirectory = m_ext.Parameter.CalculateFlood_rcBoxModellGrid;
			if (calculatefloodarea_OpenFileModifikation.ShowDialog() != DialogResult.Cancel)
			{
				fng_TextBoxInfiltraion.Text = calculatefloodarea_OpenFileModifikation.FileName;
				m_ext.Parameter.FngTextBoxInfiltration = fng_TextBoxInfiltraion.Text;
				// Overwrite common key
			}
			else
				fng_TextBoxInfiltraion.Text = "";
		}

		private void Fng_TextBoxInfiltraion_TextChanged(object sender, EventArgs e)
		{
			m_ext.Parameter.FngTextBoxInfiltration = fng_TextBoxInfiltraion.Text;
		}

		private void Fng_rComboBoxInfiltration_KeyDown(Object sender, KeyEventArgs e)
		{
			((RasterComboBox)sender).ComboBox_KeyDown(sender, e);
		}

		private void Fng_ComboBoxIndexTeilgebiete_KeyDown(Object sender, KeyEventArgs e)
		{
			((RasterComboBox)sender).ComboBox_KeyDown(sender, e);
		}

		private void calculatefloodarea_TabZufluss_Click(object sender, EventArgs e)
		{

		}

		private void fng_chBoxKanalnetz_CheckedChanged(object sender, EventArgs e)
		{
			m_ext.Parameter.FngKanalnetz = fng_chBoxKanalnetz.Checked;
		}

		private void fng_gBoxInfiltration_Enter(object sender, EventArgs e)
		{

		}

		#region Designer
		/// <summary>
		/// Container owning both tooltips, released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox calculatefloodarea_GroupBoxGrundlagen;
		private System.Windows.Forms.GroupBox calculatefloodarea_GroupBoxOptional;
		private System.Windows.Forms.Label calculatefloodarea_LabelModell;
		private RasterComboBox calculatefloodarea_ComboBoxModell;
		private System.Windows.Forms.Label calculatefloodarea_LabelHohe;
		/// <summary>
		/// Its list begins with "?", so index 0 means no unit chosen. enableBtnWeiter and
		/// readXMLCalc rely on this order.
		/// </summary>
		private System.Windows.Forms.ComboBox calculatefloodarea_ComboBoxHochEinheit;
		private System.Windows.Forms.Label calculatefloodarea_LabelKartenEinheit;
		/// <summary>
		/// The page order is water level, inflow, rainfall, and checkZuflussgangLinie maps the
		/// selected index to a file field by that order.
		/// </summary>
		private System.Windows.Forms.TabControl calculatefloodarea_TabsBerBerechnen;
		private System.Windows.Forms.TabPage calculatefloodarea_TabWasserstand;
		private System.Windows.Forms.TabPage calculatefloodarea_TabZufluss;
		private System.Windows.Forms.TabPage calculatefloodarea_TabBeregnung;
		private RasterComboBox calculatefloodarea_ComboBoxGewaesser;
		private System.Windows.Forms.Label calculatefloodarea_LabelGewaesser;
		private System.Windows.Forms.CheckBox fng_chBoxWasserstand;
		private System.Windows.Forms.Label calculatefloodarea_LabelZuflussLinie;
		private System.Windows.Forms.OpenFileDialog calculatefloodarea_OpenZuflussgangLinieDialog;
		private System.Windows.Forms.Button calculatefloodarea_BtnGetZuflussLinie;
		private PathTextBox calculatefloodarea_TextBoxZuflussLinie;
		private ValidatedTextBox calculatefloodarea_TextBoxXYAusDatei;
		private System.Windows.Forms.Button calculatefloodarea_BtnGetXYAusDatei;
		private System.Windows.Forms.OpenFileDialog calculatefloodarea_OpenXYFromFileDialog;
		private System.Windows.Forms.Label calculatefloodarea_LabelBeregnungArea;
		private System.Windows.Forms.Label calculatefloodarea_LabelBeregnungGangLinie;
		private RasterComboBox calculatefloodarea_ComboBoxBeregnungArea;
		private System.Windows.Forms.Button calculatefloodarea_BtnGetBeregnungGangLinie;
		private ValidatedTextBox calculatefloodarea_TextBoxBeregnungGangLinie;
		private System.Windows.Forms.Label calculatefloodarea_LabelRauhSchwellenwert;
		private RasterComboBox calculatefloodarea_ComboBoxFLrauh2;
		private System.Windows.Forms.Label calculatefloodarea_LabelFLrauh2;
		private RasterComboBox calculatefloodarea_ComboBoxRauhSchwellenwert;
		private System.Windows.Forms.Label calculatefloodarea_LabelFlRauigkeit;
		private RasterComboBox calculatefloodarea_ComboBoxFlRauigkeit;
		private System.Windows.Forms.Label calculatefloodarea_LabelModifikation;
		private System.Windows.Forms.Label calculatefloodarea_LabelMoreGrid;
		private System.Windows.Forms.Button calculatefloodarea_BtnGetModifikation;
		private ValidatedTextBox calculatefloodarea_TextBoxModifikation;
		private System.Windows.Forms.Button calculatefloodarea_BtnLadeEinstellungen;
		private System.Windows.Forms.Button calculatefloodarea_BtnShowErstellinfo;
		private RasterComboBox calculatefloodarea_ComboBoxMoreGrid;
		private System.Windows.Forms.OpenFileDialog calculatefloodarea_openBeregnungGangLinieDialog;
		private System.Windows.Forms.OpenFileDialog calculatefloodarea_OpenFileModifikation;
		private System.Windows.Forms.Button calculatefloodarea_BtnWeiter;
		private System.Windows.Forms.Button calculatefloodarea_BtnAbbruch;
		private System.Windows.Forms.Label calculatefloodarea_LabelCoordsForHydrograph;
		private System.Windows.Forms.OpenFileDialog calculatefloodarea_createNewXYFileDialog;
		private System.Windows.Forms.RadioButton calculatefloodarea_radioBtnContinueGridAbsElevation;
		private System.Windows.Forms.RadioButton calculatefloodarea_radioBtnContinueGridRelElevation;
		private System.Windows.Forms.Label calculatefloodarea_lblContinueGridElevation;
		private System.Windows.Forms.Label calculatefloodarea_lblWhereToGetHydrograph;
		private System.Windows.Forms.Label calculatefloodarea_LabelDTMUnits;
		private System.Windows.Forms.Label calculatefloodarea_LabelDTMProjectionValue;
		private System.Windows.Forms.Label calculatefloodarea_LabelDTMProjection;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.TextBox calculatefloodarea_tBoxKombiMeldung;
		private System.Windows.Forms.ToolTip toolTip_zuflussGanglinie;
		private System.Windows.Forms.GroupBox fng_GroupGangEinheit;
		private System.Windows.Forms.RadioButton fng_rBtnMMH;
		private System.Windows.Forms.RadioButton fng_rBtnQMS;
		private System.Windows.Forms.CheckBox fng_chBoxBereg;
		private System.Windows.Forms.CheckBox fng_chBoxZeitlichVarBereg;
		private System.Windows.Forms.Label fng_LabelWechselzitpunkte;
		private ValidatedTextBox fng_TextBoxWechselzeitpunkte;
		private System.Windows.Forms.Button fng_BtnGetWechselzeitpunkte;
		private System.Windows.Forms.CheckBox fng_chBoxRaumlichBereg;
		private System.Windows.Forms.Label fng_LabelIndexTeilgebiete;
		private RasterComboBox fng_ComboBoxIndexTeilgebiete;
		private System.Windows.Forms.CheckBox fng_chBoxPunkteinspeisung;
		private System.Windows.Forms.CheckBox fng_chBoxInfiltration;
		private System.Windows.Forms.GroupBox fng_gBoxInfiltration;
		private System.Windows.Forms.Label fng_LabelInfiltRaster;
		private System.Windows.Forms.Label fng_LabelInfiltGangllinien;
		private RasterComboBox fng_rComboBoxInfiltration;
		private PathTextBox fng_TextBoxInfiltraion;
		private System.Windows.Forms.Button fng_BtnGetInfiltGanglinien;
		private System.Windows.Forms.GroupBox calculatefloodarea_GroupBoxFlutHohe;
		private System.Windows.Forms.RadioButton calculatefloodarea_RadioButtonAbsHohe;
		private System.Windows.Forms.RadioButton calculatefloodarea_RadioButtonGelHohe;
		private System.Windows.Forms.CheckBox fng_chBoxKanalnetz;
		private System.Windows.Forms.Label fng_LabelInfiltrationsteilgebiete;
		private RasterComboBox fng_rComboBoxInfiltrationsteilgebiete;

		/// <summary>
		/// Releases the component container before the base form's own cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and wires every control. Several boxes and buttons start disabled until an
		/// elevation model or option enables them, and the water-surface and flood-depth defaults
		/// are set here.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(calculatefloodarea_CalculateFloodarea));
			calculatefloodarea_GroupBoxGrundlagen = new System.Windows.Forms.GroupBox();
			calculatefloodarea_LabelDTMProjectionValue = new System.Windows.Forms.Label();
			calculatefloodarea_LabelDTMProjection = new System.Windows.Forms.Label();
			calculatefloodarea_LabelDTMUnits = new System.Windows.Forms.Label();
			calculatefloodarea_TabsBerBerechnen = new System.Windows.Forms.TabControl();
			calculatefloodarea_TabWasserstand = new System.Windows.Forms.TabPage();
			fng_chBoxWasserstand = new System.Windows.Forms.CheckBox();
			calculatefloodarea_GroupBoxFlutHohe = new System.Windows.Forms.GroupBox();
			calculatefloodarea_RadioButtonAbsHohe = new System.Windows.Forms.RadioButton();
			calculatefloodarea_RadioButtonGelHohe = new System.Windows.Forms.RadioButton();
			calculatefloodarea_LabelModifikation = new System.Windows.Forms.Label();
			calculatefloodarea_LabelGewaesser = new System.Windows.Forms.Label();
			calculatefloodarea_BtnGetModifikation = new System.Windows.Forms.Button();
			calculatefloodarea_TabZufluss = new System.Windows.Forms.TabPage();
			fng_chBoxPunkteinspeisung = new System.Windows.Forms.CheckBox();
			calculatefloodarea_BtnGetZuflussLinie = new System.Windows.Forms.Button();
			calculatefloodarea_LabelZuflussLinie = new System.Windows.Forms.Label();
			calculatefloodarea_tBoxKombiMeldung = new System.Windows.Forms.TextBox();
			calculatefloodarea_LabelCoordsForHydrograph = new System.Windows.Forms.Label();
			calculatefloodarea_BtnGetXYAusDatei = new System.Windows.Forms.Button();
			calculatefloodarea_TabBeregnung = new System.Windows.Forms.TabPage();
			fng_LabelIndexTeilgebiete = new System.Windows.Forms.Label();
			fng_chBoxRaumlichBereg = new System.Windows.Forms.CheckBox();
			fng_BtnGetWechselzeitpunkte = new System.Windows.Forms.Button();
			fng_LabelWechselzitpunkte = new System.Windows.Forms.Label();
			fng_chBoxZeitlichVarBereg = new System.Windows.Forms.CheckBox();
			fng_chBoxBereg = new System.Windows.Forms.CheckBox();
			fng_GroupGangEinheit = new System.Windows.Forms.GroupBox();
			fng_rBtnMMH = new System.Windows.Forms.RadioButton();
			fng_rBtnQMS = new System.Windows.Forms.RadioButton();
			calculatefloodarea_BtnGetBeregnungGangLinie = new System.Windows.Forms.Button();
			calculatefloodarea_LabelBeregnungGangLinie = new System.Windows.Forms.Label();
			calculatefloodarea_LabelBeregnungArea = new System.Windows.Forms.Label();
			calculatefloodarea_LabelKartenEinheit = new System.Windows.Forms.Label();
			calculatefloodarea_ComboBoxHochEinheit = new System.Windows.Forms.ComboBox();
			calculatefloodarea_LabelModell = new System.Windows.Forms.Label();
			calculatefloodarea_LabelHohe = new System.Windows.Forms.Label();
			calculatefloodarea_lblWhereToGetHydrograph = new System.Windows.Forms.Label();
			calculatefloodarea_GroupBoxOptional = new System.Windows.Forms.GroupBox();
			fng_chBoxKanalnetz = new System.Windows.Forms.CheckBox();
			fng_chBoxInfiltration = new System.Windows.Forms.CheckBox();
			fng_gBoxInfiltration = new System.Windows.Forms.GroupBox();
			fng_LabelInfiltrationsteilgebiete = new System.Windows.Forms.Label();
			fng_LabelInfiltRaster = new System.Windows.Forms.Label();
			fng_LabelInfiltGangllinien = new System.Windows.Forms.Label();
			fng_BtnGetInfiltGanglinien = new System.Windows.Forms.Button();
			calculatefloodarea_lblContinueGridElevation = new System.Windows.Forms.Label();
			calculatefloodarea_radioBtnContinueGridAbsElevation = new System.Windows.Forms.RadioButton();
			calculatefloodarea_radioBtnContinueGridRelElevation = new System.Windows.Forms.RadioButton();
			calculatefloodarea_BtnLadeEinstellungen = new System.Windows.Forms.Button();
			calculatefloodarea_BtnShowErstellinfo = new System.Windows.Forms.Button();
			calculatefloodarea_LabelMoreGrid = new System.Windows.Forms.Label();
			calculatefloodarea_LabelFlRauigkeit = new System.Windows.Forms.Label();
			calculatefloodarea_LabelFLrauh2 = new System.Windows.Forms.Label();
			calculatefloodarea_LabelRauhSchwellenwert = new System.Windows.Forms.Label();
			calculatefloodarea_OpenZuflussgangLinieDialog = new System.Windows.Forms.OpenFileDialog();
			calculatefloodarea_OpenXYFromFileDialog = new System.Windows.Forms.OpenFileDialog();
			calculatefloodarea_openBeregnungGangLinieDialog = new System.Windows.Forms.OpenFileDialog();
			calculatefloodarea_OpenFileModifikation = new System.Windows.Forms.OpenFileDialog();
			calculatefloodarea_BtnWeiter = new System.Windows.Forms.Button();
			calculatefloodarea_BtnAbbruch = new System.Windows.Forms.Button();
			calculatefloodarea_createNewXYFileDialog = new System.Windows.Forms.OpenFileDialog();
			toolTip1 = new System.Windows.Forms.ToolTip(components);
			toolTip_zuflussGanglinie = new System.Windows.Forms.ToolTip(components);
			fng_rComboBoxInfiltrationsteilgebiete = new RasterComboBox();
			fng_rComboBoxInfiltration = new RasterComboBox();
			fng_TextBoxInfiltraion = new PathTextBox();
			calculatefloodarea_ComboBoxMoreGrid = new RasterComboBox();
			calculatefloodarea_ComboBoxFlRauigkeit = new RasterComboBox();
			calculatefloodarea_ComboBoxFLrauh2 = new RasterComboBox();
			calculatefloodarea_ComboBoxRauhSchwellenwert = new RasterComboBox();
			calculatefloodarea_ComboBoxGewaesser = new RasterComboBox();
			calculatefloodarea_TextBoxModifikation = new ValidatedTextBox();
			calculatefloodarea_TextBoxZuflussLinie = new PathTextBox();
			calculatefloodarea_TextBoxXYAusDatei = new ValidatedTextBox();
			fng_ComboBoxIndexTeilgebiete = new RasterComboBox();
			fng_TextBoxWechselzeitpunkte = new ValidatedTextBox();
			calculatefloodarea_TextBoxBeregnungGangLinie = new ValidatedTextBox();
			calculatefloodarea_ComboBoxBeregnungArea = new RasterComboBox();
			calculatefloodarea_ComboBoxModell = new RasterComboBox();
			calculatefloodarea_GroupBoxGrundlagen.SuspendLayout();
			calculatefloodarea_TabsBerBerechnen.SuspendLayout();
			calculatefloodarea_TabWasserstand.SuspendLayout();
			calculatefloodarea_GroupBoxFlutHohe.SuspendLayout();
			calculatefloodarea_TabZufluss.SuspendLayout();
			calculatefloodarea_TabBeregnung.SuspendLayout();
			fng_GroupGangEinheit.SuspendLayout();
			calculatefloodarea_GroupBoxOptional.SuspendLayout();
			fng_gBoxInfiltration.SuspendLayout();
			SuspendLayout();
			// 
			// calculatefloodarea_GroupBoxGrundlagen
			// 
			calculatefloodarea_GroupBoxGrundlagen.Controls.Add(calculatefloodarea_LabelDTMProjectionValue);
			calculatefloodarea_GroupBoxGrundlagen.Controls.Add(calculatefloodarea_LabelDTMProjection);
			calculatefloodarea_GroupBoxGrundlagen.Controls.Add(calculatefloodarea_LabelDTMUnits);
			calculatefloodarea_GroupBoxGrundlagen.Controls.Add(calculatefloodarea_TabsBerBerechnen);
			calculatefloodarea_GroupBoxGrundlagen.Controls.Add(calculatefloodarea_LabelKartenEinheit);
			calculatefloodarea_GroupBoxGrundlagen.Controls.Add(calculatefloodarea_ComboBoxHochEinheit);
			calculatefloodarea_GroupBoxGrundlagen.Controls.Add(calculatefloodarea_ComboBoxModell);
			calculatefloodarea_GroupBoxGrundlagen.Controls.Add(calculatefloodarea_LabelModell);
			calculatefloodarea_GroupBoxGrundlagen.Controls.Add(calculatefloodarea_LabelHohe);
			calculatefloodarea_GroupBoxGrundlagen.Location = new System.Drawing.Point(5, 6);
			calculatefloodarea_GroupBoxGrundlagen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			calculatefloodarea_GroupBoxGrundlagen.Name = "calculatefloodarea_GroupBoxGrundlagen";
			calculatefloodarea_GroupBoxGrundlagen.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			calculatefloodarea_GroupBoxGrundlagen.Size = new System.Drawing.Size(493, 533);
			calculatefloodarea_GroupBoxGrundlagen.TabIndex = 0;
			calculatefloodarea_GroupBoxGrundlagen.TabStop = false;
			calculatefloodarea_GroupBoxGrundlagen.Text = "Grundlagendaten (obligatorisch)";
			// 
			// calculatefloodarea_LabelDTMProjectionValue
			// 
			calculatefloodarea_LabelDTMProjectionValue.AutoEllipsis = true;
			calculatefloodarea_LabelDTMProjectionValue.Location = new System.Drawing.Point(196, 96);
			calculatefloodarea_LabelDTMProjectionValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			calculatefloodarea_LabelDTMProjectionValue.Name = "calculatefloodarea_LabelDTMProjectionValue";
			calculatefloodarea_LabelDTMProjectionValue.Size = new System.Drawing.Size(289, 17);
			calculatefloodarea_LabelDTMProjectionValue.TabIndex = 9;
			calculatefloodarea_LabelDTMProjectionValue.Text = "None";
			// 
			// calculatefloodarea_LabelDTMProjection
			// 
			calculatefloodarea_LabelDTMProjection.AutoSize = true;
			calculatefloodarea_LabelDTMProjection.Location = new System.Drawing.Point(16, 96);
			calculatefloodarea_LabelDTMProjection.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			calculatefloodarea_LabelDTMProjection.Name = "calculatefloodarea_LabelDTMProjection";
			calculatefloodarea_LabelDTMProjection.Size = new System.Drawing.Size(133, 17);
			calculatefloodarea_LabelDTMProjection.TabIndex = 8;
			calculatefloodarea_LabelDTMProjection.Text = "Koordinatensystem:";
			// 
			// calculatefloodarea_LabelDTMUnits
			// 
			calculatefloodarea_LabelDTMUnits.AutoSize = true;
			calculatefloodarea_LabelDTMUnits.Location = new System.Drawing.Point(196, 71);
			calculatefloodarea_LabelDTMUnits.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			calculatefloodarea_LabelDTMUnits.Name = "calculatefloodarea_LabelDTMUnits";
			calculatefloodarea_LabelDTMUnits.Size = new System.Drawing.Size(42, 17);
			calculatefloodarea_LabelDTMUnits.TabIndex = 7;
			calculatefloodarea_LabelDTMUnits.Text = "None";
			calculatefloodarea_LabelDTMUnits.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// calculatefloodarea_TabsBerBerechnen
			// 
			calculatefloodarea_TabsBerBerechnen.Controls.Add(calculatefloodarea_TabWasserstand);
			calculatefloodarea_TabsBerBerechnen.Controls.Add(calculatefloodarea_TabZufluss);
			calculatefloodarea_TabsBerBerechnen.Controls.Add(calculatefloodarea_TabBeregnung);
			calculatefloodarea_TabsBerBerechnen.ItemSize = new System.Drawing.Size(130, 22);
			calculatefloodarea_TabsBerBerechnen.Location = new System.Drawing.Point(12, 121);
			calculatefloodarea_TabsBerBerechnen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			calculatefloodarea_TabsBerBerechnen.Name = "calculatefloodarea_TabsBerBerechnen";
			calculatefloodarea_TabsBerBerechnen.SelectedIndex = 0;
			calculatefloodarea_TabsBerBerechnen.Size = new System.Drawing.Size(473, 404);
			calculatefloodarea_TabsBerBerechnen.TabIndex = 6;
			calculatefloodarea_TabsBerBerechnen.Click += new System.EventHandler(tabChanged);
			// 
			// calculatefloodarea_TabWasserstand
			// 
			calculatefloodarea_TabWasserstand.Controls.Add(fng_chBoxWasserstand);
			calculatefloodarea_TabWasserstand.Controls.Add(calculatefloodarea_GroupBoxFlutHohe);
			calculatefloodarea_TabWasserstand.Controls.Add(calculatefloodarea_LabelModifikation);
			calculatefloodarea_TabWasserstand.Controls.Add(calculatefloodarea_ComboBoxGewaesser);
			calculatefloodarea_TabWasserstand.Controls.Add(calculatefloodarea_LabelGewaesser);
			calculatefloodarea_TabWasserstand.Controls.Add(calculatefloodarea_TextBoxModifikation);
			calculatefloodarea_TabWasserstand.Controls.Add(calculatefloodarea_BtnGetModifikation);
			calculatefloodarea_TabWasserstand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(254)));
			calculatefloodarea_TabWasserstand.Location = new System.Drawing.Point(4, 26);
			calculatefloodarea_TabWasserstand.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			calculatefloodarea_TabWasserstand.Name = "calculatefloodarea_TabWasserstand";
			calculatefloodarea_TabWasserstand.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			calculatefloodarea_TabWasserstand.Size = new System.Drawing.Size(465, 374);
			calculatefloodarea_TabWasserstand.TabIndex = 0;
			calculatefloodarea_TabWasserstand.Text = "Wasserstand";
			calculatefloodarea_TabWasserstand.UseVisualStyleBackColor = true;
			// 
			// fng_chBoxWasserstand
			// 
			fng_chBoxWasserstand.AutoSize = true;
			fng_chBoxWasserstand.Location = new System.Drawing.Point(12, 25);
			fng_chBoxWasserstand.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			fng_chBoxWasserstand.Name = "fng_chBoxWasserstand";
			fng_chBoxWasserstand.Size = new System.Drawing.Size(251, 21);
			fng_chBoxWasserstand.TabIndex = 8;
			fng_chBoxWasserstand.Text = "die Option Wasserstand  aktivieren";
			fng_chBoxWasserstand.UseVisualStyleBackColor = true;
			fng_chBoxWasserstand.CheckedChanged += new System.EventHandler(Fng_chBoxWasserstand_CheckedChanged);
			// 
			// calculatefloodarea_GroupBoxFlutHohe
			// 
			calculatefloodarea_GroupBoxFlutHohe.Controls.Add(calculatefloodarea_RadioButtonAbsHohe);
			calculatefloodarea_GroupBoxFlutHohe.Controls.Add(calculatefloodarea_RadioButtonGelHohe);
			calculatefloodarea_GroupBoxFlutHohe.Location = new System.Drawing.Point(8, 209);
			calculatefloodarea_GroupBoxFlutHohe.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			calculatefloodarea_GroupBoxFlutHohe.Name = "calculatefloodarea_GroupBoxFlutHohe";
			calculatefloodarea_GroupBoxFlutHohe.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			calculatefloodarea_GroupBoxFlutHohe.Size = new System.Drawing.Size(447, 117);
			calculatefloodarea_GroupBoxFlutHohe.TabIndex = 3;
			calculatefloodarea_GroupBoxFlutHohe.TabStop = false;
			calculatefloodarea_GroupBoxFlutHohe.Text = "Überflutungshöhe (Spezifikation der Eingaben)";
			// 
			// calculatefloodarea_RadioButtonAbsHohe
			// 
			calculatefloodarea_RadioButtonAbsHohe.Checked = true;
			calculatefloodarea_RadioButtonAbsHohe.Location = new System.Drawing.Point(36, 65);
			calculatefloodarea_RadioButtonAbsHohe.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			calculatefloodarea_RadioButtonAbsHohe.Name = "calculatefloodarea_RadioButtonAbsHohe";
			calculatefloodarea_RadioButtonAbsHohe.Size = new System.Drawing.Size(256, 22);
			calculatefloodarea_RadioButtonAbsHohe.TabIndex = 4;
			calculatefloodarea_RadioButtonAbsHohe.TabStop = true;
			calculatefloodarea_RadioButtonAbsHohe.Text = "Angabe als Wasserspiegellage";
			calculatefloodarea_RadioButtonAbsHohe.UseVisualStyleBackColor = true;
			calculatefloodarea_RadioButtonAbsHohe.CheckedChanged += new System.EventHandler(calculatefloodarea_RadioButtonAbsHohe_CheckedChanged);
			// 
			// calculatefloodarea_RadioButtonGelHohe
			// 
			calculatefloodarea_RadioButtonGelHohe.Location = new System.Drawing.Point(36, 34);
			calculatefloodarea_RadioButtonGelHohe.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			calculatefloodarea_RadioButtonGelHohe.Name = "calculatefloodarea_RadioButtonGelHohe";
			calculatefloodarea_RadioButtonGelHohe.Size = new System.Drawing.Size(223, 23);
			calculatefloodarea_RadioButtonGelHohe.TabIndex = 3;
			calculatefloodarea_RadioButtonGelHohe.Text = "Angabe in Überflutungstiefen";
			calculatefloodarea_RadioButtonGelHohe.UseVisualStyleBackColor = true;
			calculatefloodarea_RadioButtonGelHohe.CheckedChanged += new System.EventHandler(calculatefloodarea_RadioButtonGelHohe_CheckedChanged);
			// 
			// calculatefloodarea_LabelModifikation
			// 
			calculatefloodarea_LabelModifikation.AutoSize = true;
			calculatefloodarea_LabelModifikation.Location = new System.Drawing.Point(8, 128);
			calculatefloodarea_LabelModifikation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			calculatefloodarea_LabelModifikation.Name = "calculatefloodarea_LabelModifikation";
			calculatefloodarea_LabelModifikation.Size = new System.Drawing.Size(142, 17);
			calculatefloodarea_LabelModifikation.TabIndex = 6;
			calculatefloodarea_LabelModifikation.Text = "zeitliche Modifikation:";
			// 
			// calculatefloodarea_LabelGewaesser
			// 
			calculatefloodarea_LabelGewaesser.AutoSize = true;
			calculatefloodarea_LabelGewaesser.Location = new System.Drawing.Point(8, 62);
			calculatefloodarea_LabelGewaesser.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			calculatefloodarea_LabelGewaesser.Name = "calculatefloodarea_LabelGewaesser";
			calculatefloodarea_LabelGewaesser.Size = new System.Drawing.Size(102, 17);
			calculatefloodarea_LabelGewaesser.TabIndex = 0;
			calculatefloodarea_LabelGewaesser.Text = "Gewässernetz:";
			// 
			// calculatefloodarea_BtnGetModifikation
			// 
			calculatefloodarea_BtnGetModifikation.Enabled = false;
			calculatefloodarea_BtnGetModifikation.Image = ((System.Drawing.Image)(resources.GetObject("calculatefloodarea_BtnGetModifikation.Image")));
			calculatefloodarea_BtnGetModifikation.Location = new System.Drawing.Point(419, 153);
			calculatefloodarea_BtnGetModifikation.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			calculatefloodarea_BtnGetModifikation.Name = "calculatefloodarea_BtnGetModifikation";
			calculatefloodarea_BtnGetModifikation.Size = new System.Drawing.Size(36, 27);
			calculatefloodarea_BtnGetModifikation.TabIndex = 8;
			calculatefloodarea_BtnGetModifikation.UseVisualStyleBackColor = true;
			calculatefloodarea_BtnGetModifikation.Click += new System.EventHandler(calculatefloodarea_BtnGetModifikation_Click);
			// 
			// calculatefloodarea_TabZufluss
			// 
			calculatefloodarea_TabZufluss.Controls.Add(fng_chBoxPunkteinspeisung);
			calculatefloodarea_TabZufluss.Controls.Add(calculatefloodarea_BtnGetZuflussLinie);
			calculatefloodarea_TabZufluss.Controls.Add(calculatefloodarea_LabelZuflussLinie);
			calculatefloodarea_TabZufluss.Controls.Add(calculatefloodarea_tBoxKombiMeldung);
			calculatefloodarea_TabZufluss.Controls.Add(calculatefloodarea_LabelCoordsForHydrograph);
			calculatefloodarea_TabZufluss.Controls.Add(calculatefloodarea_BtnGetXYAusDatei);
			calculatefloodarea_TabZufluss.Controls.Add(calculatefloodarea_TextBoxZuflussLinie);
			calculatefloodarea_TabZufluss.Controls.Add(calculatefloodarea_TextBoxXYAusDatei);
			calculatefloodarea_TabZufluss.Location = new System.Drawing.Point(4, 26);
			calculatefloodarea_TabZufluss.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			calculatefloodarea_TabZufluss.Name = "calculatefloodarea_TabZufluss";
			calculatefloodarea_TabZufluss.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			calculatefloodarea_TabZufluss.Size = new System.Drawing.Size(465, 374);
			calculatefloodarea_TabZufluss.TabIndex = 1;
			calculatefloodarea_TabZufluss.Text = "Punkteinspeisung";
			calculatefloodarea_TabZufluss.UseVisualStyleBackColor = true;
			calculatefloodarea_TabZufluss.Click += new System.EventHandler(calculatefloodarea_TabZufluss_Click);
			// 
			// fng_chBoxPunkteinspeisung
			// 
			fng_chBoxPunkteinspeisung.AutoSize = true;
			fng_chBoxPunkteinspeisung.Location = new System.Drawing.Point(11, 25);
			fng_chBoxPunkteinspeisung.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			fng_chBoxPunkteinspeisung.Name = "fng_chBoxPunkteinspeisung";
			fng_chBoxPunkteinspeisung.Size = new System.Drawing.Size(276, 21);
			fng_chBoxPunkteinspeisung.TabIndex = 18;
			fng_chBoxPunkteinspeisung.Text = "die Option Punkteinspeisung aktivieren";
			fng_chBoxPunkteinspeisung.UseVisualStyleBackColor = true;
			fng_chBoxPunkteinspeisung.CheckedChanged += new System.EventHandler(Fng_chBoxPunkteinspeisung_CheckedChanged);
			// 
			// calculatefloodarea_BtnGetZuflussLinie
			// 
			calculatefloodarea_BtnGetZuflussLinie.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			calculatefloodarea_BtnGetZuflussLinie.Enabled = false;
			calculatefloodarea_BtnGetZuflussLinie.Image = ((System.Drawing.Image)(resources.GetObject("calculatefloodarea_BtnGetZuflussLinie.Image")));
			calculatefloodarea_BtnGetZuflussLinie.Location = new System.Drawing.Point(421, 94);
			calculatefloodarea_BtnGetZuflussLinie.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			calculatefloodarea_BtnGetZuflussLinie.Name = "calculatefloodarea_BtnGetZuflussLinie";
			calculatefloodarea_BtnGetZuflussLinie.Size = new System.Drawing.Size(35, 27);
			calculatefloodarea_BtnGetZuflussLinie.TabIndex = 9;
			calculatefloodarea_BtnGetZuflussLinie.UseVisualStyleBackColor = true;
			calculatefloodarea_BtnGetZuflussLinie.Click += new System.EventHandler(calculatefloodarea_BtnGetZuflussLinie_Click);
			calculatefloodarea_BtnGetZuflussLinie.KeyDown += new System.Windows.Forms.KeyEventHandler(calculatefloodarea_ZuflussgangKeypressed);
			// 
			// calculatefloodarea_LabelZuflussLinie
			// 
			calculatefloodarea_LabelZuflussLinie.AutoSize = true;
			calculatefloodarea_LabelZuflussLinie.Location = new System.Drawing.Point(7, 68);
			calculatefloodarea_LabelZuflussLinie.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			calculatefloodarea_LabelZuflussLinie.Name = "calculatefloodarea_LabelZuflussLinie";
			calculatefloodarea_LabelZuflussLinie.Size = new System.Drawing.Size(72, 17);
			calculatefloodarea_LabelZuflussLinie.TabIndex = 0;
			calculatefloodarea_LabelZuflussLinie.Text = "Ganglinie:";
			// 
			// calculatefloodarea_tBoxKombiMeldung
			// 
			calculatefloodarea_tBoxKombiMeldung.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			calculatefloodarea_tBoxKombiMeldung.BorderStyle = System.Windows.Forms.BorderStyle.None;
			calculatefloodarea_tBoxKombiMeldung.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			calculatefloodarea_tBoxKombiMeldung.Location = new System.Drawing.Point(5, 5);
			calculatefloodarea_tBoxKombiMeldung.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			calculatefloodarea_tBoxKombiMeldung.MaximumSize = new System.Drawing.Size(448, 30);
			calculatefloodarea_tBoxKombiMeldung.MinimumSize = new System.Drawing.Size(448, 22);
			calculatefloodarea_tBoxKombiMeldung.Multiline = true;
			calculatefloodarea_tBoxKombiMeldung.Name = "calculatefloodarea_tBoxKombiMeldung";
			calculatefloodarea_tBoxKombiMeldung.ReadOnly = true;
			calculatefloodarea_tBoxKombiMeldung.Size = new System.Drawing.Size(448, 28);
			calculatefloodarea_tBoxKombiMeldung.TabIndex = 17;
			// 
			// calculatefloodarea_LabelCoordsForHydrograph
			// 
			calculatefloodarea_LabelCoordsForHydrograph.AutoSize = true;
			calculatefloodarea_LabelCoordsForHydrograph.Location = new System.Drawing.Point(7, 139);
			calculatefloodarea_LabelCoordsForHydrograph.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			calculatefloodarea_LabelCoordsForHydrograph.Name = "calculatefloodarea_LabelCoordsForHydrograph";
			calculatefloodarea_LabelCoordsForHydrograph.Size = new System.Drawing.Size(89, 17);
			calculatefloodarea_LabelCoordsForHydrograph.TabIndex = 14;
			calculatefloodarea_LabelCoordsForHydrograph.Text = "Koordinaten:";
			calculatefloodarea_LabelCoordsForHydrograph.Click += new System.EventHandler(Calculatefloodarea_LabelCoordsForHydrograph_Click);
			// 
			// calculatefloodarea_BtnGetXYAusDatei
			// 
			calculatefloodarea_BtnGetXYAusDatei.Enabled = false;
			calculatefloodarea_BtnGetXYAusDatei.Image = ((System.Drawing.Image)(resources.GetObject("calculatefloodarea_BtnGetXYAusDatei.Image")));
			calculatefloodarea_BtnGetXYAusDatei.Location = new System.Drawing.Point(421, 165);
			calculatefloodarea_BtnGetXYAusDatei.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			calculatefloodarea_BtnGetXYAusDatei.Name = "calculatefloodarea_BtnGetXYAusDatei";
			calculatefloodarea_BtnGetXYAusDatei.Size = new System.Drawing.Size(35, 27);
			calculatefloodarea_BtnGetXYAusDatei.TabIndex = 11;
			calculatefloodarea_BtnGetXYAusDatei.UseVisualStyleBackColor = true;
			calculatefloodarea_BtnGetXYAusDatei.Click += new System.EventHandler(calculatefloodarea_BtnGetXYAusDatei_Click);
			// 
			// calculatefloodarea_TabBeregnung
			// 
			calculatefloodarea_TabBeregnung.Controls.Add(fng_ComboBoxIndexTeilgebiete);
			calculatefloodarea_TabBeregnung.Controls.Add(fng_LabelIndexTeilgebiete);
			calculatefloodarea_TabBeregnung.Controls.Add(fng_chBoxRaumlichBereg);
			calculatefloodarea_TabBeregnung.Controls.Add(fng_BtnGetWechselzeitpunkte);
			calculatefloodarea_TabBeregnung.Controls.Add(fng_LabelWechselzitpunkte);
			calculatefloodarea_TabBeregnung.Controls.Add(fng_chBoxZeitlichVarBereg);
			calculatefloodarea_TabBeregnung.Controls.Add(fng_chBoxBereg);
			calculatefloodarea_TabBeregnung.Controls.Add(fng_GroupGangEinheit);
			calculatefloodarea_TabBeregnung.Controls.Add(calculatefloodarea_BtnGetBeregnungGangLinie);
			calculatefloodarea_TabBeregnung.Controls.Add(calculatefloodarea_LabelBeregnungGangLinie);
			calculatefloodarea_TabBeregnung.Controls.Add(calculatefloodarea_LabelBeregnungArea);
			calculatefloodarea_TabBeregnung.Controls.Add(fng_TextBoxWechselzeitpunkte);
			calculatefloodarea_TabBeregnung.Controls.Add(calculatefloodarea_TextBoxBeregnungGangLinie);
			calculatefloodarea_TabBeregnung.Controls.Add(calculatefloodarea_ComboBoxBeregnungArea);
			calculatefloodarea_TabBeregnung.Location = new System.Drawing.Point(4, 26);
			calculatefloodarea_TabBeregnung.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			calculatefloodarea_TabBeregnung.Name = "calculatefloodarea_TabBeregnung";
			calculatefloodarea_TabBeregnung.Size = new System.Drawing.Size(465, 374);
			calculatefloodarea_TabBeregnung.TabIndex = 2;
			calculatefloodarea_TabBeregnung.Text = "Beregnung";
			calculatefloodarea_TabBeregnung.UseVisualStyleBackColor = true;
			// 
			// fng_LabelIndexTeilgebiete
			// 
			fng_LabelIndexTeilgebiete.AutoSize = true;
			fng_LabelIndexTeilgebiete.Location = new System.Drawing.Point(9, 235);
			fng_LabelIndexTeilgebiete.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			fng_LabelIndexTeilgebiete.Name = "fng_LabelIndexTeilgebiete";
			fng_LabelIndexTeilgebiete.Size = new System.Drawing.Size(144, 17);
			fng_LabelIndexTeilgebiete.TabIndex = 17;
			fng_LabelIndexTeilgebiete.Text = "Index der Teilgebiete:";
			// 
			// fng_chBoxRaumlichBereg
			// 
			fng_chBoxRaumlichBereg.AutoSize = true;
			fng_chBoxRaumlichBereg.Location = new System.Drawing.Point(8, 208);
			fng_chBoxRaumlichBereg.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			fng_chBoxRaumlichBereg.Name = "fng_chBoxRaumlichBereg";
			fng_chBoxRaumlichBereg.Size = new System.Drawing.Size(264, 21);
			fng_chBoxRaumlichBereg.TabIndex = 16;
			fng_chBoxRaumlichBereg.Text = "räumlich unterschiedliche Beregnung";
			fng_chBoxRaumlichBereg.UseVisualStyleBackColor = true;
			fng_chBoxRaumlichBereg.CheckedChanged += new System.EventHandler(Fng_chBoxRaumlichBereg_CheckedChanged);
			// 
			// fng_BtnGetWechselzeitpunkte
			// 
			fng_BtnGetWechselzeitpunkte.Image = ((System.Drawing.Image)(resources.GetObject("fng_BtnGetWechselzeitpunkte.Image")));
			fng_BtnGetWechselzeitpunkte.Location = new System.Drawing.Point(420, 165);
			fng_BtnGetWechselzeitpunkte.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			fng_BtnGetWechselzeitpunkte.Name = "fng_BtnGetWechselzeitpunkte";
			fng_BtnGetWechselzeitpunkte.Size = new System.Drawing.Size(35, 27);
			fng_BtnGetWechselzeitpunkte.TabIndex = 15;
			fng_BtnGetWechselzeitpunkte.UseVisualStyleBackColor = true;
			fng_BtnGetWechselzeitpunkte.Click += new System.EventHandler(Fng_BtnGetWechselzeitpunkte_Click);
			// 
			// fng_LabelWechselzitpunkte
			// 
			fng_LabelWechselzitpunkte.AutoSize = true;
			fng_LabelWechselzitpunkte.Location = new System.Drawing.Point(9, 167);
			fng_LabelWechselzitpunkte.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			fng_LabelWechselzitpunkte.Name = "fng_LabelWechselzitpunkte";
			fng_LabelWechselzitpunkte.Size = new System.Drawing.Size(131, 17);
			fng_LabelWechselzitpunkte.TabIndex = 14;
			fng_LabelWechselzitpunkte.Text = "Wechselzeitpunkte:";
			// 
			// fng_chBoxZeitlichVarBereg
			// 
			fng_chBoxZeitlichVarBereg.AutoSize = true;
			fng_chBoxZeitlichVarBereg.Location = new System.Drawing.Point(8, 140);
			fng_chBoxZeitlichVarBereg.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			fng_chBoxZeitlichVarBereg.Name = "fng_chBoxZeitlichVarBereg";
			fng_chBoxZeitlichVarBereg.Size = new System.Drawing.Size(201, 21);
			fng_chBoxZeitlichVarBereg.TabIndex = 12;
			fng_chBoxZeitlichVarBereg.Text = "zeitlich variable Beregnung";
			fng_chBoxZeitlichVarBereg.UseVisualStyleBackColor = true;
			fng_chBoxZeitlichVarBereg.CheckedChanged += new System.EventHandler(Fng_chBoxZeitlichVarBereg_CheckedChanged);
			// 
			// fng_chBoxBereg
			// 
			fng_chBoxBereg.AutoSize = true;
			fng_chBoxBereg.Location = new System.Drawing.Point(8, 25);
			fng_chBoxBereg.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			fng_chBoxBereg.Name = "fng_chBoxBereg";
			fng_chBoxBereg.Size = new System.Drawing.Size(234, 21);
			fng_chBoxBereg.TabIndex = 11;
			fng_chBoxBereg.Text = "die Option Beregnung aktivieren";
			fng_chBoxBereg.UseVisualStyleBackColor = true;
			fng_chBoxBereg.CheckedChanged += new System.EventHandler(Fng_chBoxBereg_CheckedChanged);
			// 
			// fng_GroupGangEinheit
			// 
			fng_GroupGangEinheit.Controls.Add(fng_rBtnMMH);
			fng_GroupGangEinheit.Controls.Add(fng_rBtnQMS);
			fng_GroupGangEinheit.Location = new System.Drawing.Point(8, 277);
			fng_GroupGangEinheit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			fng_GroupGangEinheit.Name = "fng_GroupGangEinheit";
			fng_GroupGangEinheit.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			fng_GroupGangEinheit.Size = new System.Drawing.Size(447, 76);
			fng_GroupGangEinheit.TabIndex = 10;
			fng_GroupGangEinheit.TabStop = false;
			fng_GroupGangEinheit.Text = "Einheit der Beregnungsganglinien:";
			// 
			// fng_rBtnMMH
			// 
			fng_rBtnMMH.AutoSize = true;
			fng_rBtnMMH.Checked = true;
			fng_rBtnMMH.Location = new System.Drawing.Point(31, 22);
			fng_rBtnMMH.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			fng_rBtnMMH.Name = "fng_rBtnMMH";
			fng_rBtnMMH.Size = new System.Drawing.Size(63, 21);
			fng_rBtnMMH.TabIndex = 8;
			fng_rBtnMMH.TabStop = true;
			fng_rBtnMMH.Text = "mm/h";
			fng_rBtnMMH.UseVisualStyleBackColor = true;
			fng_rBtnMMH.CheckedChanged += new System.EventHandler(Fng_rBtnMMH_CheckedChanged);
			// 
			// fng_rBtnQMS
			// 
			fng_rBtnQMS.AutoSize = true;
			fng_rBtnQMS.Location = new System.Drawing.Point(31, 48);
			fng_rBtnQMS.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			fng_rBtnQMS.Name = "fng_rBtnQMS";
			fng_rBtnQMS.Size = new System.Drawing.Size(59, 21);
			fng_rBtnQMS.TabIndex = 9;
			fng_rBtnQMS.Text = "qm/s";
			fng_rBtnQMS.UseVisualStyleBackColor = true;
			fng_rBtnQMS.CheckedChanged += new System.EventHandler(Fng_rBtnQMS_CheckedChanged);
			// 
			// calculatefloodarea_BtnGetBeregnungGangLinie
			// 
			calculatefloodarea_BtnGetBeregnungGangLinie.Enabled = false;
			calculatefloodarea_BtnGetBeregnungGangLinie.Image = ((System.Drawing.Image)(resources.GetObject("calculatefloodarea_BtnGetBeregnungGangLinie.Image")));
			calculatefloodarea_BtnGetBeregnungGangLinie.Location = new System.Drawing.Point(420, 98);
			calculatefloodarea_BtnGetBeregnungGangLinie.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			calculatefloodarea_BtnGetBeregnungGangLinie.Name = "calculatefloodarea_BtnGetBeregnungGangLinie";
			calculatefloodarea_BtnGetBeregnungGangLinie.Size = new System.Drawing.Size(35, 27);
			calculatefloodarea_BtnGetBeregnungGangLinie.TabIndex = 4;
			calculatefloodarea_BtnGetBeregnungGangLinie.UseVisualStyleBackColor = true;
			calculatefloodarea_BtnGetBeregnungGangLinie.Click += new System.EventHandler(calculatefloodarea_BtnGetBeregnungGangLinie_Click);
			// 
			// calculatefloodarea_LabelBeregnungGangLinie
			// 
			calculatefloodarea_LabelBeregnungGangLinie.AutoSize = true;
			calculatefloodarea_LabelBeregnungGangLinie.Location = new System.Drawing.Point(4, 105);
			calculatefloodarea_LabelBeregnungGangLinie.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			calculatefloodarea_LabelBeregnungGangLinie.Name = "calculatefloodarea_LabelBeregnungGangLinie";
			calculatefloodarea_LabelBeregnungGangLinie.Size = new System.Drawing.Size(146, 17);
			calculatefloodarea_LabelBeregnungGangLinie.TabIndex = 2;
			calculatefloodarea_LabelBeregnungGangLinie.Text = "Beregnungsganglinie:";
			// 
			// calculatefloodarea_LabelBeregnungArea
			// 
			calculatefloodarea_LabelBeregnungArea.AutoSize = true;
			calculatefloodarea_LabelBeregnungArea.Location = new System.Drawing.Point(4, 63);
			calculatefloodarea_LabelBeregnungArea.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			calculatefloodarea_LabelBeregnungArea.Name = "calculatefloodarea_LabelBeregnungArea";
			calculatefloodarea_LabelBeregnungArea.Size = new System.Drawing.Size(103, 17);
			calculatefloodarea_LabelBeregnungArea.TabIndex = 0;
			calculatefloodarea_LabelBeregnungArea.Text = "Abflussbeiwert:";
			// 
			// calculatefloodarea_LabelKartenEinheit
			// 
			calculatefloodarea_LabelKartenEinheit.AutoSize = true;
			calculatefloodarea_LabelKartenEinheit.Location = new System.Drawing.Point(16, 71);
			calculatefloodarea_LabelKartenEinheit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			calculatefloodarea_LabelKartenEinheit.Name = "calculatefloodarea_LabelKartenEinheit";
			calculatefloodarea_LabelKartenEinheit.Size = new System.Drawing.Size(118, 17);
			calculatefloodarea_LabelKartenEinheit.TabIndex = 4;
			calculatefloodarea_LabelKartenEinheit.Text = "Karten-Einheiten:";
			// 
			// calculatefloodarea_ComboBoxHochEinheit
			// 
			calculatefloodarea_ComboBoxHochEinheit.Enabled = false;
			calculatefloodarea_ComboBoxHochEinheit.FormattingEnabled = true;
			calculatefloodarea_ComboBoxHochEinheit.Items.AddRange(new object[] {
			"?",
			"meter",
			"centimeter",
			"millimeter",
			"inch",
			"foot",
			"yard"});
			calculatefloodarea_ComboBoxHochEinheit.Location = new System.Drawing.Point(295, 39);
			calculatefloodarea_ComboBoxHochEinheit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			calculatefloodarea_ComboBoxHochEinheit.Name = "calculatefloodarea_ComboBoxHochEinheit";
			calculatefloodarea_ComboBoxHochEinheit.Size = new System.Drawing.Size(132, 24);
			calculatefloodarea_ComboBoxHochEinheit.TabIndex = 2;
			calculatefloodarea_ComboBoxHochEinheit.SelectedIndexChanged += new System.EventHandler(calculatefloodarea_ComboBoxHochEinheit_SelectedIndexChanged);
			// 
			// calculatefloodarea_LabelModell
			// 
			calculatefloodarea_LabelModell.Location = new System.Drawing.Point(16, 21);
			calculatefloodarea_LabelModell.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			calculatefloodarea_LabelModell.Name = "calculatefloodarea_LabelModell";
			calculatefloodarea_LabelModell.Size = new System.Drawing.Size(153, 17);
			calculatefloodarea_LabelModell.TabIndex = 0;
			calculatefloodarea_LabelModell.Text = "Geländemodell:";
			// 
			// calculatefloodarea_LabelHohe
			// 
			calculatefloodarea_LabelHohe.AutoSize = true;
			calculatefloodarea_LabelHohe.Location = new System.Drawing.Point(291, 20);
			calculatefloodarea_LabelHohe.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			calculatefloodarea_LabelHohe.Name = "calculatefloodarea_LabelHohe";
			calculatefloodarea_LabelHohe.Size = new System.Drawing.Size(96, 17);
			calculatefloodarea_LabelHohe.TabIndex = 2;
			calculatefloodarea_LabelHohe.Text = "Höheneinheit:";
			// 
			// calculatefloodarea_lblWhereToGetHydrograph
			// 
			calculatefloodarea_lblWhereToGetHydrograph.ForeColor = System.Drawing.SystemColors.Highlight;
			calculatefloodarea_lblWhereToGetHydrograph.Location = new System.Drawing.Point(6, 186);
			calculatefloodarea_lblWhereToGetHydrograph.Name = "calculatefloodarea_lblWhereToGetHydrograph";
			calculatefloodarea_lblWhereToGetHydrograph.Size = new System.Drawing.Size(335, 88);
			calculatefloodarea_lblWhereToGetHydrograph.TabIndex = 7;
			calculatefloodarea_lblWhereToGetHydrograph.Text = "Achtung! Wenn Kombi...";
			calculatefloodarea_lblWhereToGetHydrograph.Visible = false;
			// 
			// calculatefloodarea_GroupBoxOptional
			// 
			calculatefloodarea_GroupBoxOptional.Controls.Add(fng_chBoxKanalnetz);
			calculatefloodarea_GroupBoxOptional.Controls.Add(fng_chBoxInfiltration);
			calculatefloodarea_GroupBoxOptional.Controls.Add(fng_gBoxInfiltration);
			calculatefloodarea_GroupBoxOptional.Controls.Add(calculatefloodarea_lblContinueGridElevation);
			calculatefloodarea_GroupBoxOptional.Controls.Add(calculatefloodarea_radioBtnContinueGridAbsElevation);
			calculatefloodarea_GroupBoxOptional.Controls.Add(calculatefloodarea_radioBtnContinueGridRelElevation);
			calculatefloodarea_GroupBoxOptional.Controls.Add(calculatefloodarea_BtnLadeEinstellungen);
			calculatefloodarea_GroupBoxOptional.Controls.Add(calculatefloodarea_BtnShowErstellinfo);
			calculatefloodarea_GroupBoxOptional.Controls.Add(calculatefloodarea_ComboBoxMoreGrid);
			calculatefloodarea_GroupBoxOptional.Controls.Add(calculatefloodarea_LabelMoreGrid);
			calculatefloodarea_GroupBoxOptional.Controls.Add(calculatefloodarea_ComboBoxFlRauigkeit);
			calculatefloodarea_GroupBoxOptional.Controls.Add(calculatefloodarea_LabelFlRauigkeit);
			calculatefloodarea_GroupBoxOptional.Controls.Add(calculatefloodarea_ComboBoxFLrauh2);
			calculatefloodarea_GroupBoxOptional.Controls.Add(calculatefloodarea_LabelFLrauh2);
			calculatefloodarea_GroupBoxOptional.Controls.Add(calculatefloodarea_ComboBoxRauhSchwellenwert);
			calculatefloodarea_GroupBoxOptional.Controls.Add(calculatefloodarea_LabelRauhSchwellenwert);
			calculatefloodarea_GroupBoxOptional.Location = new System.Drawing.Point(507, 6);
			calculatefloodarea_GroupBoxOptional.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			calculatefloodarea_GroupBoxOptional.Name = "calculatefloodarea_GroupBoxOptional";
			calculatefloodarea_GroupBoxOptional.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			calculatefloodarea_GroupBoxOptional.Size = new System.Drawing.Size(400, 587);
			calculatefloodarea_GroupBoxOptional.TabIndex = 1;
			calculatefloodarea_GroupBoxOptional.TabStop = false;
			calculatefloodarea_GroupBoxOptional.Text = "optional";
			// 
			// fng_chBoxKanalnetz
			// 
			fng_chBoxKanalnetz.AutoSize = true;
			fng_chBoxKanalnetz.Location = new System.Drawing.Point(13, 382);
			fng_chBoxKanalnetz.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			fng_chBoxKanalnetz.Name = "fng_chBoxKanalnetz";
			fng_chBoxKanalnetz.Size = new System.Drawing.Size(285, 21);
			fng_chBoxKanalnetz.TabIndex = 24;
			fng_chBoxKanalnetz.Text = "Kopplung mit Kanalnetzmodell aktivieren";
			fng_chBoxKanalnetz.UseVisualStyleBackColor = true;
			fng_chBoxKanalnetz.CheckedChanged += new System.EventHandler(fng_chBoxKanalnetz_CheckedChanged);
			// 
			// fng_chBoxInfiltration
			// 
			fng_chBoxInfiltration.AutoSize = true;
			fng_chBoxInfiltration.Location = new System.Drawing.Point(13, 177);
			fng_chBoxInfiltration.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			fng_chBoxInfiltration.Name = "fng_chBoxInfiltration";
			fng_chBoxInfiltration.Size = new System.Drawing.Size(156, 21);
			fng_chBoxInfiltration.TabIndex = 23;
			fng_chBoxInfiltration.Text = "Infiltration aktivieren";
			fng_chBoxInfiltration.UseVisualStyleBackColor = true;
			fng_chBoxInfiltration.CheckedChanged += new System.EventHandler(Fng_chBoxInfiltration_CheckedChanged);
			// 
			// fng_gBoxInfiltration
			// 
			fng_gBoxInfiltration.Controls.Add(fng_LabelInfiltrationsteilgebiete);
			fng_gBoxInfiltration.Controls.Add(fng_rComboBoxInfiltrationsteilgebiete);
			fng_gBoxInfiltration.Controls.Add(fng_LabelInfiltRaster);
			fng_gBoxInfiltration.Controls.Add(fng_LabelInfiltGangllinien);
			fng_gBoxInfiltration.Controls.Add(fng_rComboBoxInfiltration);
			fng_gBoxInfiltration.Controls.Add(fng_TextBoxInfiltraion);
			fng_gBoxInfiltration.Controls.Add(fng_BtnGetInfiltGanglinien);
			fng_gBoxInfiltration.Location = new System.Drawing.Point(4, 201);
			fng_gBoxInfiltration.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			fng_gBoxInfiltration.Name = "fng_gBoxInfiltration";
			fng_gBoxInfiltration.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			fng_gBoxInfiltration.Size = new System.Drawing.Size(389, 174);
			fng_gBoxInfiltration.TabIndex = 22;
			fng_gBoxInfiltration.TabStop = false;
			fng_gBoxInfiltration.Text = "Infiltration (Spezifikation der Eingaben)";
			fng_gBoxInfiltration.Enter += new System.EventHandler(fng_gBoxInfiltration_Enter);
			// 
			// fng_LabelInfiltrationsteilgebiete
			// 
			fng_LabelInfiltrationsteilgebiete.AutoSize = true;
			fng_LabelInfiltrationsteilgebiete.Location = new System.Drawing.Point(5, 119);
			fng_LabelInfiltrationsteilgebiete.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			fng_LabelInfiltrationsteilgebiete.Name = "fng_LabelInfiltrationsteilgebiete";
			fng_LabelInfiltrationsteilgebiete.Size = new System.Drawing.Size(274, 17);
			fng_LabelInfiltrationsteilgebiete.TabIndex = 23;
			fng_LabelInfiltrationsteilgebiete.Text = "Index der Infiltrationsteilgebiete (Optional):";
			// 
			// fng_LabelInfiltRaster
			// 
			fng_LabelInfiltRaster.AutoSize = true;
			fng_LabelInfiltRaster.Location = new System.Drawing.Point(5, 20);
			fng_LabelInfiltRaster.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			fng_LabelInfiltRaster.Name = "fng_LabelInfiltRaster";
			fng_LabelInfiltRaster.Size = new System.Drawing.Size(118, 17);
			fng_LabelInfiltRaster.TabIndex = 20;
			fng_LabelInfiltRaster.Text = "Infiltrationsfläche:";
			// 
			// fng_LabelInfiltGangllinien
			// 
			fng_LabelInfiltGangllinien.AutoSize = true;
			fng_LabelInfiltGangllinien.Location = new System.Drawing.Point(5, 70);
			fng_LabelInfiltGangllinien.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			fng_LabelInfiltGangllinien.Name = "fng_LabelInfiltGangllinien";
			fng_LabelInfiltGangllinien.Size = new System.Drawing.Size(145, 17);
			fng_LabelInfiltGangllinien.TabIndex = 21;
			fng_LabelInfiltGangllinien.Text = "Infiltrationsganglinien:";
			// 
			// fng_BtnGetInfiltGanglinien
			// 
			fng_BtnGetInfiltGanglinien.Enabled = false;
			fng_BtnGetInfiltGanglinien.Image = ((System.Drawing.Image)(resources.GetObject("fng_BtnGetInfiltGanglinien.Image")));
			fng_BtnGetInfiltGanglinien.Location = new System.Drawing.Point(345, 89);
			fng_BtnGetInfiltGanglinien.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			fng_BtnGetInfiltGanglinien.Name = "fng_BtnGetInfiltGanglinien";
			fng_BtnGetInfiltGanglinien.Size = new System.Drawing.Size(36, 27);
			fng_BtnGetInfiltGanglinien.TabIndex = 19;
			fng_BtnGetInfiltGanglinien.UseVisualStyleBackColor = true;
			fng_BtnGetInfiltGanglinien.Click += new System.EventHandler(Fng_BtnGetInfiltGanglinien_Click);
			// 
			// calculatefloodarea_lblContinueGridElevation
			// 
			calculatefloodarea_lblContinueGridElevation.AutoSize = true;
			calculatefloodarea_lblContinueGridElevation.Location = new System.Drawing.Point(9, 457);
			calculatefloodarea_lblContinueGridElevation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			calculatefloodarea_lblContinueGridElevation.Name = "calculatefloodarea_lblContinueGridElevation";
			calculatefloodarea_lblContinueGridElevation.Size = new System.Drawing.Size(190, 17);
			calculatefloodarea_lblContinueGridElevation.TabIndex = 16;
			calculatefloodarea_lblContinueGridElevation.Text = "Das Weiterrechnen-Gird hat:";
			// 
			// calculatefloodarea_radioBtnContinueGridAbsElevation
			// 
			calculatefloodarea_radioBtnContinueGridAbsElevation.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			calculatefloodarea_radioBtnContinueGridAbsElevation.Enabled = false;
			calculatefloodarea_radioBtnContinueGridAbsElevation.Location = new System.Drawing.Point(19, 502);
			calculatefloodarea_radioBtnContinueGridAbsElevation.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			calculatefloodarea_radioBtnContinueGridAbsElevation.Name = "calculatefloodarea_radioBtnContinueGridAbsElevation";
			calculatefloodarea_radioBtnContinueGridAbsElevation.Size = new System.Drawing.Size(309, 30);
			calculatefloodarea_radioBtnContinueGridAbsElevation.TabIndex = 15;
			calculatefloodarea_radioBtnContinueGridAbsElevation.TabStop = true;
			calculatefloodarea_radioBtnContinueGridAbsElevation.Text = "Angabe als Wasserspiegellage";
			calculatefloodarea_radioBtnContinueGridAbsElevation.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			calculatefloodarea_radioBtnContinueGridAbsElevation.UseVisualStyleBackColor = true;
			calculatefloodarea_radioBtnContinueGridAbsElevation.CheckedChanged += new System.EventHandler(calculatefloodarea_radioBtnContinueGridAbsElevation_CheckedChanged);
			// 
			// calculatefloodarea_radioBtnContinueGridRelElevation
			// 
			calculatefloodarea_radioBtnContinueGridRelElevation.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			calculatefloodarea_radioBtnContinueGridRelElevation.Checked = true;
			calculatefloodarea_radioBtnContinueGridRelElevation.Enabled = false;
			calculatefloodarea_radioBtnContinueGridRelElevation.Location = new System.Drawing.Point(19, 479);
			calculatefloodarea_radioBtnContinueGridRelElevation.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			calculatefloodarea_radioBtnContinueGridRelElevation.Name = "calculatefloodarea_radioBtnContinueGridRelElevation";
			calculatefloodarea_radioBtnContinueGridRelElevation.Size = new System.Drawing.Size(309, 25);
			calculatefloodarea_radioBtnContinueGridRelElevation.TabIndex = 14;
			calculatefloodarea_radioBtnContinueGridRelElevation.TabStop = true;
			calculatefloodarea_radioBtnContinueGridRelElevation.Text = "Angaben in Überflutungstiefen";
			calculatefloodarea_radioBtnContinueGridRelElevation.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			calculatefloodarea_radioBtnContinueGridRelElevation.UseVisualStyleBackColor = true;
			calculatefloodarea_radioBtnContinueGridRelElevation.CheckedChanged += new System.EventHandler(calculatefloodarea_radioBtnContinueGridRelElevation_CheckedChanged);
			// 
			// calculatefloodarea_BtnLadeEinstellungen
			// 
			calculatefloodarea_BtnLadeEinstellungen.Enabled = false;
			calculatefloodarea_BtnLadeEinstellungen.Location = new System.Drawing.Point(204, 534);
			calculatefloodarea_BtnLadeEinstellungen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			calculatefloodarea_BtnLadeEinstellungen.Name = "calculatefloodarea_BtnLadeEinstellungen";
			calculatefloodarea_BtnLadeEinstellungen.Size = new System.Drawing.Size(187, 47);
			calculatefloodarea_BtnLadeEinstellungen.TabIndex = 12;
			calculatefloodarea_BtnLadeEinstellungen.Text = "Einstellungen laden";
			calculatefloodarea_BtnLadeEinstellungen.UseVisualStyleBackColor = true;
			calculatefloodarea_BtnLadeEinstellungen.Click += new System.EventHandler(calculatefloodarea_BtnLadeEinstellungen_Click);
			// 
			// calculatefloodarea_BtnShowErstellinfo
			// 
			calculatefloodarea_BtnShowErstellinfo.Enabled = false;
			calculatefloodarea_BtnShowErstellinfo.Location = new System.Drawing.Point(8, 534);
			calculatefloodarea_BtnShowErstellinfo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			calculatefloodarea_BtnShowErstellinfo.Name = "calculatefloodarea_BtnShowErstellinfo";
			calculatefloodarea_BtnShowErstellinfo.Size = new System.Drawing.Size(187, 47);
			calculatefloodarea_BtnShowErstellinfo.TabIndex = 11;
			calculatefloodarea_BtnShowErstellinfo.Text = "Erstellinfo ansehen";
			calculatefloodarea_BtnShowErstellinfo.UseVisualStyleBackColor = true;
			calculatefloodarea_BtnShowErstellinfo.Click += new System.EventHandler(calculatefloodarea_BtnShowErstellinfo_Click);
			// 
			// calculatefloodarea_LabelMoreGrid
			// 
			calculatefloodarea_LabelMoreGrid.AutoSize = true;
			calculatefloodarea_LabelMoreGrid.Location = new System.Drawing.Point(8, 407);
			calculatefloodarea_LabelMoreGrid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			calculatefloodarea_LabelMoreGrid.Name = "calculatefloodarea_LabelMoreGrid";
			calculatefloodarea_LabelMoreGrid.Size = new System.Drawing.Size(276, 17);
			calculatefloodarea_LabelMoreGrid.TabIndex = 9;
			calculatefloodarea_LabelMoreGrid.Text = "Grid, mit dem weitergerechnet werden soll:";
			// 
			// calculatefloodarea_LabelFlRauigkeit
			// 
			calculatefloodarea_LabelFlRauigkeit.AutoSize = true;
			calculatefloodarea_LabelFlRauigkeit.Location = new System.Drawing.Point(8, 22);
			calculatefloodarea_LabelFlRauigkeit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			calculatefloodarea_LabelFlRauigkeit.Name = "calculatefloodarea_LabelFlRauigkeit";
			calculatefloodarea_LabelFlRauigkeit.Size = new System.Drawing.Size(87, 17);
			calculatefloodarea_LabelFlRauigkeit.TabIndex = 4;
			calculatefloodarea_LabelFlRauigkeit.Text = "Fließrauheit:";
			// 
			// calculatefloodarea_LabelFLrauh2
			// 
			calculatefloodarea_LabelFLrauh2.AutoSize = true;
			calculatefloodarea_LabelFLrauh2.Location = new System.Drawing.Point(8, 73);
			calculatefloodarea_LabelFLrauh2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			calculatefloodarea_LabelFLrauh2.Name = "calculatefloodarea_LabelFLrauh2";
			calculatefloodarea_LabelFLrauh2.Size = new System.Drawing.Size(95, 17);
			calculatefloodarea_LabelFLrauh2.TabIndex = 2;
			calculatefloodarea_LabelFLrauh2.Text = "Fließrauheit2:";
			calculatefloodarea_LabelFLrauh2.Click += new System.EventHandler(Calculatefloodarea_LabelFLrauh2_Click);
			// 
			// calculatefloodarea_LabelRauhSchwellenwert
			// 
			calculatefloodarea_LabelRauhSchwellenwert.AutoSize = true;
			calculatefloodarea_LabelRauhSchwellenwert.Location = new System.Drawing.Point(8, 123);
			calculatefloodarea_LabelRauhSchwellenwert.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			calculatefloodarea_LabelRauhSchwellenwert.Name = "calculatefloodarea_LabelRauhSchwellenwert";
			calculatefloodarea_LabelRauhSchwellenwert.Size = new System.Drawing.Size(180, 17);
			calculatefloodarea_LabelRauhSchwellenwert.TabIndex = 0;
			calculatefloodarea_LabelRauhSchwellenwert.Text = "Rauhigkeits-Schwellenwert:";
			// 
			// calculatefloodarea_OpenZuflussgangLinieDialog
			// 
			calculatefloodarea_OpenZuflussgangLinieDialog.Filter = "Textdateien (*.txt)|*.txt";
			// 
			// calculatefloodarea_OpenXYFromFileDialog
			// 
			calculatefloodarea_OpenXYFromFileDialog.Filter = "Koordinaten (*.txt)|*.txt|All(*.*)|*.*";
			calculatefloodarea_OpenXYFromFileDialog.Title = "Koordinatendatei auswählen...";
			// 
			// calculatefloodarea_openBeregnungGangLinieDialog
			// 
			calculatefloodarea_openBeregnungGangLinieDialog.Filter = "Text-Dateien|*.txt";
			// 
			// calculatefloodarea_OpenFileModifikation
			// 
			calculatefloodarea_OpenFileModifikation.Filter = "Textdateien | *.txt";
			calculatefloodarea_OpenFileModifikation.Title = "Gangnliniedatei auswählen...";
			// 
			// calculatefloodarea_BtnWeiter
			// 
			calculatefloodarea_BtnWeiter.Enabled = false;
			calculatefloodarea_BtnWeiter.Location = new System.Drawing.Point(23, 546);
			calculatefloodarea_BtnWeiter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			calculatefloodarea_BtnWeiter.Name = "calculatefloodarea_BtnWeiter";
			calculatefloodarea_BtnWeiter.Size = new System.Drawing.Size(108, 39);
			calculatefloodarea_BtnWeiter.TabIndex = 2;
			calculatefloodarea_BtnWeiter.Text = "weiter";
			calculatefloodarea_BtnWeiter.UseVisualStyleBackColor = true;
			calculatefloodarea_BtnWeiter.Click += new System.EventHandler(calculatefloodarea_BtnWeiter_Click);
			// 
			// calculatefloodarea_BtnAbbruch
			// 
			calculatefloodarea_BtnAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			calculatefloodarea_BtnAbbruch.Location = new System.Drawing.Point(139, 546);
			calculatefloodarea_BtnAbbruch.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			calculatefloodarea_BtnAbbruch.Name = "calculatefloodarea_BtnAbbruch";
			calculatefloodarea_BtnAbbruch.Size = new System.Drawing.Size(113, 39);
			calculatefloodarea_BtnAbbruch.TabIndex = 3;
			calculatefloodarea_BtnAbbruch.Text = "Abbrechen";
			calculatefloodarea_BtnAbbruch.UseVisualStyleBackColor = true;
			calculatefloodarea_BtnAbbruch.Click += new System.EventHandler(abbruch_Click);
			// 
			// calculatefloodarea_createNewXYFileDialog
			// 
			calculatefloodarea_createNewXYFileDialog.CheckFileExists = false;
			calculatefloodarea_createNewXYFileDialog.DefaultExt = "koo";
			calculatefloodarea_createNewXYFileDialog.ReadOnlyChecked = true;
			// 
			// toolTip_zuflussGanglinie
			// 
			toolTip_zuflussGanglinie.ShowAlways = true;
			// 
			// fng_rComboBoxInfiltrationsteilgebiete
			// 
			fng_rComboBoxInfiltrationsteilgebiete.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			fng_rComboBoxInfiltrationsteilgebiete.Enabled = false;
			fng_rComboBoxInfiltrationsteilgebiete.FormattingEnabled = true;
			fng_rComboBoxInfiltrationsteilgebiete.Location = new System.Drawing.Point(8, 142);
			fng_rComboBoxInfiltrationsteilgebiete.Margin = new System.Windows.Forms.Padding(4);
			fng_rComboBoxInfiltrationsteilgebiete.MIndex = 0;
			fng_rComboBoxInfiltrationsteilgebiete.Name = "fng_rComboBoxInfiltrationsteilgebiete";
			fng_rComboBoxInfiltrationsteilgebiete.Size = new System.Drawing.Size(372, 23);
			fng_rComboBoxInfiltrationsteilgebiete.TabIndex = 22;
			fng_rComboBoxInfiltrationsteilgebiete.SelectedIndexChanged += new System.EventHandler(fng_rComboBoxInfiltrationsteilgebiete_SelectedIndexChanged);
			// 
			// fng_rComboBoxInfiltration
			// 
			fng_rComboBoxInfiltration.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			fng_rComboBoxInfiltration.Enabled = false;
			fng_rComboBoxInfiltration.FormattingEnabled = true;
			fng_rComboBoxInfiltration.Location = new System.Drawing.Point(9, 41);
			fng_rComboBoxInfiltration.Margin = new System.Windows.Forms.Padding(4);
			fng_rComboBoxInfiltration.MIndex = 0;
			fng_rComboBoxInfiltration.Name = "fng_rComboBoxInfiltration";
			fng_rComboBoxInfiltration.Size = new System.Drawing.Size(372, 23);
			fng_rComboBoxInfiltration.TabIndex = 17;
			fng_rComboBoxInfiltration.SelectedIndexChanged += new System.EventHandler(Fng_rComboBoxInfiltration_SelectedIndexChanged);
			fng_rComboBoxInfiltration.KeyDown += new System.Windows.Forms.KeyEventHandler(Fng_rComboBoxInfiltration_KeyDown);
			// 
			// fng_TextBoxInfiltraion
			// 
			fng_TextBoxInfiltraion.BackColor = System.Drawing.Color.White;
			fng_TextBoxInfiltraion.Enabled = false;
			fng_TextBoxInfiltraion.Location = new System.Drawing.Point(9, 91);
			fng_TextBoxInfiltraion.Margin = new System.Windows.Forms.Padding(4);
			fng_TextBoxInfiltraion.Name = "fng_TextBoxInfiltraion";
			fng_TextBoxInfiltraion.Size = new System.Drawing.Size(332, 22);
			fng_TextBoxInfiltraion.TabIndex = 18;
			fng_TextBoxInfiltraion.TextChanged += new System.EventHandler(Fng_TextBoxInfiltraion_TextChanged);
			// 
			// calculatefloodarea_ComboBoxMoreGrid
			// 
			calculatefloodarea_ComboBoxMoreGrid.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			calculatefloodarea_ComboBoxMoreGrid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			calculatefloodarea_ComboBoxMoreGrid.Enabled = false;
			calculatefloodarea_ComboBoxMoreGrid.FormattingEnabled = true;
			calculatefloodarea_ComboBoxMoreGrid.Location = new System.Drawing.Point(12, 428);
			calculatefloodarea_ComboBoxMoreGrid.Margin = new System.Windows.Forms.Padding(5);
			calculatefloodarea_ComboBoxMoreGrid.MIndex = 0;
			calculatefloodarea_ComboBoxMoreGrid.Name = "calculatefloodarea_ComboBoxMoreGrid";
			calculatefloodarea_ComboBoxMoreGrid.Size = new System.Drawing.Size(372, 23);
			calculatefloodarea_ComboBoxMoreGrid.TabIndex = 10;
			calculatefloodarea_ComboBoxMoreGrid.SelectedIndexChanged += new System.EventHandler(gridToCalc_IndexChanged);
			calculatefloodarea_ComboBoxMoreGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(calculatefloodarea_ComboBoxMoreGrid_KeyDown);
			// 
			// calculatefloodarea_ComboBoxFlRauigkeit
			// 
			calculatefloodarea_ComboBoxFlRauigkeit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			calculatefloodarea_ComboBoxFlRauigkeit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			calculatefloodarea_ComboBoxFlRauigkeit.Enabled = false;
			calculatefloodarea_ComboBoxFlRauigkeit.FormattingEnabled = true;
			calculatefloodarea_ComboBoxFlRauigkeit.Location = new System.Drawing.Point(12, 42);
			calculatefloodarea_ComboBoxFlRauigkeit.Margin = new System.Windows.Forms.Padding(5);
			calculatefloodarea_ComboBoxFlRauigkeit.MIndex = 0;
			calculatefloodarea_ComboBoxFlRauigkeit.Name = "calculatefloodarea_ComboBoxFlRauigkeit";
			calculatefloodarea_ComboBoxFlRauigkeit.Size = new System.Drawing.Size(372, 23);
			calculatefloodarea_ComboBoxFlRauigkeit.TabIndex = 5;
			calculatefloodarea_ComboBoxFlRauigkeit.SelectedIndexChanged += new System.EventHandler(fliessRau_IndexChanged);
			calculatefloodarea_ComboBoxFlRauigkeit.KeyDown += new System.Windows.Forms.KeyEventHandler(calculatefloodarea_ComboBoxFlRauigkeit_KeyDown);
			// 
			// calculatefloodarea_ComboBoxFLrauh2
			// 
			calculatefloodarea_ComboBoxFLrauh2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			calculatefloodarea_ComboBoxFLrauh2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			calculatefloodarea_ComboBoxFLrauh2.Enabled = false;
			calculatefloodarea_ComboBoxFLrauh2.FormattingEnabled = true;
			calculatefloodarea_ComboBoxFLrauh2.Location = new System.Drawing.Point(12, 92);
			calculatefloodarea_ComboBoxFLrauh2.Margin = new System.Windows.Forms.Padding(5);
			calculatefloodarea_ComboBoxFLrauh2.MIndex = 0;
			calculatefloodarea_ComboBoxFLrauh2.Name = "calculatefloodarea_ComboBoxFLrauh2";
			calculatefloodarea_ComboBoxFLrauh2.Size = new System.Drawing.Size(372, 23);
			calculatefloodarea_ComboBoxFLrauh2.TabIndex = 3;
			calculatefloodarea_ComboBoxFLrauh2.SelectedIndexChanged += new System.EventHandler(FLrauh2IndexChanged);
			calculatefloodarea_ComboBoxFLrauh2.KeyDown += new System.Windows.Forms.KeyEventHandler(calculatefloodarea_ComboBoxFLrauh2_KeyDown);
			// 
			// calculatefloodarea_ComboBoxRauhSchwellenwert
			// 
			calculatefloodarea_ComboBoxRauhSchwellenwert.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			calculatefloodarea_ComboBoxRauhSchwellenwert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			calculatefloodarea_ComboBoxRauhSchwellenwert.Enabled = false;
			calculatefloodarea_ComboBoxRauhSchwellenwert.FormattingEnabled = true;
			calculatefloodarea_ComboBoxRauhSchwellenwert.Location = new System.Drawing.Point(12, 143);
			calculatefloodarea_ComboBoxRauhSchwellenwert.Margin = new System.Windows.Forms.Padding(5);
			calculatefloodarea_ComboBoxRauhSchwellenwert.MIndex = 0;
			calculatefloodarea_ComboBoxRauhSchwellenwert.Name = "calculatefloodarea_ComboBoxRauhSchwellenwert";
			calculatefloodarea_ComboBoxRauhSchwellenwert.Size = new System.Drawing.Size(372, 23);
			calculatefloodarea_ComboBoxRauhSchwellenwert.TabIndex = 1;
			calculatefloodarea_ComboBoxRauhSchwellenwert.SelectedIndexChanged += new System.EventHandler(rauhSchwellenwert_IndexChanged);
			calculatefloodarea_ComboBoxRauhSchwellenwert.KeyDown += new System.Windows.Forms.KeyEventHandler(calculatefloodarea_ComboBoxRauhSchwellenwert_KeyDown);
			// 
			// calculatefloodarea_ComboBoxGewaesser
			// 
			calculatefloodarea_ComboBoxGewaesser.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			calculatefloodarea_ComboBoxGewaesser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			calculatefloodarea_ComboBoxGewaesser.Enabled = false;
			calculatefloodarea_ComboBoxGewaesser.FormattingEnabled = true;
			calculatefloodarea_ComboBoxGewaesser.Location = new System.Drawing.Point(12, 84);
			calculatefloodarea_ComboBoxGewaesser.Margin = new System.Windows.Forms.Padding(5);
			calculatefloodarea_ComboBoxGewaesser.MIndex = 0;
			calculatefloodarea_ComboBoxGewaesser.Name = "calculatefloodarea_ComboBoxGewaesser";
			calculatefloodarea_ComboBoxGewaesser.Size = new System.Drawing.Size(440, 24);
			calculatefloodarea_ComboBoxGewaesser.TabIndex = 1;
			calculatefloodarea_ComboBoxGewaesser.SelectedIndexChanged += new System.EventHandler(calculatefloodarea_ComboBoxGewaesser_SelectedIndexChanged);
			calculatefloodarea_ComboBoxGewaesser.KeyDown += new System.Windows.Forms.KeyEventHandler(calculatefloodarea_ComboBoxGewaesser_KeyDown);
			// 
			// calculatefloodarea_TextBoxModifikation
			// 
			calculatefloodarea_TextBoxModifikation.Enabled = false;
			calculatefloodarea_TextBoxModifikation.Location = new System.Drawing.Point(12, 154);
			calculatefloodarea_TextBoxModifikation.Margin = new System.Windows.Forms.Padding(4);
			calculatefloodarea_TextBoxModifikation.Name = "calculatefloodarea_TextBoxModifikation";
			calculatefloodarea_TextBoxModifikation.Size = new System.Drawing.Size(397, 23);
			calculatefloodarea_TextBoxModifikation.TabIndex = 7;
			calculatefloodarea_TextBoxModifikation.TextChanged += new System.EventHandler(calculatefloodarea_TextBoxModifikation_TextChanged);
			// 
			// calculatefloodarea_TextBoxZuflussLinie
			// 
			calculatefloodarea_TextBoxZuflussLinie.Enabled = false;
			calculatefloodarea_TextBoxZuflussLinie.Location = new System.Drawing.Point(11, 96);
			calculatefloodarea_TextBoxZuflussLinie.Margin = new System.Windows.Forms.Padding(4);
			calculatefloodarea_TextBoxZuflussLinie.Name = "calculatefloodarea_TextBoxZuflussLinie";
			calculatefloodarea_TextBoxZuflussLinie.Size = new System.Drawing.Size(403, 22);
			calculatefloodarea_TextBoxZuflussLinie.TabIndex = 8;
			calculatefloodarea_TextBoxZuflussLinie.TextChanged += new System.EventHandler(calculatefloodarea_TextBoxZuflussLinie_TextChanged);
			// 
			// calculatefloodarea_TextBoxXYAusDatei
			// 
			calculatefloodarea_TextBoxXYAusDatei.Enabled = false;
			calculatefloodarea_TextBoxXYAusDatei.Location = new System.Drawing.Point(11, 165);
			calculatefloodarea_TextBoxXYAusDatei.Margin = new System.Windows.Forms.Padding(4);
			calculatefloodarea_TextBoxXYAusDatei.Name = "calculatefloodarea_TextBoxXYAusDatei";
			calculatefloodarea_TextBoxXYAusDatei.Size = new System.Drawing.Size(403, 22);
			calculatefloodarea_TextBoxXYAusDatei.TabIndex = 10;
			calculatefloodarea_TextBoxXYAusDatei.TextChanged += new System.EventHandler(calculatefloodarea_TextBoxXYAusDatei_TextChanged);
			// 
			// fng_ComboBoxIndexTeilgebiete
			// 
			fng_ComboBoxIndexTeilgebiete.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			fng_ComboBoxIndexTeilgebiete.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			fng_ComboBoxIndexTeilgebiete.Enabled = false;
			fng_ComboBoxIndexTeilgebiete.FormattingEnabled = true;
			fng_ComboBoxIndexTeilgebiete.Location = new System.Drawing.Point(195, 231);
			fng_ComboBoxIndexTeilgebiete.Margin = new System.Windows.Forms.Padding(4);
			fng_ComboBoxIndexTeilgebiete.MIndex = 0;
			fng_ComboBoxIndexTeilgebiete.Name = "fng_ComboBoxIndexTeilgebiete";
			fng_ComboBoxIndexTeilgebiete.Size = new System.Drawing.Size(259, 23);
			fng_ComboBoxIndexTeilgebiete.TabIndex = 18;
			fng_ComboBoxIndexTeilgebiete.SelectedIndexChanged += new System.EventHandler(Fng_ComboBoxIndexTeilgebiete_SelectedIndexChanged);
			fng_ComboBoxIndexTeilgebiete.KeyDown += new System.Windows.Forms.KeyEventHandler(Fng_ComboBoxIndexTeilgebiete_KeyDown);
			// 
			// fng_TextBoxWechselzeitpunkte
			// 
			fng_TextBoxWechselzeitpunkte.Enabled = false;
			fng_TextBoxWechselzeitpunkte.Location = new System.Drawing.Point(195, 165);
			fng_TextBoxWechselzeitpunkte.Margin = new System.Windows.Forms.Padding(4);
			fng_TextBoxWechselzeitpunkte.Name = "fng_TextBoxWechselzeitpunkte";
			fng_TextBoxWechselzeitpunkte.Size = new System.Drawing.Size(219, 22);
			fng_TextBoxWechselzeitpunkte.TabIndex = 13;
			fng_TextBoxWechselzeitpunkte.TextChanged += new System.EventHandler(Fng_TextBoxWechselzeitpunkte_TextChanged);
			// 
			// calculatefloodarea_TextBoxBeregnungGangLinie
			// 
			calculatefloodarea_TextBoxBeregnungGangLinie.Enabled = false;
			calculatefloodarea_TextBoxBeregnungGangLinie.Location = new System.Drawing.Point(195, 101);
			calculatefloodarea_TextBoxBeregnungGangLinie.Margin = new System.Windows.Forms.Padding(4);
			calculatefloodarea_TextBoxBeregnungGangLinie.Name = "calculatefloodarea_TextBoxBeregnungGangLinie";
			calculatefloodarea_TextBoxBeregnungGangLinie.Size = new System.Drawing.Size(219, 22);
			calculatefloodarea_TextBoxBeregnungGangLinie.TabIndex = 3;
			calculatefloodarea_TextBoxBeregnungGangLinie.TextChanged += new System.EventHandler(calculatefloodarea_TextBoxBeregnungGangLinie_TextChanged);
			// 
			// calculatefloodarea_ComboBoxBeregnungArea
			// 
			calculatefloodarea_ComboBoxBeregnungArea.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			calculatefloodarea_ComboBoxBeregnungArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			calculatefloodarea_ComboBoxBeregnungArea.Enabled = false;
			calculatefloodarea_ComboBoxBeregnungArea.FormattingEnabled = true;
			calculatefloodarea_ComboBoxBeregnungArea.Location = new System.Drawing.Point(195, 59);
			calculatefloodarea_ComboBoxBeregnungArea.Margin = new System.Windows.Forms.Padding(4);
			calculatefloodarea_ComboBoxBeregnungArea.MIndex = 0;
			calculatefloodarea_ComboBoxBeregnungArea.Name = "calculatefloodarea_ComboBoxBeregnungArea";
			calculatefloodarea_ComboBoxBeregnungArea.Size = new System.Drawing.Size(259, 23);
			calculatefloodarea_ComboBoxBeregnungArea.TabIndex = 1;
			calculatefloodarea_ComboBoxBeregnungArea.SelectedIndexChanged += new System.EventHandler(calculatefloodarea_ComboBoxBeregnungArea_SelectedIndexChanged);
			// 
			// calculatefloodarea_ComboBoxModell
			// 
			calculatefloodarea_ComboBoxModell.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			calculatefloodarea_ComboBoxModell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			calculatefloodarea_ComboBoxModell.FormattingEnabled = true;
			calculatefloodarea_ComboBoxModell.Location = new System.Drawing.Point(20, 39);
			calculatefloodarea_ComboBoxModell.Margin = new System.Windows.Forms.Padding(4);
			calculatefloodarea_ComboBoxModell.MIndex = 0;
			calculatefloodarea_ComboBoxModell.Name = "calculatefloodarea_ComboBoxModell";
			calculatefloodarea_ComboBoxModell.Size = new System.Drawing.Size(252, 23);
			calculatefloodarea_ComboBoxModell.TabIndex = 1;
			calculatefloodarea_ComboBoxModell.SelectedIndexChanged += new System.EventHandler(calculatefloodarea_ComboBoxModell_SelectedIndexChanged);
			calculatefloodarea_ComboBoxModell.KeyDown += new System.Windows.Forms.KeyEventHandler(calculatefloodarea_ComboBoxModell_KeyDown);
			// 
			// calculatefloodarea_CalculateFloodarea
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			AutoSize = true;
			AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			CancelButton = calculatefloodarea_BtnAbbruch;
			ClientSize = new System.Drawing.Size(909, 594);
			Controls.Add(calculatefloodarea_BtnAbbruch);
			Controls.Add(calculatefloodarea_BtnWeiter);
			Controls.Add(calculatefloodarea_GroupBoxOptional);
			Controls.Add(calculatefloodarea_GroupBoxGrundlagen);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			MaximizeBox = false;
			MaximumSize = new System.Drawing.Size(927, 641);
			MinimizeBox = false;
			MinimumSize = new System.Drawing.Size(509, 641);
			Name = "calculatefloodarea_CalculateFloodarea";
			SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			Text = "Berechnungen des Überschwemmungsbereiches";
			FormClosed += new System.Windows.Forms.FormClosedEventHandler(calculatefloodarea_CalculateFloodarea_FormClosed);
			VisibleChanged += new System.EventHandler(calculatefloodarea_CalculateFloodarea_VisibleChanged);
			calculatefloodarea_GroupBoxGrundlagen.ResumeLayout(false);
			calculatefloodarea_GroupBoxGrundlagen.PerformLayout();
			calculatefloodarea_TabsBerBerechnen.ResumeLayout(false);
			calculatefloodarea_TabWasserstand.ResumeLayout(false);
			calculatefloodarea_TabWasserstand.PerformLayout();
			calculatefloodarea_GroupBoxFlutHohe.ResumeLayout(false);
			calculatefloodarea_TabZufluss.ResumeLayout(false);
			calculatefloodarea_TabZufluss.PerformLayout();
			calculatefloodarea_TabBeregnung.ResumeLayout(false);
			calculatefloodarea_TabBeregnung.PerformLayout();
			fng_GroupGangEinheit.ResumeLayout(false);
			fng_GroupGangEinheit.PerformLayout();
			calculatefloodarea_GroupBoxOptional.ResumeLayout(false);
			calculatefloodarea_GroupBoxOptional.PerformLayout();
			fng_gBoxInfiltration.ResumeLayout(false);
			fng_gBoxInfiltration.PerformLayout();
			ResumeLayout(false);
		}
		#endregion

	}
}
