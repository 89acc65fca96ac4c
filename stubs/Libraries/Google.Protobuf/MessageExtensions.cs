// Stand-in for Google.Protobuf's MessageExtensions: byte-array helpers on IMessage.
namespace Google.Protobuf
{
    public static class MessageExtensions
    {
        /// <summary>
        /// This method is public in the library but internal in this stub.
        /// </summary>
        internal static void MergeFrom(this IMessage message, byte[] data)
        {
            ProtoPreconditions.CheckNotNull(message, "message");
            ProtoPreconditions.CheckNotNull(data, "data");
            message.MergeFrom(new CodedInputStream(data));
        }

        public static byte[] ToByteArray(this IMessage message)
        {
            ProtoPreconditions.CheckNotNull(message, "message");
            byte[] result = new byte[message.CalculateSize()];
            CodedOutputStream output = new CodedOutputStream(result);
            message.WriteTo(output);
            output.CheckNoSpaceLeft();
            return result;
        }
    }
}
