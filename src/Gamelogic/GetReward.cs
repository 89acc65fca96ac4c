/*
 * Defines two protobuf messages that carry reward data. GetReward holds at most one value per
 * kind, while GetRewardList holds a list for each nested-message kind. Both encode with
 * CalculateSize and WriteTo in field-number order and decode through MergeFrom, with a static
 * Parser creating the instance MergeFrom fills. They share field numbers and tags except number 8,
 * VipExp, which only GetReward has. So GetReward bytes read as GetRewardList give one-item lists,
 * and list bytes read as GetReward merge repeated entries of a kind into one nested object.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace Gamelogic
{
    /// <summary>
    /// Message of eleven fields: eight nested messages, which stay null until set or read, plus
    /// Gold, Diamond and VipExp, which are written only when non-zero.
    /// </summary>
    public sealed class GetReward : IMessage
    {
        /// <summary>
        /// Shared parser: its factory gives ParseFrom a new, empty GetReward to run MergeFrom on.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<GetReward> _parser = new Google.Protobuf.MessageParser<GetReward>(() => new GetReward());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<GetReward> Parser { get { return _parser; } }

        public GetReward() {
        }

        /// <summary>Field number for the "RewardData" field.</summary>
        public const int RewardDataFieldNumber = 1;
        /// <summary>
        /// Null means absent: WriteTo and CalculateSize test this field for null, and the setter
        /// accepts null to clear it. The other nested fields behave the same way.
        /// </summary>
        private global::Gamelogic.CommonRewardData rewardData_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Gamelogic.CommonRewardData RewardData {
            get { return rewardData_; }
            set {
                rewardData_ = value;
            }
        }

        /// <summary>Field number for the "EquipUserData" field.</summary>
        public const int EquipUserDataFieldNumber = 2;
        private global::Gamelogic.EquipUserData equipUserData_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Gamelogic.EquipUserData EquipUserData {
            get { return equipUserData_; }
            set {
                equipUserData_ = value;
            }
        }

        /// <summary>Field number for the "ItemData" field.</summary>
        public const int ItemDataFieldNumber = 3;
        /// <summary>
        /// ItemData and five other fields share the GoodData type and differ only by field number,
        /// so on the wire only the tag tells which slot a GoodData fills.
        /// </summary>
        private global::Gamelogic.GoodData itemData_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Gamelogic.GoodData ItemData {
            get { return itemData_; }
            set {
                itemData_ = value;
            }
        }

        /// <summary>Field number for the "HeroFragmentData" field.</summary>
        public const int HeroFragmentDataFieldNumber = 4;
        private global::Gamelogic.GoodData heroFragmentData_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Gamelogic.GoodData HeroFragmentData {
            get { return heroFragmentData_; }
            set {
                heroFragmentData_ = value;
            }
        }

        /// <summary>Field number for the "EquipBoxData" field.</summary>
        public const int EquipBoxDataFieldNumber = 5;
        private global::Gamelogic.GoodData equipBoxData_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Gamelogic.GoodData EquipBoxData {
            get { return equipBoxData_; }
            set {
                equipBoxData_ = value;
            }
        }

        /// <summary>Field number for the "Gold" field.</summary>
        public const int GoldFieldNumber = 6;
        /// <summary>
        /// A double, so on the wire it is a fixed eight-byte value, not a varint.
        /// </summary>
        private double gold_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public double Gold {
            get { return gold_; }
            set {
                gold_ = value;
            }
        }

        /// <summary>Field number for the "Diamond" field.</summary>
        public const int DiamondFieldNumber = 7;
        private int diamond_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Diamond {
            get { return diamond_; }
            set {
                diamond_ = value;
            }
        }

        /// <summary>Field number for the "VipExp" field.</summary>
        public const int VipExpFieldNumber = 8;
        /// <summary>
        /// Number 8 exists only in GetReward. GetRewardList has no field 8 and skips tag 64 on
        /// read.
        /// </summary>
        private int vipExp_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int VipExp {
            get { return vipExp_; }
            set {
                vipExp_ = value;
            }
        }

        /// <summary>Field number for the "PetFragmentData" field.</summary>
        public const int PetFragmentDataFieldNumber = 9;
        private global::Gamelogic.GoodData petFragmentData_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Gamelogic.GoodData PetFragmentData {
            get { return petFragmentData_; }
            set {
                petFragmentData_ = value;
            }
        }

        /// <summary>Field number for the "PetFragmentBoxData" field.</summary>
        public const int PetFragmentBoxDataFieldNumber = 10;
        private global::Gamelogic.GoodData petFragmentBoxData_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Gamelogic.GoodData PetFragmentBoxData {
            get { return petFragmentBoxData_; }
            set {
                petFragmentBoxData_ = value;
            }
        }

        /// <summary>Field number for the "StageSpBoxData" field.</summary>
        public const int StageSpBoxDataFieldNumber = 11;
        private global::Gamelogic.GoodData stageSpBoxData_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Gamelogic.GoodData StageSpBoxData {
            get { return stageSpBoxData_; }
            set {
                stageSpBoxData_ = value;
            }
        }

        /// <summary>
        /// Emits fields 1 to 11 in number order. A nested message goes out as its tag, a length
        /// prefix and its own encoding. Only null is tested, so a set but all-default nested
        /// message still costs at least two bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (rewardData_ != null) {
                // Tag 10 is (1 << 3) | 2, length-delimited. The other nested tags follow the same
                // rule: 18, 26, 34, 42, 74, 82 and 90 for fields 2, 3, 4, 5, 9, 10 and 11.
                output.WriteRawTag(10);
                output.WriteMessage(RewardData);
            }
            if (equipUserData_ != null) {
                output.WriteRawTag(18);
                output.WriteMessage(EquipUserData);
            }
            if (itemData_ != null) {
                output.WriteRawTag(26);
                output.WriteMessage(ItemData);
            }
            if (heroFragmentData_ != null) {
                output.WriteRawTag(34);
                output.WriteMessage(HeroFragmentData);
            }
            if (equipBoxData_ != null) {
                output.WriteRawTag(42);
                output.WriteMessage(EquipBoxData);
            }
            if (Gold != 0D) {
                // Tag 49 is (6 << 3) | 1, the fixed 64-bit wire type. Both 0.0 and -0.0 are
                // skipped, and NaN is written.
                output.WriteRawTag(49);
                output.WriteDouble(Gold);
            }
            if (Diamond != 0) {
                // Tag 56 is (7 << 3) | 0, a varint. A negative Diamond costs ten bytes on the
                // wire.
                output.WriteRawTag(56);
                output.WriteInt32(Diamond);
            }
            if (VipExp != 0) {
                // Tag 64 is (8 << 3) | 0, a varint.
                output.WriteRawTag(64);
                output.WriteInt32(VipExp);
            }
            if (petFragmentData_ != null) {
                output.WriteRawTag(74);
                output.WriteMessage(PetFragmentData);
            }
            if (petFragmentBoxData_ != null) {
                output.WriteRawTag(82);
                output.WriteMessage(PetFragmentBoxData);
            }
            if (stageSpBoxData_ != null) {
                output.WriteRawTag(90);
                output.WriteMessage(StageSpBoxData);
            }
        }

        /// <summary>
        /// Adds one tag byte per present field plus that field's payload, using the same null and
        /// zero tests as WriteTo. The two must agree, since output sized by one is filled by the
        /// other.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (rewardData_ != null) {
                // ComputeMessageSize includes the nested length prefix. A RewardData that encodes
                // to 3 bytes adds 1 + (1 + 3) = 5 here.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(RewardData);
            }
            if (equipUserData_ != null) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(EquipUserData);
            }
            if (itemData_ != null) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ItemData);
            }
            if (heroFragmentData_ != null) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(HeroFragmentData);
            }
            if (equipBoxData_ != null) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(EquipBoxData);
            }
            if (Gold != 0D) {
                // One tag byte plus a fixed eight-byte double, whatever the value.
                size += 1 + 8;
            }
            if (Diamond != 0) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Diamond);
            }
            if (VipExp != 0) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(VipExp);
            }
            if (petFragmentData_ != null) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(PetFragmentData);
            }
            if (petFragmentBoxData_ != null) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(PetFragmentBoxData);
            }
            if (stageSpBoxData_ != null) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(StageSpBoxData);
            }
            return size;
        }

        /// <summary>
        /// Loops until ReadTag returns 0. It switches on the full tag, field number and wire type
        /// together, so a known field number arriving with another wire type reaches the default
        /// branch and is skipped.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        // Only the first tag 10 allocates. A later tag 10 in the same input, or a
                        // MergeFrom on an instance already filled, reads into the existing object
                        // without replacing it. The other nested cases below work the same way.
                        if (rewardData_ == null) {
                            rewardData_ = new global::Gamelogic.CommonRewardData();
                        }
                        input.ReadMessage(rewardData_);
                        break;
                    }
                    case 18: {
                        if (equipUserData_ == null) {
                            equipUserData_ = new global::Gamelogic.EquipUserData();
                        }
                        input.ReadMessage(equipUserData_);
                        break;
                    }
                    case 26: {
                        if (itemData_ == null) {
                            itemData_ = new global::Gamelogic.GoodData();
                        }
                        input.ReadMessage(itemData_);
                        break;
                    }
                    case 34: {
                        if (heroFragmentData_ == null) {
                            heroFragmentData_ = new global::Gamelogic.GoodData();
                        }
                        input.ReadMessage(heroFragmentData_);
                        break;
                    }
                    case 42: {
                        if (equipBoxData_ == null) {
                            equipBoxData_ = new global::Gamelogic.GoodData();
                        }
                        input.ReadMessage(equipBoxData_);
                        break;
                    }
                    case 49: {
                        // Scalars are replaced outright, so the last Gold read wins.
                        Gold = input.ReadDouble();
                        break;
                    }
                    case 56: {
                        Diamond = input.ReadInt32();
                        break;
                    }
                    case 64: {
                        // Field 8 is read only by this class. The same bytes fed to GetRewardList
                        // are skipped there.
                        VipExp = input.ReadInt32();
                        break;
                    }
                    case 74: {
                        if (petFragmentData_ == null) {
                            petFragmentData_ = new global::Gamelogic.GoodData();
                        }
                        input.ReadMessage(petFragmentData_);
                        break;
                    }
                    case 82: {
                        if (petFragmentBoxData_ == null) {
                            petFragmentBoxData_ = new global::Gamelogic.GoodData();
                        }
                        input.ReadMessage(petFragmentBoxData_);
                        break;
                    }
                    case 90: {
                        if (stageSpBoxData_ == null) {
                            stageSpBoxData_ = new global::Gamelogic.GoodData();
                        }
                        input.ReadMessage(stageSpBoxData_);
                        break;
                    }
                }
            }
        }
    }



    /// <summary>
    /// List form of GetReward: each nested-message field is a RepeatedField that starts empty and
    /// is never null. Gold and Diamond stay single values, and number 8 is absent.
    /// </summary>
    public sealed class GetRewardList : IMessage
    {
        private static readonly Google.Protobuf.MessageParser<GetRewardList> _parser = new Google.Protobuf.MessageParser<GetRewardList>(() => new GetRewardList());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<GetRewardList> Parser { get { return _parser; } }

        public GetRewardList() {
        }

        /// <summary>Field number for the "RewardData" field.</summary>
        public const int RewardDataFieldNumber = 1;
        /// <summary>
        /// Codec tag 10 matches the tag of GetReward's field 1, and each list item is written as a
        /// separate tagged entry.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<global::Gamelogic.CommonRewardData> _repeated_rewardData_codec
            = Google.Protobuf.FieldCodec.ForMessage(10, global::Gamelogic.CommonRewardData.Parser);
        /// <summary>
        /// Readonly and handed out as the same instance through RewardData, so callers fill it in
        /// place. Every other list in this class follows the same pattern.
        /// </summary>
        private readonly Google.Protobuf.Collections.RepeatedField<global::Gamelogic.CommonRewardData> rewardData_ = new Google.Protobuf.Collections.RepeatedField<global::Gamelogic.CommonRewardData>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<global::Gamelogic.CommonRewardData> RewardData {
            get { return rewardData_; }
        }

        /// <summary>Field number for the "EquipUserData" field.</summary>
        public const int EquipUserDataFieldNumber = 2;
        private static readonly Google.Protobuf.FieldCodec<global::Gamelogic.EquipUserData> _repeated_equipUserData_codec
            = Google.Protobuf.FieldCodec.ForMessage(18, global::Gamelogic.EquipUserData.Parser);
        private readonly Google.Protobuf.Collections.RepeatedField<global::Gamelogic.EquipUserData> equipUserData_ = new Google.Protobuf.Collections.RepeatedField<global::Gamelogic.EquipUserData>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<global::Gamelogic.EquipUserData> EquipUserData {
            get { return equipUserData_; }
        }

        /// <summary>Field number for the "ItemData" field.</summary>
        public const int ItemDataFieldNumber = 3;
        private static readonly Google.Protobuf.FieldCodec<global::Gamelogic.GoodData> _repeated_itemData_codec
            = Google.Protobuf.FieldCodec.ForMessage(26, global::Gamelogic.GoodData.Parser);
        private readonly Google.Protobuf.Collections.RepeatedField<global::Gamelogic.GoodData> itemData_ = new Google.Protobuf.Collections.RepeatedField<global::Gamelogic.GoodData>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<global::Gamelogic.GoodData> ItemData {
            get { return itemData_; }
        }

        /// <summary>Field number for the "HeroFragmentData" field.</summary>
        public const int HeroFragmentDataFieldNumber = 4;
        private static readonly Google.Protobuf.FieldCodec<global::Gamelogic.GoodData> _repeated_heroFragmentData_codec
            = Google.Protobuf.FieldCodec.ForMessage(34, global::Gamelogic.GoodData.Parser);
        private readonly Google.Protobuf.Collections.RepeatedField<global::Gamelogic.GoodData> heroFragmentData_ = new Google.Protobuf.Collections.RepeatedField<global::Gamelogic.GoodData>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<global::Gamelogic.GoodData> HeroFragmentData {
            get { return heroFragmentData_; }
        }

        /// <summary>Field number for the "EquipBoxData" field.</summary>
        public const int EquipBoxDataFieldNumber = 5;
        private static readonly Google.Protobuf.FieldCodec<global::Gamelogic.GoodData> _repeated_equipBoxData_codec
            = Google.Protobuf.FieldCodec.ForMessage(42, global::Gamelogic.GoodData.Parser);
        private readonly Google.Protobuf.Collections.RepeatedField<global::Gamelogic.GoodData> equipBoxData_ = new Google.Protobuf.Collections.RepeatedField<global::Gamelogic.GoodData>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<global::Gamelogic.GoodData> EquipBoxData {
            get { return equipBoxData_; }
        }

        /// <summary>Field number for the "Gold" field.</summary>
        public const int GoldFieldNumber = 6;
        private double gold_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public double Gold {
            get { return gold_; }
            set {
                gold_ = value;
            }
        }

        /// <summary>Field number for the "Diamond" field.</summary>
        public const int DiamondFieldNumber = 7;
        private int diamond_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Diamond {
            get { return diamond_; }
            set {
                diamond_ = value;
            }
        }

        /// <summary>Field number for the "PetFragmentData" field.</summary>
        public const int PetFragmentDataFieldNumber = 9;
        /// <summary>
        /// Numbering jumps from 7 to 9. Tag 74 is (9 &lt;&lt; 3) | 2, the same as GetReward's
        /// PetFragmentData, so the two stay readable by each other.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<global::Gamelogic.GoodData> _repeated_petFragmentData_codec
            = Google.Protobuf.FieldCodec.ForMessage(74, global::Gamelogic.GoodData.Parser);
        private readonly Google.Protobuf.Collections.RepeatedField<global::Gamelogic.GoodData> petFragmentData_ = new Google.Protobuf.Collections.RepeatedField<global::Gamelogic.GoodData>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<global::Gamelogic.GoodData> PetFragmentData {
            get { return petFragmentData_; }
        }

        /// <summary>Field number for the "PetFragmentBoxData" field.</summary>
        public const int PetFragmentBoxDataFieldNumber = 10;
        private static readonly Google.Protobuf.FieldCodec<global::Gamelogic.GoodData> _repeated_petFragmentBoxData_codec
            = Google.Protobuf.FieldCodec.ForMessage(82, global::Gamelogic.GoodData.Parser);
        private readonly Google.Protobuf.Collections.RepeatedField<global::Gamelogic.GoodData> petFragmentBoxData_ = new Google.Protobuf.Collections.RepeatedField<global::Gamelogic.GoodData>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<global::Gamelogic.GoodData> PetFragmentBoxData {
            get { return petFragmentBoxData_; }
        }

        /// <summary>Field number for the "StageSpBoxData" field.</summary>
        public const int StageSpBoxDataFieldNumber = 11;
        private static readonly Google.Protobuf.FieldCodec<global::Gamelogic.GoodData> _repeated_stageSpBoxData_codec
            = Google.Protobuf.FieldCodec.ForMessage(90, global::Gamelogic.GoodData.Parser);
        private readonly Google.Protobuf.Collections.RepeatedField<global::Gamelogic.GoodData> stageSpBoxData_ = new Google.Protobuf.Collections.RepeatedField<global::Gamelogic.GoodData>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<global::Gamelogic.GoodData> StageSpBoxData {
            get { return stageSpBoxData_; }
        }

        /// <summary>
        /// Writes each list through its codec, which emits nothing for an empty list, and writes
        /// Gold and Diamond only when non-zero. Order stays 1 to 11 with no 8.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // Three RewardData items produce three tag 10 entries in a row, each with its own
            // length prefix.
            rewardData_.WriteTo(output, _repeated_rewardData_codec);
            equipUserData_.WriteTo(output, _repeated_equipUserData_codec);
            itemData_.WriteTo(output, _repeated_itemData_codec);
            heroFragmentData_.WriteTo(output, _repeated_heroFragmentData_codec);
            equipBoxData_.WriteTo(output, _repeated_equipBoxData_codec);
            // Same skip rule as in GetReward: 0.0 and -0.0 are left out.
            if (Gold != 0D) {
                output.WriteRawTag(49);
                output.WriteDouble(Gold);
            }
            if (Diamond != 0) {
                output.WriteRawTag(56);
                output.WriteInt32(Diamond);
            }
            petFragmentData_.WriteTo(output, _repeated_petFragmentData_codec);
            petFragmentBoxData_.WriteTo(output, _repeated_petFragmentBoxData_codec);
            stageSpBoxData_.WriteTo(output, _repeated_stageSpBoxData_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            // With a message codec, CalculateSize adds one tag byte, a length prefix and the item
            // size for each item. An empty list adds 0.
            size += rewardData_.CalculateSize(_repeated_rewardData_codec);
            size += equipUserData_.CalculateSize(_repeated_equipUserData_codec);
            size += itemData_.CalculateSize(_repeated_itemData_codec);
            size += heroFragmentData_.CalculateSize(_repeated_heroFragmentData_codec);
            size += equipBoxData_.CalculateSize(_repeated_equipBoxData_codec);
            if (Gold != 0D) {
                size += 1 + 8;
            }
            if (Diamond != 0) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Diamond);
            }
            size += petFragmentData_.CalculateSize(_repeated_petFragmentData_codec);
            size += petFragmentBoxData_.CalculateSize(_repeated_petFragmentBoxData_codec);
            size += stageSpBoxData_.CalculateSize(_repeated_stageSpBoxData_codec);
            return size;
        }

        /// <summary>
        /// Each tag appends one item to the matching list and nothing is cleared. Merging a second
        /// input into the same instance extends every list and overwrites Gold and Diamond.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Besides unknown fields, this skips tag 64, GetReward's VipExp, so that
                        // value is lost when GetReward bytes are read as a list.
                        input.SkipLastField();
                        break;
                    case 10: {
                        // Appends one CommonRewardData per tag 10 entry, keeping input order.
                        rewardData_.AddEntriesFrom(input, _repeated_rewardData_codec);
                        break;
                    }
                    case 18: {
                        equipUserData_.AddEntriesFrom(input, _repeated_equipUserData_codec);
                        break;
                    }
                    case 26: {
                        itemData_.AddEntriesFrom(input, _repeated_itemData_codec);
                        break;
                    }
                    case 34: {
                        heroFragmentData_.AddEntriesFrom(input, _repeated_heroFragmentData_codec);
                        break;
                    }
                    case 42: {
                        equipBoxData_.AddEntriesFrom(input, _repeated_equipBoxData_codec);
                        break;
                    }
                    case 49: {
                        // Gold stays singular: repeated entries overwrite, and the last one wins.
                        Gold = input.ReadDouble();
                        break;
                    }
                    case 56: {
                        Diamond = input.ReadInt32();
                        break;
                    }
                    case 74: {
                        // Same append rule for field 9. Fields 10 and 11 below work the same way
                        // with tags 82 and 90.
                        petFragmentData_.AddEntriesFrom(input, _repeated_petFragmentData_codec);
                        break;
                    }
                    case 82: {
                        petFragmentBoxData_.AddEntriesFrom(input, _repeated_petFragmentBoxData_codec);
                        break;
                    }
                    case 90: {
                        stageSpBoxData_.AddEntriesFrom(input, _repeated_stageSpBoxData_codec);
                        break;
                    }
                }
            }
        }
    }
}
