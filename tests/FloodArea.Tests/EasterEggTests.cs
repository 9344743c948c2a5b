/*
 * Opens a hidden animated window by sending F12 to the close button of the calculation progress
 * form. The test then runs a message loop in which a timer watches the window's back buffer for
 * change between frames, and afterwards sends Left and Escape. It checks that the window was
 * animated, that its x shrank and its angle changed, and that it was disposed and its logic thread
 * ended. Private fields and the protected OnKeyDown are reached through reflection, so the strings
 * passed in must match member names of the tested classes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FloodAreaExtension.Core;
using FloodAreaExtension.GUI;
using TestedenHasen;
using Xunit;

namespace FloodArea.Tests
{
    public class EasterEggTests
    {
        private static object Field(object o, string name)
        {
            // GetField returns null when the runtime type declares no such non-public instance
            // field, so a renamed field fails here with a NullReferenceException.
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        private static void Key(Control c, Keys key)
        {
            // Calls the protected OnKeyDown directly, so the key is handled without focus or a
            // window message.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { new KeyEventArgs(key) });
        }

        [Fact]
        public void F12OnTheProgressCloseButtonOpensTheAnimatedEggThatEscCloses()
        {
            ArcMapHost.Start().Close();
            var progress = new calculationProgress(new CalculationControl());
            progress.Show();
            Key(progress.Controls.Find("calculationProgress_btnClose", true).Single(), Keys.F12);
            var egg = Application.OpenForms.OfType<MasterCoreFluxDispatcher>().Single();
            object mega = Field(egg, "mega");
            int x = (int)Field(mega, "x");
            float angle = (float)Field(mega, "angle");
            Bitmap first = null;
            bool animated = false, sent = false;

            var steps = new System.Windows.Forms.Timer { Interval = 200 };
            int tick = 0;
            steps.Tick += (s, e) =>
            {
                tick++;
                // The tick after the keys were sent stops the timer and ends the loop that
                // Application.Run started, so the assertions see the egg after it has handled
                // Escape.
                if (sent) { steps.Stop(); Application.ExitThread(); return; }
                Bitmap now = (Bitmap)Field(egg, "backbuffer");
                if (first == null) { first = (Bitmap)now.Clone(); return; }
                // Compares 400 scattered pixels, with coordinates wrapped by the bitmap's size,
                // against the first captured frame; any difference counts as animated.
                animated = Enumerable.Range(0, 400).Any(i => first.GetPixel(i * 7 % now.Width, i * 13 % now.Height) != now.GetPixel(i * 7 % now.Width, i * 13 % now.Height));
                // After 25 ticks of 200 ms (about 5 s), the keys are sent anyway, so a still image
                // fails the assertion instead of hanging the loop.
                if (animated || tick > 25)
                {
                    Key(egg, Keys.Left);
                    Key(egg, Keys.Escape);
                    sent = true;
                }
            };
            steps.Start();
            Application.Run();

            Assert.True(animated);
            Assert.NotEqual(angle, (float)Field(mega, "angle"));
            Assert.True((int)Field(mega, "x") < x);
            Assert.True(egg.IsDisposed);
            Assert.True(((Thread)Field(egg, "logicThread")).Join(2000));
            progress.Close();
        }
    }
}
