/*
 * Passive that listens to every buff start in the match. Each time one of the owner's own
 * Frozen-status buffs begins on any unit, it grants the owner a timed stat buff. The subscription
 * lasts from OnActivate to OnDeactivate. Every qualifying freeze adds a fresh buff, so several
 * freezes each add one.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillFrostStarGlory : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();

            HUSingleton<ActorManager>.Instance.OnStartBuffEvent += OnBuffChangeHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            HUSingleton<ActorManager>.Instance.OnStartBuffEvent -= OnBuffChangeHandler;
        }

        /// <summary>
        /// 角色buff开始事件回调
        /// </summary>
        protected void OnBuffChangeHandler(Actor actor, BaseBuff buff, BuffStackData buffStackData)
        {
            // Each check exits quietly: a dead owner, a missing buff or stack, a stack already
            // stopped, a source other than the owner, or a buff whose config lacks the Frozen bit.
            if (m_Owner.IsLogicDeath())
            {
                return;
            }

            if (buff == null || buffStackData == null)
            {
                return;
            }

            if (buffStackData.bStop)
            {
                return;
            }

            if (buffStackData.Source != m_Owner)
            {
                return;
            }

            // BuffStatus is a bit set, so any config with the Frozen bit counts even when other
            // bits are also set.
            if ((buff.Config.BuffStatus & EBuffStatus.Frozen) == EBuffStatus.None)
            {
                return;
            }

            // - [Config.BuffArray[0]=5590501] 冰锥攻势  增加自身的魔法攻击
            BuffStackData bs = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);
            // With ValueIntArray[0] at 10, the ratio below becomes 10 / 100f = 0.1. Dividing by
            // 100f keeps it a float instead of integer division to 0.
            if (bs != null)
            {
                // 增加魔法攻击力10%
                // - [Config.ValueIntArray[0]=10]  增加属性百分比
                bs.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                // The value is applied as a percentage: the flat amount is zeroed and the
                // configured percent is set as the ratio.
                bs.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[0] / 100f);

                // 属性类型
                // - [Config.ValueIntArray[1]=2] 0 物理攻击. 1 魔法攻击 2 生命
                bs.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);

                // - [Config.ValueIntArray[2]=10] buffer持续时间
                bs.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            }
        }
    }
}
