/*
 * A passive that arms the owner when the OnPlayerChooseFinish gameplay message arrives. The
 * handler adds the cat boxing buff and fills its stack parameters from config; BuffCatBoxing reads
 * these parameters on hits. The handler also starts a timer that calls CreateMintBomb on the
 * owner's equipped SkillMintBomb.
 */
using UnityEngine;
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 技能：猫猫拳
    /// </summary>
    public class SkillCatBoxing : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            // The handler is attached only while the skill is active; OnDeactivate detaches it.
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
        }

        public void GameplayMsgHandler(EGamplayMsg msg)
        {
            // Only OnPlayerChooseFinish is handled; other messages fall through.
            switch (msg)
            {
                case EGamplayMsg.OnPlayerChooseFinish:
                    {
                        BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
                        if (stackData != null)
                        {
                            stackData.SetExtraParam(EStackIntParam.nExtraValue1, Config.ValueIntArray[0]);
                            // SkillHurtPercent is stored as a fraction: 50 becomes 0.5, which
                            // BuffCatBoxing multiplies by each hit's damage.
                            stackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.SkillHurtPercent * 0.01f);
                            stackData.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)Config.HurtType);
                            // Extra values 1 to 5 and fExtraValue1 are the base chance, armour
                            // bonus chance, lift height, horizontal distance, duration and gravity
                            // that BuffCatBoxing reads.
                            stackData.SetExtraParam(EStackIntParam.nExtraValue2, Config.ValueIntArray[1]);
                            stackData.SetExtraParam(EStackIntParam.nExtraValue3, Config.ValueIntArray[2]);
                            stackData.SetExtraParam(EStackIntParam.nExtraValue4, Config.ValueIntArray[3]);
                            stackData.SetExtraParam(EStackIntParam.nExtraValue5, Config.ValueIntArray[4]);
                            stackData.SetExtraParam(EStackFloatParam.fExtraValue1, Config.ValueFloatArray[0]);
                            stackData.SetExtraParam(EStackIntParam.nLifeTime, 0);//永久的，会调用内部移除
                        }
                        // ValueIntArray[5] is passed as the timer's second argument. The timer
                        // survives a break-type cleanup.
                        HUSingleton<FrameTimerManager>.Instance.InvokeTime(0, Config.ValueIntArray[5], 0, CreateMintBomb);
                    }
                    break;
            }
        }

        protected void CreateMintBomb(object userData)
        {
            // Nothing is created if SkillMintBomb is not equipped.
            SkillMintBomb skill = m_Owner.Skill.GetEquipSkill<SkillMintBomb>();
            if (skill != null)
            {
                // The bomb appears one body radius in front of the owner.
                TrueSync.TSVector3 position = m_Owner.Position + m_Owner.Forward * (FP)m_Owner.Attr.Radius;
                skill.CreateMintBomb(position);
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            // A BeBreak cleanup leaves the bomb timer running; every other reason cancels it.
            if (reason != ECleanupReason.BeBreak)//中断不能取消，转化的是 暴击弹弹炮
            {
                HUSingleton<FrameTimerManager>.Instance.CancelInvoke(CreateMintBomb);
            }
        }
    }
}
