using System.Windows.Forms;

namespace FloodAreaExtension.GUI
{
	partial class pythonWorking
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
				new System.ComponentModel.ComponentResourceManager(typeof(pythonWorking));
			this.pythonWorking_lblMsgWorking = new System.Windows.Forms.Label();
			this.pythonWorking_imgBox = new System.Windows.Forms.PictureBox();
			this.pythonWorking_BtnClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pythonWorking_imgBox)).BeginInit();
			this.SuspendLayout();
			// 
			// pythonWorking_lblMsgWorking
			// 
			this.pythonWorking_lblMsgWorking.Location = new System.Drawing.Point(16, 26);
			this.pythonWorking_lblMsgWorking.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.pythonWorking_lblMsgWorking.Name = "pythonWorking_lblMsgWorking";
			this.pythonWorking_lblMsgWorking.Size = new System.Drawing.Size(301, 72);
			this.pythonWorking_lblMsgWorking.TabIndex = 0;
			this.pythonWorking_lblMsgWorking.Text = "FloodArea Berechnung wird vorbereitet. Hilfsdaten werden erzeugt";
			this.pythonWorking_lblMsgWorking.UseWaitCursor = true;
			// 
			// pythonWorking_imgBox
			// 
			this.pythonWorking_imgBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.pythonWorking_imgBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.pythonWorking_imgBox.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.pythonWorking_imgBox.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pythonWorking_imgBox.ErrorImage")));
			this.pythonWorking_imgBox.Image = ((System.Drawing.Image)(resources.GetObject("pythonWorking_imgBox.Image")));
			this.pythonWorking_imgBox.InitialImage = ((System.Drawing.Image)(resources.GetObject("pythonWorking_imgBox.InitialImage")));
			this.pythonWorking_imgBox.Location = new System.Drawing.Point(325, 19);
			this.pythonWorking_imgBox.Margin = new System.Windows.Forms.Padding(4);
			this.pythonWorking_imgBox.Name = "pythonWorking_imgBox";
			this.pythonWorking_imgBox.Size = new System.Drawing.Size(72, 65);
			this.pythonWorking_imgBox.TabIndex = 1;
			this.pythonWorking_imgBox.TabStop = false;
			// 
			// pythonWorking_BtnClose
			// 
			this.pythonWorking_BtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.pythonWorking_BtnClose.Location = new System.Drawing.Point(167, 102);
			this.pythonWorking_BtnClose.Margin = new System.Windows.Forms.Padding(4);
			this.pythonWorking_BtnClose.Name = "pythonWorking_BtnClose";
			this.pythonWorking_BtnClose.Size = new System.Drawing.Size(100, 40);
			this.pythonWorking_BtnClose.TabIndex = 2;
			this.pythonWorking_BtnClose.Text = "Cancel";
			this.pythonWorking_BtnClose.UseVisualStyleBackColor = true;
			this.pythonWorking_BtnClose.Click += new System.EventHandler(this.pythonWorking_BtnClose_Click);
			// 
			// pythonWorking
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.CancelButton = this.pythonWorking_BtnClose;
			this.ClientSize = new System.Drawing.Size(443, 155);
			this.ControlBox = false;
			this.Controls.Add(this.pythonWorking_BtnClose);
			this.Controls.Add(this.pythonWorking_imgBox);
			this.Controls.Add(this.pythonWorking_lblMsgWorking);
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.Name = "pythonWorking";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FloodArea Berechnung wird vorbereitet...";
			((System.ComponentModel.ISupportInitialize)(this.pythonWorking_imgBox)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label pythonWorking_lblMsgWorking;
		private System.Windows.Forms.PictureBox pythonWorking_imgBox;
		private System.Windows.Forms.Button pythonWorking_BtnClose;
	}
}
