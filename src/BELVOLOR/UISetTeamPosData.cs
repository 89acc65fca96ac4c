/*
 * Holds the state for the team-position setup screen. This includes the heroes available to place,
 * the five player slots and the five-entry enemy team arrays, pet and halo choices, and the slot
 * indices used while dragging. NextEmptyPositonID finds the first free slot among the five.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;

namespace BELVOLOR {
    public class UISetTeamPosData : UIBaseData
    {
        public List<ITeamPosHero> HeroDatas;
        public HeroCountryType ChooseType;
        public TeamPosType Type;
        public UISelectFightHeroItemLoopData[] loopDatas;
        /// <summary>
        /// These arrays and positionInfo are sized for five team positions, which the slot scan
        /// below also assumes.
        /// </summary>
        public HeroCountryType[] EnemyTeamCountry = new HeroCountryType[5];
        public BaseActorInfoTemplate[] EnemyTeamHero = new BaseActorInfoTemplate[5];
        public int[] EnemyTeamLevel = new int[5];
        public SetTeamPosDataEnemyTeamType enemyType = SetTeamPosDataEnemyTeamType.VSNONE;
        public TeamPosSourceType OpenSource = TeamPosSourceType.ATTACK;
        public ITeamPosHero[] positionInfo = new ITeamPosHero[5];
        public List<int> InPositionHeroUserId= new List<int>();
        public PetInfo InitPet;
        public PetInfo CurrentPet;
        public HaloInfo[] currentMyHalo;
        public HaloInfo[] currentEnemyHalo;
        public string NextFightString = "";
        public SpeBossInfoTemplate bossInfo;
        public int NextFightPara = 0;

        public int NextEmptyPositonID {
            get {
                // Returns the first null slot, or -1 when all five are filled; with slots 0 and 1
                // filled and 2 empty it returns 2.
                for (int i = 0; i < 5; i++) {
                    if (positionInfo[i] == null) {
                        return i;
                    }
                }
                return -1;
            }
        }
        public void LogTeamData(){
            // HeroDatas has no default value, so it must be assigned before this is called.
            for (int i = 0; i < HeroDatas.Count; i++) {
                var info = HeroDatas [i];
                // The two ids are joined with no separator, so a UserHeroId of 12 and a HeroId of
                // 305 log as 12305.
                MMLogger.Log (info.UserHeroId.ToString () + info.HeroTemplate.HeroId.ToString ());
            }
        }
        /// <summary>
        /// -1 means no slot is currently set.
        /// </summary>
        public int DragPositionID = -1;
        public int TempMovedPositionID = -1;
    }
}
