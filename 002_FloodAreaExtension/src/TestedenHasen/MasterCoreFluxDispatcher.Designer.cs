namespace TestedenHasen
{
    partial class MasterCoreFluxDispatcher
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                g.Dispose();
                backbuffer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 321);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MasterCoreFluxDispatcher";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FloodCore Live! Processing Window";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Egg_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MasterCoreFluxDispatcher_KeyDown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Egg_MouseClick);
            this.ResumeLayout(false);
        }
    }
}
