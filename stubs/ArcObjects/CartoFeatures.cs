// Stand-in for ArcObjects' feature layers, tables and their statistics (ESRI.ArcGIS.Carto and
// Geodatabase; ArcGIS Desktop is not available here): only the types and members that the
// product calls. A feature layer shows a shapefile feature class (Features.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.Geodatabase
{
    public partial interface IRow
    {
        object get_Value(int index);
        IFields Fields { get; }
    }

    public partial interface ICursor
    {
        IRow NextRow();
    }

    public partial interface ITable
    {
        ICursor Search(IQueryFilter filter, bool recycling);
    }

    public partial interface IQueryFilter
    {
        /// <summary>
        /// This stub's IQueryFilter has no WhereClause, so a filter only names fields and every row
        /// passes; in ArcObjects, IQueryFilter also takes a WhereClause that limits the rows.
        /// </summary>
        void AddField(string fieldName);
    }

    /// <summary>A filter that names the fields wanted (all rows pass).</summary>
    public partial class QueryFilterClass : IQueryFilter
    {
        internal readonly List<string> SubFields = new List<string>();
        public void AddField(string fieldName) { SubFields.Add(fieldName); }
    }

    public partial interface IStatisticsResults
    {
        /// <summary>
        /// ArcObjects' IStatisticsResults also reports StandardDeviation, which this stub's
        /// interface and StatisticsResults leave out.
        /// </summary>
        int Count { get; }
        double Minimum { get; }
        double Maximum { get; }
        double Mean { get; }
        double Sum { get; }
    }

    public partial interface IDataStatistics
    {
        ICursor Cursor { set; }
        string Field { get; set; }
        IStatisticsResults Statistics { get; }
    }

    public partial class StatisticsResults : IStatisticsResults
    {
        public int Count { get; internal set; }
        public double Minimum { get; internal set; }
        public double Maximum { get; internal set; }
        public double Mean { get { return Count == 0 ? 0 : Sum / Count; } }
        public double Sum { get; internal set; }
    }

    /// <summary>Statistics of a numeric field over the rows of a cursor; null when the field is
    /// missing or holds no number.</summary>
    public partial class DataStatisticsClass : IDataStatistics
    {
        public ICursor Cursor { private get; set; }
        public string Field { get; set; }

        public IStatisticsResults Statistics
        {
            get
            {
                List<double> values = new List<double>();
                IRow row;
                while (Cursor != null && (row = Cursor.NextRow()) != null)
                {
                    int index = row.Fields.FindField(Field);
                    if (index < 0) return null;
                    object value = row.get_Value(index);
                    if (value is IConvertible && !(value is string)) values.Add(Convert.ToDouble(value));
                }
                if (values.Count == 0) return null;
                return new StatisticsResults { Count = values.Count, Minimum = values.Min(), Maximum = values.Max(), Sum = values.Sum() };
            }
        }
    }

    public partial class ShapefileFeature : IRow { }

    public partial class ShapefileFeatureCursor : ICursor
    {
        public IRow NextRow() { return (IRow)NextFeature(); }
    }
}

namespace ESRI.ArcGIS.Carto
{
    public partial interface IFeatureRenderer { }

    public partial interface IFeatureLayer : ILayer
    {
        IFeatureClass FeatureClass { get; set; }
    }

    public partial interface IGeoFeatureLayer : IFeatureLayer
    {
        IFeatureRenderer Renderer { get; set; }
        UID RendererPropertyPageClassID { get; set; }
    }

    /// <summary>A layer drawing a feature class; searched as a table of its features.</summary>
    public partial class FeatureLayerClass : IGeoFeatureLayer, ITable
    {
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public IFeatureClass FeatureClass { get; set; }
        public IFeatureRenderer Renderer { get; set; }
        public UID RendererPropertyPageClassID { get; set; }
        public ICursor Search(IQueryFilter filter, bool recycling) { return (ICursor)FeatureClass.Search(filter, recycling); }
    }

    public partial interface IClassBreaksRenderer
    {
        string Field { get; set; }
        double MinimumBreak { get; set; }
        int BreakCount { get; set; }
        double get_Break(int index);
        void set_Break(int index, double value);
        string get_Label(int index);
        void set_Label(int index, string label);
        ISymbol get_Symbol(int index);
        void set_Symbol(int index, ISymbol symbol);
    }

    public partial interface IRotationRenderer
    {
        string RotationField { get; set; }
        esriSymbolRotationType RotationType { get; set; }
    }

    /// <summary>Classes of a numeric field by breaks (each break the upper bound of its class),
    /// symbols rotated by another field.</summary>
    public partial class ClassBreaksRendererClass : IClassBreaksRenderer, IRotationRenderer, IFeatureRenderer
    {
        private readonly Dictionary<int, double> breaks = new Dictionary<int, double>();
        private readonly Dictionary<int, string> labels = new Dictionary<int, string>();
        private readonly Dictionary<int, ISymbol> symbols = new Dictionary<int, ISymbol>();
        public string Field { get; set; }
        public double MinimumBreak { get; set; }
        public int BreakCount { get; set; }
        public string RotationField { get; set; }
        public esriSymbolRotationType RotationType { get; set; }
        public double get_Break(int index) { return breaks[index]; }
        public void set_Break(int index, double value) { breaks[index] = value; }
        public string get_Label(int index) { return labels[index]; }
        public void set_Label(int index, string label) { labels[index] = label; }
        public ISymbol get_Symbol(int index) { return symbols[index]; }
        public void set_Symbol(int index, ISymbol symbol) { symbols[index] = symbol; }
    }
}
