/*
 * RefreshAliveMember compares the alive counts of the enemy team and the owner's team. If the
 * enemy leads by at least ValueIntArray[0], it adds two buffs from BuffArray to the owner;
 * otherwise it removes them. It runs on activation, on owner rebirth, and on every non-invoked
 * actor birth or death. The buff instances come back through out arguments into two fields, which
 * RemoveBuff uses to take them off.
 */
namespace BELVOLOR
{
    public class SpecialityUltimateKnight : BaseSkill
    {
        /// <summary>
        /// This is filled from AddBuffBySkill's out argument and set to null by RemoveBuff and
        /// OnOwnerDeath.
        /// </summary>
        protected BaseBuff m_ArmorBuff;
        protected BaseBuff m_MagicResistBuff;

        public override void OnActivate()
        {
            base.OnActivate();
            MMLib.HUSingleton<ActorManager>.Instance.OnActorBornEvent += OnActorBornHandler;
            MMLib.HUSingleton<ActorManager>.Instance.OnActorDeathEvent += OnActorDeathHandler;
            // The counts are checked at once instead of waiting for the next birth or death.
            RefreshAliveMember();
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            MMLib.HUSingleton<ActorManager>.Instance.OnActorBornEvent -= OnActorBornHandler;
            MMLib.HUSingleton<ActorManager>.Instance.OnActorDeathEvent -= OnActorDeathHandler;
        }

        protected void OnActorBornHandler(Actor actor)
        {
            if (m_Owner.IsLogicDeath()) return;
            // Invoked units are ignored, but actors of either camp get through, since a change on
            // either side alters the gap.
            if (actor.UnitTargetType == EUnitTargetType.Invoked) return;

            RefreshAliveMember();
        }
        
        protected void OnActorDeathHandler(Actor actor)
        {
            if (m_Owner.IsLogicDeath()) return;
            if (actor.UnitTargetType == EUnitTargetType.Invoked) return;

            RefreshAliveMember();
        }

        public override void OnOnwerReborn()
        {
            base.OnOnwerReborn();
            RefreshAliveMember();
        }
        
        public override void OnOwnerDeath(bool bAttack)
        {
            base.OnOwnerDeath(bAttack);
            // The references are dropped without calling OnRemoveBuff, so a later RemoveBuff will
            // not touch these instances.
            m_ArmorBuff = null;
            m_MagicResistBuff = null;
        }

        protected void RefreshAliveMember()
        {
            if (m_Owner.IsLogicDeath()) return;

            BaseTeam enemyTeam = MMLib.HUSingleton<TeamManager>.Instance.GetEnemyTeam(m_Owner);
            if (enemyTeam == null) return;
            if (m_Owner.Team == null) return;

            // For example, with 5 enemies alive, 3 allies alive and ValueIntArray[0] = 2, the gap
            // of 2 >= 2 adds the buffs. With 4 allies alive, the gap of 1 removes them.
            if (enemyTeam.AliveMemberCount - m_Owner.Team.AliveMemberCount >= Config.ValueIntArray[0])
            {
                //添加buff
                BuffStackData addData =
                    MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner,
                     this, Config.BuffArray[0], out m_ArmorBuff);
                if (addData != null)
                {
                    addData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                    addData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[1] * 0.01f);
                    addData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
                    addData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                }

                // Each passing refresh adds again, and the field takes whatever this call's out
                // argument returns.
                addData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner,
                 this, Config.BuffArray[1], out m_MagicResistBuff);
                if (addData != null)
                {
                    addData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                    addData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[3] * 0.01f);
                    addData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[4]);
                    addData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                }
            }
            else
            {
                RemoveBuff();
            }
        }
        
        protected void RemoveBuff()
        {
            // Each field is checked on its own, since either may be null.
            if(m_ArmorBuff != null)
            {
                m_ArmorBuff.OnRemoveBuff();
                m_ArmorBuff = null;
            }
            if (m_MagicResistBuff != null)
            {
                m_MagicResistBuff.OnRemoveBuff();
                m_MagicResistBuff = null;
            }
        }
    }
}
