/*
 * Window data for hero level-up. It holds the hero and exposes its attribute fix info and its
 * current and next level attribute rows, which are fetched again from ActorConfigDataManager on
 * each property read.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class UIHeroLevelUpWindowData : UIBaseData
    {
        public HeroInfo PageHeroData;

        public ActorAttriFixInfo pageHeroFixData { get { return HUSingleton<ActorConfigDataManager>.Instance.GetAttriFixInfo(PageHeroData.BaseTemplate.FixConfigId); } }
        public ActorLevelAttriInfo pageHeroLevelData { get { return HUSingleton<ActorConfigDataManager>.Instance.GetAttriLevelInfo(PageHeroData.UserData.Level, PageHeroData.UserData.Rank); } }

        /// <summary>
        /// Level 25 yields null, so callers must treat a null next-level row as max level. For
        /// example, level 24 looks up the row for level 25 with the same rank.
        /// </summary>
        public ActorLevelAttriInfo pageHeroNextLevelData { get { return PageHeroData.UserData.Level == 25 ? null : HUSingleton<ActorConfigDataManager>.Instance.GetAttriLevelInfo(PageHeroData.UserData.Level + 1, PageHeroData.UserData.Rank); } }
    }
}
