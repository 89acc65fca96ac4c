/*
 * Passive that weakens targets hit by the owner's normal attacks. Each normal or critical normal
 * hit adds a buff to the target. The buff's lowered attribute, amount and duration are then filled
 * in from the skill config.
 */
using FrameSync;
using MMLib;
using System;
namespace BELVOLOR
{
  public class SkillPassiveDecreaseAttrNormalAttack : BaseSkill
  {
    public override void OnActivate()
    {
      base.OnActivate();
      this.m_Owner.OnAttackTargetEvent += new Action<int, EHurtBy, Actor, HurtEventMsg>(this.OnAttackTargetHandler);
    }

    public override void OnDeactivate()
    {
      base.OnDeactivate();
      this.m_Owner.OnAttackTargetEvent -= new Action<int, EHurtBy, Actor, HurtEventMsg>(this.OnAttackTargetHandler);
    }

    protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
    {
      if (this.IgnoreImpactByDamageBehaviour(msg))
        return;
      // Hits from skills or any other hurt source do not apply the debuff.
      if (hurtBy != EHurtBy.Attack && hurtBy != EHurtBy.AttackCrit)
        return;
      BuffStackData buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, target, (BaseSkill) this, this.Config.BuffArray[0]);
      if (buffStackData == null)
        return;
      // ValueIntArray holds the amount, the attribute type and the lifetime. The four listed
      // attributes take a flat reduction; any other attribute takes a ratio, so an amount of 20
      // becomes -0.2.
      if (SkillPassiveDecreaseAttrNormalAttack.IsIntegerAttri((AttriType) this.Config.ValueIntArray[1]))
      {
        buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0.0f);
        buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, -this.Config.ValueIntArray[0]);
      }
      else
      {
        buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, (float) -this.Config.ValueIntArray[0] * 0.01f);
        buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
      }
      buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, this.Config.ValueIntArray[1]);
      buffStackData.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[2]);
    }

    public static bool IsIntegerAttri(AttriType attriType)
    {
      return attriType == AttriType.额外攻击速度 || attriType == AttriType.闪避 || (attriType == AttriType.命中 || attriType == AttriType.暴击率);
    }
  }
}
