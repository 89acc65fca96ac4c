/*
 * Plain data for one training tower floor: its level, pass state, enemies, rewards, boss info and
 * tower type.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BELVOLOR
{
    public class UITrainTowerFloorData
    {
        public int currentLevel;
        public bool isPass;
        public List<BossInfo> enemyList;
        public List<CommonReward> rewardList;
        public SpeBossInfo bossInfo;
        public bool isBoss;
        public ReqTowerType reqTowerType;
        public int enemyLevel;


    }
}
