using SharpPcap;
using System;
using System.Windows.Forms;

namespace DotaPubStats
{
	partial class frmConfiguration
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbIPs = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.bttSave = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.tbMappath = new System.Windows.Forms.TextBox();
			this.bttChangeMaplocation = new System.Windows.Forms.Button();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.SuspendLayout();
			// 
			// cmbIPs
			// 
			this.cmbIPs.FormattingEnabled = true;
			this.cmbIPs.Location = new System.Drawing.Point(87, 10);
			this.cmbIPs.Name = "cmbIPs";
			this.cmbIPs.Size = new System.Drawing.Size(248, 21);
			this.cmbIPs.TabIndex = 0;
			this.cmbIPs.SelectedIndexChanged += new System.EventHandler(this.CmbIPsSelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(13, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 23);
			this.label1.TabIndex = 1;
			this.label1.Text = "IP-Adresse:";
			// 
			// bttSave
			// 
			this.bttSave.Location = new System.Drawing.Point(140, 135);
			this.bttSave.Name = "bttSave";
			this.bttSave.Size = new System.Drawing.Size(75, 23);
			this.bttSave.TabIndex = 2;
			this.bttSave.Text = "speichern";
			this.bttSave.UseVisualStyleBackColor = true;
			this.bttSave.Click += new System.EventHandler(this.Button1Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(13, 59);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(68, 23);
			this.label2.TabIndex = 3;
			this.label2.Text = "WC3 Maps:";
			// 
			// tbMappath
			// 
			this.tbMappath.Location = new System.Drawing.Point(87, 56);
			this.tbMappath.Name = "tbMappath";
			this.tbMappath.Size = new System.Drawing.Size(167, 20);
			this.tbMappath.TabIndex = 4;
			// 
			// bttChangeMaplocation
			// 
			this.bttChangeMaplocation.Location = new System.Drawing.Point(260, 54);
			this.bttChangeMaplocation.Name = "bttChangeMaplocation";
			this.bttChangeMaplocation.Size = new System.Drawing.Size(75, 23);
			this.bttChangeMaplocation.TabIndex = 5;
			this.bttChangeMaplocation.Text = "ändern";
			this.bttChangeMaplocation.UseVisualStyleBackColor = true;
			this.bttChangeMaplocation.Click += new System.EventHandler(this.BttChangeMaplocationClick);
			// 
			// folderBrowserDialog1
			// 
			this.folderBrowserDialog1.ShowNewFolderButton = false;
			// 
			// frmConfiguration
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(383, 275);
			this.Controls.Add(this.bttChangeMaplocation);
			this.Controls.Add(this.tbMappath);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.bttSave);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbIPs);
			this.Name = "frmConfiguration";
			this.Text = "frmConfiguration";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmConfigurationFormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.Button bttSave;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.Button bttChangeMaplocation;
		private System.Windows.Forms.TextBox tbMappath;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmbIPs;
		private System.Windows.Forms.Label label1;
	}
}
