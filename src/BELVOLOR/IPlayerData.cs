/*
 * Defines tower difficulty tiers 0 to 2 and a PVP data lookup by index.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 试炼之塔类型
    /// </summary>
    public enum ReqTowerType
    {
        普通 = 0,
        精英 = 1,
        地狱 = 2,
    }

    public interface ISeniorArenaData
    {
        IPVPData GetFightData(int index);
    }
}
