/*
 * Plain data for an arena result popup: each side's name, display data, arena points and point
 * change, plus the win flag, the reward and the win count.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;

namespace BELVOLOR
{
    public class SeniorArenaResultUserData
    {
        public string userName;
        public PersonalDisplayData pdData;
        public int userArenaPoint;
        public int userArenaPointChange;
    }
    
    public class SeniorArenaResultPopupData:UIBaseData{
        public bool isWin;
        public SeniorArenaResultUserData userMe;
        public SeniorArenaResultUserData userEnemy;
        public CommonReward reward;
        public int myWinCount;
    }

   
}
