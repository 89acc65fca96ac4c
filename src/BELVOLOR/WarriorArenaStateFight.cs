namespace BELVOLOR
{
    /// <summary>
    /// 战斗思考.
    /// </summary>
    public class WarriorArenaStateFight : PVPStateFight
    {
    }
}
