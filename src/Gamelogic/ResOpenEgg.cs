/*
 * Represents a reply about opening an egg, made of a status message, an egg number and two nested
 * messages, and encodes or decodes it in protocol buffer form. A nested message counts as absent
 * while it is null: WriteTo and CalculateSize skip it, and MergeFrom creates it only when its tag
 * appears. CalculateSize must match WriteTo byte for byte, because a parent that writes this
 * message uses that size as its length prefix.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace Gamelogic {
    public sealed class ResOpenEgg : pb::IMessage {
        private static readonly pb::MessageParser<ResOpenEgg> _parser = new pb::MessageParser<ResOpenEgg>(() => new ResOpenEgg());
        public const int ReqStatusFieldNumber = 1;
        /// <summary>
        /// Null means the status was not sent; the setter accepts null, and doing so removes field
        /// 1 from the output.
        /// </summary>
        private ReqStatus reqStatus_;
        public const int UserEggIDFieldNumber = 2;
        private int userEggID_;
        public const int HeroEggFieldNumber = 3;
        private HeroEgg heroEgg_;
        public const int RecruitTicketFieldNumber = 4;
        private GoodData recruitTicket_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ResOpenEgg> Parser { get { return _parser; } }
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
        public HeroEgg HeroEgg {
            get { return heroEgg_; }
            set {
                heroEgg_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public GoodData RecruitTicket {
            get { return recruitTicket_; }
            set {
                recruitTicket_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (reqStatus_ != null) {
                output.WriteRawTag(10);
                // WriteMessage writes the nested message's size as a varint prefix and then its
                // bytes, after tag 10 (field 1, length-delimited).
                output.WriteMessage(ReqStatus);
            }
            if (UserEggID != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(UserEggID);
            }
            if (heroEgg_ != null) {
                // Tags 26 and 34 are fields 3 and 4 as length-delimited values, while tag 16 above
                // is field 2 as a varint.
                output.WriteRawTag(26);
                output.WriteMessage(HeroEgg);
            }
            if (recruitTicket_ != null) {
                output.WriteRawTag(34);
                output.WriteMessage(RecruitTicket);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (reqStatus_ != null) {
                // Each nested field costs one tag byte plus ComputeMessageSize, which covers both
                // the length prefix and the body; a ReqStatus whose own size is 4 adds 1 + 1 + 4 =
                // 6.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            if (UserEggID != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserEggID);
            }
            if (heroEgg_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(HeroEgg);
            }
            if (recruitTicket_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(RecruitTicket);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch (tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                            // An existing ReqStatus is kept and merged into rather than replaced,
                            // so when field 1 appears twice, or MergeFrom runs on an already
                            // filled object, the fields of both copies combine.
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
                            // HeroEgg is built the first time tag 26 appears, and later
                            // occurrences merge into that same object.
                            if (heroEgg_ == null) {
                                heroEgg_ = new HeroEgg();
                            }
                            input.ReadMessage(heroEgg_);
                            break;
                        }
                    case 34: {
                            if (recruitTicket_ == null) {
                                recruitTicket_ = new GoodData();
                            }
                            input.ReadMessage(recruitTicket_);
                            break;
                        }
                }
            }
        }
    }
}
