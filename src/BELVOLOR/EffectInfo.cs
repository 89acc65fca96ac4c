namespace BELVOLOR
{
    /// <summary>
    /// The effect description EffectManager.CreateByEffectInfo builds from.
    /// </summary>
    public class EffectInfo
    {
    }

    /// <summary>
    /// Max is the count of effect types.
    /// </summary>
    public enum EffectType
    {
        EffectStatic,                   //静态特效
        EffectLineSegment,              //直线段
        EffectProjectile,               //子弹型（Projectile.csv）
        EffectLine,	                    //直线
        EffectUI,                       //UI
        EffectPingPong,	                //往返
        Max,
    }

    public enum EffectState
    {
        /// <summary>
        /// Effect lifecycle; HideModel covers a flying character.
        /// </summary>
        Pending,
        Tracking,               //正朝着目标飞
        TrackingBack,           //返回中
        HideModel,              //隐藏模型，角色飞的时候需要用到
        StopSpawning,
    }

    public enum EffectAttachType
    {
        /// <summary>
        /// World stays at a fixed point, while Follow moves with its host.
        /// </summary>
        World, //世界点
        Follow, //跟随
    }
}
