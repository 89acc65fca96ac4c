/*
 * Holds an adventure reply as a protobuf message: a nested status, several integer counters, a
 * 64-bit seconds count, three repeated lists and an optional nested pet record. WriteTo emits each
 * non-default field in field-number order. CalculateSize walks the same fields under the same
 * conditions, so an enclosing WriteMessage writes a length prefix that matches the body. MergeFrom
 * decodes the fields by tag, appending list entries and merging nested messages into existing
 * instances. The repeated fields share static codecs between writing and sizing.
 */
using System.Diagnostics;

using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace Gamelogic
{
    public sealed class ResGetAdventureData : IMessage
    {
        [DebuggerNonUserCode]
        public static MessageParser<ResGetAdventureData> Parser { get { return _parser; } }

        private readonly RepeatedField<int> gridData_ = new RepeatedField<int>();
        private readonly RepeatedField<ReplayUserHeroInfo> heroInfo_ = new RepeatedField<ReplayUserHeroInfo>();
        private readonly RepeatedField<TechRecord> myTechList_ = new RepeatedField<TechRecord>();
        private static readonly MessageParser<ResGetAdventureData> _parser = new MessageParser<ResGetAdventureData>(() => new ResGetAdventureData());
        /// <summary>
        /// Tag 26 is field 3 with the length-delimited wire type, so the integers are written
        /// packed: one tag, one length, then the varints back to back.
        /// </summary>
        private static readonly FieldCodec<int> _repeated_gridData_codec
            = FieldCodec.ForInt32(26);
        /// <summary>
        /// Tag 74 is field 9, length-delimited. Every hero entry gets its own tag and length prefix
        /// rather than being packed.
        /// </summary>
        private static readonly FieldCodec<ReplayUserHeroInfo> _repeated_heroInfo_codec
            = FieldCodec.ForMessage(74, ReplayUserHeroInfo.Parser);
        /// <summary>
        /// Tag 98 is field 12, length-delimited, and each tech record is written as a separate
        /// tagged entry.
        /// </summary>
        private static readonly FieldCodec<TechRecord> _repeated_myTechList_codec
            = FieldCodec.ForMessage(98, TechRecord.Parser);
        public const int ReqStatusFieldNumber = 1;
        /// <summary>
        /// Null means the status is absent. WriteTo and CalculateSize skip it, and MergeFrom
        /// creates an instance only when tag 10 arrives.
        /// </summary>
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

        public const int FloorFieldNumber = 2;
        private int floor_;
        [DebuggerNonUserCode]
        public int Floor
        {
            get { return floor_; }
            set
            {
                floor_ = value;
            }
        }

        public const int GridDataFieldNumber = 3;
        [DebuggerNonUserCode]
        public RepeatedField<int> GridData
        {
            get { return gridData_; }
        }

        public const int StaminaFieldNumber = 4;
        private int stamina_;
        [DebuggerNonUserCode]
        public int Stamina
        {
            get { return stamina_; }
            set
            {
                stamina_ = value;
            }
        }

        public const int StaminaMaxFieldNumber = 5;
        private int staminaMax_;
        [DebuggerNonUserCode]
        public int StaminaMax
        {
            get { return staminaMax_; }
            set
            {
                staminaMax_ = value;
            }
        }

        public const int RemainSecFieldNumber = 6;
        /// <summary>
        /// This is a 64-bit value written with WriteInt64, unlike the 32-bit counters around it.
        /// </summary>
        private long remainSec_;
        [DebuggerNonUserCode]
        public long RemainSec
        {
            get { return remainSec_; }
            set
            {
                remainSec_ = value;
            }
        }

        public const int MapTypeFieldNumber = 7;
        private int mapType_;
        [DebuggerNonUserCode]
        public int MapType
        {
            get { return mapType_; }
            set
            {
                mapType_ = value;
            }
        }

        public const int LastGridFieldNumber = 8;
        private int lastGrid_;
        [DebuggerNonUserCode]
        public int LastGrid
        {
            get { return lastGrid_; }
            set
            {
                lastGrid_ = value;
            }
        }

        public const int HeroInfoFieldNumber = 9;
        [DebuggerNonUserCode]
        public RepeatedField<ReplayUserHeroInfo> HeroInfo
        {
            get { return heroInfo_; }
        }

        public const int StatusFieldNumber = 10;
        private int status_;
        [DebuggerNonUserCode]
        public int Status
        {
            get { return status_; }
            set
            {
                status_ = value;
            }
        }

        public const int FloorGroupFieldNumber = 11;
        private int floorGroup_;
        [DebuggerNonUserCode]
        public int FloorGroup
        {
            get { return floorGroup_; }
            set
            {
                floorGroup_ = value;
            }
        }

        public const int MyTechListFieldNumber = 12;
        [DebuggerNonUserCode]
        public RepeatedField<TechRecord> MyTechList
        {
            get { return myTechList_; }
        }

        public const int PetInfoFieldNumber = 13;
        /// <summary>
        /// Null means no pet record. It is created on demand by MergeFrom when tag 106 (field 13,
        /// length-delimited) is read.
        /// </summary>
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
            // Presence of a nested message is tested by null rather than by a zero value. A status
            // set with all-default fields is still written as its tag plus a zero length.
            if (reqStatus_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            if (Floor != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Floor);
            }
            // An empty list produces no bytes. There is no explicit check here because the codec
            // only writes when entries exist.
            gridData_.WriteTo(output, _repeated_gridData_codec);
            if (Stamina != 0)
            {
                output.WriteRawTag(32);
                output.WriteInt32(Stamina);
            }
            if (StaminaMax != 0)
            {
                output.WriteRawTag(40);
                output.WriteInt32(StaminaMax);
            }
            // The zero test uses a long literal to match the 64-bit field. A RemainSec of 0 is
            // left out like the other default scalars.
            if (RemainSec != 0L)
            {
                output.WriteRawTag(48);
                output.WriteInt64(RemainSec);
            }
            if (MapType != 0)
            {
                output.WriteRawTag(56);
                output.WriteInt32(MapType);
            }
            if (LastGrid != 0)
            {
                output.WriteRawTag(64);
                output.WriteInt32(LastGrid);
            }
            // Hero entries are written after LastGrid (field 8) and before Status (field 10),
            // which keeps the output in field-number order.
            heroInfo_.WriteTo(output, _repeated_heroInfo_codec);
            if (Status != 0)
            {
                output.WriteRawTag(80);
                output.WriteInt32(Status);
            }
            if (FloorGroup != 0)
            {
                output.WriteRawTag(88);
                output.WriteInt32(FloorGroup);
            }
            myTechList_.WriteTo(output, _repeated_myTechList_codec);
            if (petInfo_ != null)
            {
                output.WriteRawTag(106);
                output.WriteMessage(PetInfo);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            if (reqStatus_ != null)
            {
                // The 1 counts the one-byte tag 10. ComputeMessageSize adds the length-prefix
                // varint plus the nested message's own size.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            if (Floor != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Floor);
            }
            // For the packed list this covers the tag, the length varint and every value. For
            // example, values 1, 2 and 300 take 1 + 1 + 2 = 4 data bytes, plus 1 for the length
            // and 1 for the tag, 6 in total. An empty list adds 0.
            size += gridData_.CalculateSize(_repeated_gridData_codec);
            if (Stamina != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Stamina);
            }
            if (StaminaMax != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(StaminaMax);
            }
            if (RemainSec != 0L)
            {
                // For example, a RemainSec of 3600 needs a two-byte varint, so it adds 1 + 2 = 3
                // bytes.
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(RemainSec);
            }
            if (MapType != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(MapType);
            }
            if (LastGrid != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(LastGrid);
            }
            size += heroInfo_.CalculateSize(_repeated_heroInfo_codec);
            if (Status != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
            }
            if (FloorGroup != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(FloorGroup);
            }
            size += myTechList_.CalculateSize(_repeated_myTechList_codec);
            if (petInfo_ != null)
            {
                // This must mirror the null check in WriteTo. Otherwise the size reported to an
                // enclosing message would disagree with the bytes actually written.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(PetInfo);
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at end of input, which ends the loop. Any unlisted tag is skipped
            // through SkipLastField, so unknown fields do not stop the parse.
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                        {
                            // An existing status is merged into rather than replaced, so repeated
                            // occurrences of field 1 combine their contents.
                            if (reqStatus_ == null)
                            {
                                reqStatus_ = new ReqStatus();
                            }
                            input.ReadMessage(reqStatus_);
                            break;
                        }
                    case 16:
                        {
                            Floor = input.ReadInt32();
                            break;
                        }
                    // Tag 24 is the unpacked varint form of field 3, and tag 26 is the packed
                    // form. Accepting both lets either encoding of the grid list be read, and
                    // entries are appended in both cases.
                    case 24:
                    case 26:
                        {
                            gridData_.AddEntriesFrom(input, _repeated_gridData_codec);
                            break;
                        }
                    case 32:
                        {
                            Stamina = input.ReadInt32();
                            break;
                        }
                    case 40:
                        {
                            StaminaMax = input.ReadInt32();
                            break;
                        }
                    case 48:
                        {
                            // Read as a 64-bit varint to match WriteInt64. Like the other scalars,
                            // a later occurrence overwrites an earlier one.
                            RemainSec = input.ReadInt64();
                            break;
                        }
                    case 56:
                        {
                            MapType = input.ReadInt32();
                            break;
                        }
                    case 64:
                        {
                            LastGrid = input.ReadInt32();
                            break;
                        }
                    case 74:
                        {
                            // Hero entries are appended, so merging into an already filled
                            // instance keeps the earlier heroes.
                            heroInfo_.AddEntriesFrom(input, _repeated_heroInfo_codec);
                            break;
                        }
                    case 80:
                        {
                            Status = input.ReadInt32();
                            break;
                        }
                    case 88:
                        {
                            FloorGroup = input.ReadInt32();
                            break;
                        }
                    case 98:
                        {
                            // Tech records are appended in the order they appear on the wire.
                            myTechList_.AddEntriesFrom(input, _repeated_myTechList_codec);
                            break;
                        }
                    case 106:
                        {
                            // This follows the same merge-in-place rule as the status: the pet
                            // record is allocated only on first sight of tag 106 and combined with
                            // later occurrences.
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
