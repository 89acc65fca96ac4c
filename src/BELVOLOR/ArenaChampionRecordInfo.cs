/*
 * Plain data for one arena champion entry, shown as a row of the honor page.
 */
namespace BELVOLOR
{
    public class ArenaChampionRecordInfo
    {
        public PersonalDisplayData pdData;
        public int FightPower;
        public int Score;
        public int Level;
        public string Name;
        public string GuildName;
        public string ChampionTime;
    }
}
