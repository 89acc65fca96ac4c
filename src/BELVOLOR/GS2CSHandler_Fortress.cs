/*
 * Receives fortress-mode replies from the game server and applies them to the client.
 * HandleMessage maps each numeric message id to a protobuf response type, parses the bytes and
 * passes the result to one EMsgToCsfromGs* handler. Every handler acts only when
 * GS2CSHandler.CheckSuccess accepts the reply's ReqStatus, and does nothing otherwise. Most
 * handlers write into the shared UISingletonBaseData<UIFortressWindowData>.Instance.UserData, then
 * cast FortressManager events with the "Fortress_L2U" tag so views can refresh, and open or close
 * DQWindowManager popups. Some replies chain further work: they call CS2GSHandler_Fortress
 * requests directly, from a popup's confirm action or through SceneSwitch.SetOnClose, and they
 * pass battle setup data through GS2CSHandler.BlackBoard keys.
 */
using MMLib;
using MMLib.UI;
using System.Linq;
using System.Collections.Generic;

namespace BELVOLOR
{
    /// <summary>
    /// Static-only class with no fields. All the state it touches lives in the UIFortressWindowData
    /// singleton, User.Me and GS2CSHandler.BlackBoard.
    /// </summary>
    class GS2CSHandler_Fortress
    {
        /// <summary>
        /// UI event ids cast from here, from the CS_* message tables.
        /// </summary>
        enum ServerMessageFlag
        {
            /// <summary>
            /// Casting this member to int gives CS_UI2Battle.MsgId.CONTINUE_GAME_FLOW. Both win
            /// handlers and the defeat handler cast this value with the "UI2Battle" tag.
            /// </summary>
            Battle_Victory = (int)CS_UI2Battle.MsgId.CONTINUE_GAME_FLOW,
        }

        /// <summary>
        /// UI event ids cast from here, from the CS_* message tables.
        /// </summary>
        enum TutorialEventType
        {
            /// <summary>
            /// Casting this member to int gives CS_Tutorial.MsgId.ENTER_FORTRESS_MODE. It is cast
            /// with the "Tutorial" tag once the server accepts the fortress fighter setup.
            /// </summary>
            FortressFightersSet = (int)CS_Tutorial.MsgId.ENTER_FORTRESS_MODE,
        }

        /// <summary>
        /// Entry point for fortress replies. msgId picks both the protobuf type used to parse
        /// msgData and the handler that receives the result. Ids that are not listed fall into the
        /// empty default and are dropped without a log. ParseFrom throws
        /// InvalidProtocolBufferException on malformed bytes, and nothing here catches it, so the
        /// exception reaches the caller.
        /// </summary>
        internal static void HandleMessage(int msgId, byte[] msgData)
        {
            // Cases are not in id order. Each id is matched exactly, so reordering the cases
            // changes nothing.
            switch (msgId)
            {
                case 111920:
                    EMsgToCsfromGsGetFortressData(Gamelogic.ResGetFortressData.Parser.ParseFrom(msgData));
                    break;
                case 111921:
                    EMsgToCsfromGsSetFortressFighters(Gamelogic.ResSetFortressFighters.Parser.ParseFrom(msgData));
                    break;
                case 111922:
                    EMsgToCsfromGsUpdateFortressTeam(Gamelogic.ResUpdateModuleTeamPos.Parser.ParseFrom(msgData));
                    break;
                case 111923:
                    EMsgToCsfromGsToNewFortressGrid(Gamelogic.ResToNewFortressGrid.Parser.ParseFrom(msgData));
                    break;
                case 111930:
                    EMsgToCsfromGsOpenFortressRestore(Gamelogic.ResOpenFortressRestore.Parser.ParseFrom(msgData));
                    break;
                case 111931:
                    EMsgToCsfromGsOpenFortressBox(Gamelogic.ResOpenFortressBox.Parser.ParseFrom(msgData));
                    break;
                case 111932:
                    EMsgToCsfromGsGetFortressGoodStore(Gamelogic.ResGetFortressStore.Parser.ParseFrom(msgData));
                    break;
                case 111933:
                    EMsgToCsfromGsGetFortressFighterStore(Gamelogic.ResGetFortressFighterStore.Parser.ParseFrom(msgData));
                    break;
                case 111934:
                    EMsgToCsfromGsPurchaseFortressGood(Gamelogic.ResPurchaseFortressGood.Parser.ParseFrom(msgData));
                    break;
                case 111935:
                    EMsgToCsfromGsPurchaseFortressFighter(Gamelogic.ResPurchaseFortressFighter.Parser.ParseFrom(msgData));
                    break;
                case 111937:
                    EMsgToCsfromGsGetFortressEnemy(Gamelogic.ResOpenFortressEnemy.Parser.ParseFrom(msgData));
                    break;
                case 111939:
                    // Ids 111939 and 111943 both parse ResFortressMonsterWin. This one goes to the
                    // post-battle handler, and 111943 goes to the reward-collection handler.
                    EMsgToCsfromGsFortressMonsterWin(Gamelogic.ResFortressMonsterWin.Parser.ParseFrom(msgData));
                    break;
                case 111940:
                    // Ids 111940 and 111941 share ResFortressBattleRewards. This one only leaves
                    // battle, while 111941 builds the reward-choice popup.
                    EMsgToCsfromGsFortressSpeMonsterWin(Gamelogic.ResFortressBattleRewards.Parser.ParseFrom(msgData));
                    break;
                case 111942:
                    EMsgToCsfromGsFortressEnemyLose(Gamelogic.ResFortressEnemyLose.Parser.ParseFrom(msgData));
                    break;
                case 111950:
                    EMsgToCsfromGsRevivalFortressCost(Gamelogic.ResRevivalFortressCost.Parser.ParseFrom(msgData));
                    break;
                case 111951:
                    EMsgToCsfromGsRevivalFortressMake(Gamelogic.ResRevivalFortressMake.Parser.ParseFrom(msgData));
                    break;
                case 111952:
                    EMsgToCsfromGsGetFortressCommonEven(Gamelogic.ResGetFortressCommonEven.Parser.ParseFrom(msgData));
                    break;
                case 111953:
                    EMsgToCsfromGsOpenFortressCommonEven(Gamelogic.ResOpenFortressCommonEven.Parser.ParseFrom(msgData));
                    break;
                case 111954:
                    EMsgToCsfromGsUseFortressItem(Gamelogic.ResUseFortressItem.Parser.ParseFrom(msgData));
                    break;
                case 111945:
                    EMsgToCsfromGsFortressBossBoxGet(Gamelogic.ResFortressBossBoxGet.Parser.ParseFrom(msgData));
                    break;
                case 111943:
                    EMsgToCsfromGsFortressMonsterRewardGet(Gamelogic.ResFortressMonsterWin.Parser.ParseFrom(msgData));
                    break;
                case 111944:
                    EMsgToCsfromGsFortressBossRewardGet(Gamelogic.ResFortressBossRewardGet.Parser.ParseFrom(msgData));
                    break;
                case 111941:
                    EMsgToCsfromGsReqFortressBattleRewards(Gamelogic.ResFortressBattleRewards.Parser.ParseFrom(msgData));
                    break;
                case 111956:
                    EMsgToCsfromGsGetFortressExitRewards(Gamelogic.ResFortressExit.Parser.ParseFrom(msgData));
                    break;
                case 111936:
                    EMsgToCsfromGsFortressGridExit(Gamelogic.ResFortressGridExit.Parser.ParseFrom(msgData));
                    break;
                case 111955:
                    EMsgToCsfromGsFortressDiscard(Gamelogic.ResFortressDiscard.Parser.ParseFrom(msgData));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Final exit reply: credits the rewards to User.Me, converts each one for the result
        /// popup, then swaps popups. When GetRewards is null the list stays empty, yet the result
        /// popup still opens and still shows IsAllPass.
        /// </summary>
        internal static void EMsgToCsfromGsGetFortressExitRewards(Gamelogic.ResFortressExit resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("获得返回的奖励");
                List<CommonReward> rewards = new List<CommonReward>();
                if (resData.GetRewards != null)
                {
                    // The account update reads the proto list directly. Only the popup data is
                    // built from the local CommonReward list, and 1 is passed to
                    // GsReward2CommonReward unchanged.
                    User.Me.UpdateGetRewardList(resData.GetRewards);
                    foreach (var item in resData.GetRewards.RewardData)
                    {
                        rewards.Add(CommonRewardHelper.GsReward2CommonReward(item, 1));
                    }
                }
                FortressResultPopupData data = new FortressResultPopupData();
                data.Rewards = rewards;
                data.IsAllPass = resData.IsAllPass;
                // The result popup opens first, and UIFortressMessagePopup is closed only after
                // it.
                DQWindowManager.Instance.OpenWindow<UIFortressResultPopup>(data);
                DQWindowManager.Instance.CloseWindow<UIFortressMessagePopup>();
            }
        }

        /// <summary>
        /// Boss reward collection starts a new position state. Floor and map come from the reply,
        /// MovePath becomes an empty array and CurrentNodeId becomes -1, so no node is current
        /// until a later move or full-data reply sets one.
        /// </summary>
        internal static void EMsgToCsfromGsFortressBossRewardGet(Gamelogic.ResFortressBossRewardGet resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                // This local is the same object that the ResetHeroes call below reaches again
                // through the singleton path.
                FortressUserData fortressUserData = UISingletonBaseData<UIFortressWindowData>.Instance.UserData;
                fortressUserData.FloorId = resData.Floor;
                fortressUserData.MapId = resData.MapId;
                fortressUserData.MovePath = new int[0];
                fortressUserData.CurrentNodeId = -1;
                fortressUserData.Status = FortressStatus.普通阶段;

                //处理总的奖励
                fortressUserData.HandleGainGoodData(resData.RewardData.ItemData);
                // FortressCoin is overwritten, not added to. For example, a balance of 120 and a
                // reply Amount of 150 leaves 150, not 270.
                fortressUserData.FortressCoin = resData.RewardCoin.ItemData.Amount;
                UISingletonBaseData<UIFortressWindowData>.Instance.UserData.ResetHeroes(resData.HeroList);
                // Both events are cast after all UserData writes, so listeners see the new floor,
                // map, path and heroes.
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressHeroDataUpdate, "Fortress_L2U");
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressGridToggle, "Fortress_L2U");
                
                //奖励弹窗
                UIUtil.ShowFortressCommonReward(resData.RewardData.RewardData);

                //关闭掉选择奖励的界面
                DQWindowManager.Instance.CloseWindow<UIFortressChooseRewardPopup>();
            }
        }

        /// <summary>
        /// Collects an ordinary monster reward. It trims the path using OverGridList, applies
        /// goods, replaces coin and takes Status from the reply by a plain int cast.
        /// </summary>
        internal static void EMsgToCsfromGsFortressMonsterRewardGet(Gamelogic.ResFortressMonsterWin resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                //清除掉不能通过的路
                UISingletonBaseData<UIFortressWindowData>.Instance.UserData.ResetMovePath(resData.OverGridList);

                //处理总的奖励
                UISingletonBaseData<UIFortressWindowData>.Instance.UserData.HandleGainGoodData(resData.RewardData.ItemData);
                // Coin is replaced by RewardCoin.ItemData.Amount, the same as in the boss reward
                // handler.
                UISingletonBaseData<UIFortressWindowData>.Instance.UserData.FortressCoin = resData.RewardCoin.ItemData.Amount;
                UISingletonBaseData<UIFortressWindowData>.Instance.UserData.Status = (FortressStatus)resData.Status;
                // The route and data events follow the state writes. The reward popup and the
                // closing of the choose-reward popup come last.
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressRouteUpdate, "Fortress_L2U");
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressDataUpdate, "Fortress_L2U");

                //奖励弹窗
                UIUtil.ShowFortressCommonReward(resData.RewardData.RewardData);
                
                //关闭掉选择奖励的界面
                DQWindowManager.Instance.CloseWindow<UIFortressChooseRewardPopup>();
            }
        }

        /// <summary>
        /// Item-use reply. Items are refreshed from ItemList for every item before branching, then
        /// Params[0] selects the follow-up for that item. Params must hold at least one value, and
        /// item 2004 also reads Params[1]. Whichever branch runs, the use-item popup closes and
        /// FortressDataUpdate is cast at the end.
        /// </summary>
        internal static void EMsgToCsfromGsUseFortressItem(Gamelogic.ResUseFortressItem resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                FortressUserData fortressUserData = UISingletonBaseData<UIFortressWindowData>.Instance.UserData;
                fortressUserData.ResetItems(resData.ItemList);
                int itemId = resData.Params[0];
                switch (itemId)
                {
                    case 1002://占星鱼篓
                        FortressMessagePopupData messageData02 = new FortressMessagePopupData();
                        messageData02.Mode = 1;
                        messageData02.Content = LocalizationHelper.FormatString("Local_CS_JG_244");
                        // This confirm sends ReqGetFortressStoreData first and then closes its own
                        // message popup.
                        messageData02.OnConfirm = () =>
                        {
                            CS2GSHandler_Fortress.ReqGetFortressStoreData();
                            DQWindowManager.Instance.CloseWindow<UIFortressMessagePopup>();
                        };
                        DQWindowManager.Instance.OpenWindow<UIFortressMessagePopup>(messageData02);
                        break;
                    case 1001://甜蜜的诱惑
                        // Only this item replaces the relic list from RelicList. It then closes
                        // the relic chooser.
                        fortressUserData.ResetRelics(resData.RelicList);
                        DQWindowManager.Instance.CloseWindow<UIFortressChooseRelicPopup>();
                        break;
                    case 2004://经典闪现
                        // Params[1] decides the follow-up. A value of 1 replaces the path from
                        // OverGridList and casts FortressGridPositionChange. Any other value
                        // leaves the path alone and casts FortressGridToggleImmediately.
                        int type = resData.Params[1];
                        //路是否变化
                        if (type == 1)
                        {
                            fortressUserData.ResetMovePath(resData.OverGridList);
                            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressGridPositionChange, "Fortress_L2U");
                        }
                        else
                        {
                            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressGridToggleImmediately, "Fortress_L2U");
                        }
                        break;
                    case 2003://诸多手段
                        FortressMessagePopupData messageData03 = new FortressMessagePopupData();
                        messageData03.Mode = 1;
                        messageData03.Content = LocalizationHelper.FormatString("Local_CS_JG_245");
                        // Unlike the 1002 confirm, this one closes the popup before sending
                        // ReqFortressGetMonster.
                        messageData03.OnConfirm = () =>
                        {
                            DQWindowManager.Instance.CloseWindow<UIFortressMessagePopup>();
                            CS2GSHandler_Fortress.ReqFortressGetMonster();
                        };
                        DQWindowManager.Instance.OpenWindow<UIFortressMessagePopup>(messageData03);
                        break;
                    case 2001://亡灵召唤
                        // Items 2001 and 2002 both replace heroes from HeroList. Item 2002 also
                        // closes the revival chooser and shows the same Local_CS_Hypnus_72 message
                        // as the diamond revival reply.
                        fortressUserData.ResetHeroes(resData.HeroList);
                        HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressHeroDataUpdate, "Fortress_L2U");
                        break;
                    case 2002://生命之泉
                        fortressUserData.ResetHeroes(resData.HeroList);
                        HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressHeroDataUpdate, "Fortress_L2U");
                        DQWindowManager.Instance.CloseWindow<UIFortressChooseRevivalPopup>();
                        FortressMessagePopupData messageData02_2 = new FortressMessagePopupData();
                        messageData02_2.Mode = 1;
                        messageData02_2.Content = LocalizationHelper.FormatString("Local_CS_Hypnus_72");
                        DQWindowManager.Instance.OpenWindow<UIFortressMessagePopup>(messageData02_2);
                        break;
                    default:
                        // Only item ids not listed above refresh the active list from
                        // CurrentUsedPotionIDList. The listed items leave that list as it was.
                        fortressUserData.ResetActivedItems(resData.CurrentUsedPotionIDList);
                        break;
                }
                // This runs after every branch. For 1002 and 2003, the use-item popup therefore
                // closes after their message popup has already opened.
                DQWindowManager.Instance.CloseWindow<UIFortressUseItemPopup>();
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressDataUpdate, "Fortress_L2U");
            }
        }

        /// <summary>
        /// Result of a common grid event. The path is trimmed and FortressRouteUpdate is cast
        /// before IsExit is checked, so leaving still removes grids that can no longer be passed.
        /// The result text comes from FortressManager by ResultTag.
        /// </summary>
        internal static void EMsgToCsfromGsOpenFortressCommonEven(Gamelogic.ResOpenFortressCommonEven resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                //清除掉不能通过的路
                UISingletonBaseData<UIFortressWindowData>.Instance.UserData.ResetMovePath(resData.OverGridList);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressRouteUpdate, "Fortress_L2U");


                //根据id获取提示信息
                FortressResultInfo fortressResultInfo = HUSingleton<FortressManager>.Instance.GetFortressEventResultInfo(resData.ResultTag);

                //查询是否选择了离开
                if (!resData.IsExit)
                {
                    //主基地数据更新
                    UISingletonBaseData<UIFortressWindowData>.Instance.UserData.ResetHeroes(resData.HeroList);
                    // Heroes, active items, coin and status are all replaced from the reply, not
                    // merged with local values.
                    UISingletonBaseData<UIFortressWindowData>.Instance.UserData.ResetActivedItems(resData.CurrentUsedPotionIDList);
                    UISingletonBaseData<UIFortressWindowData>.Instance.UserData.FortressCoin = resData.CurCoin;
                    UISingletonBaseData<UIFortressWindowData>.Instance.UserData.Status = (FortressStatus)resData.Status;

                    if (resData.LoseData != null)
                    {
                        // Each LoseData entry goes to HandleLoseGoodData in list order. All losses
                        // are handled before any gain below.
                        for (int i = 0; i < resData.LoseData.Count; i++)
                        {
                            UISingletonBaseData<UIFortressWindowData>.Instance.UserData.HandleLoseGoodData(resData.LoseData[i]);;
                        }
                    }

                    //是否有获得奖励
                    if (resData.RewardData != null)
                    {
                        // Good is applied only when it is present. The reward popup, however,
                        // opens for any non-null RewardData and uses the event text as its
                        // description.
                        if (resData.RewardData.Good != null)
                        {
                            UISingletonBaseData<UIFortressWindowData>.Instance.UserData.HandleGainGoodData(resData.RewardData.Good);
                        }
                        //奖励弹窗
                        UIUtil.ShowFortressCommonReward(resData.RewardData, fortressResultInfo.LocalDes);
                    }
                    else
                    {
                        UIUtil.ShowFortressShortMessage(fortressResultInfo.LocalDes);
                    }
                    // Both events fire only on the stay branch. On the exit branch, only the path
                    // and the route event change.
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressDataUpdate, "Fortress_L2U");
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressHeroDataUpdate, "Fortress_L2U");
                }
                else //如果玩家选择了离开
                {
                    UIUtil.ShowFortressShortMessage(fortressResultInfo.LocalDes);
                }
                // These four popups close on both branches, whichever of them happens to be open.
                DQWindowManager.Instance.CloseWindow<UIFortressEventPopup>();
                DQWindowManager.Instance.CloseWindow<UIFortressChooseHeroPopup>();
                DQWindowManager.Instance.CloseWindow<UIFortressChooseItemPopup>();
                DQWindowManager.Instance.CloseWindow<UIFortressChooseRelicPopup>();
            }
        }

        /// <summary>
        /// Diamond revival. UpdateDiamond takes resData.Diamond as given, and heroes are replaced
        /// from HeroList. The revival chooser then closes and a message popup with
        /// Local_CS_Hypnus_72 opens.
        /// </summary>
        internal static void EMsgToCsfromGsRevivalFortressMake(Gamelogic.ResRevivalFortressMake resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {

                //扣除钻石
                User.Me.UpdateDiamond(resData.Diamond);

                //HP更新
                UISingletonBaseData<UIFortressWindowData>.Instance.UserData.ResetHeroes(resData.HeroList);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressHeroDataUpdate, "Fortress_L2U");
                DQWindowManager.Instance.CloseWindow<UIFortressChooseRevivalPopup>();
                FortressMessagePopupData messageData = new FortressMessagePopupData();
                messageData.Mode = 1;
                messageData.Content = LocalizationHelper.FormatString("Local_CS_Hypnus_72");
                DQWindowManager.Instance.OpenWindow<UIFortressMessagePopup>(messageData);
            }
        }

        /// <summary>
        /// Revival cost query. The reply supplies only the diamond cost, and the list of candidate
        /// heroes is built locally before the chooser opens.
        /// </summary>
        internal static void EMsgToCsfromGsRevivalFortressCost(Gamelogic.ResRevivalFortressCost resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                FortressChooseRevivalPopupUIData data = new FortressChooseRevivalPopupUIData();
                // Keeps heroes whose UserData.HpPercent is zero or below. For example, heroes at
                // 0, 35 and -1 give a list holding the first and third.
                data.AllValidHero = UISingletonBaseData<UIFortressWindowData>.Instance.UserData.FortressHeros.FindAllInternal((t) => { return t.UserData.HpPercent <= 0; });
                data.DiamondCost = resData.Cost;
                DQWindowManager.Instance.OpenWindow<UIFortressChooseRevivalPopup>(data);
            }
        }

        /// <summary>
        /// Special-monster win. Unlike EMsgToCsfromGsFortressMonsterWin, it caches no coin reward
        /// on the BlackBoard before leaving battle.
        /// </summary>
        internal static void EMsgToCsfromGsFortressSpeMonsterWin(Gamelogic.ResFortressBattleRewards resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                //战斗胜利，退出战斗场景
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)ServerMessageFlag.Battle_Victory, "UI2Battle");

                // ReqFortressMainData is handed to SceneSwitch.SetOnClose instead of being called
                // now, so the main data request waits for that close callback.
                DQWindowManager.Instance.SceneSwitch.SetOnClose(CS2GSHandler_Fortress.ReqFortressMainData);
            }

        }

        /// <summary>
        /// Ordinary monster win. The coin drop is stored under "CachedFortressCoinReward" before
        /// the leave-battle event is cast, and the main data request is deferred in the same way as
        /// in the special win.
        /// </summary>
        internal static void EMsgToCsfromGsFortressMonsterWin(Gamelogic.ResFortressMonsterWin resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                //保存一下攻城币的掉落数据
                GS2CSHandler.BlackBoard.WriteInfo("CachedFortressCoinReward", resData.RewardCoin.RewardData);

                //战斗胜利，退出战斗场景
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)ServerMessageFlag.Battle_Victory, "UI2Battle");
                DQWindowManager.Instance.SceneSwitch.SetOnClose(CS2GSHandler_Fortress.ReqFortressMainData);
            }

        }

        /// <summary>
        /// Defeat path. It casts the same ServerMessageFlag.Battle_Victory value
        /// (CONTINUE_GAME_FLOW) as the win handlers and defers ReqFortressMainData to SetOnClose in
        /// the same way.
        /// </summary>
        internal static void EMsgToCsfromGsFortressEnemyLose(Gamelogic.ResFortressEnemyLose resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                //战斗失败，退出战斗场景
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)ServerMessageFlag.Battle_Victory, "UI2Battle");
                DQWindowManager.Instance.SceneSwitch.SetOnClose(CS2GSHandler_Fortress.ReqFortressMainData);
            }

        }

        /// <summary>
        /// Mercenary purchase. It replaces coin and heroes, casts the hero and data events, and
        /// rebuilds the barrack list from Commoditys using the same field mapping as
        /// EMsgToCsfromGsGetFortressFighterStore. It then shows NewFighter as a hero reward.
        /// </summary>
        internal static void EMsgToCsfromGsPurchaseFortressFighter(Gamelogic.ResPurchaseFortressFighter resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("下发的coin数量" + resData.CurCoin.Amount);
                //刷新金币数量
                UISingletonBaseData<UIFortressWindowData>.Instance.UserData.FortressCoin = resData.CurCoin.Amount;
                UISingletonBaseData<UIFortressWindowData>.Instance.UserData.ResetHeroes(resData.HeroList);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressHeroDataUpdate, "Fortress_L2U");
                //刷新购买状态
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressDataUpdate, "Fortress_L2U");

                FortressBarrackPopupData data = new FortressBarrackPopupData();
                for (int i = 0; i < resData.Commoditys.Count; i++)
                {
                    Gamelogic.FortressFighterCommodity fortressFighterCommodity = resData.Commoditys[i];
                    FortressBarrackHeroData fortressBarrackHeroData = new FortressBarrackHeroData();
                    fortressBarrackHeroData.BarrackHeroUId = fortressFighterCommodity.UserCommondityId;
                    fortressBarrackHeroData.Price = fortressFighterCommodity.CoinCost;
                    // IsAvailable is the negation of IsPurchased, so an entry that was bought
                    // stays in the list but is marked unavailable.
                    fortressBarrackHeroData.IsAvailable = !fortressFighterCommodity.IsPurchased;
                    // The template is looked up by FighterShow.HeroBaseId. Level and rank come
                    // from the same FighterShow, not from the template.
                    fortressBarrackHeroData.HeroTemplate = HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(fortressFighterCommodity.FighterShow.HeroBaseId);
                    fortressBarrackHeroData.HeroLevel = fortressFighterCommodity.FighterShow.HeroLevel;
                    fortressBarrackHeroData.HeroRank = fortressFighterCommodity.FighterShow.HeroRank;
                    data.ShopHeroList.Add(fortressBarrackHeroData);
                }

                // The rebuilt barrack popup opens first, and the get-reward popup for the new
                // fighter opens after it.
                DQWindowManager.Instance.OpenWindow<UIFortressBarrackPopup>(data);
                UIFortressGetRewardData getRewardData = new UIFortressGetRewardData();
                getRewardData.RewardType = FortressRewardType.英雄;
                getRewardData.RewardShowHero = resData.NewFighter;
                DQWindowManager.Instance.OpenWindow<UIFortressGetRewardPopup>(getRewardData);
            }
        }

        /// <summary>
        /// Shop purchase. Coin comes from CurCoin, goods from GetReward.ItemData and the reward
        /// popup from GetReward.RewardData. The shop list is then rebuilt as in
        /// EMsgToCsfromGsGetFortressGoodStore, and the shop popup is opened with it.
        /// </summary>
        internal static void EMsgToCsfromGsPurchaseFortressGood(Gamelogic.ResPurchaseFortressGood resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                //刷新金币数量
                UISingletonBaseData<UIFortressWindowData>.Instance.UserData.FortressCoin = resData.CurCoin.Amount;
                UISingletonBaseData<UIFortressWindowData>.Instance.UserData.HandleGainGoodData(resData.GetReward.ItemData);
                UIUtil.ShowFortressCommonReward(resData.GetReward.RewardData);

                //刷新商店数据
                //刷新背包界面
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressDataUpdate, "Fortress_L2U");

                UIFortressShopPopupData fortressShopPopupData = new UIFortressShopPopupData();
                for (int i = 0; i < resData.Commoditys.Count; i++)
                {
                    UIFortressShopGoodData fortressShopGoodData = new UIFortressShopGoodData();
                    fortressShopGoodData.GoodUId = resData.Commoditys[i].UserCommondityId;
                    fortressShopGoodData.IsAvailable = !resData.Commoditys[i].IsPurchased;
                    // Type is a plain int cast to FortressRewardType, and TypeDetailID is kept
                    // exactly as the server sent it.
                    fortressShopGoodData.GoodType = (FortressRewardType)resData.Commoditys[i].Type;
                    fortressShopGoodData.GoodDetailId = resData.Commoditys[i].TypeDetailID;
                    fortressShopGoodData.Price = resData.Commoditys[i].CoinCost;
                    fortressShopPopupData.GoodDataList.Add(fortressShopGoodData);
                }
                DQWindowManager.Instance.OpenWindow<UIFortressShopPopup>(fortressShopPopupData);
            }
        }

        /// <summary>
        /// Builds the barrack popup from the server list after logging its count. An empty
        /// Commoditys still opens the popup, with an empty ShopHeroList.
        /// </summary>
        internal static void EMsgToCsfromGsGetFortressFighterStore(Gamelogic.ResGetFortressFighterStore resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("收到雇佣兵营地数据" + resData.Commoditys.Count);
                FortressBarrackPopupData data = new FortressBarrackPopupData();
                for (int i = 0; i < resData.Commoditys.Count; i++)
                {
                    Gamelogic.FortressFighterCommodity fortressFighterCommodity = resData.Commoditys[i];
                    FortressBarrackHeroData fortressBarrackHeroData = new FortressBarrackHeroData();
                    fortressBarrackHeroData.BarrackHeroUId = fortressFighterCommodity.UserCommondityId;
                    fortressBarrackHeroData.Price = fortressFighterCommodity.CoinCost;
                    fortressBarrackHeroData.IsAvailable = !fortressFighterCommodity.IsPurchased;
                    fortressBarrackHeroData.HeroTemplate = HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(fortressFighterCommodity.FighterShow.HeroBaseId);
                    fortressBarrackHeroData.HeroLevel = fortressFighterCommodity.FighterShow.HeroLevel;
                    fortressBarrackHeroData.HeroRank = fortressFighterCommodity.FighterShow.HeroRank;
                    data.ShopHeroList.Add(fortressBarrackHeroData);
                }
                
                DQWindowManager.Instance.OpenWindow<UIFortressBarrackPopup>(data);
            }
        }

        /// <summary>
        /// Builds the shop popup with one UIFortressShopGoodData per commodity, in server order.
        /// Price and availability come straight from each entry, and an empty list opens an empty
        /// shop.
        /// </summary>
        internal static void EMsgToCsfromGsGetFortressGoodStore(Gamelogic.ResGetFortressStore resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                UIFortressShopPopupData fortressShopPopupData = new UIFortressShopPopupData();
                for(int i = 0; i < resData.Commoditys.Count; i ++)
                {
                    UIFortressShopGoodData fortressShopGoodData = new UIFortressShopGoodData();
                    fortressShopGoodData.GoodUId = resData.Commoditys[i].UserCommondityId;
                    fortressShopGoodData.IsAvailable = !resData.Commoditys[i].IsPurchased;
                    fortressShopGoodData.GoodType = (FortressRewardType)resData.Commoditys[i].Type;
                    fortressShopGoodData.GoodDetailId = resData.Commoditys[i].TypeDetailID;
                    fortressShopGoodData.Price = resData.Commoditys[i].CoinCost;
                    fortressShopPopupData.GoodDataList.Add(fortressShopGoodData);
                }
                DQWindowManager.Instance.OpenWindow<UIFortressShopPopup>(fortressShopPopupData);
            }
        }

        /// <summary>
        /// Chest grid reply with three outcomes. Leaving trims the path and shows a message. A
        /// guarding monster is prepared for battle. Otherwise the reward is applied and the path is
        /// trimmed. UIFortressEventPopup closes in every outcome, with a separate close call in the
        /// exit branch.
        /// </summary>
        internal static void EMsgToCsfromGsOpenFortressBox(Gamelogic.ResOpenFortressBox resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                if (resData.IsExit)
                {
                    UISingletonBaseData<UIFortressWindowData>.Instance.UserData.ResetMovePath(resData.OverGridList);
                    DQWindowManager.Instance.CloseWindow<UIFortressEventPopup>();
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressRouteUpdate, "Fortress_L2U");
                    UIUtil.ShowFortressShortMessage(LocalizationHelper.FormatString("Local_CS_Hypnus_76"));
                }
                else
                {
                    //如果还有获得道具的选项，则进入战斗场景
                    if(resData.IsMonster)
                    {
                        // The monster branch builds a one-element SpeBossInfo array at the reply's
                        // level and rank. It stores the array under "FortressChestMonsterInfo" and
                        // casts the preload event with the "Fortress_U2U" tag, and the path is not
                        // trimmed here.
                        SpeBossInfo[] speBossList = new SpeBossInfo[1];
                        speBossList[0] = HUSingleton<MonsterManager>.Instance.GetNewSpeBossInstance(resData.MonsterId);
                        speBossList[0].LoadUserData(new SpeBossUserData() { Level = resData.MonsterLevel, Rank = resData.MonsterRank });
                        // Called after LoadUserData. The boss in EMsgToCsfromGsGetFortressEnemy
                        // uses the same load-then-update order.
                        speBossList[0].UpdateAllInfo();
                        GS2CSHandler.BlackBoard.WriteInfo("FortressChestMonsterInfo", speBossList);
                        HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.DQPreloadEvent_Fortress2Battle, "Fortress_U2U");
                    }
                    else
                    {
                        //处理总的奖励
                        if(resData.GetReward != null)
                        {
                            UISingletonBaseData<UIFortressWindowData>.Instance.UserData.HandleGainGoodData(resData.GetReward.ItemData);
                            UIUtil.ShowFortressCommonReward(resData.GetReward.RewardData, LocalizationHelper.FormatString("Local_CS_Hypnus_80"));
                        }
                        UISingletonBaseData<UIFortressWindowData>.Instance.UserData.ResetMovePath(resData.OverGridList);
                        HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressRouteUpdate, "Fortress_L2U");
                        HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressDataUpdate, "Fortress_L2U");
                    }

                    DQWindowManager.Instance.CloseWindow<UIFortressEventPopup>();

                }

            }
        }

        /// <summary>
        /// Restore grid reply. The path trim, the route event and the closing of the event popup
        /// happen before IsExit is checked, so both branches share them. Staying replaces heroes,
        /// closes the hero chooser, and then either applies GetReward or shows a plain message when
        /// there is none.
        /// </summary>
        internal static void EMsgToCsfromGsOpenFortressRestore(Gamelogic.ResOpenFortressRestore resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                UISingletonBaseData<UIFortressWindowData>.Instance.UserData.ResetMovePath(resData.OverGridList);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressRouteUpdate, "Fortress_L2U");
                DQWindowManager.Instance.CloseWindow<UIFortressEventPopup>();
                if (resData.IsExit)
                {
                    UIUtil.ShowFortressShortMessage(LocalizationHelper.FormatString("Local_CS_Hypnus_77"));
                }
                else
                {
                    UISingletonBaseData<UIFortressWindowData>.Instance.UserData.ResetHeroes(resData.HeroList);
                    HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressHeroDataUpdate, "Fortress_L2U");
                    DQWindowManager.Instance.CloseWindow<UIFortressChooseHeroPopup>();
                    if (resData.GetReward != null)
                    {
                        // Passes the whole reward to HandleGainRewardData, where the other
                        // handlers pass only ItemData to HandleGainGoodData.
                        UISingletonBaseData<UIFortressWindowData>.Instance.UserData.HandleGainRewardData(resData.GetReward);
                        UIUtil.ShowFortressCommonReward(resData.GetReward.RewardData, LocalizationHelper.FormatString("Local_CS_Hypnus_83"));
                        // FortressDataUpdate is cast only when a reward arrived. The no-reward
                        // path casts only the hero event above.
                        HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressDataUpdate, "Fortress_L2U");
                    }
                    else
                    {
                        UIUtil.ShowFortressShortMessage(LocalizationHelper.FormatString("Local_CS_Hypnus_79"));
                    }
                }
            }
        }
        /// <summary>
        /// Opens the event popup with the event data that FortressManager returns for GridType.
        /// Nothing in UserData changes here.
        /// </summary>
        internal static void EMsgToCsfromGsGetFortressCommonEven(Gamelogic.ResGetFortressCommonEven resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                FortressEventPopupData fortressEventPopupData = new FortressEventPopupData();
                fortressEventPopupData.EventInfo = HUSingleton<FortressManager>.Instance.GetEventData(resData.GridType);
                DQWindowManager.Instance.OpenWindow<UIFortressEventPopup>(fortressEventPopupData);
            }
        }

        /// <summary>
        /// Full state load. Every UserData field set below is replaced from the reply, then
        /// UIFortressWindow opens with the singleton object itself as its data. The ticket balance
        /// is updated on User.Me first.
        /// </summary>
        internal static void EMsgToCsfromGsGetFortressData(Gamelogic.ResGetFortressData resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log(string.Format("MapId = {0}, Status = {1}, CurrentNodeId = {2}, Coin = {3}",
                     resData.MapId, resData.Status, resData.LastGrid, resData.CurCoin.Amount));
                MMLogger.Log("Path Length = " + resData.OverGridList.Count);
                MMLogger.Log(string.Format("拥有道具数量{0}, 激活的道具数量{1}", resData.ItemList.Count, resData.CurrentUsedPotionIDList.Count));
                //更新勇气值（攻城券）
                User.Me.UpdateGoodData(resData.RemainTicket);
                // ins is the shared singleton, so the window opens on the same object that the
                // other handlers later change in place.
                var ins = UISingletonBaseData<UIFortressWindowData>.Instance;
                ins.UserData.FloorId = resData.Floor;
                // LastGrid becomes CurrentNodeId, and ToArray copies OverGridList into a new array
                // for MovePath.
                ins.UserData.CurrentNodeId = resData.LastGrid;
                ins.UserData.MapId = resData.MapId;
                ins.UserData.MovePath = resData.OverGridList.ToArray();
                ins.UserData.Status = (FortressStatus)resData.Status;
                ins.UserData.TechData = resData.MyTechList;
                ins.UserData.FortressCoin = resData.CurCoin.Amount;
                // The pet is built from PetInfo for User.Me.UserId.
                ins.UserData.FortressPet = GS2CSHandler.BuildPet(resData.PetInfo, User.Me.UserId);
                // Heroes, active items, items and relics are replaced after the scalar fields and
                // before the window opens.
                ins.UserData.ResetHeroes(resData.HeroInfo);
                ins.UserData.ResetActivedItems(resData.CurrentUsedPotionIDList);
                ins.UserData.ResetItems(resData.ItemList);
                ins.UserData.ResetRelics(resData.RelicList);
                DQWindowManager.Instance.OpenWindow<UIFortressWindow>(ins);
            }
        }

        /// <summary>
        /// Fighter setup accepted. The ticket data updates, the apply popup closes, main data is
        /// requested and the tutorial event is cast, in that order.
        /// </summary>
        internal static void EMsgToCsfromGsSetFortressFighters(Gamelogic.ResSetFortressFighters resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                User.Me.UpdateGoodData(resData.TicketData);
                DQWindowManager.Instance.CloseWindow<UIFortressApplyPopup>();
                CS2GSHandler_Fortress.ReqFortressMainData();
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)TutorialEventType.FortressFightersSet, "Tutorial");
            }
        }

        /// <summary>
        /// Team update. Each local hero gets its team slot and skill slot from the reply's lists,
        /// or -1 when it is missing from a list. The two popups close, main data is requested again
        /// and a short message is shown before FortressTeamUpdate is cast.
        /// </summary>
        internal static void EMsgToCsfromGsUpdateFortressTeam(Gamelogic.ResUpdateModuleTeamPos resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                List<FortressHeroInfo> heroInfos = UISingletonBaseData<UIFortressWindowData>.Instance.UserData.FortressHeros;
                for (int i = 0; i < heroInfos.Count; i++)
                {
                    FortressHeroInfo fortressHeroInfo = heroInfos[i];
                    // Both lookups match on FortressUserHeroId. Because the skill list also goes
                    // through CheckPosition, SkillPosId takes the TeamPosId field of the matching
                    // skill entry.
                    fortressHeroInfo.UserData.TeamPosId = CheckPosition(resData.TeamData.HeroTeamPosList, fortressHeroInfo.UserData.FortressUserHeroId);
                    fortressHeroInfo.UserData.SkillPosId = CheckPosition(resData.TeamData.HeroSkillPosList, fortressHeroInfo.UserData.FortressUserHeroId);
                }
                DQWindowManager.Instance.CloseWindow<UIFortressSetTeamPopup>();
                DQWindowManager.Instance.CloseWindow<UISkillOrderPopup>();
                CS2GSHandler_Fortress.ReqFortressMainData();
                
                UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_Hypnus_7"));
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressTeamUpdate, "Fortress_L2U");

            }
        }

        /// <summary>
        /// Move reply. The node and path are assigned directly from the reply, without
        /// ResetMovePath, then FortressPositionChange is cast.
        /// </summary>
        internal static void EMsgToCsfromGsToNewFortressGrid(Gamelogic.ResToNewFortressGrid resData)
        {
            if(GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                MMLogger.Log("go to node id " + resData.GridId);
                UISingletonBaseData<UIFortressWindowData>.Instance.UserData.CurrentNodeId = resData.GridId;
                UISingletonBaseData<UIFortressWindowData>.Instance.UserData.MovePath = resData.OverGridList.ToArray();
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressPositionChange, "Fortress_L2U");
            }
        }

        /// <summary>
        /// Enemy preview. The type of the current node, not the reply, picks the popup. A
        /// FortressNodeType.首领 node shows one special boss built from the first id, and any other
        /// node shows every listed monster. The boss path needs MonstersIDList to hold at least one
        /// id.
        /// </summary>
        internal static void EMsgToCsfromGsGetFortressEnemy(Gamelogic.ResOpenFortressEnemy resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                if (UISingletonBaseData<UIFortressWindowData>.Instance.GetCurrentNode().NodeType == FortressNodeType.首领)
                {
                    SpeBossInfo[] speBossList = new SpeBossInfo[1];
                    speBossList[0] = HUSingleton<MonsterManager>.Instance.GetNewSpeBossInstance(resData.MonstersIDList[0]);
                    speBossList[0].LoadUserData(new SpeBossUserData() { Level = resData.MonsterLevel, Rank = resData.MonsterRank });
                    speBossList[0].UpdateAllInfo();
                    FortressBossPopupData fortressBossPopupData = new FortressBossPopupData();
                    fortressBossPopupData.BossInfo = speBossList[0];
                    // RewardCoin.Amount is shown as the coin reward in both popups.
                    fortressBossPopupData.RewardCoinNum = resData.RewardCoin.Amount;
                    DQWindowManager.Instance.OpenWindow<UIFortressBossPopup>(fortressBossPopupData);
                }
                else
                {
                    List<BossInfo> bossInfos = new List<BossInfo>();
                    for(int i = 0; i < resData.MonstersIDList.Count; i ++)
                    {
                        BossInfo bossInfo = HUSingleton<MonsterManager>.Instance.GetNewBossInstance(resData.MonstersIDList[i]);
                        bossInfo.SetLevel(resData.MonsterLevel);
                        bossInfo.SetRank(resData.MonsterRank);
                        // Position ids start at 1 and follow list order. For example, ids [5, 8,
                        // 9] get positions 1, 2 and 3.
                        bossInfo.SetPosId(i + 1);
                        bossInfo.UpdateAllInfo();
                        bossInfos.Add(bossInfo);
                    }
                    // Only the guard path stores its monsters under "FortressMonsterInfo". The
                    // boss path writes nothing to the BlackBoard.
                    GS2CSHandler.BlackBoard.WriteInfo("FortressMonsterInfo", bossInfos);
                    FortressGuardPopupData fortressGuardPopupData = new FortressGuardPopupData();
                    fortressGuardPopupData.EnemyList = bossInfos;
                    fortressGuardPopupData.RewardCoinNum = resData.RewardCoin.Amount;
                    DQWindowManager.Instance.OpenWindow<UIFortressGuardPopup>(fortressGuardPopupData);
                }
            }
        }

        /// <summary>
        /// Builds the reward-choice popup. RewardIndex is the entry's position in the server list,
        /// so three rewards get indices 0, 1 and 2. RewardCoin is assigned as is, without reading
        /// an Amount.
        /// </summary>
        internal static void EMsgToCsfromGsReqFortressBattleRewards(Gamelogic.ResFortressBattleRewards resData)
        {
            if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                FortressChooseRewardPopupData fortressChooseRewardPopupData = new FortressChooseRewardPopupData();
                fortressChooseRewardPopupData.RewardCoinNum = resData.RewardCoin;
                for (int i = 0; i < resData.RewardData.Count; i++)
                {
                    FortressChooseRewardItemData fortressChooseRewardItemData = new FortressChooseRewardItemData();
                    fortressChooseRewardItemData.RewardIndex = i;
                    fortressChooseRewardItemData.RewardType = (FortressRewardType)resData.RewardData[i].Type;
                    // The detail id is read from Good.TypeDetailId, so each reward entry needs a
                    // non-null Good.
                    fortressChooseRewardItemData.RewardDetailId = resData.RewardData[i].Good.TypeDetailId;
                    fortressChooseRewardPopupData.RewardList.Add(fortressChooseRewardItemData);
                }
                DQWindowManager.Instance.OpenWindow<UIFortressChooseRewardPopup>(fortressChooseRewardPopupData); 
            }
        }

        /// <summary>
        /// Leaving a grid. It trims the path, casts the route event and closes the message, barrack
        /// and shop popups, whichever are open.
        /// </summary>
        internal static void EMsgToCsfromGsFortressGridExit(Gamelogic.ResFortressGridExit resData)
        {
            if(GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                UISingletonBaseData<UIFortressWindowData>.Instance.UserData.ResetMovePath(resData.OverGridList);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressRouteUpdate, "Fortress_L2U");
                DQWindowManager.Instance.CloseWindow<UIFortressMessagePopup>();
                DQWindowManager.Instance.CloseWindow<UIFortressBarrackPopup>();
                DQWindowManager.Instance.CloseWindow<UIFortressShopPopup>();
            }
        }

        /// <summary>
        /// Discard reply. Only the item list is replaced from ItemList, and the active item list
        /// stays as it was.
        /// </summary>
        internal static void EMsgToCsfromGsFortressDiscard(Gamelogic.ResFortressDiscard resData)
        {
            if(GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                UISingletonBaseData<UIFortressWindowData>.Instance.UserData.ResetItems(resData.ItemList);
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int)FortressManager.EventType.FortressDataUpdate, "Fortress_L2U");
                DQWindowManager.Instance.CloseWindow<UIFortressUseItemPopup>();
            }
        }

        /// <summary>
        /// Boss chest. Rewards are credited to User.Me first and Status is taken from the reply.
        /// Each reward is then converted in order for the chest popup, which opens before the boss
        /// chest popup closes.
        /// </summary>
        internal static void EMsgToCsfromGsFortressBossBoxGet(Gamelogic.ResFortressBossBoxGet resData)
        {
            if(GS2CSHandler.CheckSuccess(resData.ReqStatus))
            {
                //更新勇气值
                User.Me.UpdateGetRewardList(resData.GetRewards);
                UISingletonBaseData<UIFortressWindowData>.Instance.UserData.Status = (FortressStatus)resData.Status;
                UIFortressChestRewardData fortressChestRewardData = new UIFortressChestRewardData();
                fortressChestRewardData.RewardData = new List<CommonReward>();
                // This uses the same conversion as the exit-rewards handler, with 1 passed through
                // unchanged.
                var res = resData.GetRewards.RewardData;
                for(int i = 0; i < res.Count; i ++)
                {
                    fortressChestRewardData.RewardData.Add(
                        CommonRewardHelper.GsReward2CommonReward(res[i], 1));
                }
                DQWindowManager.Instance.OpenWindow<UIFortressChestRewardPopup>(fortressChestRewardData);
                DQWindowManager.Instance.CloseWindow<UIFortressBossChestPopup>();

            }
        }

        /// <summary>
        /// Linear search for the first entry whose UserHeroId matches. It returns that entry's
        /// TeamPosId, or -1 when nothing matches or the list is empty. For example, with entries
        /// {UserHeroId 7, TeamPosId 2} and {UserHeroId 9, TeamPosId 4}, hero 9 gives 4 and hero 3
        /// gives -1. If two entries share an id, the earlier one wins.
        /// </summary>
        private static int CheckPosition(Google.Protobuf.Collections.RepeatedField<Gamelogic.HeroTeamPos> posData, int heroUserId)
        {
            for(int i = 0; i < posData.Count; i ++)
            {
                if(posData[i].UserHeroId == heroUserId)
                {
                    return posData[i].TeamPosId;
                }
            }
            return -1;
        }
    }
}
