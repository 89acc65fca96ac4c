/*
 * Poison fog placed near the enemy team. OnSpellFxStart picks the spot and starts the fog effect.
 * OnSpellStart then runs a repeating timer whose ticks damage each actor in the configured area at
 * that spot by a share of its current HP, and the end callback stops the fog effect. The spot is
 * cached in a field, so the fx step must run before the spell step. Pending ticks are cancelled at
 * each new phase and on death, settlement or the default cleanup reason.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 孢毒烟雾（力魔-群体毒伤）
    /// 策划案_雪夜哨站：敌方集合中心点（己方中心点、对手中心点）
    /// 流程：1.施放->开始持续施放(sfx)（每秒扣除N%HP，周期Z秒，总时长P秒）->结束
    /// 备注：施放时不选中目标
    /// </summary>
    public class SkillVenomFog : BaseSkill
    {
        private TrueSync.TSVector3 m_CachePosition;
        private BaseEffect m_CacheFogFx;

        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
            // Ticks left from an earlier cast are cancelled so they stop hitting at the cached
            // position, which the next fx step overwrites.
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoAttackByFog);
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            // 集火对象站位偏移
            BaseTeam targetTeam = HUSingleton<TeamManager>.Instance.GetEnemyTeam(m_Owner);
            // With no enemy team, the fog goes ValueFloatArray[3] ahead of the owner. With an
            // empty team, it goes one owner radius ahead.
            if (targetTeam == null)
            {
                m_CachePosition = m_Owner.Position + m_Owner.Forward * Config.ValueFloatArray[3];
            }
            else
            {
                var meanInfo = targetTeam.GetMeanInfo();
                if (meanInfo != null && meanInfo.nCount > 0)
                {
                    m_CachePosition = meanInfo.position;
                }
                else
                {
                    // 失败后的处理
                    m_CachePosition = m_Owner.Position + m_Owner.Forward * m_Owner.Attr.Radius;
                }
            }
            // Whichever case chose the point, it is snapped to the nearest walkable grid cell.
            m_CachePosition = GridNavUtility.FindNearestWalkableGrid(m_CachePosition);
            m_CacheFogFx = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_CachePosition, Config.EffectArray[0]); // 孢毒范围
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            int nImmediateTime = MathUtility.RoundToInt(Config.ValueFloatArray[0]); // 生成次数 M
            int nIntervalTime = MathUtility.RoundToInt(Config.ValueFloatArray[1]);  // 间隔时间（y周期）
            int nMaxTime = MathUtility.RoundToInt(Config.ValueFloatArray[2]);       // “投毒”持续时间（x)
            // Timer data is null because each tick reads the cached position field instead.
            HUSingleton<FrameTimerManager>.Instance.InvokeTime(nImmediateTime, nIntervalTime, nMaxTime, DoAttackByFog, null, OnFinishCreateSummon);
        }

        private void DoAttackByFog(object userData)
        {
            var units = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, m_CachePosition, Config.AreaData);
            foreach (var target in units)
            {
                // CeilToInt rounds up, e.g. 5 percent of 1010 HP is 50.5 and deals 51. With a
                // positive percent, any target with HP left takes at least 1.
                int nHurt = MathUtility.CeilToInt(target.Attr.HP * Config.ValueIntArray[0] * 0.01f);
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, nHurt, Config.HurtType, EHurtBy.Skill, EDamageBehaviour.PureDamage);
            }
        }

        /// <summary>
        /// 生成召唤物结束
        /// </summary>
        void OnFinishCreateSummon(object userData)
        {
            if (m_CacheFogFx != null)
            {
                m_CacheFogFx.OnStopEffect();
                m_CacheFogFx = null;
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            switch (reason)
            {
                case ECleanupReason.Death:
                case ECleanupReason.Settlement:
                case default(ECleanupReason):
                    {
                        HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoAttackByFog);
                    }
                    break;
            }
        }
    }
}
