/*
 * Supplies adventure fight data: one AdvMonsterFight is created with the provider and handed out
 * by both the monster and the boss fight properties.
 */
using Gamelogic;

namespace BELVOLOR
{
    public class AdvFightDataProvider : IAdvFightData
    {
        private AdvMonsterFight _advMonsterFightData = new AdvMonsterFight();
        
        public ICommonFightData AdvMonsterFightData
        {
            get { return _advMonsterFightData; }
        }
        
        public ICommonFightData AdvBossFightData
        {
            get { return _advMonsterFightData; }
        }
    }
}
