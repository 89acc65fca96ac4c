/*
 * A popup with master and BGM volume sliders. Each slider change broadcasts a volume message,
 * stores the value in the app config and saves the config. Open loads the stored values into the
 * sliders. Listeners added in Init are removed in Terminate.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    [UIWindow("SettingMenuPopup/SoundControlPopup", type: UIWindowType.Popup)]
    public class UISoundControlPopup : UIBaseWindow
    {
        private Button _closeButton;
        private Slider _sliderAll;
        private Slider _sliderBGM;

        protected override void LoadContent()
        {
            _closeButton = UIUtil.FindComponent<Button>(transform, "bg/closeButton");
            _sliderAll = UIUtil.FindComponent<Slider>(transform, "bg/detailBar/SliderAll");
            _sliderBGM = UIUtil.FindComponent<Slider>(transform, "bg/detailBar/SliderBGM");
        }

        protected override void Init()
        {
            base.Init();
            _sliderAll.onValueChanged.AddListener(AllAudioChange);
            _sliderBGM.onValueChanged.AddListener(BGMAudioChange);
            // Slider listeners are added here and removed in Terminate, which keeps each handler
            // attached once.
            RegisterButtonEvents();
        }

        public override void Terminate()
        {
            _sliderAll.onValueChanged.RemoveListener(AllAudioChange);
            _sliderBGM.onValueChanged.RemoveListener(BGMAudioChange);
            base.Terminate();
        }

        void RegisterButtonEvents()
        {
            UIEventListener.Get(_closeButton.gameObject).OnClick = (go, eventData) =>
            {
                DQWindowManager.Instance.CloseWindow<UISoundControlPopup>();
                // Closing this popup returns the user to the user-info window.
                DQWindowManager.Instance.OpenWindow<UIUserInfoPopWindow>();
            };
        }

        /// <summary>
        /// 总音量变化
        /// </summary>
        public void AllAudioChange(float value)
        {
            HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new AllAudioChangeMessage(value));
            GameMain.AppConfigData.AllVolumn = value;
            // The config is saved on every change, including each step of a drag.
            GameMain.SaveAppConfigData();
        }

        /// <summary>
        /// bgm音量变化
        /// </summary>
        public void BGMAudioChange(float value)
        {
            HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new BGMAudioChangeMessage(value));
            GameMain.AppConfigData.BgmVolumn = value;
            GameMain.SaveAppConfigData();
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            GetComponent<UITweenAnimationController>().PlayTweenAnimation(PopupTweenAnimationType.Scale);
            // When a stored value differs from the slider's current value, setting it fires the
            // handler, which broadcasts the value and saves it again.
            _sliderAll.value = GameMain.AppConfigData.AllVolumn;
            _sliderBGM.value = GameMain.AppConfigData.BgmVolumn;
        }
    }
}
