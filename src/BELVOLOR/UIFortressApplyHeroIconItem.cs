/*
 * A hero icon in the fortress team slots; clicking it casts a remove-from-team message with that
 * hero's user id on "Fortress_U2U", which UIFortressApplyPopup handles.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIFortressApplyHeroIconItem : UIBaseHeroIconItem
    {
        public void SetBtnEvent(int userHeroId)
        {
            UIEventListener.Get(_heroIcon.gameObject).OnClick = (a, b) =>
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this,
                    new UIBaseRevertHeroFromTeamArgs(userHeroId, (int)UpdateTeamInfoMsgHandlerId.RemoveHeroFromBattleTeam, "Fortress_U2U"));
            };
        }
    }
}
