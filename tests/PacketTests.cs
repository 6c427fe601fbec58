using System;
using System.Collections;
using Xunit;
using static DotaPubStats.Tests.Session;

namespace DotaPubStats.Tests
{
	public class PacketTests
	{
		[Fact]
		public void FrameSplitsIntoItsPacketsAndPaddingIsIgnored()
		{
			byte[] frame = Frame("192.168.1.2", "198.51.100.1", Packet(0xFF, 0x22, 1, 2, "game", ""), Packet(0xF7, 0x0B));
			Array.Resize(ref frame, frame.Length + 6);	// Ethernet padding behind the IP packet

			IPHeader ip = new IPHeader(frame, frame.Length);
			TCPHeader tcp = new TCPHeader(ip.Data, ip.MessageLength);
			ArrayList packets = WC3Packet.CreatePackets(ip, tcp);

			Assert.Equal(Protocol.TCP, ip.Protocol);
			Assert.Equal("198.51.100.1", ip.DestinationAddress.ToString());
			Assert.Equal(frame.Length - 6 - 20, ip.MessageLength);
			Assert.Equal(2, packets.Count);
			WC3Packet first = (WC3Packet)packets[0], second = (WC3Packet)packets[1];
			Assert.True(first.Client2Server);
			Assert.Equal("FF22", first.ID + first.Packet_ID);
			Assert.Equal(14, first.MessageLength);
			Assert.Equal("F70B", second.ID + second.Packet_ID);
			Assert.Equal(0, second.MessageLength);
		}

		[Fact]
		public void ReadingStopsAtBytesThatAreNoPacket()
		{
			byte[] frame = Frame("198.51.100.2", "192.168.1.2", Packet(0xF7, 0x3D, 1, "map"), new byte[] { 1, 2, 3, 4 }, Packet(0xF7, 0x21, 7));
			IPHeader ip = new IPHeader(frame, frame.Length);

			ArrayList packets = WC3Packet.CreatePackets(ip, new TCPHeader(ip.Data, ip.MessageLength));

			Assert.Single(packets);
			Assert.True(((WC3Packet)packets[0]).Server2Client);
		}

		[Fact]
		public void APacketSeenTwiceInARowIsTakenOnce()
		{
			byte[] frame = Frame("198.51.100.2", "192.168.1.2", Packet(0xF7, 0x07, (byte)3, 13));
			IPHeader ip = new IPHeader(frame, frame.Length);
			TCPHeader tcp = new TCPHeader(ip.Data, ip.MessageLength);

			Assert.Single(WC3Packet.CreatePackets(ip, tcp));
			Assert.Empty(WC3Packet.CreatePackets(ip, tcp));
		}

		[Fact]
		public void ProtocolOutsideTheEnumIsUnknown()
		{
			byte[] frame = Frame("192.168.1.2", "198.51.100.1");
			frame[9] = 1;	// ICMP
			Assert.Equal(Protocol.Unknown, new IPHeader(frame, frame.Length).Protocol);
		}
	}
}
