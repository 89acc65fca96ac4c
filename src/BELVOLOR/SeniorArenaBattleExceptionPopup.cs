/*
 * Shows a popup with one reward icon and its count, taken from returnReward in the window data,
 * and closes on confirm. LoadContent has to run before Init, because Init subscribes through
 * _confirmButton.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class SeniorArenaBattleExceptionPopupdata : UIBaseData
    {
        public CommonReward returnReward;
    }
    
    [UIWindow("SeniorArenaBattleExceptionPopup/SeniorArenaBattleExceptionPopup",UIWindowType.Popup)]
    public class SeniorArenaBattleExceptionPopup : UIBaseWindow
    {
        SeniorArenaBattleExceptionPopupdata _windowData;
        
        Image _icon;
        Text _num;
        Button _confirmButton;

        Transform _reward;
        
        protected override void Init()
        {
            base.Init();
            // onClick.AddListener adds to the listeners already there rather than replacing them.
            _confirmButton.onClick.AddListener(OnConfirmButtonClicked);

        }

        protected override void LoadContent()
        {
            _icon = UIUtil.FindComponent<Image>(transform, "mainPart/reward/icon");
            _num = UIUtil.FindComponent<Text>(transform, "mainPart/reward/num");
            _confirmButton = UIUtil.FindComponent<Button>(transform, "confirmButton");
            _reward = UIUtil.FindComponent<Transform>(transform, "mainPart/reward");
        }
        
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // baseData has to be a SeniorArenaBattleExceptionPopupdata with a non-null
            // returnReward, because both the count and the icon read it.
            _windowData = baseData as SeniorArenaBattleExceptionPopupdata;
            _num.text = _windowData.returnReward.Count.ToString();
            _icon.sprite = UIUtil.GetRewardIconSprite(_windowData.returnReward);
        }

        void OnConfirmButtonClicked()
        {
            DQWindowManager.Instance.CloseWindow<SeniorArenaBattleExceptionPopup>();
        }
    }
}
