/*
 * Represents the reply to receiving a hero from an egg: a status, the egg number, hero and egg
 * details, a reward count, a changed item and a RedDot message, with protocol buffer encoding and
 * decoding. WriteTo emits fields 1 through 7 in number order and drops nulls and zeros.
 * CalculateSize sums the same bytes for use as a length prefix or buffer size. MergeFrom rebuilds
 * the object tag by tag and creates a nested message only when its tag turns up. The three methods
 * share the private fields and must agree on tag numbers.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace Gamelogic {
    public sealed class ResReceiveEggHero : pb::IMessage {
        private static readonly pb::MessageParser<ResReceiveEggHero> _parser = new pb::MessageParser<ResReceiveEggHero>(() => new ResReceiveEggHero());
        public const int ReqStatusFieldNumber = 1;
        /// <summary>
        /// Nested message fields start null and stay null until they are set or read; null is how
        /// absence is expressed, since nothing is written for it.
        /// </summary>
        private ReqStatus reqStatus_;
        public const int UserEggIDFieldNumber = 2;
        private int userEggID_;
        public const int HeroInfoFieldNumber = 3;
        private UserHeroInfo heroInfo_;
        public const int HeroEggFieldNumber = 4;
        private HeroEgg heroEgg_;
        public const int RewardAmountFieldNumber = 5;
        /// <summary>
        /// Zero is the default for RewardAmount and UserEggID, so after a round trip a value of 0
        /// cannot be told apart from one that was never sent.
        /// </summary>
        private int rewardAmount_;
        public const int ChangeItemFieldNumber = 6;
        private GoodData changeItem_;
        public const int RedDotFieldNumber = 7;
        private RedDot redDot_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ResReceiveEggHero> Parser { get { return _parser; } }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ReqStatus ReqStatus {
            get { return reqStatus_; }
            set {
                reqStatus_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int UserEggID {
            get { return userEggID_; }
            set {
                userEggID_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public UserHeroInfo HeroInfo {
            get { return heroInfo_; }
            set {
                heroInfo_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public HeroEgg HeroEgg {
            get { return heroEgg_; }
            set {
                heroEgg_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int RewardAmount {
            get { return rewardAmount_; }
            set {
                rewardAmount_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public GoodData ChangeItem {
            get { return changeItem_; }
            set {
                changeItem_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public RedDot RedDot {
            get { return redDot_; }
            set {
                redDot_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (reqStatus_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            if (UserEggID != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(UserEggID);
            }
            if (heroInfo_ != null) {
                // Tag 26 is field 3 and tag 34 is field 4, both length-delimited; the varint
                // fields use wire type 0, which gives 16 for field 2 and 40 for field 5.
                output.WriteRawTag(26);
                output.WriteMessage(HeroInfo);
            }
            if (heroEgg_ != null) {
                output.WriteRawTag(34);
                output.WriteMessage(HeroEgg);
            }
            if (RewardAmount != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(RewardAmount);
            }
            if (changeItem_ != null) {
                // Tags 50 and 58 are fields 6 and 7, again as length-delimited nested messages.
                output.WriteRawTag(50);
                output.WriteMessage(ChangeItem);
            }
            if (redDot_ != null) {
                output.WriteRawTag(58);
                output.WriteMessage(RedDot);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (reqStatus_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            if (UserEggID != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserEggID);
            }
            if (heroInfo_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(HeroInfo);
            }
            if (heroEgg_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(HeroEgg);
            }
            if (RewardAmount != 0) {
                // Example: RewardAmount 100 fits in one varint byte and adds 1 + 1 = 2, while 200
                // needs two bytes and adds 3.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(RewardAmount);
            }
            if (changeItem_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ChangeItem);
            }
            if (redDot_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(RedDot);
            }
            // The total must equal what WriteTo emits; a mismatch would make the length prefix of
            // a containing message wrong.
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // Fields may arrive in any order because the switch assigns by tag, and the loop stops
            // when ReadTag reports 0 at the end of input.
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        // Tags not listed below, including a known field number with an unexpected
                        // wire type, are skipped whole.
                        input.SkipLastField();
                        break;
                    case 10: {
                            if (reqStatus_ == null) {
                                reqStatus_ = new ReqStatus();
                            }
                            input.ReadMessage(reqStatus_);
                            break;
                        }
                    case 16: {
                            UserEggID = input.ReadInt32();
                            break;
                        }
                    case 26: {
                            // If heroInfo_ already holds an object, ReadMessage merges into it, so
                            // repeated field 3 data combines instead of replacing what is there.
                            if (heroInfo_ == null) {
                                heroInfo_ = new UserHeroInfo();
                            }
                            input.ReadMessage(heroInfo_);
                            break;
                        }
                    case 34: {
                            if (heroEgg_ == null) {
                                heroEgg_ = new HeroEgg();
                            }
                            input.ReadMessage(heroEgg_);
                            break;
                        }
                    case 40: {
                            RewardAmount = input.ReadInt32();
                            break;
                        }
                    case 50: {
                            if (changeItem_ == null) {
                                changeItem_ = new GoodData();
                            }
                            input.ReadMessage(changeItem_);
                            break;
                        }
                    case 58: {
                            // RedDot is created on first use like the other nested fields, so null
                            // remains the sign that tag 58 never arrived.
                            if (redDot_ == null) {
                                redDot_ = new RedDot();
                            }
                            input.ReadMessage(redDot_);
                            break;
                        }
                }
            }
        }
    }
}
