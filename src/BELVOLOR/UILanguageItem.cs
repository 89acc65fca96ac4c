/*
 * Data and view for one row of a recycled language list. UILanguageItemLoopData wraps a
 * UILanguageItemData for the loop scroll. UILanguageItem finds its label and background in
 * ReloadContent, paints them in Refresh, and in InitButtonEvents makes a tap on the background
 * broadcast the row's index and language as a LanguageInfoEventArgs. ReloadContent must run before
 * the other two, since both use the fields it sets.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class UILanguageItemLoopData : LoopScrollBaseData
    {
        /// <summary>
        /// 语言实体数据
        /// </summary>
        public UILanguageItemData ItemInfo;
        public UILanguageItemLoopData(UILanguageItemData info)
        {
            ItemInfo = info;
        }
        /// <summary>
        /// Every language row reports the same fixed size, 144, to the loop scroll.
        /// </summary>
        public override float GetSize()
        {
            return 144;
        }
    }

    public class UILanguageItemData
    {
        /// <summary>
        /// 语言索引
        /// </summary>
        public int index;
        /// <summary>
        /// 语言枚举
        /// </summary>
        public global::Language language;
        /// <summary>
        /// 是否被选中
        /// </summary>
        public bool isSelected;
    }

    public class UILanguageItem : LoopMonoBase
    {
        public static UILanguageItem Instance = new UILanguageItem();

        /// <summary>
        /// 语言名称
        /// </summary>
        private Text _languageName;
        /// <summary>
        /// 背景框
        /// </summary>
        private Image _bg;

        private bool _isInit = false;

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // The handler captures this row's data when it is wired, so the event carries the
            // index and language of the entry bound here.
            var infoData = (data[index] as UILanguageItemLoopData).ItemInfo;
            UIEventListener.Get(_bg.gameObject).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new LanguageInfoEventArgs(infoData.index, infoData.language));
            };
        }

        public override void ReloadContent(Transform trans)
        {
            _languageName = UIUtil.FindComponent<Text>(trans, "name");
            _bg = trans.GetComponent<Image>();
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            var info = (data as UILanguageItemLoopData).ItemInfo;
            _languageName.text = UITransUtil.GetLanguageName(info.language);
            // Selection only swaps the background between two sprites of the Common atlas.
            if (info.isSelected) {
                _bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_5_24_2");
            } else {
                _bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_5_24_1");
            }
        }
    }
}
