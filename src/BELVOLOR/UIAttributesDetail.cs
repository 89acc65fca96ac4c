/*
 * Shows a hero's combat attribute values as text in a panel that hides itself when its mask is
 * clicked. SetAttributeDetailData stores the attribute info and calls RefreshUI. RefreshUI runs
 * init once to find the texts and wire the mask, then writes each value.
 */
using UnityEngine;
using MMLib;
using MMLib.UI;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIAttributesDetail : DecorateMono
    {
        private Text _bloodValue;
        private Text _physicalAttackValue;
        private Text _magicAttackValue;
        private Text _physicalDefenseValue;
        private Text _magicDefenseValue;
        private Text _hitChanceValue;
        private Text _dodgeValue;
        private Text _critValue;
        private Text _critAntiValue;
        private Text _critDamageValue;
        private Text _attackSpeedValue;
        private GameObject _mask;
        
        
        /// <summary>
        /// Source for RefreshUI; it must be set through SetAttributeDetailData before RefreshUI is
        /// called on its own.
        /// </summary>
        private HeroFightAttriInfo _heroFightAttrInfo;
        private bool _isInit;

        #region 下载
        /// <summary>
        /// Resolves the text fields and makes a mask click deactivate this whole panel.
        /// </summary>
        public void init()
        {
            LoadContent();
            UIEventListener.Get(_mask).OnClick = (a, b) => { this.gameObject.SetActive(false); };

            _isInit = true;
        }

        /// <summary>
        /// Paths are fixed relative to this object and must match the panel's hierarchy.
        /// </summary>
        protected void LoadContent()
        {
            _bloodValue = transform.FindComponent<Text>("bg/blood/bloodValue");
            _physicalAttackValue = transform.FindComponent<Text>("bg/physicalAttack/physicalAttackValue");
            _magicAttackValue = transform.FindComponent<Text>("bg/magicAttack/magicAttackValue");
            _physicalDefenseValue = transform.FindComponent<Text>("bg/physicalDefense/physicalDefenseValue");
            _magicDefenseValue = transform.FindComponent<Text>("bg/magicDefense/magicDefenseValue");
            _hitChanceValue = transform.FindComponent<Text>("bg/hitChance/hitChanceValue");
            _dodgeValue = transform.FindComponent<Text>("bg/dodge/dodgeValue");
            _critValue = transform.FindComponent<Text>("bg/crit/critValue");
            _critAntiValue = transform.FindComponent<Text>("bg/critAnti/critAntiValue");
            _critDamageValue = transform.FindComponent<Text>("bg/critDamage/critDamageValue");
            _attackSpeedValue = transform.FindComponent<Text>("bg/attackSpeed/attackSpeedValue");
            _mask = transform.FindComponent<Transform>("mask").gameObject;
        }
        #endregion

        #region 刷新数据

        public void SetAttributeDetailData(HeroFightAttriInfo heroFightinfo)
        {
            _heroFightAttrInfo = heroFightinfo;
            RefreshUI();
        }

        /// <summary>
        /// Values are written with ToString; only crit damage gets a percent sign, so a
        /// SysCritHurtValue of 150 shows as 150%.
        /// </summary>
        public void RefreshUI()
        {
            if (_isInit == false)
                init();
            

            _bloodValue.text = _heroFightAttrInfo.SysMaxHP.ToString();
            _physicalAttackValue.text = _heroFightAttrInfo.SysPhyAttack.ToString();
            _magicAttackValue.text = _heroFightAttrInfo.SysMagicAttack.ToString();
            _physicalDefenseValue.text = _heroFightAttrInfo.SysArmour.ToString();
            _magicDefenseValue.text = _heroFightAttrInfo.SysMagicResist.ToString();
            _hitChanceValue.text = _heroFightAttrInfo.SysHitValue.ToString();
            _dodgeValue.text = _heroFightAttrInfo.SysDodgeValue.ToString();
            _critValue.text = _heroFightAttrInfo.SysCritValue.ToString();
            _critAntiValue.text = _heroFightAttrInfo.SysAntiCritValue.ToString();
            _critDamageValue.text = $"{_heroFightAttrInfo.SysCritHurtValue}%";
            // Attack speed reads ExtraAttackSpeed rather than a Sys field like the rows above.
            _attackSpeedValue.text = _heroFightAttrInfo.ExtraAttackSpeed.ToString();
        }
        #endregion
    }
}
