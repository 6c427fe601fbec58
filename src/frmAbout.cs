/*
 * Fills the About dialog with version details. It shows the configured server address as a
 * clickable link, the application's product version, and the file versions of three files read
 * from the startup folder.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace DotaPubStats
{
	public partial class frmAbout : Form
	{
		public frmAbout()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			linkLabel1.Text = frmConfiguration.server;
			tbClientVersion.Text = Application.ProductVersion;
			
			FileVersionInfo currentVersion = FileVersionInfo.GetVersionInfo(Application.StartupPath + "\\Updater.exe");
			tbUpdaterVersion.Text = currentVersion.FileVersion;
			
			currentVersion = FileVersionInfo.GetVersionInfo(Application.StartupPath + "\\libUpdater.dll");
			tbLibUpdaterVersion.Text = currentVersion.FileVersion;
			
			currentVersion = FileVersionInfo.GetVersionInfo(Application.StartupPath + "\\SharpPcap.dll");
			tbSniffVersion.Text = currentVersion.FileVersion;

		}

		void LinkLabel1LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens whatever the label holds, which the constructor set to the server address.
			Process.Start(linkLabel1.Text);
		}
	}
}
