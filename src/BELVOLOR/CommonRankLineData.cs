/*
 * Plain data for one ranking row: player display data, identity, rank, stats, guild name, score
 * and the caption shown after the score.
 */
namespace BELVOLOR
{
    public class CommonRankLineData
    {
        public PersonalDisplayData userPD;
        public string UserID;
        public int Rank; //设置为-1 显示 未上榜
        public string Name;
        public int Level;
        public double Power;
        public string GuildName;
        public double Score;
        public string StaticText = ""; // Score后面的静态文本
    }
}
