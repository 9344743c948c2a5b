/*
 * Exercises the FAToolBox function factory and its Durchfluss tool through the geoprocessing
 * interfaces, the way ArcToolbox calls them. Each test builds its inputs in its own test folder:
 * Grid writes uniform GeoTIFFs numbered by prefix into named subfolders, and Shapefile writes line
 * or point layers. Parameters turns plain text values into the tool's parameter array, which the
 * test then passes to Validate or Execute. A Dialogs instance stays open around calls that may
 * raise dialogs, and its Seen texts are checked afterwards. Results are read back with OGR and
 * from q.csv in the test folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geoprocessing;
using FloodAreaTools;
using OSGeo.GDAL;
using OSGeo.OGR;
using Xunit;

namespace FloodArea.Tests
{
    public class ToolboxTests : TestFolder
    {

        [Fact]
        public void AbsentPlugInIsReportedAndSkipped()
        {
            using (var dialogs = new Dialogs())
            {
                // Asking for the executor function must give null rather than throw, and one of
                // the recorded dialog texts must name the DLL.
                Assert.Null(new FAToolBox().GetFunction("FloodAreaExecute"));
                Assert.Contains(dialogs.Seen, s => s.Contains("FAExecutor.dll"));
            }
        }

        [Fact]
        public void ToolboxListsDurchfluss()
        {
            using (new Dialogs())
            {
                IGPFunctionFactory toolbox = new FAToolBox();
                IEnumGPName names = toolbox.GetFunctionNames();
                var listed = new List<string>();
                // Next returns null after the last name, which ends the loop; the toolbox must
                // offer exactly one function.
                for (IGPName name = names.Next(); name != null; name = names.Next()) listed.Add(name.Name);
                Assert.Equal(new[] { "Durchfluss" }, listed);
                Assert.Equal("Durchfluss", toolbox.GetFunction("Durchfluss").Name);
            }
        }

        /// <summary>Uniform flow east (direction 80° + correction 10°), speed 2 m/s, depth 1, 2, 3 m in grids 1..3
        /// of 5 minutes: Q = depth x speed x width across the flow = 60, 120, 180 for a 30 m north-south line and
        /// 20, 40, 60 for a line rising 10 m over 20 m to the east.</summary>
        [Fact]
        public void DischargeThroughTwoLinesForThreeGrids()
        {
            // For each number 1..3, a velocity grid of 2 and a direction grid of 80 are written
            // with the same number. Only the output grid, whose value n is the depth, goes into
            // the semicolon-separated list.
            string rasters = string.Join(";", new[] { 1, 2, 3 }.Select(n =>
            {
                Grid("velocity", "v", n, 2);
                Grid("direction", "d", n, 80);
                return Grid("output", "o", n, n);
            }));
            // Line one runs from (20, 5) to (20, 35) and line two from (10, 10) to (30, 20), both
            // inside the 40 x 40 m grid extent.
            string lines = Shapefile("lines.shp", wkbGeometryType.wkbLineString, new[] { 20, 5, 20, 35 }, new[] { 10, 10, 30, 20 });
            using (var dialogs = new Dialogs())
            {
                IGPFunction tool = new FAToolBox().GetFunction("Durchfluss");
                // The parameters are the lines, the output grid list, the result shapefile, the
                // test folder, two empty values, a correction of 10 degrees, 5 minutes per grid
                // and one empty value.
                IArray parameters = Parameters(tool, lines, rasters, Path.Combine(dir, "q.shp"), dir, "", "", "10", "5", "");
                tool.Execute(parameters, null, null, new GPMessagesClass());
                // A successful run must not raise any dialog.
                Assert.Empty(dialogs.Seen);
            }
            using (DataSource result = Ogr.Open(Path.Combine(dir, "q.shp"), 0))
            {
                Layer layer = result.GetLayerByIndex(0);
                // Features come back in creation order, so line one expects 60 per metre of depth
                // and line two expects 20.
                foreach (int q in new[] { 60, 20 })
                {
                    Feature line = layer.GetNextFeature();
                    // Rounding to nine decimals absorbs floating-point error from the 80° + 10°
                    // direction, since cos 90° is not exactly zero in doubles.
                    Assert.Equal(new double[] { q, 2 * q, 3 * q }, new[] { "Q0001", "Q0002", "Q0003" }.Select(f => Math.Round(line.GetFieldAsDouble(f), 9)));
                }
            }
            Assert.Equal("time_min;0;1|5;60;20|10;120;40|15;180;60", string.Join("|", File.ReadAllLines(Path.Combine(dir, "q.csv"))));
        }

        [Fact]
        public void ValidateRefusesPointShapefile()
        {
            string points = Shapefile("points.shp", wkbGeometryType.wkbPoint, new[] { 20, 20 });
            IGPFunction tool = new FADurchflussTool.FADurchflussTool();
            using (var dialogs = new Dialogs())
            {
                // Only the geometry of the single point is wrong here, so the first message must
                // be the geometry complaint, with no dialog shown.
                IGPMessages messages = tool.Validate(Parameters(tool, points, Grid("output", "o", 1, 1), Path.Combine(dir, "q.shp"), "", "", "", "0", "5", ""), true, null);
                Assert.Equal("Parameter 0: Wrong Feature Geometry detected. Must be Line,Polyline!", messages.GetMessage(0).Description);
                Assert.Empty(dialogs.Seen);
            }
        }

        /// <summary>Raster layers chosen from the map count as found, as files do.</summary>
        [Fact]
        public void ValidateAcceptsRasterLayers()
        {
            string lines = Shapefile("lines.shp", wkbGeometryType.wkbLineString, new[] { 20, 5, 20, 35 });
            IGPFunction tool = new FADurchflussTool.FADurchflussTool();
            IArray parameters = Parameters(tool, lines, Grid("output", "o", 1, 1), Path.Combine(dir, "q.shp"), "", "", "", "0", "5", "");
            var layers = new GPMultiValueClass();
            foreach (int n in new[] { 1, 2 })
            {
                var layer = new GPRasterDataLayerClass();
                layer.SetAsText(Grid("output", "o", n, n));
                layers.AddValue(layer);
            }
            ((IGPParameterEdit3)parameters.get_Element(1)).Value = layers;
            Assert.Equal(0, tool.Validate(parameters, true, null).Count);
        }

        /// <summary>A run that fails (its output folder is missing) ends with an error in the tool's messages.</summary>
        [Fact]
        public void FailedRunReportsAnError()
        {
            string lines = Shapefile("lines.shp", wkbGeometryType.wkbLineString, new[] { 20, 5, 20, 35 });
            IGPFunction tool = new FADurchflussTool.FADurchflussTool();
            var messages = new GPMessagesClass();
            using (var dialogs = new Dialogs())
                tool.Execute(Parameters(tool, lines, Grid("output", "o", 1, 1), Path.Combine(dir, "missing", "q.shp"), "", "", "", "0", "5", ""), null, null, messages);
            Assert.True(messages.IsError());
        }

        /// <summary>Fills the tool's parameters with values as ArcToolbox does.</summary>
        private static IArray Parameters(IGPFunction tool, params string[] values)
        {
            // Starting from the tool's own parameter list means parameters past the given values
            // keep their defaults.
            IArray parameters = tool.ParameterInfo;
            for (int i = 0; i < values.Length; i++)
            {
                IGPParameter3 parameter = (IGPParameter3)parameters.get_Element(i);
                ((IGPParameterEdit3)parameter).Value = parameter.DataType.CreateValue(values[i]);
            }
            return parameters;
        }

        /// <summary>A 4 x 4 grid of 10 m cells from (0, 40) with one value, as the engine lays them out.</summary>
        private string Grid(string folder, string prefix, int number, float value)
        {
            // Files are named by prefix plus a four-digit number, for example o0002.tif in the
            // output folder; CreateDirectory leaves an existing folder alone.
            string path = Path.Combine(Directory.CreateDirectory(Path.Combine(dir, folder)).FullName, prefix + number.ToString("0000") + ".tif");
            // All 16 cells hold the value, and with 10 m cells from (0, 40) the grid covers x
            // 0..40 and y 0..40.
            return WriteGrid(path, DataType.GDT_Float32, 10, 0, 40, 4, 4, Enumerable.Repeat((double)value, 16).ToArray());
        }

        private string Shapefile(string name, wkbGeometryType type, params int[][] shapes)
        {
            Ogr.RegisterAll();
            string path = Path.Combine(dir, name);
            using (DataSource source = Ogr.GetDriverByName("ESRI Shapefile").CreateDataSource(path, null))
            {
                // The layer gets no attribute fields, so only geometries are stored.
                Layer layer = source.CreateLayer(Path.GetFileNameWithoutExtension(name), null, type, null);
                foreach (int[] xy in shapes)
                {
                    Geometry shape = new Geometry(type);
                    // Each array holds flat x, y pairs, so { 20, 5, 20, 35 } becomes a two-point
                    // line and { 20, 20 } a single point.
                    for (int i = 0; i < xy.Length; i += 2) shape.AddPoint_2D(xy[i], xy[i + 1]);
                    Feature feature = new Feature(layer.GetLayerDefn());
                    feature.SetGeometry(shape);
                    layer.CreateFeature(feature);
                }
            }
            // The data source has been disposed by now, which writes the shapefile to disk before
            // its path is used.
            return path;
        }
    }
}
