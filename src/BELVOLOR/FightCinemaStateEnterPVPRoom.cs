/*
 * Sets up the room for a scripted camera fight, choosing the map, both teams, timing and cloud
 * messages from the storyboard that GameplayFightCinema.OnActivate stores on the shared
 * blackboard. Every override reads that storyboard through the Storyboard property, so the
 * blackboard entry must be written before this state runs. CreatePlayers picks a builder for each
 * side by storyboard. Each builder makes its own fresh User and fills hero or monster data from
 * fixed tables, and the resulting arrays go to TeamManager. Once both teams exist, it resets frame
 * data, seeds both randomers with zero and applies the same energy setup to both teams.
 */
using Gamelogic;
using FensaVel.Sandbox;
using System.Collections.Generic;
using UnityEngine;

namespace BELVOLOR
{
	public class FightCinemaStateEnterPVPRoom : PVPStateEnterRoom
	{
		/// <summary>
		/// Looked up on every access rather than cached, so it always returns the value currently
		/// held on the blackboard.
		/// </summary>
		private GameplayFightCinema.ECameraStoryboard Storyboard
		{
			get
			{
				return Owner.StateMachine.BlackBoard.GetInfo<GPFightCinemaBlackboard>(GPFightCinemaBlackboard.KEY).CurrentStoryboard;
			}
		}

		/// <summary>
		/// C9 gets 8000 and every other storyboard gets 3000; the base class decides how the value
		/// is consumed.
		/// </summary>
		protected override int OpenTime
		{
			get
			{
				if (Storyboard == GameplayFightCinema.ECameraStoryboard.C9)
				{
					return 8000;
				}
				return 3000;
			}
		}

		protected override void OnCloudCloseComplete()
		{
			base.OnCloudCloseComplete();
		}

		/// <summary>
		/// Plays cinema 0 on CinemaManager right after the base pre-open step, whatever the
		/// storyboard is.
		/// </summary>
		protected override void OnCloudOpenPre()
		{
			base.OnCloudOpenPre();
			MMLib.HUSingleton<CinemaManager>.Instance.Play(0);
            switch (Storyboard)
            {
                case GameplayFightCinema.ECameraStoryboard.C1:
                    break;
                case GameplayFightCinema.ECameraStoryboard.C2:
                    break;
                case GameplayFightCinema.ECameraStoryboard.C3:
                    break;
                case GameplayFightCinema.ECameraStoryboard.C4:
                    break;
                case GameplayFightCinema.ECameraStoryboard.C5:
                    break;
            }
        }

		/// <summary>
		/// Storyboard to map: C9 loads map ID 10002, and C10 and C11 share map ID 7. C12 takes
		/// GetMapByType(Arena, 0), Monster3 and Monster4 use map ID 2, and every other storyboard,
		/// None included, falls back to GetMapByType(Boss, 1).
		/// </summary>
		protected override Map CurrentLoadMap
		{
			get
			{
				switch (Storyboard)
				{
				case GameplayFightCinema.ECameraStoryboard.C9:
					return MMLib.HUSingleton<MapManager>.Instance.GetMapByID(10002);
				case GameplayFightCinema.ECameraStoryboard.C10:
				case GameplayFightCinema.ECameraStoryboard.C11:
					return MMLib.HUSingleton<MapManager>.Instance.GetMapByID(7);
				case GameplayFightCinema.ECameraStoryboard.C12:
					return MMLib.HUSingleton<MapManager>.Instance.GetMapByType(EMapType.Arena, 0);
				case GameplayFightCinema.ECameraStoryboard.Monster3:
				case GameplayFightCinema.ECameraStoryboard.Monster4:
					return MMLib.HUSingleton<MapManager>.Instance.GetMapByID(2);
                default:
                    return MMLib.HUSingleton<MapManager>.Instance.GetMapByType(EMapType.Boss, 1);
				}
			}
		}

		/// <summary>
		/// Creates the host and enemy teams for the current storyboard, then resets shared fight
		/// state. Team creation must come first because the energy setup at the end reads HostTeam
		/// and EnemyTeam.
		/// </summary>
		protected override void CreatePlayers()
		{
			Room currentRoom = MMLib.HUSingleton<RoomManager>.Instance.CurrentRoom;
            // The enemy always stands on the battlefield opposite the host: if the room's current
            // battlefield is ALPHA the enemy gets BETA, and any other value gives ALPHA.
            EBattlefield battleField = currentRoom.CurrentBattlefield == EBattlefield.ALPHA ? EBattlefield.BETA : EBattlefield.ALPHA;
            // C7 sets the five-hero CreateMeWhenSpeBoss lineup against a single special boss,
            // created as a GuildBossTeam that starts at the Fight origin instead of Assembly.
            if (Storyboard == GameplayFightCinema.ECameraStoryboard.C7)
            {
                MMLib.HUSingleton<TeamManager>.Instance.CreateHostTeam(CreateMeWhenSpeBoss(), currentRoom, ECampType.Blue, true, currentRoom.CurrentBattlefield, EOriginPosType.Assembly, null, null, true);
                MMLib.HUSingleton<TeamManager>.Instance.CreateEnemyTeam(CreateSpeBossInfo(), ETeamType.GuildBossTeam, MMLib.HUSingleton<RoomManager>.Instance.CurrentRoom, ECampType.Red, true, battleField, EOriginPosType.Fight, null, null, false);
            }
			else if (Storyboard == GameplayFightCinema.ECameraStoryboard.C9)
			{
				// C9 places both teams at the Fight origin, using the storyboard-specific lineups
				// from CreateMe and CreateEnemyInfo.
				MMLib.HUSingleton<TeamManager>.Instance.CreateHostTeam(CreateMe(), currentRoom, ECampType.Blue, true, currentRoom.CurrentBattlefield, EOriginPosType.Fight, null, null, true);
				MMLib.HUSingleton<TeamManager>.Instance.CreateEnemyTeam(CreateEnemyInfo(), ETeamType.ArenaTeam, MMLib.HUSingleton<RoomManager>.Instance.CurrentRoom, ECampType.Red, true, battleField, EOriginPosType.Fight, null, null, false);
			}
            else if (Storyboard == GameplayFightCinema.ECameraStoryboard.Monster1 || Storyboard == GameplayFightCinema.ECameraStoryboard.Monster2)
            {
                // Monster1 and Monster2 set the host's CreateMe lineup against CreateMonster's
                // monsters, with both sides starting at Assembly.
                MMLib.HUSingleton<TeamManager>.Instance.CreateHostTeam(CreateMe(), currentRoom, ECampType.Blue, true, currentRoom.CurrentBattlefield, EOriginPosType.Assembly, null, null, true);
                MMLib.HUSingleton<TeamManager>.Instance.CreateEnemyTeam(CreateMonster(), ETeamType.ArenaTeam, MMLib.HUSingleton<RoomManager>.Instance.CurrentRoom, ECampType.Red, true, battleField, EOriginPosType.Assembly, null, null, false);
            }
            else if (Storyboard == GameplayFightCinema.ECameraStoryboard.Monster3 || Storyboard == GameplayFightCinema.ECameraStoryboard.Monster4)
            {
                // Monster3 and Monster4 build the same two sides but swap camps, so the host is
                // Red and the monsters are Blue.
                MMLib.HUSingleton<TeamManager>.Instance.CreateHostTeam(CreateMe(), currentRoom, ECampType.Red, true, currentRoom.CurrentBattlefield, EOriginPosType.Assembly, null, null, true);
                MMLib.HUSingleton<TeamManager>.Instance.CreateEnemyTeam(CreateMonster(), ETeamType.ArenaTeam, MMLib.HUSingleton<RoomManager>.Instance.CurrentRoom, ECampType.Blue, true, battleField, EOriginPosType.Assembly, null, null, false);
            }
            else
            {
                // Every storyboard not matched above uses the default hero-versus-hero setup at
                // Assembly.
                MMLib.HUSingleton<TeamManager>.Instance.CreateHostTeam(CreateMe(), currentRoom, ECampType.Blue, true, currentRoom.CurrentBattlefield, EOriginPosType.Assembly, null, null, true);
                MMLib.HUSingleton<TeamManager>.Instance.CreateEnemyTeam(CreateEnemyInfo(), ETeamType.ArenaTeam, MMLib.HUSingleton<RoomManager>.Instance.CurrentRoom, ECampType.Red, true, battleField, EOriginPosType.Assembly, null, null, false);
            }
            // Frame data is cleared and both randomers get the same fixed seed of 0, so random
            // draws start from the same state every time this room is entered.
            MMLib.HUSingleton<FrameSync.FrameSyncManager>.Instance.ResetFrameData();
			int randomSeed = 0;
			RandomMaker.FrameRandomer.InitState(randomSeed);
			RandomMaker.RendererRandomer.InitState(randomSeed);
			// The same two energy steps are applied to both teams. HostTeam and EnemyTeam are
			// usable here only because the branches above have just created them.
			MMLib.HUSingleton<TeamManager>.Instance.HostTeam.InitEnergyValue(false, true);
			MMLib.HUSingleton<TeamManager>.Instance.HostTeam.EnableIncressEnergy = false;
			MMLib.HUSingleton<TeamManager>.Instance.EnemyTeam.InitEnergyValue(false, true);
			MMLib.HUSingleton<TeamManager>.Instance.EnemyTeam.EnableIncressEnergy = false;
		}

        /// <summary>
        /// Builds one special boss from a single-entry table (level 300, rank 10). The instance is
        /// taken fresh from MonsterManager and gets its level and rank through LoadUserData, and
        /// UpdateAllInfo is called only after that load.
        /// </summary>
        private SpeBossInfo[] CreateSpeBossInfo()
        {
            User user = new User();
            user.GuildTechData = new Dictionary<int, int>();
            int[] heroId = new int[1] { 1000301 };
            int[] level = new int[1] { 300 };
            int[] stars = new int[1] { 10 };
            SpeBossInfo[] array = new SpeBossInfo[heroId.Length];
            for (int i = 0; i < heroId.Length; i++)
            {
                SpeBossInfo newSpeBossInstance = MMLib.HUSingleton<MonsterManager>.Instance.GetNewSpeBossInstance(heroId[i]);
                array[i] = newSpeBossInstance;
                newSpeBossInstance.LoadUserData(new SpeBossUserData
                {
                    Level = level[i],
                    Rank = stars[i]
                });
                newSpeBossInstance.UpdateAllInfo();
            }
            return array;
        }


        /// <summary>
        /// Builds the five-hero host lineup used in the C7 branch. Each hero gets UserHeroId equal
        /// to its index (0 to 4) and team and skill slot i + 1 in both the ATTACK and ARENA
        /// layouts, so hero 0 sits in slot 1 and hero 4 in slot 5.
        /// </summary>
        private HeroInfo[] CreateMeWhenSpeBoss()
        {
            User user = new User();
            user.GuildTechData = new Dictionary<int, int>();
            int[] heroId = new int[5] { 26016, 31026, 62026, 32016, 62036 };
            int[] level = new int[5] { 100, 100, 100, 100, 100 };
            int[] stars = new int[5] { 5, 5, 5, 5, 5 };
            HeroInfo[] array = new HeroInfo[heroId.Length];
            for (int i = 0; i < heroId.Length; i++)
            {
                HeroInfo newHeroInstance = MMLib.HUSingleton<HeroManager>.Instance.GetNewHeroInstance(heroId[i], user);
                array[i] = newHeroInstance;
                HeroUserData userData = newHeroInstance.UserData;
                userData.UserHeroId = i;
                userData.Level = level[i];
                userData.Rank = stars[i];
                userData.SetTeamPos(TeamPosType.ATTACK, i + 1);
                userData.SetSkillPos(TeamPosType.ATTACK, i + 1);
                userData.SetTeamPos(TeamPosType.ARENA, i + 1);
                userData.SetSkillPos(TeamPosType.ARENA, i + 1);
                // Each hero is unlocked and given an empty speciality array before UpdateAllInfo
                // runs on the finished user data.
                userData.IsLocked = false;
                userData.SpecialityArray = new SpecialityInfo[0];
                newHeroInstance.UpdateAllInfo();
            }
            return array;
        }

        /// <summary>
        /// Builds the enemy hero lineup. It starts from a default five-hero table at level 100 and
        /// rank 5 with formation slots 1 to 5, then replaces tables for specific storyboards.
        /// </summary>
        private HeroInfo[] CreateEnemyInfo()
		{
			User user = new User();
			user.GuildTechData = new Dictionary<int, int>();
			int[] heroId = new int[5]
			{
				54016,
				14016,
				66016,
				32026,
				23016
			};
			int[] level = new int[5]
			{
				100,
				100,
				100,
				100,
				100
			};
			int[] stars = new int[5]
			{
				5,
				5,
				5,
				5,
				5
			};
			// formationOrder sets the team slot, while the skill slot stays at i + 1, so the two
			// differ whenever a storyboard overrides this table.
			int[] formationOrder = new int[5]
			{
				1,
				2,
				3,
				4,
				5
			};
            // C9 and C10 swap in the same five heroes and keep the default levels, ranks and
            // formation.
            if (Storyboard == GameplayFightCinema.ECameraStoryboard.C9)
            {
                heroId = new int[5]
                {
                    41016,
                    54026,
                    62036,
                    13016,
                    26016
                };
            }
            else if (Storyboard == GameplayFightCinema.ECameraStoryboard.C10)
            {
                heroId = new int[5]
                {
                    41016,
                    54026,
                    62036,
                    13016,
                    26016
                };
            }
            else if (Storyboard == GameplayFightCinema.ECameraStoryboard.C11)
            {
                // C11 replaces all four tables with single entries, so one hero is placed at team
                // slot 2 and skill slot 1 (i = 0).
                heroId = new int[1]
                {
                    56036
                };
                level = new int[1]
                {
                    100
                };
                stars = new int[1]
                {
                    5
                };
                formationOrder = new int[1]
                {
                    2
                };
            }
            else if (Storyboard == GameplayFightCinema.ECameraStoryboard.C12)
            {
                // C12 changes only the hero IDs; the default level, rank and formation tables
                // still apply.
                heroId = new int[5]
                {
                    34016,
                    31016,
                    33016,
                    35016,
                    32016
                };
            }
            else if (Storyboard == GameplayFightCinema.ECameraStoryboard.Monster1 || Storyboard == GameplayFightCinema.ECameraStoryboard.Monster3)
            {
                // The Monster storyboards shrink the hero table to one or four entries while the
                // other tables keep five. This works because the loop below reads only indexes
                // below heroId.Length.
                heroId = new int[1]
                {
                    1008
                };
            }
            else if (Storyboard == GameplayFightCinema.ECameraStoryboard.Monster2 || Storyboard == GameplayFightCinema.ECameraStoryboard.Monster4)
            {
                heroId = new int[4]
                {
                    1008,
                    1002,
                    1004,
                    1005
                };
            }
            // level, stars and formationOrder are indexed with the same i as heroId, so each must
            // have at least heroId.Length entries; any extra entries are ignored.
            HeroInfo[] array = new HeroInfo[heroId.Length];
			for (int i = 0; i < heroId.Length; i++)
			{
				HeroInfo newHeroInstance = MMLib.HUSingleton<HeroManager>.Instance.GetNewHeroInstance(heroId[i], user);
				array[i] = newHeroInstance;
				HeroUserData userData = newHeroInstance.UserData;
				userData.UserHeroId = i;
				userData.Level = level[i];
				userData.Rank = stars[i];
				userData.SetTeamPos(TeamPosType.ATTACK, formationOrder[i]);
				userData.SetSkillPos(TeamPosType.ATTACK, i + 1);
				userData.SetTeamPos(TeamPosType.ARENA, formationOrder[i]);
				userData.SetSkillPos(TeamPosType.ARENA, i + 1);
				userData.IsLocked = false;
				userData.SpecialityArray = new SpecialityInfo[0];
				newHeroInstance.UpdateAllInfo();
			}
			return array;
		}

		/// <summary>
		/// Builds the host hero lineup with the same default tables, per-storyboard overrides and
		/// per-hero filling as CreateEnemyInfo.
		/// </summary>
		private HeroInfo[] CreateMe()
		{
			User user = new User();
			user.GuildTechData = new Dictionary<int, int>();
			int[] heroId = new int[5]
			{
				26016,
				31026,
				62026,
				32016,
				62036
			};
			int[] level = new int[5]
			{
				100,
				100,
				100,
				100,
				100
			};
			int[] stars = new int[5]
			{
				5,
				5,
				5,
				5,
				5
			};
			int[] formationOrder = new int[5]
			{
				1,
				2,
				3,
				4,
				5
			};
			if (Storyboard == GameplayFightCinema.ECameraStoryboard.C9)
			{
				heroId = new int[5]
				{
					11026,
					64016,
					62026,
					55016,
					25026
				};
			}
			else if (Storyboard == GameplayFightCinema.ECameraStoryboard.C10)
			{
				heroId = new int[5]
				{
					11026,
					64016,
					62026,
					55016,
					25026
				};
			}
			else if (Storyboard == GameplayFightCinema.ECameraStoryboard.C11)
			{
				// C11 gives the host a single hero at team slot 1, facing the enemy's lone hero at
				// slot 2.
				heroId = new int[1]
				{
					11036
				};
				level = new int[1]
				{
					100
				};
				stars = new int[1]
				{
					5
				};
				formationOrder = new int[1]
				{
					1
				};
			}
			else if (Storyboard == GameplayFightCinema.ECameraStoryboard.C12)
			{
				heroId = new int[5]
				{
					54106,
					44016,
					63106,
					25026,
					13026
				};
			}
            else if(Storyboard == GameplayFightCinema.ECameraStoryboard.Monster1 || Storyboard == GameplayFightCinema.ECameraStoryboard.Monster2 || Storyboard == GameplayFightCinema.ECameraStoryboard.Monster4 || Storyboard == GameplayFightCinema.ECameraStoryboard.Monster3)
            {
                // For all four Monster storyboards, the host is one hero at team slot 2. It keeps
                // level 100 and rank 5 from the first entries of the default tables.
                heroId = new int[1]
                {
                    52026
                };
                formationOrder = new int[1]
                {
                    2
                };
            }
            HeroInfo[] array = new HeroInfo[heroId.Length];
			for (int i = 0; i < heroId.Length; i++)
			{
				HeroInfo newHeroInstance = MMLib.HUSingleton<HeroManager>.Instance.GetNewHeroInstance(heroId[i], user);
				array[i] = newHeroInstance;
				HeroUserData userData = newHeroInstance.UserData;
				userData.UserHeroId = i;
				userData.Level = level[i];
				userData.Rank = stars[i];
				userData.SetTeamPos(TeamPosType.ATTACK, formationOrder[i]);
				userData.SetSkillPos(TeamPosType.ATTACK, i + 1);
				userData.SetTeamPos(TeamPosType.ARENA, formationOrder[i]);
				userData.SetSkillPos(TeamPosType.ARENA, i + 1);
				userData.IsLocked = false;
				userData.SpecialityArray = new SpecialityInfo[0];
				newHeroInstance.UpdateAllInfo();
			}
			return array;
		}


		/// <summary>
		/// Builds the monster side from a default five-entry table at level 100 and rank 5. For the
		/// Monster storyboards, that table is replaced with level 150, rank 7 monsters.
		/// </summary>
		private MonsterInfo[] CreateMonster()
		{
			User user = new User();
			user.GuildTechData = new Dictionary<int, int>();
			int[] heroId = new int[5]
			{
				54016,
				14016,
				66016,
				32026,
				23016
			};
			int[] level = new int[5]
			{
				100,
				100,
				100,
				100,
				100
			};
			int[] stars = new int[5]
			{
				5,
				5,
				5,
				5,
				5
			};
            if (Storyboard == GameplayFightCinema.ECameraStoryboard.Monster1 || Storyboard == GameplayFightCinema.ECameraStoryboard.Monster3)
            {
                // Monster1 and Monster3 field a single monster, so only the first entry of the
                // level table is read.
                heroId = new int[1] { 1011};
                stars = new int[1] { 7 };
                level = new int[4] { 150, 150, 150, 150 };
            }
            else if (Storyboard == GameplayFightCinema.ECameraStoryboard.Monster2 || Storyboard == GameplayFightCinema.ECameraStoryboard.Monster4)
            {
                heroId = new int[4]
                {
                    1001,
                    1002,
                    1011,
                    1014
                };
                stars = new int[4]
                {
                    7,
                    7,
                    7,
                    7
                };
                level = new int[4] { 150, 150, 150, 150 };
            }
            MonsterInfo[] array = new MonsterInfo[heroId.Length];
			for (int i = 0; i < heroId.Length; i++)
			{
				// Each monster is a new instance whose level and rank are set through LoadUserData
				// before UpdateAllInfo is called.
				MonsterInfo newMonsterInstance = MMLib.HUSingleton<MonsterManager>.Instance.GetNewMonsterInstance(heroId[i]);
				array[i] = newMonsterInstance;
				MonsterUserData userData = newMonsterInstance.UserData;
				newMonsterInstance.LoadUserData(new MonsterUserData
				{
					Level = level[i],
					Rank = stars[i]
				});
				newMonsterInstance.UpdateAllInfo();
			}
			return array;
		}

		/// <summary>
		/// Both cloud messages go through the single shared CloudStatusArgs instance, so NextModule
		/// and Status must be set before Cast. ARENA is the next module for both the closing and
		/// the opening message.
		/// </summary>
		protected override void CastCloudCloseMessage()
		{
			CloudStatusArgs.SharedInstance.NextModule = FightModule.ARENA;
			CloudStatusArgs.SharedInstance.Status = CloudStatus.ENTER_CLOSE;
			CloudStatusArgs.SharedInstance.Cast((object)null);
		}

		/// <summary>
		/// Uses the same shared instance as the close message and differs only in the ENTER_OPEN
		/// status.
		/// </summary>
		protected override void CastCloudOpenMessage()
		{
			CloudStatusArgs.SharedInstance.NextModule = FightModule.ARENA;
			CloudStatusArgs.SharedInstance.Status = CloudStatus.ENTER_OPEN;
			CloudStatusArgs.SharedInstance.Cast((object)null);
		}
	}
}
