/*
 * Holds a grid-unlock reply as a protobuf message: an optional nested status and three integer
 * fields. WriteTo skips a null status and zero integers. CalculateSize applies the same conditions
 * so its total matches what WriteTo emits. MergeFrom reads the fields back by tag, overwriting
 * integers with the last value seen and merging the status in place.
 */
using System.Diagnostics;

using Google.Protobuf;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace Gamelogic
{
    public sealed class ResUnlockAdventureGrid : IMessage
    {
        [DebuggerNonUserCode]
        public static MessageParser<ResUnlockAdventureGrid> Parser { get { return _parser; } }

        private static readonly MessageParser<ResUnlockAdventureGrid> _parser = new MessageParser<ResUnlockAdventureGrid>(() => new ResUnlockAdventureGrid());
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

        /// <summary>
        /// Here GridId is field 2, encoded with tag 16. ReqAdventureGridOperation carries its grid
        /// id as field 1 with tag 8, so the two messages do not share a wire layout.
        /// </summary>
        public const int GridIdFieldNumber = 2;
        private int gridId_;
        [DebuggerNonUserCode]
        public int GridId
        {
            get { return gridId_; }
            set
            {
                gridId_ = value;
            }
        }

        public const int GridTypeFieldNumber = 3;
        private int gridType_;
        [DebuggerNonUserCode]
        public int GridType
        {
            get { return gridType_; }
            set
            {
                gridType_ = value;
            }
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

        [DebuggerNonUserCode]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // A null status is omitted. A non-null one is written as tag 10, then its length, then
            // its body.
            if (reqStatus_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            // The zero checks mean a GridId, GridType or Stamina of 0 is never sent, so a reader
            // cannot tell zero from absent.
            if (GridId != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(GridId);
            }
            if (GridType != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(GridType);
            }
            if (Stamina != 0)
            {
                output.WriteRawTag(32);
                output.WriteInt32(Stamina);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            if (reqStatus_ != null)
            {
                // The 1 is the one-byte tag 10, and ComputeMessageSize includes the length prefix.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            if (GridId != 0)
            {
                // For example, GridId 12, GridType 3 and Stamina 40 with no status give 2 + 2 + 2
                // = 6 bytes, since each value fits in a one-byte varint after its one-byte tag.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridId);
            }
            if (GridType != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridType);
            }
            if (Stamina != 0)
            {
                // A negative Stamina would be sign-extended to a ten-byte varint, adding 11 bytes
                // instead of 2.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Stamina);
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at end of input, which ends the loop. Unknown tags are skipped
            // rather than rejected.
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 10:
                        {
                            // An existing status is merged into instead of replaced, so repeated
                            // tag 10 entries combine.
                            if (reqStatus_ == null)
                            {
                                reqStatus_ = new ReqStatus();
                            }
                            input.ReadMessage(reqStatus_);
                            break;
                        }
                    case 16:
                        {
                            GridId = input.ReadInt32();
                            break;
                        }
                    case 24:
                        {
                            // Tag 24 is field 3 as a varint. If it repeats, the last value read
                            // overwrites earlier ones, as with the other integer fields.
                            GridType = input.ReadInt32();
                            break;
                        }
                    case 32:
                        {
                            Stamina = input.ReadInt32();
                            break;
                        }
                }
            }
        }

    }

}
