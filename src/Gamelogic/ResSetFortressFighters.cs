/*
 * Carries the reply to setting a lineup: a ReqStatus sub-message, a list of ReplayFortressHeroInfo
 * entries, a GoodData sub-message named TicketData and a ReplayUserPetInfo sub-message named
 * PetInfo. Every field is length-delimited (tags 10, 18, 26 and 34), so WriteTo and CalculateSize
 * count a tag byte plus a length prefix for each present field. MergeFrom creates each sub-message
 * lazily and merges further occurrences into it.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Gamelogic {
  #region Messages
  /// <summary>
  /// 返回设置出战阵容
  /// </summary>
  public sealed class ResSetFortressFighters : pb::IMessage {
    private static readonly pb::MessageParser<ResSetFortressFighters> _parser = new pb::MessageParser<ResSetFortressFighters>(() => new ResSetFortressFighters());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResSetFortressFighters> Parser { get { return _parser; } }

    /// <summary>Field number for the "reqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    private global::Gamelogic.ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }

    /// <summary>Field number for the "heroList" field.</summary>
    public const int HeroListFieldNumber = 2;
    /// <summary>
    /// Each hero is its own tag-18 record with a length prefix. An empty list writes nothing.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ReplayFortressHeroInfo> _repeated_heroList_codec
        = pb::FieldCodec.ForMessage<global::Gamelogic.ReplayFortressHeroInfo>(18, global::Gamelogic.ReplayFortressHeroInfo.Parser);
    private readonly pbc::RepeatedField<global::Gamelogic.ReplayFortressHeroInfo> heroList_ = new pbc::RepeatedField<global::Gamelogic.ReplayFortressHeroInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ReplayFortressHeroInfo> HeroList {
      get { return heroList_; }
    }

    /// <summary>Field number for the "ticketData" field.</summary>
    public const int TicketDataFieldNumber = 3;
    private global::Gamelogic.GoodData ticketData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.GoodData TicketData {
      get { return ticketData_; }
      set {
        ticketData_ = value;
      }
    }

    /// <summary>Field number for the "petInfo" field.</summary>
    public const int PetInfoFieldNumber = 4;
    /// <summary>
    /// Null means absent, as with the other sub-messages; the setter does not check for null.
    /// </summary>
    private global::Gamelogic.ReplayUserPetInfo petInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Gamelogic.ReplayUserPetInfo PetInfo {
      get { return petInfo_; }
      set {
        petInfo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Null sub-messages are left out entirely. A present but empty sub-message still writes its
      // tag and a zero length, which is two bytes.
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      heroList_.WriteTo(output, _repeated_heroList_codec);
      if (ticketData_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(TicketData);
      }
      if (petInfo_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(PetInfo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize counts the length prefix plus the body, so a ReqStatus whose body is
        // 3 bytes costs 1 + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      // Adds each element's tag, length prefix and body, and adds zero for an empty list.
      size += heroList_.CalculateSize(_repeated_heroList_codec);
      if (ticketData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TicketData);
      }
      if (petInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PetInfo);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not kept.
            input.SkipLastField();
            break;
          case 10: {
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            // Each tag-18 record appends one hero. Existing entries are kept, so merging into a
            // reused instance grows the list.
            heroList_.AddEntriesFrom(input, _repeated_heroList_codec);
            break;
          }
          case 26: {
            // TicketData is allocated on its first occurrence. A repeated tag 26 merges into that
            // instance rather than replacing it.
            if (ticketData_ == null) {
              ticketData_ = new global::Gamelogic.GoodData();
            }
            input.ReadMessage(ticketData_);
            break;
          }
          case 34: {
            // PetInfo uses the same lazy creation and merge, under tag 34.
            if (petInfo_ == null) {
              petInfo_ = new global::Gamelogic.ReplayUserPetInfo();
            }
            input.ReadMessage(petInfo_);
            break;
          }
        }
      }
    }

  }

  #endregion

}
