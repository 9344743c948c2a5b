/*
 * Starts the extension in the ArcMap host and checks its demo licence state and its menu entries,
 * and that closing the window clears its Application reference. Then runs Startup directly, with
 * registry values pointing at an empty folder, and expects the wrong-installation message. The
 * registry values that the second test overwrites are read first and written back in finally, so
 * later tests see the previous paths.
 */
using System;
using System.IO;
using System.Linq;
using FloodAreaExtension.Core;
using Microsoft.Win32;
using Xunit;

namespace FloodArea.Tests
{
    public class ExtensionTests
    {
        [Fact]
        public void StartsInArcMapAsDemoWithItsMenu()
        {
            // With no handler, every modal window is closed and recorded, so an empty Seen list
            // below means the start showed no message.
            using (var dialogs = new Dialogs())
            {
                var window = ArcMapHost.Start(Path.Combine(ArcMapHost.BinDir, "data", "examples", "dem.tif"));
                Assert.True(FloodAreaExt.LizenzOk);
                Assert.Equal(FloodAreaExt.TypeLizenzversion.DEMOVERSION, FloodAreaExt.Pub_lizenz);
                Assert.Equal("DEMOVERSION", MetaDataConfig.Read("FloodArea/CommonInfo/License"));
                var entries = window.MenuEntries();
                Assert.Contains(entries, e => e.Name == "FloodAreaExtension_calculateFloodareaCommand" && e.Text == "Calculate flood areas" && e.Enabled);
                Assert.All(entries, e => Assert.False(string.IsNullOrEmpty(e.Text)));
                Assert.Empty(dialogs.Seen);

                window.Close();
                Assert.Null(FloodAreaExt.Application);
            }
        }

        [Fact]
        public void WithoutInstallFolderStartupReportsWrongInstallation()
        {
            object dataDir = Registry.GetValue(ArcMapHost.Key, "DataDir", null);
            object floodData = Registry.GetValue(@"HKEY_CURRENT_USER\Software\pridatec GmbH\FloodArea", "FloodData", null);
            // A fresh folder under the temp path; its trailing slash lets missing/ be appended to
            // build a DataDir that does not exist.
            string empty = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fa-empty-" + Guid.NewGuid().ToString("N"))).FullName + "/";
            try
            {
                using (var dialogs = new Dialogs())
                {
                    Registry.SetValue(@"HKEY_CURRENT_USER\Software\pridatec GmbH\FloodArea", "FloodData", empty);
                    Registry.SetValue(ArcMapHost.Key, "DataDir", empty + "missing/");
                    var extension = new FloodAreaExt();
                    object app = new ESRI.ArcGIS.ArcMapUI.MxApplication();
                    extension.Startup(ref app);
                    Assert.False(FloodAreaExt.WorkPathSet);
                    Assert.Contains(dialogs.Seen, s => s.EndsWith(FloodAreaExt.ResourceManager.GetString("stuff_noWrongInstallNoDir")));
                }
            }
            finally
            {
                // A value that was unset reads as null and is written back as an empty string
                // rather than deleted.
                Registry.SetValue(ArcMapHost.Key, "DataDir", dataDir ?? "");
                Registry.SetValue(@"HKEY_CURRENT_USER\Software\pridatec GmbH\FloodArea", "FloodData", floodData ?? "");
                Directory.Delete(empty, true);
            }
        }
    }
}
