using System;

namespace DotaPubStats
{
    /// <summary>
    /// The TCP header of an IPv4 payload and the data behind it.
    /// </summary>
    public class TCPHeader
    {
        #region Variables

        private byte[] data;
        private int messageLength;

        #endregion

        #region Ctor

        public TCPHeader(byte[] buffer, int received)
        {
            int dataOffset = (buffer[12] >> 4) * 4;    // header length in bytes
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
