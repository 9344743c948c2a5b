using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using FloodAreaExtension.Core;
using FloodAreaExtension.GUI;
using FloodAreaExtension.GUI.CustomForms;
using FloodAreaXML;
using Xunit;

namespace FloodArea.Tests
{
    public class BuildInfoTests : TestFolder
    {
        private readonly string examples = Path.Combine(ArcMapHost.BinDir, "data", "examples");
        /// <summary>
        /// The Dialogs callback can be called again for a form that stays open, so a form is driven
        /// only on its first call; HashSet.Add gives false for a form already in the set.
        /// </summary>
        private readonly HashSet<Form> driven = new HashSet<Form>();
        /// <summary>
        /// This gathers what Dialogs recorded across every ShowBuildInfo call of one test, which
        /// lets the asserts check the whole sequence in order; xUnit gives each test a new
        /// instance.
        /// </summary>
        private readonly List<string> seen = new List<string>();

        /// <summary>Opens the build info from the menu and, once it shows, selects the grid and goes on with then (after the
        /// answering tick, so that the message boxes they open are answered too).</summary>
        private void ShowBuildInfo(string grid, Action<Form> then, Func<Form, bool> answer)
        {
            using (var dialogs = new Dialogs(f =>
            {
                // Any window other than the build-info dialog is left to answer; a true answer
                // lets Dialogs close that window.
                if (!(f is erstellinfo_ErstellInfo)) return answer(f);
                if (driven.Add(f))
                    f.BeginInvoke((Action)(() =>
                    {
                        var combo = Find<ComboBox>(f, "erstellinfo_ComboBoxSelektion");
                        // The combo lists file names without folders, so the grid path is reduced
                        // to its name; a name not in the list gives -1 and clears the selection.
                        combo.SelectedIndex = combo.Items.IndexOf(Path.GetFileName(grid));
                        then(f);
                    }));
                // Always false, so Dialogs never closes the build-info dialog itself: then, or the
                // dialog's own buttons, must end it.
                return false;
            }))
            {
                // dem.tif is loaded as a second raster so that the calculation dialog can pick it
                // as its model at 275.
                var window = ArcMapHost.Start(grid, Path.Combine(examples, "dem.tif"));
                window.Click(window.Command("erstellinfoCommand"));
                window.Close();
                seen.AddRange(dialogs.Seen);
            }
        }

        private static T Find<T>(Form f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }

        /// <summary>A water-level run of the engine on the examples: result grids with their sidecars.</summary>
        private string Run()
        {
            var config = new config_t
            {
                Citation = new Citation_t { Author = "engine", Comment = "run" },
                GeneralSettings = new GeneralSettings_t { RasterUnit = 1, OutputSwitch = 4, MaxExchangeQuantityPromille = 7 },
                CalculationOption = new CalculationOption_t { WaterLevel = true, WaterLevelSpecified = true },
                AdditionalOptions = new AdditionalOptions_t(),
                TimeSetup = new TimeTypes { SaveInterval = 1800, Duration = 3600 },
                Paths = new DataPaths { DTM_ras = Path.Combine(examples, "dem.tif"), WaterLevel_ras = Path.Combine(examples, "river.tif"), Output_dir = dir + "/run/", Temp_dir = dir + "/" }
            };
            string fng = Path.Combine(dir, "fng.xml");
            using (var writer = new StreamWriter(fng)) new XmlSerializer(typeof(config_t)).Serialize(writer, config);
            using (Process engine = Process.Start(new ProcessStartInfo("mono", Path.Combine(ArcMapHost.BinDir, "x64", "FloodArea.exe") + " " + fng) { UseShellExecute = false }))
            {
                engine.WaitForExit();
                Assert.Equal(0, engine.ExitCode);
            }
            // With two saves, the last grid has running number 2, hence o0002.tif in the output
            // folder under Output_dir.
            return Path.Combine(dir, "run", "output", "o0002.tif");
        }

        [Fact]
        public void ShowsHowAGridWasMadeKeepsTheEditedAuthorAndContinuesFromIt()
        {
            string grid = Run(), shown = null, author = null, continueGrid = null;
            var fields = new[] { "erstellinfoUCt0_TextCalcMod", "erstellinfoUCt0_TextGelaendeModell", "erstellinfoUCt0_TextGelModelHUnits", "erstellinfoUCt0_TextGewaesser",
                "erstellinfo_TextTmpDir", "erstellinfo_TextOutGrid", "erstellinfo_TextAbsHWerte", "erstellinfo_TextSaveIntervall", "erstellinfo_TextBerDauer",
                "erstellinfo_TextMaxExchangeVol", "erstellinfo_TextFliessRichtGeschw", "erstellinfo_TextLfNrGrid", "erstellinfo_TextSDauerGrid", "erstellinfo_TextBoxAutor" };
            Func<Form, bool> answer = f =>
            {
                // Answering the author-changed question with Yes sets DialogResult, which ends the
                // modal message box; false stops Dialogs from closing it as well.
                if (Dialogs.MessageText(f) == FloodAreaExt.ResourceManager.GetString("erstellinfo_AuthorChanged"))
                {
                    f.DialogResult = DialogResult.Yes;
                    return false;
                }
                if (!(f is calculatefloodarea_CalculateFloodarea)) return true;
                if (driven.Add(f))
                    f.BeginInvoke((Action)(() =>
                    {
                        // This records the continue grid that the build-info dialog preset, for
                        // the check at 299.
                        continueGrid = Find<RasterComboBox>(f, "calculatefloodarea_ComboBoxMoreGrid").rasterpath();
                        var model = Find<ComboBox>(f, "calculatefloodarea_ComboBoxModell");
                        model.SelectedIndex = model.Items.IndexOf("dem.tif");
                        Find<ComboBox>(f, "calculatefloodarea_ComboBoxHochEinheit").SelectedItem = "meter";
                        // Weiter opens the settings dialog, which this answer closes by returning
                        // true; the calculation dialog is then closed here.
                        Find<Button>(f, "calculatefloodarea_BtnWeiter").PerformClick();
                        f.Close();
                    }));
                return false;
            };
            ShowBuildInfo(grid, f =>
            {
                // Joins the field texts in the order of fields with "|", so that one string
                // compares all of them at 288.
                shown = string.Join("|", fields.Select(n => f.Controls.Find(n, true)[0].Text));
                // Changing the author is what makes OK ask the author-changed question that answer
                // accepts.
                Find<TextBox>(f, "erstellinfo_TextBoxAutor").Text = "Jane Hydro";
                Find<Button>(f, "erstellinfo_BtnOK").PerformClick();
            }, answer);
            // Trace of the expected values: 00:30:00 is SaveInterval 1800 s, both 01:00:00 values
            // match Duration 3600 s, 7 is MaxExchangeQuantityPromille, 2 is the running number of
            // o0002.tif, and engine is the author written into the config.
            Assert.Equal("WaterLevel |" + Path.Combine(examples, "dem.tif") + "|meter|" + Path.Combine(examples, "river.tif") + "|" + dir + "/|o0002.tif|Yes|00:30:00|01:00:00|7|Yes|2|01:00:00|engine", shown);

            ShowBuildInfo(grid, f =>
            {
                // A fresh dialog on the same grid shows the author that the first OK stored.
                author = Find<TextBox>(f, "erstellinfo_TextBoxAutor").Text;
                // The selection event again for the same grid (as picking it once more from disk gives) keeps "weiter rechnen" on.
                typeof(ComboBox).GetMethod("OnSelectedIndexChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Find<ComboBox>(f, "erstellinfo_ComboBoxSelektion"), new object[] { EventArgs.Empty });
                Find<Button>(f, "erstellinfo_BtnWeiterRechnen").PerformClick();
                // Weiter may already have closed the dialog, so it is closed here only if it is
                // still visible.
                if (f.Visible) f.Close();
            }, answer);
            Assert.Equal("Jane Hydro", author);
            Assert.Equal(grid, continueGrid);
            // Weiter passes the grid shown and its shown default, continuing from flood depths.
            Assert.Equal(grid, MetaDataConfig.Read("FloodArea/CommonInfo/ContinueCalculationGrid"));
            Assert.Equal("1", MetaDataConfig.Read("FloodArea/CommonInfo/rBtnContinueGridRelElevation"));
            // Covers both ShowBuildInfo calls: the load-last-layer notice comes first, then the
            // settings dialog that Weiter opened.
            Assert.Equal(new[] { "Attention: " + FloodAreaExt.ResourceManager.GetString("load_last_layer"), FloodAreaExt.ResourceManager.GetString("settings_Settings") + ": " }, seen);
        }

        [Fact]
        public void GridWithoutSidecarGivesNoMetadataMessageAndCannotBeContinued()
        {
            string grid = Path.Combine(dir, "dem.tif");
            // The copy has no .xml sidecar beside it, so the dialog finds no metadata for it.
            File.Copy(Path.Combine(examples, "dem.tif"), grid);
            bool canContinue = true;
            ShowBuildInfo(grid, f =>
            {
                canContinue = Find<Button>(f, "erstellinfo_BtnWeiterRechnen").Enabled;
                f.Close();
            }, f => true);
            Assert.False(canContinue);
            Assert.Equal(new[] { "Error: Error: " + FloodAreaExt.ResourceManager.GetString("erstellinfo_GridNoMeta") }, seen);
        }
    }
}
