/*
 * Shows the outcome of a mine collection pre-check. The message depends on whether the miner left,
 * and a list of reward items follows. Confirm sends the collect request for the stored mine id,
 * while close and cancel just close the window. Open stores the UIMineGetProductPopupData and
 * RefreshUI fills the list, reusing reward item views created on earlier opens and adding new ones
 * only when the list is longer.
 */
using System.Collections.Generic;
using UnityEngine;
using MMLib.UI;
using MMLib;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

namespace BELVOLOR
{
    /// <summary>
    /// RefreshUI reads rewardList.Count, so the list must be non-null, though it may be empty.
    /// </summary>
    public class UIMineGetProductPopupData : UIBaseData
    {
        public List<CommonReward> rewardList;
        public bool isSlaveLeft;
        public int mineID;
    }

    [UIWindow("MinerWindow/MineGetProductPopup", UIWindowType.Popup)]
    public class UIMineGetProductPopup : UIBaseWindow
    {
        private GameObject _closeBtn;

        private GameObject _comfirmBtn;
        private GameObject _cancelBtn;

        private Text _rewardResultDes;
        private Transform _rewardListPanel;

        private GameObject _rewardPrefab;

        private UIMineGetProductPopupData _uiData;

        /// <summary>
        /// A pool of item views that lasts across opens; it grows when needed and is never trimmed.
        /// </summary>
        private List<CommonRewardItemUI> _rewardList = new List<CommonRewardItemUI>();


        protected override void Init()
        {
            base.Init();
            _rewardPrefab = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab", null, 300f);
            UIEventListener.Get(_closeBtn).OnClick = delegate (GameObject go, PointerEventData eventData)
            {
                DQWindowManager.Instance.CloseWindow<UIMineGetProductPopup>();
            };

            UIEventListener.Get(_cancelBtn).OnClick = delegate (GameObject go, PointerEventData eventData)
            {
                DQWindowManager.Instance.CloseWindow<UIMineGetProductPopup>();
            };

            UIEventListener.Get(_comfirmBtn).OnClick = delegate (GameObject go, PointerEventData eventData)
            {
                // The confirm handler sends the collect request but does not close the window
                // itself.
                CS2GSHandler_Mine.ReqGetMineProduct(_uiData.mineID);
            };
        }

        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "Bg/closeButton").gameObject;
            _comfirmBtn = UIUtil.FindComponent<Transform>(transform, "Bg/comfirmButton").gameObject;
            _cancelBtn = UIUtil.FindComponent<Transform>(transform, "Bg/cancelButton").gameObject;

            _rewardResultDes = UIUtil.FindComponent<Text>(transform, "Bg/contentRewards/des");
            _rewardListPanel = UIUtil.FindComponent<Transform>(transform, "Bg/contentRewards/rewardList");
        }

        private void RefreshUI()
        {
            // The message key is chosen only by whether the miner has left.
            if (_uiData.isSlaveLeft)
            {
                _rewardResultDes.text = LocalizationHelper.FormatString("Local_CS_ZYY_220");
            }
            else
            {
                _rewardResultDes.text = LocalizationHelper.FormatString("Local_CS_ZYY_219");
            }
            // Hiding every pooled item first keeps leftovers from a longer earlier list out of
            // view. For example, after 5 rewards and then 3, items 0–2 are reshown and items 3–4
            // stay hidden.
            foreach (CommonRewardItemUI child in _rewardList)
            {
                child.gameObject.SetActive(false);
            }
            for (int i = 0; i < _uiData.rewardList.Count; i++)
            {
                if (i < _rewardList.Count)
                {
                    _rewardList[i].gameObject.SetActive(true);
                    _rewardList[i].RefreshUI(_uiData.rewardList[i]);
                }
                else
                {
                    // A new view is parented under the list panel and has its local position and
                    // scale reset before joining the pool, so the next open reuses it.
                    GameObject rewardItem = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab", _rewardListPanel, 300f);
                    CommonRewardItemUI rewardItemUI = new CommonRewardItemUI();
                    rewardItemUI.SetTransform(rewardItem);
                    rewardItemUI.RefreshUI(_uiData.rewardList[i]);
                    rewardItemUI.transform.localPosition = new Vector3(0, 0, 0);
                    rewardItemUI.transform.localScale = new Vector3(1, 1, 1);
                    _rewardList.Add(rewardItemUI);
                }
            }
        }


        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as UIMineGetProductPopupData;

            RefreshUI();
        }
    }
}
