/*
 * Target-ordering comparers that each write one sort key per actor before the shared base Sort
 * runs. Every subclass overrides only PrepareData. That method loops over the candidate list and
 * stores the key on target.Attr, as an FP in CacheAttrFPValue under AttrFPComparer or as an int in
 * CacheAttrValue under AttrValueComparer. bReverse is passed straight to the base. The key lives
 * on each actor rather than in the comparer, so running another comparer over the same actors
 * overwrites it. The distance and angle comparers also need the caster, which they capture from
 * the Sort call into m_Source.
 */
using System;
using System.Collections.Generic;
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// Keys on the current fraction of maximum HP, as fixed-point.
    /// </summary>
    public class HPPercentComparer : AttrFPComparer
    {
        public HPPercentComparer(bool bReverse) : base(bReverse) { }

        protected override void PrepareData(List<Actor> targetList)
        {
            foreach (var target in targetList)
            {
                // Both sides are cast to FP before dividing so the fraction survives: HP 30 of
                // MaxHP 120 gives 0.25, where integer division would give 0.
                target.Attr.CacheAttrFPValue = (FP)target.Attr.HP / (FP)target.Attr.MaxHP;
            }
        }
    }

    public class HPLowComparer : AttrValueComparer
    {
        public HPLowComparer(bool bReverse) : base(bReverse) { }

        protected override void PrepareData(List<Actor> targetList)
        {
            foreach (var target in targetList)
            {
                // Raw HP, so actors at 500 of 2000 and 600 of 600 compare as 500 against 600 here,
                // while HPPercentComparer compares them as 0.25 against 1.
                target.Attr.CacheAttrValue = target.Attr.HP;
            }
        }
    }

    public class DistanceLowComparer : AttrFPComparer
    {
        /// <summary>
        /// Caster captured by both Sort overloads; it is only meaningful during a sort.
        /// </summary>
        protected Actor m_Source;
        public DistanceLowComparer(bool bReverse) : base(bReverse) { }

        public override void Sort(Actor source, ref List<Actor> targetList, int targetMaxNum)
        {
            // Stored before delegating, so any PrepareData call made inside base.Sort measures
            // from this source.
            m_Source = source;
            base.Sort(source, ref targetList, targetMaxNum);
        }

        public override List<Actor> Sort(Actor source, List<Actor> targetList, int targetMaxNum)
        {
            m_Source = source;
            return base.Sort(source, targetList, targetMaxNum);
        }

        protected override void PrepareData(List<Actor> targetList)
        {
            foreach (var target in targetList)
            {
                // The key is the XZDistance from the captured caster's position to each target.
                target.Attr.CacheAttrFPValue = MathUtility.XZDistance(m_Source.Position, target.Position);
            }
        }
    }

    /// <summary>
    /// This and the following Low comparers copy one integer stat unchanged into CacheAttrValue.
    /// </summary>
    public class ArmourLowComparer : AttrValueComparer
    {
        public ArmourLowComparer(bool bReverse) : base(bReverse) { }

        protected override void PrepareData(List<Actor> targetList)
        {
            foreach (var target in targetList)
            {
                target.Attr.CacheAttrValue = target.Attr.Armour;
            }
        }
    }

    public class MagicResistLowComparer : AttrValueComparer
    {
        public MagicResistLowComparer(bool bReverse) : base(bReverse) { }

        protected override void PrepareData(List<Actor> targetList)
        {
            foreach (var target in targetList)
            {
                target.Attr.CacheAttrValue = target.Attr.MagicResist;
            }
        }
    }

    public class SysArmourLowComparer : AttrValueComparer
    {
        public SysArmourLowComparer(bool bReverse) : base(bReverse) { }

        protected override void PrepareData(List<Actor> targetList)
        {
            foreach (var target in targetList)
            {
                target.Attr.CacheAttrValue = target.Attr.SysArmour;
            }
        }
    }

    public class SysMagicResistLowComparer : AttrValueComparer
    {
        public SysMagicResistLowComparer(bool bReverse) : base(bReverse) { }

        protected override void PrepareData(List<Actor> targetList)
        {
            foreach (var target in targetList)
            {
                target.Attr.CacheAttrValue = target.Attr.SysMagicResist;
            }
        }
    }

    public class SysPhyAttackLowComparer : AttrValueComparer
    {
        public SysPhyAttackLowComparer(bool bReverse) : base(bReverse) { }

        protected override void PrepareData(List<Actor> targetList)
        {
            foreach (var target in targetList)
            {
                target.Attr.CacheAttrValue = target.Attr.SysPhyAttack;
            }
        }
    }

    public class SysMagicAttackLowComparer : AttrValueComparer
    {
        public SysMagicAttackLowComparer(bool bReverse) : base(bReverse) { }

        protected override void PrepareData(List<Actor> targetList)
        {
            foreach (var target in targetList)
            {
                target.Attr.CacheAttrValue = target.Attr.SysMagicAttack;
            }
        }
    }

    public class AttackLowComparer : AttrValueComparer
    {
        public AttackLowComparer(bool bReverse) : base(bReverse) { }

        protected override void PrepareData(List<Actor> targetList)
        {
            foreach (var target in targetList)
            {
                int iPhyAttack = target.Attr.PhysicAttack;
                int iMagAttack = target.Attr.MagicAttack;
                // Keys on the larger of the two attacks: physical 120 and magic 80 give 120, and
                // on a tie either value is the same.
                target.Attr.CacheAttrValue = iPhyAttack > iMagAttack ? iPhyAttack : iMagAttack;
            }
        }
    }

    public class SysAttackLowComparer : AttrValueComparer
    {
        public SysAttackLowComparer(bool bReverse) : base(bReverse) { }

        protected override void PrepareData(List<Actor> targetList)
        {
            foreach (var target in targetList)
            {
                int iSysPhyAttack = target.Attr.SysPhyAttack;
                int iSysMagAttack = target.Attr.SysMagicAttack;
                // Same larger-of-two rule, applied to the Sys attack values.
                target.Attr.CacheAttrValue = iSysPhyAttack > iSysMagAttack ? iSysPhyAttack : iSysMagAttack;
            }
        }
    }

    public class MagicAttackComparer : AttrValueComparer
    {
        public MagicAttackComparer(bool bReverse) : base(bReverse) { }

        protected override void PrepareData(List<Actor> targetList)
        {
            foreach (var target in targetList)
            {
                target.Attr.CacheAttrValue = target.Attr.MagicAttack;
            }
        }
    }

    public class PhyAttackComparer : AttrValueComparer
    {
        public PhyAttackComparer(bool bReverse) : base(bReverse) { }

        protected override void PrepareData(List<Actor> targetList)
        {
            foreach (var target in targetList)
            {
                target.Attr.CacheAttrValue = target.Attr.PhysicAttack;
            }
        }
    }

    /// <summary>
    /// Keys on the angle between the caster's left side and the direction to each target.
    /// </summary>
    public class AngleComparer : AttrFPComparer
    {
        protected Actor m_Source;
        public AngleComparer(bool bReverse) : base(bReverse) { }

        public override void Sort(Actor source, ref List<Actor> targetList, int targetMaxNum)
        {
            // Same capture as DistanceLowComparer: m_Source must be set before base.Sort can
            // prepare the keys.
            m_Source = source;
            base.Sort(source, ref targetList, targetMaxNum);
        }

        public override List<Actor> Sort(Actor source, List<Actor> targetList, int targetMaxNum)
        {
            m_Source = source;
            return base.Sort(source, targetList, targetMaxNum);
        }

        protected override void PrepareData(List<Actor> targetList)
        {
            foreach (var target in targetList)
            {
                // The caster's rotation turns TSVector3.left into its current left direction, and
                // the key is the angle between that and the caster-to-target offset, so a target
                // straight to the caster's left gets an angle of zero.
                target.Attr.CacheAttrFPValue = TSVector3.Angle(m_Source.Rotation * TSVector3.left,
                    (target.Position - m_Source.Position));
            }
        }
    }
}
