/*
 * Reports the result of a pet star-up as a Protocol Buffers message. It holds a status
 * sub-message, the pet ID, the pet's data as a UserPetInfo sub-message and the consumed fragments
 * as a GoodData sub-message. Three of the four fields are nested messages, written only when
 * non-null and sized with their length prefixes. MergeFrom reuses an existing sub-message instance
 * when one is present and merges into it, so decoding into a populated message adds to it rather
 * than resetting it.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Gamelogic {

    /// <summary>
    ///  宠物升阶
    /// </summary>
    public sealed class ResPetStarUp : pb::IMessage {
        /// <summary>
        /// New messages from this factory have all three sub-messages null and UserPetId 0.
        /// </summary>
        private static readonly pb::MessageParser<ResPetStarUp> _parser = new pb::MessageParser<ResPetStarUp>(() => new ResPetStarUp());

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ResPetStarUp> Parser { get { return _parser; } }

        public const int ReqStatusFieldNumber = 1;
        /// <summary>
        /// Null is a valid state; no status is then written and CalculateSize adds nothing for it.
        /// </summary>
        private ReqStatus reqStatus_;
        /// <summary>
        ///  请求结果状态
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public ReqStatus ReqStatus {
            get { return reqStatus_; }
            set {
                reqStatus_ = value;
            }
        }

        public const int UserPetIdFieldNumber = 2;
        private int userPetId_;
        /// <summary>
        ///  宠物ID
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int UserPetId {
            get { return userPetId_; }
            set {
                userPetId_ = value;
            }
        }

        public const int PetFieldNumber = 3;
        /// <summary>
        /// The setter stores the given reference as is, so changes made through it later show up in
        /// this message's output.
        /// </summary>
        private UserPetInfo pet_;
        /// <summary>
        ///  宠物数据
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public UserPetInfo Pet {
            get { return pet_; }
            set {
                pet_ = value;
            }
        }

        public const int FragmentDataFieldNumber = 4;
        private GoodData fragmentData_;
        /// <summary>
        ///  消耗碎片数据
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public GoodData FragmentData {
            get { return fragmentData_; }
            set {
                fragmentData_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            // 10 = (1 << 3) | 2, a length-delimited sub-message.
            if (reqStatus_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(ReqStatus);
            }
            // Written as a varint under tag 16 only when non-zero.
            if (UserPetId != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(UserPetId);
            }
            if (pet_ != null) {
                // 26 = (3 << 3) | 2; the whole UserPetInfo is nested with its length ahead of it.
                output.WriteRawTag(26);
                output.WriteMessage(Pet);
            }
            if (fragmentData_ != null) {
                // 34 = (4 << 3) | 2 for the fragment GoodData.
                output.WriteRawTag(34);
                output.WriteMessage(FragmentData);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (reqStatus_ != null) {
                // One tag byte plus the nested size and its varint length; a 200-byte status adds
                // 1 + 2 + 200 = 203.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
            }
            if (UserPetId != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserPetId);
            }
            if (pet_ != null) {
                // The nested size is computed from the UserPetInfo as it stands now, so changing
                // Pet between sizing and writing would make the two disagree.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Pet);
            }
            if (fragmentData_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(FragmentData);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // ReadTag yields 0 at the end of input and stops the loop; anything unrecognised goes
            // to SkipLastField.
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
                        UserPetId = input.ReadInt32();
                        break;
                    }
                    case 26: {
                        // Pet is created on first sight of tag 26; later tag-26 records merge into
                        // it field by field.
                        if (pet_ == null) {
                            pet_ = new UserPetInfo();
                        }
                        input.ReadMessage(pet_);
                        break;
                    }
                    case 34: {
                        // Same create-once-then-merge rule for the fragment data under tag 34.
                        if (fragmentData_ == null) {
                            fragmentData_ = new GoodData();
                        }
                        input.ReadMessage(fragmentData_);
                        break;
                    }
                }
            }
        }

    }

}

#endregion Designer generated code
