// Stand-in for Google.Protobuf's IMessage (the non-generic shape the generated messages implement).
namespace Google.Protobuf
{
    public interface IMessage
    {
        void MergeFrom(CodedInputStream input);
        void WriteTo(CodedOutputStream output);
        int CalculateSize();
    }
}
