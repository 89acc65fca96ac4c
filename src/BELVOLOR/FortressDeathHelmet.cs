/*
 * Listens for actor deaths while active. When a Hero of the owner's camp dies and the owner is not
 * logically dead, damages every actor in the owner's area except the one that died. Damage is a
 * configured percentage of each target's own max HP, and a hit effect is played on each target.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 英雄死亡后对周围造成伤害（场外驻守）
    /// </summary>
    public class FortressDeathHelmet : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            ActorManager.Instance.OnActorDeathEvent += OnActorDeathHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            ActorManager.Instance.OnActorDeathEvent -= OnActorDeathHandler;
        }

        protected void OnActorDeathHandler(Actor actor)
        {
            if (m_Owner.IsLogicDeath())
            {
                return;
            }

            if (actor.UnitTargetType != EUnitTargetType.Hero)
            {
                return;
            }

            //只有在同一阵营才会生效
            if (actor.CampType != m_Owner.CampType)
            {
                return;
            }

            // The area is found around the owner, not around the hero that died.
            var actors = ActorManager.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            for (int i = 0; i < actors.Count; i++)
            {
                //自己不会受到伤害
                if (actors[i] != actor)
                {
                    // Example: MaxHP 2000 with config 5 gives 2000 * 5 * 0.01 = 100 after
                    // rounding.
                    int damage = MathUtility.RoundToInt(actors[i].Attr.MaxHP * Config.ValueIntArray[0] * 0.01f);
                    DamageManager.Instance.DoHurt(m_Owner, actors[i], damage, Config.HurtType, EHurtBy.Skill, "None", EDamageBehaviour.None);
                    EffectManager.Instance.StartEffect(m_Owner, actors[i], Config.HitEffectID, false);
                }
            }
        }
    }
}
