using BELVOLOR;
using BELVOLOR.BattleServer;
using Gamelogic;
using MMLib;
using MMLib;
using Xunit;

namespace Game.Tests
{
    // Issue 9 (J-F-STAGE): the boss challenge is granted by the stand-in and the base idle reward is claimed into the user's gold.
    public class StageTests
    {
        [Fact]
        public void BossChallengeIsGrantedAndIdleRewardAddsGold()
        {
            using (var s = new SocialSession())
            {
                // The challenge button's request (11302); a granted answer releases the challenge lock.
                User.Me.IsRequestingChallenge = true;
                CS2GSHandler.ReqChallengeStageBoss();
                s.Pump(() => s.Received((int)Gamelogic.MsgId.EMsgToGsfromCsChallengeBoss) && !User.Me.IsRequestingChallenge);

                // The fight window's idle reward button (11304): the answer's gold total lands on the user.
                Assert.Equal(25000d, User.Me.Gold);
                CS2GSHandler.ReqGetBasicIdleReward();
                s.Pump(() => User.Me.Gold == 25120d);
                Assert.True(s.Received((int)Gamelogic.MsgId.EMsgToGsfromCsGetHangUpBaseRewards));
            }
        }

        // J-SEC-ANTICHEAT: after an honest table battle the sign check passes; a member whose stats no longer match
        // its sign is caught, and the finding goes to the server as ReqLogUpload.
        [Fact]
        public void AntiCheatPassesAnHonestTeamAndCatchesATamperedOne()
        {
            TableBattle.LoadTables();
            ReqSendBattleData req = TableBattle.Request(1, 7);
            var args = new BattleFightDataArgs
            {
                ReplayMsgId = 126002,
                BattleUId = req.UserId,
                TeamA = TableBattle.Team(req.AHeroList, "TeamA"),
                TeamB = TableBattle.Team(req.BHeroList, "TeamB"),
                RandomSeed = 7,
            };
            // Checked where the game checks it: when the battle ends, with both teams still on the field.
            bool? honest = null, tampered = null;
            MMMessageSystem.MMMessageDeleate listener = (o, e) =>
            {
                BaseTeam host = HUSingleton<TeamManager>.Instance.HostTeam;
                honest = HUSingleton<AntiCheatManager>.Instance.IsCheatInFight();
                ((CheckSign)host.Members[0].ActorInfo.OptionData.CheckSignData).LastSign += 1000;
                tampered = HUSingleton<AntiCheatManager>.Instance.IsCheatInFight();
            };
            using (var s = new SocialSession())
            {
                HUSingleton<MMMessageSystem>.Instance.AddListener(listener, "Battle2Server");
                try
                {
                    HUSingleton<ServerModeManager>.Instance.NotifyBattleServerBegin(args);
                }
                finally
                {
                    HUSingleton<MMMessageSystem>.Instance.RemoveListener(listener, "Battle2Server");
                }
                Assert.False(honest);
                Assert.True(tampered);
                s.Pump(() => s.Received((int)MsgId.EMsgToGsfromCsUpdateClientLog));
            }
        }
    }
}
