/*
 * Lets the player pick how many of one box to open and sends that request. RefreshUI reads how
 * many the user owns and starts the slider, label and stored count at that maximum. The add and
 * minus buttons step the slider, and ValueChangeCheck keeps the stored count and label in step
 * with it. The open button sends the box ID with the stored count.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIBoxOpenTip : DecorateMono
    {
        UIBoxItem _boxItem;
        Text _name;
        Text _des;
        Text _count;
        GameObject _addBtn;
        GameObject _reduceBtn;
        Slider _buySlider;
        GameObject _openBtn;
        
        private bool _isInit = false;
        /// <summary>
        /// The count the open button sends; written only by ValueChangeCheck and RefreshUI.
        /// </summary>
        private int _boxOpenCount;
        /// <summary>
        /// Number of this box the user owns, read in RefreshUI; it is the upper bound for both the
        /// add button and the slider.
        /// </summary>
        private int _boxUserCount;
        private EquipBoxInfo _boxInfo;

        private void Init()
        {
            LoadContent();
            UIEventListener.Get(_addBtn).OnClick = (a, b) =>
            {
                // With 4 owned and 4 chosen, 4+1 <= 4 fails and only a log line is written.
                if (_boxOpenCount+1 <= _boxUserCount)
                {
                    _buySlider.value++;
                    ValueChangeCheck(_buySlider.value);
                }   
                else
                {
                    MMLogger.Log("已经增加到最大");
                }
            };
            
            UIEventListener.Get(_reduceBtn).OnClick = (a, b) =>
            {
                // The minus button stops at 1: from 1, 1-1 > 0 fails and the count stays.
                if (_boxOpenCount-1 > 0)
                {
                    _buySlider.value--;
                    ValueChangeCheck(_buySlider.value);
                }
                else
                {
                    MMLogger.Log("不能再减少咯");
                }
            };
            UIEventListener.Get(_openBtn).OnClick = (a, b) =>
            {
                MMLogger.Log("打开宝箱    " + _boxOpenCount);
                CS2GSHandler.ReqBoxOpenData(_boxInfo.EquipBoxId,_boxOpenCount);
            };
            _buySlider.onValueChanged.AddListener(ValueChangeCheck);
            _isInit = true;
        }

        public void ValueChangeCheck(float value)
        {
            // The int cast truncates, so 2.7 becomes 2, while the label shows the raw float.
            _boxOpenCount = (int)value;
            _count.text = value.ToString();
        }
        
        private void LoadContent()
        {
            _boxItem = UIUtil.SetComponent<UIBoxItem>(transform,"Item");
            _name = UIUtil.FindComponent<Text>(transform, "name");
            _des = UIUtil.FindComponent<Text>(transform, "des");
            _count = UIUtil.FindComponent<Text>(transform, "openPanel/buySlider/Handle Slide Area/Handle/numberLabel");
            _addBtn = UIUtil.FindComponent<Transform>(transform, "openPanel/buySlider/addButton").gameObject;
            _reduceBtn = UIUtil.FindComponent<Transform>(transform, "openPanel/buySlider/minusButton").gameObject;
            _buySlider = UIUtil.FindComponent<Slider>(transform, "openPanel/buySlider");
            _openBtn = UIUtil.FindComponent<Transform>(transform, "openPanel/openButton").gameObject;
        }
        
        public void RefreshUI(EquipBoxInfo boxInfo)
        {
            if(!_isInit)
                Init();
            _boxInfo = boxInfo;
            _boxUserCount = User.Me.GetEquipBoxNum(_boxInfo.EquipBoxId);
            _boxOpenCount = _boxUserCount;
            // maxValue is set before value because a Slider clamps its value to its range; the
            // other order would clamp to the previous maximum.
            _buySlider.maxValue = _boxUserCount;
            _buySlider.value = _boxUserCount;
            _boxItem.RefreshUI(_boxInfo,_boxUserCount);
            _name.text = _boxInfo.LocalName;
            _des.text = _boxInfo.LocalDes;
            _count.text = _boxOpenCount.ToString();
        }
    }
}
