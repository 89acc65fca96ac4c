/*
 * Shared state for the auto arena window pages: chosen district and room, the player's
 * application, the current stage with seconds left, and fetched fight records with their page
 * title.
 */
namespace BELVOLOR;

using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
public class AutoArenaWindowData : UIBaseData
{
    public int MyDistrictID;
    public bool HaveApplied;
    public int AppliedRoomID;
    public List<AutoArenaDistrictData> DistrictList = new();//档次存储
    public int CurrentDistrictID = 1;
    public int CurrentRoomID = 1;
    public AutoArenaStage currentStage;
    public int SecToNextStage;
    public List<AutoArenaRecordData> RecordDataList = new();
    public string RecordPageTitle;
    public bool HaveReqRecords;
    public int CurrentPageID;
}
