// Stand-in for Google.Protobuf's MessageParser<T>: builds a message from its wire bytes.
using System;

namespace Google.Protobuf
{
    public sealed class MessageParser<T> where T : IMessage
    {
        private readonly Func<T> _factory;

        public MessageParser(Func<T> factory)
        {
            _factory = factory;
        }

        internal T CreateTemplate()
        {
            return _factory();
        }

        public T ParseFrom(byte[] data)
        {
            T message = _factory();
            message.MergeFrom(data);
            return message;
        }
    }
}
