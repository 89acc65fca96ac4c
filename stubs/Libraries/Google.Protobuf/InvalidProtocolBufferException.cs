// Stand-in for Google.Protobuf's InvalidProtocolBufferException, thrown on malformed wire data.
using System.IO;

namespace Google.Protobuf
{
    public sealed class InvalidProtocolBufferException : IOException
    {
        public InvalidProtocolBufferException(string message) : base(message)
        {
        }
    }
}
