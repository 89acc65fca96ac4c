/*
 * Shows the result popup for a sweep, listing the rewards held in UIInstanceRushWinPopupData. Init
 * adds handlers to _mask and _comfirmBtn, so LoadContent must already have found them by then.
 * Open stores the data and fills the reward slots. It then hides the confirm button until tween
 * animation 1 finishes; at that point it shows the button and plays animation 2. Reward slots
 * reuse the UIInstanceWinReward children already under the panel and create extra ones from a
 * prefab loaded once in Init. Clicking the mask or the confirm button closes the window.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// 扫荡结算弹框。
    /// </summary>
    [UIWindow("InstanceWinPopup/InstanceRushPopup", UIWindowType.Popup)]
    public class UIInstanceRushWinPopup : UIBaseWindow
    {
        private GameObject _mask;
        private Transform _rewaredsPanel;
        private GameObject _rewardPrefab;
        private GameObject _comfirmBtn;
        private UIInstanceRushWinPopupData _data;

        protected override void Init()
        {
            base.Init();

            // Loaded once and used only when the reward list is longer than the number of slots
            // under the panel.
            _rewardPrefab = MMSingleton<global::ResourceManager>.Instance.Load<GameObject>("Assets/Contents/Prefab/UIWindowPrefab/InstanceWinPopup/InstanceWinReward.prefab");

            UIEventListener.Get(_mask).OnClick = delegate (GameObject go, PointerEventData eventData)
            {
                DQWindowManager.Instance.CloseWindow<UIInstanceRushWinPopup>();
            };

            UIEventListener.Get(_comfirmBtn).OnClick = delegate (GameObject go, PointerEventData eventData)
            {
                DQWindowManager.Instance.CloseWindow<UIInstanceRushWinPopup>();
            };

        }

        protected override void LoadContent()
        {
            _mask =UIUtil.FindComponent<Transform>(transform,"mask").gameObject;
            _rewaredsPanel = UIUtil.FindComponent<Transform>(transform, "bg/rewardList");
            _comfirmBtn = UIUtil.FindComponent<Transform>(transform, "comfirmButton").gameObject;
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _data = baseData as UIInstanceRushWinPopupData;
            RefreshUI();

            // The mask can still close the popup, but the confirm button only appears in the
            // callback that runs after tween 1 ends.
            _comfirmBtn.gameObject.SetActive(false);
            var animController = this.gameObject.GetComponent<UITweenAnimationController>();
            animController.PlayTweenAnimation(1, false, delegate
            {
                _comfirmBtn.gameObject.SetActive(true);
                animController.PlayTweenAnimation(2);
            });
        }

        private void RefreshUI()
        {
            // Every existing slot is hidden first, so slots left from a longer earlier list don't
            // stay visible.
            var itemList = UIUtil.SetComponentsInChildren<UIInstanceWinReward>(_rewaredsPanel);

            foreach (var t in itemList)
            {
                t.gameObject.SetActive(false);
            }

            var list = new List<CommonReward>();
            // Example: with 3 slots already present and 5 rewards, slots 0 to 2 are reused and
            // winReward3 and winReward4 are created. Those new slots stay under the panel, so the
            // next Open reuses them.
            for (int i = 0; i < _data.rewardList.Count; i++)
            {
                if (i < itemList.Length)
                {
                    itemList[i].gameObject.SetActive(true);
                    itemList[i].RefreshUI(_data.rewardList[i]);
                }
                else
                {
                    var obj = Instantiate(_rewardPrefab, _rewaredsPanel);
                    obj.name = "winReward" + i;
                    // Finds the new slot's component by the name given to it on the line above.
                    var reward = UIUtil.SetComponent<UIInstanceWinReward>(_rewaredsPanel, obj.name);
                    reward.RefreshUI(_data.rewardList[i]);
                    obj.transform.localPosition = new Vector3(0, 0, 0);
                    obj.transform.localScale = new Vector3(1, 1, 1);
                }

                // Collects each reward so the drop sound below can play once for the whole list.
                list.Add(_data.rewardList[i].thisReward);
            }
            
            //播放掉落音效
            HUSingleton<CommonConfig>.Instance.PlayMuchRewardsSoundEffect(list);
        }
    }
}
