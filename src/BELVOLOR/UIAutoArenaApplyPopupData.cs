/*
 * Holds popup data and no logic, in public fields for heroes, a pet, team actors, district
 * details, selection state and power values.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MMLib.UI;
using MMLib;

namespace BELVOLOR
{
    public class UIAutoArenaApplyPopupData : UIBaseData
    {
        /// <summary>
        /// The lists and the dictionary start empty. loopDatas, CurrentPet and DistrictName start
        /// null until they are assigned.
        /// </summary>
        public List<HeroInfo> heroData = new List<HeroInfo>();
        public PetInfo CurrentPet;
        public List<ReplayActorInfo> myTeamHero = new List<ReplayActorInfo>();
        public int MyDistrictID;
        public bool isLastDistrict;
        public List<HeroInfo> selectedHero = new List<HeroInfo>();
        public UISelectAdvFightHeroItemLoopData[] loopDatas;
        public List<int> InPositionHeroUserId = new List<int>();
        public Dictionary<int, int> teamPosData = new Dictionary<int, int>();
        public string DistrictName;
        public int CurrentMaxPower;
        public int CurrentMinPower;
        public int TotalHeroPower;
    }
}
