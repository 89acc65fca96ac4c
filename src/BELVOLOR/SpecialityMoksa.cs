/*
 * Whenever the owner kills an enemy or assists in a kill, a frame random roll below
 * ValueIntArray[0] adds ValueIntArray[1] energy to the owner's team.
 */
namespace BELVOLOR
{
    public class SpecialityMoksa : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnKillEnemyEvent += KillEnemyHandler;
            m_Owner.OnAssistKillEnemyEvent += KillEnemyHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnKillEnemyEvent -= KillEnemyHandler;
            m_Owner.OnAssistKillEnemyEvent -= KillEnemyHandler;
        }

        protected void KillEnemyHandler(Actor deadActor)
        {
            // The comparison is strict, so with ValueIntArray[0] = 30 a roll of 29 grants energy
            // and a roll of 30 does not.
            if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
            {
                m_Owner.Team.AddEnergy(Config.ValueIntArray[1]);
            }
        }
    }
}
