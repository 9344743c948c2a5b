/*
 * A spin box that disables and hides its first child control, the up/down button part, in both
 * constructors, and gives the container constructor's caller automatic disposal by adding the
 * control to that container.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FloodAreaExtension.GUI.CustomForms
{
    public class NumericUpDownNoButtons : NumericUpDown
    {
        private IContainer components;

        public NumericUpDownNoButtons()
        {
            Controls[0].Enabled = false;
            Controls[0].Visible = false;
            InitializeComponent();
        }
        
        public NumericUpDownNoButtons(IContainer container)
        {
            Controls[0].Enabled = false;
            Controls[0].Visible = false;
            container.Add(this);
            InitializeComponent();
        }
        
        protected override void OnPaint(PaintEventArgs e)
        {
            // Fill the whole surface with the window background color first, so the base painting
            // starts on a uniform background.
            e.Graphics.Clear(SystemColors.Window);

            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
