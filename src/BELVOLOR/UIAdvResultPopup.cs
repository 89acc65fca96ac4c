/*
 * Shows the result of an adventure action, either as a message alone or as a message with a list
 * of rewards. Open takes a UIAdvResultData and RefreshUI shows the content panel that matches
 * popupType. Reward entries are CommonRewardItemUI objects kept in _rewardList. They are reused
 * across opens and new ones are created only when a result has more rewards than the list holds.
 * The close and confirm buttons both just close the window.
 */
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// showMes is used by both popup types. rewardList is read only for the Rewards type and must
    /// then be non-null.
    /// </summary>
    public class UIAdvResultData : UIBaseData
    {
        public string showMes;
        public AdvResultPopupType popupType;
        public List<CommonReward> rewardList;


    }

    [UIWindow("AdventureWindow/AdvResultPopup")]
    public class UIAdvResultPopup : UIBaseWindow
    {
        GameObject _closeBtn;
        GameObject _comfirmBtn;
        GameObject _contentMes;
        GameObject _contentRewards;
        Text _resultDes;
        Text _rewardResultDes;
        Transform _rewardListPanel;
        GameObject _rewardPrefab;

        UIAdvResultData _uiData;
        /// <summary>
        /// Pool of reward views that lives as long as the window. It only grows; views beyond the
        /// current reward count are hidden, not destroyed.
        /// </summary>
        List<CommonRewardItemUI> _rewardList = new List<CommonRewardItemUI>();
        protected override void Init()
        {
            base.Init();
            _rewardPrefab = ObjectManager.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab", null);
            UIEventListener.Get(_closeBtn).OnClick = (GameObject a, PointerEventData b) =>
            {
                DQWindowManager.Instance.CloseWindow<UIAdvResultPopup>();
            };

            UIEventListener.Get(_comfirmBtn).OnClick = (GameObject a, PointerEventData b) =>
            {
                DQWindowManager.Instance.CloseWindow<UIAdvResultPopup>();
            };
        }

        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(this.transform, "Bg/closeButton").gameObject;
            _comfirmBtn = UIUtil.FindComponent<Transform>(this.transform, "Bg/comfirmButton").gameObject;
            _contentMes = UIUtil.FindComponent<Transform>(this.transform, "Bg/contentMes").gameObject;
            _resultDes = UIUtil.FindComponent<Text>(this.transform, "Bg/contentMes/des");

            _contentRewards = UIUtil.FindComponent<Transform>(this.transform, "Bg/contentRewards").gameObject;
            _rewardResultDes = UIUtil.FindComponent<Text>(this.transform, "Bg/contentRewards/des");
            _rewardListPanel = UIUtil.FindComponent<Transform>(this.transform, "Bg/contentRewards/rewardList");
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // The 'as' cast gives null for any other data type, and RefreshUI would then throw on
            // its first read of _uiData.
            _uiData = baseData as UIAdvResultData;
            RefreshUI();
        }

        void RefreshUI()
        {
            // Both panels are hidden first, so a popupType that the switch does not handle leaves
            // the popup empty.
            _contentMes.SetActive(false);
            _contentRewards.SetActive(false);
            switch (_uiData.popupType)
            {
                case AdvResultPopupType.MessageOnly:
                    {
                        _contentMes.SetActive(true);
                        _resultDes.text = _uiData.showMes;
                    }
                    break;
                case AdvResultPopupType.Rewards:
                    {
                        _contentRewards.SetActive(true);
                        _rewardResultDes.text = _uiData.showMes;

                        // Every pooled view is hidden before the loop, so any view left over from
                        // a longer earlier list stays hidden.
                        foreach (var item in _rewardList)
                        {
                            item.gameObject.SetActive(false);
                        }

                        // Pooled views are reused in order and new ones are created only past the
                        // pool's end. For example, with 3 pooled and 5 rewards, views 0 to 2 are
                        // refreshed and 2 are created. A later open with 2 rewards shows views 0
                        // and 1 and leaves the other 3 hidden.
                        for (int i = 0; i < _uiData.rewardList.Count; i++)
                        {
                            if (i < _rewardList.Count)
                            {
                                _rewardList[i].gameObject.SetActive(true);
                                _rewardList[i].RefreshUI(_uiData.rewardList[i]);
                            }
                            else
                            {
                                GameObject rewardGo = ObjectManager.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab", _rewardListPanel);
                                CommonRewardItemUI rewardItem = new CommonRewardItemUI();
                                rewardItem.SetTransform(rewardGo);
                                rewardItem.RefreshUI(_uiData.rewardList[i]);
                                // The view is parented under _rewardListPanel, and its local
                                // position and scale are reset to the origin and to 1 after it is
                                // bound.
                                rewardItem.transform.localPosition = new Vector3(0, 0, 0);
                                rewardItem.transform.localScale = new Vector3(1f, 1f, 1f);

                                _rewardList.Add(rewardItem);
                            }
                        }
                    }
                    break;
            }
        }
    }
}
