// Stand-in for ArcObjects' application framework (ESRI.ArcGIS.Framework, ArcMapUI, SystemUI,
// ADF.BaseClasses and the esriSystem parts of the application; ArcGIS Desktop is not available
// here): only the types and members that the product calls. The application, its document, the
// status bar and the command bars live in memory; the ArcMap stand-in (stubs/ArcMap) shows them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.SystemUI;

namespace ESRI.ArcGIS.esriSystem
{
    public enum esriExtensionState { esriESEnabled = 1, esriESDisabled = 2, esriESUnavailable = 4 }

    public partial interface IExtension
    {
        string Name { get; }
        void Startup(ref object initializationData);
        void Shutdown();
    }

    public partial interface IExtensionConfig
    {
        string ProductName { get; }
        string Description { get; }
        esriExtensionState State { get; set; }
    }

    public partial interface IStepProgressor
    {
        int MinRange { get; set; }
        int MaxRange { get; set; }
        int StepValue { get; set; }
        int Position { get; set; }
        void Step();
        void Show();
        void Hide();
    }

    public partial interface IAnimationProgressor
    {
        void Show();
        void Hide();
        void Play(int startFrame, int endFrame, int repeatCount);
    }

    public partial interface IStatusBar
    {
        StatusBarMessages Message { get; }
        void set_Message(int pane, string message);
        IStepProgressor ProgressBar { get; }
        IAnimationProgressor ProgressAnimation { get; }
    }

    /// <summary>The status bar's panes, read and written by index.</summary>
    public class StatusBarMessages
    {
        private readonly Dictionary<int, string> panes = new Dictionary<int, string>();
        public event Action Changed;
        public string this[int pane]
        {
            get { string s; return panes.TryGetValue(pane, out s) ? s : ""; }
            set { panes[pane] = value; if (Changed != null) Changed(); }
        }
    }

    /// <summary>The status bar: message panes, a step progressor and an animation, kept in memory
    /// for the host to show.</summary>
    public partial class StatusBar : IStatusBar, IStepProgressor, IAnimationProgressor
    {
        private readonly StatusBarMessages message = new StatusBarMessages();
        public StatusBarMessages Message { get { return message; } }
        public void set_Message(int pane, string text) { message[pane] = text; }
        public IStepProgressor ProgressBar { get { return this; } }
        public IAnimationProgressor ProgressAnimation { get { return this; } }
        public int MinRange { get; set; }
        public int MaxRange { get; set; }
        public int StepValue { get; set; }
        public int Position { get; set; }
        public bool ProgressVisible { get; private set; }
        public bool AnimationPlaying { get; private set; }
        public void Step() { Position += StepValue; }
        void IStepProgressor.Show() { ProgressVisible = true; }
        void IStepProgressor.Hide() { ProgressVisible = false; }
        void IAnimationProgressor.Show() { AnimationPlaying = true; }
        void IAnimationProgressor.Hide() { AnimationPlaying = false; }
        /// <summary>
        /// The frame range and repeat count are ignored, and this only marks the animation as
        /// playing, where ArcObjects plays the given frames.
        /// </summary>
        public void Play(int startFrame, int endFrame, int repeatCount) { AnimationPlaying = true; }
    }
}

namespace ESRI.ArcGIS.SystemUI
{
    public partial interface ICommand
    {
        string Name { get; }
        string Caption { get; }
        string Category { get; }
        string Message { get; }
        string Tooltip { get; }
        bool Enabled { get; }
        bool Checked { get; }
        int Bitmap { get; }
        void OnCreate(object hook);
        void OnClick();
    }

    public partial interface ITool
    {
        void OnMouseDown(int button, int shift, int x, int y);
        bool Deactivate();
    }
}

namespace ESRI.ArcGIS.Framework
{
    public partial interface IApplication
    {
        IDocument Document { get; }
        IStatusBar StatusBar { get; }
        ICommandItem CurrentTool { get; set; }
        int hWnd { get; }
        object FindExtensionByName(string extensionName);
        void RefreshWindow();
    }

    public partial interface IDocument
    {
        ICommandBars CommandBars { get; }
    }

    public partial interface ICommandItem
    {
        ICommand Command { get; }
        string Name { get; }
        string Caption { get; }
    }

    public partial interface ICommandBars
    {
        ICommandItem Find(object identifier, bool noRecurse, bool noCreate);
    }

    public partial interface IMouseCursor
    {
        void SetCursor(object cursor);
    }

    /// <summary>Sets the application's mouse cursor: 0 default, 2 wait (esriSystem cursor ids).</summary>
    public partial class MouseCursorClass : IMouseCursor
    {
        public void SetCursor(object cursor)
        {
            // Only id 2 gives the wait cursor, and every other value gives the default, unlike
            // ArcObjects, which shows the cursor of each system cursor id.
            Cursor c = Convert.ToInt32(cursor) == 2 ? Cursors.WaitCursor : Cursors.Default;
            Cursor.Current = c;
        }
    }

    public partial class MouseCursor : MouseCursorClass { }

    /// <summary>A command placed in the application's command bars.</summary>
    public partial class CommandItem : ICommandItem
    {
        public CommandItem(ICommand command) { Command = command; }
        public ICommand Command { get; private set; }
        public string Name { get { return Command.Name; } }
        public string Caption { get { return Command.Caption; } }
    }

    /// <summary>The application's commands, found by their names.</summary>
    public partial class CommandBars : ICommandBars
    {
        public readonly List<ICommandItem> Items = new List<ICommandItem>();
        public ICommandItem Find(object identifier, bool noRecurse, bool noCreate)
        {
            // This matches only a string equal to a command's name, so a UID identifier finds
            // nothing, and noRecurse and noCreate are ignored, whereas ArcObjects also accepts a
            // UID.
            return Items.Find(i => i.Name == identifier as string);
        }
    }
}
