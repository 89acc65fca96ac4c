/*
 * Binds one relic cell of a loop scroll list. ReloadContent finds the icon and frame under the
 * cell, InitButtonEvents wires press and release on the icon, and Refresh sets the sprite and
 * frame from FortressChooseRelicItemLoopData. Refresh and InitButtonEvents use the fields
 * ReloadContent sets, so it must run first for each cell. Releasing posts message 5 with the
 * relic's RelicID and the 选择圣物 type.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;

namespace BELVOLOR
{
    public class FortressChooseRelicItemUI : LoopMonoBase
    {
        private Image icon;
        private GameObject frame;
        private AnimationCurve bounceCurve;
        public static FortressChooseRelicItemUI Instance = new FortressChooseRelicItemUI();

        public override void InitButtonEvents(UnityEngine.UI.LoopScrollBaseData[] data, int index)
        {
            // The row is captured when events are wired, so a release reports that row's relic
            // until events are wired again for the cell.
            var realdata = data[index] as FortressChooseRelicItemLoopData;
            UIEventListener.Get(icon.gameObject).OnDown = delegate(GameObject obj, UnityEngine.EventSystems.PointerEventData pData)
            { obj.transform.GetComponentInParent<UIButtonBounce>().OnDown(); };
            UIEventListener.Get(icon.gameObject).OnUp = delegate(GameObject obj, UnityEngine.EventSystems.PointerEventData pData)
            {
                obj.transform.GetComponentInParent<UIButtonBounce>().OnUp();
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new FortressChooseScrollItemEventArgs(5, realdata.relicInfo.RelicID, FortressOptionType.选择圣物));
            };
        }

        public override void ReloadContent(Transform transform)
        {
            // Runs on every cell bind, so the curve asset is loaded each time a cell is reused.
            bounceCurve = MMSingleton<ResourceManager>.Instance
                .Load<UIAnimationCurveObject>("Assets/Contents/Prefab/UI/iconBounceCurve.asset",
                    EUnloadResType.IMMEDIATELY_AB, 300).AnimationCurve;
            icon = UIUtil.FindComponent<Image>(transform, "");
            frame = UIUtil.FindComponent<Image>(transform, "frame").gameObject;
        }

        public override void Refresh(UnityEngine.UI.LoopScrollBaseData data)
        {
            var loopData = data as FortressChooseRelicItemLoopData;
            icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(loopData.relicInfo.RelicIconName);
            frame.gameObject.SetActive(loopData.IsChosen);
        }
    }
}
