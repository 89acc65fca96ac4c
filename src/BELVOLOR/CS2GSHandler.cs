/*
 * Builds and sends the client's requests to the game server. Each public static method fills one
 * Gamelogic request from its arguments, from User.Me and sometimes from values parked on a
 * blackboard, then passes it to MMSingleton<NetworkManager>.Instance.SendMsg with a protocol id
 * and a wait type. No method returns anything; replies are handled elsewhere, so shared state is
 * what links the calls. Battle uploads read a TeamReport from this class's BlackBoard, and several
 * methods read or write keys such as ReplayMode, TowerCurFloor or CachedFightGridIndex on
 * GS2CSHandler.BlackBoard around the send. Fight-starting methods first ask
 * User.Me.IsOperationAvailable and return without sending if it refuses.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MMLib;
using Login;
using LS2CS;

namespace BELVOLOR
{
    /// <summary>
    /// The class keeps no per-instance state. The two static fields are all the state it owns, and
    /// every send goes through the NetworkManager singleton, so any code can call these methods
    /// without creating an instance or passing a connection around.
    /// </summary>
    public class CS2GSHandler
    {
        /// <summary>
        /// Key-value store that the stage-pass, tower-floor-win, instance-win and guild-boss upload
        /// methods read under the key TeamReport. None of the shown methods write to it, so the
        /// battle code must store the report here before any of those uploads runs. Every other key
        /// used in this class lives on GS2CSHandler.BlackBoard instead, so a value written to the
        /// wrong board will not be found.
        /// </summary>
        public static MMBlackBoard BlackBoard = new MMBlackBoard();
        /// <summary>
        /// One shared empty request, reused by the four idle-reward methods and by the senior-arena
        /// result and give-up methods instead of allocating a new ReqNull each time. No method in
        /// this class assigns into it, so every send of it carries the same empty content.
        /// </summary>
        public static Gamelogic.ReqNull NullReq = new Gamelogic.ReqNull();

        #region 鉴权拉取
        //鉴权逻辑Data
        public class LoginCheckData
        {
            /// <summary>
            /// Filled from MMSDKManager.SDKUserID. Together with token and typeKey, this object
            /// exists in the shown code only to be serialized by MMJsonHelper into
            /// ReqLogin.LoginCheck on the non-DH path of RequestLogin.
            /// </summary>
            public string openid;
            /// <summary>
            /// The SDK session token, copied from MMSDKManager.SDKUserToken at the moment
            /// RequestLogin runs.
            /// </summary>
            public string token;
            /// <summary>
            /// Either "android" or "ios", chosen from Application.platform. Only Android is tested
            /// for, so the editor and every other platform report "ios".
            /// </summary>
            public string typeKey;
        }

        #region 拉取角色数据  11002
        /// <summary>
        /// Sends the game-server login. It depends on the district reply that LS2CSHandler stored
        /// under DistrictInfo, so it must be called only after district selection has completed.
        /// The credential part is built in one of two formats, depending on which SDK is active.
        /// </summary>
        public static void RequestLogin()
        {
            ResLoginDistrict data = LS2CSHandler.BlackBoard.GetInfo<ResLoginDistrict>("DistrictInfo");
            // If no DistrictInfo is on the login-server board, the whole method does nothing: no
            // request is built, no error is raised and the caller gets no signal.
            if (data != null)
            {
                Gamelogic.ReqLogin req = new Gamelogic.ReqLogin();
                // The user id comes from the district reply, not from User.Me, and is converted
                // with ToString before it goes into the request.
                req.UserID = data.UserID.ToString();
                req.ChannelId = HUSingleton<MMSDKManager>.Instance.ChannelID_INT;
                // Two credential formats. The DH SDK supplies a ready-made login string that is
                // passed through unchanged. Every other SDK type gets a LoginCheckData built from
                // the SDK user id and token, then serialized to a JSON string.
                if (HUSingleton<MMSDKManager>.Instance.CurrentSDKType == MMSDKManager.SDKType.DHSDK)
                {
                    req.LoginCheck = HUSingleton<MMSDKManager>.Instance.DHLoginInfo;
                }
                else
                {
                    LoginCheckData checkData = new LoginCheckData();
                    checkData.openid = HUSingleton<MMSDKManager>.Instance.SDKUserID;
                    checkData.token = HUSingleton<MMSDKManager>.Instance.SDKUserToken;
                    // Example: on an Android device typeKey is "android"; on iOS, in the Unity
                    // editor or in a desktop build it is "ios", because only
                    // RuntimePlatform.Android is compared.
                    checkData.typeKey = Application.platform == RuntimePlatform.Android ? "android" : "ios";
                    req.LoginCheck = MMJsonHelper.Serialize(checkData);
                }
                // Both version fields come from UpdateManager: AppVersion goes into PVersion and
                // CurVersion into SVersion, so the server receives two distinct version values.
                req.PVersion = MMSingleton<UpdateManager>.Instance.AppVersion;
                req.SVersion = MMSingleton<UpdateManager>.Instance.CurVersion;
                // IsFixedAccount is the negation of IsGuest: a guest login sends false, any other
                // account sends true.
                req.IsFixedAccount = !HUSingleton<MMSDKManager>.Instance.IsGuest();
                req.CheckSign = GetLoginCheckSign();
                // Login uses FORCE_WAITING, the wait type that most requests in this class use.
                MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqLogin, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
            }
        }
        public static string GetLoginCheckSign()
        {
            return "YOUR_LOGIN_CHECK_SIGN";
        }
        #endregion
        #endregion

        #region 装备功能拉取
        // 1 穿戴装备
        public static void WearEquip(string userId, int userHeroId, int userEquipId)
        {
            // Unlike the later equipment requests, the account id here is a parameter rather than
            // User.Me.UserId, so the caller chooses which id string is sent. ReqTeachWearEquip
            // builds the same message from User.Me and sends it through its own protocol.
            Gamelogic.ReqWearEquip req = new Gamelogic.ReqWearEquip()
            {
                UserId = userId,
                UserHeroID = userHeroId,
                UserEquipID = userEquipId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqWearEquip, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        // 2 脱下装备
        public static void TakeOffEquip(string userId, int userHeroId, EquipType pos)
        {
            // The slot is sent as the integer value of the EquipType enum, so renumbering or
            // reordering that enum changes which slot the server is asked to clear.
            Gamelogic.ReqTakeoffEquip req = new Gamelogic.ReqTakeoffEquip()
            {
                UserId = userId,
                UserHeroID = userHeroId,
                EquipType = (int)pos
            };
            // The protocol member spelled ReqTakeonOffEquip carries this single-slot removal;
            // removing every slot at once goes through ReqTakeoffAllEquip instead.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqTakeonOffEquip, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        // 5 装备强化
        public static void ReqEnhanceEquip(int targetEquipId, List<int> meltenList)
        {
        }
        #endregion

        #region 装备功能拉取
        // 6 一键脱下所有装备 
        public static void ReqTakeOffAllEquip(int userHeroId)
        {
            // Clears all equipment from one hero in a single message. Only the per-user hero id is
            // sent, no slot list, and the account id comes from User.Me.
            Gamelogic.ReqTakeoffEquipAuto req = new Gamelogic.ReqTakeoffEquipAuto()
            {
                UserId = User.Me.UserId,
                UserHeroID = userHeroId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqTakeoffAllEquip, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        // 7 一键穿戴装备
        public static void ReqAutoWearEquip(int userHeroId, List<int> equipIdList)
        {
            // The account comes from User.Me and the hero id from the argument; the equipment ids
            // are copied in below.
            Gamelogic.ReqWearEquipAuto req = new Gamelogic.ReqWearEquipAuto()
            {
                UserId = User.Me.UserId,
                UserHeroID = userHeroId
            };
            // Ids are appended to EquipIDList in the caller's order. An empty list still sends a
            // request with no ids; a null list throws at Count before anything is sent.
            for (int i = 0; i < equipIdList.Count; i++)
            {
                req.EquipIDList.Add(equipIdList[i]);
            }
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqWareAllEquip, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //装备升级
        public static void ReqEquipLevelUp(int equipUserID)
        {
            // Levels one piece of equipment by its per-user id. No cost, target level or material
            // list is included.
            Gamelogic.ReqEquipLevelUp req = new Gamelogic.ReqEquipLevelUp()
            {
                UserId = User.Me.UserId,
                UserEquipID = equipUserID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqEquipLevelUp, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //装备升星
        public static void ReqEquipStarUp(EquipInfo targetEquip, List<int> meltEquipIDList)
        {
            // TargetEquipID is read from the EquipInfo's UserData rather than passed as an int, so
            // the caller must pass an EquipInfo whose user data is filled in.
            Gamelogic.ReqEquipStarUp req = new Gamelogic.ReqEquipStarUp()
            {
                UserId = User.Me.UserId,
                TargetEquipID = targetEquip.UserData.UserEquipId
            };
            // EquipedHeroID is 0 when the target piece has no HeroOwner; otherwise it is the
            // wearer's per-user hero id. Example: a piece worn by user hero 4021 sends 4021, an
            // unworn piece sends 0.
            if (targetEquip.HeroOwner == null)
                req.EquipedHeroID = 0;
            else
                req.EquipedHeroID = targetEquip.HeroOwner.UserData.UserHeroId;

            // Material ids are copied in order into MeltEquipIDList. The target goes separately in
            // TargetEquipID and is not added to this list here.
            for (int i = 0; i < meltEquipIDList.Count; i++)
                req.MeltEquipIDList.Add(meltEquipIDList[i]);

            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqEquipStarUp, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //装备分解
        public static void ReqEquipBreakDown(List<int> breakDownEquipIDList, int operateType)
        {
            // All the ids are sent in one request. operateType is copied unchanged into Type; this
            // method does not interpret it.
            Gamelogic.ReqEquipBreakDown req = new Gamelogic.ReqEquipBreakDown()
            {
                UserId = User.Me.UserId,
            };
            // The request field really is spelled UserEqiupIDList. Ids are added in list order,
            // and a null list throws before the send.
            for (int i = 0; i < breakDownEquipIDList.Count; i++)
                req.UserEqiupIDList.Add(breakDownEquipIDList[i]);

            req.Type = operateType;

            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqEquipBreakDown, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //装备锁定  取消锁定
        public static void ReqEquipLock(bool isLockNow, EquipInfo equip)
        {
            // As in ReqEquipStarUp, the id comes from the EquipInfo's UserData. The status code is
            // chosen below from isLockNow.
            Gamelogic.ReqEquipLock req = new Gamelogic.ReqEquipLock()
            {
                UserId = User.Me.UserId,
                UserEquipId = equip.UserData.UserEquipId,
            };
            //锁定为2，解锁为1
            if (isLockNow)
                req.Status = 2;
            else
                req.Status = 1;

            // Locking and unlocking share one protocol; only the Status value set above tells the
            // server which one is meant.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqEquipLock, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //刷新属性
        public static void ReqEquipReforge(int equipUserID, List<int> attriIDList)
        {
            // Reforge sends the attribute ids the caller picked together with the equipment id.
            // The message type is ReqEquipExchangeAttr, while the protocol member is
            // ReqEquipReforge.
            Gamelogic.ReqEquipExchangeAttr req = new Gamelogic.ReqEquipExchangeAttr()
            {
                UserId = User.Me.UserId
            };
            for (int i = 0; i < attriIDList.Count; i++)
            {
                req.AttrIdList.Add(attriIDList[i]);
            }
            // UserEquipId is assigned after the list is filled. Both just need to be set before
            // SendMsg, so their order has no effect on the message.
            req.UserEquipId = equipUserID;
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqEquipReforge, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        #region 装备转换（未启用）
        /// <summary>
        /// First of a three-step equipment exchange: ask for the cost, ask for a preview, then
        /// confirm. The hero exchange further down follows the same pattern with its own protocol
        /// ids.
        /// </summary>
        public static void ReqGetEquipChangeCostData(int equipUserID)
        {
            Gamelogic.ReqEquipExchangeConsume req = new Gamelogic.ReqEquipExchangeConsume()
            {
                UserId = User.Me.UserId,
                UserEquipId = equipUserID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetEquipExchangeData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        /// <summary>
        /// Second step: asks for a preview of the exchange for one equipment id. The log line is
        /// written before the send.
        /// </summary>
        public static void ReqGetEquipChangePreseeData(int equipUserID)
        {
            Gamelogic.ReqEquipExchangeCall req = new Gamelogic.ReqEquipExchangeCall()
            {
                UserId = User.Me.UserId,
                UserEquipId = equipUserID
            };
            MMLogger.Log("发出预览请求");
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqExchangeEquipCall, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        /// <summary>
        /// The confirming step carries no equipment id at all, so this message does not itself say
        /// which equipment it confirms.
        /// </summary>
        public static void ReqMakeEquipChange()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqConfirmEquipExchange, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 兑换
        /// <summary>
        /// Asks for the equipment redeem page with an empty body. The local variable merely shares
        /// the method's name.
        /// </summary>
        public static void ReqEquipConvertPageData()
        {
            Gamelogic.ReqNull ReqEquipConvertPageData = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqEquipConvert, ReqEquipConvertPageData, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        /// <summary>
        /// UID is sent as CommodityId, meaning the redeem entry to make, not a user id; the account
        /// comes from User.Me.
        /// </summary>
        public static void ReqEquipConvert(int UID)
        {
            Gamelogic.ReqEquipRedeemMake ReqEquipConvert = new Gamelogic.ReqEquipRedeemMake()
            {
                UserId = User.Me.UserId,
                CommodityId = UID,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqEquipRedeemMake, ReqEquipConvert, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #endregion
        #region 主界面
        //1 获取服务器时间
        public static void ReqServerTime()
        {
            // Server time is requested with an empty message; the reply, handled elsewhere,
            // carries the time.
            Gamelogic.ReqNull reqNull = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqServerTime, reqNull, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 修行界面
        //上传通关数据
        public static void ReqPassStage()
        {
            // Uploads a stage clear together with the team's combat attributes, taken from the
            // TeamReport on this class's BlackBoard. The report's Datas list is read with no
            // check, so a report must be stored under TeamReport before this call.
            TeamReport teamReport = BlackBoard.GetInfo<TeamReport>("TeamReport");
            Gamelogic.ReqPassStage req = new Gamelogic.ReqPassStage();
            req.HeroAttr = new Gamelogic.ReqCheckHeroAttr();
            // UserId goes inside HeroAttr, not on the outer ReqPassStage. CurStage and
            // CurStageSign come from User.Me, so they reflect the stage the client currently
            // records.
            req.HeroAttr.UserId = User.Me.UserId;
            req.CurStage = User.Me.CurStageId;
            req.CurStageSign = User.Me.StageSign;
            // Each report entry becomes one Gamelogic.TeamMemberData, copied field by field. The
            // same mapping is repeated in the tower, instance and guild-boss uploads, so a stat
            // added to one of them must be added to all four.
            for (int i = 0; i < teamReport.Datas.Count; i++)
            {
                TeamMemberData data = teamReport.Datas[i];
                // BaseAttackTime is the only field converted, using an explicit (int) cast. For a
                // floating-point value this truncates toward zero, so 1.8 is sent as 1.
                req.HeroAttr.TeamMemberData.Add(new Gamelogic.TeamMemberData()
                {
                    NUserHeroId = data.nUserHeroId,
                    MaxHP = data.MaxHP,
                    MagicAttack = data.MagicAttack,
                    PhysicAttack = data.PhysicAttack,
                    Armour = data.Armour,
                    HitValue = data.HitValue,
                    DodgeValue = data.DodgeValue,
                    CritValue = data.CritValue,
                    AntiCritValue = data.AntiCritValue,
                    CritHurtValue = data.CritHurtValue,
                    MagicRegist = data.MagicRegist,
                    ExtraAttackSpeed = data.ExtraAttackSpeed,
                    BaseAttackTime = (int)data.BaseAttackTime
                });
            }
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqPassStage, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        private static string GetSign()
        {
            return string.Empty;
        }

        //挑战关卡Boss
        public static void ReqChallengeStageBoss()
        {
            // The boss challenge carries no stage id; it is an empty ReqNull, and the protocol id
            // alone names the action.
            Gamelogic.ReqNull reqNull = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqChallangeStageBoss, reqNull, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //获取基础挂机奖励信息
        public static void ReqBasicIdleReward()
        {
            // The reward info query uses the shared NullReq and NO_WAITING, whereas the claim and
            // the extra-reward calls below wait with FORCE_WAITING.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqBasicIdleReward, NullReq, NetworkManager.GameMsgWaitType.NO_WAITING);
        }

        //领取基础挂机奖励
        public static void ReqGetBasicIdleReward()
        {
            // The claim reuses the shared NullReq. The protocol id alone distinguishes the basic
            // claim from the extra one.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetBasicIdleReward, NullReq, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //获取额外挂机奖励信息
        public static void ReqOtherIdleReward()
        {
            // Unlike the basic info query, this extra-reward info query waits with FORCE_WAITING.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqOtherIdleReward, NullReq, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //领取额外挂机奖励
        public static void ReqGetOtherIdleReward()
        {
            // Claims the extra idle reward, again with the shared empty NullReq.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetOtherIdleReward, NullReq, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 英雄
        // 1 英雄升级
        public static void ReqHeroLevelUp(int heroUserId, int operationType)
        {
            // operationType is copied into TypeId. ReqTeachHeroLevelUp builds the same message
            // type without setting TypeId.
            Gamelogic.ReqHeroLevelUp req = new Gamelogic.ReqHeroLevelUp()
            {
                UserId = User.Me.UserId,
                UserHeroID = heroUserId,
                TypeId = operationType
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqHeroLevelUp, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        // 3 英雄进阶
        public static void ReqHeroRankUp(int heroUserId)
        {
            // Rank-up sends only the account id and the per-user hero id.
            Gamelogic.ReqHeroRankUp req = new Gamelogic.ReqHeroRankUp()
            {
                UserId = User.Me.UserId,
                UserHeroID = heroUserId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqHeroRankUp, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        // 英雄升星
        public static void ReqHeroStarUp(int targetHeroID, List<int> meltHeroIDList)
        {
            // If User.Me refuses HERO_STAR_UP, the method returns before building anything;
            // nothing is sent and the caller is not told.
            if (!User.Me.IsOperationAvailable(UserGameOperation.HERO_STAR_UP))
            {
                return;
            }
            // The target hero is named by TargetHeroID. The heroes to be consumed are added below.
            Gamelogic.ReqHeroStarUp req = new Gamelogic.ReqHeroStarUp()
            {
                UserId = User.Me.UserId,
                TargetHeroID = targetHeroID
            };
            // Material hero ids are appended in the caller's order; the target is not added to
            // this list here.
            for (int i = 0; i < meltHeroIDList.Count; i++)
            {
                req.MeltHeroIDList.Add(meltHeroIDList[i]);
            }
            // Sent with the literal message id 11107 instead of a Message.NetworkProtocol member,
            // so searching for an enum name will not find this call.
            MMSingleton<NetworkManager>.Instance.SendMsg(11107, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        // 5 特质转换 确定
        public static void ReqUpdateHeroTraitData(int heroUserId)
        {
            // Logs the hero id first. Both the message type and the protocol member are
            // ReqHeroTraitList, and only the per-user hero id is sent.
            MMLogger.Log("发送特质 确定交换 请求:" + heroUserId);
            Gamelogic.ReqHeroTraitList req = new Gamelogic.ReqHeroTraitList()
            {
                UserId = User.Me.UserId,
                UserHeroID = heroUserId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqHeroTraitList, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //9 英雄锁定  
        public static void ReqLockHero(int userHeroId, bool lockState)
        {
            // Status is 1 when lockState is true and 2 when it is false. ReqEquipLock uses 2 for
            // lock and 1 for unlock, so the two lock calls must each keep their own mapping.
            Gamelogic.ReqHeroLock req = new Gamelogic.ReqHeroLock()
            {
                UserId = User.Me.UserId,
                HeroID = userHeroId,
                Status = lockState ? 1 : 2,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqHeroLock, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //英雄重生
        public static void ReqHeroRebirth(int userHeroId, int type)
        {
            // type affects only the log line: 1 logs a preview and 2 a confirmation. Any other
            // value is still sent, just without a log. Both cases use the same ReqHeroReset
            // message and protocol.
            if (type == 1)
                MMLogger.Log("重生预览");
            else if (type == 2)
                MMLogger.Log("重生确定");

            Gamelogic.ReqHeroReset req = new Gamelogic.ReqHeroReset()
            {
                UserId = User.Me.UserId,
                UserHeroId = userHeroId,
                Type = type
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqHeroRebirth, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //修改英雄当前目标套装
        public static void ReqChangeTargetSuitId(int hUserId, int targetSuitId)
        {
            // Changes a hero's target suit; both ids are copied through unchanged with the account
            // id from User.Me.
            Gamelogic.ReqHeroTargetSuit req = new Gamelogic.ReqHeroTargetSuit()
            {
                UserId = User.Me.UserId,
                UserHeroId = hUserId,
                SuitId = targetSuitId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqHeroTargetSuit, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 召唤 酒馆
        //请求获取召唤页面数据
        public static void ReqPubData()
        {
            // Asks for the tavern page data with an empty message.
            Gamelogic.ReqNull reqNull = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqPubData, reqNull, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //进入英雄蛋界面
        public static void ReqOpenHeroEgg(int userEggId)
        {
            // Takes a per-user egg id (UserEggID), unlike ReqGetOneEgg, which sends an EggId.
            Gamelogic.ReqOpenEgg reqOpenEgg = new Gamelogic.ReqOpenEgg()
            {
                UserId = User.Me.UserId,
                UserEggID = userEggId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqOpenEgg, reqOpenEgg, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //刷新酒馆
        public static void ReqRefreshPub()
        {
            Gamelogic.ReqNull reqNull = new Gamelogic.ReqNull();
            // Tavern refresh is sent under the literal id 11673 instead of an enum member.
            MMSingleton<NetworkManager>.Instance.SendMsg(11673, reqNull, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //领取蛋中英雄
        public static void ReqReceiveEggHero(int userEggId)
        {
            // Claims the hero in a per-user egg. ReqTeachReceiveEgg sends the same message type
            // through its own protocol.
            Gamelogic.ReqReceiveEggHero reqReceiveEggHero = new Gamelogic.ReqReceiveEggHero()
            {
                UserId = User.Me.UserId,
                UserEggID = userEggId
            };
            // Uses the literal message id 11676 instead of a protocol enum member.
            MMSingleton<NetworkManager>.Instance.SendMsg(11676, reqReceiveEggHero, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //加速孵化
        public static void ReqAcceGetEgg(int userEggId)
        {
            // Acceleration sends ReqAcceGetEgg; ReqTeachAcceGetEgg sends the same type through
            // ReqTeachAccelerateEgg.
            Gamelogic.ReqAcceGetEgg reqAcceGetEgg = new Gamelogic.ReqAcceGetEgg()
            {
                UserId = User.Me.UserId,
                UserEggID = userEggId
            };
            // Uses the literal message id 11674 instead of a protocol enum member.
            MMSingleton<NetworkManager>.Instance.SendMsg(11674, reqAcceGetEgg, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //获取指定蛋
        public static void ReqGetOneEgg(int eggId)
        {
            // Asks for one specific egg by EggId. ReqTeachGetOneEgg sends the same message type
            // through the ReqTeachGetOneEgg protocol.
            Gamelogic.ReqGetOneEgg reqGetOneEgg = new Gamelogic.ReqGetOneEgg()
            {
                UserId = User.Me.UserId,
                EggId = eggId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetOneEgg, reqGetOneEgg, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //获取召唤页面信息
        public static void ReqSummonPageData()
        {
            Gamelogic.ReqNull reqNull = new Gamelogic.ReqNull();
            // The summon page is requested through the ReqAltarPageData protocol with an empty
            // body.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAltarPageData, reqNull, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //抽卡--1单抽，10十连抽,3免费抽，
        public static void ReqSummonLottery(UISummonType summonType)
        {
            // The UISummonType value is sent directly as its integer in Type, so the enum's
            // numbers must match what the server expects; the comment above lists 1, 10 and 3.
            Gamelogic.ReqSummonLottery summon = new Gamelogic.ReqSummonLottery()
            {
                UserId = User.Me.UserId,
                Type = (int)summonType,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqLottery, summon, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //兑换
        public static void ReqSummonRedeem()
        {
            // Redeem sends only the account id; this message does not choose what is redeemed.
            Gamelogic.ReqSummonRedeem redeem = new Gamelogic.ReqSummonRedeem()
            {
                UserId = User.Me.UserId,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqSummonRedeem, redeem, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //获取顶部限时活动信息
        public static void ReqGetTimeLimitedSummonData()
        {
            Gamelogic.ReqNull reqNull = new Gamelogic.ReqNull();
            // Asks for the top bar of time-limited summons with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetTimeLimitedBar, reqNull, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //限时活动召唤
        public static void ReqTimeLimitedSummon(int moduleID, int summonType)
        {
            // moduleID goes into ModelDetailId and summonType into Type. ReqDailyChangeSummon
            // fills the same two fields on a ReqTargetSummonLottery.
            Gamelogic.ReqLimitSummonLottery reqLimitedSummonLottery = new Gamelogic.ReqLimitSummonLottery()
            {
                UserId = User.Me.UserId,
                ModelDetailId = moduleID,
                Type = summonType
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqTimeLimitedLottery, reqLimitedSummonLottery, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //获取每日祈愿信息
        public static void ReqDailyChangeSummonPageData()
        {
            Gamelogic.ReqNull reqNull = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqEverydayPrayContentData, reqNull, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //每日祈愿
        public static void ReqDailyChangeSummon(int moduleID, int summonType)
        {
            // Same field mapping as ReqTimeLimitedSummon, but on ReqTargetSummonLottery and sent
            // through ReqEverydayPrayLottery.
            Gamelogic.ReqTargetSummonLottery reqTargetSummonLottery = new Gamelogic.ReqTargetSummonLottery()
            {
                UserId = User.Me.UserId,
                ModelDetailId = moduleID,
                Type = summonType
            };
                MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqEverydayPrayLottery, reqTargetSummonLottery, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region
        //碎片转换
        public static void ReqHeroFragmentConvert(int heroFragId, int amount)
        {
            // amount is sent as given, with no check against owned fragments.
            // ReqTeachFragmentConvert, by contrast, reads the owned count itself.
            Gamelogic.ReqHeroFragmentConvert req = new Gamelogic.ReqHeroFragmentConvert()
            {
                UserId = User.Me.UserId,
                HeroFragmentId = heroFragId,
                Amount = amount,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqHeroFragmentConvert, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 英雄界面分解
        //英雄分解
        public static void ReqHeroBreakDown(int type, List<int> heroIdList)
        {
            // Type is set in the initializer before the id list is filled. Per-user hero ids are
            // then appended in order.
            Gamelogic.ReqHeroBreakDown req = new Gamelogic.ReqHeroBreakDown()
            {
                UserId = User.Me.UserId,
                Type = type
            };
            for (int i = 0; i < heroIdList.Count; i++)
            {
                req.UserHeroIDList.Add(heroIdList[i]);
            }
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqHeroBreakDown, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 英雄队标记
        //英雄队标记
        public static void ReqUpdateTeamPosition(Dictionary<int, int> currentHeroPosData, TeamPosType type, Dictionary<int, int> currentSkillPosData, int petId = -1)
        {
            // The CHANGE_STAGE_TEAM check applies only when type is ATTACK. Every other team type
            // is sent without asking IsOperationAvailable.
            if(type == TeamPosType.ATTACK && !User.Me.IsOperationAvailable(UserGameOperation.CHANGE_STAGE_TEAM))
            {
                return;
            }
            Gamelogic.ReqUpdateHeroTeamPos req = new Gamelogic.ReqUpdateHeroTeamPos()
            {
                UserId = User.Me.UserId,
                TeamData = new Gamelogic.BattleTeamData()
            };
            req.TeamData.TeamType = (int)type;
            // petId defaults to -1 when the caller leaves it out, and that -1 is sent as is;
            // TeamType is the integer value of the TeamPosType.
            req.TeamData.PetId = petId;


            //<K,V>-> K:UserHeroId V:队伍pos
            foreach (KeyValuePair<int, int> kvp in currentHeroPosData)
            {
                // The key is the per-user hero id and the value the team slot. ReqSetAdvFighters
                // and ReqApplyAutoArenaBattle use the reverse layout, keyed by zero-based slot.
                req.TeamData.HeroTeamPosList.Add(new Gamelogic.HeroTeamPos()
                {
                    UserHeroId = kvp.Key,
                    TeamPosId = kvp.Value
                });
            }
            // The skill dictionary is iterated with no null check, so callers must pass an empty
            // dictionary rather than null. Each entry is logged, then added with the hero id as
            // key and the skill order as value.
            foreach (KeyValuePair<int, int> kvp in currentSkillPosData)
            {
                MMLogger.Log(string.Format("current skill order --- hUserId = {0}, skill order = {1}", kvp.Key, kvp.Value));
                req.TeamData.HeroSkillPosList.Add(new Gamelogic.HeroTeamPos()
                {
                    UserHeroId = kvp.Key,
                    TeamPosId = kvp.Value
                });
            }
            // Heroes and skills travel in one BattleTeamData under ReqUpdateHeroTeamPosition.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqUpdateHeroTeamPosition, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        #endregion

        #region 商店
        #region 1.获取商店页面数据
        /// <summary>
        /// Asks for the normal store page with an empty message; the protocol member is spelled
        /// ReqNomalStore.
        /// </summary>
        public static void ReqStoreData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqNomalStore, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 2.刷新普通商店
        /// <summary>
        /// shopType is copied into StoreType and sent through ReqRefreshNomalStore.
        /// </summary>
        public static void ReqRefreshCommonShop(int shopType)
        {
            Gamelogic.ReqRefreshStore req = new Gamelogic.ReqRefreshStore()
            {
                UserId = User.Me.UserId,
                StoreType = shopType,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqRefreshNomalStore, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 3.购买普通商店
        /// <summary>
        /// CommodityId is filled from ShopItemData.PostionID (spelled so on the type), not from an
        /// item id field.
        /// </summary>
        public static void ReqPurchaseCommonGood(ShopItemData data)
        {
            Gamelogic.ReqPurchaseCommonGood req = new Gamelogic.ReqPurchaseCommonGood()
            {
                UserId = User.Me.UserId,
                CommodityId = data.PostionID,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqPurchaseNomalStore, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 4.购买祭坛商店
        /// <summary>
        /// The altar, arena, wish-pool and guild purchases all send ReqPurchaseOtherGood through
        /// the same protocol. They differ only in the fixed StoreType: 2 here, then 3, 4 and 5 in
        /// the next three methods.
        /// </summary>
        public static void ReqPurchaseAltarGood(ShopItemData data)
        {
            Gamelogic.ReqPurchaseOtherGood req = new Gamelogic.ReqPurchaseOtherGood()
            {
                UserId = User.Me.UserId,
                StoreType = 2,
                CommodityId = data.PostionID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqPurchaseOtherStore, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 5.购买竞技场商店
        /// <summary>
        /// StoreType 3, under the arena-store region; otherwise identical to the altar purchase.
        /// </summary>
        public static void ReqPurchaseArenaGood(ShopItemData data)
        {
            Gamelogic.ReqPurchaseOtherGood req = new Gamelogic.ReqPurchaseOtherGood()
            {
                UserId = User.Me.UserId,
                StoreType = 3,
                CommodityId = data.PostionID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqPurchaseOtherStore, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 6.购买许愿池商店
        /// <summary>
        /// StoreType 4, under the wish-pool-store region.
        /// </summary>
        public static void ReqPurchaseWishGood(ShopItemData data)
        {
            Gamelogic.ReqPurchaseOtherGood req = new Gamelogic.ReqPurchaseOtherGood()
            {
                UserId = User.Me.UserId,
                StoreType = 4,
                CommodityId = data.PostionID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqPurchaseOtherStore, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 7.购买公会商店
        /// <summary>
        /// StoreType 5, under the guild-store region; CommodityId again comes from PostionID.
        /// </summary>
        public static void ReqPurchaseGuildGood(ShopItemData data)
        {
            Gamelogic.ReqPurchaseOtherGood req = new Gamelogic.ReqPurchaseOtherGood()
            {
                UserId = User.Me.UserId,
                StoreType = 5,
                CommodityId = data.PostionID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqPurchaseOtherStore, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);

        }
        #endregion

        #endregion

        #region 获取每日任务数据
        /// <summary>
        /// Asks for the daily task list with an empty message.
        /// </summary>
        public static void ReqDailyTaskData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqDailyTask, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 请求领取日常奖励
        /// <summary>
        /// Claims the reward of one daily task by its id.
        /// </summary>
        public static void ReqGetDailyTaskReward(int taskId)
        {
            Gamelogic.ReqGetTaskReward req = new Gamelogic.ReqGetTaskReward()
            {
                UserId = User.Me.UserId,
                TaskId = taskId,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetTaskReward, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 请求领取日常活跃奖励
        /// <summary>
        /// The box id goes into the TaskId field of ReqGetTaskPointReward. The field's name does
        /// not change the value sent.
        /// </summary>
        public static void ReqGetDailyTaskPointReward(int boxId)
        {
            Gamelogic.ReqGetTaskPointReward req = new Gamelogic.ReqGetTaskPointReward()
            {
                UserId = User.Me.UserId,
                TaskId = boxId,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetTaskBoxReward, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 获取成就任务数据
        /// <summary>
        /// Asks for the achievement task list with an empty message.
        /// </summary>
        public static void ReqAchievementTaskData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAchieveTask, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 请求领取成就奖励
        /// <summary>
        /// Claims one achievement reward by task id.
        /// </summary>
        public static void ReqGetAchievementTaskReward(int taskId)
        {
            Gamelogic.ReqGetAchieveReward req = new Gamelogic.ReqGetAchieveReward()
            {
                UserId = User.Me.UserId,
                TaskId = taskId,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetAchieveReward, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 玩家名字/个性签名/头像/头像框/头衔 设置
        /// <summary>
        /// isFree true sends Type 0 and false sends Type 1. The default is the free variant.
        /// </summary>
        public static void ReqSetUserName(string name, bool isFree = true)
        {
            Gamelogic.ReqSetUserName req = new Gamelogic.ReqSetUserName()
            {
                UserId = User.Me.UserId,
                UserName = name,
                Type = isFree ? 0 : 1
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqSetDisplayName, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        /// <summary>
        /// The whole PersonalDisplayData is serialized to JSON and sent in the UserIconId string,
        /// so every field of that object reaches the server, not just an icon.
        /// </summary>
        public static void ReqGetSetUserIcon(PersonalDisplayData pdData)
        {
            Gamelogic.ReqSetUserIcon req = new Gamelogic.ReqSetUserIcon()
            {
                UserId = User.Me.UserId,
                UserIconId = MMJsonHelper.Serialize(pdData)
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqSetDisplayIcon, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqChangeUserPDData(PersonalDisplayData pdData)
        {
        }
        #endregion
        #region 邮箱
        //获取全部邮件
        public static void ReqGetAllMailData()
        {
            // Asks for all mail with an empty message.
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetUserMails, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //领取单封邮件
        public static void ReqGetMailReward(int mailID)
        {
            // Claims the attachments of one mail by MailId.
            Gamelogic.ReqGetOneMailRewards req = new Gamelogic.ReqGetOneMailRewards()
            {
                UserId = User.Me.UserId,
                MailId = mailID,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetMailReward, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //领取全部邮件
        public static void ReqGetAllMailRewards()
        {
            // Claims all mail attachments with one empty message.
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetAllMailReward, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //删除已领取
        public static void ReqDelReceivedMails()
        {
            // Deletes mail that has already been claimed; no ids are sent.
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqDeleteGettedMail, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 1 获取竞技场首页
        /// <summary>
        /// Arena home page, requested with the literal id 11852. The arena section uses literal ids
        /// from 11851 to 11863 rather than enum members.
        /// </summary>
        public static void ReqGetArenaMainPageData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(11852, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 2 获取排行页面
        //获取奖励信息 6
        public static void ReqGetArenaRewardsData()
        {
            // Reward info, literal id 11851.
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(11851, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //获取冠军信息 7
        public static void ReqGetArenaChampionShowData()
        {
            // Champion display data, literal id 11853.
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(11853, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //获取排行榜
        public static void ReqGetArenaRankRecords()
        {
            // Rank list, literal id 11854.
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(11854, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        #endregion
        #region 3 获取战报页面
        /// <summary>
        /// The player's own battle records, literal id 11855.
        /// </summary>
        public static void ReqGetArenaOwnRecords()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(11855, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 4 获取匹配到的敌人列表
        /// <summary>
        /// Asks for the list of matched opponents, literal id 11856.
        /// </summary>
        public static void ReqMatchArenaEnemies()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(11856, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 5 获取匹配到的敌人详情
        /// <summary>
        /// EnemyId comes from the matched list; the details are requested with literal id 11857.
        /// </summary>
        public static void ReqGetArenaEnemyDetail(int enemyID)
        {
            Gamelogic.ReqGetArenaEnemyDetail req = new Gamelogic.ReqGetArenaEnemyDetail()
            {
                UserId = User.Me.UserId,
                EnemyId = enemyID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(11857, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 8 选择一个敌人
        /// <summary>
        /// Gated on FIGHT_ARENA: when refused, no selection is sent.
        /// </summary>
        public static void ReqSelectArenaEnemy(int enemyId)
        {
            if(!User.Me.IsOperationAvailable(UserGameOperation.FIGHT_ARENA))
            {
                return;
            }
            // Sends the chosen opponent with literal id 11859, below.
            Gamelogic.ReqSelectedArenaEnemy req = new Gamelogic.ReqSelectedArenaEnemy()
            {
                UserId = User.Me.UserId,
                EnemyId = enemyId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(11859, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 9 更新本次匹配结果
        /// <summary>
        /// Reports one arena battle result with literal id 11860. The fast-mode flag is not part of
        /// the request; it travels only through the shared board.
        /// </summary>
        public static void ReqUpdateABattleResult(bool isWin, int roomId, bool isFastMode)
        {
            // IsFastMode is written as 1 or 0 to GS2CSHandler.BlackBoard before SendMsg, so the
            // value is on the board before the send call runs.
            GS2CSHandler.BlackBoard.WriteInt("IsFastMode", isFastMode ? 1 : 0);
            Gamelogic.ReqUpdateABattleResult req = new Gamelogic.ReqUpdateABattleResult()
            {
                UserId = User.Me.UserId,
                IsWin = isWin,
                RoomID = roomId
            };

            MMSingleton<NetworkManager>.Instance.SendMsg(11860, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //向战报界面发送7 根据某个战报ID获取一场战斗的数据
        public static void ReqArenaReplays(int replayId, int replayMode)
        {
            // Gated on FIGHT_WATCH_REPLAY. The check comes first, so a refused call also leaves
            // ReplayMode untouched.
            if(!User.Me.IsOperationAvailable(UserGameOperation.FIGHT_WATCH_REPLAY))
            {
                return;
            }
            Gamelogic.ReqGetOneReplayDetail req = new Gamelogic.ReqGetOneReplayDetail()
            {
                ReplayId = replayId
            };
            // The request carries only ReplayId. The replay mode reaches other code only through
            // this board entry, which is written before the send (literal id 11862).
            GS2CSHandler.BlackBoard.WriteInt("ReplayMode", replayMode);
            MMSingleton<NetworkManager>.Instance.SendMsg(11862, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region   13 上传玩家战斗力
        /// <summary>
        /// Reports User.Me.UserPower with literal id 11053 and NO_WAITING.
        /// </summary>
        public static void ReqUploadUserPower()
        {
            Gamelogic.ReqUpdateFighterPower req = new Gamelogic.ReqUpdateFighterPower()
            {
                UserId = User.Me.UserId,
                Power = User.Me.UserPower
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(11053, req, NetworkManager.GameMsgWaitType.NO_WAITING);
        }

        #endregion
        #region 历练之塔
        //6.Req请求获取指定类型的历练之塔数据
        public static void ReqTrainTowerPageData()
        {
            // The tower type is read from GS2CSHandler.BlackBoard with 0 as the fallback, so the
            // page requested follows whatever type was last stored there, not an argument.
            int towerType = GS2CSHandler.BlackBoard.GetInfo<int>("towerType", 0);
            Gamelogic.ReqTowerData req = new Gamelogic.ReqTowerData()
            {
                TowerType = towerType
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqTowerPage, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //1.Req开始攀爬请求
        public static void ReqTowerBattle(int towerType)
        {
            // Gated on FIGHT_TOWER; when refused, no battle request is sent.
            if(!User.Me.IsOperationAvailable(UserGameOperation.FIGHT_TOWER))
            {
                return;
            }
            Gamelogic.ReqTowerData req = new Gamelogic.ReqTowerData()
            {
                TowerType = towerType
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqTowerBattle, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //2.Req单层结束后上传请求
        public static void ReqTowerBattleWinData()
        {
            // Has the same TeamReport precondition as ReqPassStage. The attributes go into a
            // ReqCheckHeroAttr, which then becomes HeroAttr of the floor-win message.
            TeamReport teamReport = BlackBoard.GetInfo<TeamReport>("TeamReport") as TeamReport;
            Gamelogic.ReqCheckHeroAttr attr = new Gamelogic.ReqCheckHeroAttr();
            attr.UserId = User.Me.UserId;

            for (int i = 0; i < teamReport.Datas.Count; i++)
            {
                TeamMemberData data = teamReport.Datas[i];
                attr.TeamMemberData.Add(new Gamelogic.TeamMemberData()
                {
                    NUserHeroId = data.nUserHeroId,
                    MaxHP = data.MaxHP,
                    MagicAttack = data.MagicAttack,
                    PhysicAttack = data.PhysicAttack,
                    Armour = data.Armour,
                    HitValue = data.HitValue,
                    DodgeValue = data.DodgeValue,
                    CritValue = data.CritValue,
                    AntiCritValue = data.AntiCritValue,
                    CritHurtValue = data.CritHurtValue,
                    MagicRegist = data.MagicRegist,
                    ExtraAttackSpeed = data.ExtraAttackSpeed,
                    BaseAttackTime = (int)data.BaseAttackTime,
                });
            }
            // Reads the floor being fought from TowerCurFloor, which the floor-start code must
            // have stored.
            int curFloor = GS2CSHandler.BlackBoard.GetInt("TowerCurFloor");
            Gamelogic.ReqTowerFloorWin req = new Gamelogic.ReqTowerFloorWin()
            {
                HeroAttr = attr,
                CurFloorId = curFloor
            };
            // Order matters: TowerCurFloor is reset to -1 before the send, so a second call with
            // no new floor stored would send -1. TowerWinFloor is written after the send. Example:
            // winning floor 12 sends CurFloorId 12 and leaves TowerCurFloor at -1 and
            // TowerWinFloor at 12.
            GS2CSHandler.BlackBoard.WriteInt("TowerCurFloor", -1);
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqTowerBattleWin, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
            GS2CSHandler.BlackBoard.WriteInt("TowerWinFloor", curFloor);
        }

        //3.Req获取神秘商店数据
        public static void ReqMysteryStorePageData()
        {
            // Asks for the mystery store with an empty message.
            Gamelogic.ReqNull reqNull = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqMysteryStore, reqNull, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //4.Req购买商店物品
        public static void ReqBuyMysteryGoods(int goodsId)
        {
            // goodsId is sent as CommodityId.
            Gamelogic.ReqPurchaseMysteryStore req = new Gamelogic.ReqPurchaseMysteryStore()
            {
                UserId = User.Me.UserId,
                CommodityId = goodsId,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqPurchaseMysteryStore, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //10.Req获取爬塔排行榜页面数据
        public static void ReqTowerRankPageData(int towerType)
        {
            // Takes the tower type from its argument, unlike ReqTrainTowerPageData, which reads it
            // from the board.
            Gamelogic.ReqTowerData req = new Gamelogic.ReqTowerData()
            {
                TowerType = towerType
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqTowerRank, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //获取点击的用户数据
        public static void ReqRankUserDetail(string userID)
        {
            // UserId is the clicked player's id, not User.Me. It is sent with literal id 11863.
            Gamelogic.ReqGetOtherUserDetail req = new Gamelogic.ReqGetOtherUserDetail()
            {
                UserId = userID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(11863, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //12.Req获取爬塔传奇榜页面数据
        public static void ReqTowerFirstPassData(int towerType)
        {
            // Same single-field ReqTowerData as the rank page, sent through ReqTowerFirstPass.
            Gamelogic.ReqTowerData req = new Gamelogic.ReqTowerData()
            {
                TowerType = towerType
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqTowerFirstPass, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 王之诏令
        //1.获取王者任务数据
        public static void ReqGetKingTaskData()
        {
            // Asks for the king task list with an empty message.
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetKingTask, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //2.设置锁定
        public static void ReqSetKingTaskLockState(bool isLock, int ID)
        {
            // Status is the bool isLock as given, not the 1/2 code used by the hero and equipment
            // locks.
            Gamelogic.ReqSetKingTaskLock req = new Gamelogic.ReqSetKingTaskLock()
            {
                UserId = User.Me.UserId,
                TaskId = ID,
                Status = isLock,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqSetKingTaskLock, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //3.刷新王者任务
        public static void ReqGetANewKingTask()
        {
            // Asks for one new king task with an empty message.
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqKingTaskRefresh, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //4.上传英雄列表 开始任务
        public static void ReqStartKingTask(int ID, List<int> heroIDList)
        {
            // The task id is set first; hero ids are then appended in list order.
            Gamelogic.ReqKingTaskStart req = new Gamelogic.ReqKingTaskStart()
            {
                UserId = User.Me.UserId,
                TaskId = ID
            };
            foreach (var item in heroIDList)
            {
                req.HeroIdList.Add(item);
            }
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqKingTaskStart, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //5.   立即探索（直接获得奖励）
        public static void ReqQuickFinishKingTask(int ID)
        {
            // Finishes one task at once, by task id.
            Gamelogic.ReqKingTaskAcceTask req = new Gamelogic.ReqKingTaskAcceTask()
            {
                UserId = User.Me.UserId,
                TaskId = ID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqKingTaskAcceTask, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //6.领取探索奖励（直接获得奖励）
        public static void ReqRecieveKingTask(int ID)
        {
            // Claims a finished task by id.
            Gamelogic.ReqKingTaskReceive req = new Gamelogic.ReqKingTaskReceive()
            {
                UserId = User.Me.UserId,
                TaskId = ID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqKingTaskReceive, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //7.一键刷新（直接获得奖励）
        public static void ReqRefreshKingTask()
        {
            // Refreshes all king tasks with an empty message.
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqKingTaskRefreshAll, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 副本界面
        #region 获取副本界面数据
        public static void ReqInstancePageData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the instance page with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqInstancePageData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 获取战斗数据
        //上传战斗结果
        public static void ReqInstanceWinData()
        {
            // The instance win sends the ReqCheckHeroAttr itself as the message, with no instance
            // or floor field. The TeamReport must already be on this class's BlackBoard.
            TeamReport teamReport = BlackBoard.GetInfo<TeamReport>("TeamReport") as TeamReport;
            Gamelogic.ReqCheckHeroAttr req = new Gamelogic.ReqCheckHeroAttr();
            req.UserId = User.Me.UserId;
            for (int i = 0; i < teamReport.Datas.Count; i++)
            {
                TeamMemberData data = teamReport.Datas[i];
                req.TeamMemberData.Add(new Gamelogic.TeamMemberData()
                {
                    NUserHeroId = data.nUserHeroId,
                    MaxHP = data.MaxHP,
                    MagicAttack = data.MagicAttack,
                    PhysicAttack = data.PhysicAttack,
                    Armour = data.Armour,
                    HitValue = data.HitValue,
                    DodgeValue = data.DodgeValue,
                    CritValue = data.CritValue,
                    AntiCritValue = data.AntiCritValue,
                    CritHurtValue = data.CritHurtValue,
                    MagicRegist = data.MagicRegist,
                    ExtraAttackSpeed = data.ExtraAttackSpeed,
                    BaseAttackTime = (int)data.BaseAttackTime,
                });
            }
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqInstanceWin, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //英雄之墓
        public static void ReqInstanceStarBattleData(int insId)
        {
            // Boss instance starts are gated on FIGHT_INSTANCE_BOSS. The rush variant below sends
            // the same ReqStartInstance through another protocol without this check.
            if(!User.Me.IsOperationAvailable(UserGameOperation.FIGHT_INSTANCE_BOSS))
            {
                return;
            }
            Gamelogic.ReqStartInstance req = new Gamelogic.ReqStartInstance()
            {
                UserId = User.Me.UserId,
                InstId = insId,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqInstanceBossFight, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //精英之墓
        public static void ReqInstanceRunshData(int insId)
        {
            // Same fields as the boss start, sent through ReqInstanceRushFight with no operation
            // check.
            Gamelogic.ReqStartInstance req = new Gamelogic.ReqStartInstance()
            {
                UserId = User.Me.UserId,
                InstId = insId,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqInstanceRushFight, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #endregion

        #region 体力、背包次数、扫荡券、挑战券、积分兑换券、
        public static void ReqTicketPurchasePage(int moduleID)
        {
            // moduleID chooses which kind of ticket the purchase page is for, sent as ModuleType.
            Gamelogic.ReqPurchaseTicketPage req = new Gamelogic.ReqPurchaseTicketPage()
            {
                UserId = User.Me.UserId,
                ModuleType = moduleID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqTicketPurchasePage, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求购买背包次数
        public static void ReqPurchaseTicket(int moduleID, int value)
        {
            // Uses the same ModuleType as the page request; value is the amount to buy.
            Gamelogic.ReqPurchaseTicket req = new Gamelogic.ReqPurchaseTicket()
            {
                UserId = User.Me.UserId,
                ModuleType = moduleID,
                Amount = value
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqBuyTicket, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 好友
        //获取好友界面数据
        public static void ReqGetFriendListPageData()
        {
            // Asks for the friend list with an empty message.
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFriendListData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //获取好友申请数据
        public static void ReqGetFriendRequestPageData()
        {
            // Asks for pending friend requests with an empty message.
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFriendReqData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //获取好友推荐数据
        public static void ReqGetFriendRecommendPageData()
        {
            // Asks for recommended friends with an empty message.
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFriendRecommendData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        #region 好友操作
        //添加好友
        public static void ReqAddFriend(long friendUserID)
        {
            // Friend ids are longs. Add, detail, receive, send and fight all reuse
            // ReqFriendOperation with the same two fields and differ only in protocol id.
            Gamelogic.ReqFriendOperation req = new Gamelogic.ReqFriendOperation()
            {
                UserId = User.Me.UserId,
                FriendUserID = friendUserID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFriendAdd, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //同意好友请求
        public static void ReqAcceptFriendReq(long friendUserID)
        {
            // Accept and refuse share ReqFriendReqFeedback and one protocol; IsAgree alone tells
            // them apart.
            Gamelogic.ReqFriendReqFeedback req = new Gamelogic.ReqFriendReqFeedback()
            {
                UserId = User.Me.UserId,
                FriendID = friendUserID,
                IsAgree = true,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFriendReqFeedback, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //拒绝好友请求
        public static void ReqRefuseFriendReq(long friendUserID)
        {
            // The same message as accept, with IsAgree false.
            Gamelogic.ReqFriendReqFeedback req = new Gamelogic.ReqFriendReqFeedback()
            {
                UserId = User.Me.UserId,
                FriendID = friendUserID,
                IsAgree = false
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFriendReqFeedback, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //删除好友
        public static void ReqDeleteFriend(List<long> idList)
        {
            // No UserId is set on the delete request; only the friend ids are appended, in order.
            Gamelogic.ReqFriendDel req = new Gamelogic.ReqFriendDel();
            foreach (var item in idList)
            {
                req.FriendIDList.Add(item);
            }
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqDeleteFriend, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //好友详细信息
        public static void ReqGetFriendDetailInfo(long friendUserID)
        {
            // Friend details are requested with the same ReqFriendOperation as add.
            Gamelogic.ReqFriendOperation req = new Gamelogic.ReqFriendOperation()
            {
                UserId = User.Me.UserId,
                FriendUserID = friendUserID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFriendDetail, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //领取好友赠送的回忆币
        public static void ReqReceiveFriendTicket(long friendUserID)
        {
            // Claims the currency one friend has sent.
            Gamelogic.ReqFriendOperation req = new Gamelogic.ReqFriendOperation()
            {
                UserId = User.Me.UserId,
                FriendUserID = friendUserID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFriendReceiveTicket, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //一键领取并赠送好友的回忆币
        public static void ReqQuickReceiveAndSendFriendTicket()
        {
            // Claims from all friends and gives to all friends in one empty message.
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFriendOneKeyReceive, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //赠送好友的回忆币(点击好友图标赠送---好友--->英雄详情---->三个人头像下的赠送)
        public static void ReqSendFriendTicket(long friendUserID)
        {
            // Gives the currency to one friend.
            Gamelogic.ReqFriendOperation req = new Gamelogic.ReqFriendOperation()
            {
                UserId = User.Me.UserId,
                FriendUserID = friendUserID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFriendSendTicket, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
            // The friend id is stored under SendFriendTicket on GS2CSHandler.BlackBoard after the
            // send call, replacing any earlier value.
            GS2CSHandler.BlackBoard.WriteInfo("SendFriendTicket", friendUserID);
        }

        //一键拒绝好友申请
        public static void ReqRefuseAllFriendRequests()
        {
            // Refuses every pending request in one message; no id list is sent.
            Gamelogic.ReqBatFriendReqFeedback req = new Gamelogic.ReqBatFriendReqFeedback()
            {
                UserId = User.Me.UserId,
                IsAgree = false
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqBatFriendReqFeedback, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //好有点击挑战
        public static void ReqFriendFight(long friendUserID)
        {
            // Starts a fight against a friend.
            Gamelogic.ReqFriendOperation req = new Gamelogic.ReqFriendOperation()
            {
                UserId = User.Me.UserId,
                FriendUserID = friendUserID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFriendFight, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        public static void ReqFriendFightOver()
        {
            // Sends nothing itself. It registers a callback for when the scene switch closes, and
            // that callback requests the friend list page again.
            DQWindowManager.Instance.SceneSwitch.SetOnClose(() =>
            {
                ReqGetFriendListPageData();
            });
        }
        #endregion
        #endregion

        #region 登录相关教程请求
        //登录相关教程请求
        public static void ReqLocalTutoFinish(int tutoGroupId)
        {
            // Reports a finished tutorial group with NO_WAITING.
            Gamelogic.ReqTeachOverUpdate req = new Gamelogic.ReqTeachOverUpdate()
            {
                UserId = User.Me.UserId,
                TeachID = tutoGroupId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqTeachOverUpdate, req, NetworkManager.GameMsgWaitType.NO_WAITING);
        }

        //获取指定蛋
        public static void ReqTeachGetOneEgg(int userEggId)
        {
            // Same message type as ReqGetOneEgg, with the per-user egg id placed in EggId, sent
            // through ReqTeachGetOneEgg.
            Gamelogic.ReqGetOneEgg reqGetOneEgg = new Gamelogic.ReqGetOneEgg()
            {
                UserId = User.Me.UserId,
                EggId = userEggId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqTeachGetOneEgg, reqGetOneEgg, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //直接孵化
        public static void ReqTeachAcceGetEgg(int userEggId)
        {
            // Same message type as ReqAcceGetEgg, sent through ReqTeachAccelerateEgg.
            Gamelogic.ReqAcceGetEgg reqAcceGetEgg = new Gamelogic.ReqAcceGetEgg()
            {
                UserId = User.Me.UserId,
                UserEggID = userEggId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqTeachAccelerateEgg, reqAcceGetEgg, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //获取英雄
        public static void ReqTeachReceiveEgg(int userEggId)
        {
            // Same message type as ReqReceiveEggHero, sent through ReqTeachReceiveEgg.
            Gamelogic.ReqReceiveEggHero ReqReceiveEggHero = new Gamelogic.ReqReceiveEggHero()
            {
                UserId = User.Me.UserId,
                UserEggID = userEggId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqTeachReceiveEgg, ReqReceiveEggHero, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //召唤
        public static void ReqTeachAdvanceSummon()
        {
            // Sends the summon type UISummonType.TYPE_TEACH through ReqTeachLottery.
            Gamelogic.ReqSummonLottery reqSummonLottery = new Gamelogic.ReqSummonLottery()
            {
                UserId = User.Me.UserId,
                Type = (int)UISummonType.TYPE_TEACH
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqTeachLottery, reqSummonLottery, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //领取通关奖励
        public static void ReqTeachPassStage()
        {
            // This stage pass sends an otherwise empty HeroAttr with only UserId and the current
            // stage: no team stats and no StageSign, unlike ReqPassStage.
            Gamelogic.ReqPassStage req = new Gamelogic.ReqPassStage();
            req.HeroAttr = new Gamelogic.ReqCheckHeroAttr();
            req.HeroAttr.UserId = User.Me.UserId;
            req.CurStage = User.Me.CurStageId;
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqTeachPass, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //更新设置队伍数据
        public static void ReqTeachSetTeam(Dictionary<int, int> changedHeroes, Dictionary<int, int> changedSkills)
        {
            Gamelogic.ReqUpdateHeroTeamPos req = new Gamelogic.ReqUpdateHeroTeamPos()
            {
                UserId = User.Me.UserId,
                TeamData = new Gamelogic.BattleTeamData(),
            };
            // The team type is fixed at 1 and the pet at -1. The hero map goes from hero id to
            // slot, as in ReqUpdateTeamPosition.
            req.TeamData.TeamType = 1;
            req.TeamData.PetId = -1;
            foreach (KeyValuePair<int, int> kvp in changedHeroes)
            {
                req.TeamData.HeroTeamPosList.Add(new Gamelogic.HeroTeamPos()
                {
                    UserHeroId = kvp.Key,
                    TeamPosId = kvp.Value
                });
            }
            // The skill map may be null here; in that case no skill entries are sent.
            if (changedSkills != null)
            {
                foreach (KeyValuePair<int, int> kvp in changedSkills)
                {
                    req.TeamData.HeroSkillPosList.Add(new Gamelogic.HeroTeamPos()
                    {
                        UserHeroId = kvp.Key,
                        TeamPosId = kvp.Value
                    });
                }
            }

            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqTeachUpdateTeamPos, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //立绘英雄（通知服务端显示的5个英雄已经通知到了）
        public static void ReqTeachPubOver()
        {
            // UserEggID is fixed at 0.
            Gamelogic.ReqTeachPubOver req = new Gamelogic.ReqTeachPubOver()
            {
                UserId = User.Me.UserId,
                UserEggID = 0
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqTeachPubOver, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //碎片转换
        public static void ReqTeachFragmentConvert()
        {
            // Converts fragment id 1, using every owned fragment of that id as Amount, read from
            // User.Me at call time.
            Gamelogic.ReqHeroFragmentConvert reqHeroConvert = new Gamelogic.ReqHeroFragmentConvert()
            {
                UserId = User.Me.UserId,
                HeroFragmentId = 1,
                Amount = User.Me.GetFragNum(1)
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqTeachHeroFragmentConvert, reqHeroConvert, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //更新设置队伍数据
        public static void ReqTeachSetTeam2(Dictionary<int, int> changedHeroes, Dictionary<int, int> changedSkills)
        {
            Gamelogic.ReqUpdateHeroTeamPos req = new Gamelogic.ReqUpdateHeroTeamPos()
            {
                UserId = User.Me.UserId,
                TeamData = new Gamelogic.BattleTeamData(),
            };
            // Identical to ReqTeachSetTeam except for the protocol id, ReqTeach2ndUpdateTeamPos.
            req.TeamData.TeamType = 1;
            req.TeamData.PetId = -1;
            foreach (KeyValuePair<int, int> kvp in changedHeroes)
            {
                req.TeamData.HeroTeamPosList.Add(new Gamelogic.HeroTeamPos()
                {
                    UserHeroId = kvp.Key,
                    TeamPosId = kvp.Value
                });
            }
            if (changedSkills != null)
            {
                foreach (KeyValuePair<int, int> kvp in changedSkills)
                {
                    req.TeamData.HeroSkillPosList.Add(new Gamelogic.HeroTeamPos()
                    {
                        UserHeroId = kvp.Key,
                        TeamPosId = kvp.Value
                    });
                }
            }

            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqTeach2ndUpdateTeamPos, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        // 英雄升级
        public static void ReqTeachHeroLevelUp(int userHeroId)
        {
            // TypeId is not set, unlike ReqHeroLevelUp, so the request carries that field's
            // default value.
            Gamelogic.ReqHeroLevelUp req = new Gamelogic.ReqHeroLevelUp()
            {
                UserId = User.Me.UserId,
                UserHeroID = userHeroId,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqTeachHeroLevelUp, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        // 1 穿戴装备
        public static void ReqTeachWearEquip(int userHeroId, int userEquipId)
        {
            // Same as WearEquip, but the account id comes from User.Me and the protocol is
            // ReqTeachWearEquip.
            Gamelogic.ReqWearEquip req = new Gamelogic.ReqWearEquip()
            {
                UserId = User.Me.UserId,
                UserHeroID = userHeroId,
                UserEquipID = userEquipId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqTeachWearEquip, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //领取离线奖励
        public static void ReqTeachGetOfflineReward()
        {
            // Claims the offline reward with an empty message.
            Gamelogic.ReqNull reqNull = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqSetOfflineReward, reqNull, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //查询签到奖励
        public static void ReqTeachGetSignReward()
        {
            // Asks for the sign-in reward with an empty message.
            Gamelogic.ReqNull reqNull = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqSetSignReward, reqNull, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 聊天相关协议
        //  ---聊天室相关----
        // 进入聊天室
        public static void ReqEnterChatRoom(string roomKey)
        {
            // The chat request types use a field named UserID, capital ID.
            Gamelogic.ReqEnterRoom reqEnterRoom = new Gamelogic.ReqEnterRoom()
            {
                UserID = User.Me.UserId,
                RoomKey = roomKey
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqEnterChatRoom, reqEnterRoom, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        // 获取聊天室列表
        public static void ReqGetChatRoomList()
        {
            Gamelogic.ReqNull reqNull = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqChatRoomList, reqNull, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //发送聊天信息
        public static void ReqSendChatMessage(string content, string roomKey)
        {
            // Text chat uses ChatType 1, an empty FileId and VoiceMsgLength -1. Voice, recruit and
            // replay-share messages use 2, 3 and 11 on the same message type.
            Gamelogic.ReqSendChatMsg reqSendChat = new Gamelogic.ReqSendChatMsg()
            {
                UserID = User.Me.UserId,
                RoomKey = roomKey,
                Content = content,
                ChatType = 1,
                FileId = "",
                VoiceMsgLength = -1
            };
            //heroInfo
            List<ITeamPosHero> allHeroes = CommonUtil.GetTeamPosList(User.Me.GetHeroes());

            // Exactly five hero entries are always added, one for each attack slot 1 to 5. A
            // filled slot sends the hero's template id, slot and level; an empty slot sends
            // HeroBaseID 0 and leaves TeamPosId and Level at their defaults. Example: heroes only
            // in slots 1 and 3 give full entries for those slots and zeros for 2, 4 and 5.
            for (int i = 1; i < 6; i++)
            {
                // Finds the hero, if any, whose attack slot is i in the list built by
                // CommonUtil.GetTeamPosList.
                ITeamPosHero hero = allHeroes.FindInternal(t => t.GetTeamPosId(TeamPosType.ATTACK) == i);
                Gamelogic.ShowUserHeroInfo showHero = new Gamelogic.ShowUserHeroInfo();
                if (hero != null)
                {
                    showHero.HeroBaseID = hero.HeroTemplate.HeroId;
                    showHero.TeamPosId = i;
                    showHero.Level = hero.Level;
                }
                else
                {
                    showHero.HeroBaseID = 0;
                }
                reqSendChat.HeroList.Add(showHero);
            }
            // LastChatTime is written with the local DateTime.Now before the send.
            GS2CSHandler.BlackBoard.WriteInfo("LastChatTime", DateTime.Now);
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqSendChat, reqSendChat, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //发送语音信息
        public static void ReqSendVoiceChatMessage(string roomKey, string fileID, int length)
        {
            // Voice messages send an empty Content, the uploaded file id, and the length exactly
            // as given.
            Gamelogic.ReqSendChatMsg reqSendChat = new Gamelogic.ReqSendChatMsg()
            {
                UserID = User.Me.UserId,
                RoomKey = roomKey,
                Content = "",
                ChatType = 2,
                FileId = fileID,
                VoiceMsgLength = length
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqSendChat, reqSendChat, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //发送招募信息
        public static void ReqSendRecuritChatMessage(string roomKey, string content)
        {
            // Recruit messages use ChatType 3 with the caller's text.
            Gamelogic.ReqSendChatMsg reqSendChat = new Gamelogic.ReqSendChatMsg()
            {
                UserID = User.Me.UserId,
                RoomKey = roomKey,
                Content = content,
                ChatType = 3,
                FileId = "",
                VoiceMsgLength = -1
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqSendChat, reqSendChat, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //发送战报信息
        public static void ReqSendReplayShareMessage(ReplayShareInfo info, string roomKey)
        {
            // The share info is serialized to JSON into Content, with ChatType 11.
            Gamelogic.ReqSendChatMsg reqSendChat = new Gamelogic.ReqSendChatMsg()
            {
                UserID = User.Me.UserId,
                RoomKey = roomKey,
                Content = MMJsonHelper.Serialize(info),
                ChatType = 11,
                FileId = "",
                VoiceMsgLength = -1
            };
            // Sent with literal id 12157 and NO_WAITING.
            MMSingleton<NetworkManager>.Instance.SendMsg(12157, reqSendChat, NetworkManager.GameMsgWaitType.NO_WAITING);
            // The confirmation message and the popup close follow the send call directly; neither
            // waits for a reply.
            UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_183"));
            DQWindowManager.Instance.CloseWindow<UIReplaySharePopup>();
        }

        //获取公会招募信息
        public static void ReqSearchRecruitGuildInfo(long guildID)
        {
            // Looks up a guild from a recruit message by its long id.
            Gamelogic.ReqGuildSearchData req = new Gamelogic.ReqGuildSearchData()
            {
                UserId = User.Me.UserId,
                GuildId = guildID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildSearchData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求聊天界面的近期联系人
        public static void ReqRefreshChatlineRecentTag()
        {
            Gamelogic.ReqNull reqNull = new Gamelogic.ReqNull();
            // Recent chat contacts are requested with NO_WAITING.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFriendRecentTag, reqNull, NetworkManager.GameMsgWaitType.NO_WAITING);
        }
        #endregion

        #region 幸运金币界面
        //获取幸运金币界面数据
        public static void ReqGetRedeemGoldPageData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the lucky-gold page with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGoldRedeemPageData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //兑换金币
        public static void ReqGetRedeemGold(int type)
        {
            // type is sent as RedeemType.
            Gamelogic.ReqRedeemGold req = new Gamelogic.ReqRedeemGold()
            {
                UserID = User.Me.UserId,
                RedeemType = type
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqRedeemGold, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion



        #region 英雄容量以及英雄容量升级请求
        //英雄容量以及英雄容量升级请求
        public static void ReqGetHeroCapacityInfo()
        {
            Gamelogic.ReqNull reqNull = new Gamelogic.ReqNull();
            // Asks for hero capacity info with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqHeroExtend, reqNull, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //英雄容量扩展购买请求
        public static void ReqHeroCapacityPurchase()
        {
            Gamelogic.ReqNull reqNull = new Gamelogic.ReqNull();
            // Buys more hero capacity with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqHeroExtendBuy, reqNull, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 探险  意志指引
        //请求主界面数据
        public static void ReqAdventureMainData()
        {
            Gamelogic.ReqNull reqNull = new Gamelogic.ReqNull();
            // Asks for the adventure page with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdventurePage, reqNull, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //请求进入八角格子
        public static void ReqUnlockAdvGrid(int gridId)
        {
            // ReqAdventureGridOperation carries only a grid id; most adventure requests below
            // reuse it and differ by protocol.
            Gamelogic.ReqAdventureGridOperation req = new Gamelogic.ReqAdventureGridOperation()
            {
                GridId = gridId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdventureEnterStage, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //设置英雄，开始第一次冒险
        public static void ReqSetAdvFighters(Dictionary<int, int> teamPosData, int petId)
        {
            // The key is a zero-based slot and the value the per-user hero id; slots are sent as
            // key + 1. Example: {0: 501, 2: 733} sends hero 501 in slot 1 and hero 733 in slot 3.
            Gamelogic.ReqSetAdventureFighters req = new Gamelogic.ReqSetAdventureFighters();
            req.PetId = petId;
            foreach (KeyValuePair<int, int> kvp in teamPosData)
            {
                req.TeamPosDataList.Add(new Gamelogic.HeroTeamPos()
                {
                    UserHeroId = kvp.Value,
                    TeamPosId = kvp.Key + 1
                });
            }
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqChangeAdventureFighters, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //添加英雄
        public static void ReqAddAdvHero(int heroId, int posId, int gridId)
        {
            // gridId may be -1, which the inline comment marks as a special case.
            // ReqAddAdvHeroCostItem always sends -1.
            Gamelogic.ReqAddAdventureFighter req = new Gamelogic.ReqAddAdventureFighter()
            {
                UserHeroId = heroId,
                NewHeroTeamPos = posId,
                GridId = gridId//-1为特殊情况 
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAddAdventureFighter, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求打开宝箱
        public static void ReqAdventureBoxOpen(int id)
        {
            // Opens a chest on one grid.
            Gamelogic.ReqAdventureGridOperation req = new Gamelogic.ReqAdventureGridOperation()
            {
                GridId = id
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqOpenAdventureBox, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }


        //请求打开黑市
        public static void ReqAdventureStoreOpen(int id)
        {
            // Opens the black market on one grid; this request also carries the account id.
            Gamelogic.ReqGetAdventureStore req = new Gamelogic.ReqGetAdventureStore()
            {
                GridId = id,
                UserId = User.Me.UserId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqOpenAdventureStore, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //请求购买黑市
        public static void ReqAdventureStorePurchase(int id)
        {
            // Buys from the black market on one grid; no commodity id is sent.
            Gamelogic.ReqPurchaseAdventureStore req = new Gamelogic.ReqPurchaseAdventureStore()
            {
                GridId = id,
                UserId = User.Me.UserId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqPurchaseAdventureStore, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //请求打开神像
        public static void ReqAdventureIdolOpen(int id, int heroId, int traitID = -1)
        {
            // traitID defaults to -1, which leaves TraitID unset; any other value is copied in.
            Gamelogic.ReqOpenAdventureIdol req = new Gamelogic.ReqOpenAdventureIdol()
            {
                GridId = id,
                UserId = User.Me.UserId,
                UserHeroID = heroId,
            };
            if (traitID != -1)
            {
                req.TraitID = traitID;
            }
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqOpenAdventureIdol, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求探险怪物战斗胜利
        public static void ReqAdvMonsterFightWin(int[] deathIds, int[] aliveIds)
        {
            // The grid comes from CachedFightGridIndex on GS2CSHandler.BlackBoard, which must be
            // stored before the fight. The arrays list which heroes died and which survived.
            Gamelogic.ReqAdventureGridBattle req = new Gamelogic.ReqAdventureGridBattle();
            req.GridId = GS2CSHandler.BlackBoard.GetInt("CachedFightGridIndex");
            // Dead ids go to DeathHeroList and survivors to HeroList, each in array order. Empty
            // arrays send empty lists; null arrays throw before the send.
            for (int i = 0; i < deathIds.Length; i++)
            {
                req.DeathHeroList.Add(deathIds[i]);
            }
            for (int i = 0; i < aliveIds.Length; i++)
            {
                req.HeroList.Add(aliveIds[i]);
            }
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdventureMonsterWin, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求探险BOSS战斗胜利
        public static void ReqAdvBossFightWin(int[] deathIds, int[] aliveIds)
        {
            // Identical to the monster version except for the protocol id, ReqAdventureBossWin.
            Gamelogic.ReqAdventureGridBattle req = new Gamelogic.ReqAdventureGridBattle();
            req.GridId = GS2CSHandler.BlackBoard.GetInt("CachedFightGridIndex");
            for (int i = 0; i < deathIds.Length; i++)
            {
                req.DeathHeroList.Add(deathIds[i]);
            }
            for (int i = 0; i < aliveIds.Length; i++)
            {
                req.HeroList.Add(aliveIds[i]);
            }
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdventureBossWin, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求探险战斗失败
        public static void ReqAdvFightLose()
        {
            Gamelogic.ReqNull reqNull = new Gamelogic.ReqNull();
            // Reports a lost adventure fight with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdventureFightFail, reqNull, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求获取对应格子的敌人数据--小怪
        public static void ReqGetAdventureEnemy(int gridIndex)
        {
            // Asks for the regular enemy on one grid.
            Gamelogic.ReqAdventureGridOperation req = new Gamelogic.ReqAdventureGridOperation()
            {
                GridId = gridIndex
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdventureOpenEnemy, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求获取对应格子的敌人数据--Boss
        public static void ReqFightAdventureEnemy(int gridIndex)
        {
            // Asks for the boss on one grid.
            Gamelogic.ReqAdventureGridOperation req = new Gamelogic.ReqAdventureGridOperation()
            {
                GridId = gridIndex
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdventureOpenBoss, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //小怪胜利后
        public static void ReqAdventureMonsterWin(int id)
        {
            // Uses the same protocol id as ReqAdvMonsterFightWin, but sends only a grid id and no
            // hero lists.
            Gamelogic.ReqAdventureGridOperation req = new Gamelogic.ReqAdventureGridOperation()
            {
                GridId = id,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdventureMonsterWin, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //Boss胜利后
        public static void ReqAdventureBossWin(int id)
        {
            // Uses the same protocol id as ReqAdvBossFightWin, with only a grid id.
            Gamelogic.ReqAdventureGridOperation req = new Gamelogic.ReqAdventureGridOperation()
            {
                GridId = id,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdventureBossWin, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求获取冰封王座数据
        public static void ReqAdventureGetStone(int id)
        {
            // Fetches the throne conditions. IsSuccess is left unset here, unlike in
            // ReqAdventureStoneOpen.
            MMLogger.Log("冰封王座条件获取");
            Gamelogic.ReqOpenAdventureThrone req = new Gamelogic.ReqOpenAdventureThrone();
            req.UserId = User.Me.UserId;
            req.GridId = id;
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdventureThroneSel, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求打开冰封王座
        public static void ReqAdventureStoneOpen(int id, bool isSuccess)
        {
            // Sends the client's success flag for the throne on the same request type, through
            // ReqAdventureThroneOpen.
            Gamelogic.ReqOpenAdventureThrone req = new Gamelogic.ReqOpenAdventureThrone();
            req.GridId = id;
            req.UserId = User.Me.UserId;
            req.IsSuccess = isSuccess;
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdventureThroneOpen, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求前往下一层
        public static void ReqGotoNextAdvMap(int gridIndex)
        {
            // Moves to the next adventure map from the given grid.
            MMLogger.Log("请求前往下一层");
            Gamelogic.ReqAdventureGridOperation req = new Gamelogic.ReqAdventureGridOperation()
            {
                GridId = gridIndex
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqNextAdventureMap, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //更新队伍
        public static void ReqUpdateAdvTeamPos(Dictionary<int, int> currentHeroPosData, Dictionary<int, int> currentSkillPosData)
        {
            // The adventure team update uses ReqUpdateModuleTeamPos with no TeamType. The hero map
            // goes from hero id to slot.
            Gamelogic.ReqUpdateModuleTeamPos req = new Gamelogic.ReqUpdateModuleTeamPos()
            {
                UserId = User.Me.UserId,
                TeamData = new Gamelogic.BattleTeamData()
            };
            foreach (KeyValuePair<int, int> kvp in currentHeroPosData)
            {
                req.TeamData.HeroTeamPosList.Add(new Gamelogic.HeroTeamPos()
                {
                    UserHeroId = kvp.Key,
                    TeamPosId = kvp.Value
                });
            }
            // The skill map may be null; when it is, no skill entries are logged or sent.
            if (currentSkillPosData != null)
            {
                foreach (KeyValuePair<int, int> kvp in currentSkillPosData)
                {
                    MMLogger.Log(string.Format("current skill order --- hUserId = {0}, skill order = {1}", kvp.Key, kvp.Value));
                    req.TeamData.HeroSkillPosList.Add(new Gamelogic.HeroTeamPos()
                    {
                        UserHeroId = kvp.Key,
                        TeamPosId = kvp.Value
                    });
                }
            }
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqUpdateAdventureTeam, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //打开探险罗盘
        public static void ReqAdventureCompassOpen(int gridIndex)
        {
            Gamelogic.ReqAdventureGridOperation req = new Gamelogic.ReqAdventureGridOperation()
            {
                GridId = gridIndex
            };
            // The compass is opened with literal id 11813.
            MMSingleton<NetworkManager>.Instance.SendMsg(11813, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求打开限时折扣界面
        public static void ReqAdventureDiscountOpen(int gridId)
        {
            // Reuses the black-market ReqGetAdventureStore request under ReqOpenAdvDiscount.
            Gamelogic.ReqGetAdventureStore req = new Gamelogic.ReqGetAdventureStore()
            {
                GridId = gridId,
                UserId = User.Me.UserId,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqOpenAdvDiscount, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求购买限时折扣商品
        public static void ReqPurchaseAdventureDiscount(int gridId, int commodityId)
        {
            // Buys one discounted commodity on the given grid.
            Gamelogic.ReqPurchaseAdventureDiscount req = new Gamelogic.ReqPurchaseAdventureDiscount()
            {
                GridId = gridId,
                UserId = User.Me.UserId,
                CommodityId = commodityId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqPurchaseAdvDiscount, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求打开怪物清除
        public static void ReqAdventureMonsterClearOpen(int gridId)
        {
            Gamelogic.ReqAdventureGridOperation req = new Gamelogic.ReqAdventureGridOperation()
            {
                GridId = gridId
            };
            // Opens the monster-clear grid event.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqOpenAdvMonsterClear, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求打开幸运花坛
        public static void ReqAdventureRestoreOpen(int gridIndex)
        {
            Gamelogic.ReqAdventureGridOperation req = new Gamelogic.ReqAdventureGridOperation()
            {
                GridId = gridIndex
            };
            // Opens the lucky-pot grid event; the protocol member is spelled ReqOpenAdvLuckeyPot.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqOpenAdvLuckeyPot, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求确认通用随机事件
        public static void ReqConfirmCommonEvent(int gridIndex)
        {
            Gamelogic.ReqAdventureGridOperation req = new Gamelogic.ReqAdventureGridOperation()
            {
                GridId = gridIndex
            };
            // Confirms a generic grid event.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdvEvent, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 获取当前体力
        //获取当前体力
        public static void ReqGetCurAdvStamina()
        {
            Gamelogic.ReqNull reqNull = new Gamelogic.ReqNull();
            // Asks for the current adventure stamina with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdventureStamina, reqNull, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 冒险补充英雄
        //获取页面数据
        public static void ReqGetAddHeroPageData()
        {
            Gamelogic.ReqNull reqNull = new Gamelogic.ReqNull();
            // Asks for the add-hero page with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAddHotFightPage, reqNull, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //添加英雄
        public static void ReqAddAdvHeroCostItem(int heroId, int posId)
        {
            // GridId is always -1, the special case noted inline. ReqAddAdvHero lets the caller
            // choose the grid instead.
            Gamelogic.ReqAddAdventureFighter req = new Gamelogic.ReqAddAdventureFighter()
            {
                UserHeroId = heroId,
                NewHeroTeamPos = posId,
                GridId = -1//-1为特殊情况 
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAddHotFightSacrifice, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 冒险扫荡
        // 扫荡
        public static void ReqAdvSmash(int stamina)
        {
            // Logs, then sends the stamina to spend on a sweep.
            MMLogger.Log("扫荡请求   " + stamina);
            Gamelogic.ReqAdventureFastConsume req = new Gamelogic.ReqAdventureFastConsume()
            {
                CostStamina = stamina,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdventureFastCost, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 许愿池
        //请求许愿池数据
        public static void ReqGetWishPoolData(WishPoolType type = WishPoolType.Normal)
        {
            // type defaults to WishPoolType.Normal and is sent as its integer value in PlateType.
            Gamelogic.ReqWishPoolDataOperation req = new Gamelogic.ReqWishPoolDataOperation()
            {
                PlateType = (int)type
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqWishPoolData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //许愿一次，10次
        public static void ReqWishPoolCall(int wishCount, WishPoolType type)
        {
            Gamelogic.ReqWishPoolCall req = new Gamelogic.ReqWishPoolCall()
            {
                UserID = User.Me.UserId,
                PlateType = (int)type
            };

            // A wishCount of 1 sends CallType 1. Every other value, such as 10, 0 or -5, sends
            // CallType 2, so only a single wish is told apart from the rest.
            if (wishCount == 1)
            {
                req.CallType = 1;
            }
            else
            {
                req.CallType = 2;
            }
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqWishPlateCall, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //刷新大厅
        public static void ReqRefreshWishPool(WishPoolType type)
        {
            // Refreshes the wish pool of the given type.
            Gamelogic.ReqWishPoolDataOperation req = new Gamelogic.ReqWishPoolDataOperation()
            {
                PlateType = (int)type
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqWishPlateRefresh, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 换将
        //获取换将消耗数据
        public static void ReqGetHeroChangeCostInfo(int userHeroID)
        {
            // Hero exchange is a three-step flow: consumption info, a preview through
            // ReqDealHeroChange, then a confirm. The diamond conversion below repeats the pattern
            // with its own protocol ids.
            Gamelogic.ReqHeroExchangeConsume req = new Gamelogic.ReqHeroExchangeConsume()
            {
                UserId = User.Me.UserId,
                UserHeroId = userHeroID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetExchangeHeroData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //生成预览数据
        public static void ReqDealHeroChange(int userHeroID)
        {
            // Asks for a preview of the exchange for one hero.
            Gamelogic.ReqHeroExchangeCall req = new Gamelogic.ReqHeroExchangeCall()
            {
                UserId = User.Me.UserId,
                UserHeroId = userHeroID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqExchangeHeroCall, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //保存预览数据
        public static void ReqSaveHeroChangeResult()
        {
            // The confirm carries no hero id at all, so this message does not itself name the hero
            // being exchanged.
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqConfirmHeroExchange, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 进阶
        public static void ReqAdvancedHeroChange(int sourceUserHeroID, List<int> materialUserHeroID, int targetHeroBaseID)
        {
            // sourceUserHeroID goes into MeltBaseHeroID and the materials into MeltHeroIDList, in
            // order. The target template id is assigned afterwards.
            Gamelogic.ReqHeroTargetExchange req = new Gamelogic.ReqHeroTargetExchange()
            {
                UserId = User.Me.UserId,
                MeltBaseHeroID = sourceUserHeroID
            };
            foreach (int i in materialUserHeroID)
            {
                req.MeltHeroIDList.Add(i);
            }
            req.TargetHeroBaseID = targetHeroBaseID;

            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqHeroTargetExchangeHeroData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 转换钻石
        //获取转换钻石消耗数据
        public static void ReqGetHeroDiamondChangeCostInfo(int userHeroID)
        {
            // Same request type as the hero-exchange cost query, sent through
            // ReqGetHeroToDiamondConsume.
            Gamelogic.ReqHeroExchangeConsume req = new Gamelogic.ReqHeroExchangeConsume()
            {
                UserId = User.Me.UserId,
                UserHeroId = userHeroID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetHeroToDiamondConsume, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //生成预览数据
        public static void ReqDealHeroDiamondChange(int userHeroID)
        {
            // Preview of the diamond conversion for one hero.
            Gamelogic.ReqHeroExchangeCall req = new Gamelogic.ReqHeroExchangeCall()
            {
                UserId = User.Me.UserId,
                UserHeroId = userHeroID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqCallHeroToDiamond, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //保存预览数据
        public static void ReqSaveHeroDiamondChangeResult()
        {
            // The confirm carries no hero id, like ReqSaveHeroChangeResult.
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqConfirmHeroToDiamond, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 神器
        //神器升级
        public static void ReqArtifactLevelUp(int heroId)
        {
            // Logs the hero id, then asks to level that hero's artifact.
            MMLogger.Log("-------神器升级------------" + heroId);
            Gamelogic.ReqArtifactLevelUp req = new Gamelogic.ReqArtifactLevelUp()
            {
                UserId = User.Me.UserId,
                UserHeroId = heroId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqArtifactLevelUp, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //神器转换
        public static void ReqArtifactExchange(int heroId)
        {
            // Carries out the artifact exchange for one hero.
            MMLogger.Log("-------神器转换------------" + heroId);
            Gamelogic.ReqArtifactExchange req = new Gamelogic.ReqArtifactExchange()
            {
                UserId = User.Me.UserId,
                UserHeroId = heroId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqArtifactExchange, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //神器转换生成预览
        public static void ReqArtifactCheck(int heroId)
        {
            // Preview of the artifact exchange; ReqArtifactExchange sends the same two fields to
            // carry it out.
            Gamelogic.ReqArtifactCheck req = new Gamelogic.ReqArtifactCheck()
            {
                UserId = User.Me.UserId,
                UserHeroId = heroId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqArtifactCheck, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 公会
        //公会主界面数据
        public static void ReqGetGuildMainPageData()
        {
            // Asks for the guild main page with an empty message.
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildMainData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //公会详细页数据
        public static void ReqGetGuildDetailPageData()
        {
            // Asks for the player's own guild details with an empty message.
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqSelfGuildData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //领取并保存奖励
        public static void ReqGuildSignUp()
        {
            // Guild sign-in with an empty message.
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildSignUp, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //建立公会
        public static void ReqBuildGuild(string name, int iconID, int enterType, int needPower, string des)
        {
            // All creation fields are passed through unchanged: enterType as JoinLimitType and
            // needPower as JoinLimitValue.
            Gamelogic.ReqGuildBuild req = new Gamelogic.ReqGuildBuild()
            {
                UserId = User.Me.UserId,
                GuildName = name,
                IconId = iconID,
                JoinLimitType = enterType,
                JoinLimitValue = needPower,
                GuildDes = des
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildBuild, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //公会列表
        public static void ReqGetGuildList(string str)
        {
            // str is sent as GuildName, filtering the list by name.
            Gamelogic.ReqGuildList req = new Gamelogic.ReqGuildList()
            {
                UserId = User.Me.UserId,
                GuildName = str
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildList, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //加入公会
        public static void ReqJoinGuild(long guildID)
        {
            // Joins a guild by its long id.
            Gamelogic.ReqJoinGuild req = new Gamelogic.ReqJoinGuild()
            {
                UserId = User.Me.UserId,
                GuildId = guildID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqJoinGuild, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //公会设置
        public static void ReqChangeGuildSetting(int GuildID, int iconID, int enterType, int needPower, string des)
        {
            // Same fields as ReqBuildGuild, except that the guild is named by GuildID instead of
            // by name. GuildID is an int here, while other guild calls take a long.
            Gamelogic.ReqGuildSetting req = new Gamelogic.ReqGuildSetting()
            {
                UserId = User.Me.UserId,
                GuildId = GuildID,
                IconId = iconID,
                JoinLimitType = enterType,
                JoinLimitValue = needPower,
                GuildDes = des
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildSetting, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //公会踢出
        public static void ReqGuildKickOut(string operateID)
        {
            // operateID is parsed with long.Parse, so a non-numeric string throws FormatException
            // and nothing is sent.
            Gamelogic.ReqGuildKickOut req = new Gamelogic.ReqGuildKickOut()
            {
                UserId = User.Me.UserId,
                OperateUserId = long.Parse(operateID)
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildKickOut, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //公会任命
        public static void ReqSetGuildAdmin(string operateID)
        {
            // OperateType 1 appoints; ReqDemoteGuildAdmin uses 2 to remove. Both share the
            // ReqGuildAdmin protocol and parse the id with long.Parse.
            Gamelogic.ReqGuildAdmin req = new Gamelogic.ReqGuildAdmin()
            {
                UserId = User.Me.UserId,
                OperateUserId = long.Parse(operateID),
                OperateType = 1
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildAdmin, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //公会罢免
        public static void ReqDemoteGuildAdmin(string operateID)
        {
            // Same as the appointment above, with OperateType 2.
            Gamelogic.ReqGuildAdmin req = new Gamelogic.ReqGuildAdmin()
            {
                UserId = User.Me.UserId,
                OperateUserId = long.Parse(operateID),
                OperateType = 2
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildAdmin, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //公会禅让
        public static void ReqChangeGuildLeader(string operateID)
        {
            // operateID goes in as the string given, without the long.Parse used by the kick-out
            // and admin changes.
            Gamelogic.ReqGuildLeaderChange req = new Gamelogic.ReqGuildLeaderChange()
            {
                UserId = User.Me.UserId,
                OperateUserId = operateID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildLeaderChange, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //公会弹劾
        public static void ReqImpeachGuildLeader()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Starts an impeachment with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildImpeachEvent, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //公会弹劾撤回
        public static void ReqCancelImpeachGuildLeader()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Withdraws an impeachment with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildImpeachCancel, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //公会退出
        public static void ReqQuitGuild()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Leaves the guild with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildQuit, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //公会成员列表
        public static void ReqGetGuildMemberPageData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the guild member list with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildMemberData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //请求技能页面数据
        public static void ReqGetGuildTechData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the guild skill page with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildTechPage, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //请求某一套技能的重置花费
        public static void ReqGetResetCost(int lineID)
        {
            // lineID is sent as TechJobID.
            Gamelogic.ReqGuildTechResetCostInfo req = new Gamelogic.ReqGuildTechResetCostInfo()
            {
                UserId = User.Me.UserId,
                TechJobID = lineID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetGuildTechResetCost, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //请求重置某一套技能
        public static void ReqResetGuildTechLine(int lineID)
        {
            // Resets the skill line given by lineID.
            Gamelogic.ReqGuildTechReset req = new Gamelogic.ReqGuildTechReset()
            {
                UserId = User.Me.UserId,
                TechJobID = lineID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildTechReset, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //请求提升技能等级
        public static void ReqGuildTechLevelUp(int lineID, int posID)
        {
            // posID is the slot within that line, sent as TechTypeID.
            Gamelogic.ReqGuildTechLevelUp req = new Gamelogic.ReqGuildTechLevelUp()
            {
                UserId = User.Me.UserId,
                TechJobID = lineID,
                TechTypeID = posID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildTechLevelUp, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 公会战
        //请求公会战主界面数据
        public static void ReqGetGuildBattleMainPageData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the guild battle main page with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildBattlePage, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #region 公会战赛季排行
        //请求某一段位的赛季排行数据
        public static void ReqGetSeasonRankData(int rankID)
        {
            // rankID is sent as Segment.
            Gamelogic.ReqGuildBattleRankData req = new Gamelogic.ReqGuildBattleRankData()
            {
                UserID = User.Me.UserId,
                Segment = rankID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildBattleRank, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求某一段位的晋级赛数据
        public static void ReqGetPlayOffData(int rankID)
        {
            // Same Segment field, sent on ReqGetGuildKnockoutInfo.
            Gamelogic.ReqGetGuildKnockoutInfo req = new Gamelogic.ReqGetGuildKnockoutInfo()
            {
                UserID = User.Me.UserId,
                Segment = rankID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildBattleKnock, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 公会战参与成员和成员阵容管理
        //请求公会战参与成员与成员阵容管理界面数据
        public static void ReqGetGuildBattleMembersPageData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the participant and lineup page with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildBattleMemberData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //请求成员阵容管理界面点击某个玩家后的数据
        public static void ReqGetGuildBattleGuildSimpleInfo(long guildID)
        {
            // Sends only GuildId; no account id is set.
            Gamelogic.ReqGetGuildBSimpleData req = new Gamelogic.ReqGetGuildBSimpleData()
            {
                GuildId = guildID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildBattleSimpleGuild, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求上传参与成员列表
        public static void ReqUpdateGuildBattleMemberList(List<string> idList)
        {
            // Member ids are strings appended in order; no UserId is set.
            Gamelogic.ReqSetGuildBattleFighter req = new Gamelogic.ReqSetGuildBattleFighter();
            for (int i = 0; i < idList.Count; i++)
            {
                req.FighterIdList.Add(idList[i]);
            }
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildBattleMemberUpdate, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        #endregion
        #region 公会战战斗界面
        //请求玩家能参与战斗的数据
        public static void ReqGetGuildBattleFightPageData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for fight data with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildBattleFightData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //请求挑战某个公会的某个玩家
        public static void ReqSelectOneGuildBattleEnemy(string enemyUserID, int posID)
        {
            // Gated on FIGHT_GUILD_ARENA; when refused, nothing is sent.
            if (!User.Me.IsOperationAvailable(UserGameOperation.FIGHT_GUILD_ARENA))
            {
                return;
            }
            // posID is sent as Key.
            Gamelogic.ReqGuildBattleSelectOne req = new Gamelogic.ReqGuildBattleSelectOne()
            {
                EnemyUserId = enemyUserID,
                UserId = User.Me.UserId,
                Key = posID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildBattleSelectOne, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //战斗界面预览某个玩家
        public static void ReqPreviewOneGuildBattleEnemy(string enemyUserID)
        {
            // Previews one opponent without starting a fight and without an operation check.
            Gamelogic.ReqGuildBattlePreViewOne req = new Gamelogic.ReqGuildBattlePreViewOne()
            {
                EnemyUserId = enemyUserID,
                UserId = User.Me.UserId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildBattlePreViewOne, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //上传战斗结果
        public static void ReqUploadGuildBattleResult(bool isWin, int roomId)
        {
            // Reuses ReqUpdateABattleResult under the guild battle protocol. Unlike
            // ReqUpdateABattleResult, it writes no IsFastMode to the board.
            Gamelogic.ReqUpdateABattleResult req = new Gamelogic.ReqUpdateABattleResult()
            {
                UserId = User.Me.UserId,
                IsWin = isWin,
                RoomID = roomId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildBattleResultUpdate, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 战报界面
        //请求战报界面历史版本数据
        public static void ReqGuildBattleReplayPageData(int battleType, int dateNum)
        {
            // battleType is sent as TypeBattle and dateNum as DateNum.
            Gamelogic.ReqGetGuildBattleRecords req = new Gamelogic.ReqGetGuildBattleRecords()
            {
                UserID = User.Me.UserId,
                TypeBattle = battleType,
                DateNum = dateNum
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildBattleRecord, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //请求播放公会战的某场战斗
        public static void ReqPlayGuildBattleReplay(int replayID, int replayMode)
        {
            // ReplayMode is written before the request is built and sent. There is no
            // FIGHT_WATCH_REPLAY check here, unlike the arena and senior-arena replays.
            GS2CSHandler.BlackBoard.WriteInt("ReplayMode", replayMode);
            Gamelogic.ReqGetOneReplayDetail req = new Gamelogic.ReqGetOneReplayDetail()
            {
                ReplayId = replayID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildBattleRecordSinge, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        #endregion
        #endregion
        #region 公会战Boss界面
        //请求公会战BOSS界面数据
        public static void ReqGetGuildBossData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the guild boss page with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildBoss, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求当前公会BOSS伤害榜数据
        public static void ReqGetCurrentGuildBossDamageRank()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the current boss damage ranking with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildBossRank, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求已击杀的BOSS的伤害榜
        public static void ReqGetKilledGuildBossDamageRank(int BOSSid)
        {
            // The boss id is sent as FloorId.
            Gamelogic.ReqGuildBossOldRankData req = new Gamelogic.ReqGuildBossOldRankData()
            {
                FloorId = BOSSid
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildBossOldRank, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //BOSS首杀记录
        public static void ReqGetGuildBossDetail()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for first-kill records with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildBossDetail, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //开始公会战的打BOSS战斗
        public static void ReqStartGuildBossFight()
        {
            // Gated on FIGHT_GUILD_BOSS; when refused, the fight is not requested.
            if (!User.Me.IsOperationAvailable(UserGameOperation.FIGHT_GUILD_BOSS))
            {
                return;
            }
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildBossBattle, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //公会战BOSS战斗结束并上传战斗数据
        public static void ReqUploadGuildBossFightResult()
        {
            // Uploads the boss fight: team stats from this class's BlackBoard, the boss id from
            // GuildBossStageID, and damage summed from FightStats on GS2CSHandler.BlackBoard. Both
            // board entries must be present.
            Gamelogic.ReqOverGuildBossBattle req = new Gamelogic.ReqOverGuildBossBattle();
            TeamReport teamReport = BlackBoard.GetInfo<TeamReport>("TeamReport") as TeamReport;

            for (int i = 0; i < teamReport.Datas.Count; i++)
            {
                TeamMemberData data = teamReport.Datas[i];
                req.TeamMemberData.Add(new Gamelogic.TeamMemberData()
                {
                    NUserHeroId = data.nUserHeroId,
                    MaxHP = data.MaxHP,
                    MagicAttack = data.MagicAttack,
                    PhysicAttack = data.PhysicAttack,
                    Armour = data.Armour,
                    HitValue = data.HitValue,
                    DodgeValue = data.DodgeValue,
                    CritValue = data.CritValue,
                    AntiCritValue = data.AntiCritValue,
                    CritHurtValue = data.CritHurtValue,
                    MagicRegist = data.MagicRegist,
                    ExtraAttackSpeed = data.ExtraAttackSpeed,
                    BaseAttackTime = (int)data.BaseAttackTime,
                });
            }
            // BossId is read from GuildBossStageID, which the fight-start code must have stored.
            req.BossId = GS2CSHandler.BlackBoard.GetInt("GuildBossStageID");
            // FightStats is fetched with null as the fallback and then dereferenced below with no
            // check.
            FightStats fightStats = GS2CSHandler.BlackBoard.GetInfo<FightStats>("FightStats", null);
            // Damage is the sum of every TeamA hero's TotalDamage plus the pet's, accumulated in
            // an int. Example: heroes dealing 1200, 800 and 0 with a pet dealing 300 give HurtHp
            // 2300.
            int damage = 0;
            foreach (HeroFightData hero in fightStats.TeamA)
                damage += hero.TotalDamage;
            damage += fightStats.TeamAPet.TotalDamage;

            req.HurtHp = damage;
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuildBossBattleCheck, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion


        #region 请求红点
        public static void ReqRedDot(int moduleType)
        {
            // moduleType is sent as ModelType on a ReqCheckLeftSec through the ReqGuestPeriod
            // protocol, with NO_WAITING.
            Gamelogic.ReqCheckLeftSec reqCheck = new Gamelogic.ReqCheckLeftSec()
            {
                ModelType = moduleType
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGuestPeriod, reqCheck, NetworkManager.GameMsgWaitType.NO_WAITING);
        }

        #region 充值相关
        //请求领取首笔充值礼包
        public static void ReqGetFirstRechargeReward()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Claims the first-recharge gift with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetFirstBonus, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //请求获取首笔充值数据
        public static void ReqGetFirstRechargePageData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for first-recharge data with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFirstChargeData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //请求获取累计充值页面数据
        public static void ReqGetTotalChargePageData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the cumulative recharge page with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqTotalChargeData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求购买累计充值奖励
        public static void ReqGetTotalChargeReward()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Claims the cumulative recharge reward with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqTotalChargeReward, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //请求钻石订单
        public static void ReqGetBuyDiamondOrder(int diamondGoodID)
        {
            // The diamond product id is sent as Id; the log line after this records it.
            Gamelogic.ReqBuyDiamond req = new Gamelogic.ReqBuyDiamond()
            {
                UserId = User.Me.UserId,
                Id = diamondGoodID
            };
            MMLogger.Log("钻石Type" + diamondGoodID);

            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqBuyGem, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //请求购买钻石页面数据
        public static void ReqGetBuyDiamondPageData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the diamond shop page with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetBuyGemData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        //请求获取签到页面数据
        public static void ReqGetSignPageData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the sign-in page with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqSignIn, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求获取活动页面数据
        public static void ReqGetHuringActivityPageData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the activity page; the protocol member is spelled ReqGetActicitiyPageData.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetActicitiyPageData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求签到
        public static void ReqGetSignToday()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Signs in for today with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqSignInReward, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求领取在线时长奖励--双倍礼包领取
        public static void ReqCountDownRewards()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Claims the online-time reward with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqBonus, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        #region 嘉年华相关
        //请求获取嘉年华页面数据
        public static void ReqCarnivalPageData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the carnival page with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetNewcomerData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求获取嘉年华详情页面
        public static void ReqCarnivalDetailData(int activityId)
        {
            // Fetches one carnival activity by ActivityID.
            Gamelogic.ReqGetActivityDetailData req = new Gamelogic.ReqGetActivityDetailData()
            {
                UserId = User.Me.UserId,
                ActivityID = activityId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetNewcomerDetailData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求领取嘉年华任务奖励
        public static void ReqCarnivalRewardData(int taskId, int detailId)
        {
            // A carnival task claim needs both the task id and its detail id.
            Gamelogic.ReqGetNewcomerTaskReward req = new Gamelogic.ReqGetNewcomerTaskReward()
            {
                UserId = User.Me.UserId,
                ActivityTaskId = taskId,
                TaskDetailId = detailId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetNewcomerTaskReward, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 限时任务
        //请求获取限时活动页面
        public static void ReqActivityTaskDetailData(int activityId)
        {
            // Task, store, drop and mail detail pages all send ReqGetActivityDetailData with the
            // same two fields; only the protocol differs.
            Gamelogic.ReqGetActivityDetailData req = new Gamelogic.ReqGetActivityDetailData()
            {
                UserId = User.Me.UserId,
                ActivityID = activityId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetActivityTaskDetailData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 活动商店
        //请求获取活动商店页面
        public static void ReqActivityStoreDetailData(int activityId)
        {
            // The same request sent through the activity-store protocol.
            Gamelogic.ReqGetActivityDetailData req = new Gamelogic.ReqGetActivityDetailData()
            {
                UserId = User.Me.UserId,
                ActivityID = activityId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetActivityStoreDetailData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 活动掉落
        //请求获取活动掉落页面
        public static void ReqActivityDropDetailData(int activityId)
        {
            // The same request sent through the activity-drop protocol.
            Gamelogic.ReqGetActivityDetailData req = new Gamelogic.ReqGetActivityDetailData()
            {
                UserId = User.Me.UserId,
                ActivityID = activityId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetActivityDropDetailData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 活动邮件
        //请求获取活动邮件页面
        public static void ReqActivityMailDetailData(int activityId)
        {
            // The same request sent through the activity-mail protocol.
            Gamelogic.ReqGetActivityDetailData req = new Gamelogic.ReqGetActivityDetailData()
            {
                UserId = User.Me.UserId,
                ActivityID = activityId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetActivityMailDetailData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 活动奖励
        //请求获取活动排行奖励页面数据
        public static void ReqActivityRewardData(int activityId, int taskId, int detailId)
        {
            // Claims a reward with activity, task and detail ids.
            Gamelogic.ReqGetActivityTaskReward req = new Gamelogic.ReqGetActivityTaskReward()
            {
                UserId = User.Me.UserId,
                TaskId = taskId,
                TaskDetailId = detailId,
                ActivityID = activityId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetActivityTaskReward, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 活动购买
        //请求获取活动商店宝箱页面
        public static void ReqActivityPurchaseData(int activityId, int goodsId)
        {
            // goodsId goes into Commodityid, spelled with a lower-case i on this type.
            Gamelogic.ReqPurchaseActivityStore req = new Gamelogic.ReqPurchaseActivityStore()
            {
                UserId = User.Me.UserId,
                ActivityID = activityId,
                Commodityid = goodsId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetActivityPurchaseData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        //请求获取首冲页面数据
        public static void ReqActivityFirstChargeData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for activity first-charge data with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetActivityFirstChargeData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        #region 嘉年华累充
        //请求获取嘉年华累计充值页面数据
        public static void ReqCarnivalCountChargeData()
        {
            // Asks for the carnival cumulative-charge page with an empty message.
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetNewcomerTotalData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求购买嘉年华累计充值商品
        public static void ReqCarnivalCountChargePurchase(int goodsId)
        {
            // goodsId is sent as Commodityid.
            Gamelogic.ReqPurchaseNewcomerStore req = new Gamelogic.ReqPurchaseNewcomerStore()
            {
                UserId = User.Me.UserId,
                Commodityid = goodsId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqPurchaseNewcomerStore, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 嘉年华Vip
        //请求获取Vip成长页面数据
        public static void ReqCarnivalVIPRewardData()
        {
            // Asks for the VIP growth page with an empty message.
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetNewcomerVipData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求获取某一项vip成长奖励
        public static void ReqCarnivalGetVIPReward(int detailId)
        {
            // Claims one VIP growth reward by detail id.
            Gamelogic.ReqGetNewcomerVipRewards req = new Gamelogic.ReqGetNewcomerVipRewards()
            {
                UserId = User.Me.UserId,
                DetailId = detailId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetNewcomerVipReward, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 会员相关
        //请求购买会员卡
        public static void ReqPurchaseCard(int type = 1)
        {
            // type defaults to 1; the inline comment names 1 and 2.
            Gamelogic.ReqBuyCard req = new Gamelogic.ReqBuyCard()
            {
                UserId = User.Me.UserId,
                Type = type //1月卡，2至尊月卡
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqBuyCard, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求购买限时礼包
        public static void ReqPurchaseTimedGiftOrder(int activityId, int timeGiftId)
        {
            // Orders a timed gift using the activity id and the gift id.
            Gamelogic.ReqBuyTimeLimitGift req = new Gamelogic.ReqBuyTimeLimitGift()
            {
                UserId = User.Me.UserId,
                ActivityID = activityId,
                TimeGiftId = timeGiftId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqBuyTimeGift, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 主活动首页请求
        //请求活动页面内页面数据
        public static void ReqMainActivityPageData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the main activity page with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetMainActivityData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求获取大月卡的页面数据
        public static void ReqBigMonthPageData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the large monthly card page through ReqGetVipZero.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetVipZero, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //请求获取小月卡数据
        public static void ReqSmallMonthPageData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the small monthly card page through ReqGetVipOne.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetVipOne, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //请求获取周卡的页面数据
        public static void ReqWeeklyMonthPageData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the weekly card page through ReqGetVipMinimum.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetVipMinimum, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //请求基金的页面数据
        public static void ReqFundPageData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the fund page through ReqFourDayGift.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFourDayGift, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求时间礼包详情数据
        public static void ReqTimeDatailBagData(int timeGiftId)
        {
            // The time gift detail, daily, weekly and level supply pages share
            // ReqGetCommonTimeGiftData and differ only in protocol.
            Gamelogic.ReqGetCommonTimeGiftData req = new Gamelogic.ReqGetCommonTimeGiftData()
            {
                UserID = User.Me.UserId,
                TimeGiftId = timeGiftId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetTimeGiftDetailData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求蹭特权的页面数据
        public static void ReqKingdomPrivilegePageData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the privilege page through ReqGetUserAdvtured.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetUserAdvtured, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求王国特权 -- 对应的卡类型--- 一定会自动刷新页面，所以此处没有页面数据请求
        public static void ReqKingdomCardGetOrder(int cardType)
        {
            // Reuses ReqBuyCard, with cardType in Type, but sends it through ReqGetUserAdvturedBuy
            // instead of ReqBuyCard.
            Gamelogic.ReqBuyCard req = new Gamelogic.ReqBuyCard()
            {
                UserId = User.Me.UserId,
                Type = cardType //1月卡，2至尊月卡
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetUserAdvturedBuy, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #endregion

        #region 兑换码
        //兑换码请求
        public static void ReqRedeemCodeReward(string code)
        {
            // The code string is sent as typed; no UserId is set.
            Gamelogic.ReqGiftCodeRedeem req = new Gamelogic.ReqGiftCodeRedeem()
            {
                GiftCode = code
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGiftCodeRedeem, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 储蓄罐界面请求
        #region 储蓄罐
        //请求储蓄罐页面数据
        public static void ReqBankPageData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the bank page with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqBank, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 日常补给
        //请求日常补给的页面数据
        public static void ReqGetDailySupplyData(int timeGiftId)
        {
            // Daily supply page, sent through ReqDayGift.
            Gamelogic.ReqGetCommonTimeGiftData req = new Gamelogic.ReqGetCommonTimeGiftData()
            {
                UserID = User.Me.UserId,
                TimeGiftId = timeGiftId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqDayGift, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求每周补给的页面数据
        public static void ReqGetWeeklySupplyData(int timeGiftId)
        {
            // Weekly supply page, sent through ReqWeek.
            Gamelogic.ReqGetCommonTimeGiftData req = new Gamelogic.ReqGetCommonTimeGiftData()
            {
                UserID = User.Me.UserId,
                TimeGiftId = timeGiftId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqWeek, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 基金
        //请求领取奖励
        public static void ReqGetFundRewardData(int level)
        {
            // level chooses which fund reward to claim.
            Gamelogic.ReqGetFundReward req = new Gamelogic.ReqGetFundReward()
            {
                UserId = User.Me.UserId,
                Level = level
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetFundReward, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 等级补给
        //请求等级补给的页面数据
        public static void ReqGetLevelSupplyData(int timeGiftId)
        {
            // Logs the gift id, then asks for the level supply page.
            MMLogger.Log("等级补给页面请求：" + timeGiftId);
            Gamelogic.ReqGetCommonTimeGiftData req = new Gamelogic.ReqGetCommonTimeGiftData()
            {
                UserID = User.Me.UserId,
                TimeGiftId = timeGiftId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetLvGiftDetail, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求等级补给弹出页面数据
        public static void ReqGetLevelSupplyPopupData(List<int> activityList)
        {
            // Group ids are appended in order and sent with NO_WAITING.
            Gamelogic.ReqTaskTimeGiftType req = new Gamelogic.ReqTaskTimeGiftType();
            for (int i = 0; i < activityList.Count; i++)
            {
                req.GroupIdList.Add(activityList[i]);
            }
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqCheckTimeGift, req, NetworkManager.GameMsgWaitType.NO_WAITING);
        }
        #endregion

        #region 充值返现界面
        //请求获取周累充返还数据
        public static void ReqGetChargeReturnData(int type, int giftType = (int)ChargeReturnGiftType.Piece)
        {
            // giftType defaults to the integer value of ChargeReturnGiftType.Piece.
            Gamelogic.ReqOtherGiftRedeem req = new Gamelogic.ReqOtherGiftRedeem();
            req.GiftType = giftType;
            // In the Windows editor the SDK name is read from SdkUserName on
            // GS2CSHandler.BlackBoard. Elsewhere SDKUserID is used, and the board is consulted
            // only when that id is null; ?? does not replace an empty string.
            if (Application.platform == RuntimePlatform.WindowsEditor)
                req.SdkName = GS2CSHandler.BlackBoard.GetInfo<string>("SdkUserName");
            else
                req.SdkName = HUSingleton<MMSDKManager>.Instance.SDKUserID ?? GS2CSHandler.BlackBoard.GetInfo<string>("SdkUserName");
            // type is sent as ReqType.
            req.ReqType = type;
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqOtherGift, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 活动界面请求(有些相同和相似的放在上面的位置)
        //请求获取招募活动页面数据
        public static void ReqGetSummonActivityData(int activityId)
        {
            // Recruit activity detail, sent with the common activity detail request.
            Gamelogic.ReqGetActivityDetailData req = new Gamelogic.ReqGetActivityDetailData()
            {
                UserId = User.Me.UserId,
                ActivityID = activityId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetActivityRecruitDetailData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求召唤特惠
        public static void ReqGetSummonSpecificActivityData(int activityId)
        {
            // Summon-offer activity detail, sent through ReqGetActivityConvene.
            Gamelogic.ReqGetActivityDetailData req = new Gamelogic.ReqGetActivityDetailData()
            {
                UserId = User.Me.UserId,
                ActivityID = activityId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetActivityConvene, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求等级礼包活动的页面数据
        public static void ReqGetLevelGiftActivityPageData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the level gift activity page with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetActLvGiftDetail, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求获取活动排行页面
        public static void ReqGetActivityRankListPageData(int activityId)
        {
            // Activity rank page, sent on ReqGetActivityRankPage.
            Gamelogic.ReqGetActivityRankPage req = new Gamelogic.ReqGetActivityRankPage()
            {
                UserId = User.Me.UserId,
                ActivityID = activityId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetActivityRankPage, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求七日排行榜数据
        public static void ReqGetWholePowerActivityPageData()
        {
            // Logs, then asks for the seven-day ranking with an empty message.
            MMLogger.Log("七日排行榜页面数据");
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetRankSeven, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #endregion
        #region 勇士赛
        #region 报名
        //报名   1 请求获取玩家是否有权限报名
        public static void ReqJoinWarriorBattle()
        {
            // Asks whether the player may join, with an empty message.
            MMLogger.Log("获取玩家  竞技场阶段  ");
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFairArenaCanJoin, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region  2 请求获取大厅数据
        /// <summary>
        /// Asks for the warrior arena hall with an empty message.
        /// </summary>
        public static void ReqWarriorArenaMainPageData()
        {
            MMLogger.Log("获取主页面数据");
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFairArenaPage, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region  4 获取英雄套装数据
        //4获取英雄套装数据
        public static void ReqWarriorSelectHeroSuitData(int heroIndex)
        {
            MMLogger.Log("获取选择英雄套装数据 ");
            // heroIndex chooses which hero's suits to fetch.
            Gamelogic.ReqGetFairHeroSuitData req = new Gamelogic.ReqGetFairHeroSuitData()
            {
                HeroIndex = heroIndex
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFairArenaGetHeroSuit, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region  5 保存英雄
        /// <summary>
        /// Saves the chosen suit by suitId.
        /// </summary>
        public static void ReqSaveWarriorSelectHero(int suitId)
        {
            MMLogger.Log("保存英雄数据 ");
            Gamelogic.ReqSaveFairHeroData req = new Gamelogic.ReqSaveFairHeroData()
            {
                SuitId = suitId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFairArenaSaveHero, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region   6 匹配英雄
        /// <summary>
        /// Asks for the matched opponent with an empty message.
        /// </summary>
        public static void ReqWarriorArenaEmeryData()
        {
            MMLogger.Log("获取匹配英雄数据 ");
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFairArenaFight, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 7 请求发送队伍数据
        //请求  8
        public static void ReqUpdateWarriorArenaTeamData(Dictionary<int, int> currentHeroPosData, Dictionary<int, int> currentSkillPosData)
        {
            // Built like ReqUpdateAdvTeamPos and sent through ReqFairArenaFightUpdate. The hero
            // map goes from hero id to slot.
            Gamelogic.ReqUpdateModuleTeamPos req = new Gamelogic.ReqUpdateModuleTeamPos()
            {
                UserId = User.Me.UserId,
                TeamData = new Gamelogic.BattleTeamData()
            };
            foreach (KeyValuePair<int, int> kvp in currentHeroPosData)
            {
                req.TeamData.HeroTeamPosList.Add(new Gamelogic.HeroTeamPos()
                {
                    UserHeroId = kvp.Key,
                    TeamPosId = kvp.Value
                });
            }
            // The skill map may be null; when it is, no skill entries are sent.
            if (currentSkillPosData != null)
            {
                foreach (KeyValuePair<int, int> kvp in currentSkillPosData)
                {
                    MMLogger.Log(string.Format("current skill order --- hUserId = {0}, skill order = {1}", kvp.Key, kvp.Value));
                    req.TeamData.HeroSkillPosList.Add(new Gamelogic.HeroTeamPos()
                    {
                        UserHeroId = kvp.Key,
                        TeamPosId = kvp.Value
                    });
                }
            }
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFairArenaFightUpdate, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 9 请求战斗开始
        //请求战斗开始
        public static void ReqWarriorArenaBattleStart()
        {
            // Gated on FIGHT_WARRIOR; the log line and the send happen only when allowed.
            if(!User.Me.IsOperationAvailable(UserGameOperation.FIGHT_WARRIOR))
            {
                return;
            }
            MMLogger.Log("开始战斗 ");
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFairArenaFightStart, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 10 上传战斗胜利
        /// <summary>
        /// The win carries no data; only the protocol id reports the outcome.
        /// </summary>
        public static void ReqWarriorArenaBattleWin()
        {
            MMLogger.Log("战斗胜利 ");
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFairArenaFightNext, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region   9 上传战斗失败
        /// <summary>
        /// The loss likewise carries no data.
        /// </summary>
        public static void ReqWarriorArenaBattleLose()
        {
            MMLogger.Log("战斗失败 ");
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFairArenaFightFail, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 11 排行榜
        /// <summary>
        /// Asks for the warrior rank list with an empty message.
        /// </summary>
        public static void ReqWarriorRankList()
        {
            MMLogger.Log("排行榜 ");
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFairArenaFightRank, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 12 领取奖励
        /// <summary>
        /// Claims the warrior reward with an empty message.
        /// </summary>
        public static void ReqGetWarriorReward()
        {
            MMLogger.Log("领取奖励 ");
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFairArenaGetReward, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 13 上传一键战斗数据
        /// <summary>
        /// Runs the quick warrior battle with an empty message.
        /// </summary>
        public static void ReqWarriorFastBattle()
        {
            MMLogger.Log("一键勇士赛 ");
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFairArenaFightFast, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #endregion
        #region 装备上限

        //装备上限
        public static void ReqEquipCapExtendPageData()
        {
            // Asks for the equipment capacity page with an empty message.
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqEquipExtend, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 天赋界面
        //请求天赋评价列表
        public static void ReqHeroCommentPageData(int heroBaseId)
        {
            // Asks for the comment list of a hero template.
            Gamelogic.ReqHeroCommentPageData req = new Gamelogic.ReqHeroCommentPageData()
            {
                HeroBaseId = heroBaseId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetHeroCommentPage, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //请求送赞
        public static void ReqGiveHeroLikeData(int heroBaseId)
        {
            // Gives one like to a hero template.
            Gamelogic.ReqHeroCommentLikeHero req = new Gamelogic.ReqHeroCommentLikeHero()
            {
                HeroBaseId = heroBaseId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGiveHeroCommentLike, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //添加评价
        public static void ReqAddNewHeroComment(int heroBaseId, int userHeroId, string content)
        {
            // Posts a comment tied to a template and one of the player's own heroes.
            Gamelogic.ReqHeroCommentAdd req = new Gamelogic.ReqHeroCommentAdd()
            {
                HeroBaseId = heroBaseId,
                UserHeroId = userHeroId,
                Content = content
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqHeroCommentAdd, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //评论点赞
        public static void ReqHeroCommentOperation(int heroBaseId, int recordId, int operation)
        {
            Gamelogic.ReqHeroCommentOperationOne req = new Gamelogic.ReqHeroCommentOperationOne()
            {
                HeroBaseId = heroBaseId,//	英雄baseid
                RecordID = recordId,//	要操作的评论id
                MyOperation = operation//	-1 踩， 1 赞
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqHeroCommentOperationOne, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //评论翻页
        public static void ReqHeroCommentNextPage(int heroBaseId, int curPage)
        {
            Gamelogic.ReqHeroCommentNextPageData req = new Gamelogic.ReqHeroCommentNextPageData()
            {
                HeroBaseId = heroBaseId,//英雄baseid
                CurPage = curPage//当前页码
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqHeroCommentNextPageData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 攻略界面
        //请求组队情况页面数据
        public static void ReqTeamRecPageData(int heroBaseId)
        {
            // Asks for the team recommendation page of a hero template.
            Gamelogic.ReqHeroRecommendPageData req = new Gamelogic.ReqHeroRecommendPageData()
            {
                HeroBaseId = heroBaseId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqHeroRecommendPageData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //添加战绩
        public static void ReqAddNewHeroTeamRec(int heroBaseId, int userHeroId, string content)
        {
            // Posts a record together with the player's current attack team.
            Gamelogic.ReqHeroRecommendAdd req = new Gamelogic.ReqHeroRecommendAdd()
            {
                HeroBaseId = heroBaseId,
                UserHeroId = userHeroId,
                Content = content
            };

            // There are always five entries, for slots 1 to 5. Each carries the template id and
            // level of the hero there, or 0 and 0 when the slot is empty; unlike
            // ReqSendChatMessage, the slot number is set in both cases.
            for (int i = 0; i < 5; i++)
            {
                // Searches User.Me.GetHeroes directly for the hero whose attack slot is i + 1.
                HeroInfo info = User.Me.GetHeroes().FindInternal(t => t.GetTeamPosId(TeamPosType.ATTACK) == i + 1);
                Gamelogic.ShowUserHeroInfo heroInfo = new Gamelogic.ShowUserHeroInfo();
                if (info == null)
                {
                    heroInfo.HeroBaseID = 0;
                    heroInfo.Level = 0;
                    heroInfo.TeamPosId = i + 1;
                }
                else
                {
                    heroInfo.HeroBaseID = info.HeroTemplate.HeroId;
                    heroInfo.Level = info.Level;
                    heroInfo.TeamPosId = i + 1;
                }
                req.HeroList.Add(heroInfo);
            }

            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqHeroRecommendAdd, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //评论点赞
        public static void ReqHeroTeamRecOperation(int heroBaseId, int recordId, int operation)
        {
            Gamelogic.ReqHeroRecommendOperationOne req = new Gamelogic.ReqHeroRecommendOperationOne()
            {
                HeroBaseId = heroBaseId,//	英雄baseid
                RecordID = recordId,//	要操作的评论id
                MyOperation = operation//	-1 踩， 1 赞
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqHeroRecommendOperationOne, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //评论翻页
        public static void ReqHeroTeamRecNextPage(int heroBaseId, int curPage)
        {
            Gamelogic.ReqHeroRecommendNextPageData req = new Gamelogic.ReqHeroRecommendNextPageData()
            {
                HeroBaseId = heroBaseId,//英雄baseid
                CurPage = curPage//当前页码
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqHeroRecommendNextPageData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 心跳方法
        public static void HeartBeat()
        {
            // The heartbeat is an empty message under HealthyPlayer, sent with NO_WAITING.
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.HealthyPlayer, req, NetworkManager.GameMsgWaitType.NO_WAITING);
        }
        #endregion
        //开启装备碎片宝箱
        public static void ReqBoxOpenData(int boxId, int amount)
        {
            // Opens amount boxes of boxId.
            Gamelogic.ReqEquipBoxConvert req = new Gamelogic.ReqEquipBoxConvert()
            {
                UserId = User.Me.UserId,
                BoxId = boxId,
                Amount = amount,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqEquipBoxConvert, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //开启特殊挂机宝箱
        public static void ReqHangUpBoxOpenData(int boxId, int amount)
        {
            // Same fields as the equipment box, on ReqStageSpBoxConvert.
            Gamelogic.ReqStageSpBoxConvert req = new Gamelogic.ReqStageSpBoxConvert()
            {
                UserId = User.Me.UserId,
                BoxId = boxId,
                Amount = amount,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqStageSpBoxConvert, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #region 自动竞技场
        //获取自动竞技场页面
        public static void ReqGetAutoArenaMainPageData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Auto arena page, requested with the literal id 11901.
            MMSingleton<NetworkManager>.Instance.SendMsg(11901, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //选择阵容，参与自动竞技
        public static void ReqApplyAutoArenaBattle(int districtID, Dictionary<int, int> teamPosData, int petBaseId)
        {
            // Keyed like ReqSetAdvFighters: the key is a zero-based slot and the value a hero id,
            // sent as slot key + 1. Group and pet are set after the list.
            Gamelogic.ReqJoinPersonalBattle req = new Gamelogic.ReqJoinPersonalBattle();
            foreach (KeyValuePair<int, int> kvp in teamPosData)
            {
                req.HeroTeamPosList.Add(new Gamelogic.HeroTeamPos()
                {
                    UserHeroId = kvp.Value,
                    TeamPosId = kvp.Key + 1
                });
            }
            req.GroupId = districtID;
            req.PetId = petBaseId;
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqJoinPersonalBattle, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //查看我的阵容
        public static void ReqGetMyAutoArenaTeamData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetPersMyTopList, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //获取历届冠军
        public static void ReqGetChampionHonorData(int districtID)
        {
            // districtID is sent as GroupId.
            Gamelogic.ReqGetPersonalBattleOldTopList req = new Gamelogic.ReqGetPersonalBattleOldTopList();
            req.GroupId = districtID;
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetPersonalBattleOldTopList, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //更新阵容
        public static void ReqUpdateAutoArenaTeam(Dictionary<int, int> currentHeroPosData, Dictionary<int, int> currentSkillPosData)
        {
            Gamelogic.ReqUpdateHeroTeamPos req = new Gamelogic.ReqUpdateHeroTeamPos()
            {
                UserId = User.Me.UserId,
                TeamData = new Gamelogic.BattleTeamData()
            };
            // TeamType is fixed at 102. Both maps go from hero id to a slot or skill order, and
            // neither is null-checked.
            req.TeamData.TeamType = 102;
            foreach (KeyValuePair<int, int> kvp in currentHeroPosData)
            {
                req.TeamData.HeroTeamPosList.Add(new Gamelogic.HeroTeamPos()
                {
                    UserHeroId = kvp.Key,
                    TeamPosId = kvp.Value
                });
            }
            foreach (KeyValuePair<int, int> kvp in currentSkillPosData)
            {
                req.TeamData.HeroSkillPosList.Add(new Gamelogic.HeroTeamPos()
                {
                    UserHeroId = kvp.Key,
                    TeamPosId = kvp.Value
                });
            }

            // Logs each skill entry from the finished request, so the log shows exactly what will
            // be sent.
            for (int i = 0; i < req.TeamData.HeroSkillPosList.Count; i++)
            {
                MMLogger.Log(string.Format("客户端上传信息，userId-{0},skillPosId-{1}", req.TeamData.HeroSkillPosList[i].UserHeroId, req.TeamData.HeroSkillPosList[i].TeamPosId));

            }

            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqUpdatePersonalTeam, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //获取战报
        public static void ReqGetAutoArenaFightReplays()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for auto arena replays with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetPersonalBFights, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //播放某场战斗
        public static void ReqPlayAutoArenaReplay(int replayID, int replayMode)
        {
            Gamelogic.ReqGetOneReplayDetail req = new Gamelogic.ReqGetOneReplayDetail()
            {
                ReplayId = replayID
            };
            // ReplayMode is written before the send; there is no replay-watching check here.
            GS2CSHandler.BlackBoard.WriteInt("ReplayMode", replayMode);
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetPersonalOneReplayDetail, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求房间数据
        public static void ReqGetRoomFightMapData(int roomID)
        {
            // Asks for one room's result data by RoomId.
            Gamelogic.ReqGetOnePersonalBResultData req = new Gamelogic.ReqGetOnePersonalBResultData()
            {
                RoomId = roomID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetOnePersonalBResultData, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求某届某个房间的详情数据
        public static void ReqGetAutoArenaChampionDetail(int roundID, int roomID)
        {
            // roundID is sent as SectionId.
            Gamelogic.ReqGetPersonalBattleOldTopDetail req = new Gamelogic.ReqGetPersonalBattleOldTopDetail()
            {
                SectionId = roundID,
                RoomId = roomID,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqGetPersonalBattleOldTopDetail, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        //请求完成一条用户成就（运营服绑定用）
        public static void ReqUserBindAchievementFinish()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Sent with NO_WAITING and an empty body.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqEBindFirstTask, req, NetworkManager.GameMsgWaitType.NO_WAITING);
        }

        //发送日志给服务器，加道客户端  --- 细节调优
        public static void UploadClientLog(string content)
        {
            // content is wrapped in a SimpleMsg and sent with NO_WAITING.
            Gamelogic.SimpleMsg req = new Gamelogic.SimpleMsg()
            {
                Msg = content,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqLogUpload, req, NetworkManager.GameMsgWaitType.NO_WAITING);
        }

        #region 英雄特性
        //获取英雄特性择优结果数据
        public static void ReqGetSpeData(int heroId, int speId, bool isColorStone)
        {
            // isColorStone is passed through as IsColorStone.
            Gamelogic.ReqHeroTraitGet req = new Gamelogic.ReqHeroTraitGet()
            {
                UserId = User.Me.UserId,
                UserHeroID = heroId,
                TraitID = speId,
                IsColorStone = isColorStone
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqHeroTraitGet, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 战力加速
        //请求加速请求--根据人数
        public static void ReqFastFightPageData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the speed-up page with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFastPower, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //请求开始加速
        public static void ReqDoFastFight()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Starts the speed-up with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqFastPowerGet, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion

        #region 至尊赛
        //请求至尊赛主界面数据
        public static void ReqGetSeniorArenaWindowData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the senior arena page with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdvArenaPage, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //请求配置队伍
        public static void ReqSetSeniorArenaTeam(Gamelogic.BattleTeamData[] teamDatas)
        {
            Gamelogic.ReqSetAdvArenaFighters req = new Gamelogic.ReqSetAdvArenaFighters();
            // Each team in the array is added to TeamList in order.
            for (int i = 0; i < teamDatas.Length; i++)
            {
                req.TeamList.Add(teamDatas[i]);
            }
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdvArenaFightersSet, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求至尊赛开始战斗
        public static void ReqMatchSeniorArenaEnemies()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Starts matching with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdvArenaFightStart, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //选择敌人
        public static void ReqSelectSeniorArenaEnemy(int enemyID)
        {
            // Sends the chosen enemy id.
            Gamelogic.ReqSelectedAdvArenaEnemy req = new Gamelogic.ReqSelectedAdvArenaEnemy()
            {
                EnemyId = enemyID,
                UserId = User.Me.UserId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdvArenaEnemySelect, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //获取日冠军等数据
        public static void ReqGetSeniorArenaChampionShowData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the daily champion with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdvArenaRankOne, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //获取日排行列表数据
        public static void ReqGetSeniorArenaRankData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the daily rank list with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdvArenaRanList, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //获取排行领取奖励数据
        public static void ReqGetSeniorArenaRewardData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the rank reward data with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdvArenaRankPrize, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //获取至尊赛战报数据
        public static void ReqGetSeniorArenaFightRecordsData()
        {
            Gamelogic.ReqNull req = new Gamelogic.ReqNull();
            // Asks for the senior arena battle records with an empty message.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdvArenaEventList, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //获取某一场战斗
        public static void ReqGetSeniorArenaFightRecordDetail(int recordID)
        {
            // recordID is sent as MatchDetailId.
            Gamelogic.ReqGetOneMatchDetail req = new Gamelogic.ReqGetOneMatchDetail()
            {
                MatchDetailId = recordID
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdvArenaEvent, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求上传玩家的战斗结果
        public static void ReqGetSeniorArenaBattleResult()
        {
            // Reports the result using the shared NullReq.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdvArenaRet, NullReq, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        //请求播放战斗
        public static void ReqPlaySeniorArenaReplay(int replayID, int replayMode)
        {
            // Gated on FIGHT_WATCH_REPLAY, like the arena replay; ReplayMode is written only when
            // allowed.
            if(!User.Me.IsOperationAvailable(UserGameOperation.FIGHT_WATCH_REPLAY))
            {
                return;
            }
            Gamelogic.ReqGetOneReplayDetail req = new Gamelogic.ReqGetOneReplayDetail()
            {
                ReplayId = replayID
            };
            GS2CSHandler.BlackBoard.WriteInt("ReplayMode", replayMode);
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdvArenaReview, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        //请求放弃战斗
        public static void ReqGiveUpSeniorArenaResult()
        {
            // Gives up using the shared NullReq.
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqAdvArenaGiveup, NullReq, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
        #region 刻印
        /// <summary>
        /// Engraving level-up for one hero, sent through ReqHeroMarkingLevelUp.
        /// </summary>
        public static void ReqHeroEngravingLevelUp(int userHeroId)
        {
            Gamelogic.ReqHeroMarkingLevelUp req = new Gamelogic.ReqHeroMarkingLevelUp()
            {
                UserId = User.Me.UserId,
                UserHeroId = userHeroId,
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(Message.NetworkProtocol.ReqHeroMarkingLevelUp, req, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
        #endregion
    }
}
