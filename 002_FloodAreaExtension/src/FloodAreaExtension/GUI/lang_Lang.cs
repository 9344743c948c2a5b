using System;
using System.Windows.Forms;
using FloodAreaExtension.Core;

namespace FloodAreaExtension.GUI
{
	/// <summary>
	/// Lists one entry per Culture.ByName; choosing one applies it (command captions refreshed,
	/// language stored for the next start) and closes the dialog.
	/// </summary>
	public partial class lang_Lang : Form
	{
		public lang_Lang()
		{
			InitializeComponent();

			foreach (Culture.ByName culture in Enum.GetValues(typeof(Culture.ByName)))
				lang_ListBoxLanguages.Items.Add(culture);

			updateLang();
		}

		private void lang_ListBoxLanguages_SelectedIndexChanged(object sender, EventArgs e)
		{
			Culture.Apply((Culture.ByName) lang_ListBoxLanguages.SelectedItem);
			Close();
		}

		private void lang_BtnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		///  Updates all texts in the dialog, depending on the set language
		/// </summary>
		private void updateLang()
		{
			lang_BtnCancel.Text = FloodAreaExt.ResourceManager.GetString("lang_BtnCancel");

			Text = FloodAreaExt.ResourceManager.GetString("lang_Lang");
		}
	}
}
