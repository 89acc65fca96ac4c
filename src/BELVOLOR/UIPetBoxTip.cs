/*
 * Shows a pet box tooltip and lets the player choose how many boxes to open before sending the
 * open request. RefreshUI stores the tip data and takes the owned count as both the upper limit
 * and the starting selection. The add and reduce buttons step the selection within range and
 * redraw it. The open button sends the box id with that count. The handlers are attached once, in
 * Init, on the first refresh.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Input for RefreshUI: the box template, how many the player holds, and a display condition
    /// that this class does not read.
    /// </summary>
    public class UIPetBoxTipData
    {
        public PetBoxInfo boxInfo;
        public int curNum;
        public ShowCondition showCondition;
    }

    public class UIPetBoxTip : DecorateMono
    {
        private Image _itemIcon;
        private Text _name;
        private Text _des;
        private Text _num;
        private Text _count;
        private GameObject _addBtn;
        private GameObject _reduceBtn;
        private GameObject _openBtn;
        
        private bool _isInit = false;
        /// <summary>
        /// The number chosen to open. The button handlers never move it above _boxUserCount or
        /// below 1.
        /// </summary>
        private int _boxOpenCount;
        private int _boxUserCount;

        private UIPetBoxTipData _tipData;

        private void Init()
        {
            LoadContent();

            UIEventListener.Get(_addBtn).OnClick = (a, b) =>
            {
                // Example: holding 5 with 5 selected, 5 + 1 > 5 blocks the step, so the count
                // never exceeds what is owned.
                if (_boxOpenCount + 1 > _boxUserCount)
                {
                    MMLogger.Log("已经增加到最大");
                    return;
                }
                else
                {
                    _boxOpenCount++;
                    SetOpenNum();
                }
            };

            UIEventListener.Get(_reduceBtn).OnClick = (a, b) =>
            {
                // From 1, the test 1 - 1 <= 0 blocks the step, so this handler never lowers the
                // count below 1.
                if (_boxOpenCount - 1 <= 0)
                {
                    MMLogger.Log("不能再减少咯");
                    return;
                }
                else
                {
                    _boxOpenCount--;
                    SetOpenNum();
                }
            };

            UIEventListener.Get(_openBtn).OnClick = (a, b) =>
            {
                MMLogger.Log("打开宝箱    " + _boxOpenCount);
                CS2GSHandler_Pet.ReqPetFragBoxOpen(_tipData.boxInfo.PetBoxId, _boxOpenCount);
            };

            _isInit = true;
        }

        private void SetOpenNum()
        {
            _count.text = _boxOpenCount.ToString();
        }


        private void LoadContent()
        {
            _itemIcon = UIUtil.FindComponent<Image>(transform, "fragItem/Icon");
            _num = UIUtil.FindComponent<Text>(transform, "fragItem/num");
            _name = UIUtil.FindComponent<Text>(transform, "fragName");
            _des = UIUtil.FindComponent<Text>(transform, "fragDes");
            _count = UIUtil.FindComponent<Text>(transform, "summonPanel/num/Text");
            _addBtn = UIUtil.FindComponent<Transform>(transform, "summonPanel/addButton").gameObject;
            _reduceBtn = UIUtil.FindComponent<Transform>(transform, "summonPanel/reduceButton").gameObject;
            _openBtn = UIUtil.FindComponent<Transform>(transform, "summonPanel/summonButton").gameObject;
        }

        public void RefreshUI(UIPetBoxTipData data)
        {
            if (!_isInit) Init();

            _tipData = data;

            _boxUserCount = _tipData.curNum;
            // The selection starts at the full owned count, so pressing open without using the
            // buttons requests every held box.
            _boxOpenCount = _boxUserCount;

            _num.text = _tipData.curNum.ToString();
            // An empty icon path falls back to a fixed sprite from the Common atlas. Any other
            // path is loaded directly.
            _itemIcon.sprite = _tipData.boxInfo.IconPath == "" ? UISpriteManager.Instance.GetSprite("Common", "1_box_1") : UISpriteManager.Instance.GetSpriteByPath(_tipData.boxInfo.IconPath);
            _name.text = _tipData.boxInfo.LocalName;
            _des.text = _tipData.boxInfo.LocalDes;

            SetOpenNum();
        }
    }
}
