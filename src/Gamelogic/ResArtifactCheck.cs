/*
 * Serializes a reply made of a nested ReqStatus message plus two int32 fields, a hero id and a new
 * artifact id. The scalars are omitted when zero, and the nested status is omitted only when its
 * reference is null. When decoding, MergeFrom reuses an existing ReqStatus instance instead of
 * replacing it, so data parsed into an already-filled message is merged field by field.
 */
namespace Gamelogic {
  public sealed class ResArtifactCheck : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<ResArtifactCheck> _parser = new Google.Protobuf.MessageParser<ResArtifactCheck>(() => new ResArtifactCheck());
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// A null value means field 1 is absent from the wire. It stays null until it is assigned or
    /// parsed.
    /// </summary>
    private ReqStatus reqStatus_;
    public const int UserHeroIdFieldNumber = 2;
    private int userHeroId_;
    public const int NewArtifactIDFieldNumber = 3;
    private int newArtifactID_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<ResArtifactCheck> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      // Null is accepted here, unlike the string setters in the request types, and it removes the
      // field from output.
      set {
        reqStatus_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserHeroId {
      get { return userHeroId_; }
      set {
        userHeroId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int NewArtifactID {
      get { return newArtifactID_; }
      set {
        newArtifactID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // Field 1 is written as tag 10, a length prefix, and then the ReqStatus bytes. A non-null
      // but empty ReqStatus still costs 2 bytes: the tag and a zero length.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (UserHeroId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserHeroId);
      }
      if (NewArtifactID != 0) {
        // Tag 24 is (3 << 3) | 0, a varint field 3.
        output.WriteRawTag(24);
        output.WriteInt32(NewArtifactID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize counts the length prefix together with the nested message size,
        // matching what WriteMessage emits.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (UserHeroId != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(UserHeroId);
      }
      if (NewArtifactID != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(NewArtifactID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // The instance is created only when missing. If field 1 appears twice, the second
            // occurrence is merged into the same object rather than replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            // Scalar fields are assigned directly, so the last occurrence wins.
            UserHeroId = input.ReadInt32();
            break;
          }
          case 24: {
            NewArtifactID = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
