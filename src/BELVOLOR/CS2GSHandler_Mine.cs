/*
 * Sends the client's mine requests to the game server. Each static method builds one request
 * message, copies its arguments into it and passes it to the NetworkManager singleton with a fixed
 * message id and the FORCE_WAITING wait type. No method reads a reply or keeps state between
 * calls; the only outside state read is User.Me.UserId, which the three battle methods write into
 * their requests. Requests without a payload send a freshly built ReqNull, and opponent selection
 * and result reporting use ids 12431 and 12432.
 */
using Gamelogic;
using MMLib;

namespace BELVOLOR
{
	public class CS2GSHandler_Mine
	{
		protected static ReqNull NullReq = new ReqNull();

		public static void ReqMinePageData()
		{
			MMLogger.Log("矿洞页面数据请求");
			ReqNull reqNull = new ReqNull();
			// Message id 12421 carries no payload; ReqGetMinerListData (12430), ReqMineLog (12429)
			// and ReqMineEmployer (12438) below follow the same pattern with their own ids.
			MMSingleton<NetworkManager>.Instance.SendMsg(12421, reqNull, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}

		public static void ReqMineLevelUp(int mineId)
		{
			ReqMinePitLevelUp reqMinePitLevelUp = new ReqMinePitLevelUp();
			reqMinePitLevelUp.PitId = mineId;
			MMSingleton<NetworkManager>.Instance.SendMsg(12423, reqMinePitLevelUp, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}

		public static void ReqMineDetailData(int mineId)
		{
			MMLogger.Log("单个矿洞详细页面数据");
			ReqGetAMinePitPage reqGetAMinePitPage = new ReqGetAMinePitPage();
			reqGetAMinePitPage.PitId = mineId;
			// The pit id is the only field set, so it alone selects which mine's detail is asked
			// for; ReqMineLevelUp above sends the same field under id 12423.
			MMSingleton<NetworkManager>.Instance.SendMsg(12422, reqGetAMinePitPage, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}

		public static void ReqGetMinerListData()
		{
			ReqNull reqNull = new ReqNull();
			MMSingleton<NetworkManager>.Instance.SendMsg(12430, reqNull, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}

		public static void ReqSearchMiner(string searchId)
		{
			MMLogger.Log("发送搜索请求");
			ReqGetMineEnemyDetail reqGetMineEnemyDetail = new ReqGetMineEnemyDetail();
			// Uses the same request type and field as ReqMinerDetail but id 12436, so only the
			// message id separates a search from a detail lookup; searchId is passed through
			// unchanged, empty or null included.
			reqGetMineEnemyDetail.EnemyUserId = searchId;
			MMSingleton<NetworkManager>.Instance.SendMsg(12436, reqGetMineEnemyDetail, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}

		public static void ReqMinerDetail(string userID)
		{
			MMLogger.Log("矿工详情请求");
			ReqGetMineEnemyDetail reqGetMineEnemyDetail = new ReqGetMineEnemyDetail();
			reqGetMineEnemyDetail.EnemyUserId = userID;
			MMSingleton<NetworkManager>.Instance.SendMsg(12434, reqGetMineEnemyDetail, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}

		public static void ReqMineSign(int signType)
		{
			ReqMineSign reqMineSign = new ReqMineSign();
			// signType is forwarded as given, with no range check.
			reqMineSign.SignType = signType;
			MMSingleton<NetworkManager>.Instance.SendMsg(12428, reqMineSign, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}

		public static void ReqLevyMiner(int mineId)
		{
			// Levy, encourage (ReqInspireMiner) and release all have this shape: one PitId field,
			// differing only in request type and message id (12424, 12425, 12426).
			ReqMineLevy reqMineLevy = new ReqMineLevy();
			reqMineLevy.PitId = mineId;
			MMSingleton<NetworkManager>.Instance.SendMsg(12424, reqMineLevy, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}

		public static void ReqInspireMiner(int mineId)
		{
			ReqMineEncourage reqMineEncourage = new ReqMineEncourage();
			reqMineEncourage.PitId = mineId;
			MMSingleton<NetworkManager>.Instance.SendMsg(12425, reqMineEncourage, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}

		public static void ReqReleaseMiner(int mineId)
		{
			ReqMineRelease reqMineRelease = new ReqMineRelease();
			reqMineRelease.PitId = mineId;
			MMSingleton<NetworkManager>.Instance.SendMsg(12426, reqMineRelease, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}

		public static void ReqMineLog()
		{
			ReqNull reqNull = new ReqNull();
			MMSingleton<NetworkManager>.Instance.SendMsg(12429, reqNull, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}

		public static void ReqMineExit(int optionType)
		{
			ReqMineRetire reqMineRetire = new ReqMineRetire();
			// The caller's optionType is sent unchanged as RetireStatus under id 12433.
			reqMineRetire.RetireStatus = optionType;
			MMSingleton<NetworkManager>.Instance.SendMsg(12433, reqMineRetire, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}

		public static void ReqGetMineProductPre(int mineId)
		{
			MMLogger.Log("获取的id是  " + mineId);
			ReqPreMineRewardDetail reqPreMineRewardDetail = new ReqPreMineRewardDetail();
			// ReqGetMineProductPre (12437) and ReqGetMineProduct (12427) both carry only the pit
			// id and differ only in request type and message id.
			reqPreMineRewardDetail.PitId = mineId;
			MMSingleton<NetworkManager>.Instance.SendMsg(12437, reqPreMineRewardDetail, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}

		public static void ReqGetMineProduct(int mineId)
		{
			ReqGetMinePitProduct reqGetMinePitProduct = new ReqGetMinePitProduct();
			reqGetMinePitProduct.PitId = mineId;
			MMSingleton<NetworkManager>.Instance.SendMsg(12427, reqGetMinePitProduct, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}

		public static void ReqSelectAMiner(int minerIdIndex, int mineId)
		{
			MMLogger.Log("获取战斗数据");
			ReqSelectMineEnemyData reqSelectMineEnemyData = new ReqSelectMineEnemyData();
			// The requester's own id comes from User.Me, so User.Me must be set before any of the
			// battle requests is called.
			reqSelectMineEnemyData.UserId = User.Me.UserId;
			// minerIdIndex goes into EnemyId, not EnemyUserId, and BattleType 1 tells this call
			// apart from ReqMinerRevolt, which sends the same message id 12431 with BattleType 2.
			reqSelectMineEnemyData.EnemyId = minerIdIndex;
			reqSelectMineEnemyData.PitId = mineId;
			reqSelectMineEnemyData.BattleType = 1;
			MMSingleton<NetworkManager>.Instance.SendMsg(12431, reqSelectMineEnemyData, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}

		public static void ReqMinerRevolt(string employerId)
		{
			MMLogger.Log("获取反抗战斗数据");
			ReqSelectMineEnemyData reqSelectMineEnemyData = new ReqSelectMineEnemyData();
			reqSelectMineEnemyData.UserId = User.Me.UserId;
			// long.Parse throws before anything is sent if employerId is null, not numeric or out
			// of range for long (for example "12a" raises FormatException); PitId is left unset in
			// this variant.
			reqSelectMineEnemyData.EnemyUserId = long.Parse(employerId);
			reqSelectMineEnemyData.BattleType = 2;
			MMSingleton<NetworkManager>.Instance.SendMsg(12431, reqSelectMineEnemyData, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}

		public static void ReqUpdateMineBattleResult(bool isWin, int battleType)
		{
			MMLogger.Log("发送战斗胜利 失败 " + isWin.ToString());
			ReqUpdateMineBattleResult reqUpdateMineBattleResult = new ReqUpdateMineBattleResult();
			reqUpdateMineBattleResult.UserId = User.Me.UserId;
			reqUpdateMineBattleResult.IsWin = isWin;
			// RoomID is fixed at 4 for every mine battle result, while battleType is sent exactly
			// as the caller passes it; the select methods above write 1 and 2 into a field of the
			// same name.
			reqUpdateMineBattleResult.RoomID = 4;
			reqUpdateMineBattleResult.BattleType = battleType;
			MMSingleton<NetworkManager>.Instance.SendMsg(12432, reqUpdateMineBattleResult, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}

		public static void ReqMineEmployer()
		{
			MMLogger.Log("雇佣详情请求");
			ReqNull reqNull = new ReqNull();
			MMSingleton<NetworkManager>.Instance.SendMsg(12438, reqNull, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}

		public static void ReqMineReplayDetail(int recordId)
		{
			MMLogger.Log("回放数据获取  " + recordId);
			ReqGetMineReplayDetail reqGetMineReplayDetail = new ReqGetMineReplayDetail();
			// The replay lookup is keyed only by recordId, sent unchanged under id 12435.
			reqGetMineReplayDetail.RecordId = recordId;
			MMSingleton<NetworkManager>.Instance.SendMsg(12435, reqGetMineReplayDetail, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}
	}
}
