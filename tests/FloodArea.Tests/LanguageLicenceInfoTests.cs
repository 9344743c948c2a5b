/*
 * Checks the language, licence and info commands in the ArcMap host, answering their dialogs with
 * handlers that find controls by name. Choices are written to the metadata configuration and
 * persist across starts, so each test that changes one writes a value back in finally. The licence
 * test types a path into the file dialog and expects the protection library to reject it, which
 * leaves the extension in the WRONG state with its menu disabled.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FloodAreaExtension.Core;
using Xunit;

namespace FloodArea.Tests
{
    public class LanguageLicenceInfoTests
    {
        private static readonly string Dem = Path.Combine(ArcMapHost.BinDir, "data", "examples", "dem.tif");

        private static Control Find(Control parent, string name)
        {
            // Returns null when the form has no such control, which lets one handler tell apart
            // the forms it is called with.
            return parent.Controls.Find(name, true).FirstOrDefault();
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        private static Func<Form, bool> ChooseLanguage(Func<string> language)
        {
            return f =>
            {
                ListBox list = (ListBox)Find(f, "lang_ListBoxLanguages");
                // The language is read through a function on each call, so a test can change it
                // between two dialogs; First throws if no item has that text.
                if (list != null) list.SelectedItem = list.Items.Cast<object>().First(i => i.ToString() == language());
                return true;
            };
        }

        [Fact]
        public void ChoosingGermanTurnsTheMenuGermanAndTheNextStartKeepsIt()
        {
            string language = "German";
            try
            {
                using (var dialogs = new Dialogs(ChooseLanguage(() => language)))
                {
                    var window = ArcMapHost.Start(Dem);
                    window.Click(window.Command("languageCommand"));
                    Assert.Equal("German", MetaDataConfig.Read("FloodArea/CommonInfo/Language"));
                    Assert.Contains(window.MenuEntries(), e => e.Text == "Überschwemmungsbereiche berechnen");
                    window.Close();

                    window = ArcMapHost.Start(Dem);
                    Assert.Contains(window.MenuEntries(), e => e.Text == "Sprache wählen");
                    // Switched before the second command, so that the handler picks English in the
                    // dialog now shown in German.
                    language = "English";
                    window.Click(window.Command("languageCommand"));
                    Assert.Contains(window.MenuEntries(), e => e.Text == "Calculate flood areas");
                    window.Close();
                    // Each language dialog is recorded once, with its caption in the language
                    // active when it opened and an empty message text.
                    Assert.Equal(new[] { "Choose language: ", "Sprache wählen: " }, dialogs.Seen);
                }
            }
            finally
            {
                MetaDataConfig.Write("FloodArea/CommonInfo/Language", "English");
            }
        }

        [Fact]
        public void ChoosingALicenceFileShowsItCannotBeValidatedAndLeavesDemo()
        {
            string file = Path.Combine(Path.GetTempPath(), "fa-" + Guid.NewGuid().ToString("N") + ".lic");
            File.WriteAllText(file, "licence");
            string[] shown = null;
            try
            {
                using (var dialogs = new Dialogs(f =>
                {
                    Control chooser = Find(f, "lizenz_BtnFilechooser");
                    // shown doubles as a state flag: null before the chooser is clicked, an empty
                    // array while waiting for the list to fill, and the list's rows after that.
                    if (chooser != null && shown == null)
                    {
                        // Clicked from the message loop, so that the file dialog is answered by a later tick.
                        shown = new string[0];
                        f.BeginInvoke((Action)(() => ((Button)chooser).PerformClick()));
                        return false;
                    }
                    if (chooser != null)
                    {
                        // Each list entry is prefixed with the label's text, so one assertion
                        // checks both the chosen path and the validation message.
                        shown = ((ListBox)Find(f, "lizenz_ListBoxLicenses")).Items.Cast<object>().Select(i => Find(f, "floodscenelizenz_Label").Text + " | " + i).ToArray();
                        return shown.Length > 0;
                    }
                    if (f.Text == "Choose licence file")
                    {
                        // The file dialog is recognised by its caption; the path goes into its
                        // editable combo box and Open is pressed, and returning false leaves the
                        // closing to the dialog itself.
                        All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        All(f).OfType<Button>().First(b => b.Text.Contains("Open")).PerformClick();
                        return false;
                    }
                    return true;
                }))
                {
                    var window = ArcMapHost.Start(Dem);
                    Assert.True(FloodAreaExt.LizenzOk);
                    window.Click(window.Command("lizenzCommand"));

                    Assert.Equal(new[] { "Licence file: " + file + " | The licence could not be validated." }, shown);
                    Assert.Equal(file, MetaDataConfig.Read("FloodArea/CommonInfo/LicenseFile"));
                    Assert.False(FloodAreaExt.LizenzOk);
                    Assert.Equal(FloodAreaExt.TypeLizenzversion.WRONG, FloodAreaExt.Pub_lizenz);
                    Assert.Contains(window.MenuEntries(), e => e.Text == "Calculate flood areas" && !e.Enabled);
                    // The two error boxes are answered while the licence form is still open, so
                    // they come before its entry; the file dialog is absent because its branch
                    // returns false.
                    Assert.Equal(new[] { "Error: Getting error from reading getLicStruct function from Protection dll.", "Error: No valid licence was found.", "Licence: " }, dialogs.Seen);
                    window.Close();
                }
            }
            finally
            {
                // Clears the licence file and runs the check again, so later tests start from the
                // state without this file.
                MetaDataConfig.Write("FloodArea/CommonInfo/LicenseFile", "");
                FloodAreaExt.LicenseCheck();
                File.Delete(file);
            }
        }

        [Fact]
        public void InfoShowsTheVersionsAndTheLicenceState()
        {
            string[] labels = null;
            using (var dialogs = new Dialogs(f =>
            {
                // Only the info form has this label, and its texts are read before the handler
                // returns true and the form is closed.
                if (Find(f, "info_LabelFaVersion") != null)
                    labels = new[] { "info_LabelBeschreibung", "info_LabelFaVersion", "info_LabelLicenses" }.Select(n => Find(f, n).Text).ToArray();
                return true;
            }))
            {
                var window = ArcMapHost.Start(Dem);
                window.Click(window.Command("infoCommand"));
                window.Close();
            }
            // The expected Core version is taken from the file version of the x64 executable in
            // the build output.
            var core = FileVersionInfo.GetVersionInfo(Path.Combine(ArcMapHost.BinDir, "x64", "FloodArea.exe"));
            Assert.Equal(new[] {
                "FloodArea calculates flood areas on elevation models.",
                "FloodArea version: GUI " + typeof(FloodAreaExt).Assembly.GetName().Version + ", Core " + core.FileMajorPart + "." + core.FileMinorPart + "." + core.FileBuildPart + "." + core.FilePrivatePart,
                "Licence: DEMOVERSION" }, labels);
        }

        [Fact]
        public void ALicenceTheLibraryCannotReadIsNeverValid()
        {
            using (var dialogs = new Dialogs())
            {
                // Called directly, outside the host; the single recorded window is the error box
                // this call opens.
                LicenseExport licence = Protection.getLicStruct("any.lic", 1);
                Assert.Equal((int)LicenseStatus.LIC_NOTVALIDATED, licence.licenseStatus);
                Assert.Single(dialogs.Seen);
            }
        }
    }
}
