using System;
using System.Net;

namespace DotaPubStats
{
    /// <summary>
    /// The IPv4 header of a captured frame and the payload behind it.
    /// </summary>
    public class IPHeader
    {
        #region Variables

        private byte protocol;
        private IPAddress sourceAddress;
        private IPAddress destinationAddress;
        private byte[] data;            // the payload after the header
        private int messageLength;

        #endregion

        #region Ctor

        /// <summary>
        /// Reads the header from the start of the buffer; the total length field bounds the
        /// payload, so padding behind it is ignored.
        /// </summary>
        public IPHeader(byte[] buffer, int received)
        {
            int headerLength = (buffer[0] & 0x0F) * 4;
            int totalLength = (buffer[2] << 8) | buffer[3];
            protocol = buffer[9];
            sourceAddress = new IPAddress(BitConverter.ToUInt32(buffer, 12));
            destinationAddress = new IPAddress(BitConverter.ToUInt32(buffer, 16));

            messageLength = Math.Min(totalLength, received) - headerLength;
            data = new byte[messageLength];
            Array.Copy(buffer, headerLength, data, 0, messageLength);
        }

        #endregion

        #region Methods

        public Protocol Protocol
        {
            get { return Enum.IsDefined(typeof(Protocol), (int)protocol) ? (Protocol)protocol : Protocol.Unknown; }
        }

        public IPAddress SourceAddress
        {
            get { return sourceAddress; }
        }

        public IPAddress DestinationAddress
        {
            get { return destinationAddress; }
        }

        public byte[] Data
        {
            get { return data; }
        }

        public int MessageLength
        {
            get { return messageLength; }
        }

        #endregion
    }
}
