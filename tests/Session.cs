using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DotaPubStats.Tests
{
	/// <summary>
	/// Builds the bytes of a session as the capture sees them.
	/// </summary>
	static class Session
	{
		/// <summary>
		/// One WC3 packet: marker, id, length with the header, then the fields (int: DWORD,
		/// short: WORD, byte: BYTE, string: zero-ended STRING, byte[]: as it is).
		/// </summary>
		public static byte[] Packet(byte marker, byte id, params object[] fields)
		{
			MemoryStream data = new MemoryStream();
			BinaryWriter w = new BinaryWriter(data);
			foreach (object f in fields) {
				if (f is string) {
					w.Write(Encoding.UTF8.GetBytes((string)f));
					w.Write((byte)0);
				} else if (f is int) w.Write((int)f);
				else if (f is short) w.Write((short)f);
				else if (f is byte) w.Write((byte)f);
				else w.Write((byte[])f);
			}
			byte[] packet = new byte[data.Length + 4];
			packet[0] = marker;
			packet[1] = id;
			BitConverter.GetBytes((ushort)packet.Length).CopyTo(packet, 2);
			data.ToArray().CopyTo(packet, 4);
			return packet;
		}

		/// <summary>
		/// An IPv4 frame with a 20-byte TCP header around the packets.
		/// </summary>
		public static byte[] Frame(string source, string destination, params byte[][] packets)
		{
			MemoryStream payload = new MemoryStream();
			foreach (byte[] p in packets)
				payload.Write(p, 0, p.Length);
			byte[] frame = new byte[40 + payload.Length];
			frame[0] = 0x45;
			frame[2] = (byte)(frame.Length >> 8);
			frame[3] = (byte)frame.Length;
			frame[9] = 6;
			IPAddress.Parse(source).GetAddressBytes().CopyTo(frame, 12);
			IPAddress.Parse(destination).GetAddressBytes().CopyTo(frame, 16);
			frame[32] = 0x50;
			payload.ToArray().CopyTo(frame, 40);
			return frame;
		}
	}

	/// <summary>
	/// Listens in place of the web servers: every request goes to it through the default proxy
	/// and is kept as "path body"; answer gives the reply to a path.
	/// </summary>
	class WebServers : IDisposable
	{
		public List<string> Requests = new List<string>();
		HttpListener listener = new HttpListener();

		public WebServers(Func<string, byte[]> answer)
		{
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			listener.Prefixes.Add("http://*:" + port + "/");
			listener.Start();
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
			new Thread(() => {
				while (true) {
					HttpListenerContext c = listener.GetContext();
					lock (Requests)
						Requests.Add(c.Request.Url.Host + c.Request.Url.AbsolutePath + " " + new StreamReader(c.Request.InputStream).ReadToEnd());
					byte[] reply = answer(c.Request.Url.AbsolutePath);
					c.Response.OutputStream.Write(reply, 0, reply.Length);
					c.Response.Close();
				}
			}) { IsBackground = true }.Start();
		}

		public void Dispose()
		{
			listener.Close();
		}
	}
}
