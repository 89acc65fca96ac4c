/*
 * Gives a summoned actor the fight stats and level of the actor that summoned it.
 * UpdateSysFightAttribute copies slots 0 to 11 and the base attack time from the Invoker's Attr.
 * The UpdateSysFightAttr overloads then scale or replace single slots, and those changes last only
 * until the next full refresh. With no Invoker, every stat reads 0 and the level reads 1.
 */
using MMLib;

namespace BELVOLOR
{
  public class ComponentAttr_Invoked :  ComponentAttr
  {
    /// <summary>
    /// Copied from the summoner on each full refresh, or set directly by UpdateBaseAttackTime,
    /// which holds until the next refresh.
    /// </summary>
    protected float m_BaseAttackTime;

    public override float SysBaseAttackTime
    {
      get { return m_BaseAttackTime; }
    }

    public override int Level
    {
      get { return this.GetMasterLevel(); }
    }

    public ComponentAttr_Invoked(Actor owner) : base(owner)
    {}

    protected override void UpdateSysFightAttribute(IFightAttrInfo fightAttri, FightAttri InExtendedAttriPet, int? attrsDebuffMultiple)
    {
      // Each index 0 to 11 is cast to AttriType, and any index with no case in
      // GetMasterSysFightAttr is stored as 0.
      for (int i = 0; i < 12; i ++)
      {
        m_SysFightAttributeFinal[i] = GetMasterSysFightAttr((AttriType)i);
      }

      // pet is assumed non-null here: this component is expected only on Invoked owners. A
      // missing Invoker gives a base attack time of 0, like the zero stats above.
      Invoked pet = m_Owner as Invoked;
      m_BaseAttackTime = pet.Invoker == null ? 0 : pet.Invoker.Attr.SysBaseAttackTime;
    }

    public override void RefreshAttriData()
    {
      base.RefreshAttriData();
    }

    public override void UpdateSysFightAttr(AttriType attriType, float attrScale)
    {
      // Scales the summoner's current value, not the slot's stored value, so repeated calls don't
      // compound: a master attack of 150 at scale 0.5 stores 75 every time.
      m_SysFightAttributeFinal[(int)attriType] = MathUtility.RoundToInt(GetMasterSysFightAttr(attriType) * attrScale);
    }

    public override void UpdateSysFightAttr(AttriType attriType, int attrValue)
    {
      // Stores the value unchanged, which overrides the inherited stat for this slot until
      // UpdateSysFightAttribute runs again.
      m_SysFightAttributeFinal[(int)attriType] = attrValue;
    }

    public override void UpdateBaseAttackTime(float attackTime)
    {
      m_BaseAttackTime = attackTime;
    }

    //临时计算的当前属性，遍历叠加技能叠加作用号的值
    public int CalcSuperpositionAddition(AttriType attriType)
    {
      // Starts from the stored final slot, so any scale or override set through UpdateSysFightAttr
      // is included in the value passed on.
      int attriValue = m_SysFightAttributeFinal[(int)attriType];
        
      return CalcSuperpositionAddition(attriValue, attriType);
    }

    public int GetMasterSysFightAttr(AttriType attriType)
    {
      Invoked pet = m_Owner as Invoked;

      if (pet.Invoker == null)
      {
        return 0;
      }

      switch (attriType)
      {
        case AttriType.血量:
          return pet.Invoker.Attr.SysMaxHP;
        case AttriType.物理攻击:
          return pet.Invoker.Attr.SysPhyAttack;
        case AttriType.魔法攻击:
          return pet.Invoker.Attr.SysMagicAttack;
        case AttriType.护甲:
          return pet.Invoker.Attr.SysArmour;
        case AttriType.魔抗:
          return pet.Invoker.Attr.SysMagicResist;
        case AttriType.闪避:
          return pet.Invoker.Attr.SysDodgeValue;
        case AttriType.命中:
          return pet.Invoker.Attr.SysHitValue;
        case AttriType.暴击率:
          return pet.Invoker.Attr.SysCritValue;
        case AttriType.暴击抵抗:
          return pet.Invoker.Attr.SysAntiCritValue;
        case AttriType.暴击伤害:
          return pet.Invoker.Attr.SysCritHurtValue;
        case AttriType.额外攻击速度:
          return pet.Invoker.Attr.SysExtraAttackSpeed;
        default:
          return 0;
      }
    }

    public int GetMasterLevel()
    {
      Invoked pet = m_Owner as Invoked;
      // Level falls back to 1, not 0, when the summoner is gone.
      if (pet.Invoker == null)
      {
        return 1;
      }
            
      return pet.Invoker.Attr.Level;
    }
  }
}
