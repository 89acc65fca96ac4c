/*
 * Passive that buffs its owner when the owner's HP falls below a configured percentage. It listens
 * to HP changes of every actor and keeps only those of its living owner while the skill is not in
 * cooldown. It then casts itself to add a timed attribute-ratio buff.
 */
using FrameSync;
using MMLib;
using System;
namespace BELVOLOR
{
  public class SkillPassiveIncreaseAttriRatioLowHP : BaseSkill
  {
    public override void OnActivate()
    {
      base.OnActivate();
      HUSingleton<ActorManager>.Instance.OnChangeHPEvent += new Action<Actor>(this.OnChangeHP);
    }

    public override void OnDeactivate()
    {
      base.OnDeactivate();
      HUSingleton<ActorManager>.Instance.OnChangeHPEvent -= new Action<Actor>(this.OnChangeHP);
    }

    protected void OnChangeHP(Actor actor)
    {
      // The threshold in ValueIntArray[0] is a percent: HP 250 of 1000 is 25, which triggers under
      // a threshold of 30 but not under 25.
      if (actor != this.m_Owner || actor.IsLogicDeath() || this.IsEnableStatus(ESkillStatus.SkillInCD) || !((float) actor.Attr.HP / (float) actor.Attr.MaxHP * 100f < (float) this.Config.ValueIntArray[0]))
        return;
      this.OnSpellStart();
    }

    public override void OnSpellStart()
    {
      base.OnSpellStart();
      BuffStackData buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, this.m_Owner, (BaseSkill) this, this.Config.BuffArray[0]);
      if (buffStackData == null)
        return;
      // Config layout: attribute type in [1], ratio percent in [2], lifetime in [3]. No flat value
      // is added.
      buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, this.Config.ValueIntArray[1]);
      buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, (float) this.Config.ValueIntArray[2] * 0.01f);
      buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
      buffStackData.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[3]);
    }
  }
}
