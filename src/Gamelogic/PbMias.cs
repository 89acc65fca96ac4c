/*
 * Defines Protocol Buffers message classes for a dungeon store, purchases from it, leaving a grid,
 * opening an enemy grid and a grid battle request; each class encodes and decodes its own fields
 * in the standard wire format. Reading starts at a class's static Parser, whose factory makes an
 * empty instance that MergeFrom fills by looping over tags until the stream reports 0. Writing is
 * two steps: a caller asks CalculateSize for the byte count, and WriteTo must then emit exactly
 * that many bytes in the same field order. Nested message fields hand off to their own types'
 * CalculateSize, WriteTo and MergeFrom. Repeated fields hand off to a static FieldCodec that every
 * instance of the class shares, while each instance owns its own lists and nested objects.
 */
namespace Gamelogic
{
    // 属性 - Dota杀魔塔-Gaa地城
    public sealed class ResGetFortressStore : Google.Protobuf.IMessage
    {
        /// <summary>
        /// Created once with the instance and never replaced, so Commoditys always returns this
        /// same list. MergeFrom appends to it without clearing, so merging two payloads into one
        /// instance leaves the elements of both, first payload first.
        /// </summary>
        private readonly Google.Protobuf.Collections.RepeatedField<FortressCommodity> commoditys_ = new Google.Protobuf.Collections.RepeatedField<FortressCommodity>();
        /// <summary>Field number for the "ReqStatus" field.</summary>
        public const int ReqStatusFieldNumber = 1;
        /// <summary>
        /// Null means absent. WriteTo and CalculateSize then skip field 1 entirely, and MergeFrom
        /// allocates an object only when tag 10 actually arrives.
        /// </summary>
        private ReqStatus reqStatus_;
        /// <summary>Field number for the "commoditys" field.</summary>
        public const int CommoditysFieldNumber = 2;

        /// <summary>
        /// One parser is shared by all callers. Each parse builds a fresh instance through the
        /// factory in the Static region, so parsed results never share lists with earlier parses.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ResGetFortressStore> Parser { get { return _parser; } }

        /// <summary>
        /// 状态数据 * 必填
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ReqStatus ReqStatus
        {
            get { return reqStatus_; }
            // Accepts null, which drops field 1 from the next serialization. The object is stored
            // by reference, so later edits to it show up when this message is written.
            set { reqStatus_ = value; }
        }

        /// <summary>
        /// 可购买的属性列表
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<FortressCommodity> Commoditys
        {
            // There is no setter, so callers fill or empty the list in place with Add or Clear.
            get { return commoditys_; }
        }

        /// <summary>
        /// Writes fields in ascending field-number order, step for step like CalculateSize. The two
        /// must agree because an enclosing WriteMessage writes the length from CalculateSize before
        /// calling WriteTo; a mismatch corrupts every byte that follows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (reqStatus_ != null)
            {
                // Tag 10 is field 1 shifted left three bits (8) plus wire type 2
                // (length-delimited). It fits in one byte, which is the 1 that CalculateSize adds.
                output.WriteRawTag(10);
                // Emits a varint length prefix, then the nested message's own bytes.
                output.WriteMessage(ReqStatus);
            }
            // Each element goes out under tag 18 (field 2, length-delimited), taken from the
            // codec. An empty list writes nothing.
            commoditys_.WriteTo(output, _repeated_commoditys_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            // Starts at 0, so a message with a null ReqStatus and an empty list encodes to zero
            // bytes.
            int size = 0;
            if (reqStatus_ != null)
            {
                // The 1 is the one-byte tag, and ComputeMessageSize adds the length prefix to the
                // nested body. A ReqStatus whose body is 5 bytes costs 1 + 1 + 5 = 7.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            // Adds tag, length prefix and body for every element, and 0 for an empty list.
            size += commoditys_.CalculateSize(_repeated_commoditys_codec);
            return size;
        }

        /// <summary>
        /// Merges rather than replaces: repeated fields append, nested messages merge into any
        /// instance already present, and fields absent from the input keep their current values.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at the end of the input, or at the end of the length limit when
            // this message is itself nested, which ends the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Putting default first does not change matching. Any tag without a case,
                    // including a known field number that arrives with another wire type, is
                    // skipped, so a sender adding fields does not break this reader.
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                    {
                        // An existing ReqStatus is reused, so a second field-1 occurrence merges
                        // into the first rather than replacing it, as the wire format defines for
                        // singular message fields.
                        if (reqStatus_ == null)
                        {
                            ReqStatus = new ReqStatus();
                        }
                        input.ReadMessage(ReqStatus);
                        break;
                    }
                    case 18:
                    {
                        // Parses one element through the codec's parser and appends it.
                        commoditys_.AddEntriesFrom(input, _repeated_commoditys_codec);
                        break;
                    }
                }
            }
        }

        #region Static
        /// <summary>
        /// Factory used by the parser for every parse, so parsed messages start with empty lists
        /// and null nested fields.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<ResGetFortressStore> _parser = new Google.Protobuf.MessageParser<ResGetFortressStore>(() => { return new ResGetFortressStore(); });

        /// <summary>
        /// The 18 here must match the case label in MergeFrom and CommoditysFieldNumber. If one
        /// changes alone, elements are written under one tag and skipped as unknown on read.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<FortressCommodity> _repeated_commoditys_codec = Google.Protobuf.FieldCodec.ForMessage<FortressCommodity>(18, FortressCommodity.Parser);
        #endregion
    } // class ResGetFortressStore 属性 - Dota杀魔塔-Gaa地城

    // 属性 - Dota杀魔塔-Gaa地城
    public sealed class ResGetFortressFighterStore : Google.Protobuf.IMessage
    {
        /// <summary>
        /// Same layout and tags as the store response above, with fields 1 and 2 on tags 10 and 18.
        /// Only the element type of the list differs.
        /// </summary>
        private readonly Google.Protobuf.Collections.RepeatedField<FortressFighterCommodity> commoditys_ = new Google.Protobuf.Collections.RepeatedField<FortressFighterCommodity>();
        /// <summary>Field number for the "ReqStatus" field.</summary>
        public const int ReqStatusFieldNumber = 1;
        /// <summary>
        /// Null until assigned or until tag 10 is read. While null, field 1 is left out of the
        /// encoding.
        /// </summary>
        private ReqStatus reqStatus_;
        /// <summary>Field number for the "commoditys" field.</summary>
        public const int CommoditysFieldNumber = 2;

        /// <summary>
        /// Stateless parser shared by all callers. Each parse starts from a new instance made by
        /// the factory in the Static region.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ResGetFortressFighterStore> Parser { get { return _parser; } }

        /// <summary>
        /// 状态数据 * 必填
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ReqStatus ReqStatus
        {
            get { return reqStatus_; }
            // Stores the reference as given; null removes field 1 from output.
            set { reqStatus_ = value; }
        }

        /// <summary>
        /// 可购买的属性列表
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<FortressFighterCommodity> Commoditys
        {
            // Read-only, so the list object stays the one built with the instance.
            get { return commoditys_; }
        }

        /// <summary>
        /// Order and tags must stay identical to CalculateSize below, or the length prefix an
        /// enclosing message writes will not match the bytes produced.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // A ReqStatus with no set fields is still written here as tag 10 plus a zero length,
            // because only null skips it.
            if (reqStatus_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            // Writes nothing for an empty list, otherwise one tag-18 record per element.
            commoditys_.WriteTo(output, _repeated_commoditys_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            int size = 0;
            if (reqStatus_ != null)
            {
                // One tag byte plus the prefixed body of the nested message.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            // The codec carries tag 18, so its per-element overhead is one tag byte plus the
            // element's length prefix.
            size += commoditys_.CalculateSize(_repeated_commoditys_codec);
            return size;
        }

        /// <summary>
        /// Fills the instance from the stream, appending to Commoditys and merging into any
        /// existing ReqStatus.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                // Tags are matched as whole values: field number in the high bits, wire type in
                // the low three.
                switch (tag)
                {
                    default:
                        // Skips the value of the last tag read, whatever its wire type, so reading
                        // resumes at the next field.
                        input.SkipLastField();
                        break;
                    case 10:
                    {
                        // Only allocates when absent, so repeated field-1 data accumulates in one
                        // object.
                        if (reqStatus_ == null)
                        {
                            ReqStatus = new ReqStatus();
                        }
                        input.ReadMessage(ReqStatus);
                        break;
                    }
                    case 18:
                    {
                        // Each occurrence of tag 18 adds exactly one element.
                        commoditys_.AddEntriesFrom(input, _repeated_commoditys_codec);
                        break;
                    }
                }
            }
        }

        #region Static
        /// <summary>
        /// Source of new instances for Parser.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<ResGetFortressFighterStore> _parser = new Google.Protobuf.MessageParser<ResGetFortressFighterStore>(() => { return new ResGetFortressFighterStore(); });

        /// <summary>
        /// Element parser and tag in one object; FortressFighterCommodity.Parser builds each
        /// element read.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<FortressFighterCommodity> _repeated_commoditys_codec = Google.Protobuf.FieldCodec.ForMessage<FortressFighterCommodity>(18, FortressFighterCommodity.Parser);
        #endregion
    } // class ResGetFortressFighterStore 属性 - Dota杀魔塔-Gaa地城

    // 购买属性商品 - Dota杀魔塔-Gaa地城
    public sealed class ResPurchaseFortressGood : Google.Protobuf.IMessage
    {
        /// <summary>
        /// Field 2 list, with the same element type and tag as the store response.
        /// </summary>
        private readonly Google.Protobuf.Collections.RepeatedField<FortressCommodity> commoditys_ = new Google.Protobuf.Collections.RepeatedField<FortressCommodity>();
        /// <summary>Field number for the "ReqStatus" field.</summary>
        public const int ReqStatusFieldNumber = 1;
        /// <summary>
        /// Optional status, field 1, written only when non-null.
        /// </summary>
        private ReqStatus reqStatus_;
        /// <summary>Field number for the "commoditys" field.</summary>
        public const int CommoditysFieldNumber = 2;
        /// <summary>Field number for the "GetReward" field.</summary>
        public const int GetRewardFieldNumber = 4;
        /// <summary>
        /// Field numbers go 1, 2, 4, 5; a field 3 arriving on the wire has no case in MergeFrom and
        /// is skipped.
        /// </summary>
        private FortressGetReward getReward_;
        /// <summary>Field number for the "CurCoin" field.</summary>
        public const int CurCoinFieldNumber = 5;
        /// <summary>
        /// Field 5; left null when not sent.
        /// </summary>
        private FortressGoodData curCoin_;

        /// <summary>
        /// Shared parser whose factory builds a new empty ResPurchaseFortressGood per parse.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ResPurchaseFortressGood> Parser { get { return _parser; } }

        /// <summary>
        /// 状态数据 * 必填
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ReqStatus ReqStatus
        {
            get { return reqStatus_; }
            // No copy is made; the caller's object becomes field 1.
            set { reqStatus_ = value; }
        }

        /// <summary>
        /// 可购买的属性列表
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<FortressCommodity> Commoditys
        {
            get { return commoditys_; }
        }

        /// <summary>
        /// 获得道具相关的信息
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public FortressGetReward GetReward
        {
            get { return getReward_; }
            // Accepts null to drop field 4 from output.
            set { getReward_ = value; }
        }

        /// <summary>
        /// 当前地城币数据
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public FortressGoodData CurCoin
        {
            get { return curCoin_; }
            // Accepts null to drop field 5 from output.
            set { curCoin_ = value; }
        }

        /// <summary>
        /// Writes fields 1, 2, 4, 5 in that order. Each nested field is guarded by a null check, so
        /// any subset of them may be present.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (reqStatus_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            commoditys_.WriteTo(output, _repeated_commoditys_codec);
            // Field 4 is written after the list so output stays in field-number order, as
            // CalculateSize assumes.
            if (getReward_ != null)
            {
                // 34 = (4 << 3) | 2: field 4, length-delimited.
                output.WriteRawTag(34);
                output.WriteMessage(GetReward);
            }
            if (curCoin_ != null)
            {
                // 42 = (5 << 3) | 2: field 5, length-delimited.
                output.WriteRawTag(42);
                output.WriteMessage(CurCoin);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            // Each present field adds its own tag byte, so the total is the sum of independent
            // parts and their order does not affect the count.
            int size = 0;
            if (reqStatus_ != null)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            size += commoditys_.CalculateSize(_repeated_commoditys_codec);
            if (getReward_ != null)
            {
                // Same pattern as field 1, because tag 34 is also below 128 and takes one byte.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(GetReward);
            }
            if (curCoin_ != null)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(CurCoin);
            }
            return size;
        }

        /// <summary>
        /// Field 3 and any other unknown tag fall to default and are skipped.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                    {
                        if (reqStatus_ == null)
                        {
                            ReqStatus = new ReqStatus();
                        }
                        input.ReadMessage(ReqStatus);
                        break;
                    }
                    case 18:
                    {
                        commoditys_.AddEntriesFrom(input, _repeated_commoditys_codec);
                        break;
                    }
                    case 34:
                    {
                        // GetReward is created only when tag 34 is seen, so an instance parsed
                        // without field 4 keeps GetReward null.
                        if (getReward_ == null)
                        {
                            GetReward = new FortressGetReward();
                        }
                        input.ReadMessage(GetReward);
                        break;
                    }
                    case 42:
                    {
                        // Same lazy creation for CurCoin; a second tag 42 merges into the first
                        // object.
                        if (curCoin_ == null)
                        {
                            CurCoin = new FortressGoodData();
                        }
                        input.ReadMessage(CurCoin);
                        break;
                    }
                }
            }
        }

        #region Static
        /// <summary>
        /// Factory for new instances during parsing.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<ResPurchaseFortressGood> _parser = new Google.Protobuf.MessageParser<ResPurchaseFortressGood>(() => { return new ResPurchaseFortressGood(); });

        /// <summary>
        /// Same codec settings as the store response: tag 18 with the FortressCommodity parser.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<FortressCommodity> _repeated_commoditys_codec = Google.Protobuf.FieldCodec.ForMessage<FortressCommodity>(18, FortressCommodity.Parser);
        #endregion
    } // class ResPurchaseFortressGood 购买属性商品 - Dota杀魔塔-Gaa地城

    // 购买英雄商品 - Dota杀魔塔-Gaa地城
    public sealed class ResPurchaseFortressFighter : Google.Protobuf.IMessage
    {
        /// <summary>
        /// Here the commodity list is field 3, not field 2 as in the fighter store response, so it
        /// uses tag 26; field 2 has no case and is skipped.
        /// </summary>
        private readonly Google.Protobuf.Collections.RepeatedField<FortressFighterCommodity> commoditys_ = new Google.Protobuf.Collections.RepeatedField<FortressFighterCommodity>();
        /// <summary>
        /// Field 5 list of hero entries, filled only through AddEntriesFrom or direct Add calls.
        /// </summary>
        private readonly Google.Protobuf.Collections.RepeatedField<ReplayFortressHeroInfo> heroList_ = new Google.Protobuf.Collections.RepeatedField<ReplayFortressHeroInfo>();
        /// <summary>Field number for the "ReqStatus" field.</summary>
        public const int ReqStatusFieldNumber = 1;
        /// <summary>
        /// Optional field 1; null means not written.
        /// </summary>
        private ReqStatus reqStatus_;
        /// <summary>Field number for the "commoditys" field.</summary>
        public const int CommoditysFieldNumber = 3;
        /// <summary>Field number for the "NewFighter" field.</summary>
        public const int NewFighterFieldNumber = 4;
        /// <summary>
        /// Field 4, null until set or read.
        /// </summary>
        private FortressFighterShow newFighter_;
        /// <summary>Field number for the "HeroList" field.</summary>
        public const int HeroListFieldNumber = 5;
        /// <summary>Field number for the "CurCoin" field.</summary>
        public const int CurCoinFieldNumber = 6;
        /// <summary>
        /// Field 6, null until set or read.
        /// </summary>
        private FortressGoodData curCoin_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ResPurchaseFortressFighter> Parser { get { return _parser; } }

        /// <summary>
        /// 状态数据 * 必填
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ReqStatus ReqStatus
        {
            // Returns null when field 1 was never set or received.
            get { return reqStatus_; }
            set { reqStatus_ = value; }
        }

        /// <summary>
        /// 可购买的属性列表
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<FortressFighterCommodity> Commoditys
        {
            get { return commoditys_; }
        }

        /// <summary>
        /// 可购买的英雄
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public FortressFighterShow NewFighter
        {
            get { return newFighter_; }
            // Null removes field 4 from output.
            set { newFighter_ = value; }
        }

        /// <summary>
        /// 队伍数据
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<ReplayFortressHeroInfo> HeroList
        {
            // Same list object for the instance's lifetime.
            get { return heroList_; }
        }

        /// <summary>
        /// 当前地城币数据
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public FortressGoodData CurCoin
        {
            get { return curCoin_; }
            // Null removes field 6 from output.
            set { curCoin_ = value; }
        }

        /// <summary>
        /// Writes fields 1, 3, 4, 5, 6 in ascending order, the two lists in their slots between the
        /// nested messages.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (reqStatus_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            // Elements carry tag 26 from the codec: (3 << 3) | 2.
            commoditys_.WriteTo(output, _repeated_commoditys_codec);
            if (newFighter_ != null)
            {
                output.WriteRawTag(34);
                output.WriteMessage(NewFighter);
            }
            // Written after field 4 and before field 6 to keep numeric order.
            heroList_.WriteTo(output, _repeated_heroList_codec);
            if (curCoin_ != null)
            {
                // 50 = (6 << 3) | 2: field 6, length-delimited.
                output.WriteRawTag(50);
                output.WriteMessage(CurCoin);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            // Five independent contributions; the lists add 0 when empty and the nested messages
            // add 0 when null.
            int size = 0;
            if (reqStatus_ != null)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            size += commoditys_.CalculateSize(_repeated_commoditys_codec);
            if (newFighter_ != null)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(NewFighter);
            }
            // Each hero entry costs one tag byte, a length prefix and its body.
            size += heroList_.CalculateSize(_repeated_heroList_codec);
            if (curCoin_ != null)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(CurCoin);
            }
            return size;
        }

        /// <summary>
        /// Dispatches on the tag values written by WriteTo: 10, 26, 34, 42, 50.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                    {
                        if (reqStatus_ == null)
                        {
                            ReqStatus = new ReqStatus();
                        }
                        input.ReadMessage(ReqStatus);
                        break;
                    }
                    // Tag 26 must stay equal to the codec tag in _repeated_commoditys_codec.
                    case 26:
                    {
                        commoditys_.AddEntriesFrom(input, _repeated_commoditys_codec);
                        break;
                    }
                    case 34:
                    {
                        // Lazily created, so a response without field 4 leaves NewFighter null.
                        if (newFighter_ == null)
                        {
                            NewFighter = new FortressFighterShow();
                        }
                        input.ReadMessage(NewFighter);
                        break;
                    }
                    case 42:
                    {
                        // Tag 42 here is field 5 (hero list), unlike ResPurchaseFortressGood where
                        // 42 is CurCoin.
                        heroList_.AddEntriesFrom(input, _repeated_heroList_codec);
                        break;
                    }
                    case 50:
                    {
                        if (curCoin_ == null)
                        {
                            // Created on first tag 50, then merged into on any repeat.
                            CurCoin = new FortressGoodData();
                        }
                        input.ReadMessage(CurCoin);
                        break;
                    }
                }
            }
        }

        #region Static
        /// <summary>
        /// Factory for new instances during parsing.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<ResPurchaseFortressFighter> _parser = new Google.Protobuf.MessageParser<ResPurchaseFortressFighter>(() => { return new ResPurchaseFortressFighter(); });

        /// <summary>
        /// Codec tag 26 ties this list to field 3.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<FortressFighterCommodity> _repeated_commoditys_codec = Google.Protobuf.FieldCodec.ForMessage<FortressFighterCommodity>(26, FortressFighterCommodity.Parser);

        /// <summary>
        /// Codec tag 42 ties the hero list to field 5.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<ReplayFortressHeroInfo> _repeated_heroList_codec = Google.Protobuf.FieldCodec.ForMessage<ReplayFortressHeroInfo>(42, ReplayFortressHeroInfo.Parser);
        #endregion
    } // class ResPurchaseFortressFighter 购买英雄商品 - Dota杀魔塔-Gaa地城

    // 退出网格 （使用在自动探索阶段）- Dota杀魔塔-Gaa地城
    public sealed class ResFortressGridExit : Google.Protobuf.IMessage
    {
        /// <summary>
        /// Packed integer list for field 2; ReqStatus is the only other field.
        /// </summary>
        private readonly Google.Protobuf.Collections.RepeatedField<int> overGridList_ = new Google.Protobuf.Collections.RepeatedField<int>();
        /// <summary>Field number for the "ReqStatus" field.</summary>
        public const int ReqStatusFieldNumber = 1;
        /// <summary>
        /// Optional field 1, skipped when null.
        /// </summary>
        private ReqStatus reqStatus_;
        /// <summary>Field number for the "overGridList" field.</summary>
        public const int OverGridListFieldNumber = 2;

        /// <summary>
        /// Shared parser; each parse starts from an empty instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ResFortressGridExit> Parser { get { return _parser; } }

        /// <summary>
        /// 状态数据 * 必填
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ReqStatus ReqStatus
        {
            get { return reqStatus_; }
            // Stored by reference; null removes field 1.
            set { reqStatus_ = value; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<int> OverGridList
        {
            // No setter, so the same list stays in place for the instance's lifetime.
            get { return overGridList_; }
        }

        /// <summary>
        /// Writes field 1 if present, then the integer list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (reqStatus_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            // The codec tag 18 is length-delimited and int32 is packable, so the list goes out as
            // one packed block: tag, total length, then each value as a varint. Values 3 and 200
            // give 18, 3, 3, 0xC8, 0x01. An empty list writes nothing.
            overGridList_.WriteTo(output, _repeated_overGridList_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            // For a packed list the tag and length prefix count once, not once per value.
            int size = 0;
            if (reqStatus_ != null)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            // Values 3 and 200 add 1 + 1 + (1 + 2) = 5.
            size += overGridList_.CalculateSize(_repeated_overGridList_codec);
            return size;
        }

        /// <summary>
        /// Accepts both encodings of field 2 and appends values from either.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                    {
                        if (reqStatus_ == null)
                        {
                            ReqStatus = new ReqStatus();
                        }
                        input.ReadMessage(ReqStatus);
                        break;
                    }
                    // 18 is the packed form and 16 the unpacked form (field 2, varint) of the same
                    // field. Readers must accept both, and AddEntriesFrom picks the decoding from
                    // the tag.
                    case 18:
                    case 16:
                    {
                        // A packed block may add many values at once; an unpacked tag adds one.
                        overGridList_.AddEntriesFrom(input, _repeated_overGridList_codec);
                        break;
                    }
                }
            }
        }

        #region Static
        /// <summary>
        /// Factory for new instances during parsing.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<ResFortressGridExit> _parser = new Google.Protobuf.MessageParser<ResFortressGridExit>(() => { return new ResFortressGridExit(); });

        /// <summary>
        /// ForInt32 with tag 18 selects the packed layout on write.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<int> _repeated_overGridList_codec = Google.Protobuf.FieldCodec.ForInt32(18);
        #endregion
    } // class ResFortressGridExit 退出网格 （使用在自动探索阶段）- Dota杀魔塔-Gaa地城

    // 打开 战斗类网格 （怪物网格 精英怪网格 boss网格 随机事件网格）- Dota杀魔塔-Gaa地城
    public sealed class ResOpenFortressEnemy : Google.Protobuf.IMessage
    {
        /// <summary>
        /// Field 3 list, written packed with tag 26.
        /// </summary>
        private readonly Google.Protobuf.Collections.RepeatedField<int> monstersIDList_ = new Google.Protobuf.Collections.RepeatedField<int>();
        /// <summary>Field number for the "ReqStatus" field.</summary>
        public const int ReqStatusFieldNumber = 1;
        /// <summary>
        /// Optional field 1, skipped when null.
        /// </summary>
        private ReqStatus reqStatus_;
        /// <summary>Field number for the "MonstersIDList" field.</summary>
        public const int MonstersIDListFieldNumber = 3;
        /// <summary>Field number for the "MonsterLevel" field.</summary>
        public const int MonsterLevelFieldNumber = 4;
        /// <summary>
        /// Zero is the default and is never written, so a receiver cannot tell 0 from an unset
        /// value. The same holds for monsterRank_ and gridType_.
        /// </summary>
        private int monsterLevel_;
        /// <summary>Field number for the "MonsterRank" field.</summary>
        public const int MonsterRankFieldNumber = 5;
        private int monsterRank_;
        /// <summary>Field number for the "GridType" field.</summary>
        public const int GridTypeFieldNumber = 6;
        private int gridType_;
        /// <summary>Field number for the "RewardCoin" field.</summary>
        public const int RewardCoinFieldNumber = 8;
        /// <summary>
        /// Field 8; field numbers 2 and 7 are unused here, so tags for them are skipped on read.
        /// </summary>
        private FortressGoodData rewardCoin_;

        /// <summary>
        /// Shared parser; each parse builds a new instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ResOpenFortressEnemy> Parser { get { return _parser; } }

        /// <summary>
        /// 状态数据 * 必填
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ReqStatus ReqStatus
        {
            get { return reqStatus_; }
            // Null removes field 1 from output.
            set { reqStatus_ = value; }
        }

        /// <summary>
        /// 怪物组列表
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<int> MonstersIDList
        {
            // Same list object for the instance's lifetime; values append on merge.
            get { return monstersIDList_; }
        }

        /// <summary>
        /// 怪物等级
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int MonsterLevel
        {
            get { return monsterLevel_; }
            // Setting 0 removes field 4 from the next serialization.
            set { monsterLevel_ = value; }
        }

        /// <summary>
        /// 怪物评分 （主要使用在增幅块上）
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int MonsterRank
        {
            get { return monsterRank_; }
            // Setting 0 removes field 5 from the next serialization.
            set { monsterRank_ = value; }
        }

        /// <summary>
        /// 网格类型
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int GridType
        {
            get { return gridType_; }
            // Setting 0 removes field 6 from the next serialization.
            set { gridType_ = value; }
        }

        /// <summary>
        /// 获得的地城币数量
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public FortressGoodData RewardCoin
        {
            get { return rewardCoin_; }
            // Null removes field 8 from output.
            set { rewardCoin_ = value; }
        }

        /// <summary>
        /// Writes fields 1, 3, 4, 5, 6, 8 in order, skipping nulls, zero scalars and empty lists.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (reqStatus_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            // Packed block under tag 26 when the list is non-empty.
            monstersIDList_.WriteTo(output, _repeated_monstersIDList_codec);
            if (MonsterLevel != 0)
            {
                // 32 = (4 << 3) | 0: field 4 as a varint.
                output.WriteRawTag(32);
                // Negative values are sign-extended to 64 bits, so any negative level takes ten
                // bytes on the wire.
                output.WriteInt32(MonsterLevel);
            }
            if (MonsterRank != 0)
            {
                // 40 = (5 << 3) | 0: field 5 as a varint.
                output.WriteRawTag(40);
                output.WriteInt32(MonsterRank);
            }
            if (GridType != 0)
            {
                // 48 = (6 << 3) | 0: field 6 as a varint.
                output.WriteRawTag(48);
                output.WriteInt32(GridType);
            }
            if (rewardCoin_ != null)
            {
                // 66 = (8 << 3) | 2: field 8, length-delimited.
                output.WriteRawTag(66);
                output.WriteMessage(RewardCoin);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            // Must count the same fields under the same conditions as WriteTo.
            int size = 0;
            if (reqStatus_ != null)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            size += monstersIDList_.CalculateSize(_repeated_monstersIDList_codec);
            if (MonsterLevel != 0)
            {
                // ComputeInt32Size is 1 byte for 0–127, 2 for 128–16383 and 10 for any negative
                // value. A level of 300 costs 1 + 2 = 3 bytes with its tag.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MonsterLevel);
            }
            if (MonsterRank != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(MonsterRank);
            }
            if (GridType != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(GridType);
            }
            if (rewardCoin_ != null)
            {
                // One tag byte plus prefixed body for field 8.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(RewardCoin);
            }
            return size;
        }

        /// <summary>
        /// Scalars take the last value seen, lists append, and nested messages merge.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                    {
                        if (reqStatus_ == null)
                        {
                            ReqStatus = new ReqStatus();
                        }
                        input.ReadMessage(ReqStatus);
                        break;
                    }
                    // 26 is the packed and 24 the unpacked (varint) encoding of field 3, so both
                    // feed the same list.
                    case 26:
                    case 24:
                    {
                        monstersIDList_.AddEntriesFrom(input, _repeated_monstersIDList_codec);
                        break;
                    }
                    case 32:
                    {
                        // A repeated field 4 overwrites the earlier value; the last one wins.
                        MonsterLevel = input.ReadInt32();
                        break;
                    }
                    case 40:
                    {
                        MonsterRank = input.ReadInt32();
                        break;
                    }
                    case 48:
                    {
                        GridType = input.ReadInt32();
                        break;
                    }
                    case 66:
                    {
                        // Created on first tag 66, then merged into on any repeat.
                        if (rewardCoin_ == null)
                        {
                            RewardCoin = new FortressGoodData();
                        }
                        input.ReadMessage(RewardCoin);
                        break;
                    }
                }
            }
        }

        #region Static
        /// <summary>
        /// Factory for new instances during parsing.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<ResOpenFortressEnemy> _parser = new Google.Protobuf.MessageParser<ResOpenFortressEnemy>(() => { return new ResOpenFortressEnemy(); });

        /// <summary>
        /// Tag 26 selects the packed layout for field 3 on write.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<int> _repeated_monstersIDList_codec = Google.Protobuf.FieldCodec.ForInt32(26);
        #endregion
    } // class ResOpenFortressEnemy 打开 战斗类网格 （怪物网格 精英怪网格 boss网格 随机事件网格）- Dota杀魔塔-Gaa地城

    // -{网格战斗请求}-Dota杀魔塔-Gaa地城
    public sealed class ReqFortressGridBattle : Google.Protobuf.IMessage
    {
        /// <summary>
        /// Field 2 list of per-hero entries, each written as a nested message.
        /// </summary>
        private readonly Google.Protobuf.Collections.RepeatedField<FortressHeroHpData> heroesleftHp_ = new Google.Protobuf.Collections.RepeatedField<FortressHeroHpData>();
        /// <summary>Field number for the "GridId" field.</summary>
        public const int GridIdFieldNumber = 1;
        /// <summary>
        /// Field 1 as a varint; 0 is never sent and reads back as the default.
        /// </summary>
        private int gridId_;
        /// <summary>Field number for the "HeroesleftHp" field.</summary>
        public const int HeroesleftHpFieldNumber = 2;

        /// <summary>
        /// Shared parser; each parse starts from an empty instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ReqFortressGridBattle> Parser { get { return _parser; } }

        /// <summary>
        /// 网格ID （除了事件战斗 其他都用上 ）
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int GridId
        {
            get { return gridId_; }
            // Setting 0 removes field 1 from the next serialization.
            set { gridId_ = value; }
        }

        /// <summary>
        /// 当前生命值队伍数据
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<FortressHeroHpData> HeroesleftHp
        {
            // No setter, so entries are added to this list in place.
            get { return heroesleftHp_; }
        }

        /// <summary>
        /// Writes field 1 as a varint, then the hero list.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (GridId != 0)
            {
                // 8 = (1 << 3) | 0: field 1 as a varint.
                output.WriteRawTag(8);
                output.WriteInt32(GridId);
            }
            // One tag-18 record per element; nothing when empty.
            heroesleftHp_.WriteTo(output, _repeated_heroesleftHp_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize()
        {
            int size = 0;
            if (GridId != 0)
            {
                // A grid id of 5 costs 1 + 1 = 2 bytes; a negative id costs 1 + 10.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(GridId);
            }
            // Each element adds one tag byte, a length prefix and its body.
            size += heroesleftHp_.CalculateSize(_repeated_heroesleftHp_codec);
            return size;
        }

        /// <summary>
        /// Reads field 1 as a scalar and appends each field 2 element.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                    {
                        // Last occurrence of field 1 wins.
                        GridId = input.ReadInt32();
                        break;
                    }
                    case 18:
                    {
                        // Each tag 18 adds one element parsed by FortressHeroHpData.Parser.
                        heroesleftHp_.AddEntriesFrom(input, _repeated_heroesleftHp_codec);
                        break;
                    }
                }
            }
        }

        #region Static
        /// <summary>
        /// Factory for new instances during parsing.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<ReqFortressGridBattle> _parser = new Google.Protobuf.MessageParser<ReqFortressGridBattle>(() => { return new ReqFortressGridBattle(); });

        /// <summary>
        /// Tag 18 links the codec to field 2; it must match the case label in MergeFrom.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<FortressHeroHpData> _repeated_heroesleftHp_codec = Google.Protobuf.FieldCodec.ForMessage<FortressHeroHpData>(18, FortressHeroHpData.Parser);
        #endregion
    } // class ReqFortressGridBattle -{网格战斗请求}-Dota杀魔塔-Gaa地城
} // namespace Gamelogic
