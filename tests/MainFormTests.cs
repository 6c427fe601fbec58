using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PacketDotNet;
using Xunit;
using static DotaPubStats.Tests.Session;

namespace DotaPubStats.Tests
{
	public class MainFormTests
	{
		const string Client = "192.168.1.2", Bnet = "198.51.100.1", Host = "198.51.100.2";

		static void Join(MainForm form)
		{
			form.HandleFrame(LinkLayers.Raw, Frame(Client, Bnet, Packet(0xFF, 0x22, 0x57335850, 26, "pub game", "")));
			form.HandleFrame(LinkLayers.Raw, Frame(Client, Host, Packet(0xF7, 0x1E, 1, 0, (byte)0, (short)6112, 0, "Me")));
			form.HandleFrame(LinkLayers.Raw, Frame(Host, Client, Packet(0xF7, 0x04, (short)19, (byte)2, new byte[18]),
				Packet(0xF7, 0x06, 2, (byte)2, "Alice"), Packet(0xF7, 0x06, 3, (byte)3, "Bob"),
				Packet(0xF7, 0x3D, 1, @"Maps\DotA.w3x"), Packet(0xF7, 0x0B)));
		}

		static void Leave(MainForm form)
		{
			form.HandleFrame(LinkLayers.Raw, Frame(Host, Client, Packet(0xF7, 0x07, (byte)2, 7)));
			form.HandleFrame(LinkLayers.Raw, Frame(Client, Host, Packet(0xF7, 0x21, 7)));
		}

		static Control Find(Form form, string name)
		{
			return form.Controls[name];
		}

		static void Click(Form form, string button)
		{
			typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find(form, button), new object[] { EventArgs.Empty });
		}

		[Fact]
		public void StartedWindowCapturesTheConfiguredDevice()
		{
			Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
			File.WriteAllText("config.txt", "device=lo\n");
			MainForm.device = null;
			TcpListener host = new TcpListener(IPAddress.Loopback, 6112);
			host.Start();
			using (MainForm form = new MainForm()) {
				form.Show();
				ListBox log = (ListBox)Find(form, "lbPackets");

				new TcpClient("127.0.0.1", 6112).GetStream().Write(Packet(0xF7, 0x21, 8), 0, 8);
				for (int i = 0; i < 100 && log.Items.Count == 0; i++) {
					Application.DoEvents();
					Thread.Sleep(50);
				}

				Assert.Equal("lo", MainForm.device.Name);
				Assert.Equal("Server2Client F7 21 4 08 00 00 00 ", log.Items[0]);
				form.Close();
			}
			host.Stop();
		}

		[Fact]
		public void SessionIsShownAndReportedWithItsComplaints()
		{
			using (WebServers web = new WebServers(path => Encoding.ASCII.GetBytes(path == "/report_game.php" ? "7" : "1")))
			using (MainForm form = new MainForm()) {
				Join(form);
				((ListBox)Find(form, "lbPlayers")).SelectedIndex = 1;
				((ComboBox)Find(form, "cmbReportType")).SelectedItem = "Flamer";
				Click(form, "bttReport");

				Assert.Equal("Game: pub game", Find(form, "lblGame").Text);
				Assert.Equal(@"Map: Maps\DotA.w3x", Find(form, "lblMap").Text);
				Assert.Equal("State: Running", Find(form, "lblState").Text);
				Leave(form);

				Assert.Equal(9, ((ListBox)Find(form, "lbPackets")).Items.Count);
				string sent = string.Join("\n", web.Requests);
				Assert.Contains("stats-server.example/report_player.php name=Alice&realm=198.51.100.1&postsig=", sent);
				Assert.Contains("stats-server.example/report_player.php name=Bob&realm=198.51.100.1&postsig=", sent);
				Assert.Contains("stats-server.example/report_game.php gamename=pub+game&map=Maps%5CDotA.w3x&realm=198.51.100.1&reporter=Me&", sent);
				Assert.Contains("stats-server.example/report_event.php gameid=7&type=Flamer&reported=Bob&reporter=Me&", sent);
				Assert.Contains("stats-server.example/report_event.php gameid=7&type=Leaver&reported=Alice&reporter=Me&", sent);
				Assert.Equal(5, web.Requests.Count);
			}
		}

		[Fact]
		public void NothingIsFiledWithoutAGameOrASelectedPlayer()
		{
			using (WebServers web = new WebServers(path => Encoding.ASCII.GetBytes("1")))
			using (MainForm form = new MainForm()) {
				form.HandleFrame(LinkLayers.Raw, Frame(Host, Client, Packet(0xF7, 0x06, 2, (byte)2, "Alice"), Packet(0xF7, 0x21, 7)));
				Click(form, "bttReport");
				Assert.Equal(2, ((ListBox)Find(form, "lbPackets")).Items.Count);
				Assert.Empty(web.Requests);

				Join(form);
				Click(form, "bttReport");
				form.HandleFrame(LinkLayers.Raw, Frame(Client, Host, Packet(0xF7, 0x21, 7)));

				Assert.DoesNotContain(web.Requests, r => r.Contains("report_event"));
				Assert.Contains(web.Requests, r => r.Contains("report_game"));
			}
		}

		[Fact]
		public void AnUnreachableStatsServerIsTheFailureShown()
		{
			TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
			closed.Start();
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)closed.LocalEndpoint).Port);
			closed.Stop();
			using (MainForm form = new MainForm()) {
				Join(form);
				Leave(form);

				Assert.Equal("Report failed: " + Assert.Throws<WebException>(() => SQL_Loader.ReportPlayer("Alice", Bnet)).Message, Find(form, "lblStatus").Text);
			}
		}

		[Theory]
		[InlineData("-1")]
		[InlineData("no database")]
		public void GameIdThatIsNoValidNumberSendsNoComplaints(string answer)
		{
			using (WebServers web = new WebServers(path => Encoding.ASCII.GetBytes(path == "/report_game.php" ? answer : "1")))
			using (MainForm form = new MainForm()) {
				Join(form);
				Leave(form);

				Assert.Contains(web.Requests, r => r.Contains("report_game"));
				Assert.DoesNotContain(web.Requests, r => r.Contains("report_event"));
				Assert.Equal("State: NotInitialized", Find(form, "lblState").Text);
			}
		}
	}
}
