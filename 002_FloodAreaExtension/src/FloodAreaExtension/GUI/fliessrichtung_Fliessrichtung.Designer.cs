namespace FloodAreaExtension.GUI
{
    partial class fliessrichtung_Fliessrichtung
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fliessrichtung_Fliessrichtung));
            this.fliessrichtung_LabelRichtungGrid = new System.Windows.Forms.Label();
            this.fliessrichtung_LabelFlowVelocity = new System.Windows.Forms.Label();
            this.fliessrichtung_LabelAusgabeDir = new System.Windows.Forms.Label();
            this.fliessrichtung_LabelAusgabeName = new System.Windows.Forms.Label();
            this.fliessrichtung_TextBoxAusgabeDir = new System.Windows.Forms.TextBox();
            this.fliessrichtung_BtnGetAusgabeDir = new System.Windows.Forms.Button();
            this.fliessrichtung_TextBoxAusgabeShapeName = new System.Windows.Forms.TextBox();
            this.fliessrichtung_BtnBerechnen = new System.Windows.Forms.Button();
            this.fliessrichtung_BtnAbbrechen = new System.Windows.Forms.Button();
            this.fliessrichtung_ausgabeDirDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.fliessrichtung_ComboBoxFlowVelocity = new FloodAreaExtension.GUI.CustomForms.RasterComboBox();
            this.fliessrichtung_ComboBoxRichtungGrid = new FloodAreaExtension.GUI.CustomForms.RasterComboBox();
            this.SuspendLayout();
            // 
            // fliessrichtung_LabelRichtungGrid
            // 
            this.fliessrichtung_LabelRichtungGrid.Location = new System.Drawing.Point(16, 22);
            this.fliessrichtung_LabelRichtungGrid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.fliessrichtung_LabelRichtungGrid.Name = "fliessrichtung_LabelRichtungGrid";
            this.fliessrichtung_LabelRichtungGrid.Size = new System.Drawing.Size(184, 36);
            this.fliessrichtung_LabelRichtungGrid.TabIndex = 0;
            this.fliessrichtung_LabelRichtungGrid.Text = "Richtungs-Grid:";
            // 
            // fliessrichtung_LabelFlowVelocity
            // 
            this.fliessrichtung_LabelFlowVelocity.Location = new System.Drawing.Point(16, 65);
            this.fliessrichtung_LabelFlowVelocity.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.fliessrichtung_LabelFlowVelocity.Name = "fliessrichtung_LabelFlowVelocity";
            this.fliessrichtung_LabelFlowVelocity.Size = new System.Drawing.Size(184, 27);
            this.fliessrichtung_LabelFlowVelocity.TabIndex = 1;
            this.fliessrichtung_LabelFlowVelocity.Text = "Fließrichtung:";
            // 
            // fliessrichtung_LabelAusgabeDir
            // 
            this.fliessrichtung_LabelAusgabeDir.Location = new System.Drawing.Point(16, 110);
            this.fliessrichtung_LabelAusgabeDir.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.fliessrichtung_LabelAusgabeDir.Name = "fliessrichtung_LabelAusgabeDir";
            this.fliessrichtung_LabelAusgabeDir.Size = new System.Drawing.Size(184, 21);
            this.fliessrichtung_LabelAusgabeDir.TabIndex = 2;
            this.fliessrichtung_LabelAusgabeDir.Text = "Ausgabeverzeichnis:";
            // 
            // fliessrichtung_LabelAusgabeName
            // 
            this.fliessrichtung_LabelAusgabeName.Location = new System.Drawing.Point(16, 153);
            this.fliessrichtung_LabelAusgabeName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.fliessrichtung_LabelAusgabeName.Name = "fliessrichtung_LabelAusgabeName";
            this.fliessrichtung_LabelAusgabeName.Size = new System.Drawing.Size(227, 27);
            this.fliessrichtung_LabelAusgabeName.TabIndex = 3;
            this.fliessrichtung_LabelAusgabeName.Text = "Name des Ausgabe-Shapes:";
            // 
            // fliessrichtung_TextBoxAusgabeDir
            // 
            this.fliessrichtung_TextBoxAusgabeDir.Location = new System.Drawing.Point(197, 105);
            this.fliessrichtung_TextBoxAusgabeDir.Margin = new System.Windows.Forms.Padding(4);
            this.fliessrichtung_TextBoxAusgabeDir.Name = "fliessrichtung_TextBoxAusgabeDir";
            this.fliessrichtung_TextBoxAusgabeDir.Size = new System.Drawing.Size(221, 22);
            this.fliessrichtung_TextBoxAusgabeDir.TabIndex = 6;
            this.fliessrichtung_TextBoxAusgabeDir.TextChanged += new System.EventHandler(this.fliessrichtung_TextBoxAusgabeDir_TextChanged);
            this.fliessrichtung_TextBoxAusgabeDir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fliessrichtung_TextBoxAusgabeDir_KeyDown);
            // 
            // fliessrichtung_BtnGetAusgabeDir
            // 
            this.fliessrichtung_BtnGetAusgabeDir.Image = ((System.Drawing.Image)(resources.GetObject("fliessrichtung_BtnGetAusgabeDir.Image")));
            this.fliessrichtung_BtnGetAusgabeDir.Location = new System.Drawing.Point(420, 102);
            this.fliessrichtung_BtnGetAusgabeDir.Margin = new System.Windows.Forms.Padding(4);
            this.fliessrichtung_BtnGetAusgabeDir.Name = "fliessrichtung_BtnGetAusgabeDir";
            this.fliessrichtung_BtnGetAusgabeDir.Size = new System.Drawing.Size(35, 27);
            this.fliessrichtung_BtnGetAusgabeDir.TabIndex = 7;
            this.fliessrichtung_BtnGetAusgabeDir.UseVisualStyleBackColor = true;
            this.fliessrichtung_BtnGetAusgabeDir.Click += new System.EventHandler(this.fliessrichtung_BtnGetAusgabeDir_Click);
            // 
            // fliessrichtung_TextBoxAusgabeShapeName
            // 
            this.fliessrichtung_TextBoxAusgabeShapeName.Location = new System.Drawing.Point(239, 149);
            this.fliessrichtung_TextBoxAusgabeShapeName.Margin = new System.Windows.Forms.Padding(4);
            this.fliessrichtung_TextBoxAusgabeShapeName.Name = "fliessrichtung_TextBoxAusgabeShapeName";
            this.fliessrichtung_TextBoxAusgabeShapeName.Size = new System.Drawing.Size(219, 22);
            this.fliessrichtung_TextBoxAusgabeShapeName.TabIndex = 8;
            this.fliessrichtung_TextBoxAusgabeShapeName.TextChanged += new System.EventHandler(this.fliessrichtung_TextBoxAusgabeShapeName_TextChanged);
            // 
            // fliessrichtung_BtnBerechnen
            // 
            this.fliessrichtung_BtnBerechnen.Enabled = false;
            this.fliessrichtung_BtnBerechnen.Location = new System.Drawing.Point(108, 198);
            this.fliessrichtung_BtnBerechnen.Margin = new System.Windows.Forms.Padding(4);
            this.fliessrichtung_BtnBerechnen.Name = "fliessrichtung_BtnBerechnen";
            this.fliessrichtung_BtnBerechnen.Size = new System.Drawing.Size(123, 31);
            this.fliessrichtung_BtnBerechnen.TabIndex = 9;
            this.fliessrichtung_BtnBerechnen.Text = "Berechnen";
            this.fliessrichtung_BtnBerechnen.UseVisualStyleBackColor = true;
            this.fliessrichtung_BtnBerechnen.Click += new System.EventHandler(this.fliessrichtung_BtnBerechnen_Click);
            // 
            // fliessrichtung_BtnAbbrechen
            // 
            this.fliessrichtung_BtnAbbrechen.Location = new System.Drawing.Point(239, 198);
            this.fliessrichtung_BtnAbbrechen.Margin = new System.Windows.Forms.Padding(4);
            this.fliessrichtung_BtnAbbrechen.Name = "fliessrichtung_BtnAbbrechen";
            this.fliessrichtung_BtnAbbrechen.Size = new System.Drawing.Size(128, 31);
            this.fliessrichtung_BtnAbbrechen.TabIndex = 10;
            this.fliessrichtung_BtnAbbrechen.Text = "Abbrechen";
            this.fliessrichtung_BtnAbbrechen.UseVisualStyleBackColor = true;
            this.fliessrichtung_BtnAbbrechen.Click += new System.EventHandler(this.fliessrichtung_BtnAbbrechen_Click);
            // 
            // fliessrichtung_ausgabeDirDialog
            // 
            this.fliessrichtung_ausgabeDirDialog.SelectedPath = "C:\\Users\\someuser\\AppData\\Roaming\\ExampleVendor\\FloodArea\\examples";
            // 
            // fliessrichtung_ComboBoxFlowVelocity
            // 
            this.fliessrichtung_ComboBoxFlowVelocity.FormattingEnabled = true;
            this.fliessrichtung_ComboBoxFlowVelocity.Location = new System.Drawing.Point(197, 62);
            this.fliessrichtung_ComboBoxFlowVelocity.Margin = new System.Windows.Forms.Padding(4);
            this.fliessrichtung_ComboBoxFlowVelocity.Name = "fliessrichtung_ComboBoxFlowVelocity";
            this.fliessrichtung_ComboBoxFlowVelocity.Size = new System.Drawing.Size(260, 24);
            this.fliessrichtung_ComboBoxFlowVelocity.TabIndex = 5;
            this.fliessrichtung_ComboBoxFlowVelocity.SelectedIndexChanged += new System.EventHandler(this.fliessrichtung_comboBoxFlowVelocity_SelectedIndexChanged);
            // 
            // fliessrichtung_ComboBoxRichtungGrid
            // 
            this.fliessrichtung_ComboBoxRichtungGrid.FormattingEnabled = true;
            this.fliessrichtung_ComboBoxRichtungGrid.Location = new System.Drawing.Point(197, 18);
            this.fliessrichtung_ComboBoxRichtungGrid.Margin = new System.Windows.Forms.Padding(4);
            this.fliessrichtung_ComboBoxRichtungGrid.Name = "fliessrichtung_ComboBoxRichtungGrid";
            this.fliessrichtung_ComboBoxRichtungGrid.Size = new System.Drawing.Size(260, 24);
            this.fliessrichtung_ComboBoxRichtungGrid.TabIndex = 4;
            this.fliessrichtung_ComboBoxRichtungGrid.SelectedIndexChanged += new System.EventHandler(this.fliessrichtung_ComboBoxRichtungGrid_SelectedIndexChanged);
            // 
            // fliessrichtung_Fliessrichtung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(481, 244);
            this.Controls.Add(this.fliessrichtung_BtnAbbrechen);
            this.Controls.Add(this.fliessrichtung_BtnBerechnen);
            this.Controls.Add(this.fliessrichtung_TextBoxAusgabeShapeName);
            this.Controls.Add(this.fliessrichtung_BtnGetAusgabeDir);
            this.Controls.Add(this.fliessrichtung_TextBoxAusgabeDir);
            this.Controls.Add(this.fliessrichtung_ComboBoxFlowVelocity);
            this.Controls.Add(this.fliessrichtung_ComboBoxRichtungGrid);
            this.Controls.Add(this.fliessrichtung_LabelAusgabeName);
            this.Controls.Add(this.fliessrichtung_LabelAusgabeDir);
            this.Controls.Add(this.fliessrichtung_LabelFlowVelocity);
            this.Controls.Add(this.fliessrichtung_LabelRichtungGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fliessrichtung_Fliessrichtung";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fließrichtung";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label fliessrichtung_LabelRichtungGrid;
        private System.Windows.Forms.Label fliessrichtung_LabelFlowVelocity;
        private System.Windows.Forms.Label fliessrichtung_LabelAusgabeDir;
        private System.Windows.Forms.Label fliessrichtung_LabelAusgabeName;
        private GUI.CustomForms.RasterComboBox fliessrichtung_ComboBoxRichtungGrid;
        private GUI.CustomForms.RasterComboBox fliessrichtung_ComboBoxFlowVelocity;
        private System.Windows.Forms.TextBox fliessrichtung_TextBoxAusgabeDir;
        private System.Windows.Forms.Button fliessrichtung_BtnGetAusgabeDir;
        private System.Windows.Forms.TextBox fliessrichtung_TextBoxAusgabeShapeName;
        private System.Windows.Forms.Button fliessrichtung_BtnBerechnen;
        private System.Windows.Forms.Button fliessrichtung_BtnAbbrechen;
        private System.Windows.Forms.FolderBrowserDialog fliessrichtung_ausgabeDirDialog;
    }
}
