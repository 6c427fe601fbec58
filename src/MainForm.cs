using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using PacketDotNet;
using SharpPcap;
using SharpPcap.LibPcap;

namespace DotaPubStats
{
	/// <summary>
	/// Captures the Warcraft III traffic, follows the match the client joins and reports it when
	/// the client leaves.
	/// </summary>
	public partial class MainForm : Form
	{
		public static PcapDevice device = null;
		PcapDevice captured = null;	// the device being captured
		Game game = null;
		string own_name = "";

		public MainForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			cmbReportType.SelectedIndex = 0;
		}

		void MainFormLoad(object sender, EventArgs e)
		{
			new frmConfiguration().StartUp();
			if (frmConfiguration.mapfolder != null) {
				try {
					UpdateMap.Check(frmConfiguration.mapfolder);
				} catch (Exception ex) {
					lblStatus.Text = "Map check failed: " + ex.Message;
				}
			}
			StartCapture();
		}

		void StartCapture()
		{
			StopCapture();
			captured = device;
			if (captured == null)
				return;
			captured.OnPacketArrival += DeviceOnPacketArrival;
			captured.Open();
			captured.Filter = "tcp port " + frmConfiguration.wc3_port;
			captured.StartCapture();
		}

		void StopCapture()
		{
			if (captured == null)
				return;
			captured.OnPacketArrival -= DeviceOnPacketArrival;
			captured.StopCapture();
			captured.Close();
			captured = null;
		}

		void DeviceOnPacketArrival(object sender, PacketCapture e)
		{
			RawCapture frame = e.GetPacket();
			BeginInvoke(new Action<LinkLayers, byte[]>(HandleFrame), frame.LinkLayerType, frame.Data);
		}

		/// <summary>
		/// Splits one captured frame into its WC3 packets, logs and handles each of them.
		/// </summary>
		public void HandleFrame(LinkLayers linkLayer, byte[] data)
		{
			IPv4Packet ipv4 = Packet.ParsePacket(linkLayer, data).Extract<IPv4Packet>();
			if (ipv4 == null)
				return;
			byte[] bytes = ipv4.Bytes;
			IPHeader ip = new IPHeader(bytes, bytes.Length);
			if (ip.Protocol != Protocol.TCP)
				return;
			TCPHeader tcp = new TCPHeader(ip.Data, ip.MessageLength);
			foreach (WC3Packet p in WC3Packet.CreatePackets(ip, tcp)) {
				lbPackets.Items.Add((p.Client2Server ? "Client2Server " : "Server2Client ") + p.ID + " " + p.Packet_ID + " " + p.MessageLength + " " + p.DataString);
				HandlePacket(p);
			}
			ShowGame();
		}

		bool NoGame {
			get { return game == null || game.Gamestate == GameState.NotInitialized; }
		}

		void HandlePacket(WC3Packet p)
		{
			BinaryReader reader = new BinaryReader(new MemoryStream(p.Data));
			if (p.ID + p.Packet_ID == "FF22") {	// SID_NOTIFYJOIN
				reader.ReadBytes(8);
				game = new Game(ReadString(reader), p.ip_header.DestinationAddress.ToString());
				game.Gamestate = GameState.Lobby;
				return;
			}
			if (NoGame)
				return;
			switch (p.ID + p.Packet_ID) {
				case "F71E":	// W3GS_REQJOIN
					reader.ReadBytes(15);
					own_name = ReadString(reader);
					break;
				case "F704":	// W3GS_SLOTINFOJOIN
				case "F709":	// W3GS_SLOTINFO
					reader.ReadInt16();
					int slots = reader.ReadByte();
					for (int i = 0; i < slots && i < game.Slots.Length; i++) {
						game.Slots[i] = new Game.SlotInfo {
							playernumber = reader.ReadByte(), download = reader.ReadByte(),
							slotStatus = reader.ReadByte(), controller = reader.ReadByte(),
							clan = reader.ReadByte(), color = reader.ReadByte(),
							team = reader.ReadByte(), controllerType = reader.ReadByte(),
							handicap = reader.ReadByte()
						};
					}
					break;
				case "F706":	// W3GS_PLAYERINFO
					reader.ReadInt32();
					game.Players.Add(new Player(reader.ReadByte(), ReadString(reader)));
					break;
				case "F73D":	// W3GS_MAPCHECK
					reader.ReadInt32();
					game.UpdateMapinfo(ReadString(reader));
					break;
				case "F70B":	// W3GS_COUNTDOWN_END
					game.Start();
					break;
				case "F707":	// W3GS_PLAYERLEAVE_OTHERS
					byte number = reader.ReadByte();
					if (game.Gamestate != GameState.Running)
						break;
					foreach (Player player in game.Players) {
						if (player.Number == number)
							game.Reports.Add(new Report(ReportType.Leaver, own_name, player.Name));
					}
					break;
				case "F721":	// W3GS_LEAVEGAME
					if (game.Gamestate == GameState.Running)
						game.End();
					else
						game.Abort();
					try {
						game.Report(own_name);
					} catch (Exception ex) {
						lblStatus.Text = "Report failed: " + ex.Message;
					}
					game.Reset();
					break;
			}
		}

		static string ReadString(BinaryReader reader)
		{
			List<byte> bytes = new List<byte>();
			for (byte b = reader.ReadByte(); b != 0; b = reader.ReadByte())
				bytes.Add(b);
			return Encoding.UTF8.GetString(bytes.ToArray());
		}

		void ShowGame()
		{
			lblGame.Text = "Game: " + (game == null ? "" : game.Gamename);
			lblMap.Text = "Map: " + (game == null ? "" : game.Map);
			lblState.Text = "State: " + (game == null ? GameState.NotInitialized : game.Gamestate);
			if (game != null && lbPlayers.Items.Count != game.Players.Count) {
				lbPlayers.Items.Clear();
				lbPlayers.Items.AddRange(game.Players.ToArray());
			}
		}

		void BttReportClick(object sender, EventArgs e)
		{
			Player player = lbPlayers.SelectedItem as Player;
			if (NoGame || player == null)
				return;
			game.Reports.Add(new Report(cmbReportType.Text, own_name, player.Name));
		}

		void BttConfigurationClick(object sender, EventArgs e)
		{
			new frmConfiguration().ShowDialog();
			if (device != captured)
				StartCapture();
		}

		void BttAboutClick(object sender, EventArgs e)
		{
			new frmAbout().ShowDialog();
		}

		void MainFormFormClosing(object sender, FormClosingEventArgs e)
		{
			StopCapture();
		}
	}
}
