/*
 * Drives the flow-direction dialog in the ArcMap host on two 2 x 2 grids written to the test
 * folder: a direction grid and a velocity grid. Each test gets its own window from the
 * constructor, closed in Dispose. Calculate fills the dialog, clicks Berechnen and waits for the
 * dialog to close itself, then reads the new layer from the top of the map.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using FloodAreaExtension.Core;
using FloodAreaExtension.GUI;
using Microsoft.Win32;
using OSGeo.GDAL;
using Xunit;

namespace FloodArea.Tests
{
    /// <summary>The flow-direction shapefile on a direction and a velocity grid of 2 x 2 cells of 10 m: three
    /// wet cells flowing east at 0.5, 1.5 and 7 m/s, one dry (NaN).</summary>
    public class FlowDirectionTests : TestFolder
    {
        private readonly ArcMap.MainWindow window;

        public FlowDirectionTests()
        {
            // The installer's part: Python's install path holds the pythonw.exe stand-in.
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Python\PythonCore\2.7\InstallPath", "", Path.GetFullPath(Path.Combine(ArcMapHost.BinDir, "..", "stubs", "Python")) + "/");
            // These file names are the ones Fill selects in the dialog's combo boxes, so both
            // places must change together.
            window = ArcMapHost.Start(Grid("d0001.tif", 90, 90, 90, float.NaN), Grid("v0001.tif", 0.5f, 1.5f, 7, float.NaN));
        }

        public override void Dispose()
        {
            window.Close();
            base.Dispose();
        }

        [Fact]
        public void ShapefileOfTheWetCellsIsAddedWithItsRenderer()
        {
            IGeoFeatureLayer layer = Calculate();
            Assert.Equal("flowDir", layer.Name);
            // Each string is x and y of the point, then vel and dir. Cells of 10 m from (0, 20)
            // down have centres (5, 15), (15, 15), (5, 5) and (15, 5); the fourth cell is NaN and
            // gives no point.
            Assert.Equal(new[] { "5 15 0.5 90", "15 15 1.5 90", "5 5 7 90" }, Features(layer).Select(f =>
                string.Join(" ", ((IPoint)f.Shape).X, ((IPoint)f.Shape).Y, f.get_Value(f.Fields.FindField("vel")), f.get_Value(f.Fields.FindField("dir")))));
            var renderer = (ClassBreaksRendererClass)layer.Renderer;
            Assert.Equal("vel", renderer.Field);
            Assert.Equal("dir", renderer.RotationField);
            Assert.Equal(esriSymbolRotationType.esriRotateSymbolGeographic, renderer.RotationType);
        }

        /// <summary>Each point falls into the class its label names (0.5 fell into "1 &lt; x &lt; 2", 7 into none).</summary>
        [Fact]
        public void VelocitiesFallIntoTheClassesTheirLabelsName()
        {
            IGeoFeatureLayer layer = Calculate();
            var renderer = (ClassBreaksRendererClass)layer.Renderer;
            // For each feature, finds the break whose symbol is the very object SymbolByFeature
            // returns and takes its label; Single fails if no break, or more than one, holds that
            // symbol.
            Assert.Equal(new[] { "< 1", "1 < x < 2", "> 4" }, Features(layer).Select(f =>
                renderer.get_Label(Enumerable.Range(0, renderer.BreakCount).Single(i => renderer.get_Symbol(i) == renderer.get_SymbolByFeature(f)))));
        }

        [Fact]
        public void OutputFolderThatDoesNotExistKeepsBerechnenDisabled()
        {
            bool? enabled = null;
            using (var dialogs = new Dialogs(f =>
            {
                // The handler fills whatever modal form it gets and reads the button's state at
                // that moment, so the flow-direction dialog must be the first form shown.
                Fill(f, Path.Combine(dir, "missing"));
                enabled = Find<Button>(f, "fliessrichtung_BtnBerechnen").Enabled;
                return true;
            }))
                window.Click(window.Command("fliessrichtungCommand"));
            Assert.False(enabled);
        }

        /// <summary>An interpreter that cannot be started is reported, and Berechnen can be clicked again.</summary>
        [Fact]
        public void PythonThatCannotStartIsReported()
        {
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Python\PythonCore\2.7\InstallPath", "", dir + "/");
            bool enabledAgain = false;
            var dialogs = new Dialogs(f =>
            {
                if (!(f is fliessrichtung_Fliessrichtung)) return true;
                // The Tag marks the dialog as filled, so later ticks only re-read the button;
                // Dialogs sets Tag to answered once the handler returns true.
                if (f.Tag == null)
                {
                    f.Tag = "started";
                    Fill(f, dir);
                    Find<Button>(f, "fliessrichtung_BtnBerechnen").PerformClick();
                }
                enabledAgain = Find<Button>(f, "fliessrichtung_BtnBerechnen").Enabled;
                // Returning false keeps the dialog open while Berechnen is disabled; once it is
                // enabled again, the dialog is closed and the Click below returns.
                return enabledAgain;
            });
            using (dialogs)
                window.Click(window.Command("fliessrichtungCommand"));
            Assert.True(enabledAgain);
            Assert.Contains(dialogs.Seen, s => s.EndsWith(FloodAreaExt.ResourceManager.GetString("stuff_operationFailed") + "!"));
        }

        /// <summary>Picks the grids and the folder in the dialog, clicks Berechnen and waits until the dialog closes
        /// itself; the layer on top of the map.</summary>
        private IGeoFeatureLayer Calculate()
        {
            var watch = Stopwatch.StartNew();
            using (var dialogs = new Dialogs(f =>
            {
                if (f is fliessrichtung_Fliessrichtung && f.Tag == null)
                {
                    f.Tag = "started";
                    Fill(f, dir);
                    Find<Button>(f, "fliessrichtung_BtnBerechnen").PerformClick();
                }
                // Other modal forms, such as error messages, are closed and recorded at once,
                // which makes the Assert.Empty fail. The flow dialog is only forced shut after 60
                // s, so a run that hangs still ends.
                return !(f is fliessrichtung_Fliessrichtung) || watch.Elapsed.TotalSeconds > 60;
            }))
            {
                window.Click(window.Command("fliessrichtungCommand"));
                Assert.Empty(dialogs.Seen);
            }
            // The new shapefile layer is expected at index 0, above the two grids.
            return (IGeoFeatureLayer)((ESRI.ArcGIS.ArcMapUI.IMxDocument)window.Application.Document).FocusMap.get_Layer(0);
        }

        private static void Fill(Form f, string folder)
        {
            foreach (var pick in new[] { "fliessrichtung_ComboBoxRichtungGrid d0001.tif", "fliessrichtung_ComboBoxFlowVelocity v0001.tif" }.Select(s => s.Split(' ')))
            {
                ComboBox box = Find<ComboBox>(f, pick[0]);
                // IndexOf gives -1 for a file that is not listed, which clears the selection
                // instead of throwing.
                box.SelectedIndex = box.Items.IndexOf(pick[1]);
            }
            Find<TextBox>(f, "fliessrichtung_TextBoxAusgabeDir").Text = folder;
        }

        private static T Find<T>(Form f, string name) where T : Control { return (T)f.Controls.Find(name, true).Single(); }

        private static IFeature[] Features(IFeatureLayer layer)
        {
            IFeatureCursor cursor = layer.FeatureClass.Search(null, false);
            // At most four features are read, one per grid cell, stopping at the first null from
            // the cursor.
            return Enumerable.Range(0, 4).Select(i => cursor.NextFeature()).TakeWhile(f => f != null).ToArray();
        }

        private string Grid(string name, params double[] values)
        {
            return WriteGrid(Path.Combine(dir, name), DataType.GDT_Float32, 10, 0, 20, 2, 2, values);
        }
    }
}
