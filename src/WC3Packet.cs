/*
 * Splits the payload of a captured TCP segment into WC3 packets, each framed by a header byte, a
 * sub-id byte and a little-endian 16-bit length that counts those four header bytes. CreatePackets
 * walks the payload, asking CreatePacket to parse one frame at each offset and advancing by its
 * length. A static last-packet field is shared by every call, so a packet identical to the one
 * just returned is dropped, even across segments. Each packet keeps its IP and TCP headers, from
 * which its direction is read.
 */
using System;
using System.Collections;
using System.IO;

namespace DotaPubStats
{
    /// <summary>
    /// Helper class for dealing with WC3 TCP data
    /// </summary>
    public class WC3Packet
    {
        // The headers where we search for server ip
        public IPHeader ip_header;
        public TCPHeader tcp_header;

        // The timestamp
        private DateTime receive_time;

        /// <summary>
        /// Parses the text after a two-character prefix as hex, then back through decimal text:
        /// "0xFF" gives 255, then "255", then byte 255.
        /// </summary>
        public static byte GetByte(string strHexvalue)
        {
            return System.Convert.ToByte(Int32.Parse(strHexvalue.Substring(2),
                   System.Globalization.NumberStyles.AllowHexSpecifier).ToString(), 10);
        }

        // The packet id , 1 byte
        private byte id;

        // The sub packet id,  1 byte
        private byte packet_id;

        // Length of the entire packet including headers,  2 bytes
        private ushort length;

        // The real game data
        private byte[] data;

        // Creates a new packet given id,packet_id,length, and data
        public WC3Packet(byte ID, byte Packet_ID, ushort Length, byte[] Data, IPHeader IPHead, TCPHeader TCPHead)
        {
            id = ID;
            packet_id = Packet_ID;
            length = Length;
            data = Data;
            ip_header = IPHead;
            tcp_header = TCPHead;
            receive_time = System.DateTime.Now;
        }

        /// <summary>
        /// A frame that fails to parse or repeats the last packet ends the loop, so later frames in
        /// the segment are not returned; exceptions are swallowed, leaving the packets found so
        /// far.
        /// </summary>
        public static ArrayList CreatePackets(IPHeader ip, TCPHeader tcp)
        {
            ArrayList packets = new ArrayList();
            #region Create the packets

            try
            {
                if (tcp.MessageLength > 0)
                {
                    int offset = 0;
                    WC3Packet packet;
                    do
                    {
                        packet = CreatePacket(offset, ip, tcp);
                        if (packet != null)
                        {
                            packets.Add(packet);
                            offset += packet.length;
                        }
                    } while (packet != null && offset < tcp.MessageLength);
                }
            }
            catch (Exception)
            {
            }
            #endregion
            return packets;
        }

        /// <summary>
        /// Last packet returned by any call, shared across all calls, for spotting an immediate
        /// repeat.
        /// </summary>
        private static WC3Packet lastp;

        /// <summary>
        /// Reads one packet at the given offset in the TCP.data material
        /// </summary>
        private static WC3Packet CreatePacket(int offset, IPHeader ip, TCPHeader tcp)
        {
            try
            {
                if (tcp.MessageLength <= offset)
                {
                    return null;
                }
                System.IO.MemoryStream tcpStream;
                System.IO.BinaryReader tcpReader;
                tcpStream = new System.IO.MemoryStream(tcp.Data, offset, tcp.MessageLength - offset);
                tcpReader = new System.IO.BinaryReader(tcpStream);

                byte id = tcpReader.ReadByte();
                // Only frames starting with 0xFF or 0xF7 are accepted; anything else ends parsing
                // at this offset.
                if (id != GetByte("0xFF") && id != GetByte("0xF7"))
                {
                    return null;
                }
                byte packet_id = tcpReader.ReadByte();

                // BinaryReader reads little-endian, so bytes 08 00 give length 8, of which 4 are
                // header and 4 are data.
                ushort length = (ushort)tcpReader.ReadInt16();

                byte[] data = tcpReader.ReadBytes(length - 4);
                WC3Packet p = new WC3Packet(id, packet_id, length, data, ip, tcp);

                // If we got the same packet twice, it's propably the same
                if (lastp != null && p.ID == lastp.ID && p.Packet_ID == lastp.Packet_ID && System.Linq.Enumerable.SequenceEqual(p.Data, lastp.Data))
                {
                    return null;
                }
                lastp = p;
                return p;
            }
            catch (Exception)
            {
            }
            return null;
        }

        public string ID { get { return String.Format("{0:X2}", id); } }
        public string Packet_ID { get { return String.Format("{0:X2}", packet_id); } }
        public string DataString
        {
            get
            {
                string str = "";
                foreach (byte b in data)
                {
                    str += String.Format("{0:X2}", b) + " ";
                }
                return str;
            }
        }
        public byte[] Data { get { return data; } }
        /// <summary>
        /// Payload size the header declares, without the four header bytes.
        /// </summary>
        public ushort MessageLength { get { return (ushort)(length - 4); } }

        /// <summary>
        /// Direction is judged only by whether the source address text begins with "192.";
        /// Server2Client is its exact negation.
        /// </summary>
        public bool Client2Server
        {
            get
            {
                return ip_header.SourceAddress.ToString().StartsWith("192.");
            }
        }
        public bool Server2Client
        {
            get
            {
                return !(ip_header.SourceAddress.ToString().StartsWith("192."));
            }
        }
    }
}
