using System;
using System.Windows.Forms;
using FloodAreaExtension.Core;

namespace FloodAreaExtension.GUI
{
	/// <summary>
	/// Shows the licence file and the state of each licence in it; a newly chosen file is stored
	/// and checked by FloodAreaExt.LicenseCheck.
	/// </summary>
	public partial class lizenz_Lizenz : Form
	{
		public lizenz_Lizenz()
		{
			InitializeComponent();

			updateLang();
		}

		private void lizenz_BtnFilechooser_Click(object sender, EventArgs e)
		{
			if (lizenz_FilechooserDialog.ShowDialog() != DialogResult.OK)
				return;

			MetaDataConfig.Write("FloodArea/CommonInfo/LicenseFile", lizenz_FilechooserDialog.FileName);
			FloodAreaExt.LicenseCheck();
			updateLang();
		}

		/// <summary>
		///  Updates all texts in the dialog, depending on the set language
		/// </summary>
		private void updateLang()
		{
			string licenseFile = MetaDataConfig.Read("FloodArea/CommonInfo/LicenseFile");
			floodscenelizenz_Label.Text = FloodAreaExt.ResourceManager.GetString("floodscenelizenz_Label") + " " + licenseFile;
			lizenz_BtnFilechooser.Text = FloodAreaExt.ResourceManager.GetString("lizenz_filechooser");
			lizenz_FilechooserDialog.Title = FloodAreaExt.ResourceManager.GetString("lizenz_filechooser");

			Text = FloodAreaExt.ResourceManager.GetString("lizenz_Lizenz");

			lizenz_ListBoxLicenses.Items.Clear();
			if (string.IsNullOrEmpty(licenseFile))
				return;

			try
			{
				// Licences are numbered from 1, as in FloodAreaExt.LicenseCheck.
				int count = Protection.getNoOfLicenses(licenseFile);
				if (count < 1)
					lizenz_ListBoxLicenses.Items.Add(FloodAreaExt.ResourceManager.GetString("lizenz_Error_invalid"));
				for (int i = 1; i <= count; i++)
				{
					LicenseExport lic = Protection.getLicStruct(licenseFile, i);
					lizenz_ListBoxLicenses.Items.Add(lic.product + " " + lic.productKey + " (" + lic.validFrom + " - " +
						lic.validTo + "): " + statusText(lic.licenseStatus));
				}
			}
			catch (Exception ex)
			{
				// The licence library could not be read, so the file's licences are not validated.
				Utils.Logger.Error(ex.ToString());
				lizenz_ListBoxLicenses.Items.Add(statusText((int) LicenseStatus.LIC_NOTVALIDATED));
			}
		}

		private static string statusText(int licenseStatus)
		{
			string key;
			switch ((LicenseStatus) licenseStatus)
			{
				case LicenseStatus.LIC_OK:
					key = "lizenz_valid";
					break;
				case LicenseStatus.LIC_UNINITIALIZED:
					key = "lizenz_notinit";
					break;
				case LicenseStatus.LIC_NOTVALIDATED:
				case LicenseStatus.LIC_NOTVALIDATED_ErrorDongle:
					key = "lizenz_notvalidated";
					break;
				case LicenseStatus.LIC_EXPIRED:
					key = "lizenz_expired";
					break;
				case LicenseStatus.LIC_INVALID_KEY:
					key = "lizenz_invalid";
					break;
				case LicenseStatus.LIC_OUTOFSUPPORT_OLD:
				case LicenseStatus.LIC_OUTOFSUPPORT:
				case LicenseStatus.LIC_OUTOFSUPPORT_EXE:
					key = "lizenz_outofsupport";
					break;
				default:
					key = "lizenz_notvalid";
					break;
			}
			return FloodAreaExt.ResourceManager.GetString(key);
		}
	}
}
