/*
 * Defines the hero rank-up popup and the page data it opens with. Open takes a
 * UIHeroRankUpWindowData and calls InitData to load the attribute and rank-up tables for the
 * hero's current and next rank at its current level. RefreshUI then shows held and required gold
 * and upgrade items, five attribute changes, the level cap of the next rank, and any skill the
 * next rank swaps or unlocks. The upgrade button repeats the cost checks, confirms that the next
 * rank is valid for the hero's level and that IsResonance is not set, and only then sends the
 * rank-up request. Both display and click logic read the fields InitData fills.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using MMLib.UI;
using UnityEngine.UI;
using MMLib;
using UnityEngine.EventSystems;


namespace BELVOLOR
{
    /// <summary>
    /// The caller sets PageHeroData; InitData derives every other field from it.
    /// </summary>
    public class UIHeroRankUpWindowData : UIBaseData
    {
        public HeroInfo PageHeroData;
        public ActorAttriFixInfo pageHeroFixData;
        public ActorLevelAttriInfo pageHeroRankData;
        public ActorLevelAttriInfo pageHeroNextRankData;
        public HeroRankUpInfo CurRankUpInfo;
        public HeroRankUpInfo NextRankUpInfo;

        /// <summary>
        /// Must run after PageHeroData is set; Open calls it on every open, so the tables match the
        /// hero's rank at that moment. Every attribute lookup uses the current level, so next-rank
        /// rows differ from current ones only by rank.
        /// </summary>
        public void InitData()
        {
            pageHeroFixData =
                ActorConfigDataManager.Instance.GetAttriFixInfo(PageHeroData.BaseTemplate.FixConfigId);
            pageHeroRankData = ActorConfigDataManager.Instance.GetAttriLevelInfo(PageHeroData.UserData.Level,
                PageHeroData.UserData.Rank);
            pageHeroNextRankData = ActorConfigDataManager.Instance.GetAttriLevelInfo(PageHeroData.UserData.Level,
                PageHeroData.UserData.Rank + 1);
            // Both lookups are keyed by rank and the hero's rarity. RefreshUI and the click
            // handler read costs from CurRankUpInfo, and read only the level cap from
            // NextRankUpInfo.
            CurRankUpInfo =
                HeroManager.Instance.GetRankUpInfo(PageHeroData.UserData.Rank,
                    (int) PageHeroData.HeroTemplate.Rarity);
            NextRankUpInfo =
                HeroManager.Instance.GetRankUpInfo(PageHeroData.UserData.Rank + 1,
                    (int) PageHeroData.HeroTemplate.Rarity);
        }
    }

    [UIWindow("HeroRankUpWindow/HeroRankUpWindow", UIWindowType.Popup)]
    public class UIHeroRankUpWindow : UIBaseWindow
    {
        Button _closeButton;
        Button _upgradeButton;

        StyleText _costUpgradeItemLabel;
        StyleText _costGoldLabel;
        StyleText _currentUpgradeItemLabel;
        StyleText _currentGoldLabel;
        Text _oldLvl;
        Text _newLvl;
        AttriChangeItemPrefabUI _HPchange;
        AttriChangeItemPrefabUI _phyAttackChange;
        AttriChangeItemPrefabUI _magicAttackChange;
        AttriChangeItemPrefabUI _armorChange;
        AttriChangeItemPrefabUI _resChange;
        Transform _unlockSkillBar;
        UISkillItem _unlockSkillItem;
        Transform _upgradeSkillBar;
        UISkillItem _oldSkillItem;
        UISkillItem _newSkillItem;

        UIHeroRankUpWindowData _pageData;

        private Image costItemIcon;
        private Image currentItemIcon;
        // 进阶会变化的背景图和详情区域
        private Image _bg;
        private Image _detailBar;

        protected override void LoadContent()
        {
            _closeButton = UIUtil.FindComponent<Button>(transform, "bg/closeButton");
            _upgradeButton = UIUtil.FindComponent<Button>(transform, "bg/upgradeButton");

            _costUpgradeItemLabel = UIUtil.FindComponent<StyleText>(transform, "bg/costUpgradeItemBar/costUpgradeItemLabel");
            _costGoldLabel  = UIUtil.FindComponent<StyleText>(transform, "bg/costGoldBar/costGoldLabel");
            _currentUpgradeItemLabel  = UIUtil.FindComponent<StyleText>(transform,"bg/currentUpgradeItemBar/currentUpgradeItemLabel");
            _currentGoldLabel = UIUtil.FindComponent<StyleText>(transform, "bg/currentGoldBar/currentGoldLabel");
            _oldLvl =  UIUtil.FindComponent<Text>(transform, "bg/detailBar/lvlChange/oldLvl");
            _newLvl =  UIUtil.FindComponent<Text>(transform, "bg/detailBar/lvlChange/newLvl");
            _HPchange =  UIUtil.SetComponent<AttriChangeItemPrefabUI>(transform, "bg/detailBar/attris/HPchange");
            _phyAttackChange = UIUtil.SetComponent<AttriChangeItemPrefabUI>(transform, "bg/detailBar/attris/phyAttackChange");
            _magicAttackChange = UIUtil.SetComponent<AttriChangeItemPrefabUI>(transform,  "bg/detailBar/attris/magicAttackChange");
            _armorChange = UIUtil.SetComponent<AttriChangeItemPrefabUI>(transform,  "bg/detailBar/attris/armorChange");
            _resChange = UIUtil.SetComponent<AttriChangeItemPrefabUI>(transform,  "bg/detailBar/attris/resChange");
            _unlockSkillBar= UIUtil.FindComponent<Transform>(transform, "bg/detailBar/unlockSkillBar");
            _unlockSkillItem = UIUtil.SetComponent<UISkillItem>(transform, "bg/detailBar/unlockSkillBar/unlockSkillItem");
            _upgradeSkillBar = UIUtil.FindComponent<Transform>(transform, "bg/detailBar/upgradeSkillBar");
            _oldSkillItem = UIUtil.SetComponent<UISkillItem>(transform, "bg/detailBar/upgradeSkillBar/oldSkillItem");
            _newSkillItem = UIUtil.SetComponent<UISkillItem>(transform, "bg/detailBar/upgradeSkillBar/newSkillItem");

            costItemIcon = UIUtil.FindComponent<Image>(transform, "bg/costUpgradeItemBar/icon");
            currentItemIcon =  UIUtil.FindComponent<Image>(transform, "bg/currentUpgradeItemBar/icon");
            _bg = UIUtil.FindComponent<Image>(transform,"bg");
            _detailBar = UIUtil.FindComponent<Image>(transform,"bg/detailBar");
            
        }

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeButton.gameObject).OnClick = (btn, eventData) =>
            {
                DQWindowManager.Instance.CloseWindow<UIHeroRankUpWindow>();
            };
            UIEventListener.Get(_upgradeButton.gameObject).OnClick = OnUpgradeButtonClick;
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // The as-cast gives null for other data types, and InitData then fails, so callers
            // must pass UIHeroRankUpWindowData.
            _pageData = baseData as UIHeroRankUpWindowData;
            _pageData.InitData();
            RefreshUI();
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1,false);
        }

        public void RefreshUI()
        {
            

            _currentGoldLabel.text = UIUtil.GetLargeNumDisplay(User.Me.Gold);
            // The cost turns red only when held gold is strictly less than the cost: 500 held
            // against 800 is red, while 800 against 800 stays brown.
            if(User.Me.Gold < _pageData.CurRankUpInfo.GoldCost)
            {
                _costGoldLabel.FontColorStyle = StyleText.ColorStyle.RedStroke;
            } else
            {
                _costGoldLabel.FontColorStyle = StyleText.ColorStyle.BrownStroke;
            }
            _costGoldLabel.UpdateColor();
            //升阶材料
            _currentUpgradeItemLabel.text = User.Me.GetItemNum(_pageData.CurRankUpInfo.ItemCostId).ToString();
            // Both icons show the same cost item, since the held and required rows refer to the
            // single ItemCostId.
            costItemIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(
                GoodDataManager.Instance.GetItemInfo(_pageData.CurRankUpInfo.ItemCostId).IconPathWithoutBg);
            currentItemIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(
                GoodDataManager.Instance.GetItemInfo(_pageData.CurRankUpInfo.ItemCostId).IconPathWithoutBg);
            // Same rule as for gold: holding fewer items than ItemCostNum turns the required count
            // red, and an equal count stays brown.
            if(User.Me.GetItemNum(_pageData.CurRankUpInfo.ItemCostId) < _pageData.CurRankUpInfo.ItemCostNum)
            {
                _costUpgradeItemLabel.FontColorStyle = StyleText.ColorStyle.RedStroke;
            }
            else
            {
                _costUpgradeItemLabel.FontColorStyle = StyleText.ColorStyle.BrownStroke;
            }
            _costUpgradeItemLabel.UpdateColor();
            //费用
            _costGoldLabel.text = UIUtil.GetLargeNumDisplay(_pageData.CurRankUpInfo.GoldCost);
            // Cost labels are filled after their colours are set; both go through
            // GetLargeNumDisplay, like the held gold.
            _costUpgradeItemLabel.text = UIUtil.GetLargeNumDisplay(_pageData.CurRankUpInfo.ItemCostNum);
            
            // Each attribute value is the table value times the fix factor, cast to int, so 40 ×
            // 1.5 now and 50 × 1.5 next show 60 and 75.
            ActorLevelAttriInfo curRankAttrInfo = _pageData.pageHeroRankData;
            ActorLevelAttriInfo nextRankAttriInfo = _pageData.pageHeroNextRankData;
            ActorAttriFixInfo attriFixInfo = _pageData.pageHeroFixData;
            _HPchange.RefreshUI(AttriType.血量,(int)(curRankAttrInfo.HP*attriFixInfo.HPFix),(int)(nextRankAttriInfo.HP*attriFixInfo.HPFix));
            _phyAttackChange.RefreshUI(AttriType.物理攻击,(int)(curRankAttrInfo.PhyAttack*attriFixInfo.PhyAtkFix),(int)(nextRankAttriInfo.PhyAttack*attriFixInfo.PhyAtkFix));
            _magicAttackChange.RefreshUI(AttriType.魔法攻击,(int)(curRankAttrInfo.MagAttack*attriFixInfo.MagAtkFix),(int)(nextRankAttriInfo.MagAttack*attriFixInfo.MagAtkFix));
            _armorChange.RefreshUI(AttriType.护甲,(int)(curRankAttrInfo.Armour*attriFixInfo.ArmourFix),(int)(nextRankAttriInfo.Armour*attriFixInfo.ArmourFix));
            _resChange.RefreshUI(AttriType.魔抗,(int)(curRankAttrInfo.MagicRes*attriFixInfo.MagResFix),(int)(nextRankAttriInfo.MagicRes*attriFixInfo.MagResFix));
            _oldLvl.text = _pageData.PageHeroData.UserData.Level.ToString();
            // The old label shows the current level rather than the current cap, and the new label
            // shows the level cap of the next rank.
            _newLvl.text = _pageData.NextRankUpInfo.MaxLevel.ToString();
            SkillGroupInfo skillGroupInfo = SkillManager.Instance.GetSkillGroupInfo(_pageData.PageHeroData.HeroTemplate.SkillGroupId);
            var curRankSkillIds = new List<int>(skillGroupInfo.GetSkillArray(_pageData.PageHeroData.UserData.Rank));
            var nextRankSkillIds =  new List<int>(skillGroupInfo.GetSkillArray(_pageData.PageHeroData.UserData.Rank+1));
            // Compares the current rank's skill IDs with the next rank's: current [101, 202] and
            // next [101, 203] give 203. A result of -1 means the next rank brings no skill change.
            var newSkillId = FindDifference(curRankSkillIds, nextRankSkillIds);
            if (newSkillId == -1)
            {
                _unlockSkillBar.gameObject.SetActive(false);
                _upgradeSkillBar.gameObject.SetActive(false);
                // The no-skill layout is 675 high with a 310 detail area; returning early skips
                // the taller sizes below.
                _bg.transform.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical,675);
                _detailBar.transform.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical,310);
                
                return;
            }

            //升级技能
            if (curRankSkillIds.Count == nextRankSkillIds.Count)
            {
                // Equal counts mean a swap. The reverse lookup finds the first current ID absent
                // at the next rank, 202 in the example above, and shows it as the old skill beside
                // 203.
                var deleteSkillId = FindDifference(nextRankSkillIds, curRankSkillIds);
                _unlockSkillBar.gameObject.SetActive(false);
                _upgradeSkillBar.gameObject.SetActive(true);
                _oldSkillItem.RefreshSkillUI(SkillManager.Instance.GetSkillInfoTemplate(deleteSkillId));
                _newSkillItem.RefreshSkillUI(SkillManager.Instance.GetSkillInfoTemplate(newSkillId));
                // Either skill bar uses 812 for the background and 462 for the detail area.
                _bg.transform.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical,812);
                _detailBar.transform.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical,462);
            }
            //解锁技能
            else if (curRankSkillIds.Count == nextRankSkillIds.Count - 1)
            {
                // One extra ID at the next rank means an unlock: [101] to [101, 204] shows 204.
                // Any other count difference matches neither branch and leaves the bars and sizes
                // as the last refresh set them.
                _unlockSkillBar.gameObject.SetActive(true);
                _upgradeSkillBar.gameObject.SetActive(false);
                _unlockSkillItem.RefreshSkillUI(SkillManager.Instance.GetSkillInfoTemplate(newSkillId));
                _bg.transform.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical,812);
                _detailBar.transform.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical,462);
            }
        }

        /// <summary>
        /// Guards run in this order: gold, items, rank validity, then resonance. A shortfall in
        /// gold or items returns with no message, while a hero with IsResonance set gets a
        /// localized short message.
        /// </summary>
        public void OnUpgradeButtonClick(GameObject btn, PointerEventData data)
        {
            //判断钱和道具是否够
            var rankUpConfig = _pageData.CurRankUpInfo;
            if (!User.Me.IsGoldEnough(rankUpConfig.GoldCost))
            {
                return;
            }
            if (!User.Me.IsItemEnough(rankUpConfig.ItemCostId,rankUpConfig.ItemCostNum))
            {
                return;
            }
            
            var hero = _pageData.PageHeroData.UserData;
            // Checks that Rank + 1 exists at the hero's current level; if it does not, the click
            // only logs an error and sends nothing.
            if (ActorConfigDataManager.Instance.IsValidLevelAndRank(hero.Level, hero.Rank + 1))
            {
      
                if (_pageData.PageHeroData.UserData.IsResonance)
                {
                    UIUtil.ShowShortMessage(LocalizationHelper.FormatString("Local_CS_ZYY_242"));
                    return;
                }
                
                // The request carries only the hero's ID; nothing in this window is refreshed by
                // the handler itself.
                CS2GSHandler.ReqHeroRankUp(_pageData.PageHeroData.UserData.UserHeroId);
                
            }
            else
            {
                MMLogger.LogError("异常的进阶请求，此时应该还不能进阶");
            }

        }
        
        //返回l2中第一个不在l1里的元素值，没有则返回-1
        private int FindDifference(List<int> l1, List<int> l2)
        {
            // Same nested List.Contains scan as in the rank-up success popup: when several IDs
            // differ, the earliest in l2 wins, and an empty l2 returns -1.
            foreach (var id in l2)
            {
                if (!l1.Contains(id))
                {
                    return id;
                }
            }
            return -1;
        }
    }
}
