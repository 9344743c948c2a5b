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
