/*
 * Shows the offline reward popup from an OfflineRewardPopupData: offline time, map name, gold,
 * experience, experience item count, dropped equipment counted per star level, and a scrolling
 * list of item rewards. Open stores the data, fills the fixed labels in RefreshShowUI and rebuilds
 * the list in RefreshScroll. It then plays the opening tween, whose completion casts message 0 on
 * the Tutorial channel. Each list cell is wrapped in UIOfflineRewardItemLoopData and drawn by the
 * shared OfflineRewardLinePrefabUI instance. The check button closes the popup.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine.UI;
using UnityEngine;

namespace BELVOLOR {
    public class UIOfflineRewardItemLoopData : LoopScrollBaseData {
        public UIOfflineRewardItemLoopData(CommonReward rewardData) {
            reward = rewardData;
        }

        /// <summary>
        /// Every reward line reports the same fixed size of 40 to the loop scroll.
        /// </summary>
        public override float GetSize() {
            return 40f;
        }

        public CommonReward reward;
    }

    public class OfflineRewardPopupData : UIBaseData {
        //金币
        public double GoldNum;
        //经验道具
        public int ExpItemNum;
        //增加的等级
        public double ExpNum;
        //离线时间... 单位是秒
        public int OfflineSec;
        //地图名
        public string MapName;
        //道具列表
        public List<CommonReward> itemList = new List<CommonReward>();
        //装备列表
        public List<EquipInfo> equipList = new List<EquipInfo>();
    }

    [UIWindowAttribute(resPath: "OfflineRewardPopup/OfflineRewardPopup", windowType: UIWindowType.Popup)]
    public class UIOfflineRewardPopup : UIBaseWindow {

        Text _timeLabel;
        Text _mapLabel;

        Image _equipBar;
        LoopVerticalScrollRect _itemScroll;

        Image _goldBar;
        Text _goldNum;
        Image _coinIcon;

        Image _coin2Bar;
        Text _expNum;
        Image _coin2Icon;

        Image _coin3Bar;
        Text _coin3Num;
        Image _coin3Icon;
        Button _checkButton;

        /// <summary>
        /// One count label per equipment star level: slot 0 is for one star and slot 4 for five
        /// stars.
        /// </summary>
        Text[] equipLineList = new Text[5];

        OfflineRewardPopupData _windowData;

        protected override void LoadContent() {
            _timeLabel = UIUtil.FindComponent<Text>(transform, "bg/middleBg/offlineTime/timeLabel");
            _mapLabel = UIUtil.FindComponent<Text>(transform, "bg/middleBg/mapInfo/mapLabel");

            _equipBar = UIUtil.FindComponent<Image>(transform, "bg/middleBg/equipBar");
            _itemScroll = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "bg/middleBg/itemBar/itemScroll");

            _goldBar = UIUtil.FindComponent<Image>(transform, "bg/middleBg/goldBar");
            _goldNum = UIUtil.FindComponent<Text>(transform, "bg/middleBg/goldBar/goldNum");
            _coinIcon = UIUtil.FindComponent<Image>(transform, "bg/middleBg/goldBar/goldIcon");

            _coin2Bar = UIUtil.FindComponent<Image>(transform, "bg/middleBg/coin2Bar");
            _expNum = UIUtil.FindComponent<Text>(transform, "bg/middleBg/coin2Bar/coin2Num");
            _coin2Icon = UIUtil.FindComponent<Image>(transform, "bg/middleBg/coin2Bar/coin2Icon");

            _coin3Bar = UIUtil.FindComponent<Image>(transform, "bg/middleBg/coin3Bar");
            _coin3Num = UIUtil.FindComponent<Text>(transform, "bg/middleBg/coin3Bar/coin3Num");
            _coin3Icon = UIUtil.FindComponent<Image>(transform, "bg/middleBg/coin3Bar/coin3Icon");

            _checkButton = UIUtil.FindComponent<Button>(transform, "bg/checkButton");

            // The five equipDrop labels are looked up in star order, so each array slot lines up
            // with the star counted for it.
            var equipBar = UIUtil.FindComponent<Transform>(transform, "bg/middleBg/equipBar");
            equipLineList[0] = UIUtil.FindComponent<Text>(equipBar, "equipDrop1/num");
            equipLineList[1] = UIUtil.FindComponent<Text>(equipBar, "equipDrop2/num");
            equipLineList[2] = UIUtil.FindComponent<Text>(equipBar, "equipDrop3/num");
            equipLineList[3] = UIUtil.FindComponent<Text>(equipBar, "equipDrop4/num");
            equipLineList[4] = UIUtil.FindComponent<Text>(equipBar, "equipDrop5/num");
        }

        protected override void Init() {
            base.Init();
            RegisterButtonEvents();
        }

        void RegisterButtonEvents() {
            UIEventListener.Get(_checkButton.gameObject).OnClick = (a, b) => {
                DQWindowManager.Instance.CloseWindow<UIOfflineRewardPopup>();
            };
        }

        public override void Open(UIBaseData baseData) {
            base.Open(baseData);
            // The data must be stored before RefreshWindowUI, which reads it throughout.
            _windowData = baseData as OfflineRewardPopupData;
            RefreshWindowUI();
            this.gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, () => {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(0, "Tutorial");
            });
        }

        void RefreshWindowUI() {
            RefreshShowUI();
            RefreshScroll();
        }

        void RefreshShowUI() {
            // The offline seconds are split into days, then the remaining hours, minutes and
            // seconds, using the ExtentionDef unit constants. The four values are passed to the
            // Local_CS_JG_15 format.
            _timeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_15",
                _windowData.OfflineSec / ExtentionDef.DAY_SECOND,
                (_windowData.OfflineSec % ExtentionDef.DAY_SECOND) / ExtentionDef.HOUR_SECOND,
                (_windowData.OfflineSec % ExtentionDef.HOUR_SECOND) / ExtentionDef.MINUTE_SECOND,
                _windowData.OfflineSec % ExtentionDef.MINUTE_SECOND);
            _mapLabel.text = _windowData.MapName;

            _goldNum.text = _windowData.GoldNum.ToString();

            _expNum.text = _windowData.ExpNum.ToString();

            _coin3Num.text = _windowData.ExpItemNum.ToString();

            // Each slot counts the equipment whose template star equals the slot index plus one.
            // Drops with stars 1, 1 and 3 give labels of 2, 0, 1, 0 and 0. Stars outside 1 to 5
            // are not counted.
            for (var i = 0; i < equipLineList.Length; i++) {
                int count = _windowData.equipList.CountAll(t => t.EquipTemplate.EquipStar == (i + 1));
                equipLineList[i].text = LocalizationHelper.FormatString("Local_CS_JG_14", count);
            }
        }

        void RefreshScroll() {
            var itemList = _windowData.itemList;
            // Items map one to one onto loop data in list order, so an empty list gives an empty
            // scroll.
            UIOfflineRewardItemLoopData[] uiItemDatas = new UIOfflineRewardItemLoopData[itemList.Count];
            for (int i = 0; i < uiItemDatas.Length; i++) {
                uiItemDatas[i] = new UIOfflineRewardItemLoopData(itemList[i]);
            }
            _itemScroll.PrepareData(uiItemDatas);
            _itemScroll.SetDataHandler(ScrollDataHandler);
            _itemScroll.RefillCells();
            // Scrolling is enabled only for more than five lines: 5 rewards stay fixed and 6 can
            // scroll.
            _itemScroll.vertical = uiItemDatas.Length > 5;
        }

        /// <summary>
        /// Rebinds the shared line instance to this cell before drawing it. Reward lines get no tap
        /// handler.
        /// </summary>
        void ScrollDataHandler(Transform trans, LoopScrollBaseData[] datas, int index) {
            OfflineRewardLinePrefabUI.Instance.ReloadContent(trans);
            OfflineRewardLinePrefabUI.Instance.Refresh(datas[index]);
        }
    }
}
