/*
 * Sends a list of hero team positions and an optional pet id as a protobuf message. List entries
 * are encoded through one static codec that both WriteTo and CalculateSize use, so the computed
 * size matches the bytes written. MergeFrom decodes the same tags back, appending list entries to
 * whatever the instance already holds instead of replacing them.
 */
using System.Diagnostics;

using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace Gamelogic
{
    public sealed class ReqSetAdventureFighters : IMessage
    {
        [DebuggerNonUserCode]
        public static MessageParser<ReqSetAdventureFighters> Parser { get { return _parser; } }

        private readonly RepeatedField<HeroTeamPos> teamPosDataList_ = new RepeatedField<HeroTeamPos>();
        private static readonly MessageParser<ReqSetAdventureFighters> _parser = new MessageParser<ReqSetAdventureFighters>(() => new ReqSetAdventureFighters());
        /// <summary>
        /// Tag 10 is field 1 with the length-delimited wire type. Each HeroTeamPos is written as
        /// its own tagged, length-prefixed entry.
        /// </summary>
        private static readonly FieldCodec<HeroTeamPos> _repeated_teamPosDataList_codec
            = FieldCodec.ForMessage(10, HeroTeamPos.Parser);
        public const int TeamPosDataListFieldNumber = 1;
        [DebuggerNonUserCode]
        public RepeatedField<HeroTeamPos> TeamPosDataList
        {
            get { return teamPosDataList_; }
        }

        public const int PetIdFieldNumber = 2;
        private int petId_;
        [DebuggerNonUserCode]
        public int PetId
        {
            get { return petId_; }
            set
            {
                petId_ = value;
            }
        }

        [DebuggerNonUserCode]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // An empty list writes nothing. Fields go out in field-number order, list first and
            // pet id after.
            teamPosDataList_.WriteTo(output, _repeated_teamPosDataList_codec);
            if (PetId != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(PetId);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            size += teamPosDataList_.CalculateSize(_repeated_teamPosDataList_codec);
            if (PetId != 0)
            {
                // Tag 16 is field 2 as a varint. For example, PetId 200 needs a two-byte varint,
                // giving 1 + 2 = 3 bytes.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(PetId);
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                        {
                            // Decoded entries are added after any existing ones, so parsing into a
                            // reused instance accumulates positions.
                            teamPosDataList_.AddEntriesFrom(input, _repeated_teamPosDataList_codec);
                            break;
                        }
                    case 16:
                        {
                            // If tag 16 appears more than once, the last value read wins.
                            PetId = input.ReadInt32();
                            break;
                        }
                }
            }
        }

    }

}
