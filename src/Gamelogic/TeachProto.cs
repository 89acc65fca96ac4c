namespace Gamelogic {
    /// <summary>
    /// Wire message pairing an optional nested ResAcceGetEgg (field 1) with a list of ints (field
    /// 2). CalculateSize must return exactly the number of bytes WriteTo emits, so any change to
    /// one needs the same change in the other.
    /// </summary>
    public sealed class ResTeachAcceGetEgg : Google.Protobuf.IMessage {
        /// <summary>
        /// Field 1 is length-delimited (wire type 2), so its tag is (1 &lt;&lt; 3) | 2 = 10. That
        /// is the value WriteTo writes and MergeFrom switches on.
        /// </summary>
        public const int ResAcceGetEggFieldNumber = 1;
        /// <summary>
        /// Null means field 1 is absent: WriteTo skips it and CalculateSize counts nothing for it.
        /// </summary>
        private ResAcceGetEgg resAcceGetEgg_;
        /// <summary>
        /// Field 2 can arrive under two tags: (2 &lt;&lt; 3) | 2 = 18 for the packed form, and (2
        /// &lt;&lt; 3) | 0 = 16 for a single unpacked varint.
        /// </summary>
        public const int LearntListFieldNumber = 2;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ResTeachAcceGetEgg> Parser {
            get {
                return _parser;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ResAcceGetEgg ResAcceGetEgg {
            get {
                return resAcceGetEgg_;
            }
            set {
                resAcceGetEgg_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<int> LearntList {
            get {
                return learntList_;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (resAcceGetEgg_ != null) {
                // Tag 10 is followed by the nested message's varint byte length and then its
                // bytes, which WriteMessage emits.
                output.WriteRawTag(10);
                output.WriteMessage(ResAcceGetEgg);
            }
            // Packed encoding with tag 18: one tag, a varint byte length, then each value as a
            // varint. For {1, 300} the bytes are 18, 3, 0x01, 0xAC 0x02. An empty list writes
            // nothing at all.
            learntList_.WriteTo(output, _repeated_learntList_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int num = 0;

            if (resAcceGetEgg_ != null) {
                // One byte for tag 10, since any field number up to 15 fits a one-byte tag.
                // ComputeMessageSize adds the length prefix to the nested message's size.
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ResAcceGetEgg);
            }
            // For {1, 300}: tag 1 + length 1 + values 1 + 2 = 5 bytes. A negative value costs 10
            // bytes, because int32 is sign-extended to 64 bits before varint encoding.
            num += learntList_.CalculateSize(_repeated_learntList_codec);

            return num;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint num;
            // ReadTag returns 0 at the end of input, which ends the loop.
            while ((num = input.ReadTag()) != 0u) {
                switch (num) {
                    default:
                    // Any tag not listed below is skipped so the rest of the input still parses.
                    // Skipped values are dropped and not written back by WriteTo.
                    input.SkipLastField();
                    break;
                    case 10: {
                        // The nested object is created only the first time tag 10 is seen. A later
                        // tag-10 occurrence merges into the same instance instead of replacing it.
                        if (resAcceGetEgg_ == null) {
                            resAcceGetEgg_ = new ResAcceGetEgg();
                        }
                        input.ReadMessage(resAcceGetEgg_);
                        break;
                    }
                    // Both encodings are accepted: 18 carries a packed run of values, 16 a single
                    // varint. AddEntriesFrom picks the decoding from the tag just read.
                    case 18:
                    case 16: {
                        learntList_.AddEntriesFrom(input, _repeated_learntList_codec);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Readonly, so LearntList always hands out this same list object for the life of the
        /// message.
        /// </summary>
        private readonly Google.Protobuf.Collections.RepeatedField<int> learntList_ = new Google.Protobuf.Collections.RepeatedField<int>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ResTeachAcceGetEgg() {
        }

        private static readonly Google.Protobuf.MessageParser<ResTeachAcceGetEgg> _parser = new Google.Protobuf.MessageParser<ResTeachAcceGetEgg>(() => new ResTeachAcceGetEgg());
        /// <summary>
        /// Built with tag 18, which selects packed encoding for WriteTo and CalculateSize. It must
        /// stay equal to (LearntListFieldNumber &lt;&lt; 3) | 2.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<int> _repeated_learntList_codec
            = Google.Protobuf.FieldCodec.ForInt32(18);
    }

    /// <summary>
    /// Same wire layout as ResTeachAcceGetEgg, but field 1 holds a ResReceiveEggHero: tag 10 for
    /// the nested message, tag 18 (packed) or 16 (single) for the int list.
    /// </summary>
    public sealed class ResTeachReceiveEggHero : Google.Protobuf.IMessage {
        public const int ResReceiveEggHeroFieldNumber = 1;
        /// <summary>
        /// Null leaves field 1 out of WriteTo and CalculateSize.
        /// </summary>
        private ResReceiveEggHero resReceiveEggHero_;
        public const int LearntListFieldNumber = 2;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ResTeachReceiveEggHero> Parser {
            get {
                return _parser;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ResReceiveEggHero ResReceiveEggHero {
            get {
                return resReceiveEggHero_;
            }
            set {
                resReceiveEggHero_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<int> LearntList {
            // Never null. Its contents are appended to by MergeFrom and serialized by WriteTo only
            // when non-empty.
            get {
                return learntList_;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (resReceiveEggHero_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(ResReceiveEggHero);
            }
            learntList_.WriteTo(output, _repeated_learntList_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int num = 0;

            if (resReceiveEggHero_ != null) {
                // 1 tag byte plus length prefix plus nested size. For a 20-byte nested message
                // this gives 1 + 1 + 20 = 22.
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ResReceiveEggHero);
            }
            num += learntList_.CalculateSize(_repeated_learntList_codec);

            return num;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint num;
            while ((num = input.ReadTag()) != 0u) {
                switch (num) {
                    default:
                    input.SkipLastField();
                    break;
                    case 10: {
                        // Lazily creates the nested object so repeated tag-10 fields merge into
                        // one instance.
                        if (resReceiveEggHero_ == null) {
                            resReceiveEggHero_ = new ResReceiveEggHero();
                        }
                        input.ReadMessage(resReceiveEggHero_);
                        break;
                    }
                    // 18 is the packed form and 16 the single-value form of field 2; both land in
                    // the same list.
                    case 18:
                    case 16: {
                        learntList_.AddEntriesFrom(input, _repeated_learntList_codec);
                        break;
                    }
                }
            }
        }

        private readonly Google.Protobuf.Collections.RepeatedField<int> learntList_ = new Google.Protobuf.Collections.RepeatedField<int>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ResTeachReceiveEggHero() {
        }

        private static readonly Google.Protobuf.MessageParser<ResTeachReceiveEggHero> _parser = new Google.Protobuf.MessageParser<ResTeachReceiveEggHero>(() => new ResTeachReceiveEggHero());
        /// <summary>
        /// Tag 18 makes the list serialize packed; it has to track LearntListFieldNumber.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<int> _repeated_learntList_codec
            = Google.Protobuf.FieldCodec.ForInt32(18);
    }

    /// <summary>
    /// Carries an optional ResSummonLottery as field 1 and an int list as field 2, with the same
    /// tags and merge behavior as the other two-field messages here.
    /// </summary>
    public sealed class ResTeachSummonLottery : Google.Protobuf.IMessage {
        public const int ResSummonLotteryFieldNumber = 1;
        /// <summary>
        /// Absent when null; no default instance is substituted on read.
        /// </summary>
        private ResSummonLottery resSummonLottery_;
        public const int LearntListFieldNumber = 2;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ResTeachSummonLottery> Parser {
            get {
                return _parser;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ResSummonLottery ResSummonLottery {
            get {
                return resSummonLottery_;
            }
            set {
                // Null is accepted and simply omits field 1 when writing.
                resSummonLottery_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<int> LearntList {
            get {
                return learntList_;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (resSummonLottery_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(ResSummonLottery);
            }
            learntList_.WriteTo(output, _repeated_learntList_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int num = 0;

            if (resSummonLottery_ != null) {
                // The leading 1 is the single tag byte for field 1.
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ResSummonLottery);
            }
            // Contributes 0 for an empty list, otherwise tag, length prefix and varint payload.
            num += learntList_.CalculateSize(_repeated_learntList_codec);

            return num;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint num;
            while ((num = input.ReadTag()) != 0u) {
                switch (num) {
                    default:
                    input.SkipLastField();
                    break;
                    case 10: {
                        // Created on first occurrence; later occurrences of tag 10 merge fields
                        // into it.
                        if (resSummonLottery_ == null) {
                            resSummonLottery_ = new ResSummonLottery();
                        }
                        input.ReadMessage(resSummonLottery_);
                        break;
                    }
                    case 18:
                    // Single varints (16) and packed runs (18) both append to the list.
                    case 16: {
                        learntList_.AddEntriesFrom(input, _repeated_learntList_codec);
                        break;
                    }
                }
            }
        }

        private readonly Google.Protobuf.Collections.RepeatedField<int> learntList_ = new Google.Protobuf.Collections.RepeatedField<int>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ResTeachSummonLottery() {
        }

        private static readonly Google.Protobuf.MessageParser<ResTeachSummonLottery> _parser = new Google.Protobuf.MessageParser<ResTeachSummonLottery>(() => new ResTeachSummonLottery());
        /// <summary>
        /// Packed tag 18 for field 2.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<int> _repeated_learntList_codec
            = Google.Protobuf.FieldCodec.ForInt32(18);
    }

    /// <summary>
    /// Optional ResPassStage as field 1 plus an int list as field 2, encoded and merged the same
    /// way as ResTeachAcceGetEgg.
    /// </summary>
    public sealed class ResTeachPassStage : Google.Protobuf.IMessage {
        public const int ResPassStageFieldNumber = 1;
        /// <summary>
        /// Null means not present on the wire.
        /// </summary>
        private ResPassStage resPassStage_;
        public const int LearntListFieldNumber = 2;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ResTeachPassStage> Parser {
            get {
                return _parser;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ResPassStage ResPassStage {
            get {
                return resPassStage_;
            }
            set {
                resPassStage_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<int> LearntList {
            get {
                return learntList_;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (resPassStage_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(ResPassStage);
            }
            learntList_.WriteTo(output, _repeated_learntList_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int num = 0;

            if (resPassStage_ != null) {
                // Tag byte plus ComputeMessageSize, which already includes the nested length
                // prefix.
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ResPassStage);
            }
            num += learntList_.CalculateSize(_repeated_learntList_codec);

            return num;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint num;
            while ((num = input.ReadTag()) != 0u) {
                switch (num) {
                    default:
                    input.SkipLastField();
                    break;
                    case 10: {
                        // Reuses an existing nested object, so a second tag 10 merges into it.
                        if (resPassStage_ == null) {
                            resPassStage_ = new ResPassStage();
                        }
                        input.ReadMessage(resPassStage_);
                        break;
                    }
                    // Accepts both packed and unpacked forms of field 2.
                    case 18:
                    case 16: {
                        learntList_.AddEntriesFrom(input, _repeated_learntList_codec);
                        break;
                    }
                }
            }
        }

        private readonly Google.Protobuf.Collections.RepeatedField<int> learntList_ = new Google.Protobuf.Collections.RepeatedField<int>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ResTeachPassStage() {
        }

        private static readonly Google.Protobuf.MessageParser<ResTeachPassStage> _parser = new Google.Protobuf.MessageParser<ResTeachPassStage>(() => new ResTeachPassStage());
        /// <summary>
        /// Tag 18 gives packed output for the list.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<int> _repeated_learntList_codec
            = Google.Protobuf.FieldCodec.ForInt32(18);
    }

    /// <summary>
    /// Optional ResHeroFragmentConvert as field 1 and an int list as field 2, using tags 10 and
    /// 18/16 as in the other messages here.
    /// </summary>
    public sealed class ResTeachHeroFragmentConvert : Google.Protobuf.IMessage {
        public const int ResHeroFragmentConvertFieldNumber = 1;
        /// <summary>
        /// Left null until set or read; null suppresses field 1 in output.
        /// </summary>
        private ResHeroFragmentConvert resHeroFragmentConvert_;
        public const int LearntListFieldNumber = 2;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ResTeachHeroFragmentConvert> Parser {
            get {
                return _parser;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ResHeroFragmentConvert ResHeroFragmentConvert {
            get {
                return resHeroFragmentConvert_;
            }
            set {
                resHeroFragmentConvert_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<int> LearntList {
            get {
                return learntList_;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (resHeroFragmentConvert_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(ResHeroFragmentConvert);
            }
            learntList_.WriteTo(output, _repeated_learntList_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int num = 0;

            if (resHeroFragmentConvert_ != null) {
                // One tag byte plus the prefixed size of the nested message.
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ResHeroFragmentConvert);
            }
            // An empty list adds 0.
            num += learntList_.CalculateSize(_repeated_learntList_codec);

            return num;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint num;
            while ((num = input.ReadTag()) != 0u) {
                switch (num) {
                    default:
                    input.SkipLastField();
                    break;
                    case 10: {
                        // First occurrence allocates the nested object, and later ones merge into
                        // it.
                        if (resHeroFragmentConvert_ == null) {
                            resHeroFragmentConvert_ = new ResHeroFragmentConvert();
                        }
                        input.ReadMessage(resHeroFragmentConvert_);
                        break;
                    }
                    // Field 2 decodes from either its packed tag (18) or its varint tag (16).
                    case 18:
                    case 16: {
                        learntList_.AddEntriesFrom(input, _repeated_learntList_codec);
                        break;
                    }
                }
            }
        }

        private readonly Google.Protobuf.Collections.RepeatedField<int> learntList_ = new Google.Protobuf.Collections.RepeatedField<int>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ResTeachHeroFragmentConvert() {
        }

        private static readonly Google.Protobuf.MessageParser<ResTeachHeroFragmentConvert> _parser = new Google.Protobuf.MessageParser<ResTeachHeroFragmentConvert>(() => new ResTeachHeroFragmentConvert());
        /// <summary>
        /// Must match field 2 with wire type 2, giving 18.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<int> _repeated_learntList_codec
            = Google.Protobuf.FieldCodec.ForInt32(18);
    }

    /// <summary>
    /// Optional ResHeroLevelUp as field 1 and an int list as field 2, same tags and merge rules as
    /// ResTeachAcceGetEgg.
    /// </summary>
    public sealed class ResTeachHeroLevelUp : Google.Protobuf.IMessage {
        public const int ResHeroLevelUpFieldNumber = 1;
        /// <summary>
        /// Null means field 1 is absent.
        /// </summary>
        private ResHeroLevelUp resHeroLevelUp_;
        public const int LearntListFieldNumber = 2;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ResTeachHeroLevelUp> Parser {
            get {
                return _parser;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ResHeroLevelUp ResHeroLevelUp {
            get {
                return resHeroLevelUp_;
            }
            set {
                resHeroLevelUp_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<int> LearntList {
            get {
                return learntList_;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (resHeroLevelUp_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(ResHeroLevelUp);
            }
            learntList_.WriteTo(output, _repeated_learntList_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int num = 0;

            if (resHeroLevelUp_ != null) {
                // 1 byte for tag 10, then the length-prefixed nested size.
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ResHeroLevelUp);
            }
            num += learntList_.CalculateSize(_repeated_learntList_codec);

            return num;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint num;
            while ((num = input.ReadTag()) != 0u) {
                switch (num) {
                    default:
                    input.SkipLastField();
                    break;
                    case 10: {
                        // Allocated only if not already present.
                        if (resHeroLevelUp_ == null) {
                            resHeroLevelUp_ = new ResHeroLevelUp();
                        }
                        input.ReadMessage(resHeroLevelUp_);
                        break;
                    }
                    // Both wire forms of field 2 feed the same list.
                    case 18:
                    case 16: {
                        learntList_.AddEntriesFrom(input, _repeated_learntList_codec);
                        break;
                    }
                }
            }
        }

        private readonly Google.Protobuf.Collections.RepeatedField<int> learntList_ = new Google.Protobuf.Collections.RepeatedField<int>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ResTeachHeroLevelUp() {
        }

        private static readonly Google.Protobuf.MessageParser<ResTeachHeroLevelUp> _parser = new Google.Protobuf.MessageParser<ResTeachHeroLevelUp>(() => new ResTeachHeroLevelUp());
        /// <summary>
        /// Packed codec, tag 18.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<int> _repeated_learntList_codec
            = Google.Protobuf.FieldCodec.ForInt32(18);
    }

    /// <summary>
    /// Optional ResUpdateHeroTeamPos as field 1 and an int list as field 2, with the same encoding
    /// and merge behavior as the sibling messages.
    /// </summary>
    public sealed class ResTeachUpdateHeroTeamPos : Google.Protobuf.IMessage {
        public const int ResUpdateHeroTeamPosFieldNumber = 1;
        /// <summary>
        /// Null omits field 1 from output.
        /// </summary>
        private ResUpdateHeroTeamPos resUpdateHeroTeamPos_;
        public const int LearntListFieldNumber = 2;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ResTeachUpdateHeroTeamPos> Parser {
            get {
                return _parser;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ResUpdateHeroTeamPos ResUpdateHeroTeamPos {
            get {
                return resUpdateHeroTeamPos_;
            }
            set {
                resUpdateHeroTeamPos_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<int> LearntList {
            get {
                return learntList_;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (resUpdateHeroTeamPos_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(ResUpdateHeroTeamPos);
            }
            learntList_.WriteTo(output, _repeated_learntList_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int num = 0;

            if (resUpdateHeroTeamPos_ != null) {
                // Tag byte plus length-prefixed nested size.
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ResUpdateHeroTeamPos);
            }
            num += learntList_.CalculateSize(_repeated_learntList_codec);

            return num;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint num;
            while ((num = input.ReadTag()) != 0u) {
                switch (num) {
                    default:
                    input.SkipLastField();
                    break;
                    case 10: {
                        // Later tag-10 occurrences merge into this instance.
                        if (resUpdateHeroTeamPos_ == null) {
                            resUpdateHeroTeamPos_ = new ResUpdateHeroTeamPos();
                        }
                        input.ReadMessage(resUpdateHeroTeamPos_);
                        break;
                    }
                    // Accepts packed (18) and single (16) encodings for field 2.
                    case 18:
                    case 16: {
                        learntList_.AddEntriesFrom(input, _repeated_learntList_codec);
                        break;
                    }
                }
            }
        }

        private readonly Google.Protobuf.Collections.RepeatedField<int> learntList_ = new Google.Protobuf.Collections.RepeatedField<int>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ResTeachUpdateHeroTeamPos() {
        }

        private static readonly Google.Protobuf.MessageParser<ResTeachUpdateHeroTeamPos> _parser = new Google.Protobuf.MessageParser<ResTeachUpdateHeroTeamPos>(() => new ResTeachUpdateHeroTeamPos());
        /// <summary>
        /// Tag 18 selects packed encoding.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<int> _repeated_learntList_codec
            = Google.Protobuf.FieldCodec.ForInt32(18);
    }

    /// <summary>
    /// Optional ResWearEquip as field 1 and an int list as field 2, in the same layout as the other
    /// two-field messages in this file.
    /// </summary>
    public sealed class ResTeachWearEquip : Google.Protobuf.IMessage {
        public const int ResWearEquipFieldNumber = 1;
        /// <summary>
        /// Null means field 1 is not sent.
        /// </summary>
        private ResWearEquip resWearEquip_;
        public const int LearntListFieldNumber = 2;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ResTeachWearEquip> Parser {
            get {
                return _parser;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ResWearEquip ResWearEquip {
            get {
                return resWearEquip_;
            }
            set {
                resWearEquip_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<int> LearntList {
            get {
                return learntList_;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (resWearEquip_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(ResWearEquip);
            }
            learntList_.WriteTo(output, _repeated_learntList_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int num = 0;

            if (resWearEquip_ != null) {
                // 1 tag byte plus the length-prefixed nested message.
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ResWearEquip);
            }
            num += learntList_.CalculateSize(_repeated_learntList_codec);

            return num;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint num;
            while ((num = input.ReadTag()) != 0u) {
                switch (num) {
                    default:
                    input.SkipLastField();
                    break;
                    case 10: {
                        // Instantiated on the first tag 10 read.
                        if (resWearEquip_ == null) {
                            resWearEquip_ = new ResWearEquip();
                        }
                        input.ReadMessage(resWearEquip_);
                        break;
                    }
                    // Packed and unpacked field-2 entries both append here.
                    case 18:
                    case 16: {
                        learntList_.AddEntriesFrom(input, _repeated_learntList_codec);
                        break;
                    }
                }
            }
        }

        private readonly Google.Protobuf.Collections.RepeatedField<int> learntList_ = new Google.Protobuf.Collections.RepeatedField<int>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ResTeachWearEquip() {
        }

        private static readonly Google.Protobuf.MessageParser<ResTeachWearEquip> _parser = new Google.Protobuf.MessageParser<ResTeachWearEquip>(() => new ResTeachWearEquip());
        /// <summary>
        /// Packed tag 18 for field 2.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<int> _repeated_learntList_codec
            = Google.Protobuf.FieldCodec.ForInt32(18);
    }

    /// <summary>
    /// Request with a string in field 1 (tag 10) and an int in field 2 (tag 16). Both use
    /// default-value omission, so an empty string or a zero is never written and reads back as the
    /// default.
    /// </summary>
    public sealed class ReqTeachPubOver : Google.Protobuf.IMessage {
        public const int UserIdFieldNumber = 1;
        /// <summary>
        /// Starts as the empty string, so UserId.Length in WriteTo and CalculateSize never sees
        /// null.
        /// </summary>
        private string userId_ = "";
        public const int UserEggIDFieldNumber = 2;
        /// <summary>
        /// Field 2 is a varint: (2 &lt;&lt; 3) | 0 = 16.
        /// </summary>
        private int userEggID_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ReqTeachPubOver> Parser {
            get {
                return _parser;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string UserId {
            get {
                return userId_;
            }
            set {
                // CheckNotNull throws ArgumentNullException for null, which keeps the non-null
                // rule that the Length checks rely on.
                userId_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int UserEggID {
            get {
                return userEggID_;
            }
            set {
                userEggID_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            // An empty string is omitted, and a receiver reads the missing field as "".
            if (UserId.Length != 0) {
                output.WriteRawTag(10);
                // WriteString emits a varint byte length and then the UTF-8 bytes.
                output.WriteString(UserId);
            }
            // Zero is omitted, so an explicit 0 is indistinguishable from an absent value.
            if (UserEggID != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(UserEggID);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int num = 0;

            if (UserId.Length != 0) {
                // ComputeStringSize covers the length prefix and UTF-8 bytes: "abc" costs 1 + (1 +
                // 3) = 5 bytes.
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(UserId);
            }
            if (UserEggID != 0) {
                // For 150 the varint is 2 bytes, giving 3. A negative ID costs 1 + 10 = 11 bytes.
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(UserEggID);
            }

            return num;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint num;
            while ((num = input.ReadTag()) != 0u) {
                switch (num) {
                    default:
                    input.SkipLastField();
                    break;
                    case 10: {
                        // Goes through the setter; ReadString returns a string, so the null check
                        // passes.
                        UserId = input.ReadString();
                        break;
                    }
                    case 16: {
                        // Reads the varint and truncates it to 32 bits.
                        UserEggID = input.ReadInt32();
                        break;
                    }
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ReqTeachPubOver() {
        }

        /// <summary>
        /// Factory yields a fresh instance with UserId "" and UserEggID 0.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<ReqTeachPubOver> _parser = new Google.Protobuf.MessageParser<ReqTeachPubOver>(() => new ReqTeachPubOver());
    }

    /// <summary>
    /// Response with four fields. Field 1 is a nested ReqStatus (tag 10), field 2 an int (tag 16),
    /// field 3 a nested UserHeroInfo (tag 26), and field 4 an int list (tag 34 packed, or 32
    /// single).
    /// </summary>
    public sealed class ResTeachPubOver : Google.Protobuf.IMessage {
        public const int ReqStatusFieldNumber = 1;
        /// <summary>
        /// Null omits field 1.
        /// </summary>
        private ReqStatus reqStatus_;
        public const int DiamondFieldNumber = 2;
        /// <summary>
        /// A value of 0 is not written and reads back as 0.
        /// </summary>
        private int diamond_;
        /// <summary>
        /// (3 &lt;&lt; 3) | 2 = 26 for this length-delimited field.
        /// </summary>
        public const int NewHeroFieldNumber = 3;
        private UserHeroInfo newHero_;
        /// <summary>
        /// (4 &lt;&lt; 3) | 2 = 34 packed, and (4 &lt;&lt; 3) | 0 = 32 for a single varint.
        /// </summary>
        public const int LearntListFieldNumber = 4;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<ResTeachPubOver> Parser {
            get {
                return _parser;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ReqStatus ReqStatus {
            get {
                return reqStatus_;
            }
            set {
                // No null check; null leaves field 1 out of the output.
                reqStatus_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Diamond {
            get {
                return diamond_;
            }
            set {
                diamond_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public UserHeroInfo NewHero {
            get {
                return newHero_;
            }
            set {
                // Accepts null, which removes field 3 from output.
                newHero_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<int> LearntList {
            get {
                // Never null and shared for the object's lifetime; filled by MergeFrom and by
                // callers.
                return learntList_;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            if (reqStatus_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            if (Diamond != 0) {
                output.WriteRawTag(16);
                // A value of 150 is written as tag 16 then 0x96 0x01.
                output.WriteInt32(Diamond);
            }
            if (newHero_ != null) {
                output.WriteRawTag(26);
                // Tag 26, then a length prefix and the nested hero bytes.
                output.WriteMessage(NewHero);
            }
            // Packed under tag 34; nothing is written when the list is empty.
            learntList_.WriteTo(output, _repeated_learntList_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int num = 0;

            if (reqStatus_ != null) {
                // The same presence tests as WriteTo keep this sum equal to the written length.
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            if (Diamond != 0) {
                // 1 tag byte plus 1 to 10 varint bytes, 10 when Diamond is negative.
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Diamond);
            }
            if (newHero_ != null) {
                num += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(NewHero);
            }
            // For {5, 7}: tag 1 + length 1 + 2 value bytes = 4.
            num += learntList_.CalculateSize(_repeated_learntList_codec);

            return num;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint num;
            while ((num = input.ReadTag()) != 0u) {
                switch (num) {
                    default:
                    input.SkipLastField();
                    break;
                    case 26: {
                        // Created once; later tag-26 occurrences merge into the same hero object.
                        if (newHero_ == null) {
                            newHero_ = new UserHeroInfo();
                        }
                        input.ReadMessage(newHero_);
                        break;
                    }
                    // Both the packed (34) and single (32) forms append to the list.
                    case 34:
                    case 32: {
                        learntList_.AddEntriesFrom(input, _repeated_learntList_codec);
                        break;
                    }
                    case 10: {
                        // Lazily created, so repeated tag-10 data merges into one ReqStatus.
                        if (reqStatus_ == null) {
                            reqStatus_ = new ReqStatus();
                        }
                        input.ReadMessage(reqStatus_);
                        break;
                    }
                    case 16: {
                        // The last Diamond value read overwrites earlier ones.
                        Diamond = input.ReadInt32();
                        break;
                    }
                }
            }
        }

        private readonly Google.Protobuf.Collections.RepeatedField<int> learntList_ = new Google.Protobuf.Collections.RepeatedField<int>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ResTeachPubOver() {
        }

        private static readonly Google.Protobuf.MessageParser<ResTeachPubOver> _parser = new Google.Protobuf.MessageParser<ResTeachPubOver>(() => new ResTeachPubOver());
        /// <summary>
        /// Tag 34 must match field 4 with wire type 2, unlike the tag 18 used by the other messages
        /// in this file.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<int> _repeated_learntList_codec
            = Google.Protobuf.FieldCodec.ForInt32(34);
    }
}
