/*
 * Turns guild-battle responses from the game server into client UI state. HandleMessage picks a
 * response type by message id, parses the raw bytes with that type's Parser.ParseFrom, and passes
 * the result to one handler. Each handler acts only after GS2CSHandler.CheckSuccess accepts the
 * response status, then builds UI data objects from the wire fields. The UI gets that data in one
 * of two ways: a window is opened with the data directly, or values are written to the shared
 * GS2CSHandler.BlackBoard under string keys and then a numbered event is cast on the "Logic2UI"
 * channel. In the second case the key must be written before the event is cast. Several handlers
 * also read blackboard entries that must already be stored, such as the waiting enemy position,
 * the enemy name and icon, or the cached guild display data.
 */
using System;
using Gamelogic;
using MMLib;
using System.Collections.Generic;
namespace BELVOLOR
{
	/// <summary>
	/// Has only static members and holds no state of its own; any data shared between calls lives
	/// in GS2CSHandler.BlackBoard.
	/// </summary>
	internal class GS2CSHandler_GuildBattle
	{
		/// <summary>
		/// Entry point for raw guild-battle messages. Nothing here catches exceptions, so a failure
		/// in ParseFrom or in a handler reaches the caller. Ids that do not match a case are
		/// dropped silently.
		/// </summary>
		internal static void HandleMessage(Int32 msgId, Byte[] msgData)
		{
			switch (msgId)
			{
				case 112260: // EMsgToCsfromGsGetGuildBattlePageData
					EMsgToCsfromGsGetGuildBattlePageData(ResGetGuildBattlePageData.Parser.ParseFrom(msgData));
					break;
				case 112261: // EMsgToCsfromGsGuildBattleRankData
					EMsgToCsfromGsGuildBattleRankData(ResGuildBattleRankData.Parser.ParseFrom(msgData));
					break;
				case 112262: // EMsgToCsfromGsGetGuildKnockoutInfo
					EMsgToCsfromGsGetGuildKnockoutInfo(ResGetGuildKnockoutInfo.Parser.ParseFrom(msgData));
					break;
				case 112278: // EMsgToCsfromGsGetGuildBsimpleData
					EMsgToCsfromGsGetGuildBsimpleData(ResGetGuildBSimpleData.Parser.ParseFrom(msgData));
					break;
				case 112270: // EMsgToCsfromGsGuildBattleMembersPage
					EMsgToCsfromGsGuildBattleMembersPage(ResGuildBattleMembersPage.Parser.ParseFrom(msgData));
					break;
				case 112271: // EMsgToCsfromGsSetGuildBattleFighter
					EMsgToCsfromGsSetGuildBattleFighter(ResSetGuildBattleFighter.Parser.ParseFrom(msgData));
					break;
				case 112272: // EMsgToCsfromGsGetGuildBattleEnemyData
					EMsgToCsfromGsGetGuildBattleEnemyData(ResGetGuildBattleEnemyData.Parser.ParseFrom(msgData));
					break;
				case 112274: // EMsgToCsfromGsGuildBattleSelectOne
					EMsgToCsfromGsGuildBattleSelectOne(ResGuildBattleSelectOne.Parser.ParseFrom(msgData));
					break;
				case 112275: // EMsgToCsfromGsGuildBattleWin
					EMsgToCsfromGsGuildBattleWin(ResGuildBattleUpdateResult.Parser.ParseFrom(msgData));
					break;
				case 112276: // EMsgToCsfromGsGetGuildBattleRecords
					EMsgToCsfromGsGetGuildBattleRecords(ResGetGuildBattleRecords.Parser.ParseFrom(msgData));
					break;
				case 112277: // EMsgToCsfromGsGetGuildBreplayDetail
					EMsgToCsfromGsGetGuildBreplayDetail(ResGetOneReplayDetail.Parser.ParseFrom(msgData));
					break;
				case 112273: // EMsgToCsfromGsGuildBattlePreViewOne
					EMsgToCsfromGsGuildBattlePreViewOne(ResGuildBattlePreViewOne.Parser.ParseFrom(msgData));
					break;
				// These ids are recognized but need no client action, so they fall through to
				// break. The outcome is the same as the default case: the method returns without
				// doing anything.
				case 112263:
				case 112264:
				case 112265:
				case 112266:
				case 112267:
				case 112268:
				case 112269:
					break;
				default:
					return;
			}
			return;
		}
		
		/// <summary>
		/// Opens the attack team-setup popup against a previewed enemy. The enemy's slot number
		/// comes from the blackboard key "GuildBattleEnemyPosWaiting", so it must be stored before
		/// this response arrives. The enemy user id is taken from the response itself.
		/// </summary>
		static void EMsgToCsfromGsGuildBattlePreViewOne(ResGuildBattlePreViewOne resData)
		{
			if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
			{
				var EnemyGuildID = GS2CSHandler.BlackBoard.GetInfo<string>("GuildBattleEnemyIDWaiting");
				var EnemyPos = GS2CSHandler.BlackBoard.GetInt("GuildBattleEnemyPosWaiting");
				UISetTeamPosData setTeamPosData = new UISetTeamPosData();
				setTeamPosData.ChooseType = HeroCountryType.All;
				setTeamPosData.HeroDatas = CommonUtil.GetTeamPosList(User.Me.GetHeroes());
				setTeamPosData.Type = TeamPosType.ATTACK;
				setTeamPosData.OpenSource = TeamPosSourceType.GUILD_FIGHT;
				setTeamPosData.enemyType = SetTeamPosDataEnemyTeamType.VSEnemyTeam;
				setTeamPosData.NextFightString = resData.EnemyInfo.UserId;
				setTeamPosData.NextFightPara = EnemyPos;
				// Enemy heroes are placed by their 1-based PositionId, not by list order. For
				// example, a hero with PositionId 3 fills index 2 of the hero, level and country
				// slots. Any slot that no hero names keeps its default value.
				for (int i = 0; i < resData.HeroInfoList.Count; i++)
				{
					int Pos = resData.HeroInfoList[i].PositionId;
					var tempHero = HeroManager.Instance.GetTemplateHeroInfo(resData.HeroInfoList[i].HeroBaseID);
					setTeamPosData.EnemyTeamHero[Pos - 1] = tempHero;
					setTeamPosData.EnemyTeamLevel[Pos - 1] = resData.HeroInfoList[i].Level;
					setTeamPosData.EnemyTeamCountry[Pos - 1] = tempHero.CountryType;
				}
				setTeamPosData.InitPet = User.Me.GetPetBattleInfo(TeamPosType.ATTACK);
				setTeamPosData.CurrentPet = setTeamPosData.InitPet;
				// Scans attack positions 1 to 5 and looks up which of the player's heroes sits in
				// each one. An empty position stores null in positionInfo and adds nothing to
				// InPositionHeroUserId, so that list holds only the heroes actually placed.
				for (int i = 1; i < 6; i++)
				{
					var hero = setTeamPosData.HeroDatas.FindInternal(t => t.GetTeamPosId(TeamPosType.ATTACK) == i);
					setTeamPosData.positionInfo[i - 1] = hero;
					
					if (hero != null)
					{
						setTeamPosData.InPositionHeroUserId.Add(hero.UserHeroId);
					}
				}
				// The popup receives the fully filled data object; nothing else is written to the
				// blackboard for this flow.
				DQWindowManager.Instance.OpenWindow<UISetTeamPosPopup>(setTeamPosData);
			}
		}
		
		/// <summary>
		/// Prepares a guild battle replay for playback. The chat window is closed first. The replay
		/// object is built from the side-A and side-B hero lists, tech lists, user ids and names in
		/// the response.
		/// </summary>
		static void EMsgToCsfromGsGetGuildBreplayDetail(ResGetOneReplayDetail resData)
		{
			if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
			{
				DQWindowManager.Instance.CloseWindow<UIChatWindow>();

				var dataSource = resData.ReplayData;
				ArenaReplay data = new ArenaReplay(dataSource.ReplayId, dataSource.RandSeed, dataSource.RoomID,
					dataSource.AheroInfoList, dataSource.BheroInfoList, dataSource.ATechList, dataSource.BTechList,
					dataSource.AUserId, dataSource.BUserId, dataSource.AUserName, dataSource.BUserName);
				// The replay is stored under "ArenaReplayData" before its pets are attached. Each
				// pet is built from the pet data and the user id of its own side.
				GS2CSHandler.BlackBoard.WriteInfo("ArenaReplayData", data);
				data.TeamAPet = GS2CSHandler.BuildPet(dataSource.APet,dataSource.AUserId);
				data.TeamBPet = GS2CSHandler.BuildPet(dataSource.BPet,dataSource.BUserId);
				
		
				// The event is cast last, after the replay and both pets have been assigned.
				MMMessageSystem.Instance.CastEvent(55, "Logic2UI");
			}
		}

		/// <summary>
		/// Builds the replay page for the current guild opponent and hands it over through
		/// "NewReplayData" and event 188.
		/// </summary>
		static void EMsgToCsfromGsGetGuildBattleRecords(ResGetGuildBattleRecords resData)
		{
			if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
			{
				GuildBattleReplayPageData replayPageData;
				replayPageData = new GuildBattleReplayPageData();
				replayPageData.ReplayList = new List<GuildBattleReplayData>();
				
				// With no enemy data, or an enemy GuildId of 0, EnemyID becomes -1. In that case
				// ReplayList stays empty even if FightRecordList has entries, because the records
				// are only read in the else branch.
				if (resData.EnemyData == null || resData.EnemyData.GuildId == 0)
				{
					replayPageData.EnemyID = -1;
				}
				else
				{
					replayPageData.EnemyID = resData.EnemyData.GuildId;
					replayPageData.EnemyIconID = resData.EnemyData.IconId;
					replayPageData.EnemyName = resData.EnemyData.GuildName;
				
					for (int i = 0; i < resData.FightRecordList.Count; i++)
					{
						var recordData = resData.FightRecordList[i];
						GuildBattleReplayData data = new GuildBattleReplayData();
						data.ReplayID = recordData.RecordId;
						data.scoreDelta = recordData.ScoreDelta;
						// Records are normalized so "our" fields always fill the left side. When
						// IsMyAttack is true the record's Self fields go to our side. Otherwise
						// the record's Self and Enemy fields are swapped into the opposite slots.
						data.areWeAttack = recordData.IsMyAttack;
						data.areWeWin = recordData.FightResult;
						// 我们放左边的
						if (data.areWeAttack)
						{
							// The icon ids here are JSON strings, deserialized into
							// PersonalDisplayData.
							data.ourPdData = MMJsonHelper.Deserialize<PersonalDisplayData>(recordData.SelfIconId);
							data.ourName = recordData.SelfName;
							data.enemyPdData = MMJsonHelper.Deserialize<PersonalDisplayData>(recordData.EnemyIconId);
							data.enemyName = recordData.EnemyName;
						}
						else
						{
							data.ourPdData = MMJsonHelper.Deserialize<PersonalDisplayData>(recordData.EnemyIconId);
							data.ourName = recordData.EnemyName;
							data.enemyPdData = MMJsonHelper.Deserialize<PersonalDisplayData>(recordData.SelfIconId);
							data.enemyName = recordData.SelfName;
						}
					
						replayPageData.ReplayList.Add(data);
					}
				}
				GS2CSHandler.BlackBoard.WriteInfo("NewReplayData", replayPageData);
				
				MMMessageSystem.Instance.CastEvent(188, "Logic2UI");

			}
		}
		
		
		/// <summary>
		/// Shows the guild battle result popup and applies rewards. A null ReqStatus is accepted as
		/// success. This lets EMsgToCsfromGsGuildBattleSelectOne pass in an embedded result that
		/// may carry no status of its own.
		/// </summary>
		static void EMsgToCsfromGsGuildBattleWin(ResGuildBattleUpdateResult resData)
		{
			if(resData.ReqStatus == null || GS2CSHandler.CheckSuccess(resData.ReqStatus))
			{
				GetRewardList getRewardList = resData.Rewards;
				// The player's reward state is updated before any UI is built, so it does not
				// depend on the popup opening.
				User.Me.UpdateGetRewardList(getRewardList);
				List<CommonReward> commonRewards = new List<CommonReward>();
				if (resData.Rewards.RewardData != null)
				{
					foreach (CommonRewardData commonRewardData in resData.Rewards.RewardData)
					{
						var reward = CommonRewardHelper.GsReward2CommonReward(commonRewardData);
						commonRewards.Add(reward);
					}		
				}

				UIGuildBattleResultPopupData resultPopupData = new UIGuildBattleResultPopupData();
				// Win or loss comes only from the score change: a MyScoreDelta of 0 counts as a
				// loss, and any other value, such as 15, counts as a win.
				if (resData.MyScoreDelta == 0) resultPopupData.isWin = false;
				else resultPopupData.isWin = true;
				resultPopupData.myGuild = new UIArenaReaultUserData()
				{
					userName = User.Me.UserName,
					pdData = new PersonalDisplayData(){ HeadIconId = User.Me.MyPDData.HeadIconId, HeadFrameId = User.Me.MyPDData.HeadFrameId },
					userArenaPoint = 0, userArenaPointChange = resData.MyScoreDelta
				};
				// The enemy's display name and icon are not in this response. They are read from
				// "BattleEnemyName" and "BattleEnemyIcon", which must be on the blackboard
				// already.
				resultPopupData.enemyGuild = new UIArenaReaultUserData()
				{
					userName = GS2CSHandler.BlackBoard.GetInfo<string>("BattleEnemyName"),
					pdData = GS2CSHandler.BlackBoard.GetInfo<PersonalDisplayData>("BattleEnemyIcon"),
					userArenaPoint = 0, userArenaPointChange = 0
				};
				
				// Each server reward entry is converted again, this time into the popup's own
				// rewardList.
				foreach (CommonRewardData commonRewardData in resData.Rewards.RewardData)
				{
					var reward = CommonRewardHelper.GsReward2CommonReward(commonRewardData);
					resultPopupData.rewardList.Add(reward);
				}
				DQWindowManager.Instance.OpenWindow<UIGuildBattleResultPopup>(resultPopupData);
				
			}
		}
		

		/// <summary>
		/// Handles the reply to choosing an opponent. If the server already resolved the fight, the
		/// embedded result goes straight to EMsgToCsfromGsGuildBattleWin. Otherwise the fight setup
		/// is staged on the blackboard for a client-side battle.
		/// </summary>
		static void EMsgToCsfromGsGuildBattleSelectOne(ResGuildBattleSelectOne resData)
		{
			if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
			{
				if (resData.BattleUpdateResult != null)
				{
					EMsgToCsfromGsGuildBattleWin(resData.BattleUpdateResult);
				}
				else
				{
					// The random seed is stored so the client battle can be driven by the server's
					// seed.
					GS2CSHandler.BlackBoard.WriteInt("GuildBattleRandomSeed",resData.RandSeed);
					// Team A is the opponent and team B is the local player. Each array is sized
					// from its own hero list, so the two teams can differ in length.
					var aTeam = new ReplayActorInfo[resData.EnemyHeroList.Count];
					var bTeam  = new ReplayActorInfo[resData.MyHeroList.Count];
					for (int i = 0; i < resData.EnemyHeroList.Count; i++)
					{
						aTeam[i] = new ReplayActorInfo();
						// Enemy heroes are loaded with the owner tag "GuildBattleOpponent" and the
						// enemy tech list. The local player's heroes use User.Me.UserId and the
						// player's own tech list.
						aTeam[i].LoadReplayData(resData.EnemyHeroList[i] ,"GuildBattleOpponent",resData.EnemyTechList);

						MMLogger.Log($"position = {resData.EnemyHeroList[i].PositionId}, skill pos = {resData.EnemyHeroList[i].SkillPosId}");

					}
					
					for (int i = 0; i < resData.MyHeroList.Count; i++)
					{
						bTeam[i] = new ReplayActorInfo();
						bTeam[i].LoadReplayData(resData.MyHeroList[i],User.Me.UserId, resData.MyTechList);
					}

					var myPet = GS2CSHandler.BuildPet(resData.MyPet,User.Me.UserId);

					GS2CSHandler.BlackBoard.WriteInfo("GuildMyPet", myPet);
					// The enemy pet is built with the tag "GuildOpponent". That tag is not the
					// same string as the one given to enemy heroes.
					var enemyPet = GS2CSHandler.BuildPet(resData.EnemyPet,"GuildOpponent");
					GS2CSHandler.BlackBoard.WriteInfo("GuildOpponentPet", enemyPet);
					
					// All four entries (both pets and both hero arrays) are written before event
					// 190 is cast, so listeners can read them together.
					GS2CSHandler.BlackBoard.WriteInfo("GuildBattleOppoHeroes", aTeam);
					GS2CSHandler.BlackBoard.WriteInfo("GuildBattleMyHeroes", bTeam);
		
					MMMessageSystem.Instance.CastEvent(190, "Logic2UI");
				}
			}
		}

		/// <summary>
		/// Refreshes both guilds' fighter status lists in the battle window. The existing
		/// "TempGuildBattleFightWindowData" object is read from the blackboard and its team lists
		/// are cleared and refilled in place. That entry must therefore be written before this
		/// response arrives.
		/// </summary>
		static void EMsgToCsfromGsGetGuildBattleEnemyData(ResGetGuildBattleEnemyData resData)
		{
			if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
			{
				//把之前数据用seen的方法读取出来，然后写进这个
				GuildBattleFightWindowData data = GS2CSHandler.BlackBoard.GetInfo<GuildBattleFightWindowData>("TempGuildBattleFightWindowData");
				data.OurTeam.Clear();
				data.EnemyTeam.Clear();
				
				// These sums run over every non-null member and go into OurInfo once the loop
				// ends.
				Int32 OurRemainAttack = 0;
				Int32 OurRemainDefense = 0;
				Int32 OurAllScore = 0;
				for (var i = 0; i < resData.MyUserList.Count; i++)
				{
					var userData = resData.MyUserList[i];
					if (userData != null)
					{
						GuildBattleFighterStatusLineData statusOne = new GuildBattleFighterStatusLineData();

						statusOne.MemberID = userData.UserId;
						// The position comes from the list index, so null entries are skipped but
						// still use up a number. For example, the list [A, null, B] gives
						// positions 1 and 3.
						statusOne.MemberPosition = i + 1;

						statusOne.RemainAttackCount = userData.AttackRemainder;
						statusOne.RemainDefenseCount = userData.GuardRemainder;

						OurRemainAttack += userData.AttackRemainder;
						OurRemainDefense += userData.GuardRemainder;
						// A MemberID of 0 marks an empty seat. It is shown with the localized
						// "Local_CS_JG_131" text, head frame and icon 1, level 1, power 1000 and
						// score 0. Its remaining counts and GetScore are still added to the
						// totals.
						if (statusOne.MemberID != 0)
						{
							statusOne.Name = userData.UserName;
							statusOne.pdData = MMJsonHelper.Deserialize<PersonalDisplayData>(userData.UserIconId);
						
							statusOne.Level = userData.Level;

							statusOne.FightPower = userData.Power;
							statusOne.GetScore = userData.GetScore;
						}
						else
						{
							statusOne.Name = LocalizationHelper.FormatString("Local_CS_JG_131");
							statusOne.pdData = new PersonalDisplayData(){HeadFrameId = 1, HeadIconId = 1};
							statusOne.Level = 1;

							statusOne.FightPower = 1000;
							statusOne.GetScore = 0;
						}
						OurAllScore += userData.GetScore;
						data.OurTeam.Add(statusOne);
					}
				}
				data.OurInfo.RemainAttack = OurRemainAttack;
				data.OurInfo.RemainDefense = OurRemainDefense;
				// The maximum is three actions per listed member. For example, four non-null
				// members give a MaxCount of 12.
				data.OurInfo.MaxCount = data.OurTeam.Count * 3;
				data.OurInfo.Score = OurAllScore;

				Int32 EnemyRemainAttack = 0;
				Int32 EnemyRemainDefense = 0;
				Int32 EnemyAllScore = 0;
				// The enemy side is built exactly like our side, into EnemyTeam and EnemyInfo.
				for (var i = 0; i < resData.EnemyUserList.Count; i++)
				{
					var userData = resData.EnemyUserList[i];
					if (userData != null)
					{
						GuildBattleFighterStatusLineData statusOne = new GuildBattleFighterStatusLineData();

						statusOne.MemberID = userData.UserId;
						statusOne.MemberPosition = i + 1;

						statusOne.RemainAttackCount = userData.AttackRemainder;
						statusOne.RemainDefenseCount = userData.GuardRemainder;

						EnemyRemainAttack += userData.AttackRemainder;
						EnemyRemainDefense += userData.GuardRemainder;
						if (statusOne.MemberID != 0)
						{
							statusOne.Name = userData.UserName;
							statusOne.pdData = MMJsonHelper.Deserialize<PersonalDisplayData>(userData.UserIconId);
						
							statusOne.Level = userData.Level;

							statusOne.FightPower = userData.Power;
							statusOne.GetScore = userData.GetScore;
						}
						else
						{
							statusOne.Name = LocalizationHelper.FormatString("Local_CS_JG_131");
							statusOne.pdData = new PersonalDisplayData(){HeadFrameId = 1, HeadIconId = 1};
							statusOne.Level = 1;

							statusOne.FightPower = 1000;
							statusOne.GetScore = 0;
						}
						
						EnemyAllScore += userData.GetScore;
						
						data.EnemyTeam.Add(statusOne);
					}
				}
				data.EnemyInfo.RemainAttack = EnemyRemainAttack;
				data.EnemyInfo.RemainDefense = EnemyRemainDefense;
				data.EnemyInfo.MaxCount = data.EnemyTeam.Count * 3;
				data.EnemyInfo.Score = EnemyAllScore;
				//修改设置 不直接操作  而是：如果已经打开了Gamelogic 会自动修改
				var UIWindow = DQWindowManager.Instance.GetWindow<UIGuildBattleFightWindow>();
				// If the window is already open, the data goes out through
				// "GetGuildBattleFinghtWindowData" and event 185. Otherwise the window is opened
				// with the same object.
				if (UIWindow != null && UIWindow.IsOpened)
				{
					GS2CSHandler.BlackBoard.WriteInfo("GetGuildBattleFinghtWindowData",data);
					MMMessageSystem.Instance.CastEvent(185, "Logic2UI");
				}
				//没打开或者被关掉了 会自动生成新UI，但注意清空之前的
				else
				{
					DQWindowManager.Instance.OpenWindow<UIGuildBattleFightWindow>(data);
				}
			}
		}

		/// <summary>
		/// Confirms that the fighter selection was saved. The attender popup is closed, a localized
		/// short message is shown, and event 189 is cast.
		/// </summary>
		static void EMsgToCsfromGsSetGuildBattleFighter(ResSetGuildBattleFighter resData)
		{
			if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
			{
				DQWindowManager.Instance.CloseWindow<UIGuildBattleAttenderPopup>();
				UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_JG_128"));
				MMMessageSystem.Instance.CastEvent(189, "Logic2UI");
			}
		}

		/// <summary>
		/// Opens the guild summary popup. The district number gets an "S" prefix, so District 7 is
		/// shown as "S7".
		/// </summary>
		static void EMsgToCsfromGsGetGuildBsimpleData(ResGetGuildBSimpleData resData)
		{
			if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
			{
				GuildBattleSimpleInfoPopupData simpleInfoPopupData = new GuildBattleSimpleInfoPopupData();
				simpleInfoPopupData.iconID = resData.IconId;
				simpleInfoPopupData.memberDes = resData.MemberDes;
				simpleInfoPopupData.name = resData.Name;
				simpleInfoPopupData.districtName = $"S{resData.District}";
				simpleInfoPopupData.level = resData.Level;
				simpleInfoPopupData.order = resData.Rank;
				simpleInfoPopupData.power = resData.Power;
				
				DQWindowManager.Instance.OpenWindow<UIGuildBattleSimpleInfoPopup>(simpleInfoPopupData);
			}
		}

		/// <summary>
		/// Opens the attender-selection popup with the full member list, marking the members
		/// already chosen.
		/// </summary>
		static void EMsgToCsfromGsGuildBattleMembersPage(ResGuildBattleMembersPage resData)
		{
			if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
			{
				GuildBattleAttenderPopupData attenderPopupData = new GuildBattleAttenderPopupData();

				attenderPopupData.MaxCount = resData.FighterNum;
				
				// CurFighterList is a comma-separated id string, and empty pieces are skipped. For
				// example, "12,,34," selects "12" and "34", and an empty string selects nobody.
				string[] members = resData.CurFighterList.Split(',');
				foreach (var member in members)
				{
					if (member != "")
					{
						attenderPopupData.selectedID.Add(member);	
					}
				}

				for (int i = 0; i < resData.MemberList.Count; i++)
				{
					var memberData = resData.MemberList[i];
					GuildBattleMemberData memberDataOne = new GuildBattleMemberData();
					// The numeric UserID is formatted as a string so it can be compared with the
					// ids split from CurFighterList.
					memberDataOne.MemberID = $"{memberData.UserID}";
					memberDataOne.Name = memberData.Name;
					memberDataOne.pdData = MMJsonHelper.Deserialize<PersonalDisplayData>(memberData.IconId);
					memberDataOne.Level = memberData.Level;
					memberDataOne.FightPower = memberData.Power;
					memberDataOne.ShortType = memberData.ShortType;
					memberDataOne.IsSelect = attenderPopupData.selectedID.Contains(memberDataOne.MemberID);
					attenderPopupData.MemberList.Add(memberDataOne);
					MMLogger.Log($"{memberDataOne.MemberID}+ {memberDataOne.Name}");
				}
				
				DQWindowManager.Instance.OpenWindow<UIGuildBattleAttenderPopup>(attenderPopupData);
			}
		}

		/// <summary>
		/// Publishes the season ranking. When CompleteRank is null, the rank is 0 and the list is
		/// empty. The list and the rank are both written before event 186.
		/// </summary>
		static void EMsgToCsfromGsGuildBattleRankData(ResGuildBattleRankData resData)
		{
			if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
			{
				Int32 myRank = resData.CompleteRank != null ? resData.CompleteRank.Segment : 0;
				List<GuildBattleSeasonRankData> newGuildSeasonRankData = new List<GuildBattleSeasonRankData>();
				if (resData.CompleteRank != null)
				{
					for (int i = 0; i < resData.CompleteRank.RankRecord.Count; i++)
					{
						var rankData = resData.CompleteRank.RankRecord[i];
						var data = new GuildBattleSeasonRankData();
						data.GuildIconID = rankData.GuildInfo.Icon;
						data.GuildScore = rankData.GuildInfo.Score;
						// The district gets an "S" prefix in the same way as in the guild summary
						// popup.
						data.DistrictName = $"S{rankData.District}";
						data.GuildName = rankData.GuildInfo.Name;
						data.RankOrder = rankData.Rank;
						newGuildSeasonRankData.Add(data);
					}
				}

				GS2CSHandler.BlackBoard.WriteInfo("NewGuildBattleRankData",newGuildSeasonRankData);
				GS2CSHandler.BlackBoard.WriteInt("NewGuildBattleRankData'sRank",myRank);
				MMMessageSystem.Instance.CastEvent(186, "Logic2UI");
			}
		}

		/// <summary>
		/// Builds the main guild battle page from the current stage. The fight window is closed
		/// first. The new page data then either refreshes the open main window or opens a new one.
		/// </summary>
		static void EMsgToCsfromGsGetGuildBattlePageData(ResGetGuildBattlePageData resData)
		{
			if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
			{
				DQWindowManager.Instance.CloseWindow<UIGuildBattleFightWindow>();
				GuildBattleWindowData newWindowData = new GuildBattleWindowData();
				newWindowData.CurrentBattleStage = resData.CurStatus;
				newWindowData.RemainSec = resData.LeftSec;
				// A negative LeftSec means results are still being calculated. The page is flagged
				// as calculating and shows 60 * 60 = 3600 seconds instead.
				if (newWindowData.RemainSec < 0)
				{
					newWindowData.IsCalculating = true;
					newWindowData.RemainSec = 60 * 60;
				}

				//这个只是修改工会的基本属性 
				newWindowData.MyGuildShowData = GS2CSHandler.BlackBoard.GetInfo<GuildShowData>("CacheMyGuildShowData");
		
				// Stages -1 and 1 read ApplyData, stage 2 reads ConventionalData, and stage 3
				// reads KnockoutData. Any other stage value leaves every stage-specific field at
				// its default.
				switch (newWindowData.CurrentBattleStage)
				{
					//活动已经开始，但是未报名
					case -1:
						newWindowData.IsAlreadyApplied = resData.ApplyData.IsApply;
						newWindowData.MyGuildRankID = resData.ApplyData.MySegment;
						newWindowData.CurrentRankID = newWindowData.MyGuildRankID;

						List<PlayOffGuildShowInfo> playOffPageData = new List<PlayOffGuildShowInfo>();
						if (resData.ApplyData.KnockoutCompleteInfo != null)
						{
							// Knockout rounds are flattened into one list. RoundID is the 1-based
							// index within a round, and Round is that round's RoundNum. For
							// example, a round with 4 guilds gives RoundIDs 1 to 4, all carrying
							// the same Round.
							for (int i = 0; i < resData.ApplyData.KnockoutCompleteInfo.KnockoutRoundInfoList_.Count; i++)
							{
								for (int j = 0; j < resData.ApplyData.KnockoutCompleteInfo.KnockoutRoundInfoList_[i].GuildKnockInfoList.Count; j++)
								{
									var guildKnockInfo = resData.ApplyData.KnockoutCompleteInfo.KnockoutRoundInfoList_[i].GuildKnockInfoList[j];
									PlayOffGuildShowInfo showInfo = new PlayOffGuildShowInfo();
									showInfo.Round = resData.ApplyData.KnockoutCompleteInfo.KnockoutRoundInfoList_[i].RoundNum;
									//从1开始
									showInfo.RoundID = (j + 1);
									showInfo.GuildID = guildKnockInfo.GuildID;
									showInfo.IconID = guildKnockInfo.Icon;
									showInfo.isWin = guildKnockInfo.IsWin;
									showInfo.Name = guildKnockInfo.Name;
									playOffPageData.Add(showInfo);
								}
							}
						}
						
						// The bracket is stored under the guild's own segment, and CurrentRankID
						// points at that same segment.
						newWindowData.PlayOffFightDic.Add(newWindowData.MyGuildRankID,playOffPageData);	
						//默认是本工会，如果没有点击其他的排名 就不会对此进行修复

						break;
					// Handled the same way as stage -1: apply state, segment and knockout bracket
					// all come from ApplyData.
					case 1:
						newWindowData.IsAlreadyApplied = resData.ApplyData.IsApply;
						newWindowData.MyGuildRankID = resData.ApplyData.MySegment;
						newWindowData.CurrentRankID = newWindowData.MyGuildRankID;
			
						List<PlayOffGuildShowInfo> playOffPageDataSignUp = new List<PlayOffGuildShowInfo>();
						if (resData.ApplyData.KnockoutCompleteInfo != null)
						{
							for (int i = 0; i < resData.ApplyData.KnockoutCompleteInfo.KnockoutRoundInfoList_.Count; i++)
							{
								for (int j = 0; j < resData.ApplyData.KnockoutCompleteInfo.KnockoutRoundInfoList_[i].GuildKnockInfoList.Count; j++)
								{
									var guildKnockInfo = resData.ApplyData.KnockoutCompleteInfo.KnockoutRoundInfoList_[i].GuildKnockInfoList[j];
									PlayOffGuildShowInfo showInfo = new PlayOffGuildShowInfo();
									showInfo.Round = resData.ApplyData.KnockoutCompleteInfo.KnockoutRoundInfoList_[i].RoundNum;
									//从1开始
									showInfo.RoundID = (j + 1);
									showInfo.GuildID = guildKnockInfo.GuildID;
									showInfo.IconID = guildKnockInfo.Icon;
									showInfo.isWin = guildKnockInfo.IsWin;
									showInfo.Name = guildKnockInfo.Name;
									playOffPageDataSignUp.Add(showInfo);
								}
							}
						}
						
						newWindowData.PlayOffFightDic.Add(newWindowData.MyGuildRankID,playOffPageDataSignUp);	
						//默认是本工会，如果没有点击其他的排名 就不会对此进行修复
			
						break;
					//正在进行常规赛
					case 2:
						newWindowData.MyGuildRankID = resData.ConventionalData.GuildSegment;
						newWindowData.CurrentRankID = newWindowData.MyGuildRankID;
						newWindowData.MyGuildScore = resData.ConventionalData.MyGuildScore;
						if (resData.ConventionalData.EnemyGuild == null)
						{
							//空状态，说明错误
							newWindowData.EnemyGuildID = -1;
						}
						else if (resData.ConventionalData.EnemyGuild.GuildID == 0)
						{
							//打轮空战
							newWindowData.EnemyGuildID = 0;
						}
						else
						{
							newWindowData.EnemyGuildID = resData.ConventionalData.EnemyGuild.GuildID;
							newWindowData.EnemyGuildIconID = resData.ConventionalData.EnemyGuild.Icon;
							newWindowData.EnemyGuildName = resData.ConventionalData.EnemyGuild.Name;
							newWindowData.EnemyGuildPower = resData.ConventionalData.EnemyGuild.Power;
							
							// The enemy guild is shown in the same segment as our guild, since no
							// separate segment is read from the response.
							newWindowData.EnemyGuildRankID = newWindowData.MyGuildRankID;
							newWindowData.EnemyGuildScore = resData.ConventionalData.EnemyGuild.Score;
						}

						// IsUserFighting has three meanings: -1 means the player is not taking
						// part, 0 means taking part with no red dot, and any positive value means
						// taking part with the red dot shown.
						newWindowData.IsUserInBattle = resData.ConventionalData.IsUserFighting !=-1;
						newWindowData.FightRedDot = resData.ConventionalData.IsUserFighting > 0;
						MMLogger.Log("我是否参赛：" + newWindowData.IsUserInBattle);
						
						newWindowData.MyGuildSeasonRankData = new GuildBattleSeasonRankData();
						// A missing CompleteRank or MyRank leaves MyGuildSeasonRankData null, so
						// readers must allow for null.
						if (resData.ConventionalData.CompleteRank == null || resData.ConventionalData.CompleteRank.MyRank == null)
						{
							newWindowData.MyGuildSeasonRankData = null;
						}
						else
						{
							newWindowData.MyGuildSeasonRankData.GuildIconID = resData.ConventionalData.CompleteRank.MyRank.GuildInfo.Icon;
							newWindowData.MyGuildSeasonRankData.GuildScore = resData.ConventionalData.CompleteRank.MyRank.GuildInfo.Score;
							newWindowData.MyGuildSeasonRankData.DistrictName = $"S{resData.ConventionalData.CompleteRank.MyRank.District}";
							newWindowData.MyGuildSeasonRankData.GuildName =
								resData.ConventionalData.CompleteRank.MyRank.GuildInfo.Name;
							newWindowData.MyGuildSeasonRankData.RankOrder = resData.ConventionalData.CompleteRank.MyRank.Rank;
						}

						List<GuildBattleSeasonRankData> newGuildSeasonRankData =
							new List<GuildBattleSeasonRankData>();
						if (resData.ConventionalData.CompleteRank != null)
						{
							for (int i = 0; i < resData.ConventionalData.CompleteRank.RankRecord.Count; i++)
							{
								var rankData = resData.ConventionalData.CompleteRank.RankRecord[i];
								var data = new GuildBattleSeasonRankData();
								data.GuildIconID = rankData.GuildInfo.Icon;
								data.GuildScore = rankData.GuildInfo.Score;
								data.DistrictName = $"S{rankData.District}";
								data.GuildName = rankData.GuildInfo.Name;
								data.RankOrder = rankData.Rank;
								newGuildSeasonRankData.Add(data);
							}
						}

						// The season ranking list is stored under the guild's own segment, even
						// when it is empty.
						newWindowData.SeasonRankDic.Add(newWindowData.MyGuildRankID,newGuildSeasonRankData);
						//常规赛
						break;
					//正在进行淘汰赛
					case 3:
						newWindowData.MyGuildRankID = resData.KnockoutData.GuildSegment;
						newWindowData.CurrentRankID = newWindowData.MyGuildRankID;
						newWindowData.MyGuildScore = resData.KnockoutData.MyGuildScore;

						// The IsUserFighting rule here is the same as for the regular season.
						newWindowData.IsUserInBattle = resData.KnockoutData.IsUserFighting != -1;
						newWindowData.FightRedDot = resData.KnockoutData.IsUserFighting > 0;
						if (resData.KnockoutData.EnemyGuild == null)
						{
							//空状态，说明错误
							newWindowData.EnemyGuildID = -1;
						}
						else if (resData.KnockoutData.EnemyGuild.GuildID == 0)
						{
							//打轮空战
							newWindowData.EnemyGuildID = 0;
						}
						else
						{
							newWindowData.EnemyGuildID = resData.KnockoutData.EnemyGuild.GuildID;
							newWindowData.EnemyGuildIconID = resData.KnockoutData.EnemyGuild.Icon;
							newWindowData.EnemyGuildName = resData.KnockoutData.EnemyGuild.Name;
							newWindowData.EnemyGuildPower = resData.KnockoutData.EnemyGuild.Power;
							
							newWindowData.EnemyGuildRankID = newWindowData.MyGuildRankID;
							newWindowData.EnemyGuildScore = resData.KnockoutData.EnemyGuild.Score;
						}

						// The bracket is flattened the same way as in the sign-up stages, but from
						// KnockoutData.
						List<PlayOffGuildShowInfo> PlayOffPageData2 = new List<PlayOffGuildShowInfo>();
						if (resData.KnockoutData.KnockoutCompleteInfo != null)
						{
							for (int i = 0; i < resData.KnockoutData.KnockoutCompleteInfo.KnockoutRoundInfoList_.Count; i++)
							{
								for (int j = 0; j < resData.KnockoutData.KnockoutCompleteInfo.KnockoutRoundInfoList_[i].GuildKnockInfoList.Count; j++)
								{
									var guildKnockInfo = resData.KnockoutData.KnockoutCompleteInfo.KnockoutRoundInfoList_[i].GuildKnockInfoList[j];
									PlayOffGuildShowInfo showInfo = new PlayOffGuildShowInfo();
									showInfo.Round = resData.KnockoutData.KnockoutCompleteInfo.KnockoutRoundInfoList_[i].RoundNum;
									showInfo.RoundID = (j + 1);
									showInfo.GuildID = guildKnockInfo.GuildID;
									showInfo.IconID = guildKnockInfo.Icon;
									showInfo.isWin = guildKnockInfo.IsWin;
									showInfo.Name = guildKnockInfo.Name;
									PlayOffPageData2.Add(showInfo);
								}
							}
						}
						
						newWindowData.PlayOffFightDic.Add(newWindowData.MyGuildRankID,PlayOffPageData2);
						break;
				}

				//修改设置 不直接操作  而是：如果已经打开了Gamelogic 会自动修改
				var UIWindow = DQWindowManager.Instance.GetWindow<UIGuildBattleWindow>();
				if (UIWindow != null && UIWindow.IsOpened)
				{
					GS2CSHandler.BlackBoard.WriteInfo("GetGuildBattleMainPageData",newWindowData);
					MMMessageSystem.Instance.CastEvent(184, "Logic2UI");
				}
				//没打开或者被关掉了 会自动生成新UI，但注意清空之前的
				else
				{
					DQWindowManager.Instance.OpenWindow<UIGuildBattleWindow>(newWindowData);
				}
			}
		}

		/// <summary>
		/// Loads the knockout bracket for one segment, such as when another ranking is viewed. The
		/// flattening is the same as on the main page.
		/// </summary>
		static void EMsgToCsfromGsGetGuildKnockoutInfo(ResGetGuildKnockoutInfo resData)
		{
			if (GS2CSHandler.CheckSuccess(resData.ReqStatus))
			{
				// The segment is returned alongside the bracket so the UI knows which ranking the
				// map belongs to.
				int myRank = resData.Segment;
				List<PlayOffGuildShowInfo> PlayOffPageData = new List<PlayOffGuildShowInfo>();
				if (resData.KnockoutCompleteInfo != null)
				{
					for (int i = 0; i < resData.KnockoutCompleteInfo.KnockoutRoundInfoList_.Count; i++)
					{
						for (int j = 0; j < resData.KnockoutCompleteInfo.KnockoutRoundInfoList_[i].GuildKnockInfoList.Count; j++)
						{
							var guildKnockInfo = resData.KnockoutCompleteInfo.KnockoutRoundInfoList_[i].GuildKnockInfoList[j];
							PlayOffGuildShowInfo showInfo = new PlayOffGuildShowInfo();
							showInfo.Round = resData.KnockoutCompleteInfo.KnockoutRoundInfoList_[i].RoundNum;
							showInfo.RoundID = (j + 1);
							showInfo.GuildID = guildKnockInfo.GuildID;
							showInfo.IconID = guildKnockInfo.Icon;
							showInfo.isWin = guildKnockInfo.IsWin;
							showInfo.Name = guildKnockInfo.Name;
							PlayOffPageData.Add(showInfo);
						}
					}
				}

				//这个把参数填好 接下来调用打开之前的界面！！根据库名
				GS2CSHandler.BlackBoard.WriteInfo("NewGuildPlayOffMapData",PlayOffPageData);
				// The map and its segment are both written before event 187 is cast.
				GS2CSHandler.BlackBoard.WriteInt("NewGuildPlayOffMapData'sRank",myRank);
				
				MMMessageSystem.Instance.CastEvent(187, "Logic2UI");
			}
		}

	}
}
