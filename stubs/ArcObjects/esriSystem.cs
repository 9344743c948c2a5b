// Stand-in for ArcObjects' ESRI.ArcGIS.esriSystem (ArcGIS Desktop is not available here):
// only the types and members that the product calls.
using System.Collections;
using System.Collections.Generic;

namespace ESRI.ArcGIS.esriSystem
{
    public partial interface IArray
    {
        int Count { get; }
        object get_Element(int index);
        void Add(object unk);
        void RemoveAll();
    }

    /// <summary>The Array coclass: a plain list of objects.</summary>
    public partial class Array : IArray, IEnumerable
    {
        protected readonly List<object> items = new List<object>();
        public int Count { get { return items.Count; } }
        public object get_Element(int index) { return items[index]; }
        public void Add(object unk) { items.Add(unk); }
        public void RemoveAll() { items.Clear(); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public partial interface UID
    {
        object Value { get; set; }
    }

    public partial class UIDClass : UID
    {
        public object Value { get; set; }
    }

    public partial interface IName
    {
        object Open();
    }

    public partial interface ITrackCancel
    {
        bool Continue();
    }
}

namespace ESRI.ArcGIS.esriSystem
{
    public enum esriUnits
    {
        esriUnknownUnits = 0, esriInches = 1, esriPoints = 2, esriFeet = 3, esriYards = 4, esriMiles = 5,
        esriNauticalMiles = 6, esriMillimeters = 7, esriCentimeters = 8, esriMeters = 9, esriKilometers = 10,
        esriDecimalDegrees = 11, esriDecimeters = 12
    }

    public partial interface IPropertySet
    {
        void SetProperty(string name, object value);
        object GetProperty(string name);
    }

    public partial interface IClassify
    {
        void Classify(ref int numClasses);
        object ClassBreaks { get; }
        UID ClassID { get; }
    }

    public partial interface IClassifyMinMax
    {
        double Minimum { set; }
        double Maximum { set; }
    }

    /// <summary>Equal-interval classification between a minimum and a maximum: numClasses + 1 breaks.</summary>
    public partial class EqualInterval : IClassify, IClassifyMinMax
    {
        private double minimum, maximum;
        private double[] breaks = new double[0];
        public double Minimum { set { minimum = value; } }
        public double Maximum { set { maximum = value; } }
        public object ClassBreaks { get { return breaks; } }
        /// <summary>
        /// The ID comes from the stub type's own .NET GUID, so it differs from the registered CLSID
        /// that the ArcObjects EqualInterval class reports.
        /// </summary>
        public UID ClassID { get { return new UIDClass { Value = typeof(EqualInterval).GUID.ToString("B") }; } }

        public void Classify(ref int numClasses)
        {
            breaks = new double[numClasses + 1];
            for (int i = 0; i <= numClasses; i++)
                breaks[i] = minimum + (maximum - minimum) * i / numClasses;
        }
    }

    public partial class EqualIntervalClass : EqualInterval { }
}

namespace ESRI.ArcGIS.esriSystem
{
    public enum esriJobStatus
    {
        esriJobNew = 0, esriJobSubmitted = 1, esriJobWaiting = 2, esriJobExecuting = 3, esriJobSucceeded = 4,
        esriJobFailed = 5, esriJobTimedOut = 6, esriJobCancelling = 7, esriJobCancelled = 8, esriJobDeleting = 9, esriJobDeleted = 10
    }
}
