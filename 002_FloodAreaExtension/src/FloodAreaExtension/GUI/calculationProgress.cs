/*
 * A fixed-size progress window for a running calculation, built on ProgressDisplay. The base class
 * supplies the output name, the current and maximum counts, the elapsed time and the percent. The
 * overridden hooks copy these values into labels and the progress bar, and setSimulationTime fills
 * the simulated-time label from outside. Closing early asks for confirmation, then tells the
 * CalculationControl to stop and drops the UDP connection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FloodAreaExtension.Core;
using TestedenHasen;

namespace FloodAreaExtension.GUI
{
	public class calculationProgress : ProgressDisplay
	{
		/// <summary>
		/// A non-empty Output_Dir read from the metadata configuration replaces the base
		/// OutputName. An empty or missing value leaves the base default in place.
		/// </summary>
		public calculationProgress(CalculationControl calculationControl)
		{
			this.calculationControl = calculationControl;
			this.InitializeComponent();
			this.updateLang();
			string outputName = MetaDataConfig.Read("FloodArea/InputParameters/Output_Dir");
			if (!string.IsNullOrEmpty(outputName))
			{
				base.OutputName = outputName;
			}
		}

		/// <summary>
		/// Override of a ProgressDisplay hook that copies the current state into the labels, the
		/// tooltip and the bar. The checked cast throws on a percent outside the int range, and the
		/// progress bar itself rejects values outside its default range of 0 to 100.
		/// </summary>
		protected override void elementDataChanged()
		{
			this.calculationProgress_txtOutputGridName.Text = base.OutputName;
			this.toolTip1.SetToolTip(this.calculationProgress_txtOutputGridName, base.OutputName);
			this.calculationProgress_txtNrOutputGrid.Text = this.CurrentValue.ToString();
			this.calculationProgress_txtCalcTime.Text = this.ElapsedTimeString;
			this.calculationProgress_progressBar.Value = checked((int)base.ProgressPercent);
			this.calculationProgress_lblPercent.Text = base.ProgressPercent.ToString() + "%";
		}

		protected override void setMaxElements()
		{
			this.calculationProgress_txtCntOutGrids.Text = this.MaxValue.ToString();
		}

		public void setSimulationTime(string time)
		{
			this.calculationProgress_txtSimulTime.Text = time;
		}

		/// <summary>
		/// Reads the bar rather than the base state, so the result reflects the last
		/// elementDataChanged call.
		/// </summary>
		private int getPercent()
		{
			return this.calculationProgress_progressBar.Value;
		}

		private void updateLang()
		{
			this.calculationProgress_btnClose.Text = FloodAreaExt.ResourceManager.GetString("calculationProgress_CloseWindow");
			this.calculationProgress_lblCalcTime.Text = FloodAreaExt.ResourceManager.GetString("calculationProgress_CalcTime");
			this.calculationProgress_lblNrOutputGrid.Text = FloodAreaExt.ResourceManager.GetString("calculationProgress_NrOutGrid");
			this.calculationProgress_lblOutputGridName.Text = FloodAreaExt.ResourceManager.GetString("settings_AusgabeName");
			this.calculationProgress_lblSimulTime.Text = FloodAreaExt.ResourceManager.GetString("calculationProgress_SimulTime");
			this.Text = FloodAreaExt.ResourceManager.GetString("calculationProgress_CalcStatus") + " ";
		}

		/// <summary>
		/// Escape also raises this handler, because this button is the CancelButton. While the bar
		/// shows 0 to 99, the user must confirm the stop; at 100 the window closes without asking.
		/// Then, in this order: the result is set to Abort, the calculation is told to stop,
		/// pending messages are pumped, the UDP link is dropped and the form closes.
		/// </summary>
		private void calculationProgress_btnClose_Click(object sender, EventArgs e)
		{
			int percent = this.getPercent();
			if (percent >= 0 && percent < 100 && Utils.MsgQuestion(FloodAreaExt.ResourceManager.GetString("calculatefloodarea_stopCalculation")) == DialogResult.No)
			{
				return;
			}
			this.DialogResult = DialogResult.Abort;
			this.calculationControl.KillInitiated();
			System.Windows.Forms.Application.DoEvents();
			FngUdpListener.DisconnectUdp();
			base.Close();
		}

		private void calculationProgress_KeyDown(object sender, KeyEventArgs e)
		{
		}

		/// <summary>
		/// Pressing F12 while the close button has focus shows a new MasterCoreFluxDispatcher. All
		/// other keys are ignored.
		/// </summary>
		private void calculationProgress_btnClose_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.F12)
			{
				return;
			}
			new MasterCoreFluxDispatcher().Show();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(calculationProgress));
			this.calculationProgress_progressBar = new ProgressBar();
			this.calculationProgress_lblSimulTime = new Label();
			this.calculationProgress_lblCalcTime = new Label();
			this.calculationProgress_lblNrOutputGrid = new Label();
			this.calculationProgress_lblOutputGridName = new Label();
			this.calculationProgress_txtSimulTime = new Label();
			this.calculationProgress_txtCalcTime = new Label();
			this.calculationProgress_txtNrOutputGrid = new Label();
			this.calculationProgress_txtOutputGridName = new Label();
			this.lblSlash = new Label();
			this.calculationProgress_txtCntOutGrids = new Label();
			this.calculationProgress_lblPercent = new Label();
			this.calculationProgress_btnClose = new Button();
			this.toolTip1 = new ToolTip(this.components);
			base.SuspendLayout();
			this.calculationProgress_progressBar.ForeColor = SystemColors.GradientActiveCaption;
			this.calculationProgress_progressBar.Location = new Point(33, 233);
			this.calculationProgress_progressBar.Margin = new Padding(4, 4, 4, 4);
			this.calculationProgress_progressBar.Name = "calculationProgress_progressBar";
			this.calculationProgress_progressBar.Size = new Size(545, 28);
			this.calculationProgress_progressBar.Step = 1;
			this.calculationProgress_progressBar.Style = ProgressBarStyle.Continuous;
			this.calculationProgress_progressBar.TabIndex = 0;
			this.calculationProgress_lblSimulTime.Location = new Point(29, 18);
			this.calculationProgress_lblSimulTime.Margin = new Padding(4, 0, 4, 0);
			this.calculationProgress_lblSimulTime.Name = "calculationProgress_lblSimulTime";
			this.calculationProgress_lblSimulTime.Size = new Size(157, 25);
			this.calculationProgress_lblSimulTime.TabIndex = 1;
			this.calculationProgress_lblSimulTime.Text = "Simulierte Zeit:";
			this.calculationProgress_lblCalcTime.Location = new Point(29, 46);
			this.calculationProgress_lblCalcTime.Margin = new Padding(4, 0, 4, 0);
			this.calculationProgress_lblCalcTime.Name = "calculationProgress_lblCalcTime";
			this.calculationProgress_lblCalcTime.Size = new Size(157, 26);
			this.calculationProgress_lblCalcTime.TabIndex = 2;
			this.calculationProgress_lblCalcTime.Text = "Berechnungszeit:";
			this.calculationProgress_lblNrOutputGrid.Location = new Point(29, 79);
			this.calculationProgress_lblNrOutputGrid.Margin = new Padding(4, 0, 4, 0);
			this.calculationProgress_lblNrOutputGrid.Name = "calculationProgress_lblNrOutputGrid";
			this.calculationProgress_lblNrOutputGrid.Size = new Size(161, 46);
			this.calculationProgress_lblNrOutputGrid.TabIndex = 3;
			this.calculationProgress_lblNrOutputGrid.Text = "Anzahl geschriebener Grids:";
			this.calculationProgress_lblOutputGridName.Location = new Point(29, 129);
			this.calculationProgress_lblOutputGridName.Margin = new Padding(4, 0, 4, 0);
			this.calculationProgress_lblOutputGridName.Name = "calculationProgress_lblOutputGridName";
			this.calculationProgress_lblOutputGridName.Size = new Size(157, 18);
			this.calculationProgress_lblOutputGridName.TabIndex = 4;
			this.calculationProgress_lblOutputGridName.Text = "Ausgabename:";
			this.calculationProgress_txtSimulTime.AutoSize = true;
			this.calculationProgress_txtSimulTime.Location = new Point(195, 18);
			this.calculationProgress_txtSimulTime.Margin = new Padding(4, 0, 4, 0);
			this.calculationProgress_txtSimulTime.Name = "calculationProgress_txtSimulTime";
			this.calculationProgress_txtSimulTime.Size = new Size(56, 17);
			this.calculationProgress_txtSimulTime.TabIndex = 6;
			this.calculationProgress_txtSimulTime.Text = "0:00:00";
			this.calculationProgress_txtCalcTime.AutoSize = true;
			this.calculationProgress_txtCalcTime.Location = new Point(195, 46);
			this.calculationProgress_txtCalcTime.Margin = new Padding(4, 0, 4, 0);
			this.calculationProgress_txtCalcTime.Name = "calculationProgress_txtCalcTime";
			this.calculationProgress_txtCalcTime.Size = new Size(56, 17);
			this.calculationProgress_txtCalcTime.TabIndex = 7;
			this.calculationProgress_txtCalcTime.Text = "0:00:00";
			this.calculationProgress_txtNrOutputGrid.Location = new Point(195, 79);
			this.calculationProgress_txtNrOutputGrid.Margin = new Padding(4, 0, 4, 0);
			this.calculationProgress_txtNrOutputGrid.Name = "calculationProgress_txtNrOutputGrid";
			this.calculationProgress_txtNrOutputGrid.Size = new Size(25, 17);
			this.calculationProgress_txtNrOutputGrid.TabIndex = 8;
			this.calculationProgress_txtOutputGridName.BackColor = SystemColors.ButtonFace;
			this.calculationProgress_txtOutputGridName.Location = new Point(192, 123);
			this.calculationProgress_txtOutputGridName.Margin = new Padding(4, 0, 4, 0);
			this.calculationProgress_txtOutputGridName.Name = "calculationProgress_txtOutputGridName";
			this.calculationProgress_txtOutputGridName.Padding = new Padding(3, 0, 3, 0);
			this.calculationProgress_txtOutputGridName.Size = new Size(413, 84);
			this.calculationProgress_txtOutputGridName.TabIndex = 9;
			this.calculationProgress_txtOutputGridName.Text = "D:\\Temp\\floodarea\\test3\\";
			this.lblSlash.Location = new Point(223, 79);
			this.lblSlash.Margin = new Padding(4, 0, 4, 0);
			this.lblSlash.Name = "lblSlash";
			this.lblSlash.Size = new Size(11, 17);
			this.lblSlash.TabIndex = 11;
			this.lblSlash.Text = "/";
			this.calculationProgress_txtCntOutGrids.AutoSize = true;
			this.calculationProgress_txtCntOutGrids.Location = new Point(239, 79);
			this.calculationProgress_txtCntOutGrids.Margin = new Padding(4, 0, 4, 0);
			this.calculationProgress_txtCntOutGrids.Name = "calculationProgress_txtCntOutGrids";
			this.calculationProgress_txtCntOutGrids.Size = new Size(0, 17);
			this.calculationProgress_txtCntOutGrids.TabIndex = 12;
			this.calculationProgress_lblPercent.AutoSize = true;
			this.calculationProgress_lblPercent.Location = new Point(275, 212);
			this.calculationProgress_lblPercent.Margin = new Padding(4, 0, 4, 0);
			this.calculationProgress_lblPercent.Name = "calculationProgress_lblPercent";
			this.calculationProgress_lblPercent.Size = new Size(28, 17);
			this.calculationProgress_lblPercent.TabIndex = 14;
			this.calculationProgress_lblPercent.Text = "0%";
			this.calculationProgress_btnClose.DialogResult = DialogResult.Cancel;
			this.calculationProgress_btnClose.Location = new Point(125, 286);
			this.calculationProgress_btnClose.Margin = new Padding(4, 4, 4, 4);
			this.calculationProgress_btnClose.Name = "calculationProgress_btnClose";
			this.calculationProgress_btnClose.Size = new Size(360, 28);
			this.calculationProgress_btnClose.TabIndex = 15;
			this.calculationProgress_btnClose.Text = "Simulation anhalten und Fenster Schließen";
			this.calculationProgress_btnClose.UseVisualStyleBackColor = true;
			this.calculationProgress_btnClose.Click += new EventHandler(this.calculationProgress_btnClose_Click);
			this.calculationProgress_btnClose.KeyDown += new KeyEventHandler(this.calculationProgress_btnClose_KeyDown);
			base.AutoScaleDimensions = new SizeF(8f, 16f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.calculationProgress_btnClose;
			base.ClientSize = new Size(615, 327);
			base.Controls.Add(this.calculationProgress_btnClose);
			base.Controls.Add(this.calculationProgress_lblPercent);
			base.Controls.Add(this.lblSlash);
			base.Controls.Add(this.calculationProgress_txtCntOutGrids);
			base.Controls.Add(this.calculationProgress_txtOutputGridName);
			base.Controls.Add(this.calculationProgress_txtNrOutputGrid);
			base.Controls.Add(this.calculationProgress_txtCalcTime);
			base.Controls.Add(this.calculationProgress_txtSimulTime);
			base.Controls.Add(this.calculationProgress_lblOutputGridName);
			base.Controls.Add(this.calculationProgress_lblNrOutputGrid);
			base.Controls.Add(this.calculationProgress_lblCalcTime);
			base.Controls.Add(this.calculationProgress_lblSimulTime);
			base.Controls.Add(this.calculationProgress_progressBar);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.Margin = new Padding(4, 4, 4, 4);
			base.MaximizeBox = false;
			base.Name = "calculationProgress";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "FloodArea - Berechnung";
			base.KeyDown += new KeyEventHandler(this.calculationProgress_KeyDown);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Receives the stop request through KillInitiated when the user closes the window early.
		/// </summary>
		private CalculationControl calculationControl;

		private IContainer components;

		private ProgressBar calculationProgress_progressBar;

		private Label calculationProgress_lblSimulTime;

		private Label calculationProgress_lblCalcTime;

		private Label calculationProgress_lblNrOutputGrid;

		private Label calculationProgress_lblOutputGridName;

		private Label calculationProgress_txtSimulTime;

		private Label calculationProgress_txtCalcTime;

		private Label calculationProgress_txtNrOutputGrid;

		private Label calculationProgress_txtOutputGridName;

		private Label lblSlash;

		private Label calculationProgress_txtCntOutGrids;

		private Label calculationProgress_lblPercent;

		private Button calculationProgress_btnClose;

		private ToolTip toolTip1;
	}
}
