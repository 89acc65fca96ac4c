/*
 * Runs the adventure map screen. Open takes the window data, builds one cell object per map cell
 * plus the walls, places the player model and the position marker, and starts a stamina countdown.
 * A click on a cell arrives as a UI2UI message and is checked for reachability. An unexplored cell
 * first goes to the server, and the move finishes when the Logic2UI reply arrives; the player
 * model then slides toward the target, a mask fades the scene, and the popup for the new cell
 * opens. Nearly every handler reads and writes the shared `_uiData`, most of all `CurIndex` and
 * `CellItemCpts`, so these must stay in step.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MMLib.UI;
using MMLib;
using Google.Protobuf.Collections;
using UnityEngine.EventSystems;
using DG.Tweening;

namespace BELVOLOR
{
    /// <summary>
    /// 毁灭前的冒险页面
    /// </summary>
    [UIWindow("AdventureWindow/AdventureWindow", UIWindowType.Normal, -500, true)]
    public class UIAdventureWindow : UIBaseWindow
    {
        /// <summary>
        /// Window state shared by every handler, assigned in Open. `CurIndex` indexes
        /// `CellItemCpts` and `CellData`, and those two arrays are expected to line up one to one
        /// with `MapData.Cells`.
        /// </summary>
        private UIAdventureWindowData _uiData;
        private RectTransform _content;
        /// <summary>
        /// Marker drawn over the current cell. CreateAdventureItems keeps it as the last child of
        /// `_content`, and ClearMapRes relies on that to leave it in place.
        /// </summary>
        private RectTransform _posFlag;
        private Text _lifeValue; //左上角体力显示
        /// <summary>
        /// Only visible while stamina is below the maximum (see RefreshLeftTime).
        /// </summary>
        private Text _leftTime; //体力恢复倒计时
        private Text _goldKey;
        private Text _silverKey;
        private Text _speJewel;
        private GameObject _goldKeyAddBtn;
        private GameObject _sliverKeyAddBtn;
        private GameObject _speJewelAddBtn;
        private GameObject _lifeAddKeyBtn;

        private Text _curFloor; //右上角层级标识

        private GameObject _smashBtn;
        private GameObject _smashLockIcon;
        
        private Transform _showHeroPanel;
        /// <summary>
        /// Slot `i` shows the hero whose `PositionId` is `i + 1`.
        /// </summary>
        private UIAdventurePageHero[] _showHeroList;
        private Transform _showHeroBtnPanel;
        private UIAdvHeroAddItem[] _addShowHeroBtnList;
        private GameObject _changeHeroTeamBtn;
        private GameObject _exitAdventureBtn;

        private Image _mask; //遮罩淡入淡出
        private Transform _bgContent; //模型挂点
        /// <summary>
        /// Created by CreateModel and returned to the object pool in Close and OpenRefresh. Null
        /// between those points.
        /// </summary>
        private UIModelMoveController _modelMoveCpt; //模型控制器
        private Image _eventShowImage; //人物本身所在格子的事件展示节点

        /// <summary>
        /// Created on the first Open and reused on later opens. Its callbacks capture this window.
        /// </summary>
        private TimeCountDownEntity _countDown; //倒计时
        
        /// <summary>
        /// Target local position and rotation of the model for each move direction. The down pose
        /// is also the resting pose the model is reset to after every move.
        /// </summary>
        private Vector3 _leftPoint;
        private Quaternion _leftRotation;
        private Vector3 _rightPoint;
        private Quaternion _rightRotation;
        private Vector3 _upPoint;
        private Quaternion _upRotation;
        private Vector3 _downPoint;
        private Quaternion _downRotation;

        /// <summary>
        /// Set by MoveTo and cleared only inside FadeScene's fade-in callback. While it is true,
        /// cell clicks show a short message instead of moving.
        /// </summary>
        private bool _blockMove; //移动模型的时候需要禁用其他点击事件,等模型移动完成后恢复
        /// <summary>
        /// Chosen by GetMoveDir from cell grid coordinates, where Y grows downward on screen.
        /// </summary>
        private enum MoveDir
        {
            DOWN,
            UP,
            LEFT,
            RIGHT,
        }

        /// <summary>
        /// Result of CheckReachable for an unexplored cell, based only on its neighbours.
        /// </summary>
        private enum ReachStatus
        {
            Reachable, //直接可达
            Hide, //被隐藏，无法显示
            Guarded,// 可提示，但不可达
        }

        // -------------------------------------------------------------------------

        protected override void Init()
        {
            // The click listeners below use objects looked up in LoadContent, so those fields must
            // already be assigned when this body runs.
            base.Init();
            _leftPoint = new Vector3(-173f, -166f, -314f);
            _leftRotation = Quaternion.Euler(new Vector3(-30f, 48f, -58f));
            _rightPoint = new Vector3(174f, 42f, -38f);
            _rightRotation = Quaternion.Euler(new Vector3(32f, -133f, 57f));
            _upPoint = new Vector3(-209f, 39f, -213f);
            _upRotation = Quaternion.Euler(new Vector3(45f, 97f, -49f));
            _downPoint = new Vector3(144f, -143f, -158f);
            _downRotation = Quaternion.Euler(new Vector3(-44f, -84f, 50f));
            
            UIEventListener.Get(_goldKeyAddBtn).OnClick = (go, eventData) =>
            {
                CS2GSHandler.ReqTicketPurchasePage(15);
            };
            UIEventListener.Get(_sliverKeyAddBtn).OnClick = (go, eventData) =>
            {
                CS2GSHandler.ReqTicketPurchasePage(16);
            };
            UIEventListener.Get(_speJewelAddBtn).OnClick = (go, eventData) =>
            {
                CS2GSHandler.ReqTicketPurchasePage(14);
            };
            UIEventListener.Get(_lifeAddKeyBtn).OnClick = (go, eventData) =>
            {
                CS2GSHandler.ReqTicketPurchasePage(13);
            }; //活动代币

            // Clicking the event image reopens the popup for the cell the player is standing on.
            UIEventListener.Get(_eventShowImage.gameObject).OnClick = (go, eventData) =>
            {
                ShowEventPopup(_uiData.CellItemCpts[_uiData.CurIndex].GridInfo, _uiData.CurIndex);
            };

            UIEventListener.Get(_changeHeroTeamBtn).OnClick = (go, eventData) =>
            {
                // Builds the team-setting popup data from the adventure team. It copies the
                // heroes, then fills the five position slots.
                UISetTeamPosData uiData = new UISetTeamPosData();
                uiData.ChooseType = HeroCountryType.All;
                uiData.Type = TeamPosType.ADVENTURE;
                uiData.HeroDatas = new List<ITeamPosHero>();
                uiData.CurrentPet = _uiData.CurrentPet;
                for (int i = 0; i < _uiData.AdvHeroes.Count; i++)
                {
                    uiData.HeroDatas.Add(_uiData.AdvHeroes[i]);
                }
                // Team positions run 1 to 5 and map to `positionInfo[0..4]`. For example, a hero
                // whose adventure position is 3 goes into `positionInfo[2]` and its id is added to
                // `InPositionHeroUserId`. A position with no hero leaves a null slot.
                for (int i = 1; i < 6; i++)
                {
                    ITeamPosHero hero = uiData.HeroDatas.FindInternal((ITeamPosHero t) => t.GetTeamPosId(TeamPosType.ADVENTURE) == i);
                    uiData.positionInfo[i - 1] = hero;
                    if (hero != null)
                    {
                        uiData.InPositionHeroUserId.Add(hero.UserHeroId);
                    }
                }
                DQWindowManager.Instance.OpenWindow<UISetTeamPosPopup>(uiData);
            };
            UIEventListener.Get(_exitAdventureBtn).OnClick = (go, eventData) =>
            {
                //放弃挑战二次弹窗
                GS2CSHandler.BlackBoard.WriteInfo("IsAdventureExit", true);
                MessageBoxPopupData exitData = new MessageBoxPopupData();
                exitData.MessageType = MessageBoxType.白框双选适配高度;
                exitData.Content = LocalizationHelper.FormatString("Local_CS_ZYY_171");
                exitData.OnConfirm = CS2GSHandler.ReqAdvFightLose;
                DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(exitData);
            };

            UIEventListener.Get(_smashBtn).OnClick = (go, eventData) =>
            {
                // Either condition is enough: the current stage has reached the configured stage,
                // or the player holds the matching privilege. RefreshOnOpen uses the same two
                // checks to decide whether to show the lock icon.
                bool unlock = GameConfig.SpeModuleUnlockConfigs.AdvSmashtLevel <= User.Me.CurStageId; //达到解锁条件
                bool hasPbEffect = User.Me.HasPbExtraPrivilege(PbExtraBonusType.冒险扫荡解锁); //已拥有体验卡
                
                if (hasPbEffect || unlock)
                {
                    UIAdvSmashPopupData uiData = new UIAdvSmashPopupData();
                    uiData.staminaRemain = _uiData.CurStamina;
                    DQWindowManager.Instance.OpenWindow<UIAdvSmashPopup>(uiData);
                }
                else
                {
                    // When locked, the message names the stage that unlocks the feature, using the
                    // stage's localized name.
                    var stageInfo = GameConfig.SpeModuleUnlockConfigs.AdvSmashtLevel;
                    var displayName = StageManager.Instance.GetStageInfoById(stageInfo).LocalName;
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_191", displayName));
                }
            };
        }

        protected override void LoadContent()
        {
            // All lookups use paths relative to this window's prefab. Most widgets sit under
            // `content/topView`, and the map cells are parented to `_content`.
            var topView = UIUtil.FindComponent<Transform>(transform, "content/topView");
            _content = UIUtil.FindComponent<RectTransform>(transform, "content/bottomMap/adventureScrollRect/Viewport/Content");
            _posFlag = UIUtil.FindComponent<RectTransform>(_content.transform, "posIcon");

            _lifeValue = UIUtil.FindComponent<Text>(topView, "lifePanel/bg/value");
            _leftTime = UIUtil.FindComponent<Text>(topView, "lifePanel/recoverLifeTimeLeft");
            _goldKey = UIUtil.FindComponent<Text>(topView, "goldKeyPanel/value");
            _silverKey = UIUtil.FindComponent<Text>(topView, "silverKeyPanel/value");
            _speJewel = UIUtil.FindComponent<Text>(topView, "jewelCountPanel/value");
            _goldKeyAddBtn = UIUtil.FindComponent<Transform>(topView, "goldKeyPanel/addButton").gameObject;
            _sliverKeyAddBtn = UIUtil.FindComponent<Transform>(topView, "silverKeyPanel/addButton").gameObject;
            _speJewelAddBtn = UIUtil.FindComponent<Transform>(topView, "jewelCountPanel/addButton").gameObject;
            _lifeAddKeyBtn = UIUtil.FindComponent<Transform>(topView, "lifePanel/addButton").gameObject;
            _eventShowImage = UIUtil.FindComponent<Image>(topView, "bg/eventImage");
            _smashBtn = UIUtil.FindComponent<Transform>(topView, "smashBtn").gameObject;
            _smashLockIcon = UIUtil.FindComponent<Transform>(topView, "smashBtn/lockIcon").gameObject;

            _bgContent = UIUtil.FindComponent<Transform>(topView, "bg");
            _mask = UIUtil.FindComponent<Image>(topView, "bg/mask");

            _curFloor = UIUtil.FindComponent<Text>(topView, "topTitle/Text");

            _showHeroPanel = UIUtil.FindComponent<Transform>(transform, "content/showHeroTeam/heroList");
            _showHeroList = UIUtil.SetComponentsInChildren<UIAdventurePageHero>(_showHeroPanel);
            _changeHeroTeamBtn = UIUtil.FindComponent<Transform>(transform,"content/showHeroTeam/changeButton").gameObject;
            _showHeroBtnPanel = UIUtil.FindComponent<Transform>(transform,"content/showHeroTeam/heroAddBtnList");
            _addShowHeroBtnList = UIUtil.SetComponentsInChildren<UIAdvHeroAddItem>(_showHeroBtnPanel);
            _exitAdventureBtn = UIUtil.FindComponent<Transform>(transform,"content/showHeroTeam/exitButton").gameObject;

        }

        protected override void InitEventListener()
        {
            // Subscribes to two channels on the shared message system. RemoveEventListener must
            // remove exactly the same handler and channel pairs, or a closed window keeps
            // receiving messages.
            MMMessageSystem UI2UI = HUSingleton<MMMessageSystem>.Instance;
            UI2UI.AddListener(HandleUI2UIMessage, "UI2UI");
            UI2UI.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            MMMessageSystem UI2UI = HUSingleton<MMMessageSystem>.Instance;
            UI2UI.RemoveListener(HandleUI2UIMessage, "UI2UI");
            UI2UI.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }

        /// <summary>
        /// Handles server-driven results. Each case reads the reply's values from the blackboard
        /// under fixed keys and then refreshes the affected part of the UI.
        /// </summary>
        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            int messageId = e.MsgId;
            switch (messageId)
            {
                case (int) WindowMessageId.AdvAttackGuardSuccess:
                    // Status 1 marks the adventure as under way. Open checks the same value to
                    // decide between showing the team and opening the entrance popup.
                    _uiData.Status = 1;
                    _uiData.AdvHeroes = GS2CSHandler.BlackBoard.GetInfo<List<ReplayActorInfo>>("AdvFighters", null);
                    _uiData.CurrentPet = GS2CSHandler.BlackBoard.GetInfo<PetInfo>("AdvPetInfo", null);
                    RefreshAdvHeroTeam();
                    break;
                case (int) WindowMessageId.ReplyMoveGridSuccess:
                    var toId = GS2CSHandler.BlackBoard.GetInt("GridIndex");
                    var gridId = GS2CSHandler.BlackBoard.GetInt("GridId");
                    // The old index is captured before `CurIndex` is overwritten, because MoveTo
                    // needs both ends to pick a direction.
                    var formId = _uiData.CurIndex;
                    _uiData.CurIndex = toId;
                    _uiData.CellItemCpts[toId].SetGridInfo(AdventureDataManager.Instance.GetAdvGrid(gridId));
                    _uiData.CurStamina = GS2CSHandler.BlackBoard.GetInt("AdvStamina");
                    _lifeValue.text = $"{_uiData.CurStamina}/{_uiData.MaxStamina}";
                    SetPosFlag();
                    MoveTo(formId, toId);
                    break;
                case (int) WindowMessageId.AdvanceAdventureEventSuccess:
                    // The cost label is refreshed from the cell's type before the cell is
                    // overwritten with grid 0. Reversing the two calls would lose the type.
                    RefreshCost(_uiData.CellItemCpts[_uiData.CurIndex].GridInfo.Type);
                    _uiData.CellItemCpts[_uiData.CurIndex].SetGridInfo(AdventureDataManager.Instance.GetAdvGrid(0));
                    RefreshEventImage();
                    break;
                case (int) WindowMessageId.ReplyAdvFightSuccess:
                    // Starts a new floor. The old cells are released, the map is regenerated from
                    // the seed, and the new cell values are copied into `CellData` before
                    // CreateAdventureItems reads them. `NextMapData` must hold at least
                    // `CellData.Length` entries.
                    ClearMapRes();
                    var mapSeed = GS2CSHandler.BlackBoard.GetInt("NextMapSeed");
                    var mapData = GS2CSHandler.BlackBoard.GetInfo<RepeatedField<int>>("NextMapData", null);
                    _uiData.MapData = AdventureManager.Instance.GenerateMap(mapSeed);
                    _uiData.CurIndex = GS2CSHandler.BlackBoard.GetInt("LastGridIndex");
                    _uiData.CurFloor = GS2CSHandler.BlackBoard.GetInt("NextFloor");
                    _uiData.FloorGroupId = GS2CSHandler.BlackBoard.GetInt("NextFloorGroupId");
                    for (int i = 0; i < _uiData.CellData.Length; i++)
                    {
                        _uiData.CellData[i] = mapData[i];
                    }
                    CreateAdventureItems();
                    SetPosFlag();
                    RefreshEventImage();
                    _curFloor.text = LocalizationHelper.FormatString("Local_CS_ZYY_114", _uiData.CurFloor);
                    break;
                case (int) WindowMessageId.MoveToNextFloorSuccess:
                    // Unlike the fight-success case, the existing cell objects are kept, and only
                    // their grid info is replaced from the new data.
                    RepeatedField<int> mapdata = GS2CSHandler.BlackBoard.GetInfo<RepeatedField<int>>("NextMapData", null);
                    for (int i = 0; i < _uiData.CellData.Length; i++)
                    {
                        _uiData.CellData[i] = mapdata[i];
                        _uiData.CellItemCpts[i].SetGridInfo(AdventureDataManager.Instance.GetAdvGrid(_uiData.CellData[i]));
                    }
                    break;
                case (int) WindowMessageId.AdvRevivedHero:
                    _uiData.CurStamina = GS2CSHandler.BlackBoard.GetInt("AdvStamina");
                    _uiData.LeftSec = GS2CSHandler.BlackBoard.GetInt("LeftSec");
                    _lifeValue.text = $"{_uiData.CurStamina}/{_uiData.MaxStamina}";
                    // Restarts the recovery countdown from the server's remaining seconds.
                    _countDown.SetValue(_uiData.LeftSec);
                    _countDown.Start();
                    break;
                case (int)WindowMessageId.AdvanAddHero:
                    RefreshAdvHeroTeam();
                    break;
                case (int)WindowMessageId.AdvanceAdventureTeamHeroSuccess:
                    _uiData.AdvHeroes = GS2CSHandler.BlackBoard.GetInfo<List<ReplayActorInfo>>("AdvFighters", null);
                    // An empty team after the update leads to a single-confirm dialog whose
                    // confirm re-requests the adventure's main data. Otherwise the team slots are
                    // redrawn.
                    if (_uiData.AdvHeroes.Count == 0)
                    {
                        MessageBoxPopupData boxData = new MessageBoxPopupData();
                        boxData.Content = LocalizationHelper.FormatString("Local_CS_Hypnus_48");
                        boxData.MessageType = MessageBoxType.白框单确认适配高度;
                        boxData.OnConfirm = ()=>
                        {
                            CS2GSHandler.ReqAdventureMainData();
                        };
                        DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(boxData);
                    }
                    else
                    {
                        RefreshAdvHeroTeam();
                    }
                    break;
                case (int)WindowMessageId.ResponseSceneLogicUpdateMod:
                    int modId = GS2CSHandler.BlackBoard.GetInfo<int>("ModuleType", 0);
                    // Only the 冰龙玩法 module carries stamina, read here from `TicketRemain`. Fight
                    // modules in the inclusive range from 冰龙王座战报 to 冰龙宝箱战报 refresh a key or jewel
                    // label instead.
                    if (modId == (int)ModType.冰龙玩法)
                    {
                        _uiData.CurStamina = GS2CSHandler.BlackBoard.GetInfo<int>("TicketRemain",0);
                        _lifeValue.text = $"{_uiData.CurStamina}/{_uiData.MaxStamina}";
                    }
                    else if ((modId >= (int)FightModuleType.冰龙王座战报 && modId <= (int)FightModuleType.冰龙宝箱战报))
                    {
                        // 王座 maps to 特质神像, which refreshes the jewel count. Every other value in
                        // the range, including one strictly between the two bounds, falls back to
                        // 银宝箱 and refreshes the silver key count.
                        AdvGridType gridType = AdvGridType.银宝箱;
                        if (modId == (int)FightModuleType.冰龙王座战报)
                        {
                            gridType = AdvGridType.特质神像;
                        }
                        else if (modId == (int) FightModuleType.冰龙宝箱战报)
                        {
                            gridType = AdvGridType.银宝箱;
                        }
                        RefreshCost(gridType);
                    }
                    break;
                case (int)WindowMessageId.AdvFullyRecovered:
                case (int)WindowMessageId.AdvAddStamina:
                    // Both messages share one path: reload stamina, then redraw the key and jewel
                    // counts.
                    _uiData.CurStamina = GS2CSHandler.BlackBoard.GetInt("AdvStamina");
                    _lifeValue.text = $"{_uiData.CurStamina}/{_uiData.MaxStamina}";
                    RefreshItemUI();
                    break;
                case (int)WindowMessageId.AdvItemChanged:
                    _uiData.CurStamina = GS2CSHandler.BlackBoard.GetInt("AdvStamina");
                    _lifeValue.text = $"{_uiData.CurStamina}/{_uiData.MaxStamina}";
                    RefreshItemUI();
                    break;
                case (int)WindowMessageId.ConfirmHeroSoulRevive:
                    // Opens hero selection in the 钻石增加英雄 mode, using the cost and target position
                    // the server left on the blackboard.
                    UIAdvSelectHeroTeamPopupData heroData = new UIAdvSelectHeroTeamPopupData();
                    heroData.myTeamHero = _uiData.AdvHeroes;
                    heroData.heroData = User.Me.MyHeroList;
                    heroData.setTeamType = SetAdvTeamType.钻石增加英雄;
                    heroData.addHeroCost = GS2CSHandler.BlackBoard.GetInt("AddHeroCost");
                    heroData.addHeroPosId = GS2CSHandler.BlackBoard.GetInt("AddHeroPosId");
                    DQWindowManager.Instance.OpenWindow<UIAdvSelectHeroTeamPopup>(heroData);
                    break;
            }
        }

        /// <summary>
        /// Handles UI-side messages: cell clicks from the map and the confirmation to fight a
        /// monster.
        /// </summary>
        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            int messageId = e.MsgId;
            switch (messageId)
            {
                case (int) WindowMessageId.UIShowEventPopMsgId:
                    // While the model is moving or the fade is running, any cell click only shows
                    // a short message.
                    if (_blockMove)
                    {
                        MessageBoxPopupData blockData = new MessageBoxPopupData();
                        blockData.MessageType = MessageBoxType.青灰短提示;
                        blockData.Content = LocalizationHelper.FormatString("Local_CS_Hypnus_40");
                        DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(blockData);
                        break;
                    }
                    var args = e as MoveGridEventArgs;
                    // Clicking the current cell does not move; it reopens that cell's event.
                    if (args.GridIndex == _uiData.CurIndex)
                    {
                        ShowEventPopup(args.GridInfo, args.GridIndex);
                        break;
                    }
                    // Only unexplored cells are checked for reachability. Hidden and guarded cells
                    // each get their own message, and every other cell goes straight to
                    // HandleMoveGrid.
                    if (args.GridInfo.Type == AdvGridType.未探索的格子)
                    {
                        ReachStatus status = CheckReachable(args.GridIndex);
                        if (status == ReachStatus.Hide)
                        {
                            MessageBoxPopupData data = new MessageBoxPopupData();
                            data.MessageType = MessageBoxType.青灰短提示;
                            data.Content = LocalizationHelper.FormatString("Local_CS_Hypnus_41");
                            DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
                            break;
                        }
                        if (status == ReachStatus.Guarded)
                        {
                            MessageBoxPopupData data = new MessageBoxPopupData();
                            data.MessageType = MessageBoxType.青灰短提示;
                            data.Content = LocalizationHelper.FormatString("Local_CS_Hypnus_58");
                            DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(data);
                            break;
                        }
                    }
                    HandleMoveGrid(args);
                    break;
                case (int) WindowMessageId.UIEnemyConfirmFightMsgId:
                    var args1 = e as AdvConfirmFightMonsterArgs;
                    // The battle side reads the monster, the team as an array and the pet from
                    // these blackboard keys, so they are written before either fight path starts.
                    GS2CSHandler.BlackBoard.WriteInfo("AdvMonsterInfo", args1.MonsterData);
                    GS2CSHandler.BlackBoard.WriteInfo("AdvMyTeam", _uiData.AdvHeroes.ToArray());
                    GS2CSHandler.BlackBoard.WriteInfo("AdvMyPetInfo", _uiData.CurrentPet);
                    DQWindowManager.Instance.CloseWindow<UIAdventureFightPopup>();
                    // Fast fight skips the fight window and sends a request event chosen by
                    // AdvFightType. Any other type sends nothing.
                    if (User.Me.LocalConfig.AdvFastFight)
                    {
                        if (args1.Type == (int) AdvFightType.Normal)
                        {
                            MMMessageSystem logic2Battle = MMLib.HUSingleton<MMMessageSystem>.Instance;
                            logic2Battle.CastEvent((int) WindowMessageId.RequestFightMonster, "UI2Battle");
                        }
                        else if (args1.Type == (int) AdvFightType.Boss)
                        {
                            MMMessageSystem logic2Battle = MMLib.HUSingleton<MMMessageSystem>.Instance;
                            logic2Battle.CastEvent((int) WindowMessageId.RequestFightBoss, "UI2Battle");
                        }
                    }
                    else
                    {
                        UIFightWindowData uiData = new UIFightWindowData();
                        // One skill button per team hero, filled in the order given by
                        // HeroSortBySkillPos for the adventure team.
                        uiData.SkillDataList = new UISkillBtnData[_uiData.AdvHeroes.Count];
                        uiData.CurrentPet = _uiData.CurrentPet;
                        List<ITeamPosHero> sortedTeam = new List<ITeamPosHero>();
                        for (int j = 0; j < _uiData.AdvHeroes.Count; j++)
                        {
                            sortedTeam.Add(_uiData.AdvHeroes[j]);
                        }
                        sortedTeam.Sort(new HeroSortBySkillPos() { Type = TeamPosType.ADVENTURE });
                        for (int i = 0; i < uiData.SkillDataList.Length && i < sortedTeam.Count; i++)
                        {
                            ITeamPosHero item = sortedTeam[i];
                            var info = item.ManualCastSkill;
                            uiData.SkillDataList[i] = new UISkillBtnData()
                            {
                                BelongedUserId = User.Me.UserId,
                                UserHeroId = item.UserHeroId,
                                SkillId = info.SkillId,
                                OwnerHeroTemplate = item.HeroTemplate,
                                SkillName = info.LocalName,
                                SkillCost = info.SkillCost,
                                IconPath = info.SkillIconName
                            };
                        }
                        DQWindowManager.Instance.OpenWindow<UIFightWindow>(uiData);
                        // Type 1 sends the normal-monster confirmation and type 2 sends the boss
                        // confirmation. Any other value opens the fight window without casting
                        // either event.
                        if (args1.Type == 1) //普通怪物
                        {
                            var logic2FightUi = HUSingleton<MMMessageSystem>.Instance;
                            logic2FightUi.CastEvent((int)WindowMessageId.confirmFightMonster, "UI2Battle");
                        }
                        else if (args1.Type == 2) //首领
                        {
                            var logic2FightUi = HUSingleton<MMMessageSystem>.Instance;
                            logic2FightUi.CastEvent((int)WindowMessageId.confirmFightBoss, "UI2Battle");
                        }
                    }


                    break;
            }
        }

        /// <summary>
        /// Maps a cell's grid type to its reaction. Some types open a popup carrying the cell index
        /// and info; others send a request straight to the server with the index. Types not listed,
        /// such as 空白格子 or 未探索的格子, do nothing.
        /// </summary>
        private void ShowEventPopup(AdvGridInfo gridInfo, int gridIndex)
        {
            
            switch (gridInfo.Type)
            {
                case AdvGridType.回复一定体力类: //回复体力类
                case AdvGridType.无条件获得奖励类: //无条件奖励类
                case AdvGridType.向下的传送门: //通往下一层
                case AdvGridType.风险获得奖励: //风险获得奖励类
                case AdvGridType.消耗金币获得奖励: //活动奖励类
                case AdvGridType.消灭整层怪物: //消灭整层怪物
                case AdvGridType.显示向下的传送门: //探寻层数
                case AdvGridType.回复全部体力: //消耗道具回复体力类
                    // All eight types above share one generic event popup. It also receives the
                    // floor group id.
                    UIAdvEventData data2 = new UIAdvEventData();
                    data2.GridInfo = gridInfo;
                    data2.GridIndex = gridIndex;
                    data2.FloorGroupId = _uiData.FloorGroupId;
                    DQWindowManager.Instance.OpenWindow<UIAdvEventPopup>(data2);
                    break;
                case AdvGridType.特质神像: //魔神礼物
                    UIAdvGodData data1 = new UIAdvGodData();
                    data1.GridIndex = gridIndex;
                    data1.GridInfo = gridInfo;
                    DQWindowManager.Instance.OpenWindow<UIAdventureGodPopup>(data1);
                    break;
                case AdvGridType.首领宝箱:
                    // These types open no popup here. The request carries only the cell index, and
                    // whatever follows depends on the server's reply.
                    CS2GSHandler.ReqConfirmCommonEvent(gridIndex);
                    break;
                case AdvGridType.银宝箱: //宝箱类
                    UIAdvSpineSimpleData data3 = new UIAdvSpineSimpleData();
                    data3.GridIndex = gridIndex;
                    data3.GridInfo = gridInfo;
                    DQWindowManager.Instance.OpenWindow<UIAdventureBoxPopup>(data3);
                    break;
                case AdvGridType.王座奖励: //许愿类
                    CS2GSHandler.ReqAdventureGetStone(gridIndex);
                    break;
                case AdvGridType.普通怪物: //战斗类
                    CS2GSHandler.ReqGetAdventureEnemy(gridIndex);
                    break;
                case AdvGridType.首领怪物: //战斗类
                    CS2GSHandler.ReqGetAdventureEnemy(gridIndex);
                    break;
                case AdvGridType.补充冒险阵容:
                    UIAdvSelectHeroTeamPopupData data4 = new UIAdvSelectHeroTeamPopupData();
                    data4.GridIndex = gridIndex;
                    data4.GridInfo = gridInfo;
                    data4.myTeamHero = _uiData.AdvHeroes;
                    data4.heroData = User.Me.MyHeroList;
                    data4.setTeamType = SetAdvTeamType.灵魂复苏;
                    DQWindowManager.Instance.OpenWindow<UIAdvSelectHeroTeamPopup>(data4);
                    break;
                case AdvGridType.折扣商店:
                    CS2GSHandler.ReqAdventureDiscountOpen(gridIndex);
                    break;

            }
        }

        private void FadeScene()
        {
            // The mask fades in over 0.3 s. At full cover the model snaps back to the down pose,
            // so every move ends in the same resting pose whatever direction was taken.
            _mask.DOFade(1f, 0.3f).OnComplete(() => //保证每次都是一闪而过
            {
                _modelMoveCpt.Reset();
                _modelMoveCpt.transform.localPosition = _downPoint;
                _modelMoveCpt.transform.localRotation = _downRotation;

                //停止移动时重新查看事件并显示
                RefreshEventImage();
                // Opening the popup on arrival means landing on a cell triggers its event without
                // a second click.
                ShowEventPopup(_uiData.CellItemCpts[_uiData.CurIndex].GridInfo, _uiData.CurIndex);

                // Input is unblocked while the mask is still opaque. The mask then fades out over
                // 0.3 s after a 0.2 s delay.
                _blockMove = false;
                _mask.DOFade(0f, 0.3f).SetDelay(0.2f).OnComplete(() => { });
            });
        }

        /// <summary>
        /// Handles a move request that has passed the checks in HandleUI2UIMessage.
        /// </summary>
        private void HandleMoveGrid(MoveGridEventArgs e)
        {
            // For an unexplored cell only the unlock request is sent. The move itself happens
            // later, in the ReplyMoveGridSuccess case. Explored cells move locally with no
            // request.
            if (e.GridInfo.Type == AdvGridType.未探索的格子)
            {
                //只有未探索过的格子需要额外多发一条解锁信息
                CS2GSHandler.ReqUnlockAdvGrid(e.GridIndex);
                return;
            }
            // The previous index is captured before it is overwritten, so MoveTo can work out the
            // direction.
            var formId = _uiData.CurIndex;
            _uiData.CurIndex = e.GridIndex;
            MoveTo(formId, e.GridIndex);
            SetPosFlag();
        }

        public override void OpenRefresh(UIBaseData baseData)
        {
            // Tears down the map cells, the countdown and the model before the base refresh, so
            // the Open that follows builds them again without duplicates.
            ClearMapRes();
            if (_countDown != null)
            {
                _countDown.Stop();
            }

            if (_modelMoveCpt != null)
            {
                ObjectManager.Instance.ReleaseObject(_modelMoveCpt.gameObject);
                _modelMoveCpt = null;
            }
            base.OpenRefresh(baseData);
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // `_blockMove` is reset here so a move interrupted by closing does not leave the new
            // map locked.
            _uiData = baseData as UIAdventureWindowData;
            _blockMove = false;
            RefreshOnOpen();
            CreateAdventureItems();
            CreateModel();
            if (_countDown == null)
            {
                // The callbacks are attached only once. Each tick redraws the timer label, and
                // finishing asks the server for the current stamina.
                _countDown = new TimeCountDownEntity();
                _countDown.SetOnSecond((hour, minute, second) =>
                {
                    RefreshLeftTime();
                });
                _countDown.SetOnFinished(() =>
                {
                    CS2GSHandler.ReqGetCurAdvStamina();
                });
            }
            // Checking first prevents the same counter from being registered in the pool twice
            // across reopens.
            if (!TimeCountDownManager.Instance.ContainsCounter(_countDown))
            {
                TimeCountDownManager.Instance.AddToPool(_countDown);
            }
            _countDown.SetValue(_uiData.LeftSec);
            _countDown.Start();
            // Drawn immediately so the label is correct before the first tick arrives.
            RefreshLeftTime();
            SetPosFlag();
            RefreshEventImage();
            RefreshAdvAddHeroBtnList();
            if (_uiData.Status == 1)
            {
                RefreshAdvHeroTeam();
            }
            else
            {
                // Status is anything other than 1, so the entrance popup opens instead of the team
                // view.
                DQWindowManager.Instance.OpenWindow<UIAdvEntrancePopup>(null);
            }
            MMMessageSystem ui2UI = HUSingleton<MMMessageSystem>.Instance;
            ui2UI.CastEvent((int)WindowMessageId.UIChangeModAdventure, "UI2UI");
            HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.冒险页面开启);
            HUSingleton<AudioManager>.Instance.PlayBGM(1106);
        }

        public override void Close()
        {
            // Releases the same resources as OpenRefresh, then stops this window's background
            // music.
            ClearMapRes();
            if (_countDown != null)
            {
                _countDown.Stop();
            }

            if (_modelMoveCpt != null)
            {
                ObjectManager.Instance.ReleaseObject(_modelMoveCpt.gameObject);
                _modelMoveCpt = null;
            }
            HUSingleton<AudioManager>.Instance.StopBGM(1106);
            base.Close();
        }

        private void ClearMapRes()
        {
            // Does nothing before the first Open, when `_uiData` is still null.
            if (_uiData != null)
            {
                _uiData.MapData.ReleaseMapData();
                if (_content.transform.childCount > 0)
                {
                    // Stops one short of the last child. That child is `_posFlag`, which
                    // CreateAdventureItems moves to the end, so the marker survives while cells
                    // and walls are returned to the pool.
                    for (int i = 0; i < _content.transform.childCount - 1; i++)
                    {
                        ObjectManager.Instance.ReleaseObject(_content.transform.GetChild(i).gameObject);
                    }
                }
            }
        }

        /// <summary>
        /// Called every second by the countdown and also from Open. At or above maximum stamina the
        /// timer label is hidden.
        /// </summary>
        private void RefreshLeftTime()
        {
            if (_uiData.CurStamina < _uiData.MaxStamina)
            {
                _leftTime.gameObject.SetActive(true);
                _leftTime.text = FormatLeftTime((int) _countDown.GetValue());
            }
            else
            {
                _leftTime.gameObject.SetActive(false);
            }
        }

        private void RefreshOnOpen()
        {
            _uiData.CurStamina = GS2CSHandler.BlackBoard.GetInt("AdvStamina");
            _lifeValue.text = $"{_uiData.CurStamina}/{_uiData.MaxStamina}";
            RefreshItemUI();
            _curFloor.text = LocalizationHelper.FormatString("Local_CS_ZYY_114", _uiData.CurFloor);
            //冒险扫荡
            _smashBtn.SetActive(GameConfig.VersionConfig.Enable_FastAdventure);
            bool isLock = GameConfig.SpeModuleUnlockConfigs.AdvSmashtLevel > User.Me.CurStageId; //未达到解锁条件
            bool hasEffect = User.Me.HasPbExtraPrivilege(PbExtraBonusType.冒险扫荡解锁); //已拥有体验卡
            _smashLockIcon.SetActive(isLock && !hasEffect);
        }

        private void RefreshItemUI()
        {
            _goldKey.text = User.Me.GoldKey.ToString();
            _silverKey.text = User.Me.SilverKey.ToString();
            _speJewel.text = User.Me.SpeJewel.ToString();
        }

        /// <summary>
        /// Redraws only the currency a given grid type spends: jewels for 特质神像 and silver keys for
        /// 银宝箱. Any other type changes nothing.
        /// </summary>
        private void RefreshCost(AdvGridType gridType)
        {
            if (gridType == AdvGridType.特质神像)
            {
                _speJewel.text = User.Me.SpeJewel.ToString();
            }
            else if (gridType == AdvGridType.银宝箱)
            {
                _silverKey.text = User.Me.SilverKey.ToString();
            }
        }

        private void RefreshAdvHeroTeam()
        {
            // A null or empty team leaves the slots exactly as they were.
            if (_uiData.AdvHeroes != null && _uiData.AdvHeroes.Count > 0)
            {
                for (int i = 0; i < _showHeroList.Length; i++)
                {
                    _showHeroList[i].gameObject.SetActive(false);
                }

                for (int i = 0; i < _uiData.AdvHeroes.Count; i++)
                {
                    var hero = _uiData.AdvHeroes[i];
                    // `PositionId` must lie between 1 and the number of slots, because it is used
                    // as `posId - 1` into `_showHeroList`.
                    int posId = hero.OptionData.PositionId;
                    _showHeroList[posId - 1].gameObject.SetActive(true);
                    _showHeroList[posId - 1].RefreshFightHeroUI(hero.HeroTemplate, hero.Level, false);
                }
            }
        }

        private void RefreshAdvAddHeroBtnList()
        {
            for (int i = 0; i < _addShowHeroBtnList.Length; i++)
            {
                // Each add button is given its own slot index to redraw itself.
                _addShowHeroBtnList[i].RefreshUI(i);
            }
        }

        /// <summary>
        /// Builds the player model only when none exists. The prefab path is built from the
        /// player's head icon id.
        /// </summary>
        private void CreateModel()
        {
            if (_modelMoveCpt == null)
            {
                var cpt = ObjectManager.Instance.Instantiate($"Assets/Contents/Prefab/ShowActor/h_{User.Me.MyPDData.HeadIconId}.prefab", _bgContent, 300f);
                _modelMoveCpt = cpt.GetComponent<UIModelMoveController>();
                // The controller is added and initialized only when the prefab lacks one.
                if (_modelMoveCpt == null)
                {
                    _modelMoveCpt = cpt.AddComponent<UIModelMoveController>();
                    _modelMoveCpt.Initialize();
                }
                _modelMoveCpt.transform.localScale = new Vector3(120, 120, 120);
                _modelMoveCpt.transform.rotation = _downRotation;
                _modelMoveCpt.transform.localPosition = _downPoint;
                //以下是层级修改
                //把shadow的order改成1，保证模型在遮罩上层
                cpt.transform.Find("Shadow").GetComponent<UISortingGroup>().SetOriginSortingOrder(1);
            }
        }

        /// <summary>
        /// Lays out the map. It finds the wall bounding box, places one cell prefab per map cell on
        /// a 100-unit grid relative to that box, places the walls, fills in the grid info, sizes
        /// the scroll content, and scrolls so the current cell is in view.
        /// </summary>
        private void CreateAdventureItems()
        {
            AdvMapData mapData = _uiData.MapData;
            // The bounds start at 5, so row and column 5 always fall inside the box even when no
            // wall reaches them.
            int minX = 5;
            int minY = 5;
            int maxX = 5;
            int maxY = 5;

            for (int i = 0; i < mapData.Walls.Count; i++)
            {
                WallPos wallPos = mapData.Walls[i];
                if (wallPos.X < minX)
                {
                    minX = wallPos.X;
                }
                else if (wallPos.X > maxX)
                {
                    maxX = wallPos.X;
                }

                if (wallPos.Y < minY)
                {
                    minY = wallPos.Y;
                }
                else if (wallPos.Y > maxY)
                {
                    maxY = wallPos.Y;
                }
            }

            for (int i = 0; i < mapData.Cells.Length; i++)
            {
                GameObject cellCpt = ObjectManager.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/AdventureWindow/cell.prefab", _content, 300f);
                RectTransform cell = cellCpt.transform.GetComponent<RectTransform>();
                cell.localScale = Vector3.one;
                // A cell value encodes its column in the ones digit and its row in the tens digit.
                // For example, cell 37 with `minX` = `minY` = 2 gives `posX` = 5 and `posY` = 1,
                // so it is placed at (500, -100).
                int posX = mapData.Cells[i] % 10 - minX;
                int posY = mapData.Cells[i] / 10 - minY;
                cell.anchoredPosition = new Vector2(posX * 100, -posY * 100);
                _uiData.CellItemCpts[i] = new UIAdvCellItem();
                _uiData.CellItemCpts[i].SetTransform(cell.gameObject);
                _uiData.CellItemCpts[i].SetIndex(i);
                _uiData.CellItemCpts[i].PosXIndex = posX;
                _uiData.CellItemCpts[i].PosYIndex = posY;
            }

            for (int i = 0; i < mapData.Walls.Count; i++)
            {
                WallPos wallPos = mapData.Walls[i];
                GameObject wallCpt = ObjectManager.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/AdventureWindow/wall.prefab", _content, 300f);
                RectTransform wall = wallCpt.transform.GetComponent<RectTransform>();
                wall.localScale = Vector3.one;
                // Walls use the same offset and the same 100-unit step as cells, with Y negated so
                // higher rows sit lower on screen.
                wall.anchoredPosition = new Vector2((wallPos.X - minX) * 100, (wallPos.Y - minY) * -100);
            }

            for (int i = 0; i < _uiData.CellItemCpts.Length; i++)
            {
                // Grid info is applied only after every cell exists. It takes `CellData[i]` for
                // `Cells[i]`.
                _uiData.CellItemCpts[i].SetGridInfo(AdventureDataManager.Instance.GetAdvGrid(_uiData.CellData[i]));
            }

            // For example, walls spanning X from 2 to 8 give a width of (8 - 2 + 1) * 100 = 700.
            _content.sizeDelta = new Vector2((maxX - minX + 1) * 100, (maxY - minY + 1) * 100);
            int posXIndex = _uiData.CellItemCpts[_uiData.CurIndex].PosXIndex;
            int posYIndex = _uiData.CellItemCpts[_uiData.CurIndex].PosYIndex;
            // The content scrolls only once the current cell reaches column 5 or row 4. For
            // example, `posXIndex` 6 becomes 2, giving x = -200; `posYIndex` 3 becomes 0, so there
            // is no vertical scroll.
            posXIndex = posXIndex >= 5 ? posXIndex - 5 + 1 : 0;
            posYIndex = posYIndex >= 4 ? posYIndex - 4 + 1 : 0;
            _content.GetComponent<RectTransform>().anchoredPosition = new Vector2(-100 * posXIndex, 100 * posYIndex);
            // Moving the marker to the end draws it above the cells and walls, and lets
            // ClearMapRes skip it.
            _posFlag.SetAsLastSibling();
        }

        /// <summary>
        /// 根据格子索引查询两格是否相邻
        /// </summary>
        /// <param name="indexA"> 格子索引 </param>
        /// <param name="indexB"> 格子索引 </param>
        /// <returns></returns>
        private bool CheckAdjacent(int indexA, int indexB)
        {
            int x1 = _uiData.CellItemCpts[indexA].PosXIndex;
            int x2 = _uiData.CellItemCpts[indexB].PosXIndex;
            int y1 = _uiData.CellItemCpts[indexA].PosYIndex;
            int y2 = _uiData.CellItemCpts[indexB].PosYIndex;

            // Manhattan distance of at most 1, so a cell counts as adjacent to itself. For
            // example, (2,3) and (3,3) give 1, which is adjacent; (2,3) and (3,4) give 2, which is
            // not.
            return Math.Abs(x1 - x2) + Math.Abs(y1 - y2) <= 1;
        }

        /// <summary>
        /// 检查格子是否可达
        /// </summary>
        /// <param name="targetIndex"> 点击的格子的索引 </param>
        private ReachStatus CheckReachable(int targetIndex)
        {
            // Looks at the neighbours of the target cell. A neighbouring 普通怪物 returns Guarded
            // immediately, even if an explored neighbour was already seen. Otherwise any neighbour
            // that is not 未探索的格子 makes the cell Reachable. With no such neighbour, or no
            // neighbours at all, it stays Hide.
            var aroundPosIndex = _uiData.MapData.GetAroundPosIndex(targetIndex);
            var curStatus = ReachStatus.Hide;
            foreach (var around in aroundPosIndex)
            {
                AdvGridType type = _uiData.CellItemCpts[around].GridInfo.Type;
                if (type == AdvGridType.普通怪物)
                {
                    curStatus = ReachStatus.Guarded;
                    break;
                }
                if (type != AdvGridType.未探索的格子)
                {
                    curStatus = ReachStatus.Reachable;
                }
            }

            return curStatus;
        }

        /// <summary>
        /// Formats seconds as zero-padded `mm:ss`. For example, 125 gives "02:05" and 754 gives
        /// "12:34". Minutes are not capped at 59, so 3600 gives "60:00".
        /// </summary>
        private string FormatLeftTime(int totalSec)
        {
            int min = totalSec / 60;
            int sec = totalSec % 60;
            if (min < 10)
            {
                if (sec < 10)
                {
                    return $"0{min}:0{sec}";
                }
                else
                {
                    return $"0{min}:{sec}";
                }
            }
            else
            {
                if (sec < 10)
                {
                    return $"{min}:0{sec}";
                }
                else
                {
                    return $"{min}:{sec}";
                }
            }
        }

        private void MoveTo(int fromId,int toId)
        {
            // A downward move skips the slide animation and goes straight to the fade, because the
            // down pose is already the model's resting pose.
            MoveDir dir = GetMoveDir(fromId, toId);
            if (dir == MoveDir.DOWN)
            {
                _blockMove = true;
                FadeScene();
                return;
            }
            Vector3 oriPos = _modelMoveCpt.transform.localPosition;
            Vector3 targetPos = Vector3.zero;
            switch (dir)
            {
                case MoveDir.UP:
                    targetPos = _upPoint;
                    break;
                case MoveDir.LEFT:
                    targetPos = _leftPoint;
                    break;
                case MoveDir.RIGHT:
                    targetPos = _rightPoint;
                    break;
            }
            _blockMove = true;
            // The model slides from its current position toward the direction's target point. The
            // fade starts at the same time, and the model snaps back to the down pose once the
            // mask is fully opaque.
            _modelMoveCpt.Move(oriPos, targetPos, 60, 400);
            _blockMove = true;
            FadeScene();
        }

        /// <summary>
        /// The X difference is checked first, so a diagonal step counts as horizontal. When the two
        /// cells share both coordinates, as when the same index is passed twice, the result falls
        /// through to LEFT.
        /// </summary>
        private MoveDir GetMoveDir(int curIndex, int nextIndex)
        {
            UIAdvCellItem nextCpt = _uiData.CellItemCpts[nextIndex];
            UIAdvCellItem lastCpt = _uiData.CellItemCpts[curIndex];
            if (nextCpt.PosXIndex > lastCpt.PosXIndex)
            {
                return MoveDir.RIGHT;
            }

            if (nextCpt.PosXIndex < lastCpt.PosXIndex)
            {
                return MoveDir.LEFT;
            }

            if (nextCpt.PosYIndex > lastCpt.PosYIndex)
            {
                return MoveDir.DOWN;
            }

            if (nextCpt.PosYIndex < lastCpt.PosYIndex)
            {
                return MoveDir.UP;
            }

            return MoveDir.LEFT;
        }

        private void SetPosFlag()
        {
            // Places the marker 25 units right of and above the current cell's anchored position.
            // For a cell at (500, -100) this gives (525, -75).
            _posFlag.anchoredPosition = _uiData.CellItemCpts[_uiData.CurIndex].gameObject.GetComponent<RectTransform>().anchoredPosition + new Vector2(25, 25);
        }

        private void RefreshEventImage()
        {
            UIAdvCellItem cell = _uiData.CellItemCpts[_uiData.CurIndex];
            // A 空白格子 cell hides the event image. Any other type shows the cell's grid image, which
            // can then be clicked to reopen that cell's event.
            if (cell.GridInfo.Type == AdvGridType.空白格子)
            {
                _eventShowImage.gameObject.SetActive(false);
            }
            else
            {
                _eventShowImage.gameObject.SetActive(true);
                _eventShowImage.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(cell.GridInfo.GridImagePath);
            }
        }
    }
}
