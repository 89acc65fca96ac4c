/*
 * Fortress entry popup where the player picks up to eight heroes and a pet, then asks the server
 * to start the game. Team edits travel as messages on the "Fortress_U2U" channel: list cells and
 * team slots cast add or remove, the pet chooser casts set-pet, and this window applies each to
 * its data and redraws the list and slots. A separate loop keeps the ticket recovery countdown: a
 * red-dot request brings the remaining seconds back on "Fortress_L2U", and a timer counts them
 * down on the label and requests them again when it finishes.
 */
using MMLib;
using MMLib.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// State passed to Open: InPositionHeroUserId is the ordered team, AllHeroData the heroes to
    /// pick from, LoopDatas the rows rebuilt from both on each list refresh, and LeftSec the last
    /// recovery time read from the blackboard.
    /// </summary>
    public class UIFortressApplyPopupData : UIBaseData
    {
        public List<HeroInfo> AllHeroData = new List<HeroInfo>();
        public List<int> InPositionHeroUserId = new List<int>();
        public UIFortressApplyHeroLoopScrollData[] LoopDatas;
        public PetInfo CurrentPet;
        public int LeftSec;
    }

    [UIWindow("FortressWindow/FortressApplyPopup", UIWindowType.Popup, 0, false)]
    public class UIFortressApplyPopup : UIBaseWindow
    {
        GameObject _cancelBtn, _confirmBtn;
        Text _itemNumLabelUpper, _desLabel, _recoverTime;
        Transform _teamPanel;
        /// <summary>
        /// Fixed team slots taken from the team panel's children; their count caps how many team
        /// members are drawn.
        /// </summary>
        UIFortressApplyHeroIconItem[] _inTeamHeroItems;
        LoopHorizontalScrollRect _allSelectHeroScroll;
        UIChangePetItemPanel _petPanel;
        UIFortressApplyPopupData _data;
        SimpleTimer _recoverTimer;

        /// <summary>
        /// Sorter applied to AllHeroData in place before each list rebuild.
        /// </summary>
        HeroCommonOrderSorter _loopHeroSorter = new HeroCommonOrderSorter(true);

        protected override void Init()
        {
            base.Init();

            // The pet panel's button opens the pet chooser through ChangeFortressBattlePet.
            _petPanel.InitBtnEvnet(ChangeFortressBattlePet);

            UIEventListener.Get(_cancelBtn).OnClick = (obj, d) =>
            {
                // Cancelling closes this popup and opens the castle window.
                DQWindowManager.Instance.CloseWindow<UIFortressApplyPopup>();
                DQWindowManager.Instance.OpenWindow<UICastleWindow>(null);
            };

            UIEventListener.Get(_confirmBtn).OnClick = (a, b) =>
            {
                // Confirming needs at least one hero and a ticket count above zero; either failure
                // shows a message and sends nothing.
                if (_data.InPositionHeroUserId.Count == 0)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_Hypnus_81"));
                    return;
                }

                if (User.Me.FortressTicket <= 0)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_187"));
                    return;
                }

                // Maps each hero's user id to a position: the first five heroes get 1 to 5 and any
                // later ones -1, so a team of seven gives 1, 2, 3, 4, 5, -1, -1. Keys are user
                // ids, so each id may appear only once; Dictionary.Add throws on a repeat.
                var posUIdDict = new Dictionary<int, int>();
                for (var i = 0; i < _data.InPositionHeroUserId.Count; i++)
                {
                    var pos = i + 1;
                    var heroUId = _data.InPositionHeroUserId[i];
                    if (pos <= 5)
                    {
                        posUIdDict.Add(heroUId, pos);
                    }
                    else
                    {
                        posUIdDict.Add(heroUId, -1);
                    }
                }


                // A missing pet is sent as -1, otherwise as the pet template's base id.
                CS2GSHandler_Fortress.ReqEnterFortressGame(posUIdDict, _data.CurrentPet == null ? -1 : _data.CurrentPet.Template.BaseId);
            };
        }

        protected override void LoadContent()
        {
            _confirmBtn = UIUtil.FindComponent<Transform>(transform, "bg/acceptButton").gameObject;
            _cancelBtn = UIUtil.FindComponent<Transform>(transform, "bg/cancelButton").gameObject;
            _teamPanel = UIUtil.FindComponent<Transform>(transform, "bg/content/teamPanel/herosPanel");
            _desLabel = UIUtil.FindComponent<Text>(transform, "bg/content/des");
            _recoverTime = UIUtil.FindComponent<Text>(transform, "bg/content/recoverTime");
            _itemNumLabelUpper = UIUtil.FindComponent<Text>(transform, "bg/content/currentItemBar/itemLabel");
            _allSelectHeroScroll = UIUtil.FindComponent<LoopHorizontalScrollRect>(transform, "bg/content/HeroList/HeroScroll");
            // Cells are built from the named prefab with a pool of ten.
            _allSelectHeroScroll.prefabSource = new LoopScrollPrefabSource()
            {
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/AdventureWindow/selectAdvFightHeroItemPrefab.prefab",
                poolSize = 10
            };
            _inTeamHeroItems = _teamPanel.SetComponentsInChildren<UIFortressApplyHeroIconItem>();
            _petPanel = transform.SetComponent<UIChangePetItemPanel>("bg/petItem");
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);

            _data = baseData as UIFortressApplyPopupData;

            // The first fill uses RefillCells; later rebuilds after team changes use RefreshCells.
            RefreshAllHeroList(true);
            RefreshInTeamHeroes();

            RefreshUI();

            // Asks for the ticket recovery time; the answer arrives as a ReqRedDot message on
            // "Fortress_L2U", which starts the countdown.
            ReqUpdateRecoverTime();

            GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
            // The label shows a zero time until that answer arrives.
            _recoverTime.text = LocalizationHelper.FormatString("Local_CS_Hypnus_89", "00:00:00");
        }


        public override void Close()
        {
            if (_recoverTimer != null)
            {
                _recoverTimer.SetValue(-1);

            }
            base.Close();
        }

        void RefreshUI()
        {
            _itemNumLabelUpper.text = User.Me.FortressTicket.ToString();
            _desLabel.text = LocalizationHelper.FormatString("Local_CS_Hypnus_73");
            _petPanel.RefreshPetData(_data.CurrentPet);
        }

        void ChangeFortressBattlePet(GameObject obj, PointerEventData e)
        {
            // Opens the pet chooser with the current pet's base id, or -1 for none, and only
            // activated pets; the choice comes back as a SetPet message on "Fortress_U2U", handled
            // in HandleFortressU2UMessage.
            UIChoosePetPopupData data = new UIChoosePetPopupData();
            data.CurrentSelectPetId = _data.CurrentPet == null ? -1 : _data.CurrentPet.Template.BaseId;
            data.AvailablePets = User.Me.MyPetList.FindAllInternal(p => p.IsActived);
            data.SelectPetAction = (info) =>
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(null,
                    new UITeamSetPetArgs(info, (int)UpdateTeamInfoMsgHandlerId.SetPet, "Fortress_U2U"));
            };

            DQWindowManager.Instance.OpenWindow<UIChoosePetPopup>(data);
        }

        void RefreshAllHeroList(bool refill)
        {
            var heroDatas = _data.AllHeroData;
            // List.Sort reorders AllHeroData itself, so the sorted order stays in the window data.
            heroDatas.Sort(_loopHeroSorter);
            _data.LoopDatas = new UIFortressApplyHeroLoopScrollData[heroDatas.Count];
            for (int i = 0; i < _data.LoopDatas.Length; i++)
            {
                var uId = heroDatas[i].UserHeroId;
                var template = heroDatas[i].HeroTemplate;
                var level = heroDatas[i].Level;
                // A hero is marked as in the team when its user id is in InPositionHeroUserId;
                // this flag is what stops the list from casting a second add.
                var isInTeam = _data.InPositionHeroUserId.Contains(uId);
                _data.LoopDatas[i] = new UIFortressApplyHeroLoopScrollData(uId, template, level, isInTeam, heroDatas[i].UserData.IsResonance);
            }

            _allSelectHeroScroll.PrepareData(_data.LoopDatas);

            _allSelectHeroScroll.SetDataHandler(DataHandler);
            if (refill)
            {
                _allSelectHeroScroll.RefillCells();
            }
            else
            {
                _allSelectHeroScroll.RefreshCells();
            }
        }

        void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // All cells share one static UIFortressApplyHeroLoopScroll; it is reloaded against
            // this cell's transform first, so the event wiring and refresh that follow act on this
            // cell.
            UIFortressApplyHeroLoopScroll.Instance.ReloadContent(trans);
            UIFortressApplyHeroLoopScroll.Instance.InitButtonEvents(data, index);
            UIFortressApplyHeroLoopScroll.Instance.Refresh(data[index]);
        }


        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleFortressU2UMessage, "Fortress_U2U");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleFortressL2UMessage, "Fortress_L2U");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleFortressU2UMessage, "Fortress_U2U");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleFortressL2UMessage, "Fortress_L2U");
        }

        void RefreshInTeamHeroes()
        {
            // Heroes are drawn into the slots in team order; slots past the team size are hidden,
            // and team members past the slot count are not drawn.
            var showCount = _data.InPositionHeroUserId.Count;
            for (int i = 0; i < _inTeamHeroItems.Length; i++)
            {
                if (i < showCount)
                {
                    var userHeroId = _data.InPositionHeroUserId[i];
                    // The hero's template, level and resonance are looked up in AllHeroData by
                    // user id.
                    var info = _data.AllHeroData.FindInternal(h => h.UserHeroId == userHeroId);
                    _inTeamHeroItems[i].gameObject.SetActive(true);
                    _inTeamHeroItems[i].RefreshItem(info.HeroTemplate, info.Level, info.UserData.IsResonance);
                    // Each slot's click is rebound to its current hero, so after a removal the
                    // slots shift and each one still removes the hero it shows.
                    _inTeamHeroItems[i].SetBtnEvent(userHeroId);
                }
                else
                {
                    _inTeamHeroItems[i].gameObject.SetActive(false);
                }
            }
        }

        private void HandleFortressL2UMessage(object sender, MMMessageEventArgs eventArgs)
        {
            var msgId = eventArgs.MsgId;
            switch (msgId)
            {
                case (int)SystemMailMsgHandlerId.ReqRedDot:
                    // The remaining seconds are read from the blackboard under
                    // FortressTicketLeftSec, not from the message.
                    _data.LeftSec = GS2CSHandler.BlackBoard.GetInt("FortressTicketLeftSec");
                    RefreshRecoverTime();
                    break;
            }
        }

        void HandleFortressU2UMessage(object sender, MMMessageEventArgs eventArgs)
        {
            var msgId = eventArgs.MsgId;
            switch (msgId)
            {
                case (int)UpdateTeamInfoMsgHandlerId.AddHeroToBattleTeam:
                    {
                        // Adds past eight heroes are dropped without a message; the limit is
                        // checked here, not in the list cell.
                        if (_data.InPositionHeroUserId.Count >= 8) return;

                        var e = eventArgs as UIBaseAddHeroToTeamArgs;
                        _data.InPositionHeroUserId.Add(e.ChooseUId);
                        RefreshInTeamHeroes();
                        RefreshAllHeroList(false);
                    }
                    break;
                case (int)UpdateTeamInfoMsgHandlerId.RemoveHeroFromBattleTeam:
                    {
                        var e = eventArgs as UIBaseRevertHeroFromTeamArgs;
                        // Removing an id that is not in the team changes nothing.
                        if (_data.InPositionHeroUserId.Contains(e.UId))
                        {
                            _data.InPositionHeroUserId.Remove(e.UId);
                            RefreshAllHeroList(false);
                            RefreshInTeamHeroes();
                        }
                    }
                    break;
                case (int)UpdateTeamInfoMsgHandlerId.SetPet:
                    {
                        // Replaces the pet with the one from the chooser and redraws the pet
                        // panel; confirm sends this pet.
                        _data.CurrentPet = (eventArgs as UITeamSetPetArgs).NewSelectPet;
                        _petPanel.RefreshPetData(_data.CurrentPet);
                    }
                    break;
            }
        }

        /// <summary>
        /// The countdown moves forward only while this window's OnUpdate is called.
        /// </summary>
        public override void OnUpdate()
        {
            if (_recoverTimer != null)
            {
                _recoverTimer.Update();
            }
        }


        void RefreshRecoverTime()
        {
            // The timer is created on the first answer and reused; each answer restarts it at the
            // new LeftSec.
            if (_recoverTimer == null)
            {
                _recoverTimer = new SimpleTimer();
                _recoverTimer.SetOnUpdate(RefreshRecoverLabel);
                // When the countdown ends a new request is sent, so the label keeps following the
                // server's value.
                _recoverTimer.SetOnFinished(ReqUpdateRecoverTime);
            }
            _recoverTimer.SetValue(_data.LeftSec);
            _recoverTime.text = LocalizationHelper.FormatString("Local_CS_Hypnus_89", UIUtil.FormatSecDisplay(_data.LeftSec));

        }

        /// <summary>
        /// Per-tick callback from the timer with the seconds left.
        /// </summary>
        void RefreshRecoverLabel(int leftSec)
        {
            _recoverTime.text = LocalizationHelper.FormatString("Local_CS_Hypnus_89", UIUtil.FormatSecDisplay(leftSec));
        }

        void ReqUpdateRecoverTime()
        {
            CS2GSHandler.ReqRedDot((int)RedDotType.FortressTicketTimeRefresh);
        }
    }
}
