using System.Windows.Forms;

namespace FloodAreaExtension.GUI
{
	partial class memavailable_MemAvailable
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
				new System.ComponentModel.ComponentResourceManager(typeof(memavailable_MemAvailable));
			this.memavailable_BtnCancel = new System.Windows.Forms.Button();
			this.memavailable_Label1 = new System.Windows.Forms.Label();
			this.memavailable_Label2 = new System.Windows.Forms.Label();
			this.memavailable_GroupBoxResults = new System.Windows.Forms.GroupBox();
			this.labelRamWarning = new System.Windows.Forms.Label();
			this.memavailable_TextBoxMemFree = new System.Windows.Forms.TextBox();
			this.memavailable_TextBoxMemNeeded = new System.Windows.Forms.TextBox();
			this.memavailable_TextBoxMemAvailable = new System.Windows.Forms.TextBox();
			this.memavailable_TextBoxMemTotal = new System.Windows.Forms.TextBox();
			this.memavailable_LabelMemFree = new System.Windows.Forms.Label();
			this.memavailable_LabelMemNeeded = new System.Windows.Forms.Label();
			this.memoryBar = new FloodAreaExtension.GUI.CustomForms.MemoryBar();
			this.memavailable_LabelBelegt = new System.Windows.Forms.Label();
			this.memavailable_LabelMemAvailable = new System.Windows.Forms.Label();
			this.memavailable_LabelFree = new System.Windows.Forms.Label();
			this.memavailable_LabelMemTotal = new System.Windows.Forms.Label();
			this.memavailable_LabelCurrent = new System.Windows.Forms.Label();
			this.memavailable_LabelNeeded = new System.Windows.Forms.Label();
			this.memavailable_gridAuswahl = new FloodAreaExtension.GUI.CustomForms.RasterComboBox();
			this.memavailable_GroupBoxResults.SuspendLayout();
			this.SuspendLayout();
			// 
			// memavailable_BtnCancel
			// 
			this.memavailable_BtnCancel.Location = new System.Drawing.Point(645, 355);
			this.memavailable_BtnCancel.Margin = new System.Windows.Forms.Padding(4);
			this.memavailable_BtnCancel.Name = "memavailable_BtnCancel";
			this.memavailable_BtnCancel.Size = new System.Drawing.Size(149, 28);
			this.memavailable_BtnCancel.TabIndex = 3;
			this.memavailable_BtnCancel.Text = "Abbrechen";
			this.memavailable_BtnCancel.UseVisualStyleBackColor = true;
			this.memavailable_BtnCancel.Click += new System.EventHandler(this.abbrechenSpeicher_Click);
			// 
			// memavailable_Label1
			// 
			this.memavailable_Label1.Location = new System.Drawing.Point(16, 27);
			this.memavailable_Label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.memavailable_Label1.Name = "memavailable_Label1";
			this.memavailable_Label1.Size = new System.Drawing.Size(371, 116);
			this.memavailable_Label1.TabIndex = 4;
			this.memavailable_Label1.Text = resources.GetString("memavailable_Label1.Text");
			// 
			// memavailable_Label2
			// 
			this.memavailable_Label2.Location = new System.Drawing.Point(20, 155);
			this.memavailable_Label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.memavailable_Label2.Name = "memavailable_Label2";
			this.memavailable_Label2.Size = new System.Drawing.Size(367, 69);
			this.memavailable_Label2.TabIndex = 5;
			this.memavailable_Label2.Text = "Geben Sie ein Grid mit entsprechender Ausdehnung und Rasterwerte ein, anhand desse" +
    "n der benötigte Speicher berechnet werden kann:";
			// 
			// memavailable_GroupBoxResults
			// 
			this.memavailable_GroupBoxResults.Controls.Add(this.labelRamWarning);
			this.memavailable_GroupBoxResults.Controls.Add(this.memavailable_TextBoxMemFree);
			this.memavailable_GroupBoxResults.Controls.Add(this.memavailable_TextBoxMemNeeded);
			this.memavailable_GroupBoxResults.Controls.Add(this.memavailable_TextBoxMemAvailable);
			this.memavailable_GroupBoxResults.Controls.Add(this.memavailable_TextBoxMemTotal);
			this.memavailable_GroupBoxResults.Controls.Add(this.memavailable_LabelMemFree);
			this.memavailable_GroupBoxResults.Controls.Add(this.memavailable_LabelMemNeeded);
			this.memavailable_GroupBoxResults.Controls.Add(this.memoryBar);
			this.memavailable_GroupBoxResults.Controls.Add(this.memavailable_LabelBelegt);
			this.memavailable_GroupBoxResults.Controls.Add(this.memavailable_LabelMemAvailable);
			this.memavailable_GroupBoxResults.Controls.Add(this.memavailable_LabelFree);
			this.memavailable_GroupBoxResults.Controls.Add(this.memavailable_LabelMemTotal);
			this.memavailable_GroupBoxResults.Controls.Add(this.memavailable_LabelCurrent);
			this.memavailable_GroupBoxResults.Controls.Add(this.memavailable_LabelNeeded);
			this.memavailable_GroupBoxResults.Location = new System.Drawing.Point(421, 27);
			this.memavailable_GroupBoxResults.Margin = new System.Windows.Forms.Padding(4);
			this.memavailable_GroupBoxResults.Name = "memavailable_GroupBoxResults";
			this.memavailable_GroupBoxResults.Padding = new System.Windows.Forms.Padding(4);
			this.memavailable_GroupBoxResults.Size = new System.Drawing.Size(373, 320);
			this.memavailable_GroupBoxResults.TabIndex = 6;
			this.memavailable_GroupBoxResults.TabStop = false;
			this.memavailable_GroupBoxResults.Text = "Ergebnis";
			// 
			// labelRamWarning
			// 
			this.labelRamWarning.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRamWarning.ForeColor = System.Drawing.Color.Red;
			this.labelRamWarning.Location = new System.Drawing.Point(12, 258);
			this.labelRamWarning.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelRamWarning.Name = "labelRamWarning";
			this.labelRamWarning.Size = new System.Drawing.Size(353, 66);
			this.labelRamWarning.TabIndex = 12;
			this.labelRamWarning.Text = "Warning: FloodArea may not perform correctly as needed RAM is greater than avail" +
    "able RAM!";
			this.labelRamWarning.Visible = false;
			// 
			// memavailable_TextBoxMemFree
			// 
			this.memavailable_TextBoxMemFree.BackColor = System.Drawing.SystemColors.MenuBar;
			this.memavailable_TextBoxMemFree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.memavailable_TextBoxMemFree.Location = new System.Drawing.Point(263, 112);
			this.memavailable_TextBoxMemFree.Margin = new System.Windows.Forms.Padding(4);
			this.memavailable_TextBoxMemFree.Name = "memavailable_TextBoxMemFree";
			this.memavailable_TextBoxMemFree.ReadOnly = true;
			this.memavailable_TextBoxMemFree.Size = new System.Drawing.Size(97, 22);
			this.memavailable_TextBoxMemFree.TabIndex = 11;
			this.memavailable_TextBoxMemFree.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// memavailable_TextBoxMemNeeded
			// 
			this.memavailable_TextBoxMemNeeded.BackColor = System.Drawing.SystemColors.MenuBar;
			this.memavailable_TextBoxMemNeeded.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.memavailable_TextBoxMemNeeded.Location = new System.Drawing.Point(263, 84);
			this.memavailable_TextBoxMemNeeded.Margin = new System.Windows.Forms.Padding(4);
			this.memavailable_TextBoxMemNeeded.Name = "memavailable_TextBoxMemNeeded";
			this.memavailable_TextBoxMemNeeded.ReadOnly = true;
			this.memavailable_TextBoxMemNeeded.Size = new System.Drawing.Size(97, 22);
			this.memavailable_TextBoxMemNeeded.TabIndex = 10;
			this.memavailable_TextBoxMemNeeded.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// memavailable_TextBoxMemAvailable
			// 
			this.memavailable_TextBoxMemAvailable.BackColor = System.Drawing.SystemColors.MenuBar;
			this.memavailable_TextBoxMemAvailable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.memavailable_TextBoxMemAvailable.Location = new System.Drawing.Point(263, 55);
			this.memavailable_TextBoxMemAvailable.Margin = new System.Windows.Forms.Padding(4);
			this.memavailable_TextBoxMemAvailable.Name = "memavailable_TextBoxMemAvailable";
			this.memavailable_TextBoxMemAvailable.ReadOnly = true;
			this.memavailable_TextBoxMemAvailable.Size = new System.Drawing.Size(97, 22);
			this.memavailable_TextBoxMemAvailable.TabIndex = 9;
			this.memavailable_TextBoxMemAvailable.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// memavailable_TextBoxMemTotal
			// 
			this.memavailable_TextBoxMemTotal.BackColor = System.Drawing.Color.WhiteSmoke;
			this.memavailable_TextBoxMemTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.memavailable_TextBoxMemTotal.Location = new System.Drawing.Point(263, 27);
			this.memavailable_TextBoxMemTotal.Margin = new System.Windows.Forms.Padding(4);
			this.memavailable_TextBoxMemTotal.Name = "memavailable_TextBoxMemTotal";
			this.memavailable_TextBoxMemTotal.ReadOnly = true;
			this.memavailable_TextBoxMemTotal.Size = new System.Drawing.Size(97, 22);
			this.memavailable_TextBoxMemTotal.TabIndex = 8;
			this.memavailable_TextBoxMemTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// memavailable_LabelMemFree
			// 
			this.memavailable_LabelMemFree.Location = new System.Drawing.Point(8, 114);
			this.memavailable_LabelMemFree.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.memavailable_LabelMemFree.Name = "memavailable_LabelMemFree";
			this.memavailable_LabelMemFree.Size = new System.Drawing.Size(241, 18);
			this.memavailable_LabelMemFree.TabIndex = 7;
			this.memavailable_LabelMemFree.Text = "Freier Speicher: ";
			// 
			// memavailable_LabelMemNeeded
			// 
			this.memavailable_LabelMemNeeded.Location = new System.Drawing.Point(8, 86);
			this.memavailable_LabelMemNeeded.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.memavailable_LabelMemNeeded.Name = "memavailable_LabelMemNeeded";
			this.memavailable_LabelMemNeeded.Size = new System.Drawing.Size(241, 17);
			this.memavailable_LabelMemNeeded.TabIndex = 6;
			this.memavailable_LabelMemNeeded.Text = "Benötigter Speicher: ";
			// 
			// memoryBar
			// 
			this.memoryBar.Free = ((long)(0));
			this.memoryBar.Location = new System.Drawing.Point(12, 155);
			this.memoryBar.Margin = new System.Windows.Forms.Padding(4);
			this.memoryBar.Name = "memoryBar";
			this.memoryBar.Needed = ((long)(0));
			this.memoryBar.Size = new System.Drawing.Size(348, 28);
			this.memoryBar.TabIndex = 8;
			this.memoryBar.Used = ((long)(0));
			this.memoryBar.Visible = false;
			// 
			// memavailable_LabelBelegt
			// 
			this.memavailable_LabelBelegt.ForeColor = System.Drawing.Color.Red;
			this.memavailable_LabelBelegt.Location = new System.Drawing.Point(12, 188);
			this.memavailable_LabelBelegt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.memavailable_LabelBelegt.Name = "memavailable_LabelBelegt";
			this.memavailable_LabelBelegt.Size = new System.Drawing.Size(88, 16);
			this.memavailable_LabelBelegt.TabIndex = 1;
			this.memavailable_LabelBelegt.Text = "Belegt";
			// 
			// memavailable_LabelMemAvailable
			// 
			this.memavailable_LabelMemAvailable.Location = new System.Drawing.Point(8, 58);
			this.memavailable_LabelMemAvailable.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.memavailable_LabelMemAvailable.Name = "memavailable_LabelMemAvailable";
			this.memavailable_LabelMemAvailable.Size = new System.Drawing.Size(259, 26);
			this.memavailable_LabelMemAvailable.TabIndex = 5;
			this.memavailable_LabelMemAvailable.Text = "Verfügbarer physikalischer Speicher:";
			// 
			// memavailable_LabelFree
			// 
			this.memavailable_LabelFree.ForeColor = System.Drawing.Color.Green;
			this.memavailable_LabelFree.Location = new System.Drawing.Point(12, 220);
			this.memavailable_LabelFree.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.memavailable_LabelFree.Name = "memavailable_LabelFree";
			this.memavailable_LabelFree.Size = new System.Drawing.Size(96, 16);
			this.memavailable_LabelFree.TabIndex = 3;
			this.memavailable_LabelFree.Text = "Frei";
			// 
			// memavailable_LabelMemTotal
			// 
			this.memavailable_LabelMemTotal.Location = new System.Drawing.Point(8, 31);
			this.memavailable_LabelMemTotal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.memavailable_LabelMemTotal.Name = "memavailable_LabelMemTotal";
			this.memavailable_LabelMemTotal.Size = new System.Drawing.Size(241, 25);
			this.memavailable_LabelMemTotal.TabIndex = 4;
			this.memavailable_LabelMemTotal.Text = "Gesamter physikalischer Speicher:";
			// 
			// memavailable_LabelCurrent
			// 
			this.memavailable_LabelCurrent.ForeColor = System.Drawing.Color.Blue;
			this.memavailable_LabelCurrent.Location = new System.Drawing.Point(12, 236);
			this.memavailable_LabelCurrent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.memavailable_LabelCurrent.Name = "memavailable_LabelCurrent";
			this.memavailable_LabelCurrent.Size = new System.Drawing.Size(255, 22);
			this.memavailable_LabelCurrent.TabIndex = 2;
			this.memavailable_LabelCurrent.Text = "Gesamter physikalischer Speicher";
			this.memavailable_LabelCurrent.Visible = false;
			// 
			// memavailable_LabelNeeded
			// 
			this.memavailable_LabelNeeded.ForeColor = System.Drawing.Color.Orange;
			this.memavailable_LabelNeeded.Location = new System.Drawing.Point(12, 204);
			this.memavailable_LabelNeeded.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.memavailable_LabelNeeded.Name = "memavailable_LabelNeeded";
			this.memavailable_LabelNeeded.Size = new System.Drawing.Size(103, 16);
			this.memavailable_LabelNeeded.TabIndex = 2;
			this.memavailable_LabelNeeded.Text = "Benötigt";
			// 
			// memavailable_gridAuswahl
			// 
			this.memavailable_gridAuswahl.FormattingEnabled = true;
			this.memavailable_gridAuswahl.Location = new System.Drawing.Point(24, 229);
			this.memavailable_gridAuswahl.Margin = new System.Windows.Forms.Padding(4);
			this.memavailable_gridAuswahl.Name = "memavailable_gridAuswahl";
			this.memavailable_gridAuswahl.Size = new System.Drawing.Size(361, 24);
			this.memavailable_gridAuswahl.TabIndex = 7;
			this.memavailable_gridAuswahl.SelectedIndexChanged += new System.EventHandler(this.gridAuswahl_SelectedIndexChanged);
			// 
			// memavailable_MemAvailable
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(805, 396);
			this.Controls.Add(this.memavailable_gridAuswahl);
			this.Controls.Add(this.memavailable_GroupBoxResults);
			this.Controls.Add(this.memavailable_Label2);
			this.Controls.Add(this.memavailable_Label1);
			this.Controls.Add(this.memavailable_BtnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "memavailable_MemAvailable";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Verfügbarer Arbeitspeicher";
			this.memavailable_GroupBoxResults.ResumeLayout(false);
			this.memavailable_GroupBoxResults.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button memavailable_BtnCancel;
		private System.Windows.Forms.Label memavailable_Label1;
		private System.Windows.Forms.Label memavailable_Label2;
		private System.Windows.Forms.GroupBox memavailable_GroupBoxResults;
		private System.Windows.Forms.Label memavailable_LabelFree;
		private System.Windows.Forms.Label memavailable_LabelNeeded;
		private System.Windows.Forms.Label memavailable_LabelMemFree;
		private System.Windows.Forms.Label memavailable_LabelMemNeeded;
		private System.Windows.Forms.Label memavailable_LabelMemAvailable;
		private System.Windows.Forms.Label memavailable_LabelMemTotal;
		private System.Windows.Forms.TextBox memavailable_TextBoxMemTotal;
		private System.Windows.Forms.TextBox memavailable_TextBoxMemFree;
		private System.Windows.Forms.TextBox memavailable_TextBoxMemNeeded;
		private System.Windows.Forms.TextBox memavailable_TextBoxMemAvailable;
		private FloodAreaExtension.GUI.CustomForms.RasterComboBox memavailable_gridAuswahl;
		private System.Windows.Forms.Label memavailable_LabelCurrent;
		private Label memavailable_LabelBelegt;
		private CustomForms.MemoryBar memoryBar;
		private Label labelRamWarning;
	}
}
