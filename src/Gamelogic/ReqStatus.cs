/*
 * Carries a numeric code and two strings, with write, size and merge steps over protocol buffer
 * wire format. The strings use length-delimited encoding. An empty string, like a zero code, is
 * left off the wire entirely.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  public sealed class ReqStatus : pb::IMessage {
    private static readonly pb::MessageParser<ReqStatus> _parser = new pb::MessageParser<ReqStatus>(() => new ReqStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ReqStatus> Parser { get { return _parser; } }

    public ReqStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RcCode {
      get { return rcCode_; }
      set {
        rcCode_ = value;
      }
    }

    public const int RcCodeFieldNumber = 1;
    private int rcCode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ErrorInfo {
      get { return errorInfo_; }
      set {
        // CheckNotNull throws on null, so ErrorInfo and Param1 are never null and the Length
        // checks in WriteTo and CalculateSize can read them directly.
        errorInfo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int ErrorInfoFieldNumber = 2;
    /// <summary>
    /// Starts as the empty string, the proto3 default, so a fresh message serializes to zero bytes.
    /// </summary>
    private string errorInfo_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Param1 {
      get { return param1_; }
      set {
        param1_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int Param1FieldNumber = 3;
    private string param1_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (RcCode != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(RcCode);
      }
      if (ErrorInfo.Length != 0) {
        // Tag 18 is field 2 with wire type 2 (length-delimited); 26 is field 3 with the same wire
        // type.
        output.WriteRawTag(18);
        output.WriteString(ErrorInfo);
      }
      if (Param1.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Param1);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RcCode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RcCode);
      }
      if (ErrorInfo.Length != 0) {
        // ComputeStringSize counts the UTF-8 bytes plus their length prefix; for "abc" that is 1 +
        // 3, and with the tag byte the field adds 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ErrorInfo);
      }
      if (Param1.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Param1);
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
          case 8: {
            RcCode = input.ReadInt32();
            break;
          }
          case 18: {
            // A repeated tag simply overwrites the earlier value, so the last occurrence in the
            // input wins.
            ErrorInfo = input.ReadString();
            break;
          }
          case 26: {
            Param1 = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
