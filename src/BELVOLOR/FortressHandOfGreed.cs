/*
 * On each battle tick while active, damages every actor in the skill's area by a percentage of
 * that actor's HP. The damage is dealt as magic skill damage with the CastSkillTwo behaviour, and
 * the owner is the attacker.
 */
using System.Collections.Generic;
using UnityEngine;
using UE = UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class FortressHandOfGreed : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
        }

        protected void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (msg != EGamplayMsg.BattleTick)
            {
                // Non-tick messages deal no damage.
                return;
            }

            IReadOnlyList<Actor> players = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            int nPlayerCount = players.Count;
            for (int i = 0; i < nPlayerCount; i++)
            {
                Actor target = players[i];
                // Example: HP 800 with ValueIntArray[0] of 5 gives 800 * 5 * 0.01 = 40. The base
                // is HP, unlike the thunder skill, which uses MaxHP.
                int nHurtValue = MathUtility.RoundToInt(target.Attr.HP * Config.ValueIntArray[0] * 0.01f);
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, nHurtValue, EHurtType.MagicDamage, EHurtBy.Skill, EDamageBehaviour.CastSkillTwo);
            }
        }
    }
}
