/*
 * Turns game-server responses into client UI state for several features: hero lineup
 * recommendations, hero comments and likes, hero rarity exchange, fast battle, the personal battle
 * arena, equipment bag extension and the guild boss. Each static handler takes one protobuf
 * response and converts its records into the client's data objects. It then either opens a window
 * through DQWindowManager, or writes the data under a BlackBoard key and casts an EGameEvent on
 * the "Logic2UI" channel so an open window can read that key. Some handlers also read BlackBoard
 * keys that must already be set before the response arrives, such as "TeamRecHeroInfo",
 * "CommentHeroInfo" and "ChampionDisName".
 */
using System.Collections.Generic;
using Google.Protobuf;

namespace BELVOLOR
{
    public partial class GS2CSHandler
    {
        static void EMsgToCsfromGsGetHeroRecommendPageData(Gamelogic.ResHeroRecommendPageData resData)
        {
            // Every handler in this class starts with this gate, so on a failed status nothing is
            // built, written, opened or cast.
            if (CheckSuccess(resData.ReqStatus))
            {
                HeroTeamRecPopupData windowData = new HeroTeamRecPopupData();
                // The hero is not in the response, so it must have been stored under
                // "TeamRecHeroInfo" before this response arrives.
                windowData.hero = BlackBoard.GetInfo<HeroInfo>("TeamRecHeroInfo");
                windowData.curPage = 0;
                // Upload is allowed only when the stored value is exactly 1; any other value,
                // including 0, gives false.
                windowData.canUpload = BlackBoard.GetInt("CanTeamRecUpload") == 1;

                var commentList = new System.Collections.Generic.List<TeamRecItemData>();
                for (int i = 0; i < resData.RecordList.Count; i++)
                {
                    var data = resData.RecordList[i];
                    TeamRecItemData cData = new TeamRecItemData();

                    // All records on the page belong to one hero, so each item gets the
                    // response-level HeroBaseId rather than a per-record id.
                    cData.heroBaseID = resData.HeroBaseId;
                    MMLib.MMLogger.Log("recordID是" + data.RecordID.ToString());
                    cData.recordId = data.RecordID;
                    cData.userName = data.SenderName;
                    cData.content = data.Content;
                    cData.goodCount = data.Pros;
                    cData.badCount = data.Cons;
                    // Only the first two records of the first page are marked hot. With a single
                    // record only that one is hot, and an empty RecordList still opens or
                    // refreshes the popup with an empty list.
                    cData.isHot = (i == 0 || i == 1);
                    // The modulo folds the server value into 0..2 before the cast, e.g. 4 becomes
                    // 1. A negative value stays negative, because C# % keeps the sign of the left
                    // operand.
                    cData.recOperation = (CommentOperation)(data.MyOperation % 3);

                    //客户端英雄阵容是从position 0开始，所以会减1
                    for (int j = 0; j < data.HeroList.Count; j++)
                    {
                        int posId = data.HeroList[j].TeamPosId;
                        // TeamPosId is 1-based, so position 1 fills index 0 and position 5 fills
                        // index 4. A position of 0, or one past the end of HeroIDArray, throws,
                        // and the exception leaves the handler before any window is opened.
                        cData.HeroIDArray[posId - 1] = data.HeroList[j].HeroBaseID;
                    }

                    commentList.Add(cData);
                }
                windowData.recDataList = commentList;
                //如果已经打开页面则另外的方式弹出
                UIHeroTeamRecommendPopup window = DQWindowManager.Instance.GetWindow<UIHeroTeamRecommendPopup>();
                // When the popup is already open, windowData is not used. Only the list is handed
                // over through "HeroTeamRecList", so the open popup keeps its own page, hero and
                // upload flag.
                if (window != null && window.IsOpened)
                {
                    // The upload popup is closed before the list is written and the refresh event
                    // is cast.
                    DQWindowManager.Instance.CloseWindow<UIHeroTeamUploadPopup>();
                    BlackBoard.WriteInfo("HeroTeamRecList", commentList);
                    MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent((int)EGameEvent.英雄举荐列表信息刷新, "Logic2UI");
                }
                else
                    DQWindowManager.Instance.OpenWindow<UIHeroTeamRecommendPopup>(windowData);
            }
        }

        /// <summary>
        /// Handles the result of an operation on one recommended lineup. It rebuilds that single
        /// record and publishes it as "RecNew" so the open list can update one entry in place.
        /// </summary>
        static void EMsgToCsfromGsHeroRecommendOperationOne(Gamelogic.ResHeroRecommendOperationOne resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                var data = resData.Record;
                TeamRecItemData cData = new TeamRecItemData();

                cData.recordId = data.RecordID;
                cData.heroBaseID = resData.HeroBaseId;
                MMLib.MMLogger.Log("recordID是"+data.RecordID.ToString());
                cData.userName = data.SenderName;
                cData.content = data.Content;
                cData.goodCount = data.Pros;
                cData.badCount = data.Cons;
                // Same 0..2 fold as the first-page handler. This single record never gets isHot
                // set.
                cData.recOperation = (CommentOperation)(data.MyOperation % 3);

                //客户端英雄阵容是从position 0开始，所以会减1
                for (int j = 0; j < data.HeroList.Count; j++)
                {
                    int posId = data.HeroList[j].TeamPosId;
                    // Same 1-based to 0-based position mapping as the first-page handler, with the
                    // same range requirement on TeamPosId.
                    cData.HeroIDArray[posId - 1] = data.HeroList[j].HeroBaseID;
                }

                BlackBoard.WriteInfo("RecNew", cData);
                MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent((int)EGameEvent.推荐阵容更新, "Logic2UI");               
            }
        }

        static void EMsgToCsfromGsHeroRecommendNextPageData(Gamelogic.ResHeroRecommendNextPageData resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                MMLib.MMLogger.Log("英雄阵容推荐下一页返回");
                // A null or empty list writes nothing and casts no event, so "RecCurPage" and
                // "RecNextList" keep whatever an earlier page left there.
                if (resData.RecordList != null && resData.RecordList.Count > 0)
                {
                    var commentList = new System.Collections.Generic.List<TeamRecItemData>();
                    for (int i = 0; i < resData.RecordList.Count; i++)
                    {
                        var data = resData.RecordList[i];
                        // Next-page records get no isHot. The hero id, lineup, text and vote
                        // fields are set.
                        TeamRecItemData cData = new TeamRecItemData();

                        cData.heroBaseID = resData.HeroBaseId;
                        cData.recordId = data.RecordID;
                        cData.userName = data.SenderName;
                        cData.content = data.Content;
                        cData.goodCount = data.Pros;
                        cData.badCount = data.Cons;
                        cData.recOperation = (CommentOperation)(data.MyOperation % 3);

                        for (int j = 0; j < data.HeroList.Count; j++)
                        {
                            int posId = data.HeroList[j].TeamPosId;
                            cData.HeroIDArray[posId - 1] = data.HeroList[j].HeroBaseID;
                        }

                        commentList.Add(cData);
                    }
                    //设置现在处于第几页，下一页的列表数据
                    BlackBoard.WriteInt("RecCurPage", resData.CurPage);
                    BlackBoard.WriteInfo("RecNextList", commentList);
                    MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent((int)EGameEvent.下一页推荐阵容信息刷新, "Logic2UI");
                }
                else
                    MMLib.MMLogger.Log("没有下一页的数据");
            }
        }

        /// <summary>
        /// 获取点赞
        /// </summary>
        static void EMsgToCsfromGsHeroCommentPageData(Gamelogic.ResHeroCommentPageData resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                // Builds the comment popup for page 0. The hero comes from "CommentHeroInfo",
                // which must be written before the request. The like count and the liked flag come
                // straight from the response.
                UIHeroCommentPopupData windowData = new UIHeroCommentPopupData();
                windowData.hero = BlackBoard.GetInfo<HeroInfo>("CommentHeroInfo");
                windowData.loveCount = resData.Like;
                windowData.isLoved = resData.IsLike;
                windowData.curPage = 0;
                windowData.showCondition = BlackBoard.GetInfo<ShowCondition>("CommentShowCondition", ShowCondition.All);

                var commentList = new System.Collections.Generic.List<UICommentItemData>();
                for(int i = 0; i < resData.RecordList.Count; i++)
				{
					var data = resData.RecordList[i];
                    UICommentItemData cData = new UICommentItemData();

                    cData.recordId = data.RecordID;
                    cData.userName = data.SenderName;
                    cData.mes = data.Content;
                    cData.goodCount = data.Pros;
                    cData.badCount = data.Cons;
                    // As with lineups, only the first two comments of the first page are marked
                    // hot.
                    cData.isHot = (i == 0 || i == 1);
                    // The same modulo-3 fold maps MyOperation onto CommentOperation, e.g. 5
                    // becomes 2.
                    cData.commentOperation = (CommentOperation)(data.MyOperation % 3);

                    commentList.Add(cData);
                }
                windowData.commentDataList = commentList;
                //如果已经打开页面则另外的方式弹出
                UIHeroCommentPopup window = DQWindowManager.Instance.GetWindow<UIHeroCommentPopup>();
                // When the comment popup is already open, only the list is passed through
                // "HeroCommentList". The like count, liked flag and show condition built above are
                // discarded in this branch.
                if (window != null && window.IsOpened)
                {
                    BlackBoard.WriteInfo("HeroCommentList", commentList);
                    MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent((int)EGameEvent.英雄评论信息刷新, "Logic2UI");
                }
                else
                    DQWindowManager.Instance.OpenWindow<UIHeroCommentPopup>(windowData);
            }
        }

        /// <summary>
        /// Stores the updated like total and liked flag from the server. The UI reads both keys
        /// after the event, so they are written before it is cast.
        /// </summary>
        static void EMsgToCsfromGsGiveHeroLikeData(Gamelogic.ResHeroCommentLikeHero resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                MMLib.MMLogger.Log("喜欢英雄返回");
                BlackBoard.WriteInt("HeroLikeCount", resData.Like);
                BlackBoard.WriteInfo("HeroIsLike", resData.IsLike);

                MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent((int)EGameEvent.英雄喜欢信息刷新, "Logic2UI");
            }
        }

        /// <summary>
        /// Rebuilds the one comment the user just voted on and publishes it for an in-place update.
        /// </summary>
        static void EMsgToCsfromGsHeroCommentOperationData(Gamelogic.ResHeroCommentOperationOne resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                MMLib.MMLogger.Log("英雄评价操作返回");
                var data = resData.Record;
                UICommentItemData cData = new UICommentItemData();

                // Unlike the first-page comment items, operation and next-page items carry
                // heroBaseId.
                cData.heroBaseId = resData.HeroBaseId;
                cData.recordId = data.RecordID;
                cData.userName = data.SenderName;
                cData.mes = data.Content;
                cData.goodCount = data.Pros;
                cData.badCount = data.Cons;
                cData.commentOperation = (CommentOperation)(data.MyOperation % 3);

                // The key is spelled "CommontNew"; any reader must use that exact spelling.
                BlackBoard.WriteInfo("CommontNew", cData);
                MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent((int)EGameEvent.英雄评论操作信息刷新, "Logic2UI");
            }
        }

        static void EMsgToCsfromGsHeroCommentNextPageData(Gamelogic.ResHeroCommentNextPageData resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                MMLib.MMLogger.Log("英雄评价下一页返回");
                // As with lineup paging, an empty or null list leaves "CommentCurPage" and
                // "CommentNextList" untouched and fires no event.
                if (resData.RecordList != null && resData.RecordList.Count > 0)
                {
                    var commentList = new System.Collections.Generic.List<UICommentItemData>();
                    for (int i = 0; i < resData.RecordList.Count; i++)
                    {
                        var data = resData.RecordList[i];
                        UICommentItemData cData = new UICommentItemData();

                        cData.heroBaseId = resData.HeroBaseId;
                        cData.recordId = data.RecordID;
                        cData.userName = data.SenderName;
                        cData.mes = data.Content;
                        cData.goodCount = data.Pros;
                        cData.badCount = data.Cons;
                        cData.commentOperation = (CommentOperation)(data.MyOperation % 3);

                        commentList.Add(cData);
                    }
                    //设置现在处于第几页，下一页的列表数据
                    BlackBoard.WriteInt("CommentCurPage", resData.CurPage);
                    BlackBoard.WriteInfo("CommentNextList", commentList);
                    MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent((int)EGameEvent.下一页英雄评价信息刷新, "Logic2UI");
                }
                else
                    MMLib.MMLogger.Log("没有下一页的数据");
            }
        }

        static void EMsgToCsfromGsHeroRarityExchangeConsume(Gamelogic.ResHeroExchangeConsume resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                // Only Consume.Num is kept; any other field of Consume is dropped before the price
                // reaches the UI.
                int price = resData.Consume.Num;
                BlackBoard.WriteInfo("HeroDiamondChangeCost", price);
                MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent((int)EGameEvent.英雄稀有度更改价格返回, "Logic2UI");
            }
        }

        /// <summary>
        /// Handles the exchange roll. Goods and diamond balances on User.Me are updated before the
        /// result keys are written and the event is cast, so listeners see the new balance.
        /// </summary>
        static void EMsgToCsfromGsHeroRarityExchangeCall(Gamelogic.ResHeroExchangeCall resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                int heroBaseId = resData.NewHero.HeroBaseID;
                int level = resData.NewHero.Level;
                User.Me.UpdateGoodData(resData.ChangeItem);
                User.Me.UpdateDiamond(resData.CurDiamond);
                MMLib.MMLogger.Log("当前钻石为" + resData.CurDiamond.ToString());
                BlackBoard.WriteInfo("HeroDiamondChangeResultHeroID", heroBaseId);
                BlackBoard.WriteInfo("HeroDiamondChangeResultHeroLevel", level);
                // This handler sets the keep status to 1, and the make handler below sets it back
                // to 0. The two handlers toggle this one key between them.
                BlackBoard.WriteInt("HeroDiamondChangeResultKeepStatus", 1);

                MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent((int)EGameEvent.英雄稀有度变更返回, "Logic2UI");
            }
        }

        static void EMsgToCsfromGsHeroRarityExchangeMake(Gamelogic.ResHeroExchangeMake resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                // The response's NewHero carries the same UserHeroID as the hero being replaced,
                // so that id is used to look up the old hero.
                int oldHeroUserId = resData.NewHero.UserHeroID;
                HeroInfo tempHero = User.Me.GetHeroById(oldHeroUserId);
                // The old entry is removed before the new hero is added, so the user's hero list
                // never holds both at once.
                User.Me.RemoveHero(tempHero);

                HeroInfo newHero = User.Me.AddNewHero(resData.NewHero);

                // The HeroInfo returned by AddNewHero, not the raw response, is stored for the UI.
                BlackBoard.WriteInfo("HeroDiamondChangeSaveNewHero", newHero);
                BlackBoard.WriteInt("HeroDiamondChangeResultKeepStatus", 0);
                MMLib.MMLogger.Log("钻石置换完成");
                MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent((int)EGameEvent.英雄稀有度制作返回, "Logic2UI");
            }
        }

        static void EMsgToCsfromGsCallFastBattle(Gamelogic.ResCallFastBattle resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                //缓存现在的英雄最高等级
                int curLevel = User.Me.Level;

                User.Me.UpdateUserExpData(resData.ExpData);
                User.Me.UpdateGetRewardList(resData.Rewards.GetRewards);

                //进入奖励结算动画
                UIFlyingObjGroup<UIFlyingCoin> flyGroup = new UIFlyingObjGroup<UIFlyingCoin>();
                var startPoint = BlackBoard.GetVector3("OfflineRewardStartPoint");
                var endPoint = BlackBoard.GetVector3("CoinEndPoint");
                // Ten coin objects fly from "OfflineRewardStartPoint" to "CoinEndPoint" on the
                // dynamic panel. The module refresh event is cast only from the completion
                // callback, not right away.
                flyGroup.Initialize(10, "Assets/Contents/Prefab/UI/UIFlyingCoin.prefab", startPoint, endPoint,
                    DQWindowManager.Instance.DynamicPanel, () =>
                    {
                        MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent((int)EGameEvent.模块刷新, "Logic2UI");
                    });
                flyGroup.PlayAnimationGroup();

                // The level-up popup appears only when the exp update granted diamonds and the
                // current stage id is above 2.
                if (resData.ExpData.GetDiamond > 0 && User.Me.CurStageId > 2)
                {
                    int curMaxLevel = User.Me.Level;
                    UserLevelUpPopupData popupData = new UserLevelUpPopupData();
                    // A null result from the unlock lookup picks key "Local_CS_JG_159", otherwise
                    // "Local_CS_JG_160". Both calls pass the same fallback text.
                    if (MMLib.HUSingleton<CommonConfig>.Instance.GetNewestUnlockModuleInfo(curLevel, curMaxLevel) == null)
                        popupData.Text = MMLib.LocalizationHelper.GetStaticString("Local_CS_JG_159", "领取奖励");
                    else
                        popupData.Text = MMLib.LocalizationHelper.GetStaticString("Local_CS_JG_160", "领取奖励");
                    popupData.UserLevel = curMaxLevel;
                    popupData.DiamondCount = resData.ExpData.GetDiamond;
                    DQWindowManager.Instance.OpenWindow<UserLevelUpPopupUI>(popupData);
                }

                // The binding check runs at most once while the flag is unset: the level must be
                // 35 or more and the account a guest. The flag is set and saved through SaveConfig
                // right after, so later fast battles skip it.
                if (!User.Me.LocalConfig.DisableBinding_LevelUp && User.Me.Level >= 35 && MMLib.HUSingleton<global::MMSDKManager>.Instance.IsGuest())
                {
                    CheckAccountBinding();
                    User.Me.LocalConfig.DisableBinding_LevelUp = true;
                    User.Me.SaveConfig();
                }

                // 挂机奖励领取音效
                MMLib.HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.获取挂机奖励);

                //打开结算弹框
                FastFightResultPopupData resultData = new FastFightResultPopupData();
                // Each server reward is converted with GsReward2CommonReward, keeping the server
                // order in the result popup.
                for (int i = 0; i < resData.Rewards.GetRewards.RewardData.Count; i++)
                {
                    var rewardData = resData.Rewards.GetRewards.RewardData[i];
                    resultData.RewardList.Add(CommonRewardHelper.GsReward2CommonReward(rewardData));
                }
                // The result popup opens before the fast-fight page data is refreshed.
                DQWindowManager.Instance.OpenWindow<FastFightResultPopup>(resultData);

                FastFightPopupData windowData = new FastFightPopupData();
                windowData.remainFightCount = resData.PurchaseRemainder;
                windowData.currentRefreshPrice = resData.CurCost;
                MMLib.MMLogger.Log("刷新费用为" + resData.CurCost.ToString());
                // This refresh carries the remaining count and price but never sets isVIP, which
                // only the page-open handler fills.
                BlackBoard.WriteInfo("NewFastFightPage", windowData);
                MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent((int)(EGameEvent.快速战斗刷新页面), "Logic2UI");
            }
        }

        static void EMsgToCsfromGsGetFastBattlePage(Gamelogic.ResGetFastBattlePage resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                // Opens the fast-fight popup with its remaining count and refresh price.
                // IsLifeLongCard from the server becomes isVIP.
                FastFightPopupData windowData = new FastFightPopupData();
                windowData.remainFightCount = resData.PurchaseRemainder;
                windowData.currentRefreshPrice = resData.CurCost;
                windowData.isVIP = resData.IsLifeLongCard;
                DQWindowManager.Instance.OpenWindow<UIFastFightPopup>(windowData);
            }
        }

        static void EMsgToCsfromGsGetPersonalBattleOldTopDetail(Gamelogic.ResGetPersonalBattleOldTopDetail resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                // Builds the past champion's detail: round, district and room from the response,
                // plus a FriendDetailPageInfo with the champion's profile.
                AutoArenaChampionDetailPopupData windowData = new AutoArenaChampionDetailPopupData();
                windowData.RoomName = resData.RoomName;
                windowData.DistrictName = resData.GroupName;
                windowData.ChampionRound = resData.SectionId;
                
                FriendDetailPageInfo windowInfo = new FriendDetailPageInfo();
                // UserIconId holds JSON, deserialized into PersonalDisplayData rather than used as
                // a plain id.
                windowInfo.userPD = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(resData.UserIconId);
                windowInfo.FriendUserID = resData.UserID.ToString();
                windowInfo.Name = resData.UserName;
                windowInfo.Level = resData.UserLevel;
                windowInfo.GuildName = resData.GuildName;
                windowInfo.TotalPower = resData.UserPower;
                for (int i = 0; i < resData.HeroList.Count; i++)
                {
                    // Hero ids and levels go to index TeamPosId - 1, so TeamPosId must be 1-based
                    // and within both arrays.
                    int TeamPosID = resData.HeroList[i].TeamPosId;
                    windowInfo.HeroIDArray[TeamPosID - 1] = resData.HeroList[i].HeroBaseID;
                    windowInfo.HeroLevelArray[TeamPosID - 1] = resData.HeroList[i].Level;
                }
                windowData.Info = windowInfo;
                DQWindowManager.Instance.OpenWindow<UIAutoArenaChampionDetailPopup>(windowData);
            }
        }

        static void EMsgToCsfromGsGetPersonalBattleCurTeamData(Gamelogic.ResGetPersonalBattleCurTeamData resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                UISetTeamPosData windowData = new UISetTeamPosData();
                
                // Opens team setup for the arena with no country filter and an empty hero list,
                // which the loop below fills.
                windowData.ChooseType = HeroCountryType.All;
                windowData.Type = TeamPosType.AUTOARENA;
                windowData.HeroDatas = new List<ITeamPosHero>();

                // The pet is built with the current user's id as its owner.
                windowData.CurrentPet = BuildPet(resData.Pet, User.Me.UserId);
                
				for (int i = 0; i < resData.HeroInfo.Count; i++)
				{
                    ReplayActorInfo temp = new ReplayActorInfo();
					// Each hero is loaded from its server data, the user's id and the response's
					// tech list, so all heroes share one tech list.
					temp.LoadReplayData(resData.HeroInfo[i], User.Me.UserId, resData.MyTechList);
					MMLib.MMLogger.Log($"重新进入时--heroUserId = {resData.HeroInfo[i].UserHeroID}, skillPosId = {resData.HeroInfo[i].SkillPosId}");
					windowData.HeroDatas.Add(temp);
				}
                
                // Slots 1 to 5 map to positionInfo[0..4]. For example, a hero whose arena team
                // position is 3 lands in positionInfo[2], and its UserHeroId is added. A slot with
                // no hero holds null and adds no id.
                for (int i = 1; i < 6; i++)
                {
                    var temp = windowData.HeroDatas.FindInternal(t => t.GetTeamPosId(TeamPosType.AUTOARENA) == i);
                    windowData.positionInfo[i - 1] = temp;
                    if (temp != null)
                        windowData.InPositionHeroUserId.Add(temp.UserHeroId);
				}
                DQWindowManager.Instance.OpenWindow<UISetTeamPosPopup>(windowData);
			}
        }

        static void EMsgToCsfromGsGetPersonalBattleOldTopList(Gamelogic.ResGetPersonalBattleOldTopList resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                AutoArenaChampionHonorPopupData windowData = new AutoArenaChampionHonorPopupData();
                // The title is formatted from "ChampionDisName", which must be on the BlackBoard
                // before this response arrives.
                windowData.TitleText = MMLib.LocalizationHelper.FormatString("Local_CS_JG_191", BlackBoard.GetInfo<string>("ChampionDisName"));
                for (int i = 0; i < resData.PersonalBattleRankItem.Count; i++)
                {
                    Gamelogic.PersonalBattleRankItemData data = resData.PersonalBattleRankItem[i];
                    AutoArenaChampionRecordInfo temp = new AutoArenaChampionRecordInfo();

                    // HeadIconId is JSON, deserialized into PersonalDisplayData for each rank
                    // entry.
                    temp.pdData = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(data.FighterData.HeadIconId);
                    temp.RoomName = data.ChampionRoomName;
                    temp.FightPower = data.FighterData.FightPower;
                    temp.Level = data.FighterData.Level;
                    temp.Name = data.FighterData.Name;
                    temp.GuildName = data.FighterData.GuildName;
                    temp.RoundID = data.SectionId;
                    temp.RoomID = data.RoomId;
                    windowData.AutoArenaChampionRecords.Add(temp);
                }
                DQWindowManager.Instance.OpenWindow<UIAutoArenaChampionHonorPopup>(windowData);
            }
        }

        static void EMsgToCsfromGsPersonalBattleUpdateHeroTeamPos(Gamelogic.ResUpdateModuleTeamPos resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                // The new team data is stored before the success event, so the listener can read
                // "NewFightTeamData" straight away.
                BlackBoard.WriteInfo("NewFightTeamData", resData.TeamData);
				for(int i = 0; i < resData.TeamData.HeroSkillPosList.Count; i++)
                    MMLib.MMLogger.Log($"服务器下发信息，userId-{resData.TeamData.HeroSkillPosList[i].UserHeroId},skillPosId-{resData.TeamData.HeroSkillPosList[i].TeamPosId}");
                MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent((int)EGameEvent.竞技场队伍信息设置成功, "Logic2UI");
            }
        }

        static void EMsgToCsfromGsGetOnePersonalBresultData(Gamelogic.ResGetOnePersonalBResultData resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                MMLib.MMLogger.Log(resData.KnockoutRoundInfoList.Count.ToString() + "!!!!!");

                int roomID = resData.RoomId;
                AutoArenaRoomData windowData = new AutoArenaRoomData();

                List<AutoArenaRoomData.FighterInfo> Round8List = new List<AutoArenaRoomData.FighterInfo>();
                List<AutoArenaRoomData.FighterInfo> Round4List = new List<AutoArenaRoomData.FighterInfo>();
                List<AutoArenaRoomData.FighterInfo> Round2List = new List<AutoArenaRoomData.FighterInfo>();
                // The champion starts as a placeholder with UserID "0" and recordID 0. It is
                // replaced only if some round entry has RoundNum 0.
                AutoArenaRoomData.FighterInfo championInfo = new AutoArenaRoomData.FighterInfo();
                championInfo.UserID = "0";
                championInfo.recordID = 0;

                windowData.RoomID = roomID;
                for (int i = 0; i < resData.KnockoutRoundInfoList.Count; i++)
				{
                    Gamelogic.ResGetOnePersonalBResultData.Types.PersonalBKnockoutRoundInfo roundInfo = resData.KnockoutRoundInfoList[i];
                    for(int j= 0; j < roundInfo.KnockInfoList.Count; j++)
					{
                        AutoArenaRoomData.FighterInfo temp = new AutoArenaRoomData.FighterInfo();
                        temp.pdData = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(roundInfo.KnockInfoList[j].UserIconId);
                        temp.UserID = roundInfo.KnockInfoList[j].UserId.ToString();
                        temp.recordID = roundInfo.KnockInfoList[j].RecordId;
                        temp.Name = roundInfo.KnockInfoList[j].Name;
                        // RoundNum 3 fills the eight-player list, 2 the four, 1 the two, and 0
                        // sets the champion and ChampionName. Any other RoundNum is dropped.
                        if (roundInfo.RoundNum == 3)
                            Round8List.Add(temp);
                        else if (roundInfo.RoundNum == 2)
                            Round4List.Add(temp);
                        else if (roundInfo.RoundNum == 1)
                            Round2List.Add(temp);
                        else if (roundInfo.RoundNum == 0)
                        {
                            championInfo = temp;
                            windowData.ChampionName = roundInfo.KnockInfoList[j].Name;
						}
					}
				}
                // Short lists are padded with placeholders (UserID "0", recordID 0, empty name) up
                // to 8, 4 and 2 entries. For example, 6 entries in round 3 get two placeholders at
                // indexes 6 and 7. Lists longer than the target are not trimmed; only the indexes
                // used below are read.
                if (Round8List.Count < 8)
                    for (int i = Round8List.Count; i < 8; i++)
                    {
                        AutoArenaRoomData.FighterInfo temp = new AutoArenaRoomData.FighterInfo();
                        temp.UserID = "0";
                        temp.recordID = 0;
                        temp.Name = "";
                        Round8List.Add(temp);
                    }
                if (Round4List.Count < 4)
                    for (int i = Round4List.Count; i < 4; i++)
                    {
                        AutoArenaRoomData.FighterInfo temp = new AutoArenaRoomData.FighterInfo();
                        temp.UserID = "0";
                        temp.recordID = 0;
                        temp.Name = "";
                        Round4List.Add(temp);
					}
                if (Round2List.Count < 2)
                    for (int i = Round2List.Count; i < 2; i++)
                    {
                        AutoArenaRoomData.FighterInfo temp = new AutoArenaRoomData.FighterInfo();
                        temp.UserID = "0";
                        temp.recordID = 0;
                        temp.Name = "";
                        Round2List.Add(temp);
                    }
                if(Round8List.Count < 8 || Round4List.Count < 4 || Round2List.Count < 2 || championInfo == null)
				{
                    MMLib.MMLogger.Log("获取到的比武系统战况数据不完整！！！");
                    return;
				}

                //根据8强，4强，2强，冠军信息整理客户端比赛数据
                windowData.ReplayIDList.Add(Round8List[0].recordID);
                windowData.ReplayIDList.Add(Round8List[3].recordID);
                windowData.ReplayIDList.Add(Round8List[1].recordID);
                windowData.ReplayIDList.Add(Round8List[2].recordID);
                windowData.ReplayIDList.Add(Round4List[0].recordID);
                windowData.ReplayIDList.Add(Round4List[1].recordID);
                windowData.ReplayIDList.Add(Round2List[0].recordID);

                // Fifteen map slots are filled in this order: eight-player entries 0, 7, 4, 3, 1,
                // 6, 5, 2, then four-player entries 0, 3, 1, 2, then both two-player entries, then
                // the champion. The UI must read them in this order.
                windowData.FigterMapList.Add(Round8List[0]);
                windowData.FigterMapList.Add(Round8List[7]);
                windowData.FigterMapList.Add(Round8List[4]);
                windowData.FigterMapList.Add(Round8List[3]);
                windowData.FigterMapList.Add(Round8List[1]);
                windowData.FigterMapList.Add(Round8List[6]);
                windowData.FigterMapList.Add(Round8List[5]);
                windowData.FigterMapList.Add(Round8List[2]);
                windowData.FigterMapList.Add(Round4List[0]);
                windowData.FigterMapList.Add(Round4List[3]);
                windowData.FigterMapList.Add(Round4List[1]);
                windowData.FigterMapList.Add(Round4List[2]);
                windowData.FigterMapList.Add(Round2List[0]);
                windowData.FigterMapList.Add(Round2List[1]);
                windowData.FigterMapList.Add(championInfo);

                BlackBoard.WriteInfo("AutoArenaFightMapData", windowData);
                MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent((int)EGameEvent.拉取房间战况成功, "Logic2UI");
            }
        }

        static void EMsgToCsfromGsGetPersonalBreplayDetail(Gamelogic.ResGetOneReplayDetail resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                // The arena window is closed before the replay data is stored and the event is
                // cast.
                DQWindowManager.Instance.CloseWindow<UIAutoArenaWindow>();
                var replayData = resData.ReplayData;
                var replay = new ArenaReplay(
                    replayData.ReplayId, replayData.RandSeed, replayData.RoomID,
					replayData.AheroInfoList, replayData.BheroInfoList, replayData.ATechList, replayData.BTechList,
                    replayData.AUserId, replayData.BUserId, replayData.AUserName, replayData.BUserName);
                // Each side's pet is built with that side's own user id, not the viewer's.
                replay.TeamAPet = BuildPet(replayData.APet, replayData.AUserId);
                replay.TeamBPet = BuildPet(replayData.BPet, replayData.BUserId);

                BlackBoard.WriteInfo("ArenaReplayData", replay);
                MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent((int)EGameEvent.拉取战报回放成功, "Logic2UI");
            }
        }

        static void EMsgToCsfromGsGetPersonalReplayList(Gamelogic.ResGetPersonalOwnRecords resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                // The title is formatted from the section id, group name and room name, in that
                // argument order.
                string title = MMLib.LocalizationHelper.FormatString("Local_CS_JG_190", resData.SectionId, resData.GroupName, resData.RoomName);
                List<AutoArenaRecordData> Records = new List<AutoArenaRecordData>();
                for (int i = 0; i < resData.FightRecordList.Count; i++)
				{
                    Gamelogic.PersonalFightRecordData record = resData.FightRecordList[i];
                    AutoArenaRecordData temp = new AutoArenaRecordData();
                    // EnemyIconId is JSON. FightResult is stored as IsMeWin and EnterNum as Round.
                    temp.EnemyPDData = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(record.EnemyIconId);
                    temp.IsMeWin = record.FightResult;
                    temp.EnemyName = record.EnemyName;
                    temp.Round = record.EnterNum;
                    temp.RecordID = record.RecordId;

                    Records.Add(temp);
                }
                BlackBoard.WriteInfo("AutoArenaRecordTitle", title);
                BlackBoard.WriteInfo("AutoArenaRecord", Records);
                MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent((int)EGameEvent.个人战况拉取成功, "Logic2UI");
            }
        }

        static void EMsgToCsfromGsJoinPersonalBattle(Gamelogic.ResJoinPersonalBattle resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                // The applied room and group ids are stored so the arena UI can mark the
                // registration after the event.
                BlackBoard.WriteInt("AppliedRoomID", resData.RoomId);
                BlackBoard.WriteInt("AppliedDistrictID", resData.GroupId);
                MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent((int)EGameEvent.个人赛事报名成功, "Logic2UI");
            }
        }

        static void EMsgToCsfromGsGetPersonalBattlePageData(Gamelogic.ResPersonalBattlePageData resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                AutoArenaWindowData windowData = new AutoArenaWindowData();
                // The server's CurStatus is cast straight to AutoArenaStage. Apply data is read
                // only when the stage is AutoArenaStage.報名中's counterpart in the code,
                // AutoArenaStage.报名中, so in other stages HaveApplied and AppliedRoomID keep their
                // defaults.
                windowData.currentStage = (AutoArenaStage)resData.CurStatus;
                if (windowData.currentStage == AutoArenaStage.报名中)
				{
                    windowData.HaveApplied = resData.ApplyData.IsApply;
                    windowData.AppliedRoomID = resData.ApplyData.ApplyRoomId;
				}
                windowData.CurrentPageID = 0;
                windowData.SecToNextStage = (int)resData.LeftSec;
                // Both district ids start as the group count. They are replaced by the id of a
                // group whose power range contains the user's power; if no group matches, they
                // stay the count.
                windowData.MyDistrictID = resData.RoomGroupList.Count;
                windowData.CurrentDistrictID = resData.RoomGroupList.Count;
                for(int i = 0; i < resData.RoomGroupList.Count; i++)
				{
                    AutoArenaDistrictData temp = new AutoArenaDistrictData();
                    temp.DistrictID = resData.RoomGroupList[i].GroupId;
                    temp.DistrictName = resData.RoomGroupList[i].GroupName;
                    temp.MinimumPower = resData.RoomGroupList[i].PowerMin;
                    temp.MaximumPower = resData.RoomGroupList[i].PowerMax;
                    
                    for (int j = 0; j < resData.RoomGroupList[i].RoomList.Count; j++)
                    {
                        Gamelogic.PersonalBattleRoom battleRoom = resData.RoomGroupList[i].RoomList[j];
                        AutoArenaRoomData room = new AutoArenaRoomData();
                        room.RoomName = battleRoom.RoomName;
                        room.RoomID = battleRoom.RoomId;
                        // The loop index j is used both as RoomIndex and as the dictionary key, so
                        // key 0 is the first room in server order.
                        room.RoomIndex = j;
                        // An empty LastTopName means no champion, and in that case LastTopIcon is
                        // not deserialized.
                        if (battleRoom.LastTopName == "")
                        {
                            room.IsChampionExist = false;
                        }
                        else
                        {
                            room.IsChampionExist = true;
                            room.ChampionName = battleRoom.LastTopName;
                            room.pdData = MMLib.MMJsonHelper.Deserialize<PersonalDisplayData>(battleRoom.LastTopIcon);
                        }
                        temp.RoomDataDic.Add(j, room);
                    }

                    windowData.DistrictList.Add(temp);

                    // The power range is inclusive at both ends, e.g. power 5000 matches a range
                    // of 3000–5000. If several groups match, the last one wins. The matching group
                    // must have a room at key 0 for CurrentRoomID.
                    if (temp.MinimumPower <= User.Me.UserPower && temp.MaximumPower >= User.Me.UserPower)
					{
                        windowData.MyDistrictID = temp.DistrictID;
                        windowData.CurrentDistrictID = temp.DistrictID;
                        windowData.CurrentRoomID = temp.RoomDataDic[0].RoomID;
					}
                }
                // Sorting happens after matching. Matching stores district and room ids rather
                // than list positions, so reordering the list does not change them.
                windowData.DistrictList.Sort(new AutoArenaDistrictData.DistrictComparer());

                var window = DQWindowManager.Instance.GetWindow<UIAutoArenaWindow>();
                // An open arena window gets the data through "GetAutoArenaPageData" and the event;
                // otherwise the window is opened with it.
                if (window != null && window.IsOpened)
				{
                    BlackBoard.WriteInfo("GetAutoArenaPageData", windowData);
                    MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent((int)EGameEvent.拉取个人赛事数据成功, "Logic2UI");
				}
				else
                    DQWindowManager.Instance.OpenWindow<UIAutoArenaWindow>(windowData);
            }
        }

        static void EMsgToCsfromGsEquipExtendPageData(Gamelogic.ResEquipCapExtend resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                UIEquipBagExtendPopupData popupData = new UIEquipBagExtendPopupData();
                // An empty UseCardType list means every card is owned, and cardListStr is left
                // unset.
                if (resData.UseCardType.Count == 0)
                {
                    popupData.isGotAllCard = true;
                }
                else
                {
                    var usingCard = resData.UseCardType;
                    string cardListStr = "";
                    // Card names are joined with "、", e.g. two cards A and B give "A、B".
                    // cardListStr is reassigned on every pass, so it ends as the full joined
                    // string.
                    for (int i = 0; i < usingCard.Count; i++)
                    {
                        if (i == 0)
                        {
                            cardListStr += UITransUtil.GetCardName((CardType)usingCard[i]);
                        }
                        else
                        {
                            cardListStr += $"、{UITransUtil.GetCardName((CardType)usingCard[i])}";
                        }
                        popupData.cardListStr = cardListStr;
                    }
                    popupData.isGotAllCard = false;
                }
                DQWindowManager.Instance.OpenWindow<UIEquipBagExtendPopup>(popupData);
            }
        }

        static void EMsgToCsfromGsGetGuildBossPageData(Gamelogic.ResGetGuildBossPageData resData)
        {
            if (CheckSuccess(resData.ReqStatus))
            {
                GuildBossWindowData windowData = new GuildBossWindowData();
                windowData.CurrentBossID = resData.CurFloorId;
                // Bosses are paged four per page using integer division. Floors 1–4 give page 1
                // and floor 5 gives page 2. Floor 0 also gives page 1, because C# truncates (-1)/4
                // to 0.
                windowData.CurrentPage = (resData.CurFloorId - 1) / 4 + 1;
                windowData.MyAttackChanceRemain = resData.TodayRemainder;
                windowData.totalBossCount = resData.AllFloorNum;
                // The page count uses the same formula, e.g. 9 floors give (9 - 1) / 4 + 1 = 3
                // pages.
                windowData.totalPage = (resData.AllFloorNum - 1) / 4 + 1;
                DQWindowManager.Instance.OpenWindow<UIGuildBossWindow>(windowData);
            }
        }
    }
}
