/*
 * Active skill that gives its owner a set of protective buff stacks at battle start and manages
 * what follows. Each normal or crit-normal hit on the owner marks the current stack to stop after
 * the hit settles, so attacks remove layers one at a time. When a ShieldBroken buff event arrives
 * with the owner as sender, the skill adds a timed negative-ratio attribute buff to the owner.
 * Subscriptions exist only between OnActivate and OnDeactivate.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 贝尔蒂埃主动技能-守护之心
    /// </summary>
    public class SkillHeartOfKing : BaseSkill
    {
        protected bool m_bAddControllImmuneState = false;

        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnHurtDamageEvent += OnHurtDamageHandler;
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnHurtDamageEvent -= OnHurtDamageHandler;
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
        }

        /// <summary>
        /// 战斗开始时，自身施加多层护盾减伤。
        /// </summary>
        public void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (msg == EGamplayMsg.BattleStart)
            {
                // Only BattleStart refreshes; other gameplay messages are ignored.
                RefreshBuff();
            }
        }

        private void RefreshBuff()
        {
            // - [Config.ValueIntArray[0]=5] 护盾层数
            int stackCount = Config.ValueIntArray[0];
            // One AddBuffBySkill call per layer, so a count of 5 makes five calls and a count of
            // zero or less adds nothing.
            for (int i = 0; i < stackCount; i++)
            {
                // - [Config.BuffArray[0]=5510001] 守护之心
                BuffStackData bs = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
                // The damage ratio below is 20 times 0.01, which is 0.2. Slots are written only
                // for stacks that were added.
                if (bs != null)
                {
                    // - [Config.ValueIntArray[1]=20] 减伤百分比
                    bs.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[1] * 0.01f);
                    // - [Config.EffectArray[0]=1000010] 后置特效
                    bs.SetExtraParam(EStackIntParam.nExtraValue1, Config.EffectArray[0]);                    
					// This slot is fixed at 5 rather than read from Config. BuffHeartOfKing reads
					// the same slot as its ControllImmune amount.
					bs.SetExtraParam(EStackIntParam.nExtraValue2, 5);
                }
            }
        }

        /// <summary>
        /// 角色受到伤害的回调
        /// </summary>
		protected void OnHurtDamageHandler(int nDamage, EHurtBy hurtBy, Actor attacker, HurtEventMsg msg)
        {
			if (IgnoreImpactByDamageBehaviour(msg))
			{
				return;
			}

            // Only normal attacks and their crits consume a layer; skill, buff and other damage
            // leave the stacks intact.
            if (hurtBy == EHurtBy.Normal || hurtBy == EHurtBy.AttackCrit)
            {
                // 获取buff
                BaseBuff buffInfo = m_Owner.Buff.GetBuffByID(Config.BuffArray[0]);
                if (buffInfo != null)
                {
                    BuffStackData bsd = buffInfo.GetCurrentStackData();
                    // Only the stack returned by GetCurrentStackData is marked, so one hit removes
                    // at most one layer.
                    if (bsd != null)
                    {
                        // 攻击结算后清除buff
                        bsd.bNextStop = true;
                    }
                }
            }
        }

        /// <summary>
        /// 受到一个buff的回调
        /// </summary>
        public override void OnBuffEvent(EBuffEvent buffEvent, object sender, object userData)
        {
            base.OnBuffEvent(buffEvent, sender, userData);
            if (buffEvent == EBuffEvent.ShieldBroken)
            {
                // Only a sender equal to the owner triggers the debuff; events from other senders
                // are ignored.
                if (sender == m_Owner)
                {
                    // - [Config.BuffArray[1]=5510002] 守护之心减速
                    BuffStackData bs = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[1]);
                    if (bs != null)
                    {
                        // 护盾破碎后添加减速
                        // - [Config.ValueIntArray[2]=20] 移动速度减低百分比
                        bs.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                        // The configured percent is negated: 20 becomes -0.2, with the flat amount
                        // zeroed.
                        bs.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -Config.ValueIntArray[2] * 0.01f);
                        // - [Config.ValueIntArray[3]=3] 属性值类型
                        bs.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[3]);
                        // - [Config.ValueIntArray[4]=5]  持续时间
                        bs.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
                    }
                }
            }
        }
    }
}
