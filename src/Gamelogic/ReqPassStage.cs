/*
 * Holds a stage-pass request with nested hero attributes, a stage number and a stage signature
 * string, and converts it to and from the protobuf wire format. WriteTo writes only fields that
 * differ from their defaults. CalculateSize counts the same bytes with the same tests, so the two
 * must change together. MergeFrom reads tags until the stream ends.
 */
using pb = global::Google.Protobuf;
using System.Diagnostics;
using pbc = global::Google.Protobuf.Collections;
namespace Gamelogic {
  /// <summary>
  ///通关请求
  /// </summary>
  public sealed class ReqPassStage : pb::IMessage {
    /// <summary>
    /// Null means field 1 is absent, and the setter accepts null; WriteTo and CalculateSize then
    /// leave the field out.
    /// </summary>
    private ReqCheckHeroAttr heroAttr_;
    /// <summary>
    /// HeroAttrFieldNumber 1
    /// </summary>
    public const int HeroAttrFieldNumber = 1;
    [DebuggerNonUserCode]
    public ReqCheckHeroAttr HeroAttr {
      get { return heroAttr_; }
      set {
        heroAttr_ = value;
      }
    }

    private int curStage_;
    /// <summary>
    /// CurStageFieldNumber 2
    /// </summary>
    public const int CurStageFieldNumber = 2;
    [DebuggerNonUserCode]
    public int CurStage {
      get { return curStage_; }
      set {
        curStage_ = value;
      }
    }

    private string curStageSign_ = "";
    /// <summary>
    /// CurStageSignFieldNumber 3
    /// </summary>
    public const int CurStageSignFieldNumber = 3;
    [DebuggerNonUserCode]
    public string CurStageSign {
      get { return curStageSign_; }
      set {
        // Null throws here, so the Length checks in WriteTo and CalculateSize never see a null. An
        // empty string is treated as unset and is not written.
        curStageSign_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [DebuggerNonUserCode]
    public static pb::MessageParser<ReqPassStage> Parser { get { return _parser; } }

    [DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      if (heroAttr_ != null) {
        // Tag 10 is (1 << 3) | 2, which is field 1 with the length-delimited wire type.
        output.WriteRawTag(10);
        output.WriteMessage(HeroAttr);
      }
      if (CurStage != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CurStage);
      }
      if (CurStageSign.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(CurStageSign);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (heroAttr_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(HeroAttr);
      }
      if (CurStage != 0) {
        // Every tag in this class fits in one byte, hence the 1. A CurStage of 300 is a two-byte
        // varint and adds 3; any negative value takes 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CurStage);
      }
      if (CurStageSign.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CurStageSign);
      }
      return size;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // A second tag 10 merges into the existing hero attributes rather than replacing them.
            // A repeated scalar tag overwrites the earlier value.
            if (heroAttr_ == null) {
              heroAttr_ = new ReqCheckHeroAttr();
            }
            input.ReadMessage(heroAttr_);
            break;
          }
          case 16: {
            CurStage = input.ReadInt32();
            break;
          }
          case 26: {
            CurStageSign = input.ReadString();
            break;
          }
        }
      }
    }
    private static readonly pb::MessageParser<ReqPassStage> _parser = new pb::MessageParser<ReqPassStage>(() => new ReqPassStage());
  }

}
