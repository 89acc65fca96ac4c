/*
 * Renders rows of the prize list. One shared Instance is pointed at each cell through
 * ReloadContent. Refresh then shows either a rank badge or rank text and rebuilds the cell's
 * reward item children.
 */
using UnityEngine.UI;
using MMLib;
using MMLib.UI;
using UnityEngine;

namespace BELVOLOR
{
    public class SeniorArenaPrizeLinePrefabUI : LoopMonoBase
    {
        /// <summary>
        /// A single shared renderer. Its fields point at whichever cell was reloaded last.
        /// </summary>
        public static SeniorArenaPrizeLinePrefabUI Instance = new SeniorArenaPrizeLinePrefabUI();

        Image posIcon;
        Text posText;
        Transform itemParent;

        /// <summary>
        /// Prize rows have no buttons, so there is nothing to wire here.
        /// </summary>
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
        }

        public override void ReloadContent(Transform transform)
        {
            posIcon = UIUtil.FindComponent<Image>(transform, "posIcon");
            posText = UIUtil.FindComponent<Text>(transform, "posLabel");
            itemParent = UIUtil.FindComponent<Transform>(transform, "itemParent");
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            // This expects a SeniorArenaPrizeLoopData. Any other item type makes the cast yield
            // null, and reading .data then throws.
            CommonPrizeLineData _linedata = (data as SeniorArenaPrizeLoopData).data;
            posIcon.gameObject.SetActive(true);
            posText.gameObject.SetActive(false);
            // Tiers covering exactly rank 1, 2 or 3 use a badge sprite. Every other tier hides the
            // icon and shows text instead.
            if (_linedata.RankFrom == 1 && _linedata.RankTo == 1)
            {
                posIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_number_1_1");
            }
            else if (_linedata.RankFrom == 2 && _linedata.RankTo == 2)
            {
                posIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_number_1_2");
            }
            else if (_linedata.RankFrom == 3 && _linedata.RankTo == 3)
            {
                posIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_number_1_3");
            }
            else
            {
                posIcon.gameObject.SetActive(false);
                posText.gameObject.SetActive(true);

                // A range shows as "from-to", for example 4 and 10 give "4-10". A single rank such
                // as 4 shows "4".
                if (_linedata.RankFrom != _linedata.RankTo)
                {
                    posText.text = string.Format("{0}-{1}", _linedata.RankFrom, _linedata.RankTo);
                }
                else
                {
                    posText.text = _linedata.RankFrom.ToString();
                }

            }

            // Cells are recycled, so the earlier reward items are released before new ones are
            // added. Otherwise rewards from other rows would pile up.
            for (int i = 0; i < itemParent.childCount; i++)
            {
                ObjectManager.Instance.ReleaseObject(itemParent.GetChild(i).gameObject);
            }
            // One reward prefab is created per entry. Its local position and scale are reset after
            // it is parented.
            for (int i = 0; i < _linedata.RewardList.Count; i++)
            {
                GameObject itemGO = ObjectManager.Instance.Instantiate("Assets/Contents/Prefab/UIWindowPrefab/MessageBoxPopup/CommonRewardItemPrefab.prefab", itemParent, 300);
                CommonRewardItemUI RewardItemGrid = new CommonRewardItemUI();
                RewardItemGrid.SetTransform(itemGO);
                RewardItemGrid.RefreshUI(_linedata.RewardList[i]);

                RewardItemGrid.transform.localPosition = new Vector3(0, 0, 0);
                RewardItemGrid.transform.localScale = new Vector3(1, 1, 1);
            }
        }
    }
}
