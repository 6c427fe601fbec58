/*
 * Lets the user choose a capture network device and the Warcraft III map folder, and saves both as
 * key=value lines in a text file. The constructor lists the devices, restores saved settings into
 * the static fields shared with MainForm, and picks the only device when exactly one exists.
 * Closing the form writes the file back.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using SharpPcap.LibPcap;

namespace DotaPubStats
{
	public partial class frmConfiguration : Form
	{
		public static string mapfolder = null;
		static string configfile = "config.txt";
		public static string server = "http://dotapubstats.example/";
		public static String wc3_port = "6112";
		List<PcapDevice> devices;

		public frmConfiguration()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			devices = new List<PcapDevice>(LibPcapLiveDeviceList.Instance);
			foreach (PcapDevice d in devices) {
				cmbIPs.Items.Add(d.Description ?? d.Name);
			}
			
			if (File.Exists(configfile)) {
				StreamReader sr = new StreamReader(configfile);
				while (!sr.EndOfStream) {
					// Splits at the first = only, so a folder path containing = stays whole;
					// unknown keys are ignored.
					String[] parts = sr.ReadLine().Split(new char[1] {'='}, 2);
					switch (parts[0]) {
						case "device":
							// Selects the saved device only if a device with that exact name is
							// still present; otherwise MainForm.device keeps its value.
							checkDevice(parts[1]);
							break;
						case "mapfolder":
							mapfolder = parts[1];
							tbMappath.Text = mapfolder;
							break;
					}
				}
				sr.Close();
			}

			if (MainForm.device == null) {
				if (devices.Count == 1)
					MainForm.device = devices[0];
			}

			if (MainForm.device != null) {
				cmbIPs.SelectedIndex = devices.IndexOf(MainForm.device);
			}
		}
		/// <summary>
		/// Skips the dialog when a device is already chosen, so the form appears only when setup is
		/// needed.
		/// </summary>
		public void StartUp() {
			if (MainForm.device != null) {
				this.Close();
			} else
				this.ShowDialog();
		}

		bool checkDevice(String dev_name) {
			foreach (PcapDevice d in devices) {
				if (d.Name == dev_name) {
					MainForm.device = d;
					return true;
				}
			}
			return false;
		}
		
		void Button1Click(object sender, EventArgs e)
		{
			Close();
		}

		void frmConfigurationFormClosed(object sender, FormClosedEventArgs e)
		{
			// Overwrites the file on every close and writes only the settings that are set.
			StreamWriter sw = File.CreateText(configfile);
			if (mapfolder != null)
				sw.WriteLine("mapfolder="+mapfolder);
			if (MainForm.device != null)
				sw.WriteLine("device="+MainForm.device.Name);
			sw.Flush();
			sw.Close();
			if (MainForm.device == null)
				MessageBox.Show("No network device was selected! The programm will not work with this configuration!", "No network device");
		}

		void BttChangeMaplocationClick(object sender, EventArgs e)
		{
			if (tbMappath.Text != "")
				folderBrowserDialog1.SelectedPath = tbMappath.Text;
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK) {
				tbMappath.Text = folderBrowserDialog1.SelectedPath;
				mapfolder = folderBrowserDialog1.SelectedPath;
			}
		}
		
		void CmbIPsSelectedIndexChanged(object sender, EventArgs e)
		{
			MainForm.device = devices[cmbIPs.SelectedIndex];
		}
	}
}
