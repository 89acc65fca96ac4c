/*
 * Carries a string name, two 64-bit identifiers and an integer in protocol buffer form, using
 * field numbers 1, 2, 3 and 8. WriteTo and CalculateSize share the same skip-if-default tests, and
 * MergeFrom reads the four tags back. Input carrying any other field number, such as 4 through 7,
 * is skipped and that data is not kept.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Login {

  /// <summary>
  /// 切换区服
  /// </summary>
  public sealed class ReqSwitchDistrict : pb::IMessage {
    private static readonly pb::MessageParser<ReqSwitchDistrict> _parser = new pb::MessageParser<ReqSwitchDistrict>(() => new ReqSwitchDistrict());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqSwitchDistrict> Parser { get { return _parser; } }

    public ReqSwitchDistrict() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SdkUserName {
      get { return sdkUserName_; }
      set {
        // CheckNotNull rejects null by throwing, which keeps SdkUserName non-null so its Length
        // can be read unguarded.
        sdkUserName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int SdkUserNameFieldNumber = 1;
    private string sdkUserName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long UserID {
      get { return userID_; }
      set {
        userID_ = value;
      }
    }

    public const int UserIDFieldNumber = 2;
    private long userID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long DistrictID {
      get { return districtID_; }
      set {
        districtID_ = value;
      }
    }

    public const int DistrictIDFieldNumber = 3;
    private long districtID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LanguageType {
      get { return languageType_; }
      set {
        languageType_ = value;
      }
    }

    /// <summary>
    /// Field number 8 gives tag 64 (8 &lt;&lt; 3 with wire type 0), which is still a one-byte tag.
    /// </summary>
    public const int LanguageTypeFieldNumber = 8;
    private int languageType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SdkUserName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(SdkUserName);
      }
      if (UserID != 0L) {
        output.WriteRawTag(16);
        // Identifiers are written as plain int64 varints: 1000 takes 2 bytes, but any negative
        // value takes 10.
        output.WriteInt64(UserID);
      }
      if (DistrictID != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(DistrictID);
      }
      if (LanguageType != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(LanguageType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SdkUserName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SdkUserName);
      }
      if (UserID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(UserID);
      }
      if (DistrictID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(DistrictID);
      }
      if (LanguageType != 0) {
        // LanguageType = 3 adds 1 + 1 = 2 bytes; a zero value adds nothing and leaves the field
        // off the wire.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LanguageType);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags other than 10, 16, 24 and 64 are skipped, and this includes a known field
            // number sent with another wire type.
            input.SkipLastField();
            break;
          case 10: {
            SdkUserName = input.ReadString();
            break;
          }
          case 16: {
            UserID = input.ReadInt64();
            break;
          }
          case 24: {
            DistrictID = input.ReadInt64();
            break;
          }
          case 64: {
            LanguageType = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
