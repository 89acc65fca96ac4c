/*
 * Fills one prize line, which shows a rank range and its reward items. Refresh finds the child
 * controls on first use and then picks a medal sprite or a range text for the ranks. It then
 * releases the reward items already under itemParent and spawns one CommonRewardItemPrefab per
 * reward.
 */
using MMLib;
using MMLib.UI;
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    class PrizeLineDeco : DecorateMono
    {
        private Image posIcon;// 赛季名次
        private Text posText;// 赛季名次文本
        private Transform itemParent;
        
        private bool _isInit = false;
        private void Init()
        {
            LoadContent();
            _isInit = true;
        }

        private void LoadContent()
        {
            posIcon = UIUtil.FindComponent<Image>(transform,"posIcon");
            posText = UIUtil.FindComponent<Text>(transform,"posLabel");
            itemParent = UIUtil.FindComponent<Transform>(transform, "itemParent");
        }
        
        /// <summary>
        /// Lazy init lets Refresh be the only call a caller needs.
        /// </summary>
        public void Refresh(CommonPrizeLineData prize)
        {
            if (_isInit == false)
            {
                Init();
            }
            
            // The icon is shown by default; the final else swaps it for the text.
            posIcon.gameObject.SetActive(true);
            posText.gameObject.SetActive(false);

            // Only a line covering a single rank of 1, 2 or 3 gets a medal. A range such as
            // RankFrom 4, RankTo 10 shows "4-10", and a range of 1 to 3 also shows text, "1-3".
            if (prize.RankFrom == 1 && prize.RankTo == 1)
            {
                posIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common","1_number_1_1");
            }
            else if (prize.RankFrom == 2 && prize.RankTo == 2)
            {
                posIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common","1_number_1_2");
            }else if (prize.RankFrom == 3 && prize.RankTo == 3)
            {
                posIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common","1_number_1_3");
            }
            else
            {
                posIcon.gameObject.SetActive(false);
                posText.gameObject.SetActive(true);
                posText.text = string.Format("{0}-{1}", prize.RankFrom, prize.RankTo);
            }

            // The children under itemParent are handed to ObjectManager.ReleaseObject before the
            // new items are added, so repeated refreshes do not pile items up.
            for (int i = 0; i < itemParent.childCount; i++)
            {
                MMSingleton<ObjectManager>.Instance.ReleaseObject(itemParent.GetChild(i).gameObject);
            }
            
            for (int i = 0; i < prize.RewardList.Count; i++)
            {
                var go = MMSingleton<ObjectManager>.Instance.Instantiate(
                    "Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab",
                    itemParent, 300);
                // A fresh CommonRewardItemUI wrapper is made for each spawned item and bound to it
                // with SetTransform before RefreshUI fills it.
                var cri = new CommonRewardItemUI();
                cri.SetTransform(go);
                cri.RefreshUI(prize.RewardList[i]);
                // The position and scale are reset so that each item sits at the parent's origin
                // at unit scale, whatever transform the object came with.
                cri.transform.localPosition = new Vector3(0, 0, 0);
                cri.transform.localScale = new Vector3(1, 1, 1);
            }
        }
    }
}
