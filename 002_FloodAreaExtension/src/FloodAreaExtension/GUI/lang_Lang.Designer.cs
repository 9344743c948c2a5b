namespace FloodAreaExtension.GUI
{
	partial class lang_Lang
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
				new System.ComponentModel.ComponentResourceManager(typeof(lang_Lang));
			this.lang_ListBoxLanguages = new System.Windows.Forms.ListBox();
			this.lang_BtnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lang_ListBoxLanguages
			// 
			this.lang_ListBoxLanguages.ItemHeight = 16;
			this.lang_ListBoxLanguages.Location = new System.Drawing.Point(16, 15);
			this.lang_ListBoxLanguages.Margin = new System.Windows.Forms.Padding(4);
			this.lang_ListBoxLanguages.Name = "lang_ListBoxLanguages";
			this.lang_ListBoxLanguages.Size = new System.Drawing.Size(253, 132);
			this.lang_ListBoxLanguages.TabIndex = 0;
			this.lang_ListBoxLanguages.SelectedIndexChanged += new System.EventHandler(this.lang_ListBoxLanguages_SelectedIndexChanged);
			// 
			// lang_BtnCancel
			// 
			this.lang_BtnCancel.Location = new System.Drawing.Point(120, 157);
			this.lang_BtnCancel.Margin = new System.Windows.Forms.Padding(4);
			this.lang_BtnCancel.Name = "lang_BtnCancel";
			this.lang_BtnCancel.Size = new System.Drawing.Size(149, 28);
			this.lang_BtnCancel.TabIndex = 1;
			this.lang_BtnCancel.Text = "Abbrechen";
			this.lang_BtnCancel.UseVisualStyleBackColor = true;
			this.lang_BtnCancel.Click += new System.EventHandler(this.lang_BtnCancel_Click);
			// 
			// lang_Lang
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(285, 198);
			this.Controls.Add(this.lang_BtnCancel);
			this.Controls.Add(this.lang_ListBoxLanguages);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "lang_Lang";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Sprache wählen";
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ListBox lang_ListBoxLanguages;
		private System.Windows.Forms.Button lang_BtnCancel;
	}
}
