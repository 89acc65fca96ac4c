/*
 * Shows the result of a mine battle as a win or lose panel and hands control back once the player
 * confirms. Open stores the data, then shows and fills the matching panel. It hides the confirm
 * button and wing until tween 1 finishes, then shows the button, plays the wing's "appear"
 * animation on a win, and starts tween 2. Confirm closes the popup, casts event 27 on UI2Battle,
 * and registers a scene-switch close callback that requests fresh mine page data.
 */
using MMLib;
using MMLib.UI;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    ///     矿工测试 矿战战斗结算弹窗数据
    /// </summary>
    public class UIMineBattleResultPopupData:UIBaseData
    {
        public MineBattleType battleType;//战斗类型
        public bool isWin;// 战斗结果
        public UIArenaReaultUserData myData;//我方数据
        public UIArenaReaultUserData enemyData;//敌方数据
        public int addRate;//比例提升
        public string minerName;//裂变者名字
    }
    [UIWindow("MinerWindow/MineBattleResultPopup", UIWindowType.Popup)]
    public class UIMineBattleResultPopup : UIBaseWindow
    {
        #region priivate

        private UIMineBattleWinPanel _winPanel;//胜利弹窗
        private UIMineBattleLosePanel _losePanel;//失败弹窗

        private GameObject _confirmBtn;//确定按钮

        private SkeletonGraphic _wing;//翅膀


        private UIMineBattleResultPopupData _uiData;
        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_confirmBtn).OnClick = (_, __) =>
            {
                DQWindowManager.Instance.CloseWindow<UIMineBattleResultPopup>();
                //战斗切页面
                HUSingleton<MMMessageSystem>.Instance.CastEvent(27, "UI2Battle");
                // The page request is not sent at once but deferred to the scene switch's close
                // callback.
                DQWindowManager.Instance.SceneSwitch.SetOnClose(() =>
                {
                    CS2GSHandler_Mine.ReqMinePageData();
                });
            };
        }

        /// <summary>
        ///     加载内容
        /// </summary>
        protected override void LoadContent()
        {
            _winPanel = UIUtil.SetComponent<UIMineBattleWinPanel>(transform, "content/winPopup");
            _losePanel = UIUtil.SetComponent<UIMineBattleLosePanel>(transform, "content/losePopup");
            _confirmBtn = UIUtil.FindComponent<Transform>(transform, "confirmButton").gameObject;
            _wing = UIUtil.FindComponent<SkeletonGraphic>(transform, "content/winPopup/wingEffect");
        }

        #endregion
        #region func

        /// <summary>
        ///     刷新UI
        /// </summary>
        private void RefreshUI()
        {
            // Exactly one panel is active, and only that panel is refreshed with the data.
            _winPanel.gameObject.SetActive(_uiData.isWin);
            _losePanel.gameObject.SetActive(!_uiData.isWin);
            if (_uiData.isWin)
            {
                _winPanel.RefreshUI(_uiData);
            }
            else
            {
                _losePanel.RefreshUI(_uiData);
            }

        }
        #endregion

        #region public method

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as UIMineBattleResultPopupData;
            RefreshUI();
            // Hidden before the tween, so the button cannot be pressed and the wing stays out of
            // view until tween 1 completes.
            _wing.gameObject.SetActive(false);
            _confirmBtn.gameObject.SetActive(false);
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, delegate {
                _confirmBtn.gameObject.SetActive(true);
                if (_uiData.isWin)
                {
                    _wing.gameObject.SetActive(true);
                    _wing.AnimationState.SetAnimation(0,"appear",false);
                }
                
                // Tween 2 starts only after tween 1 has finished, because it is started from tween
                // 1's completion callback.
                gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(2, false, null);
            });
        }
        #endregion
    }
}
