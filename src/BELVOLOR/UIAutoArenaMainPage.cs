/*
 * Front page of the auto arena window. It shows the district tags, the power range of the chosen
 * district, either the rooms or the fighting view, and a stage countdown, with buttons to apply,
 * set a team, view rewards and view the champion. RefreshUI runs Init on first use, then lets
 * currentStage decide which widgets are visible. Each button reads the shared AutoArenaWindowData
 * at click time, so it acts on whatever district and stage the data holds then. Buttons that need
 * the server only send a request; nothing on this page redraws in response.
 */
namespace BELVOLOR;

using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIAutoArenaMainPage : DecorateMono
{
    private Button applyButton;
    private Button setTeamButton;
    private Button rewardButton;
    private Button championButton;
    private Text powerLimitLabel;
    private Text timeLabel;

    private Transform districtBar;
    private List<AutoArenaDistrictTagItemUI> DistrictTags = new List<AutoArenaDistrictTagItemUI>();

    private Transform roomParent;
    private GameObject fightingPart;
    private GameObject fightingLabel;
    private AutoArenaWindowData _pageData;
    /// <summary>
    /// Room widgets found under roomParent in child order. RefreshRooms indexes up to four of them.
    /// </summary>
    private AutoArenaRoomItemUI[] Rooms;
    private bool _isInit = false;

    private void Init()
    {
        LoadContent();
        _isInit = true;

        // Apply is ignored outside the 报名中 stage.
        applyButton.gameObject.GetOrAddComponent<UIEventListener>().OnClick = (GameObject a, PointerEventData b) =>
        {
            if (_pageData.currentStage != AutoArenaStage.报名中)
            {
                return;
            }
            UIAutoArenaApplyPopupData datas = new UIAutoArenaApplyPopupData();
            // Passes the player's heroes, together with the district's power range and name, to
            // the apply popup.
            datas.heroData = User.Me.GetHeroes();
            datas.MyDistrictID = _pageData.CurrentDistrictID;
            // A district counts as the last one when its ID equals the number of districts, which
            // relies on IDs running from 1 to Count; with 4 districts, only ID 4 is last.
            datas.isLastDistrict = _pageData.CurrentDistrictID == _pageData.DistrictList.Count;
            datas.CurrentMinPower = _pageData.DistrictList.Find(t => t.DistrictID == _pageData.CurrentDistrictID).MinimumPower;
            datas.CurrentMaxPower = _pageData.DistrictList.Find(t => t.DistrictID == _pageData.CurrentDistrictID).MaximumPower;
            datas.DistrictName = _pageData.DistrictList.Find(t => t.DistrictID == _pageData.CurrentDistrictID).DistrictName;
            DQWindowManager.Instance.OpenWindow<UIAutoArenaApplyPopup>(datas);
        };

        // Set team requires both the 报名中 stage and an existing application, and it only requests
        // the team data.
        setTeamButton.gameObject.GetOrAddComponent<UIEventListener>().OnClick = (GameObject a, PointerEventData b) =>
        {
            if (_pageData.currentStage != AutoArenaStage.报名中 || _pageData.HaveApplied == false)
            {
                return;
            }
            CS2GSHandler.ReqGetMyAutoArenaTeamData();
        };
        rewardButton.gameObject.GetOrAddComponent<UIEventListener>().OnClick = (GameObject a, PointerEventData b) =>
        {
            AutoArenaRewardPopupData data = new AutoArenaRewardPopupData();
            data.CurrentRankID = _pageData.CurrentDistrictID;
            data.RankString = _pageData.DistrictList.Find(t => t.DistrictID == _pageData.CurrentDistrictID).DistrictName;
            // Rewards are filtered by RankEnum equal to the current district ID, so district 2
            // shows only entries with RankEnum 2.
            data.ValidRewardList = HUSingleton<TimeLimitedSummonManager>.Instance._autoArenaInfoList.FindAll(g => g.RankEnum == data.CurrentRankID);
            DQWindowManager.Instance.OpenWindow<UIAutoArenaRewardPopup>(data);
        };
        championButton.gameObject.GetOrAddComponent<UIEventListener>().OnClick = (GameObject a, PointerEventData b) =>
        {
            // The localized district name is written to the blackboard under ChampionDisName
            // before the request is sent; the request itself carries only the district ID.
            GS2CSHandler.BlackBoard.WriteInfo("ChampionDisName", LocalizationHelper.FormatString(_pageData.DistrictList.Find(t => t.DistrictID == _pageData.CurrentDistrictID).DistrictName));
            CS2GSHandler.ReqGetChampionHonorData(_pageData.CurrentDistrictID);
        };
    }

    private void LoadContent()
    {
        applyButton = UIUtil.FindComponent<Button>(transform, "signButton");
        setTeamButton = UIUtil.FindComponent<Button>(transform, "setTeamButton");
        rewardButton = UIUtil.FindComponent<Button>(transform, "rewardButton");
        championButton = UIUtil.FindComponent<Button>(transform, "championButton");

        powerLimitLabel = UIUtil.FindComponent<Text>(transform, "infoBg/powerLimitLabel");
        timeLabel = UIUtil.FindComponent<Text>(transform, "infoBg/timeLabel");

        districtBar = UIUtil.FindComponent<Transform>(transform, "districtBar");

        roomParent = UIUtil.FindComponent<Transform>(transform, "roomBar/bg");
        fightingPart = UIUtil.FindComponent<Transform>(transform, "roomBar/fighting").gameObject;

        fightingLabel = UIUtil.FindComponent<Transform>(transform, "fightingLabel").gameObject;
        Rooms = roomParent.SetComponentsInChildren<AutoArenaRoomItemUI>();
    }

    public void RefreshUI(AutoArenaWindowData data)
    {
        if (_isInit == false)
        {
            Init();
        }
        _pageData = data;
        RefreshDistrictTags();
        // fightingLabel is hidden first, and only the 战斗中 branch shows it again.
        fightingLabel.SetActive(false);
        switch (_pageData.currentStage)
        {
            // In 报名中, the rooms are shown along with exactly one of the apply or set team buttons,
            // depending on HaveApplied.
            case AutoArenaStage.报名中:
                fightingPart.SetActive(false);
                roomParent.gameObject.SetActive(true);
                if (_pageData.HaveApplied == true)
                {
                    setTeamButton.gameObject.SetActive(true);
                    applyButton.gameObject.SetActive(false);
                }
                else
                {
                    setTeamButton.gameObject.SetActive(false);
                    applyButton.gameObject.SetActive(true);
                }
                RefreshRooms();
                break;
            // In 战斗中, the rooms and both buttons are hidden. RefreshRooms is not called, so the
            // power label is written here instead, with MAX for the last district.
            case AutoArenaStage.战斗中:
                setTeamButton.gameObject.SetActive(false);
                applyButton.gameObject.SetActive(false);
                fightingPart.SetActive(true);
                roomParent.gameObject.SetActive(false);
                fightingLabel.SetActive(true);
                var districtData = _pageData.DistrictList.Find(t => t.DistrictID == _pageData.CurrentDistrictID);
                if (districtData.DistrictID == _pageData.DistrictList.Count)
                {
                    powerLimitLabel.text = LocalizationHelper.FormatString("Local_CS_JG_188", districtData.MinimumPower, "MAX");
                }
                else
                {
                    powerLimitLabel.text = LocalizationHelper.FormatString("Local_CS_JG_188", districtData.MinimumPower, districtData.MaximumPower);
                }

                break;
            // In 休赛中, the rooms are shown again but neither button is, and the rooms still mark
            // which one was applied to.
            case AutoArenaStage.休赛中:
                setTeamButton.gameObject.SetActive(false);
                applyButton.gameObject.SetActive(false);
                fightingPart.SetActive(false);
                roomParent.gameObject.SetActive(true);
                RefreshRooms();
                break;
            // Any other stage updates only the tags and the time label; the other widgets keep the
            // state the last refresh gave them.
            default:
                break;
        }
        RefreshTimeLabel();
    }

    /// <summary>
    /// Shows one room widget per room in the current district and marks the one matching
    /// AppliedRoomID when HaveApplied is true. It hides the remaining widgets up to four and writes
    /// the power range label.
    /// </summary>
    private void RefreshRooms()
    {
        var districtData = _pageData.DistrictList.Find(t => t.DistrictID == _pageData.CurrentDistrictID);
        for (int i = 0; i < districtData.RoomDataDic.Count; i++)
        {
            Rooms[i].gameObject.SetActive(true);
            Rooms[i].RefreshUI(districtData.RoomDataDic[i]);
            if (districtData.DistrictID == _pageData.CurrentDistrictID && _pageData.HaveApplied == true && _pageData.AppliedRoomID == districtData.RoomDataDic[i].RoomID)
            {
                Rooms[i].SetAppliedState(true);
            }
            else
            {
                Rooms[i].SetAppliedState(false);
            }
        }
        // Hides unused slots; with 2 rooms, Rooms[2] and Rooms[3] are hidden.
        for (int i = districtData.RoomDataDic.Count; i < 4; i++)
        {
            Rooms[i].gameObject.SetActive(false);
        }
        // The last district has no upper bound, so MAX replaces its maximum power; district 4 of 4
        // shows its minimum power and MAX.
        if (districtData.DistrictID == _pageData.DistrictList.Count)
        {
            powerLimitLabel.text = LocalizationHelper.FormatString("Local_CS_JG_188", districtData.MinimumPower, "MAX");
        }
        else
        {
            powerLimitLabel.text = LocalizationHelper.FormatString("Local_CS_JG_188", districtData.MinimumPower, districtData.MaximumPower);
        }
    }
    /// <summary>
    /// Same rebuild as on the fight info page: old tags are released, one tag is instantiated per
    /// district, and the current one is marked as chosen.
    /// </summary>
    private void RefreshDistrictTags()
    {
        for (int i = 0; i < districtBar.childCount; i++)
        {
            var child = districtBar.GetChild(i);
            ObjectManager.Instance.ReleaseObject(child.gameObject);
        }
        DistrictTags.Clear();

        for (int i = 0; i < _pageData.DistrictList.Count; i++)
        {
            GameObject prefab = ObjectManager.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/AutoArenaWindow/AutoArenaDistrictTag.prefab", districtBar, 300);
            AutoArenaDistrictTagItemUI itemUI = new AutoArenaDistrictTagItemUI();
            itemUI.SetTransform(prefab);
            itemUI.RefreshUI(_pageData.DistrictList[i]);
            if (_pageData.DistrictList[i].DistrictID == _pageData.CurrentDistrictID)
            {
                itemUI.SetChosenState(true);
            }
            else
            {
                itemUI.SetChosenState(false);
            }
            itemUI.transform.localPosition = new Vector3(0, 0, 0);
            itemUI.transform.localScale = new Vector3(1, 1, 1);
            DistrictTags.Add(itemUI);
        }
    }

    /// <summary>
    /// Only rewrites the countdown text, picking the message by stage and formatting
    /// SecToNextStage. An unknown stage leaves the previous text.
    /// </summary>
    public void RefreshTimeLabel()
    {
        switch (_pageData.currentStage)
        {
            case AutoArenaStage.报名中:
                timeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_185", UIUtil.FormatSecDisplay(_pageData.SecToNextStage));
                break;
            case AutoArenaStage.战斗中:
                timeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_186", UIUtil.FormatSecDisplay(_pageData.SecToNextStage));
                break;
            case AutoArenaStage.休赛中:
                timeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_187", UIUtil.FormatSecDisplay(_pageData.SecToNextStage));
                break;
            default:
                break;
        }
    }
}
