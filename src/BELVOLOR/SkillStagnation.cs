/*
 * Skill that puts a damaging stun buff on its target and summons one Tag2 crystal behind the
 * target, facing it. OnSpellFxStart computes and caches the spawn point and rotation. OnSpellStart
 * applies the buff and spawns the summon there, so the spawn uses where the target stood when the
 * effect began. Cleanup removes Tag2 summons on default, death and settlement reasons.
 */
using UnityEngine;
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 冻结 （技能）
    /// </summary>
    public class SkillStagnation : BaseSkill
    {
        private TSVector3 m_CachePosition = new TSVector3();
        private TSQuaternion m_CacheRotation = new TSQuaternion();

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();

            EffectManager.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);

            // Point one target radius behind the target along its facing, snapped to a walkable
            // cell on the next line.
            m_CachePosition = this.Target.Position + this.Target.Rotation * (TSVector3.back * this.Target.Attr.Radius); 
            m_CachePosition = GridNavUtility.FindNearestWalkableGrid(m_CachePosition);
            TSVector3 v = Target.Position - m_CachePosition;
            // The height difference is dropped so the crystal only turns horizontally; when the
            // snapped point matches the target's position, the zero vector falls back to identity.
            v.y = 0.0f;
            if (v != TSVector3.zero)
                m_CacheRotation = TSQuaternion.LookRotation(v);
            else
                m_CacheRotation = TSQuaternion.identity;

            EffectManager.Instance.StartEffect(m_Owner, m_CachePosition, Config.EffectArray[1]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            // 给目标添加眩晕Buff
            BuffStackData buffData = BuffManager.Instance.AddBuffBySkill(m_Owner, Target, this, Config.BuffArray[0]);
            if (buffData != null)
            {
                // The damage percent and the skill's hurt type are stored in the buff's stack data
                // alongside its lifetime.
                buffData.SetExtraParam(EStackIntParam.nHurtPercent, Config.ValueIntArray[0]);
                buffData.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)Config.HurtType);
                buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
            }

            // 召唤水晶
            TSQuaternion owner = m_CacheRotation;
            TSVector3 position = m_CachePosition;
            int nInvokedID = Config.ValueIntArray[2];
            float fAttackFactor = Config.ValueIntArray[3] * 0.01f;
            float fMagicFactor = Config.ValueIntArray[4] * 0.01f;
            float fAttackSpeed = Config.ValueIntArray[5] * 0.001f;
            {
                int nIndex = 0;
                // Exactly one crystal is created, at index 0, using the cached point and rotation.
                Invoked invoked = ActorManager.Instance.CreateSummon(nInvokedID, m_Owner, nIndex, position, owner);
                invoked.Tag = EInvokedTag.Tag2;
                invoked.Attr.UpdateSysFightAttr(AttriType.物理攻击, fAttackFactor);
                invoked.Attr.UpdateSysFightAttr(AttriType.魔法攻击, fMagicFactor);
                invoked.Attr.UpdateBaseAttackTime(fAttackSpeed);
                invoked.Attr.RefreshAttriData();
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            switch (reason)
            {
                case default(ECleanupReason):
                case ECleanupReason.Death:
                case ECleanupReason.Settlement:
                    m_Owner.CleanupChild(EInvokedTag.Tag2);
                    break;
            }        
        }
    }
}
