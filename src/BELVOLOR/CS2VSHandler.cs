using Gamelogic;
using MMLib;

namespace BELVOLOR
{
	public class CS2VSHandler
	{
		/// <summary>
		/// Answers the verify server's battle with its result; the winner is the team name that
		/// VS2CSHandler gave as user name.
		/// </summary>
		public static void PushVerifyResult2GS(VerifyBattleEndEventArgs result)
		{
			ResSendBattleData resData = new ResSendBattleData();
			resData.UserId = result.FightUId;
			resData.AIsWin = result.Winner == "TeamA";
			resData.RoomID = HUSingleton<MapManager>.Instance.GetCurrentMapID();
			MMSingleton<NetworkManager>.Instance.SendMsgToVS((int)MsgIdBattle.EMsgToGsfromBsSendBattleData, resData);
		}
	}
}
