/*
 * Sends requests for the fortress game mode to the game server through the NetworkManager
 * singleton, each with FORCE_WAITING. Empty-body requests share the single static NullReq
 * instance. Most grid operations read the current node from UIFortressWindowData, through
 * UserData.CurrentNodeId or GetCurrentNode(), so that UI data must be current before they are
 * called. Collections handed in are added element by element to the message's repeated fields, and
 * nothing is kept after the send.
 */
namespace BELVOLOR
{
    using Gamelogic;
    using MMLib;
    using MMLib.UI;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class CS2GSHandler_Fortress
    {
        /// <summary>
        /// Every empty request in this class passes this same object to SendMsg, so changing it
        /// would change every later empty request.
        /// </summary>
        protected static ReqNull NullReq = new ReqNull();

        public static void ReqFortressMainData()
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2e90, NullReq, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        /// <summary>
        /// teamPosData maps user hero id (key) to team position id (value), and each pair becomes
        /// one HeroTeamPos in enumeration order. For example, {101:1, 205:3} gives two entries:
        /// hero 101 at position 1 and hero 205 at position 3. An empty map sends an empty list, and
        /// petBaseId goes into PetId.
        /// </summary>
        public static void ReqEnterFortressGame(Dictionary<int, int> teamPosData, int petBaseId)
        {
            ReqSetFortressFighters message = new ReqSetFortressFighters {
                PetId = petBaseId
            };
            foreach (KeyValuePair<int, int> pair in teamPosData)
            {
                message.TeamPosDataList.Add(new HeroTeamPos { UserHeroId = pair.Key, TeamPosId = pair.Value });
            }
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2e91, message, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        /// <summary>
        /// Both maps are keyed by user hero id. Hero positions fill HeroTeamPosList and skill
        /// positions fill HeroSkillPosList; both use HeroTeamPos, so a skill slot is stored in
        /// TeamPosId. A new BattleTeamData is created first because both lists are filled right
        /// after.
        /// </summary>
        public static void ReqUpdateFortressTeam(Dictionary<int, int> currentHeroPosData, Dictionary<int, int> currentSkillPosData)
        {
            ReqUpdateModuleTeamPos message = new ReqUpdateModuleTeamPos {
                UserId = User.Me.UserId,
                TeamData = new BattleTeamData()
            };
            foreach (KeyValuePair<int, int> heroPair in currentHeroPosData)
            {
                message.TeamData.HeroTeamPosList.Add(new HeroTeamPos { UserHeroId = heroPair.Key, TeamPosId = heroPair.Value });
            }
            foreach (KeyValuePair<int, int> skillPair in currentSkillPosData)
            {
                message.TeamData.HeroSkillPosList.Add(new HeroTeamPos { UserHeroId = skillPair.Key, TeamPosId = skillPair.Value });
            }
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2e92, message, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqGotoNextNode(int nodeId, int nodeType)
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2e93, new ReqToNewFortressGrid { GridId = nodeId, GridType = nodeType }, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqFortressBattleReward()
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2ea5, NullReq, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqLeaveCurrentNode()
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2ea0, NullReq, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        /// <summary>
        /// The grid id comes from CurrentNodeId and ChooseKey is fixed at 4, whereas
        /// ReqSelectFortressRandomEvent takes ChooseKey from a FortressOptionType. A null
        /// selectedHeroIds sends an empty ChooseId list.
        /// </summary>
        public static void ReqTriggerFortressSpring(int operationId, List<int> selectedHeroIds)
        {
            ReqFortressGridOperation message = new ReqFortressGridOperation {
                GridId = UISingletonBaseData<UIFortressWindowData>.Instance.UserData.CurrentNodeId,
                OperateType = operationId,
                ChooseKey = 4
            };
            if (selectedHeroIds != null)
            {
                foreach (int heroId in selectedHeroIds)
                {
                    message.ChooseId.Add(heroId);
                }
            }
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2e9a, message, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        /// <summary>
        /// Only OperateType and the current grid id are set; ChooseKey and ChooseId keep their
        /// defaults.
        /// </summary>
        public static void ReqTriggerFortressBox(int operateId)
        {
            ReqFortressGridOperation message = new ReqFortressGridOperation {
                OperateType = operateId,
                GridId = UISingletonBaseData<UIFortressWindowData>.Instance.UserData.CurrentNodeId
            };
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2e9b, message, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqGetFortressStoreData()
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2e9c, NullReq, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqGetFortressBarrackData()
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2e9d, NullReq, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqFortressBuyGood(int goodId)
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2e9e, new ReqPurchaseFortressGood { UserId = User.Me.UserId, CommodityId = goodId }, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        /// <summary>
        /// This builds the same ReqPurchaseFortressGood as ReqFortressBuyGood, with the id in
        /// CommodityId; only the message id differs (0x2e9f here, 0x2e9e there).
        /// </summary>
        public static void ReqFortressBuyHero(int buyID)
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2e9f, new ReqPurchaseFortressGood { UserId = User.Me.UserId, CommodityId = buyID }, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqFortressGetMonster()
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2ea1, new ReqFortressGridOperation { GridId = UISingletonBaseData<UIFortressWindowData>.Instance.UserData.CurrentNodeId }, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        /// <summary>
        /// Unlike the other grid operations, the grid id comes from the caller rather than from
        /// CurrentNodeId.
        /// </summary>
        public static void ReqFortressTriggerRandomEvent(int nodeID)
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2eb0, new ReqFortressGridOperation { GridId = nodeID }, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        /// <summary>
        /// Each FortressHeroHpData is added as is to HeroesleftHp. The list must not be null,
        /// because foreach over null throws before anything is sent. An empty list sends no HP
        /// entries.
        /// </summary>
        public static void ReqFortressMonsterWin(List<FortressHeroHpData> heroLeftHpData)
        {
            ReqFortressGridBattle message = new ReqFortressGridBattle {
                GridId = UISingletonBaseData<UIFortressWindowData>.Instance.UserData.CurrentNodeId
            };
            foreach (FortressHeroHpData data in heroLeftHpData)
            {
                message.HeroesleftHp.Add(data);
            }
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2ea3, message, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqFortressEliteMonsterWin(List<FortressHeroHpData> heroLeftHpData)
        {
            ReqFortressGridBattle message = new ReqFortressGridBattle {
                GridId = UISingletonBaseData<UIFortressWindowData>.Instance.UserData.CurrentNodeId
            };
            foreach (FortressHeroHpData data in heroLeftHpData)
            {
                message.HeroesleftHp.Add(data);
            }
            MMLogger.Log("精英怪胜利");
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2ea4, message, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        /// <summary>
        /// This builds the same message as ReqFortressEliteMonsterWin and sends the same id 0x2ea4;
        /// the elite variant differs only by its log line.
        /// </summary>
        public static void ReqFortressBossWin(List<FortressHeroHpData> HPList)
        {
            ReqFortressGridBattle message = new ReqFortressGridBattle {
                GridId = UISingletonBaseData<UIFortressWindowData>.Instance.UserData.CurrentNodeId
            };
            foreach (FortressHeroHpData data in HPList)
            {
                message.HeroesleftHp.Add(data);
            }
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2ea4, message, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        /// <summary>
        /// This uses the same message shape as the win requests, filled from HPList, and is sent
        /// under 0x2ea6.
        /// </summary>
        public static void ReqFortressFightLose(List<FortressHeroHpData> HPList)
        {
            ReqFortressGridBattle message = new ReqFortressGridBattle {
                GridId = UISingletonBaseData<UIFortressWindowData>.Instance.UserData.CurrentNodeId
            };
            foreach (FortressHeroHpData data in HPList)
            {
                message.HeroesleftHp.Add(data);
            }
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2ea6, message, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqCheckFortressReviveCost()
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2eae, NullReq, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        /// <summary>
        /// Only ChooseId is filled, with heroID; GridId is left unset, unlike the other grid
        /// operations.
        /// </summary>
        public static void ReqMakeFortressRevive(int heroID)
        {
            ReqFortressGridOperation message = new ReqFortressGridOperation();
            message.ChooseId.Add(heroID);
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2eaf, message, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        /// <summary>
        /// The underlying int of optionType becomes ChooseKey. A null choosedIds sends an empty
        /// ChooseId list.
        /// </summary>
        public static void ReqSelectFortressRandomEvent(int operationId, FortressOptionType optionType, List<int> choosedIds)
        {
            ReqFortressGridOperation message = new ReqFortressGridOperation {
                GridId = UISingletonBaseData<UIFortressWindowData>.Instance.UserData.CurrentNodeId,
                OperateType = operationId,
                ChooseKey = (int) optionType
            };
            if (choosedIds != null)
            {
                foreach (int choosedId in choosedIds)
                {
                    message.ChooseId.Add(choosedId);
                }
            }
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2eb1, message, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        /// <summary>
        /// Both overloads send id 0x2eb2; the second also sets ChooseId to paramID.
        /// ReqDiscardFortressItem reuses this message type under 0x2eb3.
        /// </summary>
        public static void ReqUseFortressItem(int itemPositionID)
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2eb2, new ReqUseFortressItem { ItemUserId = itemPositionID, UserId = User.Me.UserId }, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqUseFortressItem(int itemPositionID, int paramID)
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2eb2, new ReqUseFortressItem { ItemUserId = itemPositionID, UserId = User.Me.UserId, ChooseId = paramID }, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        /// <summary>
        /// The message is built first, then the id is chosen from the current node's type.
        /// FortressNodeType.精英怪物 or 宝箱 sends 0x2ea7, 首领 sends 0x2ea8, and any other type sends
        /// nothing. GetCurrentNode() must return a node, since NodeId and NodeType are read
        /// unconditionally.
        /// </summary>
        public static void ReqChooseFightReward(int rewardIndex)
        {
            ReqFortressGridOperation reqMsg = new ReqFortressGridOperation();
            FortressNodeInfo currentNode = UISingletonBaseData<UIFortressWindowData>.Instance.GetCurrentNode();
            reqMsg.GridId = currentNode.NodeId;
            reqMsg.OperateType = rewardIndex;
            if ((currentNode.NodeType == FortressNodeType.精英怪物) || (currentNode.NodeType == FortressNodeType.宝箱))
            {
                MMLogger.Log("选择精英怪奖励");
                MMSingleton<NetworkManager>.Instance.SendMsg(0x2ea7, reqMsg, NetworkManager.GameMsgWaitType.FORCE_WAITING);
            }
            else if (currentNode.NodeType == FortressNodeType.首领)
            {
                MMLogger.Log("选择BOSS奖励");
                MMSingleton<NetworkManager>.Instance.SendMsg(0x2ea8, reqMsg, NetworkManager.GameMsgWaitType.FORCE_WAITING);
            }
        }

        /// <summary>
        /// This sends the same id 0x2eb4 and the same empty body as ReqExitFortressGame, so the
        /// server receives identical requests from both methods.
        /// </summary>
        public static void ReqGiveUpFortrss()
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2eb4, NullReq, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqOpenBossChestReward()
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2ea9, NullReq, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqDiscardFortressItem(int itemPositionID)
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2eb3, new ReqUseFortressItem { ItemUserId = itemPositionID, UserId = User.Me.UserId }, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }

        public static void ReqExitFortressGame()
        {
            MMSingleton<NetworkManager>.Instance.SendMsg(0x2eb4, NullReq, NetworkManager.GameMsgWaitType.FORCE_WAITING);
        }
    }
}
