/*
 * Shows a one-item activity. RefreshUI binds the banner title, background, styled description and
 * piggy-bank item on first use, then sets banner art and text from iconId. The piggy-bank item is
 * shown and filled only when the type looked up from iconId is 小猪存钱罐; every other type leaves it
 * hidden. RefreshPiggyTimeUI passes countdown updates on only while that item is visible.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UISingleItemActivityData
    {
        public int iconId;
        public UIPiggyBankItemData piggyBankData;
    }
    public class UISingleItemActivity : DecorateMono
    {
        Image _titleImg;
        Image _bannerBgImg;
        StyleText _des;
        UIPiggyBankItem _piggyBankItem;

        bool _isInit;
        UISingleItemActivityData _activityData;
        void Init()
        {
            LoadContent();

            _isInit = true;
        }

        void LoadContent()
        {
            _titleImg = UIUtil.FindComponent<Image>(transform, "activityBanner/title");
            _bannerBgImg = UIUtil.FindComponent<Image>(transform, "activityBanner");
            _des = UIUtil.FindComponent<StyleText>(transform, "activityBanner/Des");
            _piggyBankItem = UIUtil.SetComponent<UIPiggyBankItem>(transform, "piggyBankItem");
        }

        public void RefreshUI(UISingleItemActivityData activityData)
        {
            if (_isInit == false)
            {
                Init();
            }
            _activityData = activityData;

            _titleImg.sprite = UIUtil.GetActivityTitleSprite(_activityData.iconId);
            _bannerBgImg.sprite = UIUtil.GetActivityBannerSprite(_activityData.iconId);
            _des.text = UIUtil.GetActivityBannerDes(_activityData.iconId);
            // The colour style is set before UpdateColor and UpdateSize so both apply the new
            // style and text.
            _des.FontColorStyle = UIUtil.GetActivityBannerDesColor(_activityData.iconId);
            _des.UpdateColor();
            _des.UpdateSize();

            RefreshItemUI();
        }

        void RefreshItemUI()
        {
            // Hidden first so an earlier piggy-bank page does not stay visible for another type.
            _piggyBankItem.gameObject.SetActive(false);
            ActivityType tempType = HUSingleton<CommonConfig>.Instance.GetActiviyTypeById(_activityData.iconId);
            switch (tempType)
            {
                case ActivityType.兑换码:
                    break;
                case ActivityType.小猪存钱罐:
                    _piggyBankItem.gameObject.SetActive(true);
                    _piggyBankItem.RefreshUI(_activityData.piggyBankData);
                    break;
                default:
                    break;
            }
        }

        public void RefreshPiggyTimeUI(int timeRemain)
        {
            // Time updates are dropped while the item is hidden, e.g. on a 兑换码 page.
            if (_piggyBankItem.gameObject.activeSelf)
            {
                _piggyBankItem.RefreshTimeUI(timeRemain);
            }
        }
    }
}
