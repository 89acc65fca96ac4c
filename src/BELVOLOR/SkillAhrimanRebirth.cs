/*
 * Gives the owner one fake death that ends in revival. When the owner is about to die from an
 * attack, PrepareDeath marks the death as fake and arms two timers. OnKeyFrame then counts frames,
 * plays the sound and effect once FxCPTime is reached, and revives the owner once CPTime is
 * reached. m_bHasTrigger blocks a second use until Cleanup resets it for a reason other than death
 * or break. Revival sets HP to a config percentage of max HP and fires the owner's equipped
 * SkillSpiny, if it has one.
 */
namespace BELVOLOR
{
    using UnityEngine;
    using MMLib;
    using TrueSync;

    /// <summary>
    /// 阿尔哈里曼——重生
    /// 在该单位死亡时，假死并按比例回复自身生命值
    /// </summary>
    public class SkillAhrimanRebirth : BaseSkill
    {
        /// <summary>
        /// Frames counted since the fake death began. Both FxCPTime and CPTime are checked against
        /// this one counter.
        /// </summary>
        protected int m_nElapsedTimer;

        protected ESpellFxState m_SpellFxState;

        protected ESkillState m_SkillState;

        /// <summary>
        /// Set once the revival has run. While it is true, PrepareDeath no longer arms a fake death
        /// and OnKeyFrame stops at once.
        /// </summary>
        protected bool m_bHasTrigger;

        /// <summary>
        /// The skill can only be cast while the owner is in the fake death state that PrepareDeath
        /// set up.
        /// </summary>
        protected override bool CastSpecialCondition()
        {
            return this.m_Owner.IsFakeDeath();
        }

        public override bool PreconditionPrePhase()
        {
            if (!base.PreconditionPrePhase())
            {
                return false;
            }

            return this.m_Owner.IsFakeDeath();
        }

        public override void PrepareDeath(bool bAttack)
        {
            base.PrepareDeath(bAttack);
            // Deaths not caused by an attack go through normally and are not turned into a fake
            // death.
            if (!bAttack)
            {
                return;
            }

            if (!this.m_bHasTrigger)
            {
                this.m_nElapsedTimer = 0;
                this.m_SpellFxState = ESpellFxState.PreSpell;
                this.m_SkillState = ESkillState.PreSpell;
                this.m_Owner.Death.IsFakeDeath = true;
            }
        }

        public override void OnOnwerReborn()
        {
            base.OnOnwerReborn();
            this.m_SpellFxState = ESpellFxState.Pending;
            this.m_SkillState = ESkillState.Pending;
            this.m_nElapsedTimer = 0;
            this.m_Owner.Death.IsFakeDeath = false;
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);
            // Both states Pending means no fake death is under way, so the timer is not advanced.
            if (this.m_SkillState == ESkillState.Pending && this.m_SpellFxState == ESpellFxState.Pending)
            {
                return;
            }

            if (this.m_bHasTrigger)
            {
                return;
            }

            this.m_nElapsedTimer += nFrameDelta;
            if (this.m_SpellFxState == ESpellFxState.PreSpell && this.m_nElapsedTimer >= this.Config.FxCPTime)
            {
                HUSingleton<AudioManager>.Instance.Play(this.Config.SoundArray[0]);
                this.m_SpellFxState = ESpellFxState.Pending;
                this.OnSpellFxStart();
            }

            if (this.m_SkillState == ESkillState.PreSpell && this.m_nElapsedTimer >= this.Config.CPTime)
            {
                this.m_SkillState = ESkillState.Pending;
                this.OnSpellStart();
                this.m_bHasTrigger = true;
            }
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, this.m_Owner, this.Config.EffectArray[0]);
        }

        public override void OnSpellStart()
        {
            this.m_Owner.Death.OnReborn(false);
            // Example: MaxHP 2000 and ValueIntArray[0] of 30 gives 2000 * 30 * 0.01 = 600 HP.
            int hpModifyValue = MathUtility.RoundToInt(this.m_Owner.Attr.MaxHP * this.Config.ValueIntArray[0] * 0.01f);
            this.m_Owner.Attr.UpdateCurrentHP(0);
            this.m_Owner.Attr.UpdateCurrentHP(hpModifyValue);
            var skillSpiny = this.m_Owner.Skill.GetEquipSkill<SkillSpiny>();
            skillSpiny?.TriggerSpiny();
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            // On death or break the states and the trigger flag are kept, so a rebirth that has
            // been used stays used.
            if (reason == ECleanupReason.Death || reason == ECleanupReason.BeBreak)
            {
                return;
            }

            this.m_SpellFxState = ESpellFxState.Pending;
            this.m_SkillState = ESkillState.Pending;
            this.m_bHasTrigger = false;
            if (this.m_nSEChannel >= 0)
            {
                HUSingleton<AudioManager>.Instance.Stop(this.m_nSEChannel, this.Config.SoundArray[0]);
                this.m_nSEChannel = -1;
            }
        }

        /// <summary>
        /// Sound channel handle. -1 means there is nothing for Cleanup to stop.
        /// </summary>
        protected int m_nSEChannel = -1;
    } 
}
