/*
 * One selectable option card: a hero item, attribute rows 0 to 3, skill icons and a select button.
 * RefreshUI fills the card from an ArenaActorInfo. An index other than -1 shows the button and
 * places the card in one of three fixed horizontal spots. Clicking stores that index on the
 * blackboard and requests suit data for it. MoveToLeft slides the card to the first spot and then
 * runs a callback, which UIWarriorSelectHeroContent uses to reveal the suits.
 */
using System;
using DG.Tweening;
using BELVOLOR;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class UIWarriorSelectHeroItem : DecorateMono
    {
        private void Init()
        {
            this.LoadContent();
            this._attriList = UIUtil.SetComponentsInChildren<UIWarriorHeroAttriItem>(this._attriListObj);
            this._skillList = UIUtil.SetComponentsInChildren<UIWarriorSkillItem>(this._skillListObj);
            UIEventListener.Get(this._selectBtn).OnClick = delegate(GameObject a, PointerEventData b)
            {
                MMLogger.Log("选择 英雄id:________     " + this._selectHeroIndex);
                // Written before the request so PlayHero2SuitAnimation can later find which card
                // to animate.
                GS2CSHandler.BlackBoard.WriteInt("WarriorTempSelectHeroIndex", this._selectHeroIndex);
                CS2GSHandler.ReqWarriorSelectHeroSuitData(this._selectHeroIndex);
            };
            this._isInit = true;
        }

        private void LoadContent()
        {
            this.heroItem = UIUtil.SetComponent<UIWarriorHeroItem>(base.transform, "heroItem");
            this._attriListObj = UIUtil.FindComponent<Transform>(base.transform, "attriList", -1);
            this._skillListObj = UIUtil.FindComponent<Transform>(base.transform, "skillList", -1);
            this._selectBtn = UIUtil.FindComponent<Transform>(base.transform, "selectButton", -1).gameObject;
            this._rectTrans = base.gameObject.GetComponent<RectTransform>();
        }

        public void RefreshUI(ArenaActorInfo heroInfo, int id = -1)
        {
            if (!this._isInit)
            {
                this.Init();
            }
            // With -1 the stored index is kept, so the button hides and SetRectPosition below
            // reuses the card's last spot.
            if (id != -1)
            {
                this._selectHeroIndex = id;
                this._selectBtn.SetActive(true);
            }
            else
            {
                this._selectBtn.SetActive(false);
            }
            this._heroInfo = heroInfo;
            this.heroItem.RefreshUI(this._heroInfo);
            this.SetAttrisUI();
            this.setSkillUI();
            this.SetRectPosition(this._selectHeroIndex);
        }

        private void SetAttrisUI()
        {
            // Row 1 shows the attack stat matching the hero's AttackType. For a type other than
            // Phy or Mag, row 1 keeps whatever it showed before.
            ArenaActorAttriInfo actorAttriInfo = this._heroInfo.ActorAttriInfo;
            this._attriList[0].RefreshUI(AttriType.血量, actorAttriInfo.SysMaxHP);
            if (this._heroInfo.HeroTemplate.AttackType == AtkType.Phy)
            {
                this._attriList[1].RefreshUI(AttriType.物理攻击, actorAttriInfo.SysPhyAttack);
            }
            else
            {
                if (this._heroInfo.HeroTemplate.AttackType == AtkType.Mag)
                {
                    this._attriList[1].RefreshUI(AttriType.魔法攻击, actorAttriInfo.SysMagicAttack);
                }
            }
            this._attriList[2].RefreshUI(AttriType.护甲, actorAttriInfo.SysArmour);
            this._attriList[3].RefreshUI(AttriType.魔抗, actorAttriInfo.SysMagicResist);
        }

        private void setSkillUI()
        {
            SkillManager instance = HUSingleton<SkillManager>.Instance;
            int skillGroupId = this._heroInfo.HeroTemplate.SkillGroupId;
            var skillInfoTemplateGroup = instance.GetSkillInfoTemplateGroup(skillGroupId);
            // Pairs skill items with group entries by index, so the group needs at least as many
            // entries as there are items.
            for (int i = 0; i < this._skillList.Length; i++)
            {
                this._skillList[i].RefreshUI(skillInfoTemplateGroup[i].SkillInfo);
            }
        }

        /// <summary>
        /// Index 0, 1 and 2 map to x = -228, 0 and 228 at y = -4; any other index leaves the
        /// position unchanged.
        /// </summary>
        private void SetRectPosition(int index)
        {
            if (index == 0)
            {
                this._rectTrans.anchoredPosition = UIWarriorSelectHeroItem._optionPos1;
            }
            else
            {
                if (index == 1)
                {
                    this._rectTrans.anchoredPosition = UIWarriorSelectHeroItem._optionPos2;
                }
                else
                {
                    if (index == 2)
                    {
                        this._rectTrans.anchoredPosition = UIWarriorSelectHeroItem._optionPos3;
                    }
                }
            }
        }

        public void MoveToLeft(Action complete)
        {
            // If the card is already at the left spot, the callback runs at once with no tween;
            // otherwise it runs when the 0.35 s OutCubic move finishes.
            if (this._rectTrans.anchoredPosition == UIWarriorSelectHeroItem._optionPos1)
            {
                if (complete != null)
                {
                    complete();
                }
            }
            else
            {
                this._rectTrans.DOAnchorPos(UIWarriorSelectHeroItem._optionPos1, 0.35f, false).SetEase(Ease.OutCubic).OnComplete(delegate
                {
                    if (complete != null)
                    {
                        complete();
                    }
                });
            }
        }

        private static Vector2 _optionPos1 = new Vector2(-228f, -4f);

        private static Vector2 _optionPos2 = new Vector2(0f, -4f);

        private static Vector2 _optionPos3 = new Vector2(228f, -4f);

        private UIWarriorHeroItem heroItem;

        private Transform _attriListObj;

        private UIWarriorHeroAttriItem[] _attriList;

        private Transform _skillListObj;

        private UIWarriorSkillItem[] _skillList;

        private GameObject _selectBtn;

        private bool _isInit;

        private ArenaActorInfo _heroInfo;

        private int _selectHeroIndex;

        private RectTransform _rectTrans;
    }
}
