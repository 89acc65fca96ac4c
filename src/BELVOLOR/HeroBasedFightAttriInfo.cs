/*
 * Builds a hero's combat stats from bonuses. Flat bonuses go through ProcessBonus straight into
 * the Sys* properties. Percentage bonuses are summed per type in _percentBonusDic by
 * AddPercentBonus. ProcessPercentBonus then scales the current property value by (1 + sum), so any
 * flat bonus already added is scaled too. Engraving bonuses take a separate path:
 * AddHeroPercentBonus turns each of a level's five percentage entries into a flat int measured
 * against a base-stat snapshot, and ProcessHeroPercentBonus adds such an int directly.
 */
using System.Collections.Generic;
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
	public class HeroBasedFightAttriInfo : IFightAttrInfo
	{
		//基础fightAttri
        public float BaseAttackTime { get; protected set; }
        public int ExtraAttackSpeed { get; protected set; }
        public int SysMaxHP { get; protected set; }
        public int SysPhyAttack { get; protected set; }
        public int SysMagicAttack { get; protected set; }
        public int SysArmour { get; protected set; }
        public int SysMagicResist { get; protected set; }
        public int SysHitValue { get; protected set; }
        public int SysDodgeValue { get; protected set; }
        public int SysCritValue { get; protected set; }
        public int SysAntiCritValue { get; protected set; }
        public int SysCritHurtValue { get; protected set; }
        
		protected Dictionary<int,int> _suitCountDic = new Dictionary<int, int>();
		/// <summary>
		/// Keyed by (int)BonusAttriType; each value is the running sum of every percentage bonus of
		/// that type, kept as a fraction such as 0.1 for ten percent.
		/// </summary>
		protected Dictionary<int, float> _percentBonusDic = new Dictionary<int, float>();
		/// <summary>
		/// Keyed by (int)BonusAttriType; each value is a flat amount already computed by
		/// GetPercentBonusAddValue, not a fraction.
		/// </summary>
		protected Dictionary<int, int> _heroPercentBonusDic = new Dictionary<int, int>();

		protected void ProcessBonus(BonusAttriType type, float value)
		{
			// Each value is cast to int, which truncates toward zero, so 12.7 adds 12 and -3.9
			// adds -3. A type with no case here, including the none type, is silently ignored.
			switch (type)
			{
				//基础属性的都加在原始值上面
				case BonusAttriType.血量:
					SysMaxHP += (int)value;
					break;
				case BonusAttriType.物理攻击:
					SysPhyAttack += (int)value;
					break;
				case BonusAttriType.魔法攻击:
					SysMagicAttack += (int)value;
					break;
				case BonusAttriType.护甲:
					SysArmour += (int)value;
					break;
				case BonusAttriType.魔抗:
					SysMagicResist += (int)value;
					break;
				case BonusAttriType.暴击伤害:
					SysCritHurtValue += (int)value;
					break;
				case BonusAttriType.额外攻击速度:
					ExtraAttackSpeed += (int)value;
					break;
				case BonusAttriType.命中:
					SysHitValue += (int)value;
					break;
				case BonusAttriType.闪避:
					SysDodgeValue += (int)value;
					break;
				case BonusAttriType.暴击率:
					SysCritValue += (int)value;
					break;
				case BonusAttriType.暴击抵抗:
					SysAntiCritValue += (int)value;
					break;
				// 基础属性百分比类的都加在另外一个字典里，在最后统一处理
				case BonusAttriType.血量百分比:
				case BonusAttriType.物理攻击百分比:
				case BonusAttriType.魔法攻击百分比:
				case BonusAttriType.护甲百分比:
				case BonusAttriType.魔抗百分比:
				case BonusAttriType.闪避百分比:
				case BonusAttriType.命中百分比:
				case BonusAttriType.暴击率百分比:
				case BonusAttriType.暴击抵抗百分比:
				case BonusAttriType.暴击伤害百分比:
				case BonusAttriType.额外攻击速度百分比:
					// Percentages are deferred rather than applied now, so several of one type add
					// before multiplying: two 0.1 bonuses give 1.2 times, not 1.21 times.
					AddPercentBonus(type, value);
					break;
			}
		}

		protected void AddPercentBonus(BonusAttriType type, float value)
		{
			int key = (int)type;
			// The first bonus of a type creates the entry; later ones add to it.
			if (_percentBonusDic.ContainsKey(key))
			{
				_percentBonusDic[key] += value;
			}
			else
			{
				_percentBonusDic.Add(key, value);
			}
		}

		protected void ProcessPercentBonus(BonusAttriType type, float value)
		{
			// Scales the current value, so the result depends on which flat bonuses were applied
			// first. Example: SysMaxHP 1000 with value 0.25 gives (int)(1000 * 1.25) = 1250. A
			// negative value lowers the stat, and -1 sets it to 0.
			switch (type)
			{
				case BonusAttriType.血量百分比:
					SysMaxHP = (int)((float)SysMaxHP * (1 + value));
					break;
				case BonusAttriType.物理攻击百分比:
					SysPhyAttack = (int)((float)SysPhyAttack * (1 + value));
					break;
				case BonusAttriType.魔法攻击百分比:
					SysMagicAttack = (int)((float)SysMagicAttack * (1 + value));
					break;
				case BonusAttriType.护甲百分比:
					SysArmour = (int)((float)SysArmour * (1 + value));
					break;
				case BonusAttriType.魔抗百分比:
					SysMagicResist = (int)((float)SysMagicResist * (1 + value));
					break;
				case BonusAttriType.暴击伤害百分比:
					SysCritHurtValue = (int)((float)SysCritHurtValue * (1 + value));
					break;
				case BonusAttriType.额外攻击速度百分比:
					ExtraAttackSpeed = (int)((float)ExtraAttackSpeed * (1 + value));
					break;
				case BonusAttriType.命中百分比:
					SysHitValue = (int)((float)SysHitValue * (1 + value));
					break;
				case BonusAttriType.闪避百分比:
					SysDodgeValue = (int)((float)SysDodgeValue * (1 + value));
					break;
				case BonusAttriType.暴击率百分比:
					SysCritValue = (int)((float)SysCritValue * (1 + value));
					break;
				case BonusAttriType.暴击抵抗百分比:
					SysAntiCritValue = (int)((float)SysAntiCritValue * (1 + value));
					break;
			}
		}

        /// <summary>
        /// 处理英雄雕文加成
        /// </summary>
        protected void ProcessHeroPercentBonus(BonusAttriType type, int value)
        {
            // Value is already a flat amount, so it is added as is, with no multiplication. Only
            // the eleven percentage types have cases; any other type changes nothing.
            switch (type)
            {
                case BonusAttriType.命中百分比:
                    SysHitValue += value;
                    break;
                case BonusAttriType.护甲百分比:
                    SysArmour += value;
                    break;
                case BonusAttriType.暴击伤害百分比:
                    SysCritHurtValue += value;
                    break;
                case BonusAttriType.暴击抵抗百分比:
                    SysAntiCritValue += value;
                    break;
                case BonusAttriType.暴击率百分比:
                    SysCritValue += value;
                    break;
                case BonusAttriType.物理攻击百分比:
                    SysPhyAttack += value;
                    break;
                case BonusAttriType.血量百分比:
                    SysMaxHP += value;
                    break;
                case BonusAttriType.闪避百分比:
                    SysDodgeValue += value;
                    break;
                case BonusAttriType.额外攻击速度百分比:
                    ExtraAttackSpeed += value;
                    break;
                case BonusAttriType.魔抗百分比:
                    SysMagicResist += value;
                    break;
                case BonusAttriType.魔法攻击百分比:
                    SysMagicAttack += value;
                    break;
            }
        }

        /// <summary>
        /// 添加英雄属性百分比
        /// </summary>
        protected void AddHeroPercentBonus(int heroEngravingLevel, ActorBaseAttriInfo baseAttriInfo)
        {
            // Cleared first so the dictionary reflects only the requested level. If no engraving
            // info exists for the level, it stays empty. The five slot types must be distinct,
            // because Dictionary.Add throws on a repeated key.
            _heroPercentBonusDic.Clear();
            HeroEngravingInfo info = EquipManager.Instance.GetHeroEngravingInfoByLevel(heroEngravingLevel);
            if (info != null)
            {
                _heroPercentBonusDic.Add((int)info.AttriType1, GetPercentBonusAddValue(info.AttriType1, info.AttriValue1, baseAttriInfo));
                _heroPercentBonusDic.Add((int)info.AttriType2, GetPercentBonusAddValue(info.AttriType2, info.AttriValue2, baseAttriInfo));
                _heroPercentBonusDic.Add((int)info.AttriType3, GetPercentBonusAddValue(info.AttriType3, info.AttriValue3, baseAttriInfo));
                _heroPercentBonusDic.Add((int)info.AttriType4, GetPercentBonusAddValue(info.AttriType4, info.AttriValue4, baseAttriInfo));
                _heroPercentBonusDic.Add((int)info.AttriType5, GetPercentBonusAddValue(info.AttriType5, info.AttriValue5, baseAttriInfo));
            }
        }


        /// <summary>
        /// The amount is measured against baseAttriInfo, not the values accumulated here, so
        /// engraving bonuses do not compound with other bonuses. Example: base SysArmour 200 with
        /// value 0.05 gives (int)(200 * 0.05) = 10.
        /// </summary>
        protected int GetPercentBonusAddValue(BonusAttriType type, float value,ActorBaseAttriInfo baseAttriInfo)
        {
            // Stays 0 for every type outside the eleven percentage cases, such as flat types or
            // the none type.
            int addValue = 0;
            switch (type)
            {
                case BonusAttriType.血量百分比:
                    addValue = (int)(baseAttriInfo.SysMaxHP * value);
                    break;
                case BonusAttriType.物理攻击百分比:
                    addValue = (int)(baseAttriInfo.SysPhyAttack * value);
                    break;
                case BonusAttriType.魔法攻击百分比:
                    addValue = (int)(baseAttriInfo.SysMagicAttack * value);
                    break;
                case BonusAttriType.护甲百分比:
                    addValue = (int)(baseAttriInfo.SysArmour * value);

                    break;
                case BonusAttriType.魔抗百分比:
                    addValue = (int)(baseAttriInfo.SysMagicResist * value);

                    break;
                case BonusAttriType.暴击伤害百分比:
                    addValue = (int)(baseAttriInfo.SysCritHurtValue * value);

                    break;
                case BonusAttriType.额外攻击速度百分比:
                    addValue = (int)(baseAttriInfo.ExtraAttackSpeed * value);

                    break;
                case BonusAttriType.命中百分比:
                    addValue = (int)(baseAttriInfo.SysHitValue * value);

                    break;
                case BonusAttriType.闪避百分比:
                    addValue = (int)(baseAttriInfo.SysDodgeValue * value);

                    break;
                case BonusAttriType.暴击率百分比:
                    addValue = (int)(baseAttriInfo.SysCritValue * value);

                    break;
                case BonusAttriType.暴击抵抗百分比:
                    addValue = (int)(baseAttriInfo.SysAntiCritValue * value);
                    break;
            }

            return addValue;
        }
    }
}
