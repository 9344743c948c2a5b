namespace FloodAreaExtension.GUI
{
	partial class lizenz_Lizenz
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(lizenz_Lizenz));
			this.floodscenelizenz_Label = new System.Windows.Forms.Label();
			this.lizenz_BtnFilechooser = new System.Windows.Forms.Button();
			this.lizenz_ListBoxLicenses = new System.Windows.Forms.ListBox();
			this.lizenz_FilechooserDialog = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// floodscenelizenz_Label
			// 
			this.floodscenelizenz_Label.Location = new System.Drawing.Point(16, 15);
			this.floodscenelizenz_Label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.floodscenelizenz_Label.Name = "floodscenelizenz_Label";
			this.floodscenelizenz_Label.Size = new System.Drawing.Size(420, 36);
			this.floodscenelizenz_Label.TabIndex = 0;
			this.floodscenelizenz_Label.Text = "Lizenzdatei:";
			// 
			// lizenz_BtnFilechooser
			// 
			this.lizenz_BtnFilechooser.Location = new System.Drawing.Point(444, 15);
			this.lizenz_BtnFilechooser.Margin = new System.Windows.Forms.Padding(4);
			this.lizenz_BtnFilechooser.Name = "lizenz_BtnFilechooser";
			this.lizenz_BtnFilechooser.Size = new System.Drawing.Size(180, 28);
			this.lizenz_BtnFilechooser.TabIndex = 1;
			this.lizenz_BtnFilechooser.Text = "Lizenzdatei auswählen";
			this.lizenz_BtnFilechooser.UseVisualStyleBackColor = true;
			this.lizenz_BtnFilechooser.Click += new System.EventHandler(this.lizenz_BtnFilechooser_Click);
			// 
			// lizenz_ListBoxLicenses
			// 
			this.lizenz_ListBoxLicenses.ItemHeight = 16;
			this.lizenz_ListBoxLicenses.Location = new System.Drawing.Point(16, 58);
			this.lizenz_ListBoxLicenses.Margin = new System.Windows.Forms.Padding(4);
			this.lizenz_ListBoxLicenses.Name = "lizenz_ListBoxLicenses";
			this.lizenz_ListBoxLicenses.Size = new System.Drawing.Size(608, 116);
			this.lizenz_ListBoxLicenses.TabIndex = 2;
			// 
			// lizenz_Lizenz
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(640, 190);
			this.Controls.Add(this.lizenz_ListBoxLicenses);
			this.Controls.Add(this.lizenz_BtnFilechooser);
			this.Controls.Add(this.floodscenelizenz_Label);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "lizenz_Lizenz";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Lizenz";
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label floodscenelizenz_Label;
		private System.Windows.Forms.Button lizenz_BtnFilechooser;
		private System.Windows.Forms.ListBox lizenz_ListBoxLicenses;
		private System.Windows.Forms.OpenFileDialog lizenz_FilechooserDialog;
	}
}
