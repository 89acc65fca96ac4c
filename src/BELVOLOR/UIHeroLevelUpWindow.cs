/*
 * Previews a hero's level-up in a popup. It shows current and next-level values for five
 * attributes, the level change from Level to Level + 1 and User.Me.Gold. It sends a level-up
 * request when the level-up button is clicked and the gold and item checks pass. Open must run
 * first, because it stores the UIHeroLevelUpWindowData that both RefreshUI and the click handler
 * read. RefreshUI takes the hero as a parameter but reads its attribute tables only from that
 * stored data.
 */
using UnityEngine;
using MMLib.UI;
using UnityEngine.UI;
using DG.Tweening;
using MMLib;
using UnityEngine.EventSystems;



namespace BELVOLOR
{
    [UIWindow("HeroLevelUpWindow/HeroLevelUpWindow", UIWindowType.Popup)]
    public class UIHeroLevelUpWindow : UIBaseWindow
    {

        Button _closeButton;
      
        AttriChangeItemPrefabUI _lvlChange;
        AttriChangeItemPrefabUI _HPchange;
        AttriChangeItemPrefabUI _phyAttackChange;
        AttriChangeItemPrefabUI _magicAttackChange;
        AttriChangeItemPrefabUI _armorChange;
        AttriChangeItemPrefabUI _resChange;

        Text _currentGoldLabel;
        Text _currentLvlupItemLabel;
        Text _costGoldLabel;
        Text _costLvlupItemLabel;

        Image _levelUpButton;

        UIHeroLevelUpWindowData _pageData;


        protected override void LoadContent()
        {
            _closeButton = UIUtil.FindComponent<Button>(transform, "bg/closeButton");
            _lvlChange = UIUtil.SetComponent<AttriChangeItemPrefabUI>(transform, "bg/detailBar/lvlChange");
            _HPchange = UIUtil.SetComponent<AttriChangeItemPrefabUI>(transform, "bg/detailBar/HPchange");
            _phyAttackChange = UIUtil.SetComponent<AttriChangeItemPrefabUI>(transform, "bg/detailBar/phyAttackChange");
            _magicAttackChange = UIUtil.SetComponent<AttriChangeItemPrefabUI>(transform, "bg/detailBar/magicAttackChange");
            _armorChange = UIUtil.SetComponent<AttriChangeItemPrefabUI>(transform, "bg/detailBar/armorChange");
            _resChange = UIUtil.SetComponent<AttriChangeItemPrefabUI>(transform, "bg/detailBar/resChange");

            _currentGoldLabel = UIUtil.FindComponent<Text>(transform, "bg/currentGoldBar/currentGoldLabel");
            _currentLvlupItemLabel = UIUtil.FindComponent<Text>(transform, "bg/currentLvlupItemBar/currentLvlupItemLabel");
            _costGoldLabel = UIUtil.FindComponent<Text>(transform, "bg/costGoldBar/costGoldLabel");
            _costLvlupItemLabel = UIUtil.FindComponent<Text>(transform, "bg/costLvlupItemBar/costLvlupItemLabel");
            _levelUpButton = UIUtil.FindComponent<Image>(transform, "bg/levelUpButton");
        }

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeButton.gameObject).OnClick = (btn, eventData) =>
            {
                DQWindowManager.Instance.CloseWindow<UIHeroLevelUpWindow>();
            };

            
            UIEventListener.Get(_levelUpButton.gameObject).OnClick = OnLvlUpButtonClick;
        }
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);

            // Data of any other type leaves _pageData null, and the RefreshUI call just below then
            // fails on it.
            _pageData = baseData as UIHeroLevelUpWindowData;
            RefreshUI(_pageData.PageHeroData);
           
        }

        public void RefreshUI(HeroInfo info)
        {
            _currentGoldLabel.text = User.Me.Gold.ToString();
            _currentLvlupItemLabel.text = "999";
            _costGoldLabel.text = "999";
            _costLvlupItemLabel.text = "999";

            ActorLevelAttriInfo curLvlAttrInfo = _pageData.pageHeroLevelData;
            // When there is no next-level data, the next value falls back to the current data, so
            // both sides of every attribute row show the same number.
            ActorLevelAttriInfo nextLvlAttriInfo = _pageData.pageHeroNextLevelData ?? curLvlAttrInfo;
            ActorAttriFixInfo attriFixInfo = _pageData.pageHeroFixData;
            // Each value is the table value times the hero's fix factor, cast to int, which drops
            // any fraction: 200 × 1.5 shows 300, and 95 × 1.5 shows 142.
            _HPchange.RefreshUI(AttriType.血量,(int)(curLvlAttrInfo.HP*attriFixInfo.HPFix),(int)(nextLvlAttriInfo.HP*attriFixInfo.HPFix));
            _phyAttackChange.RefreshUI(AttriType.物理攻击,(int)(curLvlAttrInfo.PhyAttack*attriFixInfo.PhyAtkFix),(int)(nextLvlAttriInfo.PhyAttack*attriFixInfo.PhyAtkFix));
            _magicAttackChange.RefreshUI(AttriType.魔法攻击,(int)(curLvlAttrInfo.MagAttack*attriFixInfo.MagAtkFix),(int)(nextLvlAttriInfo.MagAttack*attriFixInfo.MagAtkFix));
            _armorChange.RefreshUI(AttriType.护甲,(int)(curLvlAttrInfo.Armour*attriFixInfo.ArmourFix),(int)(nextLvlAttriInfo.Armour*attriFixInfo.ArmourFix));
            _resChange.RefreshUI(AttriType.魔抗,(int)(curLvlAttrInfo.MagicRes*attriFixInfo.MagResFix),(int)(nextLvlAttriInfo.MagicRes*attriFixInfo.MagResFix));

            // The level row shows a single step from Level to Level + 1, without consulting any
            // level cap.
            _lvlChange.RefreshUINoText(info.UserData.Level, info.UserData.Level + 1);
        }


        public void OnLvlUpButtonClick(GameObject btn, PointerEventData data)
        {
            // Costs are looked up by the hero's current level, so they match the step that
            // RefreshUI shows.
            var heroLevelUpInfo = HUSingleton<HeroManager>.Instance.GetHeroLevelUpInfo(_pageData.PageHeroData.UserData.Level);
            // Both checks must pass. Otherwise the click does nothing and shows no message. On
            // success the request is only sent, and this handler changes no labels.
            if (User.Me.IsGoldEnough(heroLevelUpInfo.GoldCost) && User.Me.IsItemEnough(1, heroLevelUpInfo.ItemCostNum))
            {
                CS2GSHandler.ReqHeroLevelUp(_pageData.PageHeroData.UserData.UserHeroId, 0);
            }
        }




    }
}
