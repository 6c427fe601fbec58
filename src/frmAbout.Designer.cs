namespace DotaPubStats
{
	partial class frmAbout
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
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.tbClientVersion = new System.Windows.Forms.TextBox();
			this.tbSniffVersion = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tbUpdaterVersion = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.tbLibUpdaterVersion = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// linkLabel1
			// 
			this.linkLabel1.Location = new System.Drawing.Point(13, 13);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(267, 23);
			this.linkLabel1.TabIndex = 0;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "www.DotaPubStats.";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel1LinkClicked);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(13, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(110, 17);
			this.label1.TabIndex = 1;
			this.label1.Text = "Client-Version:";
			// 
			// tbClientVersion
			// 
			this.tbClientVersion.Location = new System.Drawing.Point(129, 37);
			this.tbClientVersion.Name = "tbClientVersion";
			this.tbClientVersion.ReadOnly = true;
			this.tbClientVersion.Size = new System.Drawing.Size(100, 20);
			this.tbClientVersion.TabIndex = 2;
			// 
			// tbSniffVersion
			// 
			this.tbSniffVersion.Location = new System.Drawing.Point(129, 63);
			this.tbSniffVersion.Name = "tbSniffVersion";
			this.tbSniffVersion.ReadOnly = true;
			this.tbSniffVersion.Size = new System.Drawing.Size(100, 20);
			this.tbSniffVersion.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(13, 66);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(110, 17);
			this.label2.TabIndex = 3;
			this.label2.Text = "SharpPcap-Version:";
			// 
			// tbUpdaterVersion
			// 
			this.tbUpdaterVersion.Location = new System.Drawing.Point(129, 89);
			this.tbUpdaterVersion.Name = "tbUpdaterVersion";
			this.tbUpdaterVersion.ReadOnly = true;
			this.tbUpdaterVersion.Size = new System.Drawing.Size(100, 20);
			this.tbUpdaterVersion.TabIndex = 6;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(13, 92);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(110, 17);
			this.label3.TabIndex = 5;
			this.label3.Text = "Updater-Version:";
			// 
			// tbLibUpdaterVersion
			// 
			this.tbLibUpdaterVersion.Location = new System.Drawing.Point(129, 115);
			this.tbLibUpdaterVersion.Name = "tbLibUpdaterVersion";
			this.tbLibUpdaterVersion.ReadOnly = true;
			this.tbLibUpdaterVersion.Size = new System.Drawing.Size(100, 20);
			this.tbLibUpdaterVersion.TabIndex = 8;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(13, 118);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(110, 17);
			this.label4.TabIndex = 7;
			this.label4.Text = "libUpdater-Version:";
			// 
			// frmAbout
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Controls.Add(this.tbLibUpdaterVersion);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.tbUpdaterVersion);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.tbSniffVersion);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.tbClientVersion);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.linkLabel1);
			this.Name = "frmAbout";
			this.Text = "frmAbout";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox tbLibUpdaterVersion;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox tbUpdaterVersion;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbSniffVersion;
		private System.Windows.Forms.TextBox tbClientVersion;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.LinkLabel linkLabel1;
	}
}
