/*
 * A passive skill that listens to the owner's hurt event and to world gameplay messages while
 * active. At each round begin, it adds the second configured buff to the owner with lifetime 0.
 * When the owner takes damage that is neither buff damage nor ignored by its behaviour, it rolls
 * against value 0. On success it adds the first buff, with attribute ratio, type and lifetime
 * taken from values 1–3. Activate and deactivate must stay paired.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 合金装甲：血越少 攻击力越高
    ///
    /// SET
    /// 
    /// (1)
    /// 概率受到攻击时获得攻击提升
    /// valueIntArray[0] 概率
    /// valueIntArray[1] 加成攻防新
    /// valueIntArray[2] 目标改变的属性
    /// valueIntArray[3] 叠加时间
    /// buffID[0] 叠加的buff 
    /// 
    /// (2)
    /// 首次小于30%血时生效,获得攻击提升
    /// buffID[1] 叠加的buff
    /// nExtraVal1 生效时特效
    /// 
    /// </summary>

    public class SkillAlloyArmor : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnHurtDamageEvent += OnHurtDamageHandler;
            // The world event lives on a singleton, so a handler not removed in OnDeactivate would
            // keep firing.
            WorldManager.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnHurtDamageEvent -= OnHurtDamageHandler;
            WorldManager.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
        }

        public void GameplayMsgHandler(EGamplayMsg msg)
        {
            switch (msg)
            {
                case EGamplayMsg.RoundBegin:
                    {
                        {
                            var buffStackData = BuffManager.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[1]);
                            // A null result means no buff was added, and its params are skipped.
                            if (buffStackData != null)
                            {
                                // Lifetime is overwritten with 0 after the add, replacing whatever
                                // the add set.
                                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                            }
                        }
                    }
                    break;
            }
        }

        protected void OnHurtDamageHandler(int nDamage, EHurtBy hurtBy, Actor attacker, HurtEventMsg msg)
        {
            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }

            // Buff damage is ignored, so damage-over-time ticks never roll for the boost.
            if (hurtBy == EHurtBy.Buff)
            {
                return;
            }
            var probability = Config.ValueIntArray[0];
            // Value 0 acts as a percent chance. For example, 30 succeeds whenever the roll is
            // below 30.
            if (RandomMaker.FrameRandomer.FastRand(0, 100) < probability)
            {
                var buffStackData = BuffManager.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
                if (buffStackData != null)
                {
                    // Value 1 is read as a percent. For example, 15 becomes a ratio of 0.15.
                    buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[1] * 0.01f);
                    buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                    buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
                    // Value 3 sets how long this stack lasts.
                    buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
                }
            }
        }
    }
}
