/*
 * Carries a ReqStatus, an int32 Segment and a KnockoutRoundInfoList in the Protocol Buffers wire
 * format. WriteTo and CalculateSize include the two nested messages only when they are non-null,
 * and leave Segment out when it is zero. MergeFrom creates each nested message the first time its
 * tag appears and merges any later occurrence into the same object.
 */
using pb = global::Google.Protobuf;

namespace Gamelogic
{
    public sealed class ResGetGuildKnockoutInfo : pb::IMessage
    {
        private static readonly pb::MessageParser<ResGetGuildKnockoutInfo> _parser = new pb::MessageParser<ResGetGuildKnockoutInfo>(() => new ResGetGuildKnockoutInfo());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<ResGetGuildKnockoutInfo> Parser { get { return _parser; } }

        /// <summary>Field number for the "ReqStatus" field.</summary>
        public const int ReqStatusFieldNumber = 1;
        private ReqStatus reqStatus_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ReqStatus ReqStatus {
          get { return reqStatus_; }
          set {
            reqStatus_ = value;
          }
        }

        /// <summary>Field number for the "Segment" field.</summary>
        public const int SegmentFieldNumber = 2;
        /// <summary>
        /// A Segment of 0 is the wire default, so it is never sent and reads back as 0 when absent.
        /// </summary>
        private int segment_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int Segment {
          get { return segment_; }
          set {
            segment_ = value;
          }
        }

        /// <summary>Field number for the "KnockoutCompleteInfo" field.</summary>
        public const int KnockoutCompleteInfoFieldNumber = 3;
        /// <summary>
        /// Null means absent; the setter allows null, and WriteTo then omits field 3.
        /// </summary>
        private global::Gamelogic.KnockoutRoundInfoList knockoutCompleteInfo_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Gamelogic.KnockoutRoundInfoList KnockoutCompleteInfo {
          get { return knockoutCompleteInfo_; }
          set {
            knockoutCompleteInfo_ = value;
          }
        }

        /// <summary>
        /// Tags: 10 is field 1 length-delimited, 16 is field 2 as a varint, 26 is field 3
        /// length-delimited. Each nested message goes out only when non-null, preceded by its
        /// length.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
          if (reqStatus_ != null) {
            output.WriteRawTag(10);
            output.WriteMessage(ReqStatus);
          }
          // A negative Segment would be sign-extended to a ten-byte varint.
          if (Segment != 0) {
            output.WriteRawTag(16);
            output.WriteInt32(Segment);
          }
          if (knockoutCompleteInfo_ != null) {
            output.WriteRawTag(26);
            output.WriteMessage(KnockoutCompleteInfo);
          }
        }

        /// <summary>
        /// Example: only Segment 3 set gives 1 + 1 = 2 bytes. Adding a KnockoutCompleteInfo whose
        /// own size is 0 adds 1 + 1 = 2 more, since an empty nested message still costs its tag and
        /// a zero length byte.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
          int size = 0;
          if (reqStatus_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
          }
          if (Segment != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(Segment);
          }
          if (knockoutCompleteInfo_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(KnockoutCompleteInfo);
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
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
                Segment = input.ReadInt32();
                break;
              }
              // Merges into an existing KnockoutCompleteInfo rather than replacing it, so repeated
              // occurrences combine.
              case 26: {
                if (knockoutCompleteInfo_ == null) {
                  knockoutCompleteInfo_ = new global::Gamelogic.KnockoutRoundInfoList();
                }
                input.ReadMessage(knockoutCompleteInfo_);
                break;
              }
            }
          }
        }
    }
}
