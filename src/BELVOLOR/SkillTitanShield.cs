/*
 * Passive that works with BuffTitanShield. Before battle starts, it adds ValueIntArray[0] shield
 * stacks, each lowering magic attack by one ratio and raising magic resist by another. Each Normal
 * or AttackCrit hit the owner takes marks the current stack to stop. When the last stack stops,
 * the buff raises ShieldBroken, and OnBuffEvent responds by adding a timed second buff.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 【被动】泰坦护盾
    /// 流程：战斗开始施放buff（创建护盾）-> 受到大于等于M点物理伤害，附加1层buff-盾碎（生成模型特效，持续到战斗结束）-> 盾碎状态**N秒,时生成护盾
    /// </summary>
    public class SkillTitanShield : BaseSkill
    {
        protected bool m_bAddControllImmuneState;

        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnHurtDamageEvent += OnHurtDamageHandler;
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayJalvonorHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnHurtDamageEvent -= OnHurtDamageHandler;
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayJalvonorHandler;
        }

        public void GameplayJalvonorHandler(EGamplayMsg jalvonor)
        {
            switch(jalvonor)
            {
                case EGamplayMsg.BeforeBattleStart:
                    {
                        RefreshBuff();
                    }
                    break;
            }
        }

        private void RefreshBuff()
        {
            // 创建护盾（单次：维持几层护盾）
            int nMinRange = Config.ValueIntArray[0];
            for (int i = 0; i < nMinRange; ++i)
            {
                BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
                if (stackData != null)
                {
                    // Percents become ratios, e.g. 20 gives -0.2 magic attack and 30 gives 0.3
                    // magic resist. BuffTitanShield subtracts them again when the stack stops.
                    stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, - Config.ValueIntArray[1] * 0.01f);
                    stackData.SetExtraParam(EStackFloatParam.fMagicResistRatio, Config.ValueIntArray[2] * 0.01f);
                    // The break effect id is stored for BuffTitanShield to play when the last
                    // stack stops.
                    stackData.SetExtraParam(EStackIntParam.nExtraValue1, Config.EffectArray[0]);
                    stackData.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);
                }
            }
        }

        protected void OnHurtDamageHandler(int nDamage, EHurtBy hurtBy, Actor attacker, HurtEventMsg jalvonor)
        {
            if (IgnoreImpactByDamageBehaviour(jalvonor) == true)
            {
                return;
            }
            // Only Normal and AttackCrit hits strip a stack. Skill damage does not, and the damage
            // amount is not checked.
            if (hurtBy == EHurtBy.Normal || hurtBy == EHurtBy.AttackCrit)
            {
                BaseBuff buff = m_Owner.Buff.GetBuffByID(Config.BuffArray[0]);
                if (buff != null)
                {
                    BuffStackData stackData = buff.GetCurrentStackData();
                    if (stackData != null)
                    {
                        // Only the current stack is marked, so one hit removes at most one stack.
                        stackData.bNextStop = true;     // 将最近添加的buff在下一帧消除
                    }
                }
            }
        }

        public override void OnBuffEvent(EBuffEvent buffEvent, object sender, object userData)
        {
            base.OnBuffEvent(buffEvent, sender, userData);
            // 盾碎
            if (buffEvent == EBuffEvent.ShieldBroken)
            {
                // 添加服冷buff（维持N秒）
                BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[1]);
                if (stackData != null)
                {
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
                }
            }
        }
    }
}
