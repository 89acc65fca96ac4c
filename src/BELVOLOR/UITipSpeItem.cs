/*
 * Speciality slot widget that shows an icon and a rarity frame, and broadcasts a UI2UI click event
 * naming its speciality and slot index. Widget lookup and click wiring happen lazily on the first
 * RefreshUI call and are guarded by _isInit, so the handler is attached only once. The click
 * closure reads the fields when the click happens, so it reports the info and index from the
 * latest refresh.
 */
namespace BELVOLOR
{
    using MMLib;
    using MMLib.UI;
    using UnityEngine.EventSystems;
    using UnityEngine.UI;

    public class UITipSpeItem : DecorateMono
    {
        private Image _icon;
        private Image _frame;
        private int _specIndex;
        private SpecialityInfo _specInfo;
        private bool _isInit;

        private void Init()
        {
            this.LoadContent();
            UIEventListener.Get(this._icon.gameObject).OnClick = delegate (UnityEngine.GameObject a, PointerEventData b)
            {
                // 0x6f is 111, the id that UITipWindow's UI2UI handler sends to its special-item
                // tip's speciality list.
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new TipSpecIconEventArgs(0x6f, this._specInfo, this._specIndex));
            };
            this._isInit = true;
        }

        private void LoadContent()
        {
            this._icon = UIUtil.FindComponent<Image>(base.transform, "icon");
            this._frame = UIUtil.FindComponent<Image>(base.transform, "frame");
        }

        public void RefreshUI(bool isEmpty, int index, SpecialityInfo info = null)
        {
            if (!this._isInit)
            {
                this.Init();
            }
            this._specInfo = info;
            this._specIndex = index;
            // The frame is reset from the new _specInfo before the branch, so a slot refreshed
            // with null info still gets the default frame.
            this.SetDefaut();
            if (isEmpty)
            {
                this._icon.gameObject.SetActive(false);
            }
            else
            {
                this._icon.gameObject.SetActive(true);
                // When isEmpty is false, info must be non-null, because its template is read here.
                this._icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(info.TemplateData.IconPath);
                this.SetRarity(info.TemplateData.Rarity);
            }
        }

        public void SetDefaut()
        {
            if (this._specInfo == null)
            {
                this._frame.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Speciality", "14_specialityframe_1");
            }
            else
            {
                this.SetRarity(this._specInfo.TemplateData.Rarity);
            }
        }

        public void SetRarity(int rarity)
        {
            this._frame.sprite = UIUtil.GetSpeFrameSpriteByRarity(rarity);
        }

        public void SetSelect()
        {
        }
    }
}
