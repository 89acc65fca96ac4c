/*
 * Selection state for a five-slot training team: the nation filter, the level option, which side
 * is being filled, and the hero placed in each slot.
 */
namespace BELVOLOR
{
    using MMLib.UI;

    public class UISelectTrainTeamData : UIBaseData
    {
        public HeroCountryType ChooseType;
        public int LevelOptionIndex;
        public ITeamPosHero[] PositionInfo = new ITeamPosHero[5];
        public TeamType SelectTeamType;

        /// <summary>
        /// Scans slots 0 to 4 in order and returns the first null one, or -1 when all five are
        /// filled.
        /// </summary>
        public int GetNextEmptyPositionId()
        {
            for (var i = 0; i < 5; i++)
            {
                if (PositionInfo[i] == null)
                {
                    return i;
                }
            }
            return -1;
        }

        public enum TeamType
        {
            MyTeam,
            EnemyTeam
        }
    }
}
