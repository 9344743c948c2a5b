using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using FloodAreaExtension.Core;

namespace FloodAreaExtension.GUI
{
	/// <summary>
	/// Shows the description, the versions of the extension and of the engine x64\FloodArea.exe,
	/// and the licence state.
	/// </summary>
	public partial class info_Info : Form
	{
		public info_Info()
		{
			InitializeComponent();

			updateLang();
		}

		/// <summary>
		///  Updates all texts in the dialog, depending on the set language
		/// </summary>
		private void updateLang()
		{
			// The extension's version is its assembly's (as in FloodAreaExt.GUIVersion); the engine's
			// is read as ModDef.WriteXmlSet reads it for VersionCore.
			FileVersionInfo core = FileVersionInfo.GetVersionInfo(Utils.assemblyFolder + "\\x64\\FloodArea.exe");

			info_LabelBeschreibung.Text = FloodAreaExt.ResourceManager.GetString("info_LabelBeschreibung");
			info_LabelFaVersion.Text = FloodAreaExt.ResourceManager.GetString("info_LabelFaVersion") + " GUI " + Assembly.GetExecutingAssembly().GetName().Version +
				string.Format(", Core {0}.{1}.{2}.{3}", core.FileMajorPart, core.FileMinorPart, core.FileBuildPart, core.FilePrivatePart);
			// Only a validated licence shows its product key (config License); otherwise the state.
			info_LabelLicenses.Text = FloodAreaExt.ResourceManager.GetString("info_LabelLicenses") + " " +
				(FloodAreaExt.Pub_lizenz == FloodAreaExt.TypeLizenzversion.GUELTIG
					? MetaDataConfig.Read("FloodArea/CommonInfo/License")
					: FloodAreaExt.Pub_lizenz.ToString());

			Text = FloodAreaExt.ResourceManager.GetString("info_Info");
		}
	}
}
