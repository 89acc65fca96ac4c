using BELVOLOR;
using FensaVel.Sandbox;
using Gamelogic;
using MMLib;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // J-START-SANDBOX / J-B-SANDBOX: the sandbox start logs in its fake user, loads map 10001, and runs a sandbox
    // battle in fast pass (the team panel's "skip fight" path) to its result on "Sandbox2UI".
    public class SandboxTests
    {
        [Fact]
        public void SandboxLogsInAndRunsAFastPassBattleToItsResult()
        {
            User me = User.Me;
            User.Me = new User();
            string scene = HUSingleton<LoadSceneManager>.Instance.CurrentSceneName;
            int result = -1;
            MMMessageSystem.MMMessageDeleate panel = (s, e) =>
            {
                // What SandboxTeamPanel does when the last skipped battle ends: 3 blue wins, 4 blue loses.
                if (e.MsgId == 3 || e.MsgId == 4)
                {
                    result = e.MsgId;
                    GameManager.Instance.EnableNormalMode();
                }
            };
            EngineLoop.Reset();
            try
            {
                // The Sandbox scene's cameras and fight UI layer (its HUDPanel is not there: the team panel's part is below).
                new GameObject("UICamera").AddComponent<Camera>();
                var mainCamera = new GameObject("MainCamera");
                mainCamera.AddComponent<Camera>();
                mainCamera.transform.SetParent(new GameObject("CameraRoot").transform, false);
                new GameObject("BlackMask").transform.SetParent(mainCamera.transform, false);
                new GameObject("InGame");
                new GameObject("Sandbox").AddComponent<SandboxMain>();
                for (int i = 0; i < 10; i++)
                {
                    EngineLoop.Frame(1f / 30f);
                }
                Assert.Equal("11", User.Me.UserId);
                Assert.Equal(10001, HUSingleton<MapManager>.Instance.GetCurrentMapID());

                // The team panel's "create team" with skip fight: the teams and seed on SandboxGame.BlackBoard.
                ReqSendBattleData req = TableBattle.Request(1, 7);
                SandboxGame.BlackBoard.WriteInfo("SandboxMyHeroes", (IActorInfo[])TableBattle.Team(req.AHeroList, "TeamA"));
                SandboxGame.BlackBoard.WriteInfo("SandboxOppoHeroes", (IActorInfo[])TableBattle.Team(req.BHeroList, "TeamB"));
                SandboxGame.BlackBoard.WriteInfo("SandboxIsAutoRandom", false);
                SandboxGame.BlackBoard.WriteInfo("SandboxRandomNum", 7);
                HUSingleton<MMMessageSystem>.Instance.AddListener(panel, "Sandbox2UI");
                HUSingleton<GameManager>.Instance.EnableFastPassMode();
                HUSingleton<WorldManager>.Instance.ChangeGameplayAsync(EGameplayType.Sandbox);
                for (int i = 0; i < 10 && result < 0; i++)
                {
                    EngineLoop.Frame(1f / 30f);
                }
            }
            finally
            {
                HUSingleton<MMMessageSystem>.Instance.RemoveListener(panel, "Sandbox2UI");
                SandboxGame.BlackBoard.Clear();
                HUSingleton<GameManager>.Instance.Terminate();
                EngineLoop.Reset();
                HUSingleton<LoadSceneManager>.Instance.CurrentSceneName = scene;
                User.Me = me;
            }
            Assert.Equal(3, result);
        }
    }
}
