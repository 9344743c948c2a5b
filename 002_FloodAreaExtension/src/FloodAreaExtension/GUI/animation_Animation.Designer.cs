namespace FloodAreaExtension.GUI
{
    partial class animation_Animation
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(animation_Animation));
            this.animation_LabelAvailableLayer = new System.Windows.Forms.Label();
            this.animation_ListBoxAvailableLayer = new FloodAreaExtension.GUI.CustomForms.RasterListBox();
            this.animation_LabelSelectedLayer = new System.Windows.Forms.Label();
            this.animation_ListBoxSelectedLayer = new FloodAreaExtension.GUI.CustomForms.RasterListBox();
            this.animation_BtnSelectAll = new System.Windows.Forms.Button();
            this.animation_BtnDeselectAll = new System.Windows.Forms.Button();
            this.animation_LabelOutputName = new System.Windows.Forms.Label();
            this.animation_TextBoxOutputName = new System.Windows.Forms.TextBox();
            this.animation_GroupBoxJpegOpt = new System.Windows.Forms.GroupBox();
            this.animation_LabelAufloesung = new System.Windows.Forms.Label();
            this.animation_NumericAufloesung = new System.Windows.Forms.NumericUpDown();
            this.animation_LabelQuality = new System.Windows.Forms.Label();
            this.animation_NumericQuality = new System.Windows.Forms.NumericUpDown();
            this.animation_LabelBilderProSek = new System.Windows.Forms.Label();
            this.animation_NumericBilderProSek = new System.Windows.Forms.NumericUpDown();
            this.animation_BtnZeitEinblenden = new System.Windows.Forms.CheckBox();
            this.animation_BtnBilderErzeugen = new System.Windows.Forms.Button();
            this.animation_BtnAnimationErzeugen = new System.Windows.Forms.Button();
            this.animation_BtnAbbrechen = new System.Windows.Forms.Button();
            this.animation_GroupBoxJpegOpt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.animation_NumericAufloesung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.animation_NumericQuality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.animation_NumericBilderProSek)).BeginInit();
            this.SuspendLayout();
            // 
            // animation_LabelAvailableLayer
            // 
            this.animation_LabelAvailableLayer.Location = new System.Drawing.Point(12, 9);
            this.animation_LabelAvailableLayer.Name = "animation_LabelAvailableLayer";
            this.animation_LabelAvailableLayer.Size = new System.Drawing.Size(220, 20);
            this.animation_LabelAvailableLayer.TabIndex = 0;
            this.animation_LabelAvailableLayer.Text = "Verfügbare Layer:";
            // 
            // animation_ListBoxAvailableLayer
            // 
            this.animation_ListBoxAvailableLayer.Location = new System.Drawing.Point(12, 32);
            this.animation_ListBoxAvailableLayer.Name = "animation_ListBoxAvailableLayer";
            this.animation_ListBoxAvailableLayer.Size = new System.Drawing.Size(220, 164);
            this.animation_ListBoxAvailableLayer.Sorted = true;
            this.animation_ListBoxAvailableLayer.TabIndex = 1;
            this.animation_ListBoxAvailableLayer.DoubleClick += new System.EventHandler(this.animation_ListBoxLayer_DoubleClick);
            // 
            // animation_LabelSelectedLayer
            // 
            this.animation_LabelSelectedLayer.Location = new System.Drawing.Point(250, 9);
            this.animation_LabelSelectedLayer.Name = "animation_LabelSelectedLayer";
            this.animation_LabelSelectedLayer.Size = new System.Drawing.Size(220, 20);
            this.animation_LabelSelectedLayer.TabIndex = 2;
            this.animation_LabelSelectedLayer.Text = "Ausgewählte Layer:";
            // 
            // animation_ListBoxSelectedLayer
            // 
            this.animation_ListBoxSelectedLayer.Location = new System.Drawing.Point(250, 32);
            this.animation_ListBoxSelectedLayer.Name = "animation_ListBoxSelectedLayer";
            this.animation_ListBoxSelectedLayer.Size = new System.Drawing.Size(220, 164);
            this.animation_ListBoxSelectedLayer.Sorted = true;
            this.animation_ListBoxSelectedLayer.TabIndex = 3;
            this.animation_ListBoxSelectedLayer.DoubleClick += new System.EventHandler(this.animation_ListBoxLayer_DoubleClick);
            // 
            // animation_BtnSelectAll
            // 
            this.animation_BtnSelectAll.Location = new System.Drawing.Point(12, 202);
            this.animation_BtnSelectAll.Name = "animation_BtnSelectAll";
            this.animation_BtnSelectAll.Size = new System.Drawing.Size(220, 28);
            this.animation_BtnSelectAll.TabIndex = 4;
            this.animation_BtnSelectAll.Text = "Alle auswählen";
            this.animation_BtnSelectAll.UseVisualStyleBackColor = true;
            this.animation_BtnSelectAll.Click += new System.EventHandler(this.animation_BtnSelectAll_Click);
            // 
            // animation_BtnDeselectAll
            // 
            this.animation_BtnDeselectAll.Location = new System.Drawing.Point(250, 202);
            this.animation_BtnDeselectAll.Name = "animation_BtnDeselectAll";
            this.animation_BtnDeselectAll.Size = new System.Drawing.Size(220, 28);
            this.animation_BtnDeselectAll.TabIndex = 5;
            this.animation_BtnDeselectAll.Text = "Keine auswählen";
            this.animation_BtnDeselectAll.UseVisualStyleBackColor = true;
            this.animation_BtnDeselectAll.Click += new System.EventHandler(this.animation_BtnDeselectAll_Click);
            // 
            // animation_LabelOutputName
            // 
            this.animation_LabelOutputName.Location = new System.Drawing.Point(12, 245);
            this.animation_LabelOutputName.Name = "animation_LabelOutputName";
            this.animation_LabelOutputName.Size = new System.Drawing.Size(150, 20);
            this.animation_LabelOutputName.TabIndex = 6;
            this.animation_LabelOutputName.Text = "Ausgabename:";
            // 
            // animation_TextBoxOutputName
            // 
            this.animation_TextBoxOutputName.Location = new System.Drawing.Point(170, 242);
            this.animation_TextBoxOutputName.Name = "animation_TextBoxOutputName";
            this.animation_TextBoxOutputName.Size = new System.Drawing.Size(300, 22);
            this.animation_TextBoxOutputName.TabIndex = 7;
            this.animation_TextBoxOutputName.Text = "animation";
            // 
            // animation_GroupBoxJpegOpt
            // 
            this.animation_GroupBoxJpegOpt.Controls.Add(this.animation_LabelAufloesung);
            this.animation_GroupBoxJpegOpt.Controls.Add(this.animation_NumericAufloesung);
            this.animation_GroupBoxJpegOpt.Controls.Add(this.animation_LabelQuality);
            this.animation_GroupBoxJpegOpt.Controls.Add(this.animation_NumericQuality);
            this.animation_GroupBoxJpegOpt.Location = new System.Drawing.Point(12, 275);
            this.animation_GroupBoxJpegOpt.Name = "animation_GroupBoxJpegOpt";
            this.animation_GroupBoxJpegOpt.Size = new System.Drawing.Size(458, 60);
            this.animation_GroupBoxJpegOpt.TabIndex = 8;
            this.animation_GroupBoxJpegOpt.TabStop = false;
            this.animation_GroupBoxJpegOpt.Text = "JPEG-Optionen";
            // 
            // animation_LabelAufloesung
            // 
            this.animation_LabelAufloesung.Location = new System.Drawing.Point(10, 26);
            this.animation_LabelAufloesung.Name = "animation_LabelAufloesung";
            this.animation_LabelAufloesung.Size = new System.Drawing.Size(135, 20);
            this.animation_LabelAufloesung.TabIndex = 0;
            this.animation_LabelAufloesung.Text = "Auflösung (dpi):";
            // 
            // animation_NumericAufloesung
            // 
            this.animation_NumericAufloesung.Location = new System.Drawing.Point(150, 24);
            this.animation_NumericAufloesung.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.animation_NumericAufloesung.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            this.animation_NumericAufloesung.Name = "animation_NumericAufloesung";
            this.animation_NumericAufloesung.Size = new System.Drawing.Size(70, 22);
            this.animation_NumericAufloesung.TabIndex = 1;
            this.animation_NumericAufloesung.Value = new decimal(new int[] { 96, 0, 0, 0 });
            // 
            // animation_LabelQuality
            // 
            this.animation_LabelQuality.Location = new System.Drawing.Point(235, 26);
            this.animation_LabelQuality.Name = "animation_LabelQuality";
            this.animation_LabelQuality.Size = new System.Drawing.Size(135, 20);
            this.animation_LabelQuality.TabIndex = 2;
            this.animation_LabelQuality.Text = "Qualität (%):";
            // 
            // animation_NumericQuality
            // 
            this.animation_NumericQuality.Location = new System.Drawing.Point(375, 24);
            this.animation_NumericQuality.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.animation_NumericQuality.Name = "animation_NumericQuality";
            this.animation_NumericQuality.Size = new System.Drawing.Size(70, 22);
            this.animation_NumericQuality.TabIndex = 3;
            this.animation_NumericQuality.Value = new decimal(new int[] { 80, 0, 0, 0 });
            // 
            // animation_LabelBilderProSek
            // 
            this.animation_LabelBilderProSek.Location = new System.Drawing.Point(12, 350);
            this.animation_LabelBilderProSek.Name = "animation_LabelBilderProSek";
            this.animation_LabelBilderProSek.Size = new System.Drawing.Size(150, 20);
            this.animation_LabelBilderProSek.TabIndex = 9;
            this.animation_LabelBilderProSek.Text = "Bilder pro Sekunde:";
            // 
            // animation_NumericBilderProSek
            // 
            this.animation_NumericBilderProSek.Location = new System.Drawing.Point(170, 348);
            this.animation_NumericBilderProSek.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.animation_NumericBilderProSek.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.animation_NumericBilderProSek.Name = "animation_NumericBilderProSek";
            this.animation_NumericBilderProSek.Size = new System.Drawing.Size(70, 22);
            this.animation_NumericBilderProSek.TabIndex = 10;
            this.animation_NumericBilderProSek.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // animation_BtnZeitEinblenden
            // 
            this.animation_BtnZeitEinblenden.Checked = true;
            this.animation_BtnZeitEinblenden.CheckState = System.Windows.Forms.CheckState.Checked;
            this.animation_BtnZeitEinblenden.Location = new System.Drawing.Point(250, 347);
            this.animation_BtnZeitEinblenden.Name = "animation_BtnZeitEinblenden";
            this.animation_BtnZeitEinblenden.Size = new System.Drawing.Size(220, 24);
            this.animation_BtnZeitEinblenden.TabIndex = 11;
            this.animation_BtnZeitEinblenden.Text = "Simulationszeit einblenden";
            this.animation_BtnZeitEinblenden.UseVisualStyleBackColor = true;
            // 
            // animation_BtnBilderErzeugen
            // 
            this.animation_BtnBilderErzeugen.Location = new System.Drawing.Point(12, 390);
            this.animation_BtnBilderErzeugen.Name = "animation_BtnBilderErzeugen";
            this.animation_BtnBilderErzeugen.Size = new System.Drawing.Size(150, 30);
            this.animation_BtnBilderErzeugen.TabIndex = 12;
            this.animation_BtnBilderErzeugen.Text = "Bilder erzeugen";
            this.animation_BtnBilderErzeugen.UseVisualStyleBackColor = true;
            this.animation_BtnBilderErzeugen.Click += new System.EventHandler(this.animation_BtnBilderErzeugen_Click);
            // 
            // animation_BtnAnimationErzeugen
            // 
            this.animation_BtnAnimationErzeugen.Location = new System.Drawing.Point(170, 390);
            this.animation_BtnAnimationErzeugen.Name = "animation_BtnAnimationErzeugen";
            this.animation_BtnAnimationErzeugen.Size = new System.Drawing.Size(150, 30);
            this.animation_BtnAnimationErzeugen.TabIndex = 13;
            this.animation_BtnAnimationErzeugen.Text = "Animation erzeugen";
            this.animation_BtnAnimationErzeugen.UseVisualStyleBackColor = true;
            this.animation_BtnAnimationErzeugen.Click += new System.EventHandler(this.animation_BtnAnimationErzeugen_Click);
            // 
            // animation_BtnAbbrechen
            // 
            this.animation_BtnAbbrechen.Location = new System.Drawing.Point(328, 390);
            this.animation_BtnAbbrechen.Name = "animation_BtnAbbrechen";
            this.animation_BtnAbbrechen.Size = new System.Drawing.Size(142, 30);
            this.animation_BtnAbbrechen.TabIndex = 14;
            this.animation_BtnAbbrechen.Text = "Schließen";
            this.animation_BtnAbbrechen.UseVisualStyleBackColor = true;
            this.animation_BtnAbbrechen.Click += new System.EventHandler(this.animation_BtnAbbrechen_Click);
            // 
            // animation_Animation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 432);
            this.Controls.Add(this.animation_BtnAbbrechen);
            this.Controls.Add(this.animation_BtnAnimationErzeugen);
            this.Controls.Add(this.animation_BtnBilderErzeugen);
            this.Controls.Add(this.animation_BtnZeitEinblenden);
            this.Controls.Add(this.animation_NumericBilderProSek);
            this.Controls.Add(this.animation_LabelBilderProSek);
            this.Controls.Add(this.animation_GroupBoxJpegOpt);
            this.Controls.Add(this.animation_TextBoxOutputName);
            this.Controls.Add(this.animation_LabelOutputName);
            this.Controls.Add(this.animation_BtnDeselectAll);
            this.Controls.Add(this.animation_BtnSelectAll);
            this.Controls.Add(this.animation_ListBoxSelectedLayer);
            this.Controls.Add(this.animation_LabelSelectedLayer);
            this.Controls.Add(this.animation_ListBoxAvailableLayer);
            this.Controls.Add(this.animation_LabelAvailableLayer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "animation_Animation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Animation";
            this.animation_GroupBoxJpegOpt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.animation_NumericAufloesung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.animation_NumericQuality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.animation_NumericBilderProSek)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label animation_LabelAvailableLayer;
        private GUI.CustomForms.RasterListBox animation_ListBoxAvailableLayer;
        private System.Windows.Forms.Label animation_LabelSelectedLayer;
        private GUI.CustomForms.RasterListBox animation_ListBoxSelectedLayer;
        private System.Windows.Forms.Button animation_BtnSelectAll;
        private System.Windows.Forms.Button animation_BtnDeselectAll;
        private System.Windows.Forms.Label animation_LabelOutputName;
        private System.Windows.Forms.TextBox animation_TextBoxOutputName;
        private System.Windows.Forms.GroupBox animation_GroupBoxJpegOpt;
        private System.Windows.Forms.Label animation_LabelAufloesung;
        private System.Windows.Forms.NumericUpDown animation_NumericAufloesung;
        private System.Windows.Forms.Label animation_LabelQuality;
        private System.Windows.Forms.NumericUpDown animation_NumericQuality;
        private System.Windows.Forms.Label animation_LabelBilderProSek;
        private System.Windows.Forms.NumericUpDown animation_NumericBilderProSek;
        private System.Windows.Forms.CheckBox animation_BtnZeitEinblenden;
        private System.Windows.Forms.Button animation_BtnBilderErzeugen;
        private System.Windows.Forms.Button animation_BtnAnimationErzeugen;
        private System.Windows.Forms.Button animation_BtnAbbrechen;
    }
}
