/*
 * Passive skill that raises the owner's armor ratio and extra attack speed in proportion to how
 * many other living, non-summoned teammates it has. ActorManager birth and death events for the
 * owner's camp trigger RefreshAliveMember, which recounts and swaps the old bonus for the new one.
 * The applied amounts are kept in two fields so each bonus can later be subtracted exactly. The
 * owner's death and deactivation remove the armor part, rebirth recomputes both, and Cleanup
 * removes both.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    // 激励
    public class SkillPassiveInspire : BaseSkill
    {       
        /// <summary>
        /// Armor ratio currently added to the owner, 0 when none; RefreshAliveMember compares
        /// against it to skip unchanged values.
        /// </summary>
        protected float m_fFinalModifyRatio;
        protected int m_nFinalModifyPlus;

        public override void OnActivate()
        {
            base.OnActivate();

            ActorManager.Instance.OnActorBornEvent += OnActorBornHandler;
            ActorManager.Instance.OnActorDeathEvent += OnActorDeathHandler;
            RefreshAliveMember();
        }

        /// <summary>
        /// 技能失效。
        /// </summary>
        public override void OnDeactivate()
        {
            base.OnDeactivate();

            ActorManager.Instance.OnActorBornEvent -= OnActorBornHandler;
            ActorManager.Instance.OnActorDeathEvent -= OnActorDeathHandler;
            CleanLastModifyRatio();
        }

        protected void OnActorBornHandler(Actor actor)
        {
            if (m_Owner.IsLogicDeath()) { return; }

            // Summons do not change the count, so their events are ignored, as are events from
            // other camps.
            if (actor.UnitTargetType == EUnitTargetType.Invoked) { return; }

            if (actor.CampType != m_Owner.CampType) { return; }

            RefreshAliveMember();
        }

        protected void OnActorDeathHandler(Actor actor)
        {
            if (m_Owner.IsLogicDeath()) { return; }

            if (actor.UnitTargetType == EUnitTargetType.Invoked) { return; }

            if (actor.CampType != m_Owner.CampType) { return; }

            RefreshAliveMember();
        }

        // 重生状态变化（死亡 -> 复活）
        public override void OnOnwerReborn()
        {
            base.OnOnwerReborn();

            RefreshAliveMember();
        }

        // 主人死亡
        public override void OnOwnerDeath(bool bAttack)
        {
            base.OnOwnerDeath(bAttack);

            // 当技能拥有者死亡时，需要将buff效果清理掉
            // 注意，这里并没有停止激励技能，而是在OnOwnerReborn时重新触发
            CleanLastModifyRatio();
        }

        // 刷新士气
        protected void RefreshAliveMember()
        {
            BaseTeam team = m_Owner.Team;
            if (team == null) { return; }

            int nAliveCounter = 0;
            foreach (var actor in team.Members)
            {
                if (actor != null && !actor.IsLogicDeath() && actor != m_Owner)
                {
                    nAliveCounter++;
                }
            }

            // 护甲
            float fFinalModifyRatio = MathUtility.Round2Float(nAliveCounter * Config.ValueIntArray[0] * 0.01f);
            // Example: 3 living teammates and a ValueIntArray[0] of 5 give 0.15; the old ratio is
            // subtracted before the new one is added, so bonuses never stack.
            if (fFinalModifyRatio != this.m_fFinalModifyRatio)
            {
                CleanLastModifyRatio();
                m_Owner.Attr.SetAttribute(AttriType.护甲, 0, fFinalModifyRatio);
                this.m_fFinalModifyRatio = fFinalModifyRatio;
            }

            // 攻击速度
            int nFinalModifyPlus = nAliveCounter * Config.ValueIntArray[1];
            // Flat bonus, e.g. 3 teammates times 10 gives 30, with the same remove-then-add
            // pattern as armor.
            if (nFinalModifyPlus != this.m_nFinalModifyPlus)
            {
                CleanLastModifyPlus();
                m_Owner.Attr.SetAttribute(AttriType.额外攻击速度, nFinalModifyPlus, 0f);
                this.m_nFinalModifyPlus = nFinalModifyPlus;
            }           
        }

        protected void CleanLastModifyRatio()
        {
            // Zero means nothing is applied, so repeated calls subtract nothing further.
            if (m_fFinalModifyRatio != 0.0f)
            {
                m_Owner.Attr.SetAttribute(AttriType.护甲, 0, -m_fFinalModifyRatio);
                m_fFinalModifyRatio = 0.0f;
            }
        }

        protected void CleanLastModifyPlus()
        {
            if (m_nFinalModifyPlus != 0)
            {
                m_Owner.Attr.SetAttribute(AttriType.额外攻击速度, -m_nFinalModifyPlus, 0.0f);
                m_nFinalModifyPlus = 0;
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            CleanLastModifyRatio();
            CleanLastModifyPlus();
        }
    }
}
