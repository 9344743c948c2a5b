using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using FloodAreaExtension.GUI;
using OSGeo.GDAL;
using Xunit;
using StatusBar = ESRI.ArcGIS.esriSystem.StatusBar;

namespace FloodArea.Tests
{
    /// <summary>The dialogs Assign legend, Sum of grid values and Available memory,
    /// opened from the FloodArea menu of the ArcMap stand-in and driven through their controls.</summary>
    public class DialogTests : TestFolder
    {

        /// <summary>Integer cells 0..11 (cell size 1) without the four NoData cells give 66 - 0 - 3 - 6 - 9 = 48;
        /// float cells 0.5 (2.5 m cells) give 20 x 0.5 x 6.25 = 62.5.</summary>
        [Fact]
        public void SumsUnmaskedCellsTimesCellArea()
        {
            string ints = Grid("ints.tif", DataType.GDT_Int32, 1, 0, 4, 3, (c, r) => (r + c) % 3 == 0 ? -1 : r * 4 + c);
            string floats = Grid("floats.tif", DataType.GDT_Float32, 2.5, 0, 5, 4, (c, r) => 0.5);
            Assert.Equal(new[] { "48.0", "62.5" }, Sums(ints, floats));
        }

        /// <summary>A grid summing to 0 must not leave the status bar's progress bar shown.</summary>
        [Fact]
        public void ZeroSumHidesTheProgressBar()
        {
            Assert.Equal(new[] { "0.0" }, Sums(Grid("zero.tif", DataType.GDT_Float32, 1, 0, 3, 2, (c, r) => 0)));
        }

        private string[] Sums(params string[] grids)
        {
            var sums = new List<string>();
            using (var dialogs = new Dialogs(f =>
            {
                if (!(f is sumgridvalues_SumGridValues)) return true;
                foreach (string grid in grids)
                {
                    Find<ComboBox>(f, "sumgridvalues_ComboBoxRaster").SelectedItem = Path.GetFileName(grid);
                    sums.Add(Find<TextBox>(f, "sumgridvalues_TextBoxSumme").Text);
                }
                return true;
            }))
            {
                var window = ArcMapHost.Start(grids);
                window.Click(window.Command("sumGridValuesCommand"));
                Assert.Single(dialogs.Seen);
                Assert.False(((StatusBar)window.Application.StatusBar).ProgressVisible);
                window.Close();
            }
            return sums.ToArray();
        }

        /// <summary>300 x 150 cells, 10000 of them NoData: (45000 - 10000) x 80 / 1048576 = 2 MB needed.</summary>
        [Fact]
        public void MemoryNeededForCellsWithValues()
        {
            string grid = Grid("mem.tif", DataType.GDT_Byte, 1, 0, 300, 150, (c, r) => r * 300 + c < 10000 ? -1 : 1);
            string[] texts = null;
            using (var dialogs = new Dialogs(f =>
            {
                if (!(f is memavailable_MemAvailable)) return true;
                Find<ComboBox>(f, "memavailable_gridAuswahl").SelectedItem = "mem.tif";
                texts = new[] { "Needed", "Available", "Free" }.Select(n => Find<TextBox>(f, "memavailable_TextBoxMem" + n).Text).ToArray();
                return true;
            }))
            {
                var window = ArcMapHost.Start(grid);
                window.Click(window.Command("memAvailableCommand"));
                Assert.Single(dialogs.Seen);
                window.Close();
            }
            long[] mb = texts.Select(t => long.Parse(t.Replace(" MB", ""))).ToArray();
            Assert.Equal(2, mb[0]);
            Assert.Equal(mb[1] - 2, mb[2]);
        }

        /// <summary>The legend of the template (left) is copied to the two targets (middle, right) holding the same
        /// values, with its transparency: each target cell is then drawn in the colour of the template's cell. Each
        /// target has a renderer of its own, on its own raster, and a classified one has all of the template's breaks.</summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void LegendOfTemplateShowsOnTarget(bool classified)
        {
            Func<int, int, double> values = (c, r) => c * 10;
            string template = Grid("template.tif", DataType.GDT_Float32, 1, 0, 10, 2, values);
            string target = Grid("target.tif", DataType.GDT_Int32, 1, 20, 10, 2, values);
            string target2 = Grid("target2.tif", DataType.GDT_Int32, 1, 40, 10, 2, values);
            using (var dialogs = new Dialogs(f =>
            {
                if (!(f is legende_Legende)) return true;
                Find<ListBox>(f, "legende_ListBoxLayer").SetSelected(1, true);
                Find<ListBox>(f, "legende_ListBoxLayer").SetSelected(2, true);
                Find<ComboBox>(f, "legende_rcBoxThemaWalh").SelectedItem = "template.tif";
                Find<CheckBox>(f, "legende_CheckBoxTransparenz").Checked = true;
                Find<Button>(f, "legende_BtnOk").PerformClick();
                return true;
            }))
            {
                var window = ArcMapHost.Start(target2, target, template);
                Map map = (Map)((IMxDocument)window.Application.Document).FocusMap;
                RasterLayer layer = (RasterLayer)map.Layers[0];
                layer.Renderer = classified ? Classified(layer) : Stretched(layer);
                layer.Transparency = 40;
                window.Click(window.Command("legendeCommand"));
                Assert.Single(dialogs.Seen);
                RasterLayer[] targets = { (RasterLayer)map.Layers[1], (RasterLayer)map.Layers[2] };
                Assert.All(targets, t => Assert.Equal(40, t.Transparency));
                Assert.All(targets, t => Assert.Same(t.Raster, ((IRasterRenderer)t.Renderer).Raster));
                if (classified)
                    Assert.All(targets, t => Assert.Equal(Enumerable.Range(0, 4).Select(((IRasterClassifyColorRampRenderer)layer.Renderer).get_Break),
                        Enumerable.Range(0, 4).Select(((IRasterClassifyColorRampRenderer)t.Renderer).get_Break)));
                using (Bitmap image = new Bitmap(500, 20))
                using (Graphics g = Graphics.FromImage(image))
                {
                    map.Draw(g, new Rectangle(0, 0, 500, 20));
                    Assert.All(Enumerable.Range(0, 10), c => Assert.Equal(image.GetPixel(c * 10 + 5, 5), image.GetPixel(205 + c * 10, 5)));
                    Assert.All(Enumerable.Range(0, 10), c => Assert.Equal(image.GetPixel(c * 10 + 5, 5), image.GetPixel(405 + c * 10, 5)));
                }
                window.Close();
            }
        }

        /// <summary>The memory bar is drawn to the control's size also where only a part of it is repainted: Used 2,
        /// Needed 3, Free 5 give green from 40 % of the width on.</summary>
        [Fact]
        public void MemoryBarPaintedInPartsKeepsItsScale()
        {
            using (var bar = new PaintedBar { Size = new Size(204, 20), Used = 2, Needed = 3, Free = 5 })
            using (Bitmap image = new Bitmap(204, 20))
            using (Graphics g = Graphics.FromImage(image))
            {
                g.SetClip(new Rectangle(102, 0, 102, 20));
                bar.Paint(new PaintEventArgs(g, new Rectangle(102, 0, 102, 20)));
                Assert.Equal(Color.Green.ToArgb(), image.GetPixel(150, 10).ToArgb());
            }
        }

        private class PaintedBar : FloodAreaExtension.GUI.CustomForms.MemoryBar
        {
            public void Paint(PaintEventArgs e) { OnPaint(e); }
        }

        private static IRasterRenderer Stretched(RasterLayer layer)
        {
            var renderer = new RasterStretchColorRampRenderer { Raster = layer.Raster, Invert = true, UseCustomStretchMinMax = true, CustomStretchMin = 20, CustomStretchMax = 60 };
            renderer.ColorRamp = (IColorRamp)new StyleGalleryClass().get_Items("Color Ramps", "", "").Next().Item;
            renderer.Update();
            return renderer;
        }

        private static IRasterRenderer Classified(RasterLayer layer)
        {
            var renderer = new RasterClassifyColorRampRenderer { Raster = layer.Raster, ClassCount = 3 };
            for (int i = 0; i < 3; i++)
            {
                renderer.set_Break(i, i * 25);
                renderer.set_Symbol(i, new SimpleFillSymbol { Color = new RgbColor { RGB = 0xFF << (8 * i) } });
            }
            renderer.Update();
            return renderer;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>A grid of cols x rows cells of the given size from (x0, 0) down; negative values are NoData.</summary>
        private string Grid(string name, DataType type, double cell, double x0, int cols, int rows, Func<int, int, double> value)
        {
            double[] cells = Enumerable.Range(0, cols * rows).Select(i => value(i % cols, i / cols)).Select(v => v < 0 && type == DataType.GDT_Byte ? 255 : v).ToArray();
            return WriteGrid(Path.Combine(dir, name), type, cell, x0, 0, cols, rows, cells, type == DataType.GDT_Byte ? 255 : -1);
        }
    }
}
