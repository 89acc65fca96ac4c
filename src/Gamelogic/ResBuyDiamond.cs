/*
 * Defines a reply message for a diamond purchase. It holds a nested ReqStatus, four integers, and
 * a nested DiamondActivitySimple message with two integers of its own, each encoded to and from
 * the wire by hand. Field numbers here run from 1 to 6, so firstChargeStatus and totalChargeStatus
 * use tags 32 and 48, not the 72 and 80 they have in ReqBuyDiamond and ResBuyCard. The outer
 * WriteTo and CalculateSize pass the two nested fields to the library's message writer and sizer,
 * which use the nested object's own methods. MergeFrom creates each nested object only when needed
 * and merges into it.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Gamelogic {

  #region Messages
  public sealed class ResBuyDiamond : pb::IMessage {
    private static readonly pb::MessageParser<ResBuyDiamond> _parser = new pb::MessageParser<ResBuyDiamond>(() => new ResBuyDiamond());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ResBuyDiamond> Parser { get { return _parser; } }

    public ResBuyDiamond() {
    }

    /// <summary>Field number for the "reqStatus" field.</summary>
    public const int ReqStatusFieldNumber = 1;
    /// <summary>
    /// Null means absent, so WriteTo skips tag 10. Any non-null instance is written, even an empty
    /// one.
    /// </summary>
    private ReqStatus reqStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ReqStatus ReqStatus {
      get {
        return reqStatus_;
      }
      set {
        reqStatus_ = value;
      }
    }
    
    /// <summary>Field number for the "getDiamond" field.</summary>
    public const int GetDiamondFieldNumber = 2;
    private int getDiamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int GetDiamond {
      get {
        return getDiamond_;
      }
      set {
        getDiamond_ = value;
      }
    }
    
    /// <summary>Field number for the "totalDiamond" field.</summary>
    public const int TotalDiamondFieldNumber = 3;
    private int totalDiamond_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int TotalDiamond {
      get {
        return totalDiamond_;
      }
      set {
        totalDiamond_ = value;
      }
    }
    
    /// <summary>Field number for the "firstChargeStatus" field.</summary>
    public const int FirstChargeStatusFieldNumber = 4;
    private int firstChargeStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int FirstChargeStatus {
      get {
        return firstChargeStatus_;
      }
      set {
        firstChargeStatus_ = value;
      }
    }
    
    /// <summary>Field number for the "activityData" field.</summary>
    public const int ActivityDataFieldNumber = 5;
    /// <summary>
    /// Null means absent, so WriteTo leaves out tag 42. Setting any DiamondActivitySimple instance
    /// sends the field, even one whose values are both zero.
    /// </summary>
    private global::Gamelogic.ResBuyDiamond.Types.DiamondActivitySimple activityData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Gamelogic.ResBuyDiamond.Types.DiamondActivitySimple ActivityData {
      get {
        return activityData_;
      }
      set {
        activityData_ = value;
      }
    }
    
    /// <summary>Field number for the "totalChargeStatus" field.</summary>
    public const int TotalChargeStatusFieldNumber = 6;
    private int totalChargeStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int TotalChargeStatus {
      get {
        return totalChargeStatus_;
      }
      set {
        totalChargeStatus_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (reqStatus_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ReqStatus);
      }
      if (GetDiamond != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(GetDiamond);
      }
      if (TotalDiamond != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(TotalDiamond);
      }
      if (FirstChargeStatus != 0) {
        // Tag 32 is field 4 with wire type 0. FirstChargeStatus has a different field number here
        // than in ReqBuyDiamond, so its tag differs as well.
        output.WriteRawTag(32);
        output.WriteInt32(FirstChargeStatus);
      }
      if (activityData_ != null) {
        // Tag 42 is field 5 with wire type 2. The nested message goes out as a length prefix
        // followed by the bytes from its own WriteTo.
        output.WriteRawTag(42);
        output.WriteMessage(ActivityData);
      }
      if (TotalChargeStatus != 0) {
        // Tag 48 is field 6 with wire type 0. It is written last because WriteTo emits fields in
        // ascending field-number order.
        output.WriteRawTag(48);
        output.WriteInt32(TotalChargeStatus);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (reqStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReqStatus);
      }
      if (GetDiamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GetDiamond);
      }
      if (TotalDiamond != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TotalDiamond);
      }
      if (FirstChargeStatus != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FirstChargeStatus);
      }
      if (activityData_ != null) {
        // Nested size plus its length prefix plus the tag byte. With ActivityID 3 and ModelId 7,
        // the inner size is 4, so this adds 1 + 1 + 4 = 6.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ActivityData);
      }
      if (TotalChargeStatus != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TotalChargeStatus);
      }
      return size;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, including known numbers sent with the wrong wire type, are skipped and
            // dropped.
            input.SkipLastField();
            break;
          case 10: {
            // Created only when first seen. A repeated field 1 merges into the existing ReqStatus
            // instead of replacing it.
            if (reqStatus_ == null) {
              reqStatus_ = new global::Gamelogic.ReqStatus();
            }
            input.ReadMessage(reqStatus_);
            break;
          }
          case 16: {
            GetDiamond = input.ReadInt32();
            break;
          }
          case 24: {
            TotalDiamond = input.ReadInt32();
            break;
          }
          case 32: {
            FirstChargeStatus = input.ReadInt32();
            break;
          }
          case 42: {
            // Follows the same merge rule as ReqStatus. A second field-5 record updates the
            // existing activity object, so fields that record leaves out keep their earlier
            // values.
            if (activityData_ == null) {
              activityData_ = new global::Gamelogic.ResBuyDiamond.Types.DiamondActivitySimple();
            }
            input.ReadMessage(activityData_);
            break;
          }
          case 48: {
            TotalChargeStatus = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    #region Nested types
    /// <summary>Container for nested types declared in the ResBuyDiamond message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Nested message type, reached as ResBuyDiamond.Types.DiamondActivitySimple. It has its own
      /// parser, and its field numbers start again at 1.
      /// </summary>
      public sealed class DiamondActivitySimple : pb::IMessage {
        private static readonly pb::MessageParser<DiamondActivitySimple> _parser = new pb::MessageParser<DiamondActivitySimple>(() => new DiamondActivitySimple());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<DiamondActivitySimple> Parser { get { return _parser; } }

        public DiamondActivitySimple() {
        }

        /// <summary>Field number for the "ActivityID" field.</summary>
        public const int ActivityIDFieldNumber = 1;
        private int activityID_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int ActivityID {
          get {
            return activityID_;
          }
          set {
            activityID_ = value;
          }
        }
        
        /// <summary>Field number for the "ModelId" field.</summary>
        public const int ModelIdFieldNumber = 2;
        private int modelId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int ModelId {
          get {
            return modelId_;
          }
          set {
            modelId_ = value;
          }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
          if (ActivityID != 0) {
            // Tag 8 is field 1 with wire type 0. The numbering belongs to this nested message and
            // is not shared with the outer one.
            output.WriteRawTag(8);
            output.WriteInt32(ActivityID);
          }
          if (ModelId != 0) {
            // Tag 16 is field 2 with wire type 0. A zero ModelId is omitted.
            output.WriteRawTag(16);
            output.WriteInt32(ModelId);
          }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
          int size = 0;
          // Zero values are omitted here. So an activity with both values zero serializes to zero
          // bytes, and the outer message writes only tag 42 and a zero length.
          if (ActivityID != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(ActivityID);
          }
          if (ModelId != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32Size(ModelId);
          }
          return size;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
          uint tag;
          // Covers only the bytes of the nested record. ReadMessage limits the stream to the
          // length prefix, so ReadTag returns 0 at the end of the record, not at the end of the
          // outer message.
          while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              default:
                // Unrecognized tags inside the nested record are skipped without affecting the
                // outer message's parsing.
                input.SkipLastField();
                break;
              case 8: {
                ActivityID = input.ReadInt32();
                break;
              }
              case 16: {
                ModelId = input.ReadInt32();
                break;
              }
            }
          }
        }
        
      }
      
    }
    #endregion
    
  }

  #endregion

}
