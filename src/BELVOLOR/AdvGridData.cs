using SimpleJSON;

namespace BELVOLOR
{
    public enum AdvResultPopupType
    {
        MessageOnly,
        Rewards,
    }
    public enum AdvGridType
    {
        回复一定体力类 = 101,
        补充冒险阵容 = 102,
        替换冒险阵容 = 103,
        无条件获得奖励类 = 104,
        王座奖励 = 105,
        向下的传送门 = 106,
        下来的传送门 = 107,
        风险获得奖励 = 108,
        消耗金币获得奖励 = 109,
        折扣商店 = 110,
        首领宝箱 = 111,
        消灭整层怪物 = 112,
        显示向下的传送门 = 113,
        特质神像 = 114,
        银宝箱 = 115,
        普通怪物 = 116,
        首领怪物 = 117,
        回复全部体力 = 118,
        空白格子 = 100,
        未探索的格子 = 99,
    }
}
