/*
 * Computes a hero's final combat stats on top of the base attribute refresh. RefreshAttri runs a
 * fixed order of steps. It measures engraving increments from the base stats and adds equipment
 * flat stats. Set, guild tech and artifact bonuses go through ProcessBonus, which adds flat values
 * at once and sums percentage values per type. The summed percentages then multiply the stats, and
 * the engraving increments are added last. The three dictionaries are scratch state reused across
 * refreshes and cleared before use, and the owner's set skill is updated along the way, with an
 * event when it changes.
 */
using MMLib;
using System.Collections.Generic;

namespace BELVOLOR
{
    public class HeroFightAttriInfo : ActorBaseAttriInfo
    {
        /// <summary>
        /// The hero whose user data supplies equipment, artifact, engraving and guild-tech owner;
        /// assigned once in the constructor.
        /// </summary>
        public HeroInfo Owner { get; private set; }

        //计算套装效果临时使用的字典
        private Dictionary<int, int> _suitCountDic = new Dictionary<int, int>();
        //计算百分比属性加成临时使用的字典
        private Dictionary<int, float> _percentBonusDic = new Dictionary<int, float>();
        //计算数值英雄铭刻百分比变化时使用的字典
        private Dictionary<int, int> _heroPercentBonusDic = new Dictionary<int, int>();

        public HeroFightAttriInfo(HeroInfo hero)
        {
            Owner = hero;
        }

        /// <summary>
        /// The order decides which bonuses scale which. Engraving increments are measured right
        /// after the base refresh, so they are percentages of base stats only. They are added after
        /// all percentage multipliers, so no later percentage bonus scales them.
        /// </summary>
        public override void RefreshAttri(BaseActorInfoTemplate baseTemplate, int level, int rank)
        {
            //调父类的刷新属性方法
            base.RefreshAttri(baseTemplate, level, rank);
            
            //数值英雄的铭刻属性
            AddHeroPercentBonus();

            //计算装备属性加成
            EquipInfo[] equipArray = Owner.UserData.EquipArray;
            EquipInfo temp = null;
            // Null slots are empty and skipped; each worn piece recomputes its own fight stats
            // before its values are read here.
            for (int i = 0; i < equipArray.Length; i++)
            {
                temp = equipArray[i];
                if (temp != null)
                {
                    //刷新装备的战斗属性
                    temp.UpdateFightAttri();

                    // Equipment values are flat additions made before the percentage pass, so
                    // percentage bonuses later scale base and equipment together.
                    ExtraAttackSpeed += temp.EquipAttri.ExtraAttackSpeed;
                    SysMaxHP += temp.EquipAttri.HP;
                    SysPhyAttack += temp.EquipAttri.PhyAttack;
                    SysMagicAttack += temp.EquipAttri.MagAttack;
                    SysArmour += temp.EquipAttri.Armour;
                    SysMagicResist += temp.EquipAttri.MagicRes;
                    SysHitValue += temp.EquipAttri.Hit;
                    SysDodgeValue += temp.EquipAttri.Dodge;
                    SysCritValue += temp.EquipAttri.Critical;
                    SysAntiCritValue += temp.EquipAttri.AntiCritical;
                    SysCritHurtValue += temp.EquipAttri.CriticalRate;
                }
            }

            //计算套装属性加成
            _suitCountDic.Clear();

            for (int i = 0; i < equipArray.Length; i++)
            {
                temp = equipArray[i];
                // Pieces whose SuitId is -1 belong to no set and are not counted; e.g. three
                // pieces of set 5 and one of set 7 give {5:3, 7:1}.
                if (temp != null && temp.EquipTemplate.SuitId != -1)
                {
                    if (_suitCountDic.ContainsKey(temp.EquipTemplate.SuitId))
                    {
                        _suitCountDic[temp.EquipTemplate.SuitId] += 1;
                    }
                    else
                    {
                        _suitCountDic.Add(temp.EquipTemplate.SuitId, 1);
                    }
                }
            }

            // Cleared before the first ProcessBonus call of this refresh, so percentage totals
            // from the previous refresh do not carry over.
            _percentBonusDic.Clear();

            // Stays -1 unless some set reaches six pieces.
            int suitSkillId = -1;
            foreach(KeyValuePair<int, int> item in _suitCountDic)
            {
                int key = item.Key;
                int count = item.Value;
                // Tiers are cumulative: 2–3 pieces give the two-piece bonus, 4–5 add the
                // four-piece bonus, and 6 or more also choose the set skill; a single piece gives
                // nothing.
                if (count >= 2)
                {
                    EquipSuitInfo suitInfo = HUSingleton<BELVOLOR.EquipManager>.Instance.GetSuit(key);
                    // The set is looked up by id from EquipManager; flat bonus types change stats
                    // now, percentage types wait in _percentBonusDic.
                    ProcessBonus(suitInfo.TwoSuitAttriType, suitInfo.TwoSuitAttriValue);
                    if (count >= 4)
                    {
                        ProcessBonus(suitInfo.FourSuitAttriType, suitInfo.FourSuitAttriValue);
                    }
                    if (count >= 6)
                    {
                        suitSkillId = suitInfo.SixSuitSkillId;
                    }
                }
            }
            if (suitSkillId != -1)
            {
                // The change event fires only when the set skill goes from none to some id or to a
                // different id, and it is cast before SetSuitSkill, so handlers still see the
                // previous SuitSkill.
                if (Owner.SuitSkill == null || Owner.SuitSkill.SkillId != suitSkillId)
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ChangeSuitSkillEventArgs(Owner.UserData.UserHeroId));
                }
                Owner.SetSuitSkill(suitSkillId);
            }
            else
            {
                // Without any six-piece set, including when no set pieces are worn, the set skill is cleared.
                if (Owner.SuitSkill != null)
                {
                    // Here the event fires only if a set skill was active before it is cleared.
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ChangeSuitSkillEventArgs(Owner.UserData.UserHeroId));
                }
                Owner.SetSuitSkill(-1);
            }

            //计算公会科技带来的属性加成，注意只计算和英雄同类型的科技
            ProcessGuildTechBonus();
            
            //计算神器的属性加成
            ArtifactInfo artifact = Owner.UserData.Artifact;
            // The artifact's three type/value pairs go through ProcessBonus like set bonuses, so
            // its percentage entries join the same per-type totals; a hero without an artifact
            // skips this.
            if (artifact != null)
            {
                ProcessBonus(artifact.AttriType1, artifact.AttriValue1);
                ProcessBonus(artifact.AttriType2, artifact.AttriValue2);
                ProcessBonus(artifact.AttriType3, artifact.AttriValue3);
            }

            //_percentBonusDic 计算的是属性最终增加的总加成，例如：  
            //原始物攻为 1000
            //上阵的所有装备被附魔物攻 + 10% 装备和英雄物攻 + 7%
            //则物攻属性导致的百分比加成为 float 值 0.17f,1000 * 0.17f 为最终属性加成后的值
            foreach (KeyValuePair<int, float> item in _percentBonusDic)
            {
                // Each type's summed percentage is applied once as a single multiplier, e.g. +0.1
                // from a set and +0.05 from the artifact on armour 200 give (int)(200 * 1.15) =
                // 230, not a compounded value.
                BonusAttriType bonusType = (BonusAttriType)item.Key;
                float value = item.Value;
                ProcessPercentBonus(bonusType, value);
            }

            //_heroPercentBonusDic 计算的是属性带来的真正的属性绝对值的增值，例如：
            //原始物攻为 1000, 每 4 点提高 1% 为绝对值  1000 * 0.01 = 10 作为增值
            foreach(KeyValuePair<int, int> item in _heroPercentBonusDic) 
            {
                // Engraving increments are added after every multiplier, as fixed amounts.
                ProcessHeroPercentBonus((BonusAttriType)item.Key, item.Value);
            }
        }

        /// <summary>
        /// 计算公会科技属性加成,只计算职业和国度加成，英雄无盟加成
        /// </summary>
        private void ProcessGuildTechBonus()
        {
            // Owner.Owner is the hero's User; a hero with no user gets no guild tech bonus.
            if(Owner.Owner != null)
            {
                // GuildTechData maps tech id to tech level; ids with no tech info are skipped.
                foreach(var techItem in Owner.Owner.GuildTechData)
                {
                    int key = techItem.Key;
                    int level = techItem.Value;
                    GuildTechInfo techInfo = HUSingleton<GuildManager>.Instance.GetTechInfo(key);
                    if(techInfo != null)
                    {
                        //需要是英雄的类型与科技类型一致才行
                        if(techInfo.TechType == 1)  //职业类型
                        {
                            // Class techs (type 1) count only when TechTypeEnum equals the hero's
                            // MajorType, country techs (type 2) only when it equals CountryType;
                            // other tech types are ignored.
                            if(techInfo.TechTypeEnum == (int)Owner.HeroTemplate.MajorType)
                            {
                                GuildTechEffectInfo effectInfo = HUSingleton<GuildManager>.Instance.GetEffectInfo(techInfo.EffectId);
                                // The level-scaled value is routed by its effect id through
                                // ProcessBonus, so a tech can give a flat or a percentage bonus.
                                ProcessBonus(effectInfo.EffectID, effectInfo.GetFinalValue(level));
                            }
                        }
                        else if(techInfo.TechType == 2)  //国度类型
                        {
                            if (techInfo.TechTypeEnum == (int)Owner.HeroTemplate.CountryType)
                            {
                                GuildTechEffectInfo effectInfo = HUSingleton<GuildManager>.Instance.GetEffectInfo(techInfo.EffectId);
                                ProcessBonus(effectInfo.EffectID, effectInfo.GetFinalValue(level));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Flat types are added at once after truncating the float, e.g. 12.9 armour adds 12.
        /// Percentage types are only collected for the later multiplier pass, and any other type is
        /// ignored.
        /// </summary>
        private void ProcessBonus(BonusAttriType type, float value)
        {
            switch (type)
            {
                case BonusAttriType.命中:
                    SysHitValue += (int)value;
                    break;
                case BonusAttriType.护甲:
                    SysArmour += (int)value;
                    break;
                case BonusAttriType.暴击伤害:
                    SysCritHurtValue += (int)value;
                    break;
                case BonusAttriType.暴击抵抗:
                    SysAntiCritValue += (int)value;
                    break;
                case BonusAttriType.暴击率:
                    SysCritValue += (int)value;
                    break;
                case BonusAttriType.物理攻击:
                    SysPhyAttack += (int)value;
                    break;
                case BonusAttriType.血量:
                    SysMaxHP += (int)value;
                    break;
                case BonusAttriType.闪避:
                    SysDodgeValue += (int)value;
                    break;
                case BonusAttriType.额外攻击速度:
                    ExtraAttackSpeed += (int)value;
                    break;
                case BonusAttriType.魔抗:
                    SysMagicResist += (int)value;
                    break;
                case BonusAttriType.魔法攻击:
                    SysMagicAttack += (int)value;
                    break;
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
                    AddPercentBonus(type, value);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Percentages from every source for one type are summed under the enum's int value; e.g.
        /// two 0.05 hit bonuses become one 0.1 entry.
        /// </summary>
        private void AddPercentBonus(BonusAttriType type, float value)
        {
            //因为正常配表，100% 是配置 1,不是配置 100
            int intKey = (int)type;
            if (_percentBonusDic.ContainsKey(intKey))
            {
                _percentBonusDic[intKey] += value;
            }
            else
            {
                _percentBonusDic.Add(intKey, value);
            }
        }

        /// <summary>
        /// Multiplies the stat by 1 + value and truncates, e.g. HP 3333 with 0.1 becomes
        /// (int)3666.3 = 3666; a negative total lowers the stat, and non-percentage types leave
        /// stats unchanged.
        /// </summary>
        private void ProcessPercentBonus(BonusAttriType type, float value)
        {
            switch (type)
            {
                case BonusAttriType.血量百分比:
                    SysMaxHP = (int)(SysMaxHP * (1 + value));
                    break;
                case BonusAttriType.物理攻击百分比:
                    SysPhyAttack = (int)(SysPhyAttack * (1 + value));
                    break;
                case BonusAttriType.魔法攻击百分比:
                    SysMagicAttack = (int)(SysMagicAttack * (1 + value));
                    break;
                case BonusAttriType.护甲百分比:
                    SysArmour = (int)(SysArmour * (1 + value));
                    break;
                case BonusAttriType.魔抗百分比:
                    SysMagicResist = (int)(SysMagicResist * (1 + value));
                    break;
                case BonusAttriType.暴击伤害百分比:
                    SysCritHurtValue = (int)(SysCritHurtValue * (1 + value));
                    break;
                case BonusAttriType.额外攻击速度百分比:
                    ExtraAttackSpeed = (int)(ExtraAttackSpeed * (1 + value));
                    break;
                case BonusAttriType.命中百分比:
                    SysHitValue = (int)(SysHitValue * (1 + value));
                    break;
                case BonusAttriType.闪避百分比:
                    SysDodgeValue = (int)(SysDodgeValue * (1 + value));
                    break;
                case BonusAttriType.暴击率百分比:
                    SysCritValue = (int)(SysCritValue * (1 + value));
                    break;
                case BonusAttriType.暴击抵抗百分比:
                    SysAntiCritValue = (int)(SysAntiCritValue * (1 + value));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the truncated amount stat × value for a percentage type without changing the
        /// stat, e.g. HP 5000 with 0.05 returns 250; any other type returns 0.
        /// </summary>
        private int GetPercentBonusAddValue(BonusAttriType type, float value)
        {
            int returnValue = 0;
            switch (type)
            {
                case BonusAttriType.血量百分比:
                    returnValue = (int)(SysMaxHP * value);
                    break;
                case BonusAttriType.物理攻击百分比:
                    returnValue = (int)(SysPhyAttack * value);
                    break;
                case BonusAttriType.魔法攻击百分比:
                    returnValue = (int)(SysMagicAttack * value);
                    break;
                case BonusAttriType.护甲百分比:
                    returnValue = (int)(SysArmour * value);
                    break;
                case BonusAttriType.魔抗百分比:
                    returnValue = (int)(SysMagicResist * value);
                    break;
                case BonusAttriType.暴击伤害百分比:
                    returnValue = (int)(SysCritHurtValue * value);
                    break;
                case BonusAttriType.额外攻击速度百分比:
                    returnValue = (int)(ExtraAttackSpeed * value);
                    break;
                case BonusAttriType.命中百分比:
                    returnValue = (int)(SysHitValue * value);
                    break;
                case BonusAttriType.闪避百分比:
                    returnValue = (int)(SysDodgeValue * value);
                    break;
                case BonusAttriType.暴击率百分比:
                    returnValue = (int)(SysCritValue * value);
                    break;
                case BonusAttriType.暴击抵抗百分比:
                    returnValue = (int)(SysAntiCritValue * value);
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// Rebuilt on every refresh from the hero's current engraving data; with no engraving the
        /// dictionary stays empty. Each of the five attribute types becomes a key holding its
        /// increment measured from the stats as they are at this point.
        /// </summary>
        private void AddHeroPercentBonus()
        {
            _heroPercentBonusDic.Clear();

            //读取英雄铭刻数据
            HeroEngravingInfo hei = Owner.UserData.HeroEngravingInfo;
            if (hei != null)
            {
                _heroPercentBonusDic.Add((int)hei.AttriType1, GetPercentBonusAddValue(hei.AttriType1, hei.AttriValue1));
                _heroPercentBonusDic.Add((int)hei.AttriType2, GetPercentBonusAddValue(hei.AttriType2, hei.AttriValue2));
                _heroPercentBonusDic.Add((int)hei.AttriType3, GetPercentBonusAddValue(hei.AttriType3, hei.AttriValue3));
                _heroPercentBonusDic.Add((int)hei.AttriType4, GetPercentBonusAddValue(hei.AttriType4, hei.AttriValue4));
                _heroPercentBonusDic.Add((int)hei.AttriType5, GetPercentBonusAddValue(hei.AttriType5, hei.AttriValue5));
            }
        }

        /// <summary>
        /// Adds an engraving increment to the stat its percentage type names, e.g. a 护甲百分比
        /// increment of 25 adds 25 armour; types outside the listed percentage types add nothing.
        /// </summary>
        private void ProcessHeroPercentBonus(BonusAttriType type, int value)
        {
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
    }
}
