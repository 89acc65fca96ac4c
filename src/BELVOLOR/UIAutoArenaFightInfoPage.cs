/*
 * Shows one room of the chosen district in the auto arena: its title, fighter slots, champion
 * name, replay buttons, a district tag bar and one page dot per room. RefreshUI is the only public
 * entry point. It runs Init on first use, finds the current room from the shared window data, and
 * redraws tags, dots, labels and arrows. The arrows change CurrentRoomID to the neighbouring room
 * and call RefreshUI again, so the browsing state lives in the shared AutoArenaWindowData. When a
 * room's map data has not been fetched yet, the page records which room it is waiting for and
 * requests the data instead of drawing fighters.
 */
namespace BELVOLOR;

using UnityEngine;
using System.Collections.Generic;
using System;
using MMLib.UI;
using UnityEngine.UI;
using System.Linq;
using MMLib;

public class UIAutoArenaFightInfoPage : DecorateMono
{
    private Transform districtBar;
    private Transform fightersParent;
    private Transform replaysParent;
    private Transform dotsParent;
    private List<Image> replays = new List<Image>();
    private List<AutoArenaMapItemUI> mapHeroes = new List<AutoArenaMapItemUI>();
    private List<AutoArenaDistrictTagItemUI> DistrictTags = new List<AutoArenaDistrictTagItemUI>();
    private Image leftArrow;
    private Image rightArrow;
    private Text titleLabel;
    private Text championNameLabel;
    private List<Image> dotsList = new();
    private AutoArenaWindowData _pageData;
    private AutoArenaRoomData _roomData;
    /// <summary>
    /// Position of the shown room within its district, copied from RoomIndex. It drives the arrows,
    /// the highlighted dot and the neighbour lookups.
    /// </summary>
    private int roomIndex;
    /// <summary>
    /// Set by the first RefreshUI so that widgets are looked up and handlers attached only once.
    /// </summary>
    private bool _isInit = false;
    private void Init()
    {
        LoadContent();
        _isInit = true;
        // Left arrow does nothing at index 0. Otherwise the room one position lower in the
        // district becomes current; for example, index 2 selects the room stored under key 1.
        leftArrow.gameObject.GetOrAddComponent<UIEventListener>().OnClick = (GameObject a, UnityEngine.EventSystems.PointerEventData b) =>
        {
            if (roomIndex == 0)
            {
                return;
            }
            _pageData.CurrentRoomID = _pageData.DistrictList.Find(t => t.DistrictID == _pageData.CurrentDistrictID).RoomDataDic[roomIndex - 1].RoomID;
            RefreshUI(_pageData);
        };
        rightArrow.gameObject.GetOrAddComponent<UIEventListener>().OnClick = (GameObject a, UnityEngine.EventSystems.PointerEventData b) =>
        {
            // Right arrow stops at the last room, which is index Count - 1; with three rooms,
            // index 2 is the end.
            if (roomIndex == _pageData.DistrictList.Find(t => t.DistrictID == _pageData.CurrentDistrictID).RoomDataDic.Count - 1)
            {
                return;
            }
            _pageData.CurrentRoomID = _pageData.DistrictList.Find(t => t.DistrictID == _pageData.CurrentDistrictID).RoomDataDic[roomIndex + 1].RoomID;
            RefreshUI(_pageData);
        };

        // Seven replay slots are wired with fixed indexes 0 to 6, so replays must hold at least
        // seven entries after LoadContent.
        replays[0].gameObject.GetOrAddComponent<UIEventListener>().OnClick = (GameObject a, UnityEngine.EventSystems.PointerEventData b) =>
        {
            PlayReplay(0);
        };
        replays[1].gameObject.GetOrAddComponent<UIEventListener>().OnClick = (GameObject a, UnityEngine.EventSystems.PointerEventData b) =>
        {
            PlayReplay(1);
        };
        replays[2].gameObject.GetOrAddComponent<UIEventListener>().OnClick = (GameObject a, UnityEngine.EventSystems.PointerEventData b) =>
        {
            PlayReplay(2);
        };
        replays[3].gameObject.GetOrAddComponent<UIEventListener>().OnClick = (GameObject a, UnityEngine.EventSystems.PointerEventData b) =>
        {
            PlayReplay(3);
        };
        replays[4].gameObject.GetOrAddComponent<UIEventListener>().OnClick = (GameObject a, UnityEngine.EventSystems.PointerEventData b) =>
        {
            PlayReplay(4);
        };
        replays[5].gameObject.GetOrAddComponent<UIEventListener>().OnClick = (GameObject a, UnityEngine.EventSystems.PointerEventData b) =>
        {
            PlayReplay(5);
        };
        replays[6].gameObject.GetOrAddComponent<UIEventListener>().OnClick = (GameObject a, UnityEngine.EventSystems.PointerEventData b) =>
        {
            PlayReplay(6);
        };
    }
    /// <summary>
    /// Plays the replay in slot i of the shown room. Slots beyond the list, or slots holding ID 0,
    /// do nothing, so clicking an empty slot has no effect.
    /// </summary>
    private void PlayReplay(int i)
    {
        if (_roomData.ReplayIDList.Count <= i)
        {
            return;
        }
        var replayID = _roomData.ReplayIDList[i];
        if (replayID == 0)
        {
            return;
        }
        else
        {
            CS2GSHandler.ReqPlayAutoArenaReplay(replayID, 5);
        }
    }
    /// <summary>
    /// Looks up every widget by its path under this page. Fighter slots and replay images are
    /// collected in child order, and FigterMapList entries and replay indexes are matched against
    /// that order.
    /// </summary>
    private void LoadContent()
    {
        leftArrow = UIUtil.FindComponent<Image>(transform, "bg/leftArrow");
        rightArrow = UIUtil.FindComponent<Image>(transform, "bg/rightArrow");
        districtBar = UIUtil.FindComponent<Transform>(transform, "districtBar");
        fightersParent = UIUtil.FindComponent<Transform>(transform, "bg/bg1/fighters");
        replaysParent = UIUtil.FindComponent<Transform>(transform, "bg/bg1/replays");
        dotsParent = UIUtil.FindComponent<Transform>(transform, "bg/dots");
        titleLabel = UIUtil.FindComponent<Text>(transform, "bg/bg1/title/titleLabel");
        championNameLabel = UIUtil.FindComponent<Text>(transform, "bg/bg1/championName/label");
        var comps = fightersParent.SetComponentsInChildren<AutoArenaMapItemUI>();
        for (int i = 0; i < comps.Length; i++)
        {
            mapHeroes.Add(comps[i]);
        }
        for (int i = 0; i < replaysParent.childCount; i++)
        {
            var image = replaysParent.GetChild(i).GetComponent<Image>();
            replays.Add(image);
        }
        for (int i = 0; i < replaysParent.childCount; i++)
        {
            replays.Add(replaysParent.GetChild(i).GetComponent<Image>());
        }
    }
    public void RefreshUI(AutoArenaWindowData data)
    {
        if (_isInit == false)
        {
            Init();
        }
        _pageData = data;
        // Finds the room in the current district whose RoomID equals CurrentRoomID. If none
        // matches, _roomData keeps the previously shown room.
        foreach (var kv in _pageData.DistrictList.Find(t => t.DistrictID == _pageData.CurrentDistrictID).RoomDataDic)
        {
            if (kv.Value.RoomID == _pageData.CurrentRoomID)
            {
                _roomData = kv.Value;
                break;
            }
        }
        roomIndex = _roomData.RoomIndex;
        RefreshDistrictTags();
        RefreshDots();
        titleLabel.text = LocalizationHelper.FormatString("Local_CS_JG_189", LocalizationHelper.FormatString(_pageData.DistrictList.Find(t => t.DistrictID == _pageData.CurrentDistrictID).DistrictName), LocalizationHelper.FormatString(_roomData.RoomName));
        championNameLabel.text = "";
        // Both arrows are shown first and then hidden at the ends, so a district with only one
        // room hides both.
        leftArrow.gameObject.SetActive(true);
        rightArrow.gameObject.SetActive(true);
        if (roomIndex == 0)
        {
            leftArrow.gameObject.SetActive(false);
        }
        if (roomIndex == _pageData.DistrictList.Find(t => t.DistrictID == _pageData.CurrentDistrictID).RoomDataDic.Count - 1)
        {
            rightArrow.gameObject.SetActive(false);
        }
        // Slots are cleared before the fetch check so that fighters from the previous room do not
        // stay visible while data is pending.
        for (var i = 0; i < mapHeroes.Count; i++)
        {
            mapHeroes[i].SetEmpty();
        }
        // When map data has not been fetched, the district ID and room index are stored on the
        // blackboard and the fighter data is requested. The slots stay empty and the champion name
        // stays blank until RefreshUI runs again.
        if (_roomData.HaveReqMapData == false)
        {
            GS2CSHandler.BlackBoard.WriteInt("WaitingAutoArenaDistrictID", _pageData.CurrentDistrictID);
            GS2CSHandler.BlackBoard.WriteInt("WaitingAutoArenaRoomID", _roomData.RoomIndex);
            CS2GSHandler.ReqGetRoomFightMapData(_roomData.RoomID);
            return;
        }
        // FigterMapList must have at least as many entries as there are slots. A UserID of "0"
        // marks an empty slot; any other value must parse as a long.
        for (int i = 0; i < mapHeroes.Count; i++)
        {
            var data1 = _roomData.FigterMapList[i];
            if (data1.UserID == "0")
            {
                mapHeroes[i].SetEmpty();
            }
            else
            {
                mapHeroes[i].SetUI(long.Parse(data1.UserID), data1.pdData, data1.Name);
            }
        }
        championNameLabel.text = _roomData.ChampionName;
    }
    /// <summary>
    /// Rebuilds the district tag bar. Existing children are released back to ObjectManager, then
    /// one tag is instantiated per district and only the current district is marked as chosen.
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
            // Position and scale are reset so each instance sits at its parent's origin at unit
            // scale, whatever state it had before.
            itemUI.transform.localPosition = new Vector3(0, 0, 0);
            itemUI.transform.localScale = new Vector3(1, 1, 1);
            DistrictTags.Add(itemUI);
        }
    }
    /// <summary>
    /// Rebuilds one page dot per room of the current district and gives the dot at roomIndex the
    /// highlighted sprite, so roomIndex must be lower than the room count.
    /// </summary>
    private void RefreshDots()
    {
        for (int i = 0; i < dotsParent.childCount; i++)
        {
            var child = dotsParent.GetChild(i);
            ObjectManager.Instance.ReleaseObject(child.gameObject);
        }
        dotsList.Clear();

        MMLogger.Log("当前区是" + _pageData.DistrictList.Find(t => t.DistrictID == _pageData.CurrentDistrictID).DistrictID.ToString());
        for (int i = 0; i < _pageData.DistrictList.Find(t => t.DistrictID == _pageData.CurrentDistrictID).RoomDataDic.Count; i++)
        {
            var prefab = ObjectManager.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/GuildBossWindow/PageDotItem.prefab", dotsParent, 300);
            var image = prefab.GetComponent<Image>();
            dotsList.Add(image);
        }

        foreach (var item in dotsList)
        {
            item.sprite = UISpriteManager.Instance.GetSprite("Common", "1_dot_1");
        }
        // With four rooms and roomIndex 1, dots 0, 2 and 3 show 1_dot_1 and dot 1 shows 1_dot_2.
        dotsList[roomIndex].sprite = UISpriteManager.Instance.GetSprite("Common", "1_dot_2");
    }
}
