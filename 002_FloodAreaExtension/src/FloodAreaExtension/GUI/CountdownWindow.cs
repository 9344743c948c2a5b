/*
 * A splash-style dialog that shows a logo, contact text, an e-mail link, a web link and a red
 * notice text from the resources above a single button, and cannot be closed until a countdown
 * ends. The constructor builds the content and then places it into the table created by
 * InitializeComponent. A one-second timer lowers the countdown shown on the disabled button. When
 * the count runs out, the button becomes "Close" and the canClose flag is set. Until then, the
 * FormClosing handler cancels every close attempt.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FloodAreaExtension.Core;
using FloodAreaExtension.Properties;
using TestedenHasen;

namespace FloodAreaExtension.GUI
{
	public class CountdownWindow : Form
	{
		/// <summary>
		/// A negative count becomes 1, while 0 is kept. With the default 3, the button first reads
		/// "(3 seconds)", the timer ticks it down to 2 and then 1, and the third tick unlocks it,
		/// so closing is possible after about three seconds. Field initialisers run before this
		/// body, so the logo and the fonts already exist when createContent uses them.
		/// </summary>
		public CountdownWindow(int countdownSeconds = 3)
		{
			this.countdown = ((countdownSeconds >= 0) ? countdownSeconds : 1);
			Panel content = this.createContent();
			this.canClose = false;
			// The content is built first but can only be placed after InitializeComponent, because
			// that call creates tableLayoutPanel1. It goes into row 0, the percent-sized row above
			// the fixed 45-pixel button row.
			this.InitializeComponent();
			this.countdownButton.Enabled = false;
			this.countdownButton.Text = "(" + this.countdown.ToString() + " seconds)";
			content.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Controls.Add(content, 0, 0);
		}

		/// <summary>
		/// Builds a top-down stack inside an auto-sizing panel, using empty labels of fixed height
		/// as vertical gaps between the logo, the contact text, the two link labels and the notice.
		/// </summary>
		private Panel createContent()
		{
			Panel panel = new Panel
			{
				AutoSize = true
			};
			FlowLayoutPanel flManager = new FlowLayoutPanel
			{
				Dock = DockStyle.Fill,
				Parent = panel,
				FlowDirection = FlowDirection.TopDown,
				AutoSize = true
			};
			PictureBox logo = new PictureBox
			{
				Image = this.logo,
				SizeMode = PictureBoxSizeMode.Zoom,
				Size = this.logoSize,
				TabStop = false
			};
			flManager.Controls.Add(logo);
			Label vertMargin = new Label
			{
				Height = 15
			};
			flManager.Controls.Add(vertMargin);
			Label label = new Label();
			label.AutoSize = true;
			label.Font = this.pridatecFont;
			label.Text = string.Concat(new string[]
			{
				"Musterweg 1",
				this.nl,
				"D-00000 Musterstadt",
				this.nl,
				"Telefon: \t+49 (0) 0000 / 00000-0",
				this.nl,
				"Telefax: \t+49 (0) 0000 / 00000-99"
			});
			Label lbAddress = label;
			flManager.Controls.Add(lbAddress);
			Label vertMargin2 = new Label
			{
				Height = 4
			};
			flManager.Controls.Add(vertMargin2);
			this.linkEmail = new LinkLabel
			{
				AutoSize = true,
				Font = this.pridatecFont,
				Text = "support@vendor.example"
			};
			this.linkEmail.LinkClicked += this.linkEmail_LinkClicked;
			flManager.Controls.Add(this.linkEmail);
			this.linkWeb = new LinkLabel
			{
				AutoSize = true,
				Font = this.pridatecFont,
				Text = "www.vendor.example"
			};
			this.linkWeb.LinkClicked += this.linkWeb_LinkClicked;
			flManager.Controls.Add(this.linkWeb);
			Label vertMargin3 = new Label
			{
				Height = 15
			};
			flManager.Controls.Add(vertMargin3);
			Label label2 = new Label();
			label2.AutoSize = true;
			label2.Font = this.demoFont;
			label2.ForeColor = Color.Red;
			label2.Text = FloodAreaExt.ResourceManager.GetString("countdownWindow_LicLabel");
			Label lbLic = label2;
			flManager.Controls.Add(lbLic);
			return panel;
		}

		/// <summary>
		/// Marks the link as visited and passes a mailto URI to the shell, which opens the
		/// registered mail handler.
		/// </summary>
		private void linkEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.linkEmail.LinkVisited = true;
			System.Diagnostics.Process.Start("mailto:support@vendor.example");
		}

		private void linkWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.linkWeb.LinkVisited = true;
			System.Diagnostics.Process.Start("http://www.vendor.example");
		}

		/// <summary>
		/// Every close request is cancelled until the countdown has finished, including the Close
		/// call from the button. With ControlBox off, the title bar offers no close either.
		/// </summary>
		private void CountdownWindow_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!this.canClose)
			{
				e.Cancel = true;
			}
		}

		private void countdownButton_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Runs once a second from the timer enabled in InitializeComponent. While more than one
		/// second remains, it only decrements the count and relabels the button. The tick that
		/// finds 1 or less stops the timer, enables the button and lifts the close block.
		/// </summary>
		private void countdownTimer_Tick(object sender, EventArgs e)
		{
			if (this.countdown > 1)
			{
				this.countdown--;
				this.countdownButton.Text = "(" + this.countdown.ToString() + " seconds)";
				return;
			}
			this.countdownTimer.Stop();
			this.countdownButton.Text = "Close";
			this.countdownButton.Enabled = true;
			this.canClose = true;
		}

		/// <summary>
		/// The two fonts come from field initialisers rather than from components, so they are
		/// disposed here alongside it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
				this.pridatecFont.Dispose();
				this.demoFont.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.countdownButton = new Button();
			this.flowLayoutPanel1 = new FlowLayoutPanel();
			this.countdownTimer = new System.Windows.Forms.Timer(this.components);
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.flowLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			base.SuspendLayout();
			this.countdownButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.countdownButton.AutoSize = true;
			this.countdownButton.Location = new Point(98, 3);
			this.countdownButton.Name = "countdownButton";
			this.countdownButton.Size = new Size(80, 30);
			this.countdownButton.TabIndex = 0;
			this.countdownButton.Text = "Close";
			this.countdownButton.UseVisualStyleBackColor = true;
			this.countdownButton.Click += this.countdownButton_Click;
			this.flowLayoutPanel1.Controls.Add(this.countdownButton);
			this.flowLayoutPanel1.Dock = DockStyle.Fill;
			this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
			this.flowLayoutPanel1.Location = new Point(3, 51);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new Size(181, 39);
			this.flowLayoutPanel1.TabIndex = 1;
			this.countdownTimer.Enabled = true;
			this.countdownTimer.Interval = 1000;
			this.countdownTimer.Tick += this.countdownTimer_Tick;
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 45f));
			this.tableLayoutPanel1.Size = new Size(187, 93);
			this.tableLayoutPanel1.TabIndex = 0;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			base.ClientSize = new Size(187, 93);
			base.ControlBox = false;
			base.Controls.Add(this.tableLayoutPanel1);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Name = "CountdownWindow";
			base.StartPosition = FormStartPosition.CenterScreen;
			base.FormClosing += this.CountdownWindow_FormClosing;
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private readonly Image logo = Resources.logo;

		private readonly Size logoSize = new Size(300, 90);

		private readonly Font pridatecFont = new Font("Segoe UI", 9.75f);

		private readonly Font demoFont = new Font("Tahoma", 12f, FontStyle.Bold);

		private readonly string nl = Environment.NewLine;

		private bool canClose;

		private int countdown;

		private LinkLabel linkEmail;

		private LinkLabel linkWeb;

		private IContainer components;

		private Button countdownButton;

		private System.Windows.Forms.Timer countdownTimer;

		private FlowLayoutPanel flowLayoutPanel1;

		private TableLayoutPanel tableLayoutPanel1;
	}
}
