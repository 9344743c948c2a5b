// Stand-in for the FloodArea engine x64\FloodArea.exe (another program, a full hydraulic model, not available
// here). It is NOT a hydraulic model: it reads fng.xml and the grids and text files it names, answers the
// engine's error codes for missing or mismatching inputs, and writes result grids computed by the plain rules
// below, with their sidecars and UDP progress. Started as the add-in starts it: FloodArea.exe <temp>fng.xml
//
// Rules (z = elevation model in metres (ElevationUnits), d = water depth in metres, A = cell area):
// - start: d = 0, or at StartTime from ContinueCalculation_ras (a depth when ContinuemodeHeight is relative,
//   else a level: d = level - z).
// - water level: each cell of WaterLevel_ras holds a level (absolute in the elevation model's unit, or a depth
//   above ground when WaterLevelElevation is relative), raised by the modification file's change at time t; the
//   level spreads breadth-first over 4-connected cells of lower ground, each taking the level of the nearest
//   water-level cell; d = max(d, level - z).
// - point inflow: the volume that has flowed in since StartTime runs from the point's cell down the steepest
//   descent of the water surface z + d to a sink and fills the surface from there up to one common level.
// - rainfall: a cell with a discharge index (runoff share in percent) takes the rain of its sub-area k (the
//   value of RainfallSubareaIndex_ras, else 1) since StartTime: mm/h as a depth times its share, or m3/s as the
//   sub-area's volume shared by index; each cell's runoff runs down the steepest descent of z to its sink,
//   and each sink is filled like an inflow point.
// - results at t = StartTime + j * SaveInterval (j = 1 .. Duration / SaveInterval), numbered
//   StartTime / SaveInterval + j: OutputSwitch 1, 2 the level z + d (elevation model's unit), 3, 4 the depth d;
//   dry cells are NoData. With 2 and 4 also, on wet cells, velocity v = kst * d^(2/3) * sqrt(slope of the
//   ground) (m/s, kst from Roughness_ras, else 25) and direction (degrees clockwise from north to the steepest
//   descent of the ground; NoData where none is lower). Roughness 2, its threshold and infiltration are checked, not used.
//
// Text files (.txt): a line starting with '#' is a comment; fields are separated by blanks, tabs, '/' or '\';
// ',' or '.' is the decimal mark; reading stops at the first empty line (as the calculation dialog reads them).
// - hydrographs (PointsInputHydrograph_txt, RainfallHydrograph_txt): "time value1 [value2 ...]", time in
//   seconds from the simulation start, ascending; values linear between lines, held before the first and after
//   the last. Point inflow in m3/s, column n for the n-th point; rainfall in mm/h or m3/s (RainfallMode),
//   column k for sub-area k. A missing column is taken from the last one.
// - inflow points (PointsInputCoordinates_txt): "id x y target minlevel pump"; only x y are used here.
// - water-level modification (WaterLevelModification_txt): "time change", the level change in metres.
// - rain switch times (DischargeIndexTimeSwitch_txt): "time factor": from that time on the rain counts times
//   factor (1 before the first line).
//
// Exit: 0, or a negative code of the add-in's Utils.ErrDict (the exit status is its low byte, -100 gives 156).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using OSGeo.GDAL;

namespace FloodAreaEngine
{
    internal class Grid
    {
        public int W, H;
        public double[] V;
        public double[] Gt = new double[6];
        public string Proj;
        public double NoData = -9999;

        public bool Ok(int i) { return !double.IsNaN(V[i]) && V[i] != NoData; }

        public static Grid Load(string path)
        {
            using (Dataset ds = Gdal.Open(path, Access.GA_ReadOnly))
            {
                var g = new Grid { W = ds.RasterXSize, H = ds.RasterYSize, Proj = ds.GetProjectionRef() };
                ds.GetGeoTransform(g.Gt);
                Band b = ds.GetRasterBand(1);
                b.GetNoDataValue(out double nd, out int has);
                if (has != 0) g.NoData = nd;
                g.V = new double[g.W * g.H];
                b.ReadRaster(0, 0, g.W, g.H, g.V, g.W, g.H, 0, 0);
                return g;
            }
        }

        public bool Matches(Grid o)
        {
            return W == o.W && H == o.H && Gt.Zip(o.Gt, (a, c) => Math.Abs(a - c)).All(x => x <= 1e-6 * Math.Abs(Gt[1]));
        }
    }

    /// <summary>The lines of a text file as numbers; column 0 is the time.</summary>
    internal class Series
    {
        public readonly List<double[]> Rows = new List<double[]>();

        public Series(string path)
        {
            Rows.AddRange(File.ReadLines(path).TakeWhile(l => l != "").Where(l => !l.StartsWith("#"))
                .Select(l => l.Replace(',', '.').Split(new[] { ' ', '\t', '/', '\\' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(f => double.Parse(f, CultureInfo.InvariantCulture)).ToArray())
                .Where(r => r.Length > 0));
        }

        double Col(int r, int col) { return Rows[r][Math.Max(1, Math.Min(col, Rows[r].Length - 1))]; }

        /// <summary>Linear between lines, held at both ends.</summary>
        public double At(double t, int col)
        {
            if (Rows.Count == 0) return 0;
            int i = Rows.FindIndex(r => r[0] >= t);
            if (i <= 0) return Col(i < 0 ? Rows.Count - 1 : 0, col);
            double f = (t - Rows[i - 1][0]) / (Rows[i][0] - Rows[i - 1][0]);
            return Col(i - 1, col) + f * (Col(i, col) - Col(i - 1, col));
        }

        /// <summary>The value of the last line at or before t (1 before the first).</summary>
        public double Step(double t)
        {
            double f = 1;
            for (int r = 0; r < Rows.Count && Rows[r][0] <= t; r++) f = Col(r, 1);
            return f;
        }

        /// <summary>Integral of column col (times factor's Step) from t0 to t1, in one-second steps.</summary>
        public double Integral(int col, double t0, double t1, Series factor)
        {
            double sum = 0;
            for (double s = t0; s < t1; s++)
                sum += At(s + 0.5, col) * (factor == null ? 1 : factor.Step(s + 0.5)) * Math.Min(1, t1 - s);
            return sum;
        }
    }

    internal static class Program
    {
        static readonly XmlDocument fng = new XmlDocument();
        static Grid dtm;
        static double[] z, depth0;
        static double area, unit = 1;
        static int stamp;
        static int[] mark;

        static string Cfg(string key)
        {
            XmlNode n = fng.SelectSingleNode("config/" + key);
            return n == null ? "" : n.InnerText.Trim();
        }

        static bool On(string option) { return Cfg("CalculationOption/" + option) == "true"; }

        static void Fail(int code, string what)
        {
            Console.WriteLine("FloodArea: error " + code + ": " + what);
            Environment.Exit(code);
        }

        /// <summary>The existing file named by Paths/key (+ ext), null when none is named.</summary>
        static string Input(string key, string ext, bool needed, int missing)
        {
            string p = Cfg("Paths/" + key).Replace('\\', Path.DirectorySeparatorChar);
            if (p == "")
            {
                if (needed) Fail(missing, key + " not given");
                return null;
            }
            if (File.Exists(p + ext)) return p + ext;
            if (!File.Exists(p) && !Directory.Exists(p)) Fail(missing, p + ext + " not found");
            return p;
        }

        static Grid InputGrid(string key, bool needed, int missing, int mismatch)
        {
            string p = Input(key, ".tif", needed, missing);
            if (p == null) return null;
            Grid g = null;
            try { g = Grid.Load(p); } catch (Exception e) { Fail(-108, e.Message); }
            if (!g.Matches(dtm)) Fail(mismatch, p + " does not match the elevation model");
            return g;
        }

        static Series InputText(string key, bool needed, int missing = -700)
        {
            string p = Input(key, ".txt", needed, missing);
            return p == null ? null : new Series(p);
        }

        static IEnumerable<int> Neighbours(int i, bool diagonal)
        {
            int c = i % dtm.W, r = i / dtm.W;
            for (int dr = -1; dr <= 1; dr++)
                for (int dc = -1; dc <= 1; dc++)
                    if ((dr != 0 || dc != 0) && (diagonal || dr == 0 || dc == 0)
                        && c + dc >= 0 && c + dc < dtm.W && r + dr >= 0 && r + dr < dtm.H && dtm.Ok(i + dr * dtm.W + dc))
                        yield return i + dr * dtm.W + dc;
        }

        static double Dist(int i, int j)
        {
            return (i % dtm.W == j % dtm.W || i / dtm.W == j / dtm.W ? 1 : Math.Sqrt(2)) * Math.Abs(dtm.Gt[1]);
        }

        /// <summary>The neighbour of steepest descent of surface s, -1 when none is lower.</summary>
        static int Down(int i, Func<int, double> s)
        {
            int best = -1;
            double drop = 0;
            foreach (int j in Neighbours(i, true))
                if ((s(i) - s(j)) / Dist(i, j) > drop) { drop = (s(i) - s(j)) / Dist(i, j); best = j; }
            return best;
        }

        /// <summary>Runs volume vol from cell start down the water surface z + d and fills it from there up.</summary>
        static void Pour(int start, double vol, double[] d)
        {
            if (vol <= 0) return;
            for (int next; (next = Down(start, j => z[j] + d[j])) >= 0; ) start = next;
            stamp++;
            var queue = new SortedSet<(double e, int i)> { (z[start] + d[start], start) };
            var taken = new List<int>();
            double sum = 0;
            mark[start] = stamp;
            while (queue.Count > 0 && (taken.Count == 0 || area * (taken.Count * queue.Min.e - sum) < vol))
            {
                var c = queue.Min;
                queue.Remove(c);
                taken.Add(c.i);
                sum += z[c.i] + d[c.i];
                foreach (int j in Neighbours(c.i, false).Where(j => mark[j] != stamp))
                {
                    mark[j] = stamp;
                    queue.Add((Math.Max(z[j] + d[j], c.e), j));
                }
            }
            double level = (vol / area + sum) / taken.Count;
            foreach (int i in taken) d[i] = Math.Max(d[i], level - z[i]);
        }

        /// <summary>Spreads the levels of the water-level grid breadth-first over lower ground.</summary>
        static void WaterLevel(Grid wl, bool relative, double change, double[] d)
        {
            var level = new double[z.Length];
            var queue = new Queue<int>();
            for (int i = 0; i < z.Length; i++)
            {
                level[i] = double.NaN;
                if (dtm.Ok(i) && wl.Ok(i))
                {
                    level[i] = (relative ? z[i] + wl.V[i] : wl.V[i] * unit) + change;
                    queue.Enqueue(i);
                }
            }
            while (queue.Count > 0)
            {
                int c = queue.Dequeue();
                foreach (int j in Neighbours(c, false).Where(j => double.IsNaN(level[j]) && z[j] < level[c]))
                {
                    level[j] = level[c];
                    queue.Enqueue(j);
                }
            }
            for (int i = 0; i < z.Length; i++)
                if (level[i] > z[i]) d[i] = Math.Max(d[i], level[i] - z[i]);
        }

        static void Write(string dir, string name, double[] v, int code)
        {
            try
            {
                Directory.CreateDirectory(dir);
                using (Dataset ds = Gdal.GetDriverByName("GTiff").Create(Path.Combine(dir, name), dtm.W, dtm.H, 1, DataType.GDT_Float32, null))
                {
                    ds.SetGeoTransform(dtm.Gt);
                    ds.SetProjection(dtm.Proj);
                    Band b = ds.GetRasterBand(1);
                    b.SetNoDataValue(dtm.NoData);
                    b.WriteRaster(0, 0, dtm.W, dtm.H, v.Select(x => double.IsNaN(x) ? dtm.NoData : x).ToArray(), dtm.W, dtm.H, 0, 0);
                }
            }
            catch (Exception e) { Fail(code, e.Message); }
        }

        static string Hms(int s)
        {
            TimeSpan t = TimeSpan.FromSeconds(s);
            return string.Format("{0:D2}:{1:D2}:{2:D2}", (int)Math.Floor(t.TotalHours), t.Minutes, t.Seconds);
        }

        static IEnumerable<XElement> Copy(string section, params string[] names)
        {
            return names.Select(n => new XElement(n, Cfg(section + n)));
        }

        /// <summary>The result sidecar &lt;grid&gt;.tif.xml, as the add-in's FloodAreaXML.metadata reads it.</summary>
        static void Sidecar(string tif, int frame, int time)
        {
            string[] t = { "SaveInterval", "BackupInterval", "StartTime" };
            new XElement("metadata",
                new XElement("IdInfo",
                    new XElement("Citation", new XElement("CiteInfo", new XElement("Author", Cfg("Citation/Author")))),
                    new XElement("Description", new XElement("Comments", Cfg("Citation/Comment")))),
                new XElement("FloodArea",
                    new XElement("WaterLevelOption", new XElement("WaterLevel", On("WaterLevel")),
                        Copy("Paths/", "WaterLevel_ras", "WaterLevelModification_txt"),
                        new XElement("RelativeWaterLevelElevation", Cfg("AdditionalOptions/WaterLevelElevation") == "relative" ? 1 : 0)),
                    new XElement("HydrographOption", new XElement("HydrographPointsInput", On("HydrographPointsInput")),
                        Copy("Paths/", "PointsInputCoordinates_txt", "PointsInputHydrograph_txt")),
                    new XElement("RainstormOption", new XElement("Rainfall", On("Rainfall")),
                        Copy("Paths/", "DischargeIndex_ras", "DischargeIndexTimeSwitch_txt", "RainfallSubareaIndex_ras", "RainfallHydrograph_txt"),
                        new XElement("RainfallModeQM_S", Cfg("AdditionalOptions/RainfallMode") == "QM_S" ? 1 : 0)),
                    new XElement("InputParameters",
                        new XElement("SimulationDuration", Cfg("TimeSetup/Duration")),
                        new XElement("SimulationDurationString", Hms(int.Parse(Cfg("TimeSetup/Duration")))),
                        t.Select(n => new[] { new XElement(n, Cfg("TimeSetup/" + n)), new XElement(n + "String", Hms(int.Parse(Cfg("TimeSetup/" + n)))) }),
                        Copy("GeneralSettings/", "MaxExchangeQuantityPromille"),
                        Copy("AdditionalOptions/", "ContinuemodeHeight"),
                        new XElement("TileSize", Cfg("GeneralSettings/TileSizeInPixels")),
                        Copy("GeneralSettings/", "RasterUnit", "OutputSwitch"),
                        new XElement("Output_Dir", Cfg("Paths/Output_dir").TrimEnd('\\')),
                        new XElement("Temp_Dir", Cfg("Paths/Temp_dir"))),
                    new XElement("GridInfo", new XElement("Rows", dtm.H), new XElement("Columns", dtm.W), new XElement("CellSize", Math.Abs(dtm.Gt[1]))),
                    new XElement("OutputSettings",
                        new XElement("CreationDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)),
                        new XElement("OutputFrame", frame), new XElement("SimulationTime", time), new XElement("SimulationTimeString", Hms(time))),
                    new XElement("CommonInfo",
                        new XElement("Version", "FloodArea engine stand-in"), new XElement("License", ""),
                        new XElement("ElevationModel", Cfg("Paths/DTM_ras")),
                        new XElement("ElevationModelUnit", Cfg("GeneralSettings/ElevationUnits")),
                        new XElement("ElevationModelUnitFactor", unit),
                        new XElement("FlowRoughness", Cfg("Paths/Roughness_ras")),
                        new XElement("FlowRoughness2", Cfg("Paths/Roughness2_ras")),
                        new XElement("FlowRoughnessSwitch", Cfg("Paths/RoughnessSwitch_ras")),
                        new XElement("ContinueCalculationGrid", Cfg("Paths/ContinueCalculation_ras")),
                        new XElement("InfiltrationRas", Cfg("Paths/Infiltration_ras")),
                        new XElement("InfiltrationHydrograph", Cfg("Paths/InfiltrationHydrograph_txt")),
                        new XElement("InfiltrationSubAreaIndexRas", Cfg("Paths/InfiltrationSubAreaIndex_ras")),
                        new XElement("ChannelNetworkModel", On("CombineWithSewerNetworkModel")))))
                .Save(tif + ".xml");
        }

        static int Main(string[] args)
        {
            Gdal.AllRegister();
            fng.Load(args[0].Replace('\\', Path.DirectorySeparatorChar));
            int start = int.Parse(Cfg("TimeSetup/StartTime")), save = int.Parse(Cfg("TimeSetup/SaveInterval"));
            int duration = int.Parse(Cfg("TimeSetup/Duration")), output = int.Parse(Cfg("GeneralSettings/OutputSwitch"));
            if (save <= 0) Fail(-600, "save interval 0");
            int u = Array.IndexOf(new[] { "meter", "centimeter", "millimeter", "yard", "foot", "inch" }, Cfg("GeneralSettings/ElevationUnits"));
            unit = u < 0 ? 1 : new[] { 1, .01, .001, .9144, .3048, .0254 }[u];

            string dtmPath = Input("DTM_ras", ".tif", true, -100);
            try { dtm = Grid.Load(dtmPath); } catch (Exception e) { Fail(-107, e.Message); }
            if (dtm.Proj == "") Fail(-118, dtmPath + " has no projection");
            z = dtm.V.Select(v => v * unit).ToArray();
            double rasterUnit = double.Parse(Cfg("GeneralSettings/RasterUnit") == "" ? "1" : Cfg("GeneralSettings/RasterUnit"), CultureInfo.InvariantCulture);
            area = Math.Abs(dtm.Gt[1] * dtm.Gt[5]) * rasterUnit * rasterUnit;
            mark = new int[z.Length];

            bool levelOn = On("WaterLevel"), pointsOn = On("HydrographPointsInput"), rainOn = On("Rainfall");
            Grid wl = InputGrid("WaterLevel_ras", levelOn, -117, -102);
            Grid index = InputGrid("DischargeIndex_ras", rainOn, -116, -101);
            Grid sub = InputGrid("RainfallSubareaIndex_ras", false, -115, -101);
            Grid rough = InputGrid("Roughness_ras", false, -108, -103);
            InputGrid("Roughness2_ras", false, -108, -104);
            InputGrid("RoughnessSwitch_ras", false, -108, -109);
            InputGrid("Infiltration_ras", false, -108, -108);
            InputGrid("InfiltrationSubAreaIndex_ras", false, -108, -108);
            Grid cont = InputGrid("ContinueCalculation_ras", false, -108, -105);
            Series modification = InputText("WaterLevelModification_txt", false);
            Series pointFlow = InputText("PointsInputHydrograph_txt", pointsOn);
            Series points = InputText("PointsInputCoordinates_txt", pointsOn, -701);
            Series rain = InputText("RainfallHydrograph_txt", rainOn);
            Series switches = InputText("DischargeIndexTimeSwitch_txt", false);
            InputText("InfiltrationHydrograph_txt", false);

            string contMode = Cfg("AdditionalOptions/ContinuemodeHeight");
            if (cont != null && contMode != "absolute" && contMode != "relative") Fail(-500, "ContinuemodeHeight " + contMode);
            depth0 = new double[z.Length];
            for (int i = 0; cont != null && i < z.Length; i++)
                if (dtm.Ok(i) && cont.Ok(i)) depth0[i] = Math.Max(0, contMode == "relative" ? cont.V[i] : cont.V[i] * unit - z[i]);

            var inflowCells = new List<int>();
            for (int p = 0; pointsOn && p < points.Rows.Count; p++)
            {
                int c = (int)Math.Floor((points.Rows[p][1] - dtm.Gt[0]) / dtm.Gt[1]), r = (int)Math.Floor((points.Rows[p][2] - dtm.Gt[3]) / dtm.Gt[5]);
                if (c < 0 || c >= dtm.W || r < 0 || r >= dtm.H || !dtm.Ok(r * dtm.W + c)) Fail(-702, "point " + (p + 1) + " lies outside the elevation model");
                inflowCells.Add(r * dtm.W + c);
            }

            // Rain: the sink each cell drains to, its sub-area and its share of the sub-area's rain.
            var drain = Enumerable.Range(0, z.Length).Select(i => rainOn && dtm.Ok(i) ? Down(i, j => z[j]) : -1).ToArray();
            var sink = Enumerable.Repeat(-1, z.Length).ToArray();
            var area_k = new int[z.Length];
            var share = new double[z.Length];
            bool qms = Cfg("AdditionalOptions/RainfallMode") == "QM_S";
            for (int i = 0; rainOn && i < z.Length; i++)
            {
                if (!dtm.Ok(i) || !index.Ok(i) || index.V[i] <= 0 || (sub != null && !sub.Ok(i))) continue;
                if ((area_k[i] = sub == null ? 1 : (int)sub.V[i]) <= 0) continue;
                share[i] = index.V[i] / 100 * (qms ? 1 : area / 3.6e6);
                var path = new List<int>();
                int c = i;
                for (; sink[c] < 0 && drain[c] >= 0; c = drain[c]) path.Add(c);
                path.Add(c);
                int s = sink[c] < 0 ? c : sink[c];
                foreach (int p in path) sink[p] = s;
            }
            if (qms)
                foreach (var k in Enumerable.Range(0, z.Length).Where(i => share[i] > 0).GroupBy(i => area_k[i]))
                {
                    double total = k.Sum(i => share[i]);
                    foreach (int i in k) share[i] /= total;
                }

            var pointVolume = new double[inflowCells.Count];
            var rainSum = new Dictionary<int, double>();
            int first = start / save;
            using (var udp = new UdpClient())
                for (int j = 1; j <= duration / save; j++)
                {
                    int t = start + j * save, t0 = t - save;
                    var d = (double[])depth0.Clone();
                    if (levelOn) WaterLevel(wl, Cfg("AdditionalOptions/WaterLevelElevation") == "relative", modification == null ? 0 : modification.At(t, 1), d);
                    for (int p = 0; p < inflowCells.Count; p++)
                        Pour(inflowCells[p], pointVolume[p] += pointFlow.Integral(p + 1, t0, t, null), d);
                    if (rainOn)
                    {
                        foreach (int k in area_k.Where(k => k > 0).Distinct())
                            rainSum[k] = (rainSum.TryGetValue(k, out double s) ? s : 0) + rain.Integral(k, t0, t, switches);
                        var vol = new Dictionary<int, double>();
                        for (int i = 0; i < z.Length; i++)
                            if (share[i] > 0) vol[sink[i]] = (vol.TryGetValue(sink[i], out double v) ? v : 0) + share[i] * rainSum[area_k[i]];
                        foreach (var s in vol) Pour(s.Key, s.Value, d);
                    }

                    string name = (first + j).ToString("D4") + ".tif", outDir = Cfg("Paths/Output_dir").Replace('\\', Path.DirectorySeparatorChar);
                    bool wet(int i) => dtm.Ok(i) && d[i] > 0;
                    Write(Path.Combine(outDir, "output"), "o" + name,
                        d.Select((h, i) => !wet(i) ? double.NaN : output <= 2 ? (z[i] + h) / unit : h).ToArray(), -200);
                    Sidecar(Path.Combine(outDir, "output", "o" + name), first + j, t);
                    if (output % 2 == 0)
                    {
                        var down = Enumerable.Range(0, z.Length).Select(i => wet(i) ? Down(i, k => z[k]) : -1).ToArray();
                        Write(Path.Combine(outDir, "direction"), "d" + name, down.Select((k, i) => k < 0 ? double.NaN
                            : (Math.Atan2(k % dtm.W - i % dtm.W, (i / dtm.W - k / dtm.W) * Math.Sign(-dtm.Gt[5])) * 180 / Math.PI + 360) % 360).ToArray(), -202);
                        Write(Path.Combine(outDir, "velocity"), "v" + name, down.Select((k, i) => !wet(i) ? double.NaN : k < 0 ? 0
                            : (rough != null && rough.Ok(i) && rough.V[i] > 0 ? rough.V[i] : 25) * Math.Pow(d[i], 2.0 / 3)
                              * Math.Sqrt((z[i] - z[k]) / Dist(i, k))).ToArray(), -204);
                    }
                    Console.WriteLine("o" + name + " written at " + t + " s");
                    byte[] msg = Encoding.UTF8.GetBytes(t.ToString(CultureInfo.InvariantCulture));
                    try { udp.Send(msg, msg.Length, "127.0.0.1", 12346); } catch (SocketException) { }
                }
            return 0;
        }
    }
}
