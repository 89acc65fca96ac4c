using System;
using System.IO;

namespace MMLib.Network
{
    /// <summary>
    /// Builds the id and payload part of a frame; integers are written little-endian, as the
    /// receiving side reads them with BitConverter.
    /// </summary>
    public class ByteBuffer
    {
        private MemoryStream _stream = new MemoryStream();

        public void WriteInt(int value)
        {
            _stream.Write(BitConverter.GetBytes(value), 0, sizeof(int));
        }

        public void WriteBytes(byte[] bytes)
        {
            _stream.Write(bytes, 0, bytes.Length);
        }

        public byte[] ToBytes()
        {
            return _stream.ToArray();
        }
    }
}
