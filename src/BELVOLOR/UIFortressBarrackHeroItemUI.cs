/*
 * Fills one barrack shop slot. Initialize caches the slot's widgets and wires the buy button. The
 * button reads the data stored by the latest RefreshBarrackHero call and requests that hero by its
 * BarrackHeroUId. Refreshing switches between the price bar and the sold-out icon, shows the hero
 * portrait, name and price, and lists the skills the hero has at its rank.
 */
using MMLib;
using DG.Tweening;
using UnityEngine;
using MMLib.UI;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIFortressBarrackHeroItemUI : DecorateMono
    {
        private UIFragHeroDeco _heroItem;
        private Text _nameLabel;
        private Text _priceLabel;
        private GameObject _buyBtn;
        private GameObject _soldOutIcon;
        private GameObject _avaliableBar;
        private UIWarriorSkillItem[] _skillArray;

        private FortressBarrackHeroData _barrackHeroData;

        protected override void Initialize()
        {
            _heroItem = UIUtil.SetComponent<UIFragHeroDeco>(transform, "heroItem");
            _nameLabel = UIUtil.FindComponent<Text>(transform, "nameLabel");
            _priceLabel = UIUtil.FindComponent<Text>(transform, "avaliable/coinBg/coinLabel");
            _buyBtn = UIUtil.FindComponent<Transform>(transform, "avaliable/buyButton").gameObject;
            _soldOutIcon = UIUtil.FindComponent<Transform>(transform, "soldIcon").gameObject;
            _avaliableBar = UIUtil.FindComponent<Transform>(transform, "avaliable").gameObject;
            var skillBarTrans = UIUtil.FindComponent<Transform>(transform, "skillBar");
            // The number of skill slots is fixed by the children under skillBar.
            _skillArray = UIUtil.SetComponentsInChildren<UIWarriorSkillItem>(skillBarTrans);
            
            UIEventListener.Get(_buyBtn.gameObject).OnClick = delegate
            {
                CS2GSHandler_Fortress.ReqFortressBuyHero(_barrackHeroData.BarrackHeroUId);
            };
        }

        public void RefreshBarrackHero(FortressBarrackHeroData rewardData)
        {
            _avaliableBar.SetActive(rewardData.IsAvailable);
            _soldOutIcon.SetActive(!rewardData.IsAvailable);
            _barrackHeroData = rewardData;
            _priceLabel.text = _barrackHeroData.Price.ToString();
            _heroItem.RefreshFragHeroUI(_barrackHeroData.HeroTemplate, _barrackHeroData.HeroLevel);

            _nameLabel.text = _barrackHeroData.HeroTemplate.LocalName;

            var skillGroupInfo = HUSingleton<SkillManager>.Instance.GetSkillGroupInfo(_barrackHeroData.HeroTemplate.SkillGroupId);
            // The skill list depends on rank, so the same hero can show different skills at
            // different ranks.
            var skillArray = skillGroupInfo.GetSkillArray(_barrackHeroData.HeroRank); 
            // With four slots and two skills, slots 0 and 1 are filled and 2 and 3 are hidden;
            // skills beyond the slot count are not shown.
            for (int i = 0; i < _skillArray.Length; i++)
            {
                if (i < skillArray.Length)
                {
                    _skillArray[i].gameObject.SetActive(true);
                    _skillArray[i].RefreshUI(HUSingleton<SkillManager>.Instance.GetSkillInfoTemplate(skillArray[i]));
                }
                else
                {
                    _skillArray[i].gameObject.SetActive(false);
                }
            }

            // Follows IsAvailable like the price bar, so a sold-out hero offers no buy button.
            _buyBtn.SetActive(_barrackHeroData.IsAvailable);
        }
    }
}
