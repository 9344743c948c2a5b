// Stand-in for ArcObjects' ESRI.ArcGIS.ArcMapUI and the undo stack of ESRI.ArcGIS.SystemUI
// (ArcGIS Desktop is not available here): only the types and members that the product calls.
// The application holds one document with one map; the extensions and commands are added by the
// host (stubs/ArcMap), which shows them.
using System;
using System.Collections.Generic;
using System.Linq;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.SystemUI;

namespace ESRI.ArcGIS.SystemUI
{
    public partial interface IOperation
    {
        void Do();
    }

    public partial interface IOperationStack
    {
        void Do(IOperation operation);
        void Reset();
    }

    /// <summary>Runs operations and keeps them for undo until Reset.</summary>
    public partial class OperationStack : IOperationStack
    {
        private readonly List<IOperation> done = new List<IOperation>();
        public void Do(IOperation operation) { operation.Do(); done.Add(operation); }
        public void Reset() { done.Clear(); }
    }
}

namespace ESRI.ArcGIS.ArcMapUI
{
    public partial interface IMxApplication { }

    public partial interface IMxDocument : IDocument
    {
        IMap FocusMap { get; }
        IMaps Maps { get; }
        IActiveView ActiveView { get; }
        IActiveView ActivatedView { get; }
        IOperationStack OperationStack { get; }
        void UpdateContents();
    }

    /// <summary>An ArcMap document: its maps (the first has the focus), command bars and undo stack.</summary>
    public partial class MxDocument : IMxDocument
    {
        private readonly Maps maps = new Maps();
        private readonly CommandBars commandBars = new CommandBars();
        private readonly OperationStack operations = new OperationStack();
        public event Action ContentsChanged;

        public MxDocument() { maps.Items.Add(new Map()); }

        public IMap FocusMap { get { return maps.Items[0]; } }
        public IMaps Maps { get { return maps; } }
        public IActiveView ActiveView { get { return (IActiveView)FocusMap; } }
        public IActiveView ActivatedView { get { return ActiveView; } }
        public IOperationStack OperationStack { get { return operations; } }
        public ICommandBars CommandBars { get { return commandBars; } }
        public void UpdateContents() { if (ContentsChanged != null) ContentsChanged(); }
    }

    /// <summary>The ArcMap application: document, status bar, extensions by name, current tool.</summary>
    public partial class MxApplication : IApplication, IMxApplication
    {
        private readonly MxDocument document = new MxDocument();
        private readonly StatusBar statusBar = new StatusBar();
        public readonly List<IExtension> Extensions = new List<IExtension>();
        public event Action Refreshing;

        public IDocument Document { get { return document; } }
        public IStatusBar StatusBar { get { return statusBar; } }
        public ICommandItem CurrentTool { get; set; }
        public int hWnd { get; set; }
        public object FindExtensionByName(string extensionName) { return Extensions.FirstOrDefault(e => e.Name == extensionName); }
        public void RefreshWindow() { if (Refreshing != null) Refreshing(); }
    }

    public partial interface IGroupLayersOperation
    {
        IMap SourceMap { set; }
        void AddLayer(ILayer layer);
    }

    /// <summary>Moves the given layers of a map into a new group layer at the place of the first.</summary>
    public partial class GroupLayersOperationClass : IGroupLayersOperation, IOperation
    {
        private readonly List<ILayer> layers = new List<ILayer>();
        private Map map;
        public IMap SourceMap { set { map = (Map)value; } }
        public void AddLayer(ILayer layer) { layers.Add(layer); }

        public void Do()
        {
            if (layers.Count == 0) return;
            GroupLayer group = new GroupLayer();
            int at = map.Layers.IndexOf(layers[0]);
            foreach (ILayer layer in layers)
            {
                map.Layers.Remove(layer);
                group.Add(layer);
            }
            map.Layers.Insert(Math.Max(0, Math.Min(at, map.Layers.Count)), group);
            map.Refresh();
        }
    }
}
