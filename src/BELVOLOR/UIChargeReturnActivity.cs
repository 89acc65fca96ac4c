/*
 * Data and view for a recharge-return activity banner. It shows the total recharge text, a
 * returned diamond count and an optional head-frame reward. The first RefreshUI binds the child
 * widgets and wires the collect button. That button sends ReqGetChargeReturnData with the fixed
 * arguments 2 and 1, whatever data is shown. Later calls only redraw from the data passed in.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib.UI;
using MMLib;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    public class UIChargeReturnActivityData
    {
        public int giftType;

        public int iconId;

        public string activityDes;

        public string allChargeCount;

        /// <summary>
        /// Drawn with ToString, while allChargeCount is a string shown as it is.
        /// </summary>
        public int diamondReturn;

        public int getHeadFrameId;
    }

    public class UIChargeReturnActivity:DecorateMono
    {
        bool _isInit;

        Image _activityBanner;
        Image _title;
        Text _des;     

        Text _chargeCount;
        Text _diamondReturn;
        Image _getHeadFrame;
        GameObject _collectBtn;

        UIChargeReturnActivityData _activityData=null;

        private void Init()
        {
            LoadContent();
            
            UIEventListener.Get(_collectBtn).OnClick = (a, b) =>
            {
                CS2GSHandler.ReqGetChargeReturnData(2, 1);
            };

            // This flag stops later refreshes from repeating the lookups and the button wiring.
            _isInit = true;
        }

        private void LoadContent()
        {
            _activityBanner = UIUtil.FindComponent<Image>(transform, "activityBanner");
            _title = UIUtil.FindComponent<Image>(transform, "activityBanner/title");
            _des = UIUtil.FindComponent<Text>(transform, "activityBanner/Des");
            _chargeCount = UIUtil.FindComponent<Text>(transform, "activityBanner/rewardPanel/chargeCount");
            _diamondReturn = UIUtil.FindComponent<Text>(transform, "activityBanner/rewardPanel/returnDiamond");
            _getHeadFrame = UIUtil.FindComponent<Image>(transform, "activityBanner/rewardPanel/frameIcon");
            _collectBtn = UIUtil.FindComponent<Transform>(transform,"activityBanner/collectButton").gameObject;
        }

        public void RefreshUI(UIChargeReturnActivityData data)
        {
            if (!_isInit)
            {
                Init();
            }

            _activityData = data;

            // One iconId selects both the title sprite and the banner sprite.
            _title.sprite = UIUtil.GetActivityTitleSprite(_activityData.iconId);
            _activityBanner.sprite = UIUtil.GetActivityBannerSprite(_activityData.iconId);

            _des.text = _activityData.activityDes;

            _chargeCount.text = _activityData.allChargeCount;
            _diamondReturn.text = _activityData.diamondReturn.ToString();
            // An id of 0 leaves the frame sprite untouched, so it keeps whatever sprite it already
            // had, possibly from an earlier refresh.
            if (_activityData.getHeadFrameId!=0)
            {
                _getHeadFrame.sprite= UIUtil.GetHeroHeadFrameSprite(_activityData.getHeadFrameId);
            }
        }
    }
}
