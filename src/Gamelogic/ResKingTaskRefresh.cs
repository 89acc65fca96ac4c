/*
 * Holds a task-refresh reply as a protobuf message: an optional nested status, a diamond count, a
 * list of task records and a refresh cost. WriteTo and CalculateSize test the same conditions in
 * the same order, so the computed size equals the bytes written. MergeFrom reads the fields back
 * by tag, appending tasks and merging the status into any existing instance.
 */
using System.Diagnostics;

using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace Gamelogic
{
    public sealed class ResKingTaskRefresh : IMessage
    {
        [DebuggerNonUserCode]
        public static MessageParser<ResKingTaskRefresh> Parser { get { return _parser; } }

        private readonly RepeatedField<KingTaskData> kingTaskDataList_ = new RepeatedField<KingTaskData>();
        private static readonly MessageParser<ResKingTaskRefresh> _parser = new MessageParser<ResKingTaskRefresh>(() => new ResKingTaskRefresh());
        /// <summary>
        /// Tag 26 is field 3, length-delimited. Each KingTaskData is written as its own tagged,
        /// length-prefixed entry.
        /// </summary>
        private static readonly FieldCodec<KingTaskData> _repeated_kingTaskDataList_codec
            = FieldCodec.ForMessage(26, KingTaskData.Parser);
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

        public const int DiamondFieldNumber = 2;
        private int diamond_;
        [DebuggerNonUserCode]
        public int Diamond
        {
            get { return diamond_; }
            set
            {
                diamond_ = value;
            }
        }

        public const int KingTaskDataListFieldNumber = 3;
        [DebuggerNonUserCode]
        public RepeatedField<KingTaskData> KingTaskDataList
        {
            get { return kingTaskDataList_; }
        }

        public const int NewRefreshCostFieldNumber = 4;
        private int newRefreshCost_;
        [DebuggerNonUserCode]
        public int NewRefreshCost
        {
            get { return newRefreshCost_; }
            set
            {
                newRefreshCost_ = value;
            }
        }

        [DebuggerNonUserCode]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // A null status is left out entirely. A set status is written even if all of its own
            // fields are default, costing at least its tag and a zero length.
            if (reqStatus_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            // A Diamond or NewRefreshCost of zero is a proto3 default and produces no bytes, so a
            // reader sees zero either way.
            if (Diamond != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Diamond);
            }
            // The list sits between fields 2 and 4 so that output stays in field-number order. An
            // empty list adds nothing.
            kingTaskDataList_.WriteTo(output, _repeated_kingTaskDataList_codec);
            if (NewRefreshCost != 0)
            {
                output.WriteRawTag(32);
                output.WriteInt32(NewRefreshCost);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            if (reqStatus_ != null)
            {
                // For example, a status whose body is 4 bytes adds 1 for tag 10, 1 for the length
                // varint and 4 for the body, 6 in total.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            if (Diamond != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Diamond);
            }
            // Each task entry costs one tag byte, its length varint and its body, and an empty
            // list costs 0.
            size += kingTaskDataList_.CalculateSize(_repeated_kingTaskDataList_codec);
            if (NewRefreshCost != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(NewRefreshCost);
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // A zero tag marks end of input. Unknown tags fall to SkipLastField, and repeated
            // scalar tags keep the last value read.
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                        {
                            // The status is created only when absent and otherwise merged into, so
                            // a second tag 10 updates the same instance.
                            if (reqStatus_ == null)
                            {
                                reqStatus_ = new ReqStatus();
                            }
                            input.ReadMessage(reqStatus_);
                            break;
                        }
                    case 16:
                        {
                            Diamond = input.ReadInt32();
                            break;
                        }
                    case 26:
                        {
                            // Task records are appended, so parsing into a reused instance keeps
                            // any tasks already present.
                            kingTaskDataList_.AddEntriesFrom(input, _repeated_kingTaskDataList_codec);
                            break;
                        }
                    case 32:
                        {
                            NewRefreshCost = input.ReadInt32();
                            break;
                        }
                }
            }
        }

    }

}
