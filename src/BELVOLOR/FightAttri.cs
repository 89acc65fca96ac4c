/*
 * Holds a unit's eleven integer combat stats in public fields and offers several ways to read and
 * change them. SetAttri, AddAttri and GetAttri work by AttriType; Reset, the copy constructor and
 * the + and * operators work on all stats at once; GetNonEmptyAttriList and GetDisplayAttri give
 * filtered output. The switch methods and both output methods map each AttriType member to the
 * same field, so a value written with SetAttri shows up under that key in the outputs. Both
 * operators build a new instance from a copy and leave their operands untouched.
 */
using System;
using System.Collections.Generic;
using MMLib;
using UnityEngine;


namespace BELVOLOR
{
    /// <summary>
    /// Marked serializable so the public int fields can be stored by .NET and Unity serializers;
    /// every field starts at zero.
    /// </summary>
    [System.Serializable]
    public class FightAttri
    {
        public int HP;
        public int PhyAttack;
        public int MagAttack;
        public int Armour;
        public int MagicRes;
        public int Hit;
        public int Dodge;
        public int Critical;
        public int AntiCritical;
        public int CriticalRate;
        public int ExtraAttackSpeed;
        /// <summary>
        /// Builds a fresh dictionary holding only stats whose value is not zero, so negative values
        /// are kept and zeros are dropped. With HP 120 and everything else 0, the result is one
        /// entry: HP's AttriType mapped to 120. A fully reset instance gives an empty dictionary,
        /// not null.
        /// </summary>
        public Dictionary<AttriType, int> GetNonEmptyAttriList()
        {
            Dictionary<AttriType, int> dic = new Dictionary<AttriType, int>();
            if (HP != 0)
            {
                dic.Add(AttriType.血量, HP);
            }
            if (PhyAttack != 0)
            {
                dic.Add(AttriType.物理攻击, PhyAttack);
            }
            if (MagAttack != 0)
            {
                dic.Add(AttriType.魔法攻击, MagAttack);
            }
            if (Armour != 0)
            {
                dic.Add(AttriType.护甲, Armour);
            }
            if (MagicRes != 0)
            {
                dic.Add(AttriType.魔抗, MagicRes);
            }
            if (Dodge != 0)
            {
                dic.Add(AttriType.闪避, Dodge);
            }
            if (Hit != 0)
            {
                dic.Add(AttriType.命中, Hit);
            }
            if (Critical != 0)
            {
                dic.Add(AttriType.暴击率, Critical);
            }
            if (AntiCritical != 0)
            {
                dic.Add(AttriType.暴击抵抗, AntiCritical);
            }
            if (CriticalRate != 0)
            {
                dic.Add(AttriType.暴击伤害, CriticalRate);
            }
            if (ExtraAttackSpeed != 0)
            {
                dic.Add(AttriType.额外攻击速度, ExtraAttackSpeed);
            }
            return dic;
        }

        /// <summary>
        /// Uses the same filter and the same order as GetNonEmptyAttriList, with Dodge before Hit.
        /// Each non-zero stat is wrapped in a CommonDisplayAttri, so callers get an ordered list
        /// instead of a keyed lookup.
        /// </summary>
        public List<CommonDisplayAttri> GetDisplayAttri()
        {
            List<CommonDisplayAttri> lst = new List<CommonDisplayAttri>();
            if (HP != 0)
            {
                lst.Add(new CommonDisplayAttri(AttriType.血量, HP));
            }
            if (PhyAttack != 0)
            {
                lst.Add(new CommonDisplayAttri(AttriType.物理攻击, PhyAttack));
            }
            if (MagAttack != 0)
            {
                lst.Add(new CommonDisplayAttri(AttriType.魔法攻击, MagAttack));
            }
            if (Armour != 0)
            {
                lst.Add(new CommonDisplayAttri(AttriType.护甲, Armour));
            }
            if (MagicRes != 0)
            {
                lst.Add(new CommonDisplayAttri(AttriType.魔抗, MagicRes));
            }
            if (Dodge != 0)
            {
                lst.Add(new CommonDisplayAttri(AttriType.闪避, Dodge));
            }
            if (Hit != 0)
            {
                lst.Add(new CommonDisplayAttri(AttriType.命中, Hit));
            }
            if (Critical != 0)
            {
                lst.Add(new CommonDisplayAttri(AttriType.暴击率, Critical));
            }
            if (AntiCritical != 0)
            {
                lst.Add(new CommonDisplayAttri(AttriType.暴击抵抗, AntiCritical));
            }
            if (CriticalRate != 0)
            {
                lst.Add(new CommonDisplayAttri(AttriType.暴击伤害, CriticalRate));
            }
            if (ExtraAttackSpeed != 0)
            {
                lst.Add(new CommonDisplayAttri(AttriType.额外攻击速度, ExtraAttackSpeed));
            }
            return lst;
        }

        /// <summary>
        /// Sets every stat back to zero, matching a new FightAttri(), after which both output
        /// methods return empty collections.
        /// </summary>
        public void Reset()
        {
            HP = 0;
            PhyAttack = 0;
            MagAttack = 0;
            Armour = 0;
            MagicRes = 0;
            Hit = 0;
            Dodge = 0;
            Critical = 0;
            AntiCritical = 0;
            CriticalRate = 0;
            ExtraAttackSpeed = 0;
        }


        /// <summary>
        /// Overwrites the single field that matches the given AttriType; an AttriType not covered
        /// by the cases leaves the instance unchanged and raises no error.
        /// </summary>
        public void SetAttri(AttriType attri, int value)
        {
            switch (attri)
            {
                case AttriType.血量:
                    HP = value;
                    break;
                case AttriType.物理攻击:
                    PhyAttack = value;
                    break;
                case AttriType.魔法攻击:
                    MagAttack = value;
                    break;
                case AttriType.护甲:
                    Armour = value;
                    break;
                case AttriType.魔抗:
                    MagicRes = value;
                    break;
                case AttriType.闪避:
                    Dodge = value;
                    break;
                case AttriType.命中:
                    Hit = value;
                    break;
                case AttriType.暴击率:
                    Critical = value;
                    break;
                case AttriType.暴击抵抗:
                    AntiCritical = value;
                    break;
                case AttriType.暴击伤害:
                    CriticalRate = value;
                    break;
                case AttriType.额外攻击速度:
                    ExtraAttackSpeed = value;
                    break;
            }
        }

        /// <summary>
        /// Adds value to the matching field, so a negative value subtracts, and an unmatched
        /// AttriType is ignored as in SetAttri. Sums use ordinary int arithmetic, so in the default
        /// unchecked context a result past int.MaxValue wraps to a negative number.
        /// </summary>
        public void AddAttri(AttriType attri, int value)
        {
            switch (attri)
            {
                case AttriType.血量:
                    HP += value;
                    break;
                case AttriType.物理攻击:
                    PhyAttack += value;
                    break;
                case AttriType.魔法攻击:
                    MagAttack += value;
                    break;
                case AttriType.护甲:
                    Armour += value;
                    break;
                case AttriType.魔抗:
                    MagicRes += value;
                    break;
                case AttriType.闪避:
                    Dodge += value;
                    break;
                case AttriType.命中:
                    Hit += value;
                    break;
                case AttriType.暴击率:
                    Critical += value;
                    break;
                case AttriType.暴击抵抗:
                    AntiCritical += value;
                    break;
                case AttriType.暴击伤害:
                    CriticalRate += value;
                    break;
                case AttriType.额外攻击速度:
                    ExtraAttackSpeed += value;
                    break;
            }
        }

        /// <summary>
        /// The default branch returns 0 for any unmapped member, the same value an unset stat has,
        /// so callers cannot tell an unmapped type from a zero stat.
        /// </summary>
        public int GetAttri(AttriType attri)
        {
            switch (attri)
            {
                case AttriType.血量:
                    return HP;
                case AttriType.物理攻击:
                    return PhyAttack;
                case AttriType.魔法攻击:
                    return MagAttack;
                case AttriType.护甲:
                    return Armour;
                case AttriType.魔抗:
                    return MagicRes;
                case AttriType.闪避:
                    return Dodge;
                case AttriType.命中:
                    return Hit;
                case AttriType.暴击率:
                    return Critical;
                case AttriType.暴击抵抗:
                    return AntiCritical;
                case AttriType.暴击伤害:
                    return CriticalRate;
                case AttriType.额外攻击速度:
                    return ExtraAttackSpeed;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Leaves every stat at zero.
        /// </summary>
        public FightAttri()
        {
        }

        /// <summary>
        /// Copies all eleven stats field by field, so later changes to either instance do not
        /// affect the other. A null att throws NullReferenceException at the first read.
        /// </summary>
        public FightAttri(FightAttri att)
        {
            HP = att.HP;
            PhyAttack = att.PhyAttack;
            MagAttack = att.MagAttack;
            Armour = att.Armour;
            MagicRes = att.MagicRes;
            Dodge = att.Dodge;
            Hit = att.Hit;
            Critical = att.Critical;
            AntiCritical = att.AntiCritical;
            CriticalRate = att.CriticalRate;
            ExtraAttackSpeed = att.ExtraAttackSpeed;
        }

        /// <summary>
        /// Returns a new instance with each stat summed; for example, HP 100 plus HP 50 gives HP
        /// 150, while attA and attB keep their values. It starts from the copy constructor, so a
        /// null operand throws.
        /// </summary>
        public static FightAttri operator +(FightAttri attA, FightAttri attB)
        {
            var result = new FightAttri(attA);
            result.HP += attB.HP;
            result.PhyAttack += attB.PhyAttack;
            result.MagAttack += attB.MagAttack;
            result.Armour += attB.Armour;
            result.MagicRes += attB.MagicRes;
            result.Dodge += attB.Dodge;
            result.Hit += attB.Hit;
            result.Critical += attB.Critical;
            result.AntiCritical += attB.AntiCritical;
            result.CriticalRate += attB.CriticalRate;
            result.ExtraAttackSpeed += attB.ExtraAttackSpeed;
            return result;
        }

        /// <summary>
        /// Scales a copy of rhs by the float lhs: each stat is multiplied as a float and converted
        /// back through ToInt. For HP 100 and a factor of 1.5, the float is 150 before conversion.
        /// Only FightAttri * float is declared, so the factor has to be on the right.
        /// </summary>
        public static FightAttri operator *(FightAttri rhs, float lhs)
        {
            var result = new FightAttri(rhs);
            result.HP = (result.HP * lhs).ToInt();
            result.PhyAttack = (result.PhyAttack * lhs).ToInt();
            result.MagAttack = (result.MagAttack * lhs).ToInt();
            result.Armour = (result.Armour * lhs).ToInt();
            result.MagicRes = (result.MagicRes * lhs).ToInt();
            result.Hit = (result.Hit * lhs).ToInt();
            result.Dodge = (result.Dodge * lhs).ToInt();
            result.Critical = (result.Critical * lhs).ToInt();
            result.AntiCritical = (result.AntiCritical * lhs).ToInt();
            result.CriticalRate = (result.CriticalRate * lhs).ToInt();
            result.ExtraAttackSpeed = (result.ExtraAttackSpeed * lhs).ToInt();
            return result;
        }
    }
}
