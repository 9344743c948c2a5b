using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geoprocessing;

namespace FADurchflussTool
{
    /// <summary>
    /// Durchfluss durch Querschnittslinien: the discharge through each cross-section line for each selected result grid.
    /// What the tool leaves open is chosen here:
    /// - Grids: the selected grid o#### holds the water depth [m], its time is #### x zStep [min]. Its partners v####
    ///   (speed [m/s]) and d#### (direction) have the same number and extension and lie beside it (where Validate looks
    ///   for them) or in the engine's folders ..\velocity and ..\direction.
    /// - Angles in degrees, geographic: 0 = north, clockwise, as the engine writes its direction grids (the direction
    ///   the water flows to) and the extension turns its flow-direction arrows; dir = grid value + angCorrection.
    /// - Sample points: each part of a line is cut into equal pieces no longer than the depth grid's cell size; a piece
    ///   is sampled at its centre and stands for its length (flowWidth).
    /// - flow = depth x speed x flowWidth x cos(dir - WNormale) [m³/s], WNormale = direction of the line's right-hand
    ///   normal: water crossing a line from its left to its right side (seen along the line) counts positive. Dry cells
    ///   (depth &lt;= 0), NoData and points outside the grids give no flow. Discharge of a line = sum of its flows.
    /// - Output line shapefile: the input lines with their fields and a field Q#### (double, m³/s) per grid.
    /// - out_DIR_CSV: &lt;output shapefile name&gt;.csv, a row per grid (by time): time_min;discharge of each line.
    /// - out_DIR_Graph: &lt;name&gt;.png per line, its hydrograph; name = the line's value of field out_Graph_Names,
    ///   without it the line's FID.
    /// - out_DIR_Debug: samplepoints.shp, a point per sample point and grid: LINE (FID), GRID (####) and the DebugData.
    /// </summary>
    public class Processing
    {
        private static readonly string[] debugFields = { "speed", "dir", "depth", "WNormale", "flowWidth", "flow" };
        private readonly IGPUtilities gpUtilities = new GPUtilitiesClass();

        public void run(IFeatureClass sectionLine, ArrayList rasters, string out_Shape_Line, string out_DIR_CSV, string out_DIR_Graph,
            string out_DIR_Debug, int angCorrection, double zStep, string out_Graph_Names)
        {
            // grids by time: number of the depth grid; depth, velocity and direction raster
            List<KeyValuePair<FileNumber, IRaster2[]>> grids = new List<KeyValuePair<FileNumber, IRaster2[]>>();
            foreach (IRasterDataset depth in rasters)
            {
                Match match = Regex.Match(Path.GetFileName(depth.CompleteName), @"(\d+)(\.[^.]*)?$");
                FileNumber number;
                number.numberS = match.Groups[1].Value;
                number.ext = match.Groups[2].Value;
                number.numberI = int.Parse(number.numberS);
                grids.Add(new KeyValuePair<FileNumber, IRaster2[]>(number, new IRaster2[] { (IRaster2)depth.CreateDefaultRaster(),
                    partner(depth.CompleteName, "v", "velocity", number), partner(depth.CompleteName, "d", "direction", number) }));
            }
            grids.Sort((a, b) => a.Key.numberI.CompareTo(b.Key.numberI));
            double cellSize = ((IRasterProps)grids[0].Value[0]).MeanCellSize().X;

            IFieldsEdit lineFields = new FieldsClass();
            for (int i = 0; i < sectionLine.Fields.FieldCount; i++) lineFields.AddField(sectionLine.Fields.get_Field(i));
            foreach (KeyValuePair<FileNumber, IRaster2[]> grid in grids) lineFields.AddField(newField("Q" + grid.Key.numberS, esriFieldType.esriFieldTypeDouble));
            IFeatureClass outLines = create(out_Shape_Line, (IFields)lineFields);
            IFeatureClass debugPoints = null;
            if (out_DIR_Debug != "")
            {
                IFieldsEdit pointFields = new FieldsClass();
                IGeometryDefEdit pointDef = new GeometryDefClass();
                pointDef.GeometryType_2 = esriGeometryType.esriGeometryPoint;
                IFieldEdit shapeField = (IFieldEdit)newField("Shape", esriFieldType.esriFieldTypeGeometry);
                shapeField.GeometryDef_2 = (IGeometryDef)pointDef;
                pointFields.AddField((IField)shapeField);
                pointFields.AddField(newField("LINE", esriFieldType.esriFieldTypeInteger));
                pointFields.AddField(newField("GRID", esriFieldType.esriFieldTypeString));
                foreach (string name in debugFields) pointFields.AddField(newField(name, esriFieldType.esriFieldTypeDouble));
                debugPoints = create(Path.Combine(out_DIR_Debug, "samplepoints.shp"), (IFields)pointFields);
            }

            List<string> names = new List<string>();
            List<double[]> discharges = new List<double[]>();
            IFeatureCursor cursor = sectionLine.Search(null, false);
            for (IFeature line = cursor.NextFeature(); line != null; line = cursor.NextFeature())
            {
                // sample points with their width share and normal direction
                List<KeyValuePair<PointXY, DebugData>> samples = new List<KeyValuePair<PointXY, DebugData>>();
                IGeometryCollection parts = (IGeometryCollection)line.Shape;
                for (int p = 0; p < parts.GeometryCount; p++)
                {
                    IPointCollection vertices = (IPointCollection)parts.get_Geometry(p);
                    for (int i = 1; i < vertices.PointCount; i++)
                    {
                        IPoint from = vertices.get_Point(i - 1), to = vertices.get_Point(i);
                        double dx = to.X - from.X, dy = to.Y - from.Y, length = Math.Sqrt(dx * dx + dy * dy);
                        int pieces = Math.Max(1, (int)Math.Ceiling(length / cellSize));
                        for (int k = 0; k < pieces; k++)
                        {
                            PointXY point;
                            point.x = from.X + dx * (k + 0.5) / pieces;
                            point.y = from.Y + dy * (k + 0.5) / pieces;
                            DebugData data = new DebugData();
                            data.flowWidth = length / pieces;
                            data.WNormale = (Math.Atan2(dx, dy) * 180 / Math.PI + 450) % 360;
                            samples.Add(new KeyValuePair<PointXY, DebugData>(point, data));
                        }
                    }
                }

                double[] discharge = new double[grids.Count];
                for (int t = 0; t < grids.Count; t++)
                {
                    foreach (KeyValuePair<PointXY, DebugData> sample in samples)
                    {
                        DebugData data = sample.Value;
                        data.depth = value(grids[t].Value[0], sample.Key);
                        data.speed = value(grids[t].Value[1], sample.Key);
                        data.dir = value(grids[t].Value[2], sample.Key) + angCorrection;
                        data.flow = data.depth > 0 ? data.depth * data.speed * data.flowWidth * Math.Cos((data.dir - data.WNormale) * Math.PI / 180) : 0;
                        discharge[t] += data.flow;
                        if (debugPoints == null) continue;
                        IFeature debugPoint = debugPoints.CreateFeature();
                        IPoint shape = new PointClass();
                        shape.PutCoords(sample.Key.x, sample.Key.y);
                        debugPoint.Shape = shape;
                        debugPoint.set_Value(debugPoints.FindField("LINE"), line.OID);
                        debugPoint.set_Value(debugPoints.FindField("GRID"), grids[t].Key.numberS);
                        double[] values = { data.speed, data.dir, data.depth, data.WNormale, data.flowWidth, data.flow };
                        for (int i = 0; i < debugFields.Length; i++) debugPoint.set_Value(debugPoints.FindField(debugFields[i]), values[i]);
                        debugPoint.Store();
                    }
                }

                IFeature outLine = outLines.CreateFeature();
                outLine.Shape = line.Shape;
                for (int i = 0; i < line.Fields.FieldCount; i++)
                {
                    esriFieldType type = line.Fields.get_Field(i).Type;
                    if (type != esriFieldType.esriFieldTypeOID && type != esriFieldType.esriFieldTypeGeometry) outLine.set_Value(i, line.get_Value(i));
                }
                for (int t = 0; t < grids.Count; t++) outLine.set_Value(outLines.FindField("Q" + grids[t].Key.numberS), discharge[t]);
                outLine.Store();
                names.Add(out_Graph_Names != "" ? Convert.ToString(line.get_Value(line.Fields.FindField(out_Graph_Names)), CultureInfo.InvariantCulture) : line.OID.ToString());
                discharges.Add(discharge);
            }

            double[] times = grids.Select(g => g.Key.numberI * zStep).ToArray();
            if (out_DIR_CSV != "")
            {
                StringBuilder csv = new StringBuilder("time_min;" + string.Join(";", names) + "\r\n");
                for (int t = 0; t < times.Length; t++)
                {
                    csv.Append(times[t].ToString(CultureInfo.InvariantCulture));
                    foreach (double[] discharge in discharges) csv.Append(";" + discharge[t].ToString(CultureInfo.InvariantCulture));
                    csv.Append("\r\n");
                }
                File.WriteAllText(Path.Combine(out_DIR_CSV, Path.GetFileNameWithoutExtension(out_Shape_Line) + ".csv"), csv.ToString());
            }
            if (out_DIR_Graph != "")
                for (int l = 0; l < names.Count; l++)
                    drawGraph(Path.Combine(out_DIR_Graph, string.Join("_", names[l].Split(Path.GetInvalidFileNameChars())) + ".png"), names[l], times, discharges[l]);
        }

        /// <summary>The velocity or direction grid that belongs to a depth grid.</summary>
        private IRaster2 partner(string depthPath, string prefix, string folder, FileNumber number)
        {
            string name = prefix + number.numberS + number.ext;
            string path = Path.Combine(Path.GetDirectoryName(depthPath), name);
            if (!File.Exists(path) && !Directory.Exists(path)) path = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(depthPath)), folder, name);
            return (IRaster2)gpUtilities.OpenRasterDatasetFromString(path).CreateDefaultRaster();
        }

        /// <summary>The cell value at a point; 0 outside the grid and for NoData.</summary>
        private double value(IRaster2 raster, PointXY point)
        {
            int column = raster.ToPixelColumn(point.x), row = raster.ToPixelRow(point.y);
            if (column < 0 || row < 0 || column >= ((IRasterProps)raster).Width || row >= ((IRasterProps)raster).Height) return 0;
            object cell = raster.GetPixelValue(0, column, row);
            return cell == null ? 0 : Convert.ToDouble(cell);
        }

        private IField newField(string name, esriFieldType type)
        {
            IFieldEdit field = new FieldClass();
            field.Name_2 = name;
            field.Type_2 = type;
            return (IField)field;
        }

        private IFeatureClass create(string path, IFields fields)
        {
            IFeatureWorkspace workspace = (IFeatureWorkspace)new ShapefileWorkspaceFactoryClass().OpenFromFile(Path.GetDirectoryName(Path.GetFullPath(path)), 0);
            return workspace.CreateFeatureClass(Path.GetFileNameWithoutExtension(path), fields, null, null, esriFeatureType.esriFTSimple, "Shape", "");
        }

        /// <summary>The hydrograph of a line: discharge over time.</summary>
        private void drawGraph(string file, string name, double[] times, double[] discharge)
        {
            double tMax = Math.Max(times[times.Length - 1], 1e-9), qMin = Math.Min(0, discharge.Min()), qMax = Math.Max(Math.Max(0, discharge.Max()), qMin + 1e-9);
            Rectangle area = new Rectangle(80, 30, 540, 330);
            PointF[] points = new PointF[times.Length];
            for (int t = 0; t < times.Length; t++)
                points[t] = new PointF((float)(area.Left + area.Width * times[t] / tMax), (float)(area.Bottom - area.Height * (discharge[t] - qMin) / (qMax - qMin)));
            using (Bitmap bitmap = new Bitmap(640, 400))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSansSerif, 9))
            {
                graphics.Clear(Color.White);
                graphics.DrawRectangle(Pens.Black, area);
                if (points.Length > 1) graphics.DrawLines(Pens.Blue, points);
                foreach (PointF point in points) graphics.FillRectangle(Brushes.Blue, point.X - 2, point.Y - 2, 4, 4);
                graphics.DrawString(name + ": Q [m³/s]", font, Brushes.Black, area.Left, 8);
                graphics.DrawString(qMax.ToString("0.###", CultureInfo.InvariantCulture), font, Brushes.Black, 4, area.Top - 6);
                graphics.DrawString(qMin.ToString("0.###", CultureInfo.InvariantCulture), font, Brushes.Black, 4, area.Bottom - 6);
                graphics.DrawString("0", font, Brushes.Black, area.Left, area.Bottom + 4);
                graphics.DrawString(tMax.ToString("0.##", CultureInfo.InvariantCulture) + " min", font, Brushes.Black, area.Right - 60, area.Bottom + 4);
                bitmap.Save(file, ImageFormat.Png);
            }
        }
    }
}
