/*
 * Carries team power, boss entries and halo entries as data for the boss message popup.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIBossMessagePopupData : UIBaseData
    {
        public int teamPower;
        public BossInfo[] bossArray;
        public HaloInfo[] haloInfo;
    }


}
