/*
 * Carries one hero offered in the barrack shop: its template, level, rank, price and whether it
 * can still be bought.
 */
using MMLib;
using DG.Tweening;
using UnityEngine;
using MMLib.UI;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class FortressBarrackHeroData
    {
        public int BarrackHeroUId;
        public HeroInfoTemplate HeroTemplate;
        public int HeroLevel;
        public int HeroRank;
        public int Price;
        public bool IsAvailable;
    }
}
