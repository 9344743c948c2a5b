// Stand-in for ArcMap (ArcGIS Desktop is not available here): a short program doing the host's
// part for the FloodArea extension and no more. It creates the application, loads the raster
// files named on its command line as layers, creates the extension and calls Startup, builds the
// toolbar -> menu -> commands by ProgId and calls OnCreate on each, shows the menu (captions,
// Enabled), the table of contents, the map and the status bar, and calls Shutdown on close.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ESRI.ArcGIS.ADF.BaseClasses;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.SystemUI;
using StatusBar = ESRI.ArcGIS.esriSystem.StatusBar;

namespace ArcMap
{
    public class MainWindow : Form
    {
        public readonly MxApplication Application = new MxApplication();
        public readonly IExtension Extension;
        private readonly Dictionary<string, Type> progIds;
        private readonly MenuStrip menuBar = new MenuStrip();
        private readonly TreeView contents = new TreeView { Dock = DockStyle.Left, Width = 220, CheckBoxes = true };
        private readonly Panel mapView = new Panel { Dock = DockStyle.Fill, BackColor = Color.White };
        private readonly ToolStripStatusLabel message = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
        private readonly ToolStripProgressBar progress = new ToolStripProgressBar { Visible = false };

        /// <summary>Loads the add-in from this program's folder, the rasters as layers, and starts the extension.</summary>
        public MainWindow(IEnumerable<string> rasters)
        {
            Text = "ArcMap - FloodArea";
            Size = new Size(1000, 700);
            // Commands and menus are found through the ProgId attributes of this one assembly and
            // created with Activator. ArcMap instead creates them through COM from the ProgIds
            // registered in its component categories.
            Assembly addIn = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(typeof(MainWindow).Assembly.Location), "FloodAreaExtension.dll"));
            progIds = addIn.GetTypes()
                .Select(t => new { t, id = t.GetCustomAttribute<ProgIdAttribute>() })
                .Where(x => x.id != null).ToDictionary(x => x.id.Value, x => x.t);

            StatusStrip status = new StatusStrip();
            status.Items.Add(message);
            status.Items.Add(progress);
            Controls.Add(mapView);
            Controls.Add(contents);
            Controls.Add(menuBar);
            Controls.Add(status);
            MainMenuStrip = menuBar;
            Application.hWnd = Handle.ToInt32();

            IMap map = ((IMxDocument)Application.Document).FocusMap;
            foreach (string raster in rasters)
            {
                IRasterLayer layer = new RasterLayerClass();
                layer.CreateFromFilePath(Path.GetFullPath(raster));
                map.AddLayer(layer);
            }

            Extension = (IExtension)Create("FloodAreaExtension.FloodAreaExtension");
            Application.Extensions.Add(Extension);
            object app = Application;
            Extension.Startup(ref app);
            // The user has switched the extension on in ArcMap's Extensions dialog.
            IExtensionConfig config = Extension as IExtensionConfig;
            if (config != null) config.State = esriExtensionState.esriESEnabled;

            BuildCommandBars();
            ((Map)map).Changed += ShowMap;
            ((MxDocument)Application.Document).ContentsChanged += ShowMap;
            Application.Refreshing += ShowMap;
            ((StatusBar)Application.StatusBar).Message.Changed += () => message.Text = Application.StatusBar.Message[0];
            mapView.Paint += (s, e) => ((Map)map).Draw(e.Graphics, mapView.ClientRectangle);
            // Every button other than the left one is passed as 2, and Shift is always 0. In
            // ArcMap the middle button is 4, and Shift carries the Shift, Ctrl and Alt keys as 1,
            // 2 and 4.
            mapView.MouseDown += (s, e) => CurrentTool(t => t.OnMouseDown(e.Button == MouseButtons.Left ? 1 : 2, 0, e.X, e.Y));
            contents.AfterCheck += (s, e) => { ((ILayer)e.Node.Tag).Visible = e.Node.Checked; mapView.Invalidate(); };
            FormClosed += (s, e) => Extension.Shutdown();
            ShowMap();
        }

        private object Create(string progId) { return Activator.CreateInstance(progIds[progId]); }

        /// <summary>The toolbars' menus become the menu bar; every command the add-in registers is
        /// created, and those on no toolbar are listed under "Customize".</summary>
        private void BuildCommandBars()
        {
            CommandBars bars = (CommandBars)Application.Document.CommandBars;
            HashSet<string> placed = new HashSet<string>();
            foreach (Type toolbarType in progIds.Values.Where(t => typeof(BaseToolbar).IsAssignableFrom(t)))
            {
                BaseToolbar toolbar = (BaseToolbar)Activator.CreateInstance(toolbarType);
                foreach (ItemDef item in Items(toolbar))
                {
                    BaseMenu menu = Create(item.ID) as BaseMenu;
                    if (menu == null) continue;
                    ToolStripMenuItem entry = new ToolStripMenuItem(menu.Caption) { Name = menu.Name };
                    foreach (ItemDef command in Items(menu))
                    {
                        if (!progIds.ContainsKey(command.ID)) continue;
                        if (command.Group && entry.DropDownItems.Count > 0) entry.DropDownItems.Add(new ToolStripSeparator());
                        entry.DropDownItems.Add(CommandEntry(bars, command.ID));
                        placed.Add(command.ID);
                    }
                    entry.DropDownOpening += (s, e) => Refresh(entry);
                    menuBar.Items.Add(entry);
                }
            }
            ToolStripMenuItem customize = new ToolStripMenuItem("Customize") { Name = "Customize" };
            foreach (var command in progIds.Where(p => typeof(ICommand).IsAssignableFrom(p.Value) && !placed.Contains(p.Key)).OrderBy(p => p.Key))
                customize.DropDownItems.Add(CommandEntry(bars, command.Key));
            customize.DropDownOpening += (s, e) => Refresh(customize);
            menuBar.Items.Add(customize);
        }

        private static IEnumerable<ItemDef> Items(IMenuDef menu)
        {
            for (int i = 0; i < menu.ItemCount; i++)
            {
                ItemDef item = new ItemDef();
                menu.GetItemInfo(i, item);
                yield return item;
            }
        }

        private ToolStripMenuItem CommandEntry(CommandBars bars, string progId)
        {
            ICommand command = (ICommand)Create(progId);
            command.OnCreate(Application);
            CommandItem item = new CommandItem(command);
            bars.Items.Add(item);
            ToolStripMenuItem entry = new ToolStripMenuItem(command.Caption, ((BaseCommand)command).Image) { Name = command.Name, Tag = item, ToolTipText = command.Tooltip };
            entry.Click += (s, e) => Click(item);
            return entry;
        }

        /// <summary>A tool becomes the current tool before its click; the one before is deactivated.</summary>
        public void Click(ICommandItem item)
        {
            if (item.Command is ITool)
            {
                // The result of Deactivate is ignored here, so a tool that returns false is still
                // replaced. In ArcMap that answer keeps the old tool active.
                CurrentTool(t => t.Deactivate());
                Application.CurrentTool = item;
            }
            item.Command.OnClick();
        }

        private void CurrentTool(Action<ITool> action)
        {
            ITool tool = Application.CurrentTool == null ? null : Application.CurrentTool.Command as ITool;
            if (tool != null) action(tool);
        }

        /// <summary>Captions and Enabled as the commands say now.</summary>
        public void Refresh(ToolStripMenuItem menu)
        {
            foreach (ToolStripMenuItem entry in menu.DropDownItems.OfType<ToolStripMenuItem>())
            {
                ICommand command = ((ICommandItem)entry.Tag).Command;
                entry.Text = command.Caption;
                entry.Enabled = command.Enabled;
            }
        }

        public MenuStrip MenuBar { get { return menuBar; } }

        /// <summary>The table of contents and the map, as they are now.</summary>
        private void ShowMap()
        {
            contents.BeginUpdate();
            contents.Nodes.Clear();
            Fill(contents.Nodes, ((Map)((IMxDocument)Application.Document).FocusMap).Layers);
            contents.ExpandAll();
            contents.EndUpdate();
            StatusBar bar = (StatusBar)Application.StatusBar;
            progress.Visible = bar.ProgressVisible;
            if (bar.MaxRange > bar.MinRange)
                progress.Value = Math.Max(0, Math.Min(100, (int)(100L * (bar.Position - bar.MinRange) / (bar.MaxRange - bar.MinRange))));
            mapView.Invalidate();
        }

        private static void Fill(TreeNodeCollection nodes, IEnumerable<ILayer> layers)
        {
            foreach (ILayer layer in layers)
            {
                TreeNode node = nodes.Add(layer.Name);
                node.Tag = layer;
                node.Checked = layer.Visible;
                if (layer is GroupLayer) Fill(node.Nodes, ((GroupLayer)layer).Layers);
            }
        }

        [STAThread]
        public static void Main(string[] args)
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.Run(new MainWindow(args));
        }
    }
}
