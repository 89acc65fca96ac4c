/*
 * Routes each message that arrives from the game server to the client code that handles it, keyed
 * by a numeric message id. HandleMsgFromGS2CS is the single entry point. For ids named through
 * EMsgID, it decodes the protobuf payload right here with the matching generated parser and hands
 * the typed result to a method of this class. For blocks of raw numeric ids, it forwards the
 * untouched id and byte array to a feature-specific handler class that does its own decoding. A
 * few cases act directly instead: they update the scheduler's server time, open a
 * scrolling-message popup, or log before dispatching, and nothing is kept between calls.
 */
using Gamelogic;
using MMLib;
using Google.Protobuf;
using Google.Protobuf.Collections;
using UnityEngine;
using UnityEngine.UI;
using Message = Google.Protobuf.IMessage;

namespace BELVOLOR
{
    public partial class GS2CSHandler
    {
        /// <summary>
        /// Called once per incoming message with its id and its still-encoded body. Nothing here
        /// checks msgData for null or length. Google.Protobuf's ParseFrom throws on a null array
        /// and throws InvalidProtocolBufferException on malformed bytes, and since no case catches,
        /// that exception reaches the caller. A zero-length array is valid protobuf and decodes to
        /// a message whose fields all hold their defaults, so an empty body still reaches the
        /// handler as a normal message.
        /// </summary>
        public static void HandleMsgFromGS2CS(int msgId, byte[] msgData)
        {
            // There is no default label, so an id that matches no case is dropped silently with
            // nothing logged. Every label must be a distinct compile-time constant. If an EMsgID
            // value used below ever equals one of the literal numbers in a forwarding group, the
            // switch stops compiling, so check a new id against both kinds of label. C# cases
            // cannot fall through, so the order of the cases has no effect on which one runs.
            switch (msgId)
            {
                // EMsgID values are cast to int so they can sit beside plain integer labels in the
                // same switch; the login reply is decoded as ResLogin.
                case (int)(EMsgID.Msgid2CsResLogin):
                    // ParseFrom finishes before the handler is called. A decode failure therefore
                    // throws here, and the login handler never sees a partially read message; the
                    // same holds for every decode-then-call case below.
                    EMsgToCsfromGsLogin(ResLogin.Parser.ParseFrom(msgData));
                    break;
                // Ids in this block are not decoded here. GS2CSHandler_Hero.HandleMessage receives
                // the same id and raw bytes and does its own parsing. Adding an id for that
                // feature means adding a label here and also making that handler accept it, or the
                // message is lost there instead of here.
                case 111102:
                case 111103:
                case 111107:
                case 111108:
                case 111114:
                case 111115:
                case 111117:
                case 111136:
                    GS2CSHandler_Hero.HandleMessage(msgId, msgData);
                    break;
                // The decoded ServerTime is pushed straight into the ScheduleManager singleton;
                // this case keeps no copy of its own.
                case (int)(EMsgID.Msgid2CsServerTime):
                    var serverTimeInfo = ResServerTime.Parser.ParseFrom(msgData);
                    ScheduleManager.Instance.SetServerTime(serverTimeInfo.ServerTime);
                    break;
                // A broadcast text notice: only the Msg text comes from the server, while the
                // display settings are chosen on the client.
                case (int)(EMsgID.Msgid2CsScrollMsgNtf):
                    var msgFromServer = SimpleMsg.Parser.ParseFrom(msgData);
                    var msgPopupData = new ServerScrollMsgPopupData();
                    msgPopupData.MsgContent = msgFromServer.Msg;
                    // LoopTimes and Speed are set to the constants 5 and 90f for every notice,
                    // whatever the server sends, so changing them here changes all scrolling
                    // notices alike.
                    msgPopupData.LoopTimes = 5;
                    msgPopupData.Speed = 90f;
                    // A new ServerScrollMsgPopupData is built for each notice and passed to
                    // OpenWindow, so each call hands the window its own content object instead of
                    // mutating a shared one.
                    DQWindowManager.Instance.OpenWindow<UIServerScrollMsgPopup>(msgPopupData);
                    break;
                // Decoded as ResNotifyLantern and handed to its own handler, like the other
                // single-id cases.
                case (int) (EMsgID.Msgid2CsResNotifyLantern):
                    EMsgToCsfromGsNotifyLantern(ResNotifyLantern.Parser.ParseFrom(msgData));
                    break;
                // Fourteen ids go to the equipment handler. 111208 and 111211 are absent from the
                // run 111201 to 111216, so they only reach a handler if an EMsgID label elsewhere
                // in this switch happens to equal them.
                case 111201:
                case 111202:
                case 111203:
                case 111204:
                case 111205:
                case 111206:
                case 111207:
                case 111209:
                case 111210:
                case 111212:
                case 111213:
                case 111214:
                case 111215:
                case 111216:
                    GS2CSHandler_Equip.HandleMessage(msgId, msgData);
                    break;
                // Stage-clear and boss-challenge replies each get their own parser type and
                // handler method.
                case (int)EMsgID.Msgid2CsPassStage:
                    EMsgToCsfromGsPassStage(ResPassStage.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsChallengeBoss:
                    EMsgToCsfromGsChallengeBoss(ResChallengeBoss.Parser.ParseFrom(msgData));
                    break;
                // The six consecutive ids 111671 to 111676 are forwarded raw to the tavern
                // handler.
                case 111671:
                case 111672:
                case 111673:
                case 111674:
                case 111675:
                case 111676:
                    GS2CSHandler_Tavern.HandleMessage(msgId, msgData);
                    break;
                // The seven consecutive ids 111651 to 111657 are forwarded raw to the summon
                // handler.
                case 111651:
                case 111652:
                case 111653:
                case 111654:
                case 111655:
                case 111656:
                case 111657:
                    GS2CSHandler_Summon.HandleMessage(msgId, msgData);
                    break;
                // The variable named count holds the whole UnReceiveSign message, not a number.
                // Its Amount is written to the log before the message is stored through
                // SetUnReceivedSign, making this one of only two cases in the switch that log.
                case (int)EMsgID.Msgid2CsUnReceiveSign:
                    var count = UnReceiveSign.Parser.ParseFrom(msgData);
                    MMLogger.Log("------------剩余数量--------------   " + count.Amount);
                    SetUnReceivedSign(count);
                    break;
                // User name and icon replies decode to their own Res types and reach separate
                // handlers.
                case (int)EMsgID.Msgid2CsSetUserName:
                    EMsgToCsfromGsSetUserName(ResSetUserName.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsSetUserIcon:
                    EMsgToCsfromGsSetUserIcon(ResSetUserIcon.Parser.ParseFrom(msgData));
                    break;
                // Hero fragment conversion, breakdown and team position replies each decode to a
                // dedicated Res type.
                case (int)EMsgID.Msgid2CsHeroFragmentConvert:
                    EMsgToCsfromGsHeroFragmentConvert(ResHeroFragmentConvert.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsHeroBreakDown:
                    EMsgToCsfromGsHeroBreakDown(ResHeroBreakDown.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsUpdateHeroTeamPos:
                    EMsgToCsfromGsUpdateHeroTeamPos(ResUpdateHeroTeamPos.Parser.ParseFrom(msgData));
                    break;
                // The five consecutive ids 111341 to 111345 go to the task handler.
                case 111341:
                case 111342:
                case 111343:
                case 111344:
                case 111345:
                    GS2CSHandler_Task.HandleMessage(msgId, msgData);
                    break;
                // Store replies are decoded here. The common-store refresh uses ResRefreshStore,
                // while common and other goods purchases use separate parsers and handlers.
                case (int)(EMsgID.Msgid2CsGetStoreData):
                    EMsgToCsfromGsGetStoreData(ResGetStoreData.Parser.ParseFrom(msgData));
                    break;
                case (int)(EMsgID.Msgid2CsRefreshCommonStore):
                    EMsgToCsfromGsRefreshCommonStore(ResRefreshStore.Parser.ParseFrom(msgData));
                    break;
                case (int)(EMsgID.Msgid2CsPurchaseCommonGood):
                    EMsgToCsfromGsPurchaseCommonGood(ResPurchaseCommonGood.Parser.ParseFrom(msgData));
                    break;
                case (int)(EMsgID.Msgid2CsPurchaseOtherGood):
                    EMsgToCsfromGsPurchaseOtherGood(ResPurchaseOtherGood.Parser.ParseFrom(msgData));
                    break;
                // Mail list and reward-claim replies, each with its own message type.
                case (int)(EMsgID.Msgid2CsGetMailList):
                    EMsgToCsfromGsGetMailList(ResGetMailList.Parser.ParseFrom(msgData));
                    break;
                case (int)(EMsgID.Msgid2CsGetOneMailRewards):
                    EMsgToCsfromGsGetOneMailRewards(ResGetOneMailRewards.Parser.ParseFrom(msgData));
                    break;
                case (int)(EMsgID.Msgid2CsGetAllMailRewards):
                    EMsgToCsfromGsGetAllMailRewards(ResGetAllMailRewards.Parser.ParseFrom(msgData));
                    break;
                // Deleting mails decodes the reply with the same ResGetMailList parser as fetching
                // the list, so the delete handler receives a full mail-list message. The parser
                // chosen for any id must match the type the server encodes for it, because
                // protobuf bytes carry no type name.
                case (int)(EMsgID.Msgid2CsDelMails):
                    EMsgToCsfromGsDelMails(ResGetMailList.Parser.ParseFrom(msgData));
                    break;
                // Nine arena ids: 111851 to 111857, then 111859 and 111860, with 111858 skipped.
                case 111851:
                case 111852:
                case 111853:
                case 111854:
                case 111855:
                case 111856:
                case 111857:
                case 111859:
                case 111860:
                    GS2CSHandler_Arena.HandleMessage(msgId, msgData);
                    break;
                // Replay detail reply, decoded as ResGetOneReplayDetail; the personal-battle
                // replay case further down reuses this type.
                case (int)(EMsgID.Msgid2CsGetOneReplayDetail):
                    EMsgToCsfromGsGetOneReplayDetail(ResGetOneReplayDetail.Parser.ParseFrom(msgData));
                    break;
                // 111621 to 111627 plus 111863 go to the train tower handler. 111863 sits just
                // above the arena block numerically, yet moving it into that group would change
                // which handler class sees it.
                case 111621:
                case 111622:
                case 111623:
                case 111624:
                case 111625:
                case 111626:
                case 111627:
                case 111863:
                    GS2CSHandler_TrainTower.HandleMessage(msgId, msgData);
                    break;
                // Ticket page and ticket purchase replies; the handler names add the word Module
                // that the enum names lack.
                case (int)(EMsgID.Msgid2CsPurchaseTicketPage):
                    EMsgToCsfromGsGetPurchaseModuleTicketPage(ResPurchaseTicketPage.Parser.ParseFrom(msgData));
                    break;
                case (int)(EMsgID.Msgid2CsPurchaseTicket):
                    EMsgToCsfromGsPurchaseModuleTicket(ResPurchaseTicket.Parser.ParseFrom(msgData));
                    break;
                // All seven king-task replies are decoded here rather than forwarded. The handler
                // names do not always mirror the enum names; for example, KingTaskStartTask
                // reaches EMsgToCsfromGsKingTaskStart and KingTaskAcceptTask reaches
                // EMsgToCsfromGsKingTaskAcceTask.
                case (int)(EMsgID.Msgid2CsKingTaskData):
                    EMsgToCsfromGsGetKingTaskData(ResGetKingTaskData.Parser.ParseFrom(msgData));
                    break;
                case (int)(EMsgID.Msgid2CsKingTaskSetLock):
                    EMsgToCsfromGsSetKingTaskLock(ResSetKingTaskLock.Parser.ParseFrom(msgData));
                    break;
                case (int)(EMsgID.Msgid2CsKingTaskGetNewTask):
                    EMsgToCsfromGsKingTaskGetNewTask(ResKingTaskGetNewTask.Parser.ParseFrom(msgData));
                    break;
                case (int)(EMsgID.Msgid2CsKingTaskStartTask):
                    EMsgToCsfromGsKingTaskStart(ResKingTaskStart.Parser.ParseFrom(msgData));
                    break;
                case (int)(EMsgID.Msgid2CsKingTaskAcceptTask):
                    EMsgToCsfromGsKingTaskAcceTask(ResKingTaskAcceTask.Parser.ParseFrom(msgData));
                    break;
                case (int)(EMsgID.Msgid2CsKingTaskReceive):
                    EMsgToCsfromGsKingTaskReceive(ResKingTaskReceive.Parser.ParseFrom(msgData));
                    break;
                case (int)(EMsgID.Msgid2CsKingTaskRefresh):
                    EMsgToCsfromGsKingTaskRefresh(ResKingTaskRefresh.Parser.ParseFrom(msgData));
                    break;
                // Instance page, battle start, sweep and win replies. The sweep reply,
                // ResStartInstanceSweep, is handed to a method named for rush data.
                case (int)(EMsgID.Msgid2CsGetInstanceData):
                    EMsgToCsfromGsGetInstancePageData(ResGetInstanceData.Parser.ParseFrom(msgData));
                    break;
                case (int)(EMsgID.Msgid2CsStartInstanceBattle):
                    EMsgToCsfromGsGetInstanceStartBattleData(ResStartInstanceBattle.Parser.ParseFrom(msgData));
                    break;
                case (int)(EMsgID.Msgid2CsStartInstanceSweep):
                    EMsgToCsfromGsGetInstanceRushData(ResStartInstanceSweep.Parser.ParseFrom(msgData));
                    break;
                case (int)(EMsgID.Msgid2CsInstanceWin):
                    EMsgToCsfromGsGetInstanceWinData(ResInstanceWin.Parser.ParseFrom(msgData));
                    break;
                // The twelve consecutive ids 112101 to 112112 go to the friend handler.
                case 112101:
                case 112102:
                case 112103:
                case 112104:
                case 112105:
                case 112106:
                case 112107:
                case 112108:
                case 112109:
                case 112110:
                case 112111:
                case 112112:
                    GS2CSHandler_Friend.HandleMessage(msgId, msgData);
                    break;
                // The thirteen consecutive ids 112001 to 112013 go to the tutorial handler.
                case 112001:
                case 112002:
                case 112003:
                case 112004:
                case 112005:
                case 112006:
                case 112007:
                case 112008:
                case 112009:
                case 112010:
                case 112011:
                case 112012:
                case 112013:
                    GS2CSHandler_Tutorial.HandleMessage(msgId, msgData);
                    break;
                // Chat ids: 112151 to 112156 without 112153, plus 112229, which lies well outside
                // that run.
                case 112151:
                case 112152:
                case 112154:
                case 112155:
                case 112156:
                case 112229:
                    GS2CSHandler_Chat.HandleMessage(msgId, msgData);
                    break;
                // Diamond purchase flow: page data, order creation (decoded as ResBuyOrder) and
                // the purchase result each reach their own handler.
                case (int)EMsgID.Msgid2CsGetDiamondBuyPage:
                    EMsgToCsfromGsGetDiamondBuyPage(ResGetDiamondBuyPage.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsBuyDiamondOrder:
                    EMsgToCsfromGsBuyDiamondOrder(ResBuyOrder.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsBuyDiamond:
                    EMsgToCsfromGsBuyDiamond(ResBuyDiamond.Parser.ParseFrom(msgData));
                    break;
                // Gold-redeem page and redeem replies, decoded with separate types.
                case (int)EMsgID.Msgid2CsGetRedeemGoldPageData:
                    EMsgToCsfromGsGetRedeemGoldPageData(ResGetRedeemGoldPageData.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsReqRedeemGold:
                    EMsgToCsfromGsReqRedeemGold(ResRedeemGold.Parser.ParseFrom(msgData));
                    break;
                // Hero capacity page and capacity extension replies.
                case (int)EMsgID.Msgid2CsHeroCapPageData:
                    EMsgToCsfromGsHeroCapPageData(ResHeroCapPageData.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsHeroCapExtend:
                    EMsgToCsfromGsHeroCapExtend(ResHeroCapExtend.Parser.ParseFrom(msgData));
                    break;
                // The leave notification decodes as NotifyUserLeave rather than a Res type.
                case (int)(EMsgID.Msgid2CsResNotifyUserLeave):
                    EMsgToCsfromGsNotifyUserLeave(NotifyUserLeave.Parser.ParseFrom(msgData));
                    break;
                // Twenty-seven ids go to the adventure handler. They are 111104, which sits among
                // the hero ids numerically but is not in the hero block, and a run from 111800 to
                // 111831 with gaps at 111808, 111817, 111823 and 111827 to 111829.
                case 111104:
                case 111800:
                case 111801:
                case 111802:
                case 111803:
                case 111804:
                case 111805:
                case 111806:
                case 111807:
                case 111809:
                case 111810:
                case 111811:
                case 111812:
                case 111813:
                case 111814:
                case 111815:
                case 111816:
                case 111818:
                case 111819:
                case 111820:
                case 111821:
                case 111822:
                case 111824:
                case 111825:
                case 111826:
                case 111830:
                case 111831:
                    GS2CSHandler_Adventure.HandleMessage(msgId, msgData);
                    break;
                // Wish pool data, call and refresh replies.
                case (int)(EMsgID.Msgid2CsGetWishPoolData):
                    EMsgToCsfromGsGetWishPoolData(ResGetWishPoolData.Parser.ParseFrom(msgData));
                    break;
                case (int)(EMsgID.Msgid2CsWishPoolCall):
                    EMsgToCsfromGsWishPoolCall(ResWishPoolCall.Parser.ParseFrom(msgData));
                    break;
                case (int)(EMsgID.Msgid2CsWishPoolRefresh):
                    EMsgToCsfromGsWishPoolRefresh(ResWishPoolRefresh.Parser.ParseFrom(msgData));
                    break;
                // Hero exchange consume, call, make and target replies, each decoded here with its
                // own type.
                case (int)(EMsgID.Msgid2CsHeroExchangeConsume):
                    EMsgToCsfromGsHeroExchangeConsume(ResHeroExchangeConsume.Parser.ParseFrom(msgData));
                    break;
                case (int)(EMsgID.Msgid2CsHeroExchangeCall):
                    EMsgToCsfromGsHeroExchangeCall(ResHeroExchangeCall.Parser.ParseFrom(msgData));
                    break;
                case (int)(EMsgID.Msgid2CsHeroExchangMake):
                    EMsgToCsfromGsHeroExchangeMake(ResHeroExchangeMake.Parser.ParseFrom(msgData));
                    break;
                case (int)(EMsgID.Msgid2CsHeroExchangeSelectTarget):
                    EMsgToCsfromGsHeroExchangeTarget(ResHeroTargetExchange.Parser.ParseFrom(msgData));
                    break;
                // The rarity exchange ids reuse the plain exchange types ResHeroExchangeConsume,
                // ResHeroExchangeCall and ResHeroExchangeMake, so both flows decode the same wire
                // shape. They still go to separate Rarity handler methods, keeping their client
                // handling apart.
                case (int)(EMsgID.Msgid2CsHeroRarityExchangeConsume):
                    // Logs a fixed line before decoding, so the log entry appears even when the
                    // parse that follows throws.
                    MMLogger.Log("收到钻石置换数据请求");
                    EMsgToCsfromGsHeroRarityExchangeConsume(ResHeroExchangeConsume.Parser.ParseFrom(msgData));
                    break;
                case (int)(EMsgID.Msgid2CsHeroRarityExchangeCall):
                    EMsgToCsfromGsHeroRarityExchangeCall(ResHeroExchangeCall.Parser.ParseFrom(msgData));
                    break;
                case (int)(EMsgID.Msgid2CsHeroRarityExchangeMake):
                    EMsgToCsfromGsHeroRarityExchangeMake(ResHeroExchangeMake.Parser.ParseFrom(msgData));
                    break;
                // Artifact level-up, exchange and check replies.
                case (int)(EMsgID.Msgid2CsArtifactLevelUp):
                    EMsgToCsfromGsArtifactLevelUp(ResArtifactLevelUp.Parser.ParseFrom(msgData));
                    break;
                case (int)(EMsgID.Msgid2CsArtifactExchange):
                    EMsgToCsfromGsArtifactExchange(ResArtifactExchange.Parser.ParseFrom(msgData));
                    break;
                case (int)(EMsgID.Msgid2CsArtifactCheck):
                    EMsgToCsfromGsArtifactCheck(ResArtifactCheck.Parser.ParseFrom(msgData));
                    break;
                // Remaining-seconds check reply, decoded as ResCheckLeftSec.
                case (int)(EMsgID.Msgid2CsCheckLeftSec):
                    EMsgToCsfromGsCheckLeftSec(ResCheckLeftSec.Parser.ParseFrom(msgData));
                    break;
                // Guild replies are decoded here rather than forwarded; page data and detail info
                // use their own types.
                case (int)EMsgID.Msgid2CsGuildPageData:
                    EMsgToCsfromGsGuildPageData(ResGuildPageData.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGuildDetailInfo:
                    EMsgToCsfromGsGuildDetailInfo(ResGuildDetailInfo.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGuildSign:
                    EMsgToCsfromGsGuildSign(ResGuildSign.Parser.ParseFrom(msgData));
                    break;
                // Building and joining a guild both decode as ResGuildPageData, the same type as
                // the page-data reply, so those handlers receive a full page state rather than a
                // bare status.
                case (int)EMsgID.Msgid2CsGuildBuild:
                    EMsgToCsfromGsGuildBuild(ResGuildPageData.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGetGuildList:
                    EMsgToCsfromGsGetGuildList(ResGetGuildList.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsJoinGuild:
                    EMsgToCsfromGsJoinGuild(ResGuildPageData.Parser.ParseFrom(msgData));
                    break;
                // Setting change, kick-out, admin change, impeach, cancel-impeach and quit replies
                // all decode as the generic ResStatus, each reaching its own handler.
                case (int)EMsgID.Msgid2CsGuildSettingChange:
                    EMsgToCsfromGsGuildSettingChange(ResStatus.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGuildKickOut:
                    EMsgToCsfromGsGuildKickOut(ResStatus.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGuildAdmin:
                    EMsgToCsfromGsGuildAdmin(ResStatus.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGuildLeaderChange:
                    EMsgToCsfromGsGuildLeaderChange(ResGuildLeaderChange.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGuildImpeach:
                    EMsgToCsfromGsGuildImpeach(ResStatus.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGuildCancelImpeach:
                    EMsgToCsfromGsGuildCancelImpeach(ResStatus.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGuildQuit:
                    EMsgToCsfromGsGuildQuit(ResStatus.Parser.ParseFrom(msgData));
                    break;
                // Member list and technology page replies.
                case (int)EMsgID.Msgid2CsGuildMembersPage:
                    EMsgToCsfromGsGuildMembersPage(ResGuildMembersPage.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGuildTechPage:
                    EMsgToCsfromGsGuildTechPage(ResGuildTechPage.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGuildNotifyKickOut:
                    EMsgToCsfromGsGuildNotifyKickOut(ReqStatus.Parser.ParseFrom(msgData));
                    break;
                // Technology level-up, reset-cost info and reset replies, each with a dedicated
                // type.
                case (int)EMsgID.Msgid2CsGuildTechLevelUp:
                    EMsgToCsfromGsGuildTechLevelUp(ResGuildTechLevelUp.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGuildTechResetCostInfo:
                    EMsgToCsfromGsGuildTechResetCostInfo(ResGuildTechResetCostInfo.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGuildTechReset:
                    EMsgToCsfromGsGuildTechReset(ResGuildTechReset.Parser.ParseFrom(msgData));
                    break;
                // The largest forwarding block, which goes entirely to GS2CSHandler_Activity. It
                // covers 111009 and 111010, ids spread across 111501 to 111600 with many gaps, and
                // 112300, 112301 and 112305 to 112308. Any id left out of these lists is not seen
                // by the activity handler.
                case 111009:
                case 111010:
                case 111501:
                case 111502:
                case 111503:
                case 111504:
                case 111505:
                case 111520:
                case 111521:
                case 111522:
                case 111523:
                case 111524:
                case 111525:
                case 111526:
                case 111540:
                case 111541:
                case 111542:
                case 111543:
                case 111544:
                case 111545:
                case 111546:
                case 111547:
                case 111548:
                case 111550:
                case 111551:
                case 111552:
                case 111553:
                case 111555:
                case 111559:
                case 111560:
                case 111561:
                case 111562:
                case 111563:
                case 111564:
                case 111565:
                case 111567:
                case 111568:
                case 111569:
                case 111570:
                case 111571:
                case 111572:
                case 111573:
                case 111581:
                case 111582:
                case 111584:
                case 111585:
                case 111587:
                case 111588:
                case 111589:
                case 111590:
                case 111591:
                case 111592:
                case 111595:
                case 111596:
                case 111597:
                case 111598:
                case 111599:
                case 111600:
                case 112300:
                case 112301:
                case 112305:
                case 112306:
                case 112307:
                case 112308:
                    GS2CSHandler_Activity.HandleMessage(msgId, msgData);
                    break;
                // 112260 to 112262 and 112270 to 112278 go to the guild battle handler.
                case 112260:
                case 112261:
                case 112262:
                case 112270:
                case 112271:
                case 112272:
                case 112273:
                case 112274:
                case 112275:
                case 112276:
                case 112277:
                case 112278:
                    GS2CSHandler_GuildBattle.HandleMessage(msgId, msgData);
                    break;
                // Fair arena replies decode with FairArena message types but are handed to methods
                // named WarriorArena, so a search for one name will not find the other.
                case (int)EMsgID.Msgid2CsJoinFairArenaBattle:
                    EMsgToCsfromGsJoinWarriorArenaBattle(ResJoinFairArenaBattle.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGetFairArenaPageData:
                    EMsgToCsfromGsGetWarriorArenaPageData(ResGetFairArenaPageData.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGetFairHeroSuitData:
                    EMsgToCsfromGsGetWarriorArenaHeroSuitData(ResGetFairHeroSuitData.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsSaveFairHeroData:
                    EMsgToCsfromGsSaveWarriorArenaHeroData(ResSaveFairHeroData.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGetFairArenaEnemyData:
                    EMsgToCsfromGsGetWarriorArenaEmeryData(ResGetFairArenaEnemyData.Parser.ParseFrom(msgData));
                    break;
                // The team update reuses ResUpdateModuleTeamPos, the same type as the PVP team
                // update further down, while keeping its own handler.
                case (int)EMsgID.Msgid2CsUpdateFairArenaTeam:
                    EMsgToCsfromGsUpdateFairArenaTeam(ResUpdateModuleTeamPos.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsStartFairArenaBattle:
                    EMsgToCsfromGsStartFairArenaBattle(ResStartFairArenaBattle.Parser.ParseFrom(msgData));
                    break;
                // Win, lose, rank, reward and fast-battle replies each use their own fair arena
                // type.
                case (int)EMsgID.Msgid2CsGetFairArenaBattleWinData:
                    EMsgToCsfromGsGetWarriorArenaBattleWinData(ResFairArenaBattleWin.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGetFairArenaBattleLoseData:
                    EMsgToCsfromGsGetWarriorArenaBattleLoseData(ResFairArenaBattleLose.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGetFairArenaRank:
                    EMsgToCsfromGsGetWarriorArenaRank(ResFairArenaRank.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGetFairArenaReward:
                    EMsgToCsfromGsGetWarriorArenaReward(ResFairArenaRewards.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGetFairArenaFastBattleReward:
                    EMsgToCsfromGsGetWarriorArenaFastBattleReward(ResFairArenaFastConsume.Parser.ParseFrom(msgData));
                    break;
                // Guild boss page and ranking replies, with current and past rankings decoded
                // separately.
                case (int)EMsgID.Msgid2CsGetGuildBossPageData:
                    EMsgToCsfromGsGetGuildBossPageData(ResGetGuildBossPageData.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGuildBossCurRankData:
                    EMsgToCsfromGsGuildBossCurRankData(ResGuildBossCurRankData.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGuildBossOldRankData:
                    EMsgToCsfromGsGuildBossOldRankData(ResGuildBossOldRankData.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGetGuildBossCurDetail:
                    EMsgToCsfromGsGetGuildBossCurDetail(ResGetGuildBossCurDetail.Parser.ParseFrom(msgData));
                    break;
                // Starting a guild boss battle decodes as ResGetGuildBossCurDetail, the same type
                // as the current-detail reply, but reaches a separate handler.
                case (int)EMsgID.Msgid2CsStartGuildBossBattle:
                    EMsgToCsfromGsStartGuildBossBattle(ResGetGuildBossCurDetail.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsOverGuildBossBattle:
                    EMsgToCsfromGsOverGuildBossBattle(ResOverGuildBossBattle.Parser.ParseFrom(msgData));
                    break;
                // Equipment capacity extension page, decoded as ResEquipCapExtend.
                case (int)EMsgID.Msgid2CsEquipCapExtendPageData:
                    EMsgToCsfromGsEquipExtendPageData(ResEquipCapExtend.Parser.ParseFrom(msgData));
                    break;
                // Hero comment page, commit and like replies.
                case (int)EMsgID.Msgid2CsHeroCommentPageData:
                    EMsgToCsfromGsHeroCommentPageData(ResHeroCommentPageData.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsHeroCommentCommitOne:
                    EMsgToCsfromGsHeroCommentOperationData(ResHeroCommentOperationOne.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsHeroCommentLikeOne:
                    EMsgToCsfromGsGiveHeroLikeData(ResHeroCommentLikeHero.Parser.ParseFrom(msgData));
                    break;
                // The normal and hot comment page replies both decode as ResHeroCommentPageData
                // and reach the same handler. That handler gets only the message, not msgId, so it
                // cannot tell from its argument which list it was sent.
                case (int)EMsgID.Msgid2CsHeroCommentHotPageData:
                    EMsgToCsfromGsHeroCommentPageData(ResHeroCommentPageData.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsHeroCommentNextPageData:
                    EMsgToCsfromGsHeroCommentNextPageData(ResHeroCommentNextPageData.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGetHeroRecommendPageData:
                    EMsgToCsfromGsGetHeroRecommendPageData(ResHeroRecommendPageData.Parser.ParseFrom(msgData));
                    break;
                // As with comments, the normal and hot recommendation pages share
                // ResHeroRecommendPageData and one handler.
                case (int)EMsgID.Msgid2CsGetHeroHotRecommendPageData:
                    EMsgToCsfromGsGetHeroRecommendPageData(ResHeroRecommendPageData.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsHeroRecommendOperationOne:
                    EMsgToCsfromGsHeroRecommendOperationOne(ResHeroRecommendOperationOne.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsHeroRecommendNextPageData:
                    EMsgToCsfromGsHeroRecommendNextPageData(ResHeroRecommendNextPageData.Parser.ParseFrom(msgData));
                    break;
                // Base and drop show replies both decode as ResGetHangUpShow but go to separate
                // handlers; the two reward replies use distinct types.
                case (int)EMsgID.Msgid2CsHangUpBaseShow:
                    EMsgToCsfromGsGetHangUpBaseShow(ResGetHangUpShow.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsHangUpBaseRewards:
                    EMsgToCsfromGsGetHangUpBaseRewards(ResGetHangUpBaseRewards.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsHangUpDropShow:
                    EMsgToCsfromGsGetHangUpDropShow(ResGetHangUpShow.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsHangUpDropRewards:
                    EMsgToCsfromGsGetHangUpDropRewards(ResGetHangUpDropRewards.Parser.ParseFrom(msgData));
                    break;
                // Box opening decodes as ResEquipBoxConvert and the hang-up box as
                // ResStageSpBoxConvert.
                case (int)EMsgID.Msgid2CsBoxOpen:
                    EMsgToCsfromGsGetBoxOpenData(ResEquipBoxConvert.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsHangUpBoxOpen:
                    EMsgToCsfromGsGetHangUpBoxOpenData(ResStageSpBoxConvert.Parser.ParseFrom(msgData));
                    break;
                // Personal battle replies: EMsgID names them Pvp or Personal, and the handler
                // names use PersonalBattle.
                case (int)EMsgID.Msgid2CsPvpPageData:
                    EMsgToCsfromGsGetPersonalBattlePageData(ResPersonalBattlePageData.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsJoinPvpBattle:
                    EMsgToCsfromGsJoinPersonalBattle(ResJoinPersonalBattle.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGetPersonalReplayList:
                    EMsgToCsfromGsGetPersonalReplayList(ResGetPersonalOwnRecords.Parser.ParseFrom(msgData));
                    break;
                // The personal replay detail reuses ResGetOneReplayDetail, the type of the replay
                // case above, but has its own handler.
                case (int)EMsgID.Msgid2CsGetPersonalBreplayDetail:
                    EMsgToCsfromGsGetPersonalBreplayDetail(ResGetOneReplayDetail.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGetOnePersonalBResultData:
                    EMsgToCsfromGsGetOnePersonalBresultData(ResGetOnePersonalBResultData.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsUpdatePvpTeamPos:
                    EMsgToCsfromGsPersonalBattleUpdateHeroTeamPos(ResUpdateModuleTeamPos.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGetPersonalBattleOldTopList:
                    EMsgToCsfromGsGetPersonalBattleOldTopList(ResGetPersonalBattleOldTopList.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGetPvpTeamData:
                    EMsgToCsfromGsGetPersonalBattleCurTeamData(ResGetPersonalBattleCurTeamData.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsGetPersonalBattleOldTopDetail:
                    EMsgToCsfromGsGetPersonalBattleOldTopDetail(ResGetPersonalBattleOldTopDetail.Parser.ParseFrom(msgData));
                    break;
                // 111920 to 111923, 111930 to 111945 and 111950 to 111956 go to the fortress
                // handler.
                case 111920:
                case 111921:
                case 111922:
                case 111923:
                case 111930:
                case 111931:
                case 111932:
                case 111933:
                case 111934:
                case 111935:
                case 111936:
                case 111937:
                case 111938:
                case 111939:
                case 111940:
                case 111941:
                case 111942:
                case 111943:
                case 111944:
                case 111945:
                case 111950:
                case 111951:
                case 111952:
                case 111953:
                case 111954:
                case 111955:
                case 111956:
                    GS2CSHandler_Fortress.HandleMessage(msgId, msgData);
                    break;
                // Pet ids: 111150, 111151 and 111153 to 111156, plus 111256, which lies outside
                // that run.
                case 111150:
                case 111151:
                case 111153:
                case 111154:
                case 111155:
                case 111156:
                case 111256:
                    GS2CSHandler_Pet.HandleMessage(msgId, msgData);
                    break;
                // Fast battle page and call replies.
                case (int)EMsgID.Msgid2CsGetFastBattlePage:
                    EMsgToCsfromGsGetFastBattlePage(ResGetFastBattlePage.Parser.ParseFrom(msgData));
                    break;
                case (int)EMsgID.Msgid2CsCallFastBattle:
                    EMsgToCsfromGsCallFastBattle(ResCallFastBattle.Parser.ParseFrom(msgData));
                    break;
                // VIP toggle decodes as ChangeVipCard and goes to the VIP change handler.
                case (int)(EMsgID.Msgid2CsToggleVip):
                    EMsgToCsfromGsNotifyVipChangeSign(ChangeVipCard.Parser.ParseFrom(msgData));
                    break;
                // Unlike the other forwarding groups, this one lists its ids by EMsgID name;
                // GS2CSHandler_Goddess still receives the raw id and bytes. These names are
                // constants too, so they take part in the same duplicate-label rule as the literal
                // numbers.
                case (int)(EMsgID.Msgid2CsGetGoddessPageData):
                case (int)(EMsgID.Msgid2CsPurchaseGoddessPrivilege):
                case (int)(EMsgID.Msgid2CsGetGoddessTaskRewards):
                case (int)(EMsgID.Msgid2CsGetGoddessTaskListData):
                case (int)(EMsgID.Msgid2CsRefreshGoddessTaskList):
                    GS2CSHandler_Goddess.HandleMessage(msgId, msgData);
                    break;
                // 112800 to 112802 and 112899 go to the sync battle handler.
                case 112800:
                case 112801:
                case 112802:
                case 112899:
                    GS2CSHandler_SyncBattle.HandleMessage(msgId, msgData);
                    break;
                // The twelve consecutive ids 112401 to 112412 go to the senior arena handler.
                case 112401:
                case 112402:
                case 112403:
                case 112404:
                case 112405:
                case 112406:
                case 112407:
                case 112408:
                case 112409:
                case 112410:
                case 112411:
                case 112412:
                    GS2CSHandler_SeniorArena.HandleMessage(msgId, msgData);
                    break;
                // The eighteen consecutive ids 112421 to 112438 go to the mine handler; this is
                // the last case, and anything unmatched leaves the switch unhandled.
                case 112421:
                case 112422:
                case 112423:
                case 112424:
                case 112425:
                case 112426:
                case 112427:
                case 112428:
                case 112429:
                case 112430:
                case 112431:
                case 112432:
                case 112433:
                case 112434:
                case 112435:
                case 112436:
                case 112437:
                case 112438:
                    GS2CSHandler_Mine.HandleMessage(msgId, msgData);
                    break;
            }

        }
    }
}
