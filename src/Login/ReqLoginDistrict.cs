/*
 * Encodes and decodes a ten-field protobuf request, with seven strings and three int32 values,
 * through Google.Protobuf's coded streams. WriteTo writes the fields in field-number order, each
 * as a one-byte tag followed by its value, and only when the value is not 0 or empty.
 * CalculateSize counts those same bytes under the same conditions. MergeFrom reads tags until the
 * input ends, assigns each known field and skips the rest. An instance holds no state beyond its
 * field values.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Login {

  /// <summary>
  /// 登录区服: asks the login server for the player's district.
  /// </summary>
  public sealed class ReqLoginDistrict : pb::IMessage {
    /// <summary>
    /// Messages read through Parser start from this constructor, with every string empty and every
    /// number 0.
    /// </summary>
    private static readonly pb::MessageParser<ReqLoginDistrict> _parser = new pb::MessageParser<ReqLoginDistrict>(() => new ReqLoginDistrict());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqLoginDistrict> Parser { get { return _parser; } }

    public ReqLoginDistrict() {
    }

    public const int SdkUserNameFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string, not null. Every string setter here passes its value through
    /// CheckNotNull, which throws ArgumentNullException on null, so WriteTo and CalculateSize can
    /// read Length directly.
    /// </summary>
    private string sdkUserName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SdkUserName {
      get { return sdkUserName_; }
      set {
        sdkUserName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int PlatformNameFieldNumber = 2;
    private string platformName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string PlatformName {
      get { return platformName_; }
      set {
        platformName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int LoginTypeFieldNumber = 3;
    /// <summary>
    /// The int32 fields have no setter check, so any value is accepted, and 0 is never sent.
    /// </summary>
    private int loginType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LoginType {
      get { return loginType_; }
      set {
        loginType_ = value;
      }
    }

    public const int EquipmentFieldNumber = 4;
    private string equipment_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Equipment {
      get { return equipment_; }
      set {
        equipment_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int DeviceTypeFieldNumber = 5;
    private string deviceType_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DeviceType {
      get { return deviceType_; }
      set {
        deviceType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int DeviceOsFieldNumber = 6;
    private string deviceOs_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DeviceOs {
      get { return deviceOs_; }
      set {
        deviceOs_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int VersionCodeFieldNumber = 7;
    private string versionCode_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string VersionCode {
      get { return versionCode_; }
      set {
        versionCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int LanguageTypeFieldNumber = 8;
    private int languageType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LanguageType {
      get { return languageType_; }
      set {
        languageType_ = value;
      }
    }

    public const int CheckTypeFieldNumber = 9;
    private int checkType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CheckType {
      get { return checkType_; }
      set {
        checkType_ = value;
      }
    }

    public const int CheckStrFieldNumber = 10;
    private string checkStr_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string CheckStr {
      get { return checkStr_; }
      set {
        checkStr_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A tag is the field number shifted left three bits with the wire type in the low bits.
      // Strings use type 2, so SdkUserName is 1 << 3 | 2 = 10, and CheckStr, field 10, is 10 << 3
      // | 2 = 82.
      if (SdkUserName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(SdkUserName);
      }
      if (PlatformName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(PlatformName);
      }
      // The int fields use wire type 0 (varint): LoginType is 3 << 3 = 24, LanguageType is 8 << 3
      // = 64 and CheckType is 9 << 3 = 72.
      if (LoginType != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(LoginType);
      }
      if (Equipment.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Equipment);
      }
      if (DeviceType.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(DeviceType);
      }
      if (DeviceOs.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(DeviceOs);
      }
      if (VersionCode.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(VersionCode);
      }
      if (LanguageType != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(LanguageType);
      }
      if (CheckType != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(CheckType);
      }
      if (CheckStr.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(CheckStr);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Every field number here is at most 15, so each tag fits in one varint byte, which is the
      // leading 1 in each term; a field numbered 16 or above would need two. For example, a
      // PlatformName of 7 ASCII characters adds 1 + 1 + 7 = 9, and LoginType 2 adds 1 + 1 = 2.
      int size = 0;
      if (SdkUserName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SdkUserName);
      }
      if (PlatformName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PlatformName);
      }
      if (LoginType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LoginType);
      }
      if (Equipment.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Equipment);
      }
      if (DeviceType.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceType);
      }
      if (DeviceOs.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceOs);
      }
      if (VersionCode.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(VersionCode);
      }
      if (LanguageType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LanguageType);
      }
      if (CheckType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CheckType);
      }
      if (CheckStr.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CheckStr);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The switch compares whole tags, so a known field number that arrives with a different wire
      // type falls to default and is skipped rather than read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // SkipLastField uses the wire type of the last tag to step over its value, so a tag
            // this class does not know leaves the rest of the parse intact.
            input.SkipLastField();
            break;
          case 10: {
            // Reading into an existing instance overwrites only the fields present in the input,
            // and a repeated tag leaves its last value.
            SdkUserName = input.ReadString();
            break;
          }
          case 18: {
            PlatformName = input.ReadString();
            break;
          }
          case 24: {
            LoginType = input.ReadInt32();
            break;
          }
          case 34: {
            Equipment = input.ReadString();
            break;
          }
          case 42: {
            DeviceType = input.ReadString();
            break;
          }
          case 50: {
            DeviceOs = input.ReadString();
            break;
          }
          case 58: {
            VersionCode = input.ReadString();
            break;
          }
          case 64: {
            LanguageType = input.ReadInt32();
            break;
          }
          case 72: {
            CheckType = input.ReadInt32();
            break;
          }
          case 82: {
            CheckStr = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
