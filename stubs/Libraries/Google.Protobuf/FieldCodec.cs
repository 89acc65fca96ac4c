// Stand-in for Google.Protobuf's FieldCodec: how one element of a repeated field is tagged, read, written and sized.
using System;

namespace Google.Protobuf
{
    /// <summary>
    /// Only string, int32, int64 and message codecs exist in this stub. The library's FieldCodec
    /// also builds codecs for bool, float, double, enum, bytes, unsigned, zigzag, fixed-width and
    /// wrapper fields.
    /// </summary>
    public static class FieldCodec
    {
        public static FieldCodec<string> ForString(uint tag)
        {
            return new FieldCodec<string>(input => input.ReadString(), (output, value) => output.WriteString(value), CodedOutputStream.ComputeStringSize, tag);
        }

        public static FieldCodec<int> ForInt32(uint tag)
        {
            return new FieldCodec<int>(input => input.ReadInt32(), (output, value) => output.WriteInt32(value), CodedOutputStream.ComputeInt32Size, tag);
        }

        public static FieldCodec<long> ForInt64(uint tag)
        {
            return new FieldCodec<long>(input => input.ReadInt64(), (output, value) => output.WriteInt64(value), CodedOutputStream.ComputeInt64Size, tag);
        }

        public static FieldCodec<T> ForMessage<T>(uint tag, MessageParser<T> parser) where T : class, IMessage
        {
            return new FieldCodec<T>(input =>
            {
                T message = parser.CreateTemplate();
                input.ReadMessage(message);
                return message;
            }, (output, value) => output.WriteMessage(value), CodedOutputStream.ComputeMessageSize, tag);
        }
    }

    public sealed class FieldCodec<T>
    {
        private readonly Func<CodedInputStream, T> _reader;
        private readonly Action<CodedOutputStream, T> _writer;
        private readonly Func<T, int> _sizer;

        internal FieldCodec(Func<CodedInputStream, T> reader, Action<CodedOutputStream, T> writer, Func<T, int> sizer, uint tag)
        {
            _reader = reader;
            _writer = writer;
            _sizer = sizer;
            Tag = tag;
            // A scalar whose tag says length-delimited is written packed (all values in one record).
            PackedRepeatedField = WireFormat.GetTagWireType(tag) == WireFormat.WireType.LengthDelimited && IsPackable;
        }

        internal uint Tag { get; private set; }

        internal bool PackedRepeatedField { get; private set; }

        /// <summary>Scalars (varint and fixed types) can be packed; strings, bytes and messages cannot.</summary>
        internal static bool IsPackable
        {
            get
            {
                Type t = typeof(T);
                return t.IsPrimitive || t.IsEnum;
            }
        }

        internal T Read(CodedInputStream input)
        {
            return _reader(input);
        }

        internal void WriteValue(CodedOutputStream output, T value)
        {
            _writer(output, value);
        }

        internal int CalculateValueSize(T value)
        {
            return _sizer(value);
        }
    }
}
