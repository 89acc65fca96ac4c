/*
 * Holds a detail tip and an open tip for a box and shows one at a time. RefreshUI stores the tip
 * data and shows the detail tip. ShowBoxOpenTip switches to the open tip using that stored data
 * and does not initialize, so it must follow a RefreshUI. Each switch plays the shown child's
 * tween and animation 2 on this object's controller.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Input to RefreshUI: the box to show and the condition it was opened under, which sets the
    /// detail tip's height and open button.
    /// </summary>
    public class UIBoxTipData
    {
        public ShowCondition showCondition;
        public EquipBoxInfo boxInfo;
    }
    public class UIBoxTip : DecorateMono
    {
        UIBoxDetailTip _boxDetailTip;
        UIBoxOpenTip _boxOpenTip;//打开宝箱的界面

        private bool _isInit = false;
        private UIBoxTipData _boxTipData;
        /// <summary>
        /// Child currently shown; showAnimation runs this object's tween.
        /// </summary>
        private GameObject _showObj;

        private void Init()
        {
            LoadContent();
            _isInit = true;
        }

        private void LoadContent()
        {
            _boxDetailTip = UIUtil.SetComponent<UIBoxDetailTip>(transform, "boxDetailTip");
            _boxOpenTip = UIUtil.SetComponent<UIBoxOpenTip>(transform, "boxOpenTip");
        }

        public void RefreshUI(UIBoxTipData boxInfo)
        {
            if(!_isInit)
                Init();
            _boxTipData = boxInfo;
            _boxOpenTip.gameObject.SetActive(false);
            _boxDetailTip.gameObject.SetActive(true);
            _boxDetailTip.RefreshUI(_boxTipData);
            _showObj = _boxDetailTip.gameObject;
            showAnimation();
        }

        public void ShowBoxOpenTip()
        {
            _boxOpenTip.gameObject.SetActive(true);
            _boxDetailTip.gameObject.SetActive(false);
            _boxOpenTip.RefreshUI(_boxTipData.boxInfo);
            _showObj = _boxOpenTip.gameObject;
            showAnimation();
        }

        /// <summary>
        /// Hides both children. It initializes first, so it works before any refresh.
        /// </summary>
        public void CloseAlTips()
        {
            if(!_isInit)
                Init();
            _boxDetailTip.gameObject.SetActive(false);
            _boxOpenTip.gameObject.SetActive(false);
        }
        
        private void showAnimation()
        {
            if (_showObj != null)
            {
                var tween =_showObj.GetComponent<UITweenAnimation>();
                tween.DoTween();
            }
            transform.GetComponent<UITweenAnimationController>().PlayTweenAnimation(2);
        }
        
        
    }
}
