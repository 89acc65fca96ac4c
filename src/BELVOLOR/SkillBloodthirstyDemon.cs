/*
 * Passive skill that, while active, raises the owner's toughness against silence, stun, freeze and
 * root by a config percent and listens to the owner's attack event. On each qualifying attack it
 * may place a buff on the target and heal the owner from the damage dealt. OnDeactivate applies
 * the same percent negated and unsubscribes, so activate and deactivate must stay paired.
 */
namespace BELVOLOR
{
    // 嗜血之魔-技能逻辑
    public class SkillBloodthirstyDemon : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();

            // ValueIntArray[0] is a whole percent, so 30 becomes a 0.3 toughness ratio for each of
            // the four statuses.
            float percent = this.Config.ValueIntArray[0] * 0.01f;
            this.m_Owner.Attr.SetBuffToughness(EBuffStatus.Silenced, 0, percent);
            this.m_Owner.Attr.SetBuffToughness(EBuffStatus.Stunned, 0, percent);
            this.m_Owner.Attr.SetBuffToughness(EBuffStatus.Frozen, 0, percent);
            this.m_Owner.Attr.SetBuffToughness(EBuffStatus.Rooted, 0, percent);
            this.m_Owner.OnAttackTargetEvent += this.OnAttackTargetHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            float percent = -this.Config.ValueIntArray[0] * 0.01f;
            this.m_Owner.Attr.SetBuffToughness(EBuffStatus.Silenced, 0, percent);
            this.m_Owner.Attr.SetBuffToughness(EBuffStatus.Stunned, 0, percent);
            this.m_Owner.Attr.SetBuffToughness(EBuffStatus.Frozen, 0, percent);
            this.m_Owner.Attr.SetBuffToughness(EBuffStatus.Rooted, 0, percent);
            this.m_Owner.OnAttackTargetEvent -= this.OnAttackTargetHandler;
        }

        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            if (this.IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }
            int randomNumber = RandomMaker.FrameRandomer.FastRand(0, 100);
            // The proc chance is ValueIntArray[1] against a roll from FastRand(0, 100). With a
            // value of 25, rolls below 25 trigger both the buff and the heal.
            if (randomNumber < this.Config.ValueIntArray[1])
            {
                BuffStackData buffStackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, target, this, this.Config.BuffArray[0]);
                if (buffStackData != null)
                {
                    buffStackData.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[2]);
                }
                if (nDamage > 0)
                {
                    // The heal is a percent of the damage dealt: 400 damage with ValueIntArray[3]
                    // at 20 gives 80 HP, applied to the owner as an AddHPConst hurt.
                    int healValue = MathUtility.RoundToInt(nDamage * this.Config.ValueIntArray[3] * 0.01f);
                    MMLib.HUSingleton<DamageManager>.Instance.DoHurt(this.m_Owner, this.m_Owner, healValue, EHurtType.AddHPConst, EHurtBy.Skill, "None");
                    MMLib.HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, this.m_Owner, this.Config.EffectArray[0]);
                }
            }
        }
    }
}
