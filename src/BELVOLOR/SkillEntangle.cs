/*
 * On spell start, plays a self effect, then adds two buffs to Target. BuffArray[0] carries the
 * skill's hurt type, hurt percent and a lifetime of ValueIntArray[0]. BuffArray[1] gets a random
 * lifetime that is a multiple of 1000.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 缠绕
    /// </summary>
    public class SkillEntangle : BaseSkill
    {
        public override void OnSpellStart()
        {
            base.OnSpellStart();

            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);

            int nLifeTime = Config.ValueIntArray[0];

            // ID:0  禁锢目标5秒
            // 压制 每 Interval 持续掉血 私有， 会打断周围目标 的 范围 Buff 表现,除非重生， 否则 一直存在
            BuffStackData buffData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, Target, this, Config.BuffArray[0]);
            if (buffData != null)
            {
                buffData.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)Config.HurtType);
                buffData.SetExtraParam(EStackIntParam.nHurtPercent, Config.SkillHurtPercent);
                buffData.SetExtraParam(EStackIntParam.nLifeTime, nLifeTime);
            }

            // ID:1  检查间隔 在1秒~3秒内, 进行额外的效果
            nLifeTime = RandomMaker.FrameRandomer.FastRand(Config.ValueIntArray[1], Config.ValueIntArray[2] + 1) * 1000;
            // 检查是否处于压制状态 一段时间
            buffData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, Target, this, Config.BuffArray[1]);
            if (buffData != null)
            {
                // The random lifetime is drawn by FastRand between ValueIntArray[1] and
                // ValueIntArray[2] + 1, then multiplied by 1000. For example, bounds 1 and 3 call
                // FastRand(1, 4) and scale the result.
                buffData.SetExtraParam(EStackIntParam.nLifeTime, nLifeTime);
            }

            MMLib.HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }
    }
}
