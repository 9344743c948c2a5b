using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FloodAreaExtension.GUI.CustomForms
{
    /// <summary>
    /// A ListBox that shows an item's full text in a tooltip when the text is wider than the
    /// control.
    /// </summary>
    public class RasterListBox : ListBox
    {
        private IContainer components;

        private ToolTip ttItem;

        private bool m_showItemToolTip;

        public RasterListBox()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Reads the cursor position from Cursor.Position, not from e, and chooses on every move
        /// whether to show or hide the tooltip.
        /// </summary>
        private void RasterListBox_MouseMove(object sender, MouseEventArgs e)
        {
            Point point = base.PointToClient(Cursor.Position);
            int hoveredIndex = this.IndexFromPoint(point);
            // Hides the tooltip when no item is under the cursor or the cursor lies outside the
            // client area.
            if (hoveredIndex < 0 || point.X < 1 || point.Y < 1 || point.X > base.Width || point.Y > base.Height)
            {
                this.ttItem.Hide(this);
            }
            else
            {
                using Graphics graphics = base.CreateGraphics();
                object item = base.Items[hoveredIndex];
                // For example, text measuring 150 pixels in a 120-pixel-wide box shows the tooltip
                // at the cursor.
                if (graphics.MeasureString(this.GetItemText(item), this.Font).Width > base.Width)
                {
                    this.ttItem.Show(this.GetItemText(item), this, point);
                }
                else
                {
                    this.ttItem.Hide(this);
                }
            }
        }

        /// <summary>
        /// Keeps the tooltip if the cursor is still over an item.
        /// </summary>
        private void RasterListBox_MouseLeave(object sender, System.EventArgs e)
        {
            Point pt = this.PointToClient(Cursor.Position);
            if (this.IndexFromPoint(pt) >= 0)
            {
                return;
            }
            ttItem.Hide(this);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tooltip belongs to the components container, so Dispose frees it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ttItem = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            base.Size = new System.Drawing.Size(120, 95);
            this.MouseLeave += new System.EventHandler(this.RasterListBox_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RasterListBox_MouseMove);
            this.ResumeLayout(false);
        }
    }
}
