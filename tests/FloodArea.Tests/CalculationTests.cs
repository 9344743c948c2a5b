using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using ArcMap;
using ESRI.ArcGIS.Carto;
using FloodAreaExtension.Core;
using FloodAreaExtension.GUI;
using Xunit;

namespace FloodArea.Tests
{
    public class CalculationTests : TestFolder
    {

        public CalculationTests()
        {
            foreach (string file in Directory.GetFiles(Path.Combine(ArcMapHost.BinDir, "data", "examples")))
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
        }

        /// <summary>A water-level run from the command through both dialogs loads its six grids, stretched
        /// over their common range with the chosen ramp, as one group.</summary>
        [Fact]
        public void WaterLevelRunLoadsGroupedResultLayers()
        {
            MainWindow window = ArcMapHost.Start(Input("dem.tif"), Input("river.tif"));
            List<string> seen = Calculate(window, WaterLevel, s =>
            {
                Control<RadioButton>(s, "settings_KontLegende").Checked = true;
                Control<ComboBox>(s, "settings_comboBoxColorPalette").Text = "Yellow to Red";
            });

            GroupLayer group = Map(window).Layers.OfType<GroupLayer>().Single();
            Assert.StartsWith("OutputGroup_", group.Name);
            Assert.Equal(Grids(1, 6), group.Layers.Select(l => l.Name).Reverse());
            var renderers = group.Layers.Select(l => (RasterStretchColorRampRenderer)((RasterLayer)l).Renderer).ToList();
            Assert.All(renderers, r => Assert.Equal("Yellow to Red", r.ColorRamp.Name));
            Assert.Single(renderers.Select(r => r.StretchMax).Distinct());
            Assert.EndsWith(FloodAreaExt.ResourceManager.GetString("load_last_layer"), Assert.Single(seen));
            window.Close();
        }

        /// <summary>A run continued from the last grid of a run numbers its grids on and loads those. Its fng.xml
        /// holds what its dialog shows: the stored "continue from flood depths", water levels as levels (the default),
        /// and not the first run's water-level mode, roughness grid and point inflow, whose stored rasters were declined.</summary>
        [Fact]
        public void ContinuedRunLoadsTheNextGrids()
        {
            File.Copy(Input("dem.tif"), Input("rough.tif"));
            MainWindow window = ArcMapHost.Start(Input("dem.tif"), Input("river.tif"), Input("rough.tif"));
            MetaDataConfig.Write("FloodArea/CommonInfo/rBtnContinueGridRelElevation", "1");
            Calculate(window, f =>
            {
                WaterLevel(f);
                Control<RadioButton>(f, "calculatefloodarea_RadioButtonGelHohe").Checked = true;
                Select(f, "calculatefloodarea_ComboBoxFlRauigkeit", "rough.tif");
                Inflow(f);
            }, s => { });
            List<string> seen = Calculate(window, f =>
            {
                WaterLevel(f);
                Select(f, "calculatefloodarea_ComboBoxMoreGrid", Map(window).Layers.OfType<GroupLayer>().Single().Name + "\\o0006.tif");
            }, s => Control<RadioButton>(s, "settings_KlassLegende").Checked = true);

            Assert.EndsWith(FloodAreaExt.ResourceManager.GetString("load_last_layer"), Assert.Single(seen));
            GroupLayer next = Map(window).Layers.OfType<GroupLayer>().First();
            Assert.Equal(Grids(7, 12), next.Layers.Select(l => l.Name).Reverse());
            Assert.All(next.Layers, l => Assert.IsAssignableFrom<RasterClassifyColorRampRenderer>(((RasterLayer)l).Renderer));
            var fng = XDocument.Load(Path.Combine(dir, "tmp", "fng.xml")).Descendants().ToDictionary(e => e.Name.LocalName, e => e.Value);
            Assert.Equal("relative", fng["ContinuemodeHeight"]);
            Assert.Equal("absolute", fng["WaterLevelElevation"]);
            Assert.False(fng.ContainsKey("Roughness_ras") || fng.ContainsKey("HydrographPointsInput"));
            window.Close();
        }

        /// <summary>A grid without metadata may be continued from once the user agrees; its run numbers its grids
        /// from 1.</summary>
        [Fact]
        public void ContinuedFromAGridWithoutMetadataAfterAsking()
        {
            File.Copy(Input("river.tif"), Input("start.tif"));
            MainWindow window = ArcMapHost.Start(Input("dem.tif"), Input("river.tif"), Input("start.tif"));
            string question = FloodAreaExt.ResourceManager.GetString("calculatefloodarea_WeiterrechnenGridNoMeta");
            bool asked = false;
            Calculate(window, f =>
            {
                WaterLevel(f);
                Select(f, "calculatefloodarea_ComboBoxMoreGrid", "start.tif");
            }, s => { }, f =>
            {
                if (!Dialogs.MessageText(f).StartsWith(question)) return true;
                asked = true;
                f.DialogResult = DialogResult.Yes;
                return false;
            });

            Assert.True(asked);
            Assert.Equal(Grids(1, 6), Map(window).Layers.OfType<GroupLayer>().Single().Layers.Select(l => l.Name).Reverse());
            window.Close();
        }

        /// <summary>The progress listener skips a datagram that is no number and goes on with the next.</summary>
        [Fact]
        public void ProgressListenerSkipsADatagramThatIsNoNumber()
        {
            var status = new CalculationStatus();
            var listener = new Thread(() => FngUdpListener.StartListener(ref status));
            listener.Start();
            using (var sender = new UdpClient())
                for (int i = 0; i < 50 && status.simulationTime != 12.5; i++)
                {
                    foreach (string text in new[] { "running", "12.5" })
                        sender.Send(Encoding.UTF8.GetBytes(text), text.Length, "127.0.0.1", 12346);
                    Thread.Sleep(100);
                }
            FngUdpListener.DisconnectUdp();
            listener.Join();
            Assert.Equal(12.5, status.simulationTime);
        }

        /// <summary>The engine's exit status (the low byte of its code) reaches the user as the localised
        /// ErrDict text: a point-inflow run whose hydrograph has gone.</summary>
        [Fact]
        public void MissingHydrographShowsTheEnginesError()
        {
            MainWindow window = ArcMapHost.Start(Input("dem.tif"));
            List<string> seen = Calculate(window, f =>
            {
                Model(f);
                Inflow(f);
            }, s => File.Delete(Input("inflow_hydrograph.txt")));

            Assert.Contains(seen, s => s.EndsWith(FloodAreaExt.ResourceManager.GetString("txtNotFound") + " Error Code: -700"));
            Assert.DoesNotContain(Map(window).Layers, l => l is GroupLayer);
            window.Close();
        }

        /// <summary>The settings command opens the settings dialog alone; "back" stores its settings, and the
        /// dialog opened again shows them, the output mode and the flow directions among them.</summary>
        [Fact]
        public void SettingsCommandBackStoresTheSettings()
        {
            string author = "author " + Guid.NewGuid().ToString("N");
            MainWindow window = ArcMapHost.Start();
            // Depths without flow directions, and no continuation pending (its grid would give the settings).
            MetaDataConfig.Write("FloodArea/InputParameters/OutputSwitch", "3");
            MetaDataConfig.Write("FloodArea/CommonInfo/nrContinueCalculationGrid", "0");
            using (new Dialogs(Drive<settings_Settings>(s =>
            {
                Control<TextBox>(s, "settings_textBoxAutor").Text = author;
                Control<NumericUpDown>(s, "settings_numericUpDownSIntM").Value = 5;
                Control<RadioButton>(s, "settings_AbsHValues").Checked = true;
                Control<CheckBox>(s, "settings_ExtraFliessRichtungen").Checked = true;
                Control<Button>(s, "settings_Back").PerformClick();
            })))
                window.Click(window.Command("settingsCommand"));
            Assert.Equal(author, MetaDataConfig.Read("IdInfo/Citation/CiteInfo/Author"));
            Assert.Equal("300", MetaDataConfig.Read("FloodArea/InputParameters/SaveInterval"));
            bool[] shown = null;
            using (new Dialogs(Drive<settings_Settings>(s => shown = new[] { Control<RadioButton>(s, "settings_AbsHValues").Checked, Control<CheckBox>(s, "settings_ExtraFliessRichtungen").Checked })))
                window.Click(window.Command("settingsCommand"));
            Assert.Equal(new[] { true, true }, shown);
            window.Close();
        }

        /// <summary>Clicks the calculation command; fills the calculation dialog and clicks Weiter, fills the
        /// settings dialog (temporary and output folders here) and clicks Berechnen; other windows go to other, else
        /// are closed. Gives what was shown.</summary>
        private List<string> Calculate(MainWindow window, Action<Form> calculation, Action<Form> settings, Func<Form, bool> other = null)
        {
            var dialogs = new Dialogs(Drive<calculatefloodarea_CalculateFloodarea>(f =>
            {
                calculation(f);
                Control<Button>(f, "calculatefloodarea_BtnWeiter").PerformClick();
            }, Drive<settings_Settings>(s =>
            {
                Control<TextBox>(s, "settings_TextTmpDir").Text = Path.Combine(dir, "tmp");
                Control<TextBox>(s, "settings_TextDirOutGrid").Text = Path.Combine(dir, "out");
                Control<CheckBox>(s, "settings_Gruppierung").Checked = true;
                foreach (var time in new[] { "SIntH", "SIntM", "SIntS", "RainDurH", "RainDurM", "RainDurS" }.Zip(new[] { 0, 10, 0, 1, 0, 0 }, Tuple.Create))
                    Control<NumericUpDown>(s, "settings_numericUpDown" + time.Item1).Value = time.Item2;
                Directory.CreateDirectory(Path.Combine(dir, "tmp"));
                Directory.CreateDirectory(Path.Combine(dir, "out"));
                settings(s);
                Control<Button>(s, "settings_Berechnen").PerformClick();
            }, other)));
            using (dialogs)
                window.Click(window.Command("calculateFloodareaCommand"));
            return dialogs.Seen;
        }

        /// <summary>Answers a dialog of type T by running drive once outside the timer's tick (Mono does not
        /// tick again while a tick runs); it is closed only if still open afterwards, also when drive throws.
        /// Other windows go to inner, else are closed.</summary>
        private static Func<Form, bool> Drive<T>(Action<Form> drive, Func<Form, bool> inner = null)
        {
            bool started = false, done = false;
            return f =>
            {
                if (!(f is T)) return inner == null || inner(f);
                if (!started) { started = true; f.BeginInvoke((Action)(() => { try { drive(f); } finally { done = true; } })); }
                return done;
            };
        }

        private static void WaterLevel(Form f)
        {
            Model(f);
            Control<CheckBox>(f, "fng_chBoxWasserstand").Checked = true;
            Select(f, "calculatefloodarea_ComboBoxGewaesser", "river.tif");
        }

        private void Inflow(Form f)
        {
            Control<CheckBox>(f, "fng_chBoxPunkteinspeisung").Checked = true;
            Control<TextBox>(f, "calculatefloodarea_TextBoxZuflussLinie").Text = Input("inflow_hydrograph.txt");
            Control<TextBox>(f, "calculatefloodarea_TextBoxXYAusDatei").Text = Input("inflow_points.txt");
        }

        private static void Model(Form f)
        {
            Select(f, "calculatefloodarea_ComboBoxModell", "dem.tif");
            Control<ComboBox>(f, "calculatefloodarea_ComboBoxHochEinheit").SelectedItem = "meter";
        }

        private static void Select(Form f, string box, string item)
        {
            ComboBox combo = Control<ComboBox>(f, box);
            combo.SelectedIndex = combo.FindStringExact(item);
        }

        private static T Control<T>(Form f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }

        private static Map Map(MainWindow window) { return (Map)((ESRI.ArcGIS.ArcMapUI.IMxDocument)window.Application.Document).FocusMap; }

        private static IEnumerable<string> Grids(int first, int last) { return Enumerable.Range(first, last - first + 1).Select(n => "o" + n.ToString("D4") + ".tif"); }

        private string Input(string name) { return Path.Combine(dir, name); }
    }
}
