// Stand-in for Warcraft III with Battle.net and the game host: plays one session over real TCP on
// port 6112 between a client at 192.168.1.2 and Battle.net (198.51.100.1) and the game host
// (198.51.100.2), all on lo of the private network namespace that stubs/start.sh makes.
// Usage: Wc3.exe GAMENAME OWNNAME MAPPATH PLAYER...
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

class Wc3
{
	static void Main(string[] args)
	{
		NetworkStream[] bnet = Connect("198.51.100.1"), host = Connect("198.51.100.2");
		int players = args.Length - 2;	// the client and the other players

		Send(bnet[0], 0xFF, 0x22, w => { w.Write(0x57335850); w.Write(26); Str(w, args[0]); Str(w, ""); });	// SID_NOTIFYJOIN
		Send(host[0], 0xF7, 0x1E, w => { w.Write(1); w.Write(0); w.Write((byte)0); w.Write((short)6112); w.Write(0); Str(w, args[1]); });	// W3GS_REQJOIN
		Send(host[1], 0xF7, 0x04, w => {	// W3GS_SLOTINFOJOIN
			w.Write((short)(1 + 9 * players));
			w.Write((byte)players);
			for (int i = 0; i < players; i++)
				w.Write(new byte[] { (byte)(i + 1), 100, 2, 0, (byte)(i % 2), (byte)i, (byte)(i % 2), 0x20, 100 });
		});
		for (int i = 3; i < args.Length; i++)
			Send(host[1], 0xF7, 0x06, w => { w.Write(i); w.Write((byte)(i - 1)); Str(w, args[i]); });	// W3GS_PLAYERINFO
		Send(host[1], 0xF7, 0x3D, w => { w.Write(1); Str(w, args[2]); });	// W3GS_MAPCHECK
		Send(host[1], 0xF7, 0x0B, w => { });	// W3GS_COUNTDOWN_END
		Console.WriteLine("The match runs. Press Enter to let " + args[3] + " and then the client leave.");
		Console.ReadLine();
		Send(host[1], 0xF7, 0x07, w => { w.Write((byte)2); w.Write(7); });	// W3GS_PLAYERLEAVE_OTHERS
		Send(host[0], 0xF7, 0x21, w => w.Write(7));	// W3GS_LEAVEGAME
		Console.WriteLine("The client left.");
	}

	/// <summary>
	/// Listens at the server address and connects the client to it; returns the client's end and
	/// the server's end.
	/// </summary>
	static NetworkStream[] Connect(string server)
	{
		TcpListener listener = new TcpListener(IPAddress.Parse(server), 6112);
		listener.Start();
		TcpClient client = new TcpClient(new IPEndPoint(IPAddress.Parse("192.168.1.2"), 0));
		client.Connect(IPAddress.Parse(server), 6112);
		return new NetworkStream[] { client.GetStream(), listener.AcceptTcpClient().GetStream() };
	}

	/// <summary>
	/// Sends one packet in one write: marker, id, length including the 4 header bytes, the data.
	/// </summary>
	static void Send(NetworkStream stream, byte marker, byte id, Action<BinaryWriter> data)
	{
		MemoryStream body = new MemoryStream();
		data(new BinaryWriter(body));
		MemoryStream packet = new MemoryStream();
		BinaryWriter w = new BinaryWriter(packet);
		w.Write(marker);
		w.Write(id);
		w.Write((short)(body.Length + 4));
		w.Write(body.ToArray());
		stream.Write(packet.ToArray(), 0, (int)packet.Length);
		Thread.Sleep(300);
	}

	static void Str(BinaryWriter w, string s)
	{
		w.Write(Encoding.UTF8.GetBytes(s));
		w.Write((byte)0);
	}
}
