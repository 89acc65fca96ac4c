// Stand-in for Google.Protobuf's CodedOutputStream: writes the protobuf wire format into a byte array.
using System;
using System.IO;
using System.Text;

namespace Google.Protobuf
{
    /// <summary>
    /// This stub writes only into a fixed byte array and has nothing to flush. The library's
    /// CodedOutputStream can also write to a Stream, and it has writers for bytes, enum, unsigned,
    /// zigzag and fixed-width fields.
    /// </summary>
    public sealed class CodedOutputStream
    {
        private readonly byte[] _buffer;
        private int _pos;

        public CodedOutputStream(byte[] flatArray)
        {
            if (flatArray == null)
            {
                throw new ArgumentNullException("flatArray");
            }
            _buffer = flatArray;
        }

        internal void CheckNoSpaceLeft()
        {
            if (_pos != _buffer.Length)
            {
                throw new InvalidOperationException("Did not write as much data as expected.");
            }
        }

        #region Tags and raw bytes
        public void WriteRawTag(byte b1)
        {
            WriteRawByte(b1);
        }

        /// <summary>
        /// Only one- and two-byte raw tags exist in this stub, while the library offers forms up to
        /// five bytes. A field number of 2048 or more has a tag of at least 16384, which needs
        /// three varint bytes, so no overload here can write it.
        /// </summary>
        public void WriteRawTag(byte b1, byte b2)
        {
            WriteRawByte(b1);
            WriteRawByte(b2);
        }

        internal void WriteTag(uint tag)
        {
            WriteRawVarint32(tag);
        }

        internal void WriteLength(int length)
        {
            WriteRawVarint32((uint)length);
        }

        private void WriteRawByte(byte value)
        {
            if (_pos == _buffer.Length)
            {
                throw new OutOfSpaceException();
            }
            _buffer[_pos++] = value;
        }

        private void WriteRawVarint32(uint value)
        {
            WriteRawVarint64(value);
        }

        private void WriteRawVarint64(ulong value)
        {
            while (value > 0x7F)
            {
                WriteRawByte((byte)((value & 0x7F) | 0x80));
                value >>= 7;
            }
            WriteRawByte((byte)value);
        }

        private void WriteRawLittleEndian32(uint value)
        {
            WriteRawByte((byte)value);
            WriteRawByte((byte)(value >> 8));
            WriteRawByte((byte)(value >> 16));
            WriteRawByte((byte)(value >> 24));
        }

        private void WriteRawLittleEndian64(ulong value)
        {
            WriteRawLittleEndian32((uint)value);
            WriteRawLittleEndian32((uint)(value >> 32));
        }
        #endregion

        #region Values (without tags)
        public void WriteDouble(double value)
        {
            WriteRawLittleEndian64((ulong)BitConverter.DoubleToInt64Bits(value));
        }

        public void WriteFloat(float value)
        {
            WriteRawLittleEndian32((uint)BitConverter.SingleToInt32Bits(value));
        }

        public void WriteInt64(long value)
        {
            WriteRawVarint64((ulong)value);
        }

        public void WriteInt32(int value)
        {
            // A negative int32 is sign-extended to 64 bits: always ten bytes.
            WriteRawVarint64((ulong)(long)value);
        }

        public void WriteBool(bool value)
        {
            WriteRawByte(value ? (byte)1 : (byte)0);
        }

        public void WriteString(string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            WriteLength(bytes.Length);
            for (int i = 0; i < bytes.Length; i++)
            {
                WriteRawByte(bytes[i]);
            }
        }

        public void WriteMessage(IMessage value)
        {
            WriteLength(value.CalculateSize());
            value.WriteTo(this);
        }
        #endregion

        #region Sizes
        public static int ComputeInt64Size(long value)
        {
            return ComputeRawVarint64Size((ulong)value);
        }

        public static int ComputeInt32Size(int value)
        {
            return ComputeRawVarint64Size((ulong)(long)value);
        }

        public static int ComputeStringSize(string value)
        {
            int byteCount = Encoding.UTF8.GetByteCount(value);
            return ComputeLengthSize(byteCount) + byteCount;
        }

        public static int ComputeMessageSize(IMessage value)
        {
            int size = value.CalculateSize();
            return ComputeLengthSize(size) + size;
        }

        internal static int ComputeLengthSize(int length)
        {
            return ComputeRawVarint64Size((uint)length);
        }

        internal static int ComputeRawVarint32Size(uint value)
        {
            return ComputeRawVarint64Size(value);
        }

        internal static int ComputeRawVarint64Size(ulong value)
        {
            int size = 1;
            while (value > 0x7F)
            {
                value >>= 7;
                size++;
            }
            return size;
        }
        #endregion

        public sealed class OutOfSpaceException : IOException
        {
            internal OutOfSpaceException() : base("CodedOutputStream was writing to a flat byte array and ran out of space.")
            {
            }
        }
    }
}
