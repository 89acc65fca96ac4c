// Stand-in for Google.Protobuf's CodedInputStream: reads the protobuf wire format from a byte buffer.
using System;
using System.Text;

namespace Google.Protobuf
{
    /// <summary>
    /// This stub reads only from a byte array given at construction. The library's CodedInputStream
    /// can also read from a Stream, and it has readers for bytes, enum, unsigned, zigzag and
    /// fixed-width integer fields that this stub lacks.
    /// </summary>
    public sealed class CodedInputStream
    {
        private const int RecursionLimit = 100;

        private readonly byte[] _buffer;
        private int _pos;
        // Absolute end of the current message (the whole input or a nested length-delimited record).
        private int _limit;
        private uint _lastTag;
        private int _depth;

        public CodedInputStream(byte[] buffer)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }
            _buffer = buffer;
            _limit = buffer.Length;
        }

        internal uint LastTag
        {
            get { return _lastTag; }
        }

        internal bool IsAtEnd
        {
            get { return _pos >= _limit; }
        }

        /// <summary>The next field's tag, or 0 at the end of the input or of the current nested message.</summary>
        public uint ReadTag()
        {
            if (_pos >= _limit)
            {
                _lastTag = 0;
                return 0;
            }
            uint tag = ReadRawVarint32();
            if (WireFormat.GetTagFieldNumber(tag) == 0)
            {
                throw new InvalidProtocolBufferException("Protocol message contained an invalid tag (zero).");
            }
            _lastTag = tag;
            return tag;
        }

        public void SkipLastField()
        {
            if (_lastTag == 0)
            {
                throw new InvalidOperationException("SkipLastField cannot be called at the end of a stream");
            }
            switch (WireFormat.GetTagWireType(_lastTag))
            {
                case WireFormat.WireType.Varint:
                    ReadRawVarint64();
                    break;
                case WireFormat.WireType.Fixed64:
                    SkipRawBytes(8);
                    break;
                case WireFormat.WireType.LengthDelimited:
                    SkipRawBytes(ReadLength());
                    break;
                case WireFormat.WireType.Fixed32:
                    SkipRawBytes(4);
                    break;
                case WireFormat.WireType.StartGroup:
                    SkipGroup(WireFormat.GetTagFieldNumber(_lastTag));
                    break;
                case WireFormat.WireType.EndGroup:
                    throw new InvalidProtocolBufferException("SkipLastField called on an end-group tag.");
                default:
                    throw new InvalidProtocolBufferException("Protocol message contained a tag with an invalid wire type.");
            }
        }

        private void SkipGroup(int fieldNumber)
        {
            if (++_depth > RecursionLimit)
            {
                throw new InvalidProtocolBufferException("Protocol message had too many levels of nesting.");
            }
            while (true)
            {
                uint tag = ReadTag();
                if (tag == 0)
                {
                    throw new InvalidProtocolBufferException("Truncated message: group not closed.");
                }
                if (WireFormat.GetTagWireType(tag) == WireFormat.WireType.EndGroup)
                {
                    if (WireFormat.GetTagFieldNumber(tag) != fieldNumber)
                    {
                        throw new InvalidProtocolBufferException("Mismatched end-group tag.");
                    }
                    break;
                }
                SkipLastField();
            }
            _depth--;
        }

        public double ReadDouble()
        {
            return BitConverter.Int64BitsToDouble((long)ReadRawLittleEndian64());
        }

        public float ReadFloat()
        {
            return BitConverter.Int32BitsToSingle((int)ReadRawLittleEndian32());
        }

        public long ReadInt64()
        {
            return (long)ReadRawVarint64();
        }

        public int ReadInt32()
        {
            // Negative int32 values are sign-extended to ten bytes; the low 32 bits are the value.
            return (int)ReadRawVarint64();
        }

        public bool ReadBool()
        {
            return ReadRawVarint64() != 0;
        }

        public string ReadString()
        {
            int length = ReadLength();
            if (length == 0)
            {
                return "";
            }
            CheckAvailable(length);
            string s = Encoding.UTF8.GetString(_buffer, _pos, length);
            _pos += length;
            return s;
        }

        public void ReadMessage(IMessage builder)
        {
            int length = ReadLength();
            if (++_depth > RecursionLimit)
            {
                throw new InvalidProtocolBufferException("Protocol message had too many levels of nesting.");
            }
            int oldLimit = PushLimit(length);
            builder.MergeFrom(this);
            if (_pos != _limit)
            {
                throw new InvalidProtocolBufferException("Nested message did not end at its length.");
            }
            _depth--;
            PopLimit(oldLimit);
        }

        internal int ReadLength()
        {
            ulong length = ReadRawVarint64();
            if (length > int.MaxValue)
            {
                throw new InvalidProtocolBufferException("Length-delimited field has a negative or too large size.");
            }
            return (int)length;
        }

        /// <summary>Limits reading to the next byteLimit bytes; returns the old limit for PopLimit.</summary>
        internal int PushLimit(int byteLimit)
        {
            CheckAvailable(byteLimit);
            int old = _limit;
            _limit = _pos + byteLimit;
            return old;
        }

        internal void PopLimit(int oldLimit)
        {
            _limit = oldLimit;
        }

        internal uint ReadRawVarint32()
        {
            return (uint)ReadRawVarint64();
        }

        internal ulong ReadRawVarint64()
        {
            ulong result = 0;
            for (int shift = 0; shift < 64; shift += 7)
            {
                if (_pos >= _limit)
                {
                    throw new InvalidProtocolBufferException("Truncated message: varint runs past the end.");
                }
                byte b = _buffer[_pos++];
                result |= (ulong)(b & 0x7F) << shift;
                if ((b & 0x80) == 0)
                {
                    return result;
                }
            }
            throw new InvalidProtocolBufferException("Malformed varint: more than ten bytes.");
        }

        internal uint ReadRawLittleEndian32()
        {
            CheckAvailable(4);
            uint v = (uint)_buffer[_pos]
                | ((uint)_buffer[_pos + 1] << 8)
                | ((uint)_buffer[_pos + 2] << 16)
                | ((uint)_buffer[_pos + 3] << 24);
            _pos += 4;
            return v;
        }

        internal ulong ReadRawLittleEndian64()
        {
            ulong lo = ReadRawLittleEndian32();
            ulong hi = ReadRawLittleEndian32();
            return lo | (hi << 32);
        }

        private void SkipRawBytes(int count)
        {
            CheckAvailable(count);
            _pos += count;
        }

        private void CheckAvailable(int count)
        {
            if (count < 0 || count > _limit - _pos)
            {
                throw new InvalidProtocolBufferException("Truncated message: a field runs past the end of its message.");
            }
        }
    }
}
