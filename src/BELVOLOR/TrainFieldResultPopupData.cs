/*
 * Carries a training-field battle result to its popup: whether the player won, plus both five-hero
 * teams.
 */
using UnityEngine;
using MMLib.UI;
namespace BELVOLOR
{
    public class TrainFieldResultPopupData : UIBaseData
    {
        public bool isMeWin = false;
        public TrainHeroInfo[] MyTeamArray = new TrainHeroInfo[5];
        public TrainHeroInfo[] EnemyTeamArray = new TrainHeroInfo[5];
    }
}
