/*
 * A settings dialog picks the local IP address and the map folder, which are stored as key=value
 * lines in config.txt. StartUp loads the file and keeps a saved IP only if it is still among the
 * available addresses. It shows the dialog only when the IP or the map folder is still unknown.
 * The chosen values live in static fields, and closing the form writes them back to the file and
 * exits the application when no IP was chosen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace DotaPubStats
{
    public partial class frmEinstellungen : Form
    {
        public static string defaultIPAddress=null;
        
        public static string mapfolder = null;

        static string configfile = "config.txt";


        public frmEinstellungen()
        {
            InitializeComponent();
        }

        public void StartUp()
        {
            if (File.Exists(configfile))
            {
                StreamReader s = new StreamReader(configfile);

                while (!s.EndOfStream)
                {
                    string line = s.ReadLine();
                    string[] opt = line.Split('=');
                    // Only the text before the first '=' is the key and the second part is the
                    // value; unknown keys are ignored.
                    switch (opt[0])
                    {
                        case "ip":
                            checkIP(opt[1]);
                            break;
                        case "mapfolder":
                            mapfolder = opt[1];
                            break;
                    }
                }

                s.Close();
            }

            // A single available address becomes the default only when the file did not supply a
            // valid one.
            this.loadIP(defaultIPAddress == null);

            if (defaultIPAddress != null)
            {
                if (mapfolder != null)
                {
                    this.Close();
                    return;
                }
                this.cmbIPs.SelectedIndex = cmbIPs.Items.IndexOf(defaultIPAddress);
            }
            this.ShowDialog();
        }

        private void loadIP(bool setdefault)
        {
            string[] ips = Sniffer.GetAvailableIPs();

            if (ips.Length == 1)
            {
                if(setdefault)
                    defaultIPAddress = ips[0];
            }
            cmbIPs.Items.AddRange(ips);
        }

        private bool checkIP(string ip)
        {
            // A matching IP is kept; otherwise it is cleared first so that an address no longer
            // present leaves no default.
            if (defaultIPAddress == ip) return true;
            defaultIPAddress = null;

            string[] ips = Sniffer.GetAvailableIPs();
            foreach (string i in ips)
            {
                if (i == ip)
                {
                    defaultIPAddress = ip;
                    return true;
                }
            }
            return false;
        }

        void Button1Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        void FrmEinstellungenFormClosed(object sender, FormClosedEventArgs e)
        {
            StreamWriter s = File.CreateText(configfile);

            if (mapfolder != null)
                s.WriteLine("mapfolder=" + mapfolder);

            if(defaultIPAddress!=null)
                s.WriteLine("ip=" + defaultIPAddress);

            s.Flush();
            s.Close();

            // Leaving the dialog with no IP chosen ends the whole application.
            if (defaultIPAddress == null)
                Application.Exit();
        }

        void BttChangeMaplocationClick(object sender, EventArgs e)
        {
            // Opens the browser at the current text path when there is one; cancelling leaves the
            // stored folder unchanged.
            if (tbMappath.Text != "")
            {
                folderBrowserDialog1.SelectedPath = tbMappath.Text;
            }

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                tbMappath.Text = folderBrowserDialog1.SelectedPath;
                mapfolder = folderBrowserDialog1.SelectedPath;
            }
        }

        void CmbIPsSelectedIndexChanged(object sender, EventArgs e)
        {
            defaultIPAddress=cmbIPs.Text;
        }
    }
}
