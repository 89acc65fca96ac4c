/*
 * Carries a response with a status, the enemy's user info and a list of hero entries as a protobuf
 * message. The two sub-messages are written only when non-null, while the hero list writes one
 * tagged entry per element and nothing when empty. MergeFrom creates each sub-message on first
 * sight of its tag and merges into it, and appends list entries in the order read.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace Gamelogic {

  public sealed class ResGuildBattlePreViewOne : pb::IMessage {
    private static readonly pb::MessageParser<ResGuildBattlePreViewOne> _parser = new pb::MessageParser<ResGuildBattlePreViewOne>(() => new ResGuildBattlePreViewOne());

    public const int ReqStatusFieldNumber = 1;
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ReqStatus ReqStatus {
      get { return reqStatus_; }
      set {
        reqStatus_ = value;
      }
    }
    public const int EnemyInfoFieldNumber = 2;
    private ShowUserInfo enemyInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ShowUserInfo EnemyInfo {
      get { return enemyInfo_; }
      set {
        enemyInfo_ = value;
      }
    }

    public const int HeroInfoListFieldNumber = 3;
    /// <summary>
    /// The codec's tag 26 is field 3 with wire type 2, (3 &lt;&lt; 3) | 2; it has to equal the case
    /// 26 in MergeFrom, or entries would be written under one tag and read under another.
    /// </summary>
    private static readonly pb::FieldCodec<global::Gamelogic.ReplayUserHeroInfo> _repeated_heroInfoList_codec
        = pb::FieldCodec.ForMessage(26, global::Gamelogic.ReplayUserHeroInfo.Parser);
    /// <summary>
    /// The list is readonly and has no setter, so callers fill it through HeroInfoList instead of
    /// replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> heroInfoList_ = new pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Gamelogic.ReplayUserHeroInfo> HeroInfoList {
      get { return heroInfoList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ResGuildBattlePreViewOne> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (enemyInfo_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(EnemyInfo);
      }
      heroInfoList_.WriteTo(output, _repeated_heroInfoList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        // ComputeMessageSize counts the nested message's length prefix and body, so each present
        // sub-message adds one tag byte on top.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (enemyInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(EnemyInfo);
      }
      // The list's size is, over all its elements, one tag byte plus each element's
      // length-prefixed body; an empty list adds 0.
      size += heroInfoList_.CalculateSize(_repeated_heroInfoList_codec);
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
            // If tag 10 appears twice, the second body is merged into the instance already held,
            // which may be one a caller assigned through the setter.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 18: {
            if (enemyInfo_ == null) {
              enemyInfo_ = new global::Gamelogic.ShowUserInfo();
            }
            input.ReadMessage(enemyInfo_);
            break;
          }
          case 26: {
            heroInfoList_.AddEntriesFrom(input, _repeated_heroInfoList_codec);
            break;
          }
        }
      }
    }
  }
}
