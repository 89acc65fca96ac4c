using MMLib;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    /// <summary>
    /// Cell of the advanced-change material chooser: drawn like a star-up material cell, a tap
    /// names the hero to the chooser, which turns down locked heroes and a full selection.
    /// </summary>
    public class HeroAdvChangeMaterialHeroItemUI : HeroStarUpMaterialHeroItemUI
    {
        public static new HeroAdvChangeMaterialHeroItemUI Instance = new HeroAdvChangeMaterialHeroItemUI();
        private GameObject _iconGo;

        public override void ReloadContent(Transform transform)
        {
            base.ReloadContent(transform);
            _iconGo = UIUtil.FindComponent<Transform>(transform, "heroIcon").gameObject;
        }

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            HeroInfo hero = (data[index] as StarUpMaterialHeroItemLoopData).HeroData;
            UIEventListener.Get(_iconGo).OnDown = (GameObject obj, PointerEventData pData) => { obj.transform.GetComponentInParent<UIButtonBounce>().OnDown(); };
            UIEventListener.Get(_iconGo).OnUp = (GameObject obj, PointerEventData pData) =>
            {
                obj.transform.GetComponentInParent<UIButtonBounce>().OnUp();
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ChooseHeroAdvChangeMaterialHeroEventArgs((int)CS_UI2UI.MsgId.CHOOSE_ADV_HERO_CHANGE_MATERIAL, hero));
            };
        }
    }
}
