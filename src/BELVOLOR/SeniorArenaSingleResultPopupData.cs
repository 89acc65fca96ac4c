/*
 * Input for the single fight result popup: the outcome, both names and five hero slots per side,
 * where a null slot shows no icon.
 */
using MMLib.UI;

namespace BELVOLOR
{
        public class SeniorArenaSingleResultPopupData : UIBaseData
        {
                public bool isWin = false;
                public string MyName;
                public string EnemyName;
                public ReplayActorInfo[] LeftHeroArray = new ReplayActorInfo[5];
                public ReplayActorInfo[] RightHeroArray = new ReplayActorInfo[5];
        }

}
