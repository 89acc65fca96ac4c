/*
 * Encodes a reply made of a nested ReqStatus message, an int32 count and a bool flag in the
 * protobuf wire format. The nested message counts as present only when the field is non-null,
 * while the scalars are omitted at 0 or false. MergeFrom creates the nested object on first sight
 * and merges into it afterwards.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using System.Timers;
namespace Gamelogic{
public sealed class ResHeroCommentLikeHero : pb::IMessage
{
  private static readonly pb::MessageParser<ResHeroCommentLikeHero> _parser = new pb::MessageParser<ResHeroCommentLikeHero>(() => new ResHeroCommentLikeHero());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ResHeroCommentLikeHero> Parser { get { return _parser; } }

  public const int ReqStatusFieldNumber = 1;
  /// <summary>
  /// Null means absent. WriteTo and CalculateSize test this field for null rather than for a
  /// default value.
  /// </summary>
  private ReqStatus reqStatus_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ReqStatus ReqStatus {
    get { return reqStatus_; }
    set {
      reqStatus_ = value;
    }
  }

  public const int LikeFieldNumber = 2;
  private int like_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Like {
    get { return like_; }
    set {
      like_ = value;
    }
  }

  public const int IsLikeFieldNumber = 3;
  private bool isLike_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsLike {
    get { return isLike_; }
    set {
      isLike_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (reqStatus_ != null) {
      output.WriteRawTag(10);
      // WriteMessage emits a length prefix and then the nested message's own bytes.
      output.WriteMessage(ReqStatus);
    }
    if (Like != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Like);
    }
    if (IsLike != false) {
      output.WriteRawTag(24);
      output.WriteBool(IsLike);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (reqStatus_ != null) {
      // ComputeMessageSize includes the nested length prefix, so the 1 only adds the tag byte.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
    }
    if (Like != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Like);
    }
    if (IsLike != false) {
      // One tag byte plus one byte for the bool, which is encoded as a single-byte varint.
      size += 1 + 1;
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          // A second tag 10 merges into the same object instead of replacing it, so its fields
          // combine with the earlier ones.
          if (reqStatus_ == null) {
            reqStatus_ = new ReqStatus();
          }
          input.ReadMessage(reqStatus_);
          break;
        }
        case 16: {
          Like = input.ReadInt32();
          break;
        }
        case 24: {
          // Tag 24 is field 3, read as a varint and turned into a bool.
          IsLike = input.ReadBool();
          break;
        }
      }
    }
  }
}
}
