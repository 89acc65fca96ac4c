/*
 * Defines two message classes that use the same protocol buffer pattern as the other classes in
 * this namespace. ReqTowerData carries a user id string and a tower type. ResTrainTowerData
 * carries a ReqStatus, a floor number, two int lists with matching level and rank values, four
 * flags, a repeated CommonRewardData list and a GoodData submessage. As before, CalculateSize must
 * mirror WriteTo's skip conditions, and MergeFrom appends to lists instead of clearing them.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace Gamelogic {

    /// <summary>
    /// Two fields: field 1 is a string (tag 10) and field 2 is an int (tag 16).
    /// </summary>
    public sealed class ReqTowerData : pb::IMessage {
        private static readonly pb::MessageParser<ReqTowerData> _parser = new pb::MessageParser<ReqTowerData>(() => new ReqTowerData());
        public static pb::MessageParser<ReqTowerData> Parser { get { return _parser; } }

        public const int UserIdFieldNumber = 1;
        /// <summary>
        /// Starts as an empty string rather than null, so WriteTo and CalculateSize can read Length
        /// without a null check.
        /// </summary>
        private string userId_ = "";
        /// <summary>
        /// 用户id
        /// </summary>
        public string UserId {
            get { return userId_; }
            set {
                // CheckNotNull throws ArgumentNullException on null, which keeps the field
                // non-null as WriteTo and CalculateSize expect.
                userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public const int TowerTypeFieldNumber = 2;
        private int towerType_;
        public int TowerType {
            get { return towerType_; }
            set {
                towerType_ = value;
            }
        }

        public void WriteTo(pb::CodedOutputStream output) {
            // A zero-length string is skipped like a zero int.
            if (UserId.Length != 0) {
                output.WriteRawTag(10);
                output.WriteString(UserId);
            }
            if (TowerType != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(TowerType);
            }
        }

        public int CalculateSize() {
            int size = 0;
            if (UserId.Length != 0) {
                // ComputeStringSize counts the UTF-8 byte length plus its varint prefix, e.g. a
                // three-byte ASCII id gives 1 + (1 + 3) = 5.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
            }
            if (TowerType != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(TowerType);
            }
            return size;
        }

        /// <summary>
        /// Fields are overwritten by the last matching tag; anything else is skipped.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        // ReadString always yields a string, so the setter's null check passes.
                        UserId = input.ReadString();
                        break;
                    }
                    case 16: {
                        TowerType = input.ReadInt32();
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fourteen fields, numbered 1 to 14; every wire tag stays below 128, so each one is a single
    /// byte.
    /// </summary>
    public sealed class ResTrainTowerData : pb::IMessage {
        private static readonly pb::MessageParser<ResTrainTowerData> _parser = new pb::MessageParser<ResTrainTowerData>(() => new ResTrainTowerData());
        public static pb::MessageParser<ResTrainTowerData> Parser { get { return _parser; } }

        public const int ReqStatusFieldNumber = 1;
        private ReqStatus reqStatus_;
        public ReqStatus ReqStatus {
            get { return reqStatus_; }
            set {
                reqStatus_ = value;
            }
        }

        /// <summary>
        /// Zero is not written, so floor 0 and a missing floor decode the same way.
        /// </summary>
        public const int FloorFieldNumber = 2;
        private int floor_;
        /// <summary>
        /// 当前层数
        /// </summary>
        public int Floor {
            get { return floor_; }
            set {
                floor_ = value;
            }
        }

        public const int CurMonsterIDListFieldNumber = 3;
        /// <summary>
        /// Never replaced; MergeFrom appends to it and callers edit it in place.
        /// </summary>
        private readonly pbc::RepeatedField<int> curMonsterIDList_ = new pbc::RepeatedField<int>();
        /// <summary>
        /// Tag 26 is field 3 with wire type 2, which means packed encoding.
        /// </summary>
        private static readonly pb::FieldCodec<int> _repeated_curMonsterIDList_codec
            = pb::FieldCodec.ForInt32(26);
        /// <summary>
        /// 当前层怪物
        /// </summary>
        public pbc::RepeatedField<int> CurMonsterIDList {
            get { return curMonsterIDList_; }
        }

        public const int CurMonsterLevelFieldNumber = 4;
        private int curMonsterLevel_;
        /// <summary>
        /// 当前怪物等级
        /// </summary>
        public int CurMonsterLevel {
            get { return curMonsterLevel_; }
            set {
                curMonsterLevel_ = value;
            }
        }

        public const int LastMonsterIDListFieldNumber = 5;
        private readonly pbc::RepeatedField<int> lastMonsterIDList_ = new pbc::RepeatedField<int>();
        /// <summary>
        /// Tag 42 is field 5, packed; it encodes separately from the field 3 list, although both
        /// hold ints.
        /// </summary>
        private static readonly pb::FieldCodec<int> _repeated_lastMonsterIDList_codec
            = pb::FieldCodec.ForInt32(42);
        /// <summary>
        /// 上一层怪物
        /// </summary>
        public pbc::RepeatedField<int> LastMonsterIDList {
            get { return lastMonsterIDList_; }
        }

        public const int LaseMonsterLevelFieldNumber = 6;
        private int laseMonsterLevel_;
        /// <summary>
        /// 上一层怪物等级
        /// </summary>
        public int LaseMonsterLevel {
            get { return laseMonsterLevel_; }
            set {
                laseMonsterLevel_ = value;
            }
        }

        public const int IsTopFloorFieldNumber = 7;
        /// <summary>
        /// A bool is written only when true, so false and absent decode the same way.
        /// </summary>
        private bool isTopFloor_;
        /// <summary>
        /// 是否祖墓顶层怪物
        /// </summary>
        public bool IsTopFloor {
            get { return isTopFloor_; }
            set {
                isTopFloor_ = value;
            }
        }

        public const int IsCompleteFieldNumber = 8;
        private bool isComplete_;
        /// <summary>
        /// 是否已经完结
        /// </summary>
        public bool IsComplete {
            get { return isComplete_; }
            set {
                isComplete_ = value;
            }
        }

        public const int RewardListFieldNumber = 9;
        /// <summary>
        /// Each CommonRewardData is parsed by that class's own Parser.
        /// </summary>
        private readonly pbc::RepeatedField<global::Gamelogic.CommonRewardData> rewardList_ = new pbc::RepeatedField<global::Gamelogic.CommonRewardData>();
        /// <summary>
        /// Tag 74 is field 9 with wire type 2; message lists are never packed, so every entry
        /// carries its own tag and length.
        /// </summary>
        private static readonly pb::FieldCodec<global::Gamelogic.CommonRewardData> _repeated_rewardList_codec
            = pb::FieldCodec.ForMessage(74, global::Gamelogic.CommonRewardData.Parser);
        /// <summary>
        /// 通关获得奖励列表
        /// </summary>
        public pbc::RepeatedField<global::Gamelogic.CommonRewardData> RewardList {
            get { return rewardList_; }
        }

        public const int TicketDataFieldNumber = 10;
        /// <summary>
        /// Null means absent; MergeFrom creates it on the first tag 82.
        /// </summary>
        private global::Gamelogic.GoodData ticketData_;
        /// <summary>
        /// 奖励
        /// </summary>
        public global::Gamelogic.GoodData TicketData {
            get { return ticketData_; }
            set {
                ticketData_ = value;
            }
        }

        public const int IsBossFieldNumber = 11;
        private bool isBoss_;
        /// <summary>
        /// 是否boss
        /// </summary>
        public bool IsBoss {
            get { return isBoss_; }
            set {
                isBoss_ = value;
            }
        }

        public const int IsLastBossFieldNumber = 12;
        private bool isLastBoss_;
        /// <summary>
        /// 是否第七波boos
        /// </summary>
        public bool IsLastBoss {
            get { return isLastBoss_; }
            set {
                isLastBoss_ = value;
            }
        }

        public const int CurMonsterRankFieldNumber = 13;
        private int curMonsterRank_;
        /// <summary>
        /// 当前层怪物品质
        /// </summary>
        public int CurMonsterRank {
            get { return curMonsterRank_; }
            set {
                curMonsterRank_ = value;
            }
        }

        public const int LaseMonsterRankFieldNumber = 14;
        private int laseMonsterRank_;
        /// <summary>
        /// 上一层怪物品质
        /// </summary>
        public int LaseMonsterRank {
            get { return laseMonsterRank_; }
            set {
                laseMonsterRank_ = value;
            }
        }

        /// <summary>
        /// Emits fields in number order; the two int lists and the reward list are written in their
        /// numbered positions among the scalars.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output) {
            if (reqStatus_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            if (Floor != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(Floor);
            }
            // Empty lists contribute no bytes; a non-empty list is one tag-26 block.
            curMonsterIDList_.WriteTo(output, _repeated_curMonsterIDList_codec);
            if (CurMonsterLevel != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(CurMonsterLevel);
            }
            lastMonsterIDList_.WriteTo(output, _repeated_lastMonsterIDList_codec);
            if (LaseMonsterLevel != 0) {
                output.WriteRawTag(48);
                output.WriteInt32(LaseMonsterLevel);
            }
            // Writing false would be redundant, because a decoder treats a missing bool as false.
            if (IsTopFloor != false) {
                output.WriteRawTag(56);
                output.WriteBool(IsTopFloor);
            }
            if (IsComplete != false) {
                output.WriteRawTag(64);
                output.WriteBool(IsComplete);
            }
            // Each reward is written as its own tag-74 record with a length prefix; an empty list
            // writes nothing.
            rewardList_.WriteTo(output, _repeated_rewardList_codec);
            if (ticketData_ != null) {
                // Tag 82 is field 10 with wire type 2, computed as 10 * 8 + 2.
                output.WriteRawTag(82);
                output.WriteMessage(TicketData);
            }
            if (IsBoss != false) {
                output.WriteRawTag(88);
                output.WriteBool(IsBoss);
            }
            if (IsLastBoss != false) {
                output.WriteRawTag(96);
                output.WriteBool(IsLastBoss);
            }
            if (CurMonsterRank != 0) {
                // Tag 104 is field 13 as a varint; field 14 below uses 112.
                output.WriteRawTag(104);
                output.WriteInt32(CurMonsterRank);
            }
            if (LaseMonsterRank != 0) {
                output.WriteRawTag(112);
                output.WriteInt32(LaseMonsterRank);
            }
        }

        /// <summary>
        /// Must count exactly what WriteTo writes, using the same tests, because ComputeMessageSize
        /// in any enclosing message depends on it.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (reqStatus_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            if (Floor != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Floor);
            }
            // Includes the tag, the length prefix and the packed values, and gives 0 when the list
            // is empty.
            size += curMonsterIDList_.CalculateSize(_repeated_curMonsterIDList_codec);
            if (CurMonsterLevel != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurMonsterLevel);
            }
            size += lastMonsterIDList_.CalculateSize(_repeated_lastMonsterIDList_codec);
            if (LaseMonsterLevel != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(LaseMonsterLevel);
            }
            if (IsTopFloor != false) {
                // One tag byte plus one byte for the encoded true.
                size += 1 + 1;
            }
            if (IsComplete != false) {
                size += 1 + 1;
            }
            // Sums, for every entry, one tag byte, the length prefix and that entry's
            // CalculateSize.
            size += rewardList_.CalculateSize(_repeated_rewardList_codec);
            if (ticketData_ != null) {
                // ComputeMessageSize includes GoodData's length prefix, so only the tag byte is
                // added here.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(TicketData);
            }
            if (IsBoss != false) {
                size += 1 + 1;
            }
            if (IsLastBoss != false) {
                size += 1 + 1;
            }
            if (CurMonsterRank != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurMonsterRank);
            }
            if (LaseMonsterRank != 0) {
                // The tag for field 14 is 112, which still fits in one byte; a field numbered 16
                // or higher would get a two-byte tag, and the 1 in these sums would then be wrong.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(LaseMonsterRank);
            }
            return size;
        }

        /// <summary>
        /// Loops until ReadTag returns 0. Scalars and flags take their last value, TicketData and
        /// ReqStatus are merged into, and all three lists are appended to. A reused instance must
        /// therefore have its lists cleared first, or the old entries remain.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Skips tags this class does not know, so input with extra fields still
                        // decodes.
                        input.SkipLastField();
                        break;
                    case 10: {
                        if (reqStatus_ == null) {
                            ReqStatus = new global::Gamelogic.ReqStatus();
                        }
                        input.ReadMessage(ReqStatus);
                        break;
                    }
                    case 16: {
                        Floor = input.ReadInt32();
                        break;
                    }
                    // Both the packed form (26) and the one-value-per-tag form (24) of field 3 are
                    // appended to the same list.
                    case 26:
                    case 24: {
                        curMonsterIDList_.AddEntriesFrom(input, _repeated_curMonsterIDList_codec);
                        break;
                    }
                    case 32: {
                        CurMonsterLevel = input.ReadInt32();
                        break;
                    }
                    // The same dual handling for field 5: tag 42 is packed and tag 40 is unpacked.
                    case 42:
                    case 40: {
                        lastMonsterIDList_.AddEntriesFrom(input, _repeated_lastMonsterIDList_codec);
                        break;
                    }
                    case 48: {
                        LaseMonsterLevel = input.ReadInt32();
                        break;
                    }
                    case 56: {
                        IsTopFloor = input.ReadBool();
                        break;
                    }
                    case 64: {
                        IsComplete = input.ReadBool();
                        break;
                    }
                    case 74: {
                        // Each tag-74 record becomes one new CommonRewardData appended to the
                        // list; duplicates in the input stay as separate entries.
                        rewardList_.AddEntriesFrom(input, _repeated_rewardList_codec);
                        break;
                    }
                    case 82: {
                        // Created on first sight, so repeated tag-82 records merge into a single
                        // GoodData.
                        if (ticketData_ == null) {
                            TicketData = new global::Gamelogic.GoodData();
                        }
                        input.ReadMessage(TicketData);
                        break;
                    }
                    case 88: {
                        IsBoss = input.ReadBool();
                        break;
                    }
                    case 96: {
                        IsLastBoss = input.ReadBool();
                        break;
                    }
                    case 104: {
                        // Tag 104 overwrites any earlier rank value; only the last occurrence
                        // survives.
                        CurMonsterRank = input.ReadInt32();
                        break;
                    }
                    case 112: {
                        LaseMonsterRank = input.ReadInt32();
                        break;
                    }
                }
            }
        }
    }

}

#endregion
