namespace DotaPubStats
{
	partial class MainForm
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
			this.lblGame = new System.Windows.Forms.Label();
			this.lblMap = new System.Windows.Forms.Label();
			this.lblState = new System.Windows.Forms.Label();
			this.lbPlayers = new System.Windows.Forms.ListBox();
			this.cmbReportType = new System.Windows.Forms.ComboBox();
			this.bttReport = new System.Windows.Forms.Button();
			this.lbPackets = new System.Windows.Forms.ListBox();
			this.bttConfiguration = new System.Windows.Forms.Button();
			this.bttAbout = new System.Windows.Forms.Button();
			this.lblStatus = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblGame
			// 
			this.lblGame.Location = new System.Drawing.Point(13, 13);
			this.lblGame.Name = "lblGame";
			this.lblGame.Size = new System.Drawing.Size(300, 17);
			this.lblGame.TabIndex = 0;
			this.lblGame.Text = "Game:";
			// 
			// lblMap
			// 
			this.lblMap.Location = new System.Drawing.Point(13, 33);
			this.lblMap.Name = "lblMap";
			this.lblMap.Size = new System.Drawing.Size(300, 17);
			this.lblMap.TabIndex = 1;
			this.lblMap.Text = "Map:";
			// 
			// lblState
			// 
			this.lblState.Location = new System.Drawing.Point(13, 53);
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(300, 17);
			this.lblState.TabIndex = 2;
			this.lblState.Text = "State:";
			// 
			// lbPlayers
			// 
			this.lbPlayers.FormattingEnabled = true;
			this.lbPlayers.Location = new System.Drawing.Point(13, 76);
			this.lbPlayers.Name = "lbPlayers";
			this.lbPlayers.Size = new System.Drawing.Size(180, 134);
			this.lbPlayers.TabIndex = 3;
			// 
			// cmbReportType
			// 
			this.cmbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbReportType.FormattingEnabled = true;
			this.cmbReportType.Items.AddRange(new object[] {
									"Leaver",
									"Flamer",
									"Abuse",
									"NoTeamplay"});
			this.cmbReportType.Location = new System.Drawing.Point(199, 76);
			this.cmbReportType.Name = "cmbReportType";
			this.cmbReportType.Size = new System.Drawing.Size(114, 21);
			this.cmbReportType.TabIndex = 4;
			// 
			// bttReport
			// 
			this.bttReport.Location = new System.Drawing.Point(199, 103);
			this.bttReport.Name = "bttReport";
			this.bttReport.Size = new System.Drawing.Size(114, 23);
			this.bttReport.TabIndex = 5;
			this.bttReport.Text = "Report player";
			this.bttReport.UseVisualStyleBackColor = true;
			this.bttReport.Click += new System.EventHandler(this.BttReportClick);
			// 
			// lbPackets
			// 
			this.lbPackets.FormattingEnabled = true;
			this.lbPackets.HorizontalScrollbar = true;
			this.lbPackets.Location = new System.Drawing.Point(13, 216);
			this.lbPackets.Name = "lbPackets";
			this.lbPackets.Size = new System.Drawing.Size(540, 173);
			this.lbPackets.TabIndex = 6;
			// 
			// bttConfiguration
			// 
			this.bttConfiguration.Location = new System.Drawing.Point(478, 13);
			this.bttConfiguration.Name = "bttConfiguration";
			this.bttConfiguration.Size = new System.Drawing.Size(75, 23);
			this.bttConfiguration.TabIndex = 7;
			this.bttConfiguration.Text = "Settings";
			this.bttConfiguration.UseVisualStyleBackColor = true;
			this.bttConfiguration.Click += new System.EventHandler(this.BttConfigurationClick);
			// 
			// bttAbout
			// 
			this.bttAbout.Location = new System.Drawing.Point(478, 42);
			this.bttAbout.Name = "bttAbout";
			this.bttAbout.Size = new System.Drawing.Size(75, 23);
			this.bttAbout.TabIndex = 8;
			this.bttAbout.Text = "About";
			this.bttAbout.UseVisualStyleBackColor = true;
			this.bttAbout.Click += new System.EventHandler(this.BttAboutClick);
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(13, 395);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(540, 17);
			this.lblStatus.TabIndex = 9;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(566, 421);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.bttAbout);
			this.Controls.Add(this.bttConfiguration);
			this.Controls.Add(this.lbPackets);
			this.Controls.Add(this.bttReport);
			this.Controls.Add(this.cmbReportType);
			this.Controls.Add(this.lbPlayers);
			this.Controls.Add(this.lblState);
			this.Controls.Add(this.lblMap);
			this.Controls.Add(this.lblGame);
			this.Name = "MainForm";
			this.Text = "DotaPubStats";
			this.Load += new System.EventHandler(this.MainFormLoad);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormFormClosing);
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Button bttAbout;
		private System.Windows.Forms.Button bttConfiguration;
		private System.Windows.Forms.ListBox lbPackets;
		private System.Windows.Forms.Button bttReport;
		private System.Windows.Forms.ComboBox cmbReportType;
		private System.Windows.Forms.ListBox lbPlayers;
		private System.Windows.Forms.Label lblState;
		private System.Windows.Forms.Label lblMap;
		private System.Windows.Forms.Label lblGame;
	}
}
