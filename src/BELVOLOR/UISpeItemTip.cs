/*
 * Hosts two child tips, an item detail page and a get-speciality page, and shows one at a time.
 * RefreshUI resets to the detail page, while ShowNextTip and ShowComfirmSpeTip switch to the
 * get-speciality page. Each switch records the visible child in _showObj and replays the entrance
 * animation. The remaining public methods pass hero, speciality list and exchange updates straight
 * to the get-speciality child.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using BELVOLOR;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UISpeItemTip : DecorateMono
    {
        private UISpeItemDetailTip _speItemDetailTip;
        private UIGetSpeTip _getSpeTip;

        private bool _isInit = false;
        private ItemInfo _itemInfo;
        /// <summary>
        /// The child shown most recently. showAnimation calls DoTween(false) on its
        /// UITweenAnimation.
        /// </summary>
        private GameObject _showObj = null;

        private void Init()
        {
            LoadContent();

            _isInit = true;
        }

        private void LoadContent()
        {
            _speItemDetailTip = UIUtil.SetComponent<UISpeItemDetailTip>(transform, "speItemDetailTip");
            _getSpeTip = UIUtil.SetComponent<UIGetSpeTip>(transform, "getSpeTip");
        }

        public void RefreshUI(ItemInfo itemData)
        {
            if (!_isInit) Init();

            // Stored so that ShowNextTip and ShowGetSpeTip can read the same item later.
            _itemInfo = itemData;
            _getSpeTip.gameObject.SetActive(false);
            _speItemDetailTip.gameObject.SetActive(true);

            _speItemDetailTip.RefreshUI(_itemInfo);
            _showObj = _speItemDetailTip.gameObject;
            showAnimation();
        }

        public void ShowNextTip()
        {
            // NextPage picks the follow-up page. Only the getSpeTip_Page value is handled; any
            // other value leaves the current page on screen.
            int nextId = _itemInfo.NextPage;

            if (nextId == (int)TipConst.whichIndex.getSpeTip_Page)
            {
                ShowGetSpeTip();
                return;
            }
        }

        private void ShowGetSpeTip()
        {
            _getSpeTip.gameObject.SetActive(true);
            _speItemDetailTip.gameObject.SetActive(false);

            _getSpeTip.RefreshUI(_itemInfo);
            _showObj = _getSpeTip.gameObject;
            showAnimation();
        }

        /// <summary>
        /// Unlike RefreshUI and CloseAllTips, these forwarding methods do not run Init, so one of
        /// those two must have been called first.
        /// </summary>
        public void RefreshGetSpeTipHeroUI(HeroInfo heroInfo)
        {
            //获取对应角色
            _getSpeTip.RefreshHeroUI(heroInfo);
        }

        //刷新对应的tipspecicon
        public void RefreshGetSpeTipSpeListUI(SpecialityInfo speInfo, int speIndex)
        {
            _getSpeTip.SpecIconRefreshUI(speInfo, speIndex);
        }

        public void RefreshGetSpeTipGetSpeUI()
        {
            _getSpeTip.RefreshGetSpeUI();
        }

        public void ShowComfirmSpeTip()
        {
            _getSpeTip.gameObject.SetActive(true);
            _speItemDetailTip.gameObject.SetActive(false);

            _getSpeTip.ShowExchangeComfirmUI();
            _showObj = _getSpeTip.gameObject;
            showAnimation();
        }

        public void CloseAllTips()
        {
            if (!_isInit) Init();

            _speItemDetailTip.gameObject.SetActive(false);
            _getSpeTip.gameObject.SetActive(false);
        }

        private void showAnimation()
        {
            // With no child recorded, only the controller's entrance animation plays.
            if (_showObj != null)
            {
                UITweenAnimation thiswindowAnim = _showObj.GetComponent<UITweenAnimation>();

                thiswindowAnim.DoTween(false);
            }
            transform.GetComponent<UITweenAnimationController>().PlayTweenAnimation(UITweenAnimationBaseType.entrance);
        }
    }
}
