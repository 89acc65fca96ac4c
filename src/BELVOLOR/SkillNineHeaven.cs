/*
 * Shield passive. Each time the owner enters a skill phase, it schedules CreateShiled after
 * ValueFloatArray[0], which gives the owner a shield worth ValueIntArray[0] percent of magic
 * attack. When a buff event reports a broken shield, a ValueIntArray[1] percent roll adds
 * ValueIntArray[2] energy to the owner's team.
 */
using MMLib;

namespace BELVOLOR {
    //九天之上
    public class SkillNineHeaven : BaseSkill {

        public override void OnActivate() {
            base.OnActivate();
            this.m_Owner.Skill.OnEnterSkillPhaseEvent += this.OnEnterSkillPhaseEvent;
        }

        public override void OnDeactivate() {
            base.OnDeactivate();
            this.m_Owner.Skill.OnEnterSkillPhaseEvent -= OnEnterSkillPhaseEvent;
        }

        protected void OnEnterSkillPhaseEvent(BaseSkill skill) {
            // Fires for any skill's phase, and each entry schedules its own shield.
            HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[0]), this.CreateShiled);
        }

        //生成护盾
        protected void CreateShiled(object userData) {
            BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, this.m_Owner, this, Config.BuffArray[0]);
            if (stackData != null) {
                // Magic attack is read when the timer fires, not when the phase began: 100 magic
                // attack at 80 percent gives 80.
                int damageValue = MathUtility.RoundToInt(m_Owner.Attr.MagicAttack * Config.ValueIntArray[0] * 0.01f);
                stackData.SetExtraParam(EStackIntParam.nDamageValue, damageValue);//护盾血量（直接赋值）
                stackData.SetExtraParam(EStackIntParam.nExtraValue1, Config.EffectArray[0]);//护盾特效
                stackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
            }
        }

        public override void OnBuffEvent(EBuffEvent buffEvent, object sender, object userData) {
            base.OnBuffEvent(buffEvent, sender, userData);
            if (buffEvent == EBuffEvent.ShildBroken) {
                int nRandom = RandomMaker.FrameRandomer.FastRand(0, 100);
                if (nRandom < this.Config.ValueIntArray[1]) {
                    this.m_Owner.Team.AddEnergy(this.Config.ValueIntArray[2]);
                }
            }
        }

        protected override void Cleanup(ECleanupReason reason) {
            base.Cleanup(reason);
            // Every cleanup reason cancels pending shields, after base cleanup.
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(this.CreateShiled);
        }
    }
}
