/*
 * Drives the button and cost area at the bottom of the equipment detail popup. RefreshUI finds its
 * widgets on the first call, shows or hides the change, unequip and exchange buttons, and sets the
 * panel height for the Bag or hero view. RefreshLevelCostUI then shows either the gold and item
 * cost of the next level-up or the max-level tip, depending on the star's level cap. It does not
 * initialise the panel itself, so RefreshUI has to run first.
 */
using MMLib.UI;
using MMLib;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIEquipEventPanel : DecorateMono
    {
        private Transform _equipLevelUpPanel;
        private Text _goldCost;
        private Text _itemCost;
        private GameObject _maxLevelShow;       // 满星提示
        // 强化按钮
        private GameObject _strongBtn;
        private GameObject _equipChangeBtn;
        private GameObject _unEquipBtn;
        private GameObject _exchangeBtn;

        private float _rectHeight;
        private RectTransform _rectTransform;

        /// <summary>
        /// Set once LoadContent has run; RefreshUI checks it to initialise lazily.
        /// </summary>
        private bool _isInit = false;

        private void Init()
        {
            LoadContent();
            _isInit = true;
        }

        private void LoadContent()
        {
            _equipLevelUpPanel = UIUtil.FindComponent<Transform>(transform, "levelUpCostPanel");
            _goldCost = UIUtil.FindComponent<Text>(_equipLevelUpPanel, "coinCost/coinCostValue");
            _itemCost = UIUtil.FindComponent<Text>(_equipLevelUpPanel, "itemCost/itemCostValue");
            _maxLevelShow = UIUtil.FindComponent<Transform>(transform, "topLevelTip").gameObject;

            _rectTransform = this.GetComponent<RectTransform>();
            // Read from the prefab, but RefreshUI replaces it with 190 or 266 before applying it.
            _rectHeight = _rectTransform.rect.height;

            _equipChangeBtn = UIUtil.FindComponent<Transform>(transform, "equipChangeButton").gameObject;
            _unEquipBtn = UIUtil.FindComponent<Transform>(transform, "unequipButton").gameObject;
            _strongBtn = UIUtil.FindComponent<Transform>(transform, "strongButton").gameObject;
            _exchangeBtn = UIUtil.FindComponent<Transform>(transform, "exchangeButton").gameObject;

        }

        public void RefreshUI(ShowCondition condition, EquipInfo equipInfo)
        {
            if (!_isInit)
            {
                Init();
            }
            bool hasSuit = false;
            // Same suit rule as the popup: a known suit and star 4 or more. Only then is the
            // exchange button shown.
            if (HUSingleton<EquipManager>.Instance.GetSuit(equipInfo.EquipTemplate.SuitId) != null
            && equipInfo.EquipTemplate.EquipStar >= 4)
            {
                hasSuit = true;
            }

            // 调整装备属性层级结构
            if (condition == ShowCondition.Bag)
            {
                // The Bag view has no change or unequip buttons and uses the shorter height.
                _rectHeight = 190;
                _equipChangeBtn.SetActive(false);
                _unEquipBtn.SetActive(false);
            }
            else
            {
                _rectHeight = 266;
                _equipChangeBtn.SetActive(true);
                _unEquipBtn.SetActive(true);
            }

            //根据是否有皇纹进行换型
            if (hasSuit)
            {
                _exchangeBtn.gameObject.SetActive(true);
            }
            else
            {
                _exchangeBtn.gameObject.SetActive(false);
            }
            _rectTransform.sizeDelta = new Vector2(_rectTransform.rect.width, _rectHeight);
        }
        /// <summary>
        /// 强化消耗额刷新
        /// </summary>
        public void RefreshLevelCostUI(EquipInfo equipInfo)
        {
            int star = equipInfo.EquipTemplate.EquipStar;
            int level = equipInfo.UserData.Level;
            EquipLevelUpCostInfo _levelUpInfo = HUSingleton<EquipManager>.Instance.GetLevelUpInfo(level);

            int limitMaxLevel =  HUSingleton<EquipManager>.Instance.GetLimitMaxLevel(star);
            // At or above the star's level cap, the max tip replaces the cost panel and the
            // strengthen button. Below the cap, the costs for the current level are shown.
            // Example: with a cap of 20, level 20 shows the tip and level 19 shows the costs.
            if (level >= limitMaxLevel)
            {
                _maxLevelShow.SetActive(true);
                _equipLevelUpPanel.gameObject.SetActive(false);
                _strongBtn.SetActive(false);
            }
            else if(level < limitMaxLevel)
            {
                _maxLevelShow.SetActive(false);
                _equipLevelUpPanel.gameObject.SetActive(true);
                _strongBtn.SetActive(true);
                _goldCost.text = _levelUpInfo.GoldCost.ToString();
                _itemCost.text = _levelUpInfo.ItemCostNum.ToString();
            }
        }
    }
}
