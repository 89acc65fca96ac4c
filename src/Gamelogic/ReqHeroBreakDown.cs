/*
 * Holds a request made of a user id string, a list of int hero ids and an int type, and converts
 * it to and from the protobuf wire format. WriteTo emits the fields in field-number order and
 * skips an empty string or a zero type. CalculateSize applies the same checks, so its byte count
 * matches what WriteTo writes. MergeFrom reads tags until the input ends, overwriting the scalars
 * and appending to the list. The static Parser makes a fresh instance for each parse.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  public sealed class ReqHeroBreakDown : pb::IMessage {
    private static readonly pb::MessageParser<ReqHeroBreakDown> _parser = new pb::MessageParser<ReqHeroBreakDown>(() => new ReqHeroBreakDown());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqHeroBreakDown> Parser { get { return _parser; } }

    /// <summary>Field number for the "UserId" field.</summary>
    public const int UserIdFieldNumber = 1;

    private string userId_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserId {
      get { return userId_; }
      set {
        // A null value throws here, so WriteTo and CalculateSize can read UserId.Length without
        // checking for null.
        userId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "UserHeroIDList" field.</summary>
    public const int UserHeroIDListFieldNumber = 2;
    /// <summary>
    /// 18 is (2 &lt;&lt; 3) | 2, field 2 with the length-delimited wire type, so the list is
    /// written packed: one tag and one length, then all the varints.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_userHeroIDList_codec
        = pb::FieldCodec.ForInt32(18);
    private readonly pbc::RepeatedField<int> userHeroIDList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> UserHeroIDList {
      get { return userHeroIDList_; }
    }

    /// <summary>Field number for the "Type" field.</summary>
    public const int TypeFieldNumber = 3;

    private int type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserId);
      }
      // An empty list writes nothing, not even a tag.
      userHeroIDList_.WriteTo(output, _repeated_userHeroIDList_codec);
      if (Type != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Type);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserId);
      }
      size += userHeroIDList_.CalculateSize(_repeated_userHeroIDList_codec);
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. Tags this class does not know
      // go to default and are skipped rather than failing the parse.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            UserId = input.ReadString();
            break;
          }
          // Field 2 is accepted both packed (tag 18) and as single varints (tag 16, (2 << 3) | 0).
          // Both add to the existing list instead of replacing it.
          case 18:
          case 16: {
            userHeroIDList_.AddEntriesFrom(input, _repeated_userHeroIDList_codec);
            break;
          }
          case 24: {
            Type = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
