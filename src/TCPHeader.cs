using System;

namespace DotaPubStats
{
    /// <summary>
    /// The TCP header of an IPv4 payload and the data behind it.
    /// </summary>
    public class TCPHeader
    {
        #region Variables

        private int dataOffset;         // header length in bytes
        private byte[] data;
        private int messageLength;

        #endregion

        #region Ctor

        public TCPHeader(byte[] buffer, int received)
        {
            dataOffset = (buffer[12] >> 4) * 4;
            messageLength = received - dataOffset;
            data = new byte[messageLength];
            Array.Copy(buffer, dataOffset, data, 0, messageLength);
        }

        #endregion

        #region Methods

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
