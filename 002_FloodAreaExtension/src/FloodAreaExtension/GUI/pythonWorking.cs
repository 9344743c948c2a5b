/*
 * Wait dialog that takes its message (with "..." appended) and title from the resource manager.
 * Its button sets DialogResult to Cancel and closes the form, so the caller can tell a cancel from
 * a normal close.
 */
#region

using System;
using System.Windows.Forms;
using FloodAreaExtension.Core;

#endregion

namespace FloodAreaExtension.GUI
{
	public partial class pythonWorking : Form
	{
		public pythonWorking()
		{
			InitializeComponent();
			updateLang();
		}

		private void updateLang()
		{
			pythonWorking_lblMsgWorking.Text = FloodAreaExt.ResourceManager.GetString("pythonWorking_Message") + "...";
			Text = FloodAreaExt.ResourceManager.GetString("pythonWorking_Title");
		}

		private void pythonWorking_BtnClose_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;

			Close();
		}
	}
}
