namespace FloodAreaExtension.GUI
{
	partial class info_Info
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
				new System.ComponentModel.ComponentResourceManager(typeof(info_Info));
			this.info_LabelBeschreibung = new System.Windows.Forms.Label();
			this.info_LabelFaVersion = new System.Windows.Forms.Label();
			this.info_LabelLicenses = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// info_LabelBeschreibung
			// 
			this.info_LabelBeschreibung.Location = new System.Drawing.Point(16, 15);
			this.info_LabelBeschreibung.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.info_LabelBeschreibung.Name = "info_LabelBeschreibung";
			this.info_LabelBeschreibung.Size = new System.Drawing.Size(440, 40);
			this.info_LabelBeschreibung.TabIndex = 0;
			this.info_LabelBeschreibung.Text = "FloodArea berechnet Überschwemmungsbereiche auf Geländemodellen.";
			// 
			// info_LabelFaVersion
			// 
			this.info_LabelFaVersion.Location = new System.Drawing.Point(16, 63);
			this.info_LabelFaVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.info_LabelFaVersion.Name = "info_LabelFaVersion";
			this.info_LabelFaVersion.Size = new System.Drawing.Size(440, 22);
			this.info_LabelFaVersion.TabIndex = 1;
			this.info_LabelFaVersion.Text = "FloodArea-Version:";
			// 
			// info_LabelLicenses
			// 
			this.info_LabelLicenses.Location = new System.Drawing.Point(16, 93);
			this.info_LabelLicenses.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.info_LabelLicenses.Name = "info_LabelLicenses";
			this.info_LabelLicenses.Size = new System.Drawing.Size(440, 22);
			this.info_LabelLicenses.TabIndex = 2;
			this.info_LabelLicenses.Text = "Lizenz:";
			// 
			// info_Info
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(472, 130);
			this.Controls.Add(this.info_LabelLicenses);
			this.Controls.Add(this.info_LabelFaVersion);
			this.Controls.Add(this.info_LabelBeschreibung);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "info_Info";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Über FloodArea";
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label info_LabelBeschreibung;
		private System.Windows.Forms.Label info_LabelFaVersion;
		private System.Windows.Forms.Label info_LabelLicenses;
	}
}
