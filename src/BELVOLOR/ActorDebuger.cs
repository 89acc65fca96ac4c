///**
// *  调试类主要是用来 数据刷新，方法调用，行为跟踪的 .
// */

#region using

using MMLib;

#endregion using

namespace BELVOLOR
{
    public static class ActorDebugerFactory
    {
        /// <summary>
        /// Reuses a MonoActorDebuger on the view's current transform, or adds one to the GameObject
        /// if none is found. A new ActorDebuger bound to the owner is then handed to it, so the
        /// owner's view must already be loaded.
        /// </summary>
        public static void Create(Actor owner)
        {
            var comp = owner.View.CurTransform.GetComponent<MonoActorDebuger>();
            if (comp == null)
            {
                comp = owner.View.GameObj.AddComponent<MonoActorDebuger>();
            }

            ActorDebuger debuger = new ActorDebuger();
            debuger.AttachOwner(owner);

            comp.SetInstance(debuger);
        }
    }

    public class ActorDebuger
    {
        /// <summary>
        /// Only a flag in this class; PauseAI and ContinueAI set and clear it.
        /// </summary>
        public bool IsAIPause = false;

        protected Actor m_Owner;

        public string CurrentAnim;
        public float AnimTime;
        public int SkillTime;
        public EDecisionState m_AIDecisionState;
		public ETeamAIType m_AITeamDecisionState;
        public string CurrentGameplayState;
        public string CurrentCameraState;

        public void AttachOwner(Actor owner)
        {
            m_Owner = owner;
        }

        public void PauseAI()
        {
            IsAIPause = true;
        }

        public void ContinueAI()
        {
            IsAIPause = false;
        }

        public void PopUpDamgeText(float r, float g, float b, int nFontSize, float speed, float acce, float duration, int moveType)
        {
            // Shows the fixed text "1000" over the first member of the host team, not over the
            // owner, using the given colour, size and motion; moveType is cast to ETextMoveType.
            HUSingleton<UIManager>.Instance.StatusText.CreateText("1000", HUSingleton<TeamManager>.Instance.HostTeam.Members[0],
                new UnityEngine.Color(r, g, b), nFontSize, speed, acce, duration, (ETextMoveType)moveType);
        }

        public void PlayAnimation(int playAnim)
        {
            m_Owner.PlayAnimation((EAnimType)playAnim);
        }

        public void OnSpellStartPause()
        {
            // Flips a static flag shared by every skill.
            BaseSkill.Debug_OnSpellStart_Pause = !BaseSkill.Debug_OnSpellStart_Pause;
        }

        /// <summary>
        /// The owner damages itself. hurtType is cast to EHurtType and selects which DoHurt
        /// overload is used.
        /// </summary>
        public void HurtDamage(int nDamage, int hurtType)
        {
            var skill = m_Owner.Skill.GetNormalAttack();
            if (hurtType == 4) //4 EHurtType含穿透(纯粹伤害)类型
            {
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, m_Owner, nDamage, (EHurtType)hurtType, EHurtBy.Attack,
                EDamageBehaviour.PureDamage);
            }
            else
            {
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, m_Owner, nDamage, (EHurtType)hurtType, EHurtBy.Attack, "None",
                EDamageBehaviour.None);
            }
        }

        public void AddBuff(int nBuffId, int hurtType, int time)
        {
            // The skill at index 0 is used as the buff's source. The extra parameters are set only
            // if a buff was actually created.
            var defaultSkill = m_Owner.Skill.GetSkillByIndex(0);
            var buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, defaultSkill, nBuffId);
            buffData?.SetExtraParam(EStackIntParam.nHurtTypeValue, hurtType);
            buffData?.SetExtraParam(EStackIntParam.nLifeTime, time);
        }

        public void Update()
        {

        }

        public void SetSpeedRate(float speedRate)
        {
            // Changes the fight time scale globally, not just for the owner.
            HUSingleton<FrameSync.FrameSyncManager>.Instance.FightTimescale = speedRate;
        }
    }
}
