/*
 * Summons ValueIntArray[0] minions around the owner, each facing an evenly spaced yaw, and gives
 * each the skill's hurt percent and type for its own attack. While active, it listens to every
 * attack reported by the DamageManager; when one of the owner's Invoked children deals damage
 * flagged "SkillDarkMinionsAttack" (the flag set by SkillDarkMinionsAttack), that damage amount is
 * applied to the owner as AddHPConst. Cleanup removes all of the owner's children on war finish,
 * death or settlement.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class SkillDarkMinions : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            HUSingleton<DamageManager>.Instance.OnGlobalAttackEvent += OnAttackTargetHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<DamageManager>.Instance.OnGlobalAttackEvent -= OnAttackTargetHandler;
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);

            TSQuaternion customRotation = TSQuaternion.identity;
            int nCount = Config.ValueIntArray[0];
            int nInvokedID = Config.ValueIntArray[1];
            int nLifeTime = Config.ValueIntArray[2];
            // Example: nCount 4 gives 90, so the minions face 0, 90, 180 and 270 degrees; with
            // nCount 0 the loop never runs and nothing is summoned.
            float fAngle = 360f / nCount;
            for (int i = 0; i < nCount; ++i)
            {
                customRotation = TSQuaternion.Euler(FP.Zero, (FP)(fAngle * i), FP.Zero);
                var summonObj = HUSingleton<ActorManager>.Instance.CreateSummon(nInvokedID, m_Owner, nLifeTime, m_Owner.Position, customRotation);
                summonObj.UpdateSkillHurtParams(Config.SkillHurtPercent, Config.HurtType);
            }
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            // Any other cleanup reason leaves the summons alive.
            switch (reason)
            {
                case ECleanupReason.WarFinish:
                case ECleanupReason.Death:
                case ECleanupReason.Settlement:
                    {
                        m_Owner.CleanupChild(EInvokedType.All);
                        break;
                    }
            }
        }

        protected void OnAttackTargetHandler(int nDamage, HurtEventMsg msg)
        {
            if (m_Owner.IsLogicDeath())
            {
                return;
            }

            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }

            // Filters run from cheapest to most specific, and any attack not from one of the
            // owner's own Invoked children with the minion flag is ignored.
            Invoked invoked = msg.Caster as Invoked;
            if (invoked == null)
            {
                return;
            }
            if (!m_Owner.IsChild(invoked))
            {
                return;
            }
            if (msg.Flag != "SkillDarkMinionsAttack")
            {
                return;
            }

            // The minion is passed as the source and the owner as the receiver, so the amount the
            // minion dealt goes to the owner with EHurtType.AddHPConst.
            HUSingleton<DamageManager>.Instance.DoHurt(invoked, m_Owner, nDamage, EHurtType.AddHPConst, EHurtBy.Skill);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[1], false);
        }
    }
}
