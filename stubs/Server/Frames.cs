// Stand-in servers' framing: [int32 length][int32 msgId][protobuf payload], little-endian, length = 4 + payload length.
using System;
using System.Collections.Generic;
using System.IO;

namespace Server
{
    public sealed class Frame
    {
        public int MsgId;
        public byte[] Payload;
    }

    /// <summary>
    /// Collects received bytes and cuts them into frames; a frame may be split across reads or several may share one.
    /// </summary>
    public sealed class FrameReader
    {
        public const int MaxFrame = 2 * 1024 * 1024;

        private byte[] _buffer = new byte[64 * 1024];
        private int _count;

        public void Append(byte[] data, int length)
        {
            if (_count + length > _buffer.Length)
            {
                Array.Resize(ref _buffer, Math.Max(_buffer.Length * 2, _count + length));
            }
            Buffer.BlockCopy(data, 0, _buffer, _count, length);
            _count += length;
        }

        /// <summary>Returns the complete frames; throws on a length the client's framing never makes.</summary>
        public List<Frame> TakeFrames()
        {
            var frames = new List<Frame>();
            int pos = 0;
            while (_count - pos >= 8)
            {
                int len = BitConverter.ToInt32(_buffer, pos);
                if (len < 4 || len > MaxFrame)
                {
                    throw new InvalidDataException("bad frame length " + len);
                }
                if (_count - pos < len + 4)
                {
                    break;
                }
                var frame = new Frame();
                frame.MsgId = BitConverter.ToInt32(_buffer, pos + 4);
                frame.Payload = new byte[len - 4];
                Buffer.BlockCopy(_buffer, pos + 8, frame.Payload, 0, len - 4);
                frames.Add(frame);
                pos += len + 4;
            }
            if (pos > 0)
            {
                Buffer.BlockCopy(_buffer, pos, _buffer, 0, _count - pos);
                _count -= pos;
            }
            return frames;
        }

        public static byte[] Build(int msgId, byte[] payload)
        {
            var ms = new MemoryStream(payload.Length + 8);
            var writer = new BinaryWriter(ms);
            writer.Write(payload.Length + 4);
            writer.Write(msgId);
            writer.Write(payload);
            writer.Flush();
            return ms.ToArray();
        }
    }
}
