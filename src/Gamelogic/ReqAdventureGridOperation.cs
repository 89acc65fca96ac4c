/*
 * Carries one grid identifier as a protobuf message. WriteTo emits it, CalculateSize predicts how
 * many bytes that output takes, and MergeFrom reads it back, so the writing and sizing methods
 * must keep the same conditions.
 */
using System.Diagnostics;

using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace Gamelogic
{
    public sealed class ReqAdventureGridOperation : IMessage
    {
        [DebuggerNonUserCode]
        public static MessageParser<ReqAdventureGridOperation> Parser { get { return _parser; } }

        private static readonly MessageParser<ReqAdventureGridOperation> _parser = new MessageParser<ReqAdventureGridOperation>(() => new ReqAdventureGridOperation());
        public const int GridIdFieldNumber = 1;
        private int gridId_;
        [DebuggerNonUserCode]
        public int GridId
        {
            get { return gridId_; }
            set
            {
                gridId_ = value;
            }
        }

        [DebuggerNonUserCode]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // A zero GridId is the proto3 default and writes nothing, so a message holding zero
            // serializes to no bytes at all.
            if (GridId != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(GridId);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            if (GridId != 0)
            {
                // Tag 8 is field 1 with the varint wire type and fits in one byte. For example,
                // GridId 5 gives 1 + 1 = 2 bytes, and a negative id is sign-extended to a ten-byte
                // varint, 11 bytes in all.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at end of input, which ends the loop. Unlisted tags are skipped,
            // and a repeated tag 8 leaves the last value read.
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            GridId = input.ReadInt32();
                            break;
                        }
                }
            }
        }

    }

}
