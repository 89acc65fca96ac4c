/*
 * Plain record of one senior arena champion, shown as one row on the champion honor page.
 */
namespace BELVOLOR
{
    public class SeniorArenaChampionRecordInfo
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
