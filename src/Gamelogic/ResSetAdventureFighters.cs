/*
 * Holds a reply to a fighter-setup request as a protobuf message: an optional nested status, a
 * list of hero records and an optional nested pet record. WriteTo and CalculateSize apply the same
 * null checks and share one static codec for the hero list, so the size matches the written bytes.
 * MergeFrom walks tags until end of input, appending heroes and merging nested messages in place.
 */
using System.Diagnostics;

using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace Gamelogic
{
    public sealed class ResSetAdventureFighters : IMessage
    {
        [DebuggerNonUserCode]
        public static MessageParser<ResSetAdventureFighters> Parser { get { return _parser; } }

        private readonly RepeatedField<ReplayUserHeroInfo> heroList_ = new RepeatedField<ReplayUserHeroInfo>();
        private static readonly MessageParser<ResSetAdventureFighters> _parser = new MessageParser<ResSetAdventureFighters>(() => new ResSetAdventureFighters());
        /// <summary>
        /// Tag 18 is field 2 with the length-delimited wire type. Every hero record is written as a
        /// separate tagged entry.
        /// </summary>
        private static readonly FieldCodec<ReplayUserHeroInfo> _repeated_heroList_codec
            = FieldCodec.ForMessage(18, ReplayUserHeroInfo.Parser);
        public const int ReqStatusFieldNumber = 1;
        private ReqStatus reqStatus_;
        [DebuggerNonUserCode]
        public ReqStatus ReqStatus
        {
            get { return reqStatus_; }
            set
            {
                reqStatus_ = value;
            }
        }

        public const int HeroListFieldNumber = 2;
        [DebuggerNonUserCode]
        public RepeatedField<ReplayUserHeroInfo> HeroList
        {
            get { return heroList_; }
        }

        public const int PetInfoFieldNumber = 3;
        private ReplayUserPetInfo petInfo_;
        [DebuggerNonUserCode]
        public ReplayUserPetInfo PetInfo
        {
            get { return petInfo_; }
            set
            {
                petInfo_ = value;
            }
        }

        [DebuggerNonUserCode]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // The status is written only when set. Null is the only way to leave it out.
            if (reqStatus_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            // The hero list goes between the status and the pet record, keeping field-number
            // order. An empty list writes no bytes.
            heroList_.WriteTo(output, _repeated_heroList_codec);
            if (petInfo_ != null)
            {
                // Tag 26 is field 3, length-delimited. WriteMessage writes the pet record's size
                // before its body.
                output.WriteRawTag(26);
                output.WriteMessage(PetInfo);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            if (reqStatus_ != null)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            size += heroList_.CalculateSize(_repeated_heroList_codec);
            if (petInfo_ != null)
            {
                // A pet record whose own fields are all default still costs 2 bytes: tag 26 plus a
                // zero length.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(PetInfo);
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // ReadTag yields 0 at end of input, which ends the loop. Any other unlisted tag is
            // skipped.
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                        {
                            // The status is allocated on first sight of tag 10 and merged into on
                            // later occurrences.
                            if (reqStatus_ == null)
                            {
                                reqStatus_ = new ReqStatus();
                            }
                            input.ReadMessage(reqStatus_);
                            break;
                        }
                    case 18:
                        {
                            // Hero records are appended, so parsing into a reused instance
                            // accumulates them.
                            heroList_.AddEntriesFrom(input, _repeated_heroList_codec);
                            break;
                        }
                    case 26:
                        {
                            // The pet record follows the same create-then-merge rule as the
                            // status.
                            if (petInfo_ == null)
                            {
                                petInfo_ = new ReplayUserPetInfo();
                            }
                            input.ReadMessage(petInfo_);
                            break;
                        }
                }
            }
        }

    }

}
