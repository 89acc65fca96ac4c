/*
 * Passive that raises one of its owner's attributes while the owner is alive and the skill is
 * active. The bonus is applied on activation and reborn, and removed on death and deactivation.
 * Removal passes the same amounts to SetAttribute, negated. m_bIncrease records whether the bonus
 * is currently applied, so it is never added or removed twice in a row.
 */
using FrameSync;
using MMLib;
namespace BELVOLOR
{
  public class SkillPassiveIncreaseAttri : BaseSkill
  {
    protected bool m_bIncrease = false;
    protected AttriType m_IncressAttriType;
    protected float m_fIncreaseRatio;
    protected int m_nIncreaseValue;

    public static bool IsIncreaseIntegerAttri(AttriType attriType)
    {
      return attriType == AttriType.额外攻击速度 || attriType == AttriType.闪避 || (attriType == AttriType.命中 || attriType == AttriType.暴击率);
    }

    public override void OnActivate()
    {
      base.OnActivate();
      this.m_IncressAttriType = (AttriType) this.Config.ValueIntArray[1];
      // The four listed attributes gain the flat ValueIntArray[0]. Others gain it as a percent, so
      // 15 gives a ratio of 0.15. The type and amounts are recomputed on every activation.
      if (SkillPassiveIncreaseAttri.IsIncreaseIntegerAttri(this.m_IncressAttriType))
      {
        this.m_fIncreaseRatio = 0.0f;
        this.m_nIncreaseValue = this.Config.ValueIntArray[0];
      }
      else
      {
        this.m_fIncreaseRatio = (float) this.Config.ValueIntArray[0] * 0.01f;
        this.m_nIncreaseValue = 0;
      }
      if (this.m_bIncrease)
        return;
      this.m_Owner.Attr.SetAttribute(this.m_IncressAttriType, this.m_nIncreaseValue, this.m_fIncreaseRatio);
      this.m_bIncrease = true;
    }

    public override void OnOnwerReborn()
    {
      base.OnOnwerReborn();
      if (this.m_bIncrease)
        return;
      this.m_Owner.Attr.SetAttribute(this.m_IncressAttriType, this.m_nIncreaseValue, this.m_fIncreaseRatio);
      this.m_bIncrease = true;
    }

    public override void OnOwnerDeath(bool bAttack)
    {
      base.OnOwnerDeath(bAttack);
      if (!this.m_bIncrease)
        return;
      this.m_Owner.Attr.SetAttribute(this.m_IncressAttriType, -this.m_nIncreaseValue, -this.m_fIncreaseRatio);
      this.m_bIncrease = false;
    }

    public override void OnDeactivate()
    {
      base.OnDeactivate();
      if (!this.m_bIncrease)
        return;
      this.m_Owner.Attr.SetAttribute(this.m_IncressAttriType, -this.m_nIncreaseValue, -this.m_fIncreaseRatio);
      this.m_bIncrease = false;
    }
  }
}
