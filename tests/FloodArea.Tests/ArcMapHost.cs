using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ArcMap;
using ESRI.ArcGIS.Framework;
using Microsoft.Win32;

namespace FloodArea.Tests
{
    /// <summary>
    /// Starts the extension the way ArcMap does, through the ArcMap stand-in (stubs/ArcMap), after
    /// doing the installer's part: the install folder DataDir is bin/data/.
    /// </summary>
    public static class ArcMapHost
    {
        public const string Key = @"HKEY_LOCAL_MACHINE\Software\pridatec GmbH\FloodArea";
        public static readonly string BinDir = Path.GetDirectoryName(typeof(ArcMapHost).Assembly.Location);

        public static MainWindow Start(params string[] rasters)
        {
            Registry.SetValue(Key, "DataDir", Path.Combine(BinDir, "data") + "/");
            return new MainWindow(rasters);
        }

        /// <summary>A command by its name, as the command bars find it.</summary>
        public static ICommandItem Command(this MainWindow window, string className)
        {
            return window.Application.Document.CommandBars.Find("FloodAreaExtension_" + className, false, false);
        }

        /// <summary>The entries of the FloodArea menu, with captions and Enabled as the commands say now.</summary>
        public static ToolStripMenuItem[] MenuEntries(this MainWindow window)
        {
            ToolStripMenuItem menu = (ToolStripMenuItem)window.MenuBar.Items["FloodAreaMenu"];
            window.Refresh(menu);
            return menu.DropDownItems.OfType<ToolStripMenuItem>().ToArray();
        }
    }
}
