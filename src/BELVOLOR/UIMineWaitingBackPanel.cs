/*
 * Shows a countdown panel while mine waiting runs. The give-up button closes UIMinerWindow and
 * opens UICastleWindow, and the confirm button sends ReqMineExit(2). RefreshUI initialises the
 * panel on its first call, then restarts one reused countdown that rewrites the remaining time
 * every second.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace BELVOLOR {
    public class UIMineWaitingBackPanel : DecorateMono {

        Text _timeRemain;
        GameObject _cancelBtn;
        GameObject _confirmBtn;
        bool _isInit = false;
        TimeCountDownEntity _countDown;

        void Init() {
            LoadContent();
            UIEventListener.Get(_cancelBtn).OnClick = (a, b) => {
                DQWindowManager.Instance.CloseWindow<UIMinerWindow>();
                DQWindowManager.Instance.OpenWindow<UICastleWindow>();
            };
            UIEventListener.Get(_confirmBtn).OnClick = (a, b) => {
                MMLogger.Log("回归请求");
                CS2GSHandler_Mine.ReqMineExit(2);
            };
            _isInit = true;
        }

        void LoadContent() {
            this._cancelBtn = UIUtil.FindComponent<Transform>(this.transform, "content/giveUpBtn").gameObject;
            this._confirmBtn = UIUtil.FindComponent<Transform>(this.transform, "content/checkBtn").gameObject;
            this._timeRemain = UIUtil.FindComponent<Text>(this.transform, "content/backTimeShow/timeRemain");
        }

        /// <summary>
        /// The countdown and its callbacks are created only once. It is added to the
        /// TimeCountDownManager pool whenever the manager no longer holds it, then given the new
        /// remaining value and started. Repeated calls therefore restart the same counter instead
        /// of adding a second one.
        /// </summary>
        public void RefreshUI(int timeRemain) {
            if (!_isInit) {
                Init();
            }
            if (_countDown == null) {
                _countDown = new TimeCountDownEntity();
                _countDown.SetOnSecond((a, b, c) => {
                    RefreshTimeUI();
                });
                // On finish the label is pinned to zero and the counter is stopped.
                _countDown.SetOnFinished(() => {
                    MMLogger.Log("重新获取页面");
                    _timeRemain.text = "00:00:00";
                    _countDown.Stop();
                });
            }
            if (!MMSingleton<TimeCountDownManager>.Instance.ContainsCounter(_countDown)) {
                MMSingleton<TimeCountDownManager>.Instance.AddToPool(_countDown);
            }
            _countDown.SetValue(timeRemain);
            _countDown.Start();
        }

        /// <summary>
        /// Formats the counter's current value as a whole number through GetActivityHourTimeFormat.
        /// </summary>
        void RefreshTimeUI() {
            this._timeRemain.text = UIUtil.GetActivityHourTimeFormat((int)_countDown.GetValue());
        }
    }
}
