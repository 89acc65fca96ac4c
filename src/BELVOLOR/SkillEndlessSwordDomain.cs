/*
 * A passive skill that works through the equipped SkillOboroSword. When the owner takes damage, a
 * chance roll may add one more sword buff through that skill. When a buff with the configured ID
 * from the owner reaches a stack threshold, the skill adds a self buff carrying damage parameters
 * and plays a sound. m_bTriggerOnce limits that trigger to once until the next start-of-game
 * message clears it.
 */
namespace BELVOLOR
{
    public class SkillEndlessSwordDomain : BaseSkill
    {
        /// <summary>
        /// Set when the stack threshold fires, and it blocks further triggers; GameplayMsgHandler
        /// resets it on on_start_game.
        /// </summary>
        protected bool m_bTriggerOnce;

        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnHurtDamageEvent += OnHurtDamageHandler;
            MMLib.HUSingleton<ActorManager>.Instance.OnStartBuffEvent += OnStartBuffHandler;
            MMLib.HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnHurtDamageEvent -= OnHurtDamageHandler;
            MMLib.HUSingleton<ActorManager>.Instance.OnStartBuffEvent -= OnStartBuffHandler;
            MMLib.HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
        }

        protected void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (msg != EGamplayMsg.on_start_game)
            {
                return;
            }
            m_bTriggerOnce = false;
        }

        private void OnHurtDamageHandler(int nDamage, EHurtBy hurtBy, Actor attacker, HurtEventMsg msg)
        {
            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }

            // A chance roll against ValueIntArray[0]; nothing happens if the owner has no
            // SkillOboroSword equipped.
            if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
            {
                SkillOboroSword skillOboroSword = m_Owner.Skill.GetEquipSkill<SkillOboroSword>();
                if (skillOboroSword != null)
                {
                    skillOboroSword.AddSwordBuff();
                }
            }
        }

        /// <summary>
        /// This handler receives buff starts for every actor through ActorManager. The checks below
        /// narrow it to a living owner, a stack sourced from the owner and the buff ID in
        /// BuffArray[0].
        /// </summary>
        protected void OnStartBuffHandler(Actor actor, BaseBuff buff, BuffStackData stackData)
        {
            if (m_bTriggerOnce)
            {
                return;
            }

            if (m_Owner.IsLogicDeath())
            {
                return;
            }

            if (buff == null || stackData == null)
            {
                return;
            }

            if (stackData.Source != m_Owner)
            {
                return;
            }

            if (buff.Config.ID != Config.BuffArray[0])
            {
                return;
            }

            // For example, with ValueIntArray[1] set to 5, the start that brings the stack count
            // to 5 or more fires the trigger. Later starts return early because the flag is set
            // before TriggerImpact runs.
            if (buff.StackCount >= Config.ValueIntArray[1])
            {
                m_bTriggerOnce = true;
                TriggerImpact();
            }
        }

        private void TriggerImpact()
        {
            // The self buff carries the skill's hurt percent, hurt type, ValueIntArray[2], hit
            // effect ID and a lifetime from ValueIntArray[3]. The sound plays only when the buff
            // was added.
            BuffStackData stackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[1]);
            if (stackData != null)
            {
                stackData.SetExtraParam(EStackIntParam.nHurtPercent, Config.SkillHurtPercent);
                stackData.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)Config.HurtType);
                stackData.SetExtraParam(EStackIntParam.nExtraValue1, Config.ValueIntArray[2]);
                stackData.SetExtraParam(EStackIntParam.nExtraValue2, Config.HitEffectID);
                stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
                MMLib.HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
            }
        }
    }
}
