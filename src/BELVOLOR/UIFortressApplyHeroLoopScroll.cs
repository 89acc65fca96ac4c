/*
 * Row data and cell logic for the fortress hero picker list. Each row keeps the hero's user id
 * next to the base hero data. A click on a hero not yet in the team casts an add-to-team message
 * with that id on "Fortress_U2U".
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIFortressApplyHeroLoopScrollData : UIBaseHeroLoopScrollData
    {
        public UIFortressApplyHeroLoopScrollData(int userHeroId, HeroInfoTemplate template, int level, bool isInTeam, bool isResonance) : base(template, level, isInTeam, isResonance)
        {
            UserHeroId = userHeroId;
        }

        public int UserHeroId;
    }

    public class UIFortressApplyHeroLoopScroll : UIBaseHeroLoopScroll
    {
        public static UIFortressApplyHeroLoopScroll Instance = new UIFortressApplyHeroLoopScroll();

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // The row is cast once when the cell is bound, so the click uses the IsInTeam value
            // from that moment; a row of another type gives null and the click does nothing.
            var realData = data[index] as UIFortressApplyHeroLoopScrollData;
            UIEventListener.Get(_icon.gameObject).OnClick = (a, b) =>
            {
                if (realData != null && !realData.IsInTeam)
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(this,
                        new UIBaseAddHeroToTeamArgs(realData.UserHeroId, (int)UpdateTeamInfoMsgHandlerId.AddHeroToBattleTeam, "Fortress_U2U"));
                }
            };
        }
    }
}
