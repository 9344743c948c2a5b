using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FloodAreaExtension.Core;
using FloodAreaExtension.GUI;
using OSGeo.GDAL;
using Xunit;

namespace FloodArea.Tests
{
    public class AnimationTests : TestFolder
    {

        /// <summary>Three equal result grids, wet in their lower half, at 20, 40 and 60 minutes: the images
        /// differ only by the simulation time drawn in their dry upper left corner.</summary>
        [Fact]
        public void ImagesOfThreeGridsWithTheirTimesMakeVideo()
        {
            string[] grids = { Grid(1, "00:20:00"), Grid(2, "00:40:00"), Grid(3, "01:00:00") };
            string[] seen = Animate(grids, f =>
            {
                Control<Button>(f, "animation_BtnSelectAll").PerformClick();
                Control<NumericUpDown>(f, "animation_NumericBilderProSek").Value = 2;
                Control<Button>(f, "animation_BtnBilderErzeugen").PerformClick();
                Control<Button>(f, "animation_BtnAnimationErzeugen").PerformClick();
            });
            Assert.Equal(new[] { "Animation: " + Res("ImagesReady"), "Animation: " + Res("AVIready"), "Animation: " }, seen);

            string[] jpegs = Enumerable.Range(1, 3).Select(n => Path.Combine(dir, "animation_00" + n + ".jpg")).ToArray();
            foreach (string jpeg in jpegs)
                using (Bitmap image = new Bitmap(jpeg))
                    Assert.Contains(Enumerable.Range(0, 100), x => image.GetPixel(x, 6).GetBrightness() < 0.5);
            Assert.NotEqual(File.ReadAllBytes(jpegs[0]), File.ReadAllBytes(jpegs[1]));

            Process probe = Process.Start(new ProcessStartInfo("ffprobe", "-v error -count_frames -show_entries stream=r_frame_rate,nb_read_frames -of csv=p=0 \""
                + Path.Combine(dir, "animation.mp4") + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.Equal("2/1,3", probe.StandardOutput.ReadToEnd().Trim());
        }

        [Fact]
        public void CreateImagesWithoutSelectionSaysSo()
        {
            string[] seen = Animate(new[] { Grid(1, "00:20:00") }, f => Control<Button>(f, "animation_BtnBilderErzeugen").PerformClick());
            Assert.Equal(new[] { FloodAreaExt.ResourceManager.GetString("stuff_Error") + ": " + Res("LabelNoLayerSelected"), "Animation: " }, seen);
            Assert.Empty(Directory.GetFiles(dir, "*.jpg"));
        }

        [Fact]
        public void WithoutRasterLayersTheDialogIsNotShown()
        {
            string[] seen = Animate(new string[0], f => { });
            Assert.Equal(new[] { FloodAreaExt.ResourceManager.GetString("stuff_Achtung") + ": " + Res("loadLayers") }, seen);
        }

        /// <summary>Starts ArcMap on the grids and clicks the animation command; drives its dialog once, then
        /// closes it. Gives what the message boxes said, and "Animation: " for the dialog.</summary>
        private static string[] Animate(string[] grids, Action<Form> drive)
        {
            bool driven = false, done = false;
            using (var dialogs = new Dialogs(f =>
            {
                if (!(f is animation_Animation)) return true;
                // Driven outside the timer's tick, which Mono does not run again while it is busy.
                if (!driven) { driven = true; f.BeginInvoke((Action)(() => { drive(f); done = true; })); }
                return done;
            }))
            {
                var window = ArcMapHost.Start(grids);
                window.Click(window.Command("animationCommand"));
                window.Close();
                return dialogs.Seen.ToArray();
            }
        }

        private static T Control<T>(Form f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }

        private static string Res(string key) { return FloodAreaExt.ResourceManager.GetString("animation_" + key); }

        /// <summary>A 4 x 4 result grid of 10 m cells, 1 m deep in its lower half, with its sidecar's simulation time.</summary>
        private string Grid(int number, string time)
        {
            string path = WriteGrid(Path.Combine(dir, "o000" + number + ".tif"), DataType.GDT_Float32, 10, 0, 40, 4, 4,
                new double[] { -9999, -9999, -9999, -9999, -9999, -9999, -9999, -9999, 1, 1, 1, 1, 1, 1, 1, 1 }, -9999);
            File.WriteAllText(path + ".xml", "<metadata><FloodArea><OutputSettings><SimulationTimeString>" + time
                + "</SimulationTimeString></OutputSettings></FloodArea></metadata>");
            return path;
        }
    }
}
