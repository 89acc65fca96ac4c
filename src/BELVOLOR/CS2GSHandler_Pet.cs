/*
 * Sends pet upgrade requests to the game server through the NetworkManager singleton, each under
 * its own message id with FORCE_WAITING. Most methods first ask User.Me.IsOperationAvailable about
 * a matching UserGameOperation and return silently when it is refused, so nothing is sent;
 * fragment-box opening and rebirth skip that check.
 */
using Gamelogic;
using MMLib;
using System;

namespace BELVOLOR
{
	public class CS2GSHandler_Pet
	{
		protected static ReqNull NullReq = new ReqNull();

		public static void ReqPetHaloLevelUp(int petBaseId, int haloIndex)
		{
			// Returns without sending or reporting anything, so the caller gets no signal that the
			// request was dropped.
			if (!User.Me.IsOperationAvailable(UserGameOperation.PET_HALO_LEVEL_UP))
			{
				return;
			}
			ReqPetHaloLevelUp reqPetHaloLevelUp = new ReqPetHaloLevelUp();
			reqPetHaloLevelUp.UserId = User.Me.UserId;
			// petBaseId is placed in UserPetId and haloIndex in HaloId without translation.
			reqPetHaloLevelUp.UserPetId = petBaseId;
			reqPetHaloLevelUp.HaloId = haloIndex;
			MMSingleton<NetworkManager>.Instance.SendMsg(11153, reqPetHaloLevelUp, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}

		public static void ReqPetTalentLevelUp(int petBaseId, int talentUId)
		{
			if (!User.Me.IsOperationAvailable(UserGameOperation.PET_TALENT_LEVEL_UP))
			{
				return;
			}
			ReqPetTalentLevelUp reqPetTalentLevelUp = new ReqPetTalentLevelUp();
			reqPetTalentLevelUp.UserId = User.Me.UserId;
			reqPetTalentLevelUp.UserPetId = petBaseId;
			reqPetTalentLevelUp.TalentId = talentUId;
			MMSingleton<NetworkManager>.Instance.SendMsg(11154, reqPetTalentLevelUp, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}

		public static void ReqPetStarUp(int petBaseId)
		{
			if (!User.Me.IsOperationAvailable(UserGameOperation.PET_STAR_UP))
			{
				return;
			}
			ReqPetStarUp reqPetStarUp = new ReqPetStarUp();
			reqPetStarUp.UserId = User.Me.UserId;
			reqPetStarUp.UserPetId = petBaseId;
			MMSingleton<NetworkManager>.Instance.SendMsg(11151, reqPetStarUp, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}

		public static void ReqTamerLevelUp()
		{
			if (!User.Me.IsOperationAvailable(UserGameOperation.PET_TAMER_LEVEL_UP))
			{
				return;
			}
			// No payload is needed, so the shared static NullReq goes out, the same instance on
			// every call.
			MMSingleton<NetworkManager>.Instance.SendMsg(11150, CS2GSHandler_Pet.NullReq, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}

		public static void ReqPetFragBoxOpen(int petFragBoxId, int amount)
		{
			ReqPetFragmentBoxConvert reqPetFragmentBoxConvert = new ReqPetFragmentBoxConvert();
			reqPetFragmentBoxConvert.UserId = User.Me.UserId;
			reqPetFragmentBoxConvert.BoxId = petFragBoxId;
			// amount is forwarded unchecked, so zero or negative values are sent as given.
			reqPetFragmentBoxConvert.Amount = amount;
			MMSingleton<NetworkManager>.Instance.SendMsg(11256, reqPetFragmentBoxConvert, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}

		public static void ReqPetTalentWash(int petBaseId, int talentUId)
		{
			if (!User.Me.IsOperationAvailable(UserGameOperation.PET_TALENT_WASH))
			{
				return;
			}
			// A talent wash goes out as ReqPetTalentExchange under 11155 with the same three
			// fields as talent level-up (11154).
			ReqPetTalentExchange reqPetTalentExchange = new ReqPetTalentExchange();
			reqPetTalentExchange.UserId = User.Me.UserId;
			reqPetTalentExchange.UserPetId = petBaseId;
			reqPetTalentExchange.TalentId = talentUId;
			MMSingleton<NetworkManager>.Instance.SendMsg(11155, reqPetTalentExchange, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}

		public static void ReqPetRebirth(int petUserId, int operationId)
		{
			ReqPetReset reqPetReset = new ReqPetReset();
			reqPetReset.UserId = User.Me.UserId;
			reqPetReset.UserPetId = petUserId;
			// operationId is sent as the reset Type.
			reqPetReset.Type = operationId;
			MMSingleton<NetworkManager>.Instance.SendMsg(11156, reqPetReset, NetworkManager.GameMsgWaitType.FORCE_WAITING);
		}
	}
}
