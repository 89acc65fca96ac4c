/*
 * Shows the outcome of a hero rank-up as a popup. For each of five attributes it shows the value
 * at the previous rank and at the current rank, it shows the hero's level beside the level cap of
 * the current rank, and it reports a skill that was swapped or unlocked between the two ranks.
 * Open stores the HeroRankUpSuccessPopupData, plays the tween and calls RefreshUI, which reads
 * everything from the hero in that data. RefreshUI treats the hero's Rank as the new rank and Rank
 * - 1 as the one before it. Init calls LoadContent, which fills every widget field, and makes a
 * click on the mask close the popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


namespace BELVOLOR
{
    public class HeroRankUpSuccessPopupData: UIBaseData
    {
        /// <summary>
        /// Hero whose rank just rose; RefreshUI reads both the old rank (Rank - 1) and the new rank
        /// (Rank) from this one object.
        /// </summary>
        public HeroInfo curHeroInfo;
    }
    
    [UIWindow("HeroRankUpWindow/RankUpSuccessPopup",UIWindowType.Popup)]
    public class HeroRankUpSuccessPopupUI : UIBaseWindow
    {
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
        Image mask;
        Image _bg;
        Transform _detailBar;
        HeroRankUpSuccessPopupData _uiData;
        
        protected override void LoadContent()
        {
            _oldLvl = UIUtil.FindComponent<Text>(transform, "bg/detailBar/lvlChange/oldLvl");
            _newLvl = UIUtil.FindComponent<Text>(transform, "bg/detailBar/lvlChange/newLvl");
            _HPchange = UIUtil.SetComponent<AttriChangeItemPrefabUI>(transform, "bg/detailBar/attris/HPchange");
            _phyAttackChange = UIUtil.SetComponent<AttriChangeItemPrefabUI>(transform, "bg/detailBar/attris/phyAttackChange");
            _magicAttackChange = UIUtil.SetComponent<AttriChangeItemPrefabUI>(transform, "bg/detailBar/attris/magicAttackChange");
            _armorChange = UIUtil.SetComponent<AttriChangeItemPrefabUI>(transform, "bg/detailBar/attris/armorChange");
            _resChange = UIUtil.SetComponent<AttriChangeItemPrefabUI>(transform, "bg/detailBar/attris/resChange");
            _unlockSkillBar = UIUtil.FindComponent<Transform>(transform, "bg/detailBar/unlockSkillBar");
            _unlockSkillItem = UIUtil.SetComponent<UISkillItem>(transform, "bg/detailBar/unlockSkillBar/unlockSkillItem");
            _upgradeSkillBar = UIUtil.FindComponent<Transform>(transform,"bg/detailBar/upgradeSkillBar");
            _oldSkillItem = UIUtil.SetComponent<UISkillItem>(transform, "bg/detailBar/upgradeSkillBar/oldSkillItem");
            _newSkillItem = UIUtil.SetComponent<UISkillItem>(transform, "bg/detailBar/upgradeSkillBar/newSkillItem");
            
            mask = UIUtil.FindComponent<Image>(transform, "mask");
            _bg = UIUtil.FindComponent<Image>(transform, "bg");
            _detailBar = UIUtil.FindComponent<Transform>(transform, "bg/detailBar");
        }
        
        protected override void Init()
        {
            LoadContent();
            UIEventListener.Get(mask.gameObject).OnClick = (btn, eventData) =>
            {
                DQWindowManager.Instance.CloseWindow<HeroRankUpSuccessPopupUI>();
            };
        }


        public void RefreshUI()
        {
            var curHeroInfo = _uiData.curHeroInfo;
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1,false);
            
            // Both rows are looked up at the hero's current level, so each attribute row shows
            // only the change caused by the rank, not by the level.
            var curRankInfo = ActorConfigDataManager.Instance.GetAttriLevelInfo(curHeroInfo.UserData.Level, curHeroInfo.UserData.Rank);
            var lastRankInfo = ActorConfigDataManager.Instance.GetAttriLevelInfo(curHeroInfo.UserData.Level, curHeroInfo.UserData.Rank - 1);
            var fixConfig = ActorConfigDataManager.Instance.GetAttriFixInfo(curHeroInfo.BaseTemplate.FixConfigId);
            var lastRankUpInfo = HeroManager.Instance.GetRankUpInfo(curHeroInfo.UserData.Rank - 1,(int)curHeroInfo.HeroTemplate.Rarity);
            var curRankUpInfo = HeroManager.Instance.GetRankUpInfo(curHeroInfo.UserData.Rank,(int)curHeroInfo.HeroTemplate.Rarity);
            // Each value is the table value times the hero's fix factor, cast to int, so any
            // fraction is dropped: 1000 × 1.25 shows 1250, and 333 × 1.5 shows 499.
            _HPchange.RefreshUI(AttriType.血量,(int)(lastRankInfo.HP * fixConfig.HPFix),(int)(curRankInfo.HP * fixConfig.HPFix));
            _phyAttackChange.RefreshUI(AttriType.物理攻击,(int)(lastRankInfo.PhyAttack * fixConfig.PhyAtkFix),(int)(curRankInfo.PhyAttack * fixConfig.PhyAtkFix));
            _magicAttackChange.RefreshUI(AttriType.魔法攻击,(int)(lastRankInfo.MagAttack * fixConfig.MagAtkFix),(int)(curRankInfo.MagAttack * fixConfig.MagAtkFix));
            _armorChange.RefreshUI(AttriType.护甲,(int)(lastRankInfo.Armour * fixConfig.ArmourFix),(int)(curRankInfo.Armour * fixConfig.ArmourFix));
            _resChange.RefreshUI(AttriType.魔抗,(int)(lastRankInfo.MagicRes * fixConfig.MagResFix),(int)(curRankInfo.MagicRes * fixConfig.MagResFix));
            _oldLvl.text = curHeroInfo.UserData.Level.ToString();
            // The new-level label shows the level cap of the new rank, not a level the hero has
            // reached.
            _newLvl.text = curRankUpInfo.MaxLevel.ToString();
            
            SkillGroupInfo skillGroupInfo = SkillManager.Instance.GetSkillGroupInfo(curHeroInfo.HeroTemplate.SkillGroupId);
            // The skill ID arrays are copied into lists so that FindDifference can use
            // List.Contains on them.
            var curRankSkillIds = new List<int>(skillGroupInfo.GetSkillArray(curHeroInfo.UserData.Rank));
            var lastRankSkillIds =  new List<int>(skillGroupInfo.GetSkillArray(curHeroInfo.UserData.Rank-1));
            // newSkillId is the first current-rank ID that is absent at the previous rank:
            // previous [101, 202] and current [101, 203] give 203. A result of -1 means the rank
            // brought no skill change.
            var newSkillId = FindDifference(lastRankSkillIds, curRankSkillIds);
            if (newSkillId == -1)
            {
                _unlockSkillBar.gameObject.SetActive(false);
                _upgradeSkillBar.gameObject.SetActive(false);
                // With no skill change, both bars are hidden and the panel shrinks to 675 high
                // with a 310 detail area; the early return skips the taller sizing below.
                _bg.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical,675);
                _detailBar.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical,310);
                return;
            }

            //升级技能
            if (lastRankSkillIds.Count == curRankSkillIds.Count)
            {
                // Equal counts mean one skill was replaced. The reverse lookup finds the first old
                // ID that is now missing, 202 in the example above, and shows it as the old skill
                // beside 203.
                var deleteSkillId = FindDifference(curRankSkillIds, lastRankSkillIds);
                _unlockSkillBar.gameObject.SetActive(false);
                _upgradeSkillBar.gameObject.SetActive(true);
                _oldSkillItem.RefreshSkillUI(SkillManager.Instance.GetSkillInfoTemplate(deleteSkillId));
                _newSkillItem.RefreshSkillUI(SkillManager.Instance.GetSkillInfoTemplate(newSkillId));
                // Either skill bar needs the taller layout: 840 for the background and 462 for the
                // detail area.
                _bg.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical,840);
                _detailBar.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical,462);
            }
            //解锁技能
            else if (curRankSkillIds.Count == lastRankSkillIds.Count + 1)
            {
                // One extra ID means a skill was unlocked: [101] to [101, 204] shows 204. If the
                // counts differ in any other way, neither branch runs and the bars and sizes keep
                // whatever state they had before.
                _unlockSkillBar.gameObject.SetActive(true);
                _upgradeSkillBar.gameObject.SetActive(false);
                _unlockSkillItem.RefreshSkillUI(SkillManager.Instance.GetSkillInfoTemplate(newSkillId));
                _bg.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical,840);
                _detailBar.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical,462);
            }
        }
            
        //返回l2中第一个不在l1里的元素值，没有则返回-1
        private int FindDifference(List<int> l1, List<int> l2)
        {
            // This is a nested scan using List.Contains. When several IDs differ, the earliest one
            // in l2 wins, and an empty l2 gives -1.
            foreach (var id in l2)
            {
                if (!l1.Contains(id))
                {
                    return id;
                }
            }
            return -1;
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // The as-cast gives null for any other data type, and RefreshUI then fails when it
            // reads curHeroInfo, so callers must pass HeroRankUpSuccessPopupData.
            _uiData = baseData as HeroRankUpSuccessPopupData;
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1,false);
            RefreshUI();

        }
    }
}
