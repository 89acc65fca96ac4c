/*
 * Container that switches between the detail panel and the summon panel for one fragment.
 * RefreshUI binds both children on first use and shows the detail panel. SowFragSummonTip swaps to
 * the summon panel. ShowHeroSummonResult hides it and replaces the tip window with the success
 * popup. _showObj tracks the panel shown last, for the open animation.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;

namespace BELVOLOR
{
    public class UIFragTipData
    {
        //当前碎片信息
        public HeroFragInfo heroFragInfo;

        //拥有碎片数量
        public int userFragCount;

        /// <summary>
        /// Passed to the detail panel, where only Bag allows the summon button.
        /// </summary>
        public ShowCondition showCondition;
    }

    public class UIFragTips : DecorateMono
    {
        UIFragDetailTip _fragDetail;
        UIFragSummonTip _fragSummon;

        bool _isInit = false;

        UIFragTipData _fragData;

        GameObject _showObj;

        /// <summary>
        /// Binds both child panels and hides them; later calls show one.
        /// </summary>
        void init()
        {
            LoadContent();
            _fragDetail.gameObject.SetActive(false);
            _fragSummon.gameObject.SetActive(false);

            _isInit = true;
        }

        void LoadContent()
        {
            _fragDetail = UIUtil.SetComponent<UIFragDetailTip>(transform, "fragDetailTip");
            _fragSummon = UIUtil.SetComponent<UIFragSummonTip>(transform, "fragSummonTip");
        }

        /// <summary>
        /// Does not call init, so it relies on an earlier RefreshUI or CloseAllTips having bound
        /// the panels. It fills the summon panel before showing it, then raises the tutorial event.
        /// </summary>
        public void SowFragSummonTip(HeroFragInfo heroFragData, int userFragCount)
        {
            _fragDetail.gameObject.SetActive(false);
            //加载碎片合成数据
            _fragSummon.RefreshUI(heroFragData, userFragCount);
            _fragSummon.gameObject.SetActive(true);
            _showObj = _fragSummon.gameObject;

            HUSingleton<MMMessageSystem>.Instance.CastEvent((int)MessageType.Tutorial, "Tutorial");
        }

        /// <summary>
        /// Also relies on init having run. The tip window is closed before the success popup opens
        /// with the summoned heroes.
        /// </summary>
        public void ShowHeroSummonResult(List<HeroInfo> heroList)
        {
            _fragSummon.gameObject.SetActive(false);
            DQWindowManager.Instance.CloseWindow<UITipWindow>();

            var argsTips = new UIFragSummonSuccessPopupData { summonedHeroes = heroList };
            DQWindowManager.Instance.OpenWindow<UIFragSummonSuccessPopup>(argsTips);
        }

        public void RefreshUI(UIFragTipData data)
        {
            if (!_isInit)
            {
                init();
            }
            _fragSummon.gameObject.SetActive(false);
            _fragDetail.gameObject.SetActive(true);
            _showObj = _fragDetail.gameObject;

            _fragData = data;

            _fragDetail.RefreshUI(_fragData.heroFragInfo, _fragData.userFragCount, _fragData.showCondition);
        }

        /// <summary>
        /// Initialising here lets callers hide both panels before any RefreshUI.
        /// </summary>
        public void CloseAllTips()
        {
            if (!_isInit)
            {
                init();
            }
            _fragDetail.gameObject.SetActive(false);
            _fragSummon.gameObject.SetActive(false);
        }

        /// <summary>
        /// Tweens the last shown panel, if any, then plays the container's open animation.
        /// </summary>
        void showAnimation()
        {
            if (_showObj != null)
            {
                _showObj.GetComponent<UITweenAnimation>().DoTween(false, null);
            }

            transform.GetComponent<UITweenAnimationController>().PlayTweenAnimation(UITweenAnimationController.EnumTweenState.Open, false, null);
        }
    }

    /// <summary>
    /// Summon request payload from the detail panel: the fragment and the owned count, sent on the
    /// "UI2UI" channel. UIFragDetailTip raises it with message id 0.
    /// </summary>
    public class FragSummonTipEventArgs : MMMessageEventArgs
    {
        public HeroFragInfo heroFragInfo;
        public int fragCount;

        public FragSummonTipEventArgs(int msgId, HeroFragInfo fragData, int userfragCount) : base(msgId, "UI2UI")
        {
            heroFragInfo = fragData;
            fragCount = userfragCount;
        }
    }
}
