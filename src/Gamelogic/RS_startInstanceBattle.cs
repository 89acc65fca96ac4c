#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;

namespace Gamelogic {

    /// <summary>
    /// Six fields, numbered 1 to 6, which MergeFrom recognises by the tags 10, 16, 24, 34 or 32, 40
    /// and 48.
    /// </summary>
    public sealed class ResStartInstanceBattle : pb::IMessage {
        /// <summary>
        /// One shared parser per class; the factory lambda gives every parse a new empty instance,
        /// so parsed messages never share state.
        /// </summary>
        private static readonly pb::MessageParser<ResStartInstanceBattle> _parser = new pb::MessageParser<ResStartInstanceBattle>(() => new ResStartInstanceBattle());
        public static pb::MessageParser<ResStartInstanceBattle> Parser { get { return _parser; } }

        /// <summary>
        /// Field numbers feed the wire tag as number * 8 + wire type, e.g. field 1 with
        /// length-delimited type 2 gives 1 * 8 + 2 = 10, the value used in WriteTo and MergeFrom.
        /// </summary>
        public const int ReqStatusFieldNumber = 1;
        /// <summary>
        /// Null means absent: WriteTo and CalculateSize skip it, and MergeFrom creates it only when
        /// tag 10 arrives.
        /// </summary>
        private ReqStatus reqStatus_;
        public ReqStatus ReqStatus {
            get { return reqStatus_; }
            set {
                // No null check here, unlike the string setter in ReqTowerData; assigning null
                // simply drops the field from the next WriteTo.
                reqStatus_ = value;
            }
        }

        public const int InstIdFieldNumber = 2;
        /// <summary>
        /// A value of 0 is never written, so a receiver cannot tell an explicit 0 from a missing
        /// field.
        /// </summary>
        private int instId_;
        public int InstId {
            get { return instId_; }
            set {
                instId_ = value;
            }
        }

        public const int InstTypeFieldNumber = 3;
        private int instType_;
        public int InstType {
            get { return instType_; }
            set {
                instType_ = value;
            }
        }

        public const int CurMonsterIDListFieldNumber = 4;
        /// <summary>
        /// The list object is created once and never replaced, because the property has no setter;
        /// callers change its contents in place, and MergeFrom appends to it.
        /// </summary>
        private readonly pbc::RepeatedField<int> curMonsterIDList_ = new pbc::RepeatedField<int>();
        /// <summary>
        /// Tag 34 is field 4 with wire type 2, which selects packed encoding: all ids go out in one
        /// length-prefixed block instead of one tag per id.
        /// </summary>
        private static readonly pb::FieldCodec<int> _repeated_curMonsterIDList_codec
            = pb::FieldCodec.ForInt32(34);
        public pbc::RepeatedField<int> CurMonsterIDList {
            get { return curMonsterIDList_; }
        }

        public const int CurMonsterLevelFieldNumber = 5;
        private int curMonsterLevel_;
        /// <summary>
        /// 怪物等级
        /// </summary>
        public int CurMonsterLevel {
            get { return curMonsterLevel_; }
            set {
                curMonsterLevel_ = value;
            }
        }

        public const int CurMonsterRankFieldNumber = 6;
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

        /// <summary>
        /// Fields are emitted in ascending field number, and each scalar is skipped when it holds
        /// 0.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output) {
            if (reqStatus_ != null) {
                // WriteMessage writes a length prefix and then the body of ReqStatus, so that
                // submessage's own CalculateSize must match its output.
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            if (InstId != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(InstId);
            }
            if (InstType != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(InstType);
            }
            // An empty list writes nothing; for [5, 200] the packed block is tag 34, length 3,
            // then 5 and the two-byte varint C8 01.
            curMonsterIDList_.WriteTo(output, _repeated_curMonsterIDList_codec);
            if (CurMonsterLevel != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(CurMonsterLevel);
            }
            if (CurMonsterRank != 0) {
                output.WriteRawTag(48);
                output.WriteInt32(CurMonsterRank);
            }
        }

        /// <summary>
        /// Must skip exactly the fields WriteTo skips; a mismatch makes an enclosing message's
        /// length prefix disagree with the bytes that follow it.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (reqStatus_ != null) {
                // The leading 1 is the tag byte; every tag in these classes is below 128 and fits
                // in one varint byte.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            if (InstId != 0) {
                // InstId = 300 needs a two-byte varint, so this adds 1 + 2 = 3; any negative int32
                // costs 1 + 10, because it is sign-extended to 64 bits.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(InstId);
            }
            if (InstType != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(InstType);
            }
            // Covers the tag, the length prefix and every packed value, and gives 0 for an empty
            // list.
            size += curMonsterIDList_.CalculateSize(_repeated_curMonsterIDList_codec);
            if (CurMonsterLevel != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurMonsterLevel);
            }
            if (CurMonsterRank != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurMonsterRank);
            }
            return size;
        }

        /// <summary>
        /// Reads until ReadTag returns 0 at the end of input. Decoded values are merged, not reset:
        /// a scalar is overwritten by its last occurrence, the submessage is merged into, and list
        /// entries are appended. Merging into a used instance therefore keeps its old ids.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // An unrecognised tag is skipped and its data dropped, so input with extra
                        // fields still decodes but loses those fields.
                        input.SkipLastField();
                        break;
                    case 10: {
                        // The submessage is created only on first sight, so a repeated tag 10
                        // merges into the same ReqStatus object.
                        if (reqStatus_ == null) {
                            ReqStatus = new global::Gamelogic.ReqStatus();
                        }
                        input.ReadMessage(ReqStatus);
                        break;
                    }
                    case 16: {
                        InstId = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        InstType = input.ReadInt32();
                        break;
                    }
                    // Accepts both packed (34) and one-value-per-tag (32) encodings of field 4,
                    // and both append to the same list.
                    case 34:
                    case 32: {
                        curMonsterIDList_.AddEntriesFrom(input, _repeated_curMonsterIDList_codec);
                        break;
                    }
                    case 40: {
                        CurMonsterLevel = input.ReadInt32();
                        break;
                    }
                    case 48: {
                        CurMonsterRank = input.ReadInt32();
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 扫荡请求
    /// </summary>
    public sealed class ResStartInstanceSweep : pb::IMessage {
        /// <summary>
        /// Parser for ResStartInstanceSweep, which works the same way as the one above; this class
        /// has five fields on tags 10, 16, 24, 34 and 40.
        /// </summary>
        private static readonly pb::MessageParser<ResStartInstanceSweep> _parser = new pb::MessageParser<ResStartInstanceSweep>(() => new ResStartInstanceSweep());
        public static pb::MessageParser<ResStartInstanceSweep> Parser { get { return _parser; } }

        public const int ReqStatusFieldNumber = 1;
        private ReqStatus reqStatus_;
        public ReqStatus ReqStatus {
            get { return reqStatus_; }
            set {
                reqStatus_ = value;
            }
        }

        /// <summary>
        /// In this class field 2 is InstType; in ResStartInstanceBattle InstType is field 3, so the
        /// bytes of one class do not decode correctly as the other.
        /// </summary>
        public const int InstTypeFieldNumber = 2;
        private int instType_;
        /// <summary>
        /// 关卡类型
        /// </summary>
        public int InstType {
            get { return instType_; }
            set {
                instType_ = value;
            }
        }

        public const int InstRemainderFieldNumber = 3;
        private int instRemainder_;
        public int InstRemainder {
            get { return instRemainder_; }
            set {
                instRemainder_ = value;
            }
        }

        public const int GetRewardsFieldNumber = 4;
        /// <summary>
        /// Null means absent; tag 34 here is a submessage, whereas in ResStartInstanceBattle tag 34
        /// is the packed monster id list.
        /// </summary>
        private GetRewardList getRewards_;
        public GetRewardList GetRewards {
            get { return getRewards_; }
            set {
                getRewards_ = value;
            }
        }

        public const int MultiNumFieldNumber = 5;
        /// <summary>
        /// Zero is treated as absent, like every other int field here.
        /// </summary>
        private int multiNum_;
        /// <summary>
        /// 体力倍数
        /// </summary>
        public int MultiNum {
            get { return multiNum_; }
            set {
                multiNum_ = value;
            }
        }

        /// <summary>
        /// Same order-and-skip rules as ResStartInstanceBattle.WriteTo, with GetRewards written as
        /// a length-prefixed submessage under tag 34.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output) {
            if (reqStatus_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            if (InstType != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(InstType);
            }
            if (InstRemainder != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(InstRemainder);
            }
            if (getRewards_ != null) {
                output.WriteRawTag(34);
                output.WriteMessage(GetRewards);
            }
            if (MultiNum != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(MultiNum);
            }
        }

        /// <summary>
        /// Mirrors WriteTo line for line; both message fields add 1 for the tag plus
        /// ComputeMessageSize, which already includes their length prefix.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (reqStatus_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            if (InstType != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(InstType);
            }
            if (InstRemainder != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(InstRemainder);
            }
            if (getRewards_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
            }
            if (MultiNum != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(MultiNum);
            }
            return size;
        }

        /// <summary>
        /// Same merge semantics as above: scalars are overwritten and both submessages are merged
        /// in place.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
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
                        InstType = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        InstRemainder = input.ReadInt32();
                        break;
                    }
                    case 34: {
                        // Created lazily, so several tag-34 records for GetRewards merge into one
                        // GetRewardList.
                        if (getRewards_ == null) {
                            GetRewards = new global::Gamelogic.GetRewardList();
                        }
                        input.ReadMessage(GetRewards);
                        break;
                    }
                    case 40: {
                        MultiNum = input.ReadInt32();
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 通关
    /// </summary>
    public sealed class ResInstanceWin : pb::IMessage {
        /// <summary>
        /// Parser for ResInstanceWin, which has four fields on tags 10, 18, 24 and 32.
        /// </summary>
        private static readonly pb::MessageParser<ResInstanceWin> _parser = new pb::MessageParser<ResInstanceWin>(() => new ResInstanceWin());
        public static pb::MessageParser<ResInstanceWin> Parser { get { return _parser; } }

        public const int ReqStatusFieldNumber = 1;
        private ReqStatus reqStatus_;
        public ReqStatus ReqStatus {
            get { return reqStatus_; }
            set {
                reqStatus_ = value;
            }
        }

        /// <summary>
        /// GetRewards is field 2 here (tag 18) but field 4 in ResStartInstanceSweep; parsing sweep
        /// bytes with this class would route its tag 16 to the default branch and lose it.
        /// </summary>
        public const int GetRewardsFieldNumber = 2;
        private GetRewardList getRewards_;
        public GetRewardList GetRewards {
            get { return getRewards_; }
            set {
                getRewards_ = value;
            }
        }

        public const int InstRemainderFieldNumber = 3;
        private int instRemainder_;
        public int InstRemainder {
            get { return instRemainder_; }
            set {
                instRemainder_ = value;
            }
        }

        public const int MultiNumFieldNumber = 4;
        /// <summary>
        /// Field 4 with varint wire type gives tag 4 * 8 + 0 = 32.
        /// </summary>
        private int multiNum_;
        public int MultiNum {
            get { return multiNum_; }
            set {
                multiNum_ = value;
            }
        }

        /// <summary>
        /// Writes ReqStatus, GetRewards, InstRemainder and MultiNum in that order, skipping nulls
        /// and zeros.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output) {
            if (reqStatus_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            if (getRewards_ != null) {
                output.WriteRawTag(18);
                output.WriteMessage(GetRewards);
            }
            if (InstRemainder != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(InstRemainder);
            }
            if (MultiNum != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(MultiNum);
            }
        }

        /// <summary>
        /// Must stay in step with WriteTo; each term is the one-byte tag plus the encoded value.
        /// </summary>
        public int CalculateSize() {
            int size = 0;
            if (reqStatus_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            if (getRewards_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetRewards);
            }
            if (InstRemainder != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(InstRemainder);
            }
            if (MultiNum != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(MultiNum);
            }
            return size;
        }

        /// <summary>
        /// Unknown tags, including ones from other message classes, are skipped by the default
        /// branch.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        if (reqStatus_ == null) {
                            ReqStatus = new global::Gamelogic.ReqStatus();
                        }
                        input.ReadMessage(ReqStatus);
                        break;
                    }
                    case 18: {
                        // Created lazily, so repeated tag-18 records merge into one GetRewardList.
                        if (getRewards_ == null) {
                            GetRewards = new global::Gamelogic.GetRewardList();
                        }
                        input.ReadMessage(GetRewards);
                        break;
                    }
                    case 24: {
                        InstRemainder = input.ReadInt32();
                        break;
                    }
                    case 32: {
                        MultiNum = input.ReadInt32();
                        break;
                    }
                }
            }
        }
    }

}

#endregion
