/*
 * Runs an animation window: a background thread advances four animated objects about every 50 ms
 * and asks the form to update, while the paint handler clears a shared back buffer, has each
 * object draw into it and copies it to the screen. Arrow keys pass a direction code to the
 * MEGAObject, and Escape closes the form. All objects share one Graphics over the back buffer.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace TestedenHasen
{
    public partial class MasterCoreFluxDispatcher : Form
    {
        private Graphics g;
        private Bitmap backbuffer;
        private int pos;
        private Thread logicThread;
        private TextScroller scroller;
        private StarField sfield;
        private MEGAObject mega;
        private ShockingWave shock;

        public MasterCoreFluxDispatcher()
        {
            InitializeComponent();
            // The buffer takes the outer window size, which is larger than the 435x321 client
            // area.
            this.backbuffer = new Bitmap(this.Width, this.Height);
            this.g = Graphics.FromImage(this.backbuffer);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.pos = this.Width - 20;
            this.scroller = new TextScroller(this.Width, this.Height, this.g, this);
            this.sfield = new StarField(this.Width, this.Height, this.g);
            this.mega = new MEGAObject(this.Width, this.Height, this.g);
            this.shock = new ShockingWave(this.Width, this.Height, this.g);

            this.logicThread = new Thread(this.startLogic);
            // A background thread does not keep the process alive after the window closes.
            this.logicThread.IsBackground = true;
            this.logicThread.Start();
        }

        private void startLogic()
        {
            while (true)
            {
                this.scroller.calc();
                this.sfield.calc();
                this.mega.calc();
                this.shock.calc();
                try
                {
                    this.setPropertyThreadSafe(n => n.Update());
                }
                catch (InvalidOperationException)
                {
                    // Invoke throws once the window is closed; the loop ends with the window.
                    return;
                }
                // The wait caps the logic at about 20 steps per second, plus the time the work
                // itself takes.
                Thread.Sleep(50);
            }
        }

        private void Egg_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Clearing first means each frame is redrawn from scratch, so objects drawn later
                // cover earlier ones.
                this.g.Clear(Color.Black);
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                this.sfield.draw();
                this.mega.draw();
                this.shock.draw();
                this.scroller.starWarsDrawer();
                e.Graphics.DrawImage(this.backbuffer, new Point(0, 0));
                // Invalidating from within Paint queues the next paint, so drawing repeats on its
                // own.
                this.Invalidate(false);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void Egg_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void MasterCoreFluxDispatcher_KeyDown(object sender, KeyEventArgs e)
        {
            // Directions run clockwise from left: 1 left, 2 up, 3 right, 4 down.
            switch (e.KeyCode)
            {
                case Keys.Left:
                    mega.move(1);
                    break;
                case Keys.Right:
                    this.mega.move(3); break;
                case Keys.Up:
                    this.mega.move(2); break;
                case Keys.Down:
                    this.mega.move(4); break;
                case Keys.Escape:
                    this.Close();
                    break;
            }
        }
    }
}
