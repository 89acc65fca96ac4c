/*
 * Combines three listeners. At GameStart it turns on the owner's ControllImmune status once, and
 * Cleanup turns it off for any reason except BeBreak. When the owner takes non-buff damage, a
 * ValueIntArray[0] percent roll may apply a hurt from the owner to itself flagged
 * "SkillPassiveFortitude". When the DamageManager reports that flagged hurt from this owner, the
 * same amount goes as AddHPConst to the target linked by the owner's SkillHolyLightPact, but only
 * while that target is alive and carries an active stack of buff ValueIntArray[1] placed by the
 * owner.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillPassiveFortitude : BaseSkill
    {
        /// <summary>
        /// Records whether the status was enabled, so GameStart enables it at most once and Cleanup
        /// disables only what was enabled.
        /// </summary>
        protected bool m_bAddControllImmuneState;

        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnHurtDamageEvent += OnHurtDamageHandler;
            HUSingleton<DamageManager>.Instance.OnApplyDamageEvent += OnApplyDamageHandler;
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnHurtDamageEvent -= OnHurtDamageHandler;
            HUSingleton<DamageManager>.Instance.OnApplyDamageEvent -= OnApplyDamageHandler;
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
        }

        public void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (EGamplayMsg.GameStart != msg)
            {
                return;
            }
            if (!m_bAddControllImmuneState)
            {
                m_Owner.Attr.EnableDynamicBuffStatus(EBuffStatus.ControllImmune, 5);
                m_bAddControllImmuneState = true;
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            if (reason != ECleanupReason.BeBreak && m_bAddControllImmuneState)
            {
                // The same key 5 is passed to enable and disable, so the pair stays matched.
                m_Owner.Attr.DisableDynamicBuffStatus(EBuffStatus.ControllImmune, 5);
                m_bAddControllImmuneState = false;
            }
        }

        protected void OnHurtDamageHandler(int nDamage, EHurtBy hurtBy, Actor attacker, HurtEventMsg msg)
        {
            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }
            // Buff damage is excluded before the roll, so damage over time never triggers the
            // hurt.
            if (hurtBy == EHurtBy.Buff)
            {
                return;
            }
            // Proceeds only when the roll is below ValueIntArray[0]; with 30, a roll of 29
            // continues and a roll of 30 returns.
            if (RandomMaker.FrameRandomer.FastRand(0, 100) >= Config.ValueIntArray[0])
            {
                return;
            }
            // The flag string and the owner as caster are what OnApplyDamageHandler matches on
            // when the DamageManager reports this hurt.
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, m_Owner, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill, "SkillPassiveFortitude", EDamageBehaviour.Passive);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);
        }

        protected void OnApplyDamageHandler(int nDamage, HurtEventMsg msg)
        {
            if (msg.Flag != "SkillPassiveFortitude")
            {
                return;
            }
            // The flag alone is not enough, since another owner of this skill raises the same
            // flag; the caster check keeps only this owner's hurts.
            if (msg.Caster != m_Owner)
            {
                return;
            }
            // Without the pact skill equipped, or with no current link, no damage is shared.
            SkillHolyLightPact skillHolyLightPact = m_Owner.Skill.GetEquipSkill<SkillHolyLightPact>();
            if (skillHolyLightPact == null)
            {
                return;
            }
            Actor target = skillHolyLightPact.LinkedTarget;
            if (target == null || target.IsLogicDeath())
            {
                return;
            }
            BaseBuff buff = target.Buff.FindBuffByID(Config.ValueIntArray[1]);
            if (buff == null)
            {
                return;
            }
            bool bValid = false;
            // Only a stack that is not stopped and was placed by this owner counts, so the same
            // buff from another caster does not allow sharing.
            foreach (BuffStackData buffStackData in buff.BuffStackDataList)
            {
                if (!buffStackData.bStop && buffStackData.Source == m_Owner)
                {
                    bValid = true;
                    break;
                }
            }
            if (!bValid)
            {
                return;
            }
            // Applies the amount that was just reported, with the owner as source and the linked
            // target as receiver.
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, nDamage, EHurtType.AddHPConst, EHurtBy.Skill);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.EffectArray[0], false);
        }
    }
}
