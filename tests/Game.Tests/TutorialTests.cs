using BELVOLOR;
using Gamelogic;
using MMLib;
using Xunit;

namespace Game.Tests
{
    // J-F-TUTORIAL: a new user's guide steps, each tapped on the guider window's mask as the player taps it.
    public class TutorialTests
    {
        private const string Guider = "UICanvas/Guider/GuiderWindow(Clone)/";
        private const string Hint = Guider + "middleGroup/textBg/Text";
        private const string Popup = "UICanvas/Dynamic/PopupWindow/";
        private const string Fight = "UICanvas/Dynamic/NormalWindow/FightWindow(Clone)/";
        private const string Menu = "UICanvas/Dynamic/FixedWindow/MenuWindow(Clone)/";
        private const string Tavern = "UICanvas/Dynamic/NormalWindow/TavernWindow(Clone)/content/";
        private const string Egg = Tavern + "bg/chooseBar/TavernHeroItemPrefab(Clone)/";
        private const string Sign = "UICanvas/Dynamic/PopupWindow/ActivityPopup(Clone)/bg/content/activityContent/loginActivityContent/";
        private const string Learnt = "\"LearntList\": [ 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 ],";

        // From the server's empty learnt list, each group's answer counting it learnt: the castle's welcome and the
        // tavern (ReqTeachGetOneEgg, ReqTeachAcceGetEgg, ReqTeachReceiveEgg), the summon (ReqTeachAdvanceSummon), the
        // team (ReqTeachSetTeam), the first boss (ReqLocalTutoFinish for the auto-cast note, ReqTeachPassStage), the
        // bag's fragments (ReqTeachFragmentConvert), the team again (ReqTeachSetTeam2), a hero's level
        // (ReqTeachHeroLevelUp), a piece of equipment (ReqTeachWearEquip), the idle reward (ReqTeachGetOfflineReward),
        // the sign-in (ReqTeachGetSignReward); each return to the castle opens the next group's window.
        [Fact]
        public void ANewUserWalksTheGuideStepsFromTheCastle()
        {
            using (var game = new GameRun(Learnt, "\"LearntList\": [],", "\"CountinuousDate\": 2, \"IsGotToday\": false },", "\"CountinuousDate\": 0, \"IsGotToday\": false },"))
            {
                // Each hint in turn shows and its tap goes through the mask.
                System.Action<string[]> tap = hints =>
                {
                    foreach (string hint in hints)
                    {
                        game.Until(() => game.Text(Hint) == hint);
                        game.Click(Guider + "mask");
                    }
                };
                game.LogIn("newcomer");
                tap(new[] { "Welcome, commander! Tap anywhere to begin.", "The tavern is open: tap it to meet your first recruits.", "Start training this recruit." });
                game.Until(() => game.Text(Hint) == "No need to wait: finish the training now.");
                Assert.True(game.Requested((int)MsgId.EMsgToGsfromCsTeachOpenEgg));
                Assert.NotNull(game.Find(Egg + "instantFinishButton"));
                tap(new[] { "No need to wait: finish the training now.", "Training is done: take your new hero." });
                game.Until(() => User.Me.MyHeroList.Exists(h => h.UserHeroId == 4));
                Assert.True(game.Requested((int)MsgId.EMsgToGsfromCsTeachAcceGetEgg));
                Assert.True(game.Requested((int)MsgId.EMsgToGsfromCsTeachReceiveEggHero));
                Assert.Null(game.Find(Guider + "mask"));
                Assert.Equal(new[] { 1, 2, 3 }, User.Me.FinishedTutoGroups);
                DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();

                game.Click(Tavern + "buttonBar/backButton");
                tap(new[] { "Your first advanced summon is on the house." });
                game.Until(() => User.Me.MyHeroList.Exists(h => h.UserHeroId == 5));
                Assert.True(game.Requested((int)MsgId.EMsgToGsfromCsTeachSummon));
                Assert.NotNull(game.Find("UICanvas/Dynamic/NormalWindow/SummonWindow(Clone)/allContent/summonSuccessPop"));
                Assert.Null(game.Find(Guider + "mask"));

                // The menu's hero tab opens the hero list in the summon page's place, where the team step starts.
                DQWindowManager.Instance.CloseWindow<UIGetHighStarHeroPopup>();
                game.Click(Menu + "BottomPanel/heroInfoButton");
                tap(new[] { "Now set your team.", "Save the team to take it into battle." });
                game.Until(() => User.Me.FinishedTutoGroups.Contains(5));
                Assert.True(game.Requested((int)MsgId.EMsgToGsfromCsTeachUpdateHeroTeamPos));

                // The first boss; this new user's server counts the auto-cast note learnt with the stage.
                game.Answer("ResTeachPassStage", "{ \"ResPassStage\": { \"ReqStatus\": {}, \"NewStageId\": 2, \"ExpData\": { \"Exp\": 20, \"CurLevel\": 5, \"CurDiamond\": 690 }, \"GetRewards\": { \"RewardData\": [ { \"Type\": 1, \"Gold\": 200 } ], \"Gold\": 25200 }, \"StageStartTime\": \"$now\" }, \"LearntList\": [ 1, 2, 3, 4, 5, 6, 20 ] }");
                game.Click(Menu + "BottomPanel/castleButton");
                tap(new[] { "The stage boss is waiting: challenge it.", "Your team is ready: start the fight.", "Auto cast is unlocked: heroes now cast their skills by themselves." });
                game.Until(() => game.Requested((int)MsgId.EMsgToGsfromCsTeachOverUpdate));
                game.Until(() => HUSingleton<FrameSync.FrameSyncManager>.Instance.IsPaused, 60f);
                game.Click(Fight + "bottomBar/skillsPanel/skillItem(Clone)");
                game.Until(() => game.Requested((int)MsgId.EMsgToGsfromCsTeachPassStage), 120f);
                game.Until(() => game.Find(Popup + "BattleWinPopup(Clone)/continueButton") != null);
                Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 20 }, User.Me.FinishedTutoGroups);
                game.Click(Popup + "BattleWinPopup(Clone)/continueButton");

                game.Until(() => game.Find(Menu + "BottomPanel/castleButton") != null);
                game.Click(Menu + "BottomPanel/castleButton");
                tap(new[] { "Hero fragments wait in your bag: open it.", "Open the fragment page.", "Tap a hero's fragments.", "Enough fragments make a hero.", "Turn the fragments into the hero." });
                game.Until(() => User.Me.MyHeroList.Exists(h => h.UserHeroId == 6));
                Assert.True(game.Requested((int)MsgId.EMsgToGsfromCsTeachHeroConvert));
                Assert.Null(game.Find(Guider + "mask"));

                game.Click(Menu + "BottomPanel/castleButton");
                tap(new[] { "Bring your new heroes into the team.", "Save the new team.", "Tap a hero to see them.", "Level the hero up." });
                game.Until(() => User.Me.FinishedTutoGroups.Contains(9));
                Assert.True(game.Requested((int)MsgId.EMsgToGsfromCsTeachUpdateHeroTeamPos2));
                Assert.True(game.Requested((int)MsgId.EMsgToGsfromCsTeachHeroLevelUp));
                Assert.Equal(6, User.Me.GetHeroById(1).Level);

                game.Click(Menu + "BottomPanel/castleButton");
                tap(new[] { "This slot is empty: tap it.", "Pick a piece from your bag.", "Put it on." });
                game.Until(() => User.Me.FinishedTutoGroups.Contains(10));
                Assert.True(game.Requested((int)MsgId.EMsgToGsfromCsTeachWearEquip));
                Assert.Equal(1, User.Me.GetEquipById(1).HeroOwner.UserData.UserHeroId);

                game.Click(Menu + "BottomPanel/castleButton");
                tap(new[] { "Your heroes fought on while you were away: collect the reward." });
                game.Until(() => User.Me.FinishedTutoGroups.Contains(23));
                Assert.True(game.Requested((int)MsgId.EMsgToGsfromCsTeachHangUpRewards));
                Assert.Equal(25120d, User.Me.Gold);
                Assert.Null(game.Find(Guider + "mask"));

                // The events' button opens its sign-in page; the first day's reward is taken as the guide's sign-in.
                game.Click(Menu + "BottomPanel/castleButton");
                tap(new[] { "Rewards wait for you every day: open the events." });
                game.Until(() => game.Text(Hint) == "Sign in today and take the first day's reward.");
                Assert.True(game.Requested((int)MsgId.EMsgToGsfromCsGetWonderEnterData));
                Assert.Equal("0/30", game.Text(Sign + "signPanel/SignTimesValue"));
                game.Click(Guider + "mask");
                game.Until(() => User.Me.FinishedTutoGroups.Contains(24));
                Assert.True(game.Requested((int)MsgId.EMsgToGsfromCsTeachSignToday));
                Assert.False(game.Requested((int)MsgId.EMsgToGsfromCsSignToday));
                Assert.Equal("1/30", game.Text(Sign + "signPanel/SignTimesValue"));
                Assert.Equal(26120d, User.Me.Gold);
            }
        }

        // A user who left the tavern after its first step: back at the castle, ReqTeachPubOver gives the hero of the
        // tavern's steps and counts them learnt, and the guide goes on with the summon page.
        [Fact]
        public void AReturningUserIsGivenTheTavernsHeroAndGoesOnToTheSummon()
        {
            using (var game = new GameRun(Learnt, "\"LearntList\": [ 1 ],"))
            {
                game.LogIn("returner");
                game.Until(() => game.Text(Hint) == "Your first advanced summon is on the house.");
                Assert.True(game.Requested((int)MsgId.EMsgToGsfromCsTeachPubOver));
                Assert.True(User.Me.MyHeroList.Exists(h => h.UserHeroId == 4));
                Assert.Equal(new[] { 1, 2, 3 }, User.Me.FinishedTutoGroups);
                Assert.NotNull(game.Find("UICanvas/Dynamic/NormalWindow/SummonWindow(Clone)"));
            }
        }
    }
}
