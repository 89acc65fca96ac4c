/*
 * Builds a replayed hero's fight attributes from recorded protobuf data. The constructor first
 * copies the fixed Sys values. It then gathers bonuses in this order: the engraving percent bonus,
 * equipment set bonuses by piece count, guild tech that matches the hero's major or country type,
 * and the artifact's three attributes. It applies the collected percent bonuses and the hero
 * percent bonuses last. The dictionaries and Process methods are inherited from
 * HeroBasedFightAttriInfo. Owner.HeroTemplate must already be set, because the guild tech check
 * reads it.
 */
using UnityEngine;
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    public class ReplayActorAttriInfo : HeroBasedFightAttriInfo
    {
        public ReplayActorInfo Owner;

        public ReplayActorAttriInfo(Gamelogic.ActorAttriInfo attriInfo, Google.Protobuf.Collections.RepeatedField<Gamelogic.TechRecord> techData, Google.Protobuf.Collections.RepeatedField<int> weardEquips,int artifactId, int heroEngravingLevel, ActorBaseAttriInfo baseAttriInfo,ReplayActorInfo owner)
        {
            this.Owner = owner;

            //乘算走基础属性表
        
            //固定区域
            BaseAttackTime = attriInfo.BaseAttackTime;
            // These values are copied straight from the record and are not recomputed from tables.
            ExtraAttackSpeed = attriInfo.ExtraAttackSpeed;
            SysMaxHP = attriInfo.SysMaxHP;
            SysPhyAttack =attriInfo.SysPhyAttack;
            SysMagicAttack = attriInfo.SysMagicAttack;
            SysArmour = attriInfo.SysArmour;
            SysMagicResist = attriInfo.SysMagicResist;
            SysHitValue = attriInfo.SysHitValue;
            SysDodgeValue = attriInfo.SysDodgeValue;
            SysCritValue = attriInfo.SysCritValue;
            SysAntiCritValue = attriInfo.SysAntiCritValue;
            SysCritHurtValue = attriInfo.SysCritHurtValue;

            AddHeroPercentBonus(heroEngravingLevel, baseAttriInfo);


            EquipInfoTemplate template;
            // Suit counts are rebuilt from scratch for each build. Equips with no template or with
            // SuitId -1 are not counted.
            _suitCountDic.Clear();

            for (int i = 0; i < weardEquips.Count; i++)
            {
                template = HUSingleton<EquipManager>.Instance.GetEquipInfoTemplate(weardEquips[i]);
                if (template != null && template.SuitId != -1)
                {
                    if (_suitCountDic.ContainsKey(template.SuitId))
                        _suitCountDic[template.SuitId] += 1;
                    else
                        _suitCountDic.Add(template.SuitId,1);
                }
            }

            // This dictionary is cleared before the set, tech and artifact bonuses are processed
            // and is read at the end, so nothing is carried over from an earlier build.
            _percentBonusDic.Clear();
            EquipSuitInfo templateSuit;
            // The set skill is cleared once before the sets are read, so a six-piece set keeps its
            // skill whatever order the sets come in.
            Owner.SetSuitSkill(-1);
            foreach (KeyValuePair<int, int> pair in _suitCountDic)
            {
                int suitId = pair.Key;
                int suitCount = pair.Value;

                // The tiers nest. Five pieces of one suit give the two- and four-piece bonuses but
                // no skill, while six pieces give all three.
                if (suitCount >= 2)
                {
                    templateSuit = HUSingleton<EquipManager>.Instance.GetSuit(suitId);
                    ProcessBonus(templateSuit.TwoSuitAttriType, templateSuit.TwoSuitAttriValue);
                    if (suitCount >= 4)
                    {
                        ProcessBonus(templateSuit.FourSuitAttriType, templateSuit.FourSuitAttriValue);
                        if (suitCount >= 6)
                            Owner.SetSuitSkill(templateSuit.SixSuitSkillId);
                    }
                }


            }

            //加公会科技
            if (techData != null)
                ProcessGuildTechBonus(techData);




            // An artifact id with no match returns null and adds nothing.
            ArtifactInfo artifact = HUSingleton<EquipManager>.Instance.GetArtifactById(artifactId);
            if (artifact != null)
            {
                 ProcessBonus(artifact.AttriType1, artifact.AttriValue1);
                ProcessBonus(artifact.AttriType2, artifact.AttriValue2);
                ProcessBonus(artifact.AttriType3, artifact.AttriValue3);
            }


            // Percent bonuses are applied only after every flat source above has been processed.
            foreach (KeyValuePair<int, float> pair in _percentBonusDic)
            {
                BonusAttriType type = (BonusAttriType)pair.Key;
                float value = pair.Value;
                ProcessPercentBonus(type, value);
            }

            // Hero percent bonuses from the engraving step are applied last.
            foreach (KeyValuePair<int, int> pair in _heroPercentBonusDic)
            {
                ProcessHeroPercentBonus((BonusAttriType)pair.Key, pair.Value);
            }


        }





        //应用公会科技
        protected void ProcessGuildTechBonus(Google.Protobuf.Collections.RepeatedField<Gamelogic.TechRecord> techData)
        {
            for (int i = 0; i < techData.Count; ++i)
            {
                // The lookup key combines job and type ids, for example job 3 and type 2 give 32.
                int _techJobTypeId = techData[i].TechJobID * 10 + techData[i].TechTypeID;
                int _techLev = techData[i].Level;
                GuildTechInfo _techInfo = HUSingleton<GuildManager>.Instance.GetTechInfo(_techJobTypeId);
                // Tech with no config entry is skipped.
                if (_techInfo == null)
                    continue;
                // TechType 1 is checked against the hero's MajorType and TechType 2 against its
                // CountryType. Any other type, or a mismatch, adds nothing.
                if (_techInfo.TechType == 1)
                {
                    //推导兵种

                    if (_techInfo.TechTypeEnum == (int)Owner.HeroTemplate.MajorType)
                    {
                        //符合兵种才设置
                        GuildTechEffectInfo info = HUSingleton<GuildManager>.Instance.GetEffectInfo(_techInfo.EffectId);
                        // The bonus value scales with the recorded tech level through
                        // GetFinalValue.
                        ProcessBonus(info.EffectID, info.GetFinalValue(_techLev));
                    }
                    else
                        continue;
                }
                else if (_techInfo.TechType == 2)
                {
                    //种族
                    if (_techInfo.TechTypeEnum == (int)Owner.HeroTemplate.CountryType)
                    {
                        //符合种族才设置
                        GuildTechEffectInfo info = HUSingleton<GuildManager>.Instance.GetEffectInfo(_techInfo.EffectId);
                        ProcessBonus(info.EffectID, info.GetFinalValue(_techLev));
                    }
                    else
                        continue;
                }
                else
                    continue;
            }
        }


    }


}
