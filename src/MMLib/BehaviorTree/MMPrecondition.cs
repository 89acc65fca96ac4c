/*
 * Precondition expressions for behavior tree nodes, built as small trees. Leaf conditions test the
 * working data, and Not, And, Or and XOR nodes combine child conditions held in the base tree's
 * child slots. Each composite copies its operands' leaf lists when it is constructed and builds a
 * readable expression string. A finished expression therefore carries both a flat, deduplicated
 * list of its leaves and text such as "(A && B)". The MMPreconditionHelper extension methods let
 * callers chain conditions, as in a.And(b).Not().
 */
using System.Collections.Generic;
namespace MMLib.BehaviorTree
{
    /// <summary>
    /// 行为树节点前置条件
    /// </summary>
    public abstract class MMPrecondition : MMTreeNode, IMMPrecondition
    {
        public string expressions;
        /// <summary>
        /// Holds the leaf conditions this expression is made from. A leaf lists itself, and a
        /// composite lists the union of its operands' lists.
        /// </summary>
        protected List<MMPrecondition> internalPreconditions = new List<MMPrecondition>();

        public MMPrecondition(int maxChildCount) : base(maxChildCount) { }

        /// <summary>
        /// The base result is true, so a leaf subclass that does not override Evaluate always
        /// passes.
        /// </summary>
        public virtual bool Evaluate(MMWorkingData workingData)
        {
            return true;
        }

        public virtual void AddInternalPrecondition(MMPrecondition condition)
        {
            // Contains keeps a leaf shared by both operands from appearing twice; e.g.
            // A.And(A.Not()) lists A once.
            if (!internalPreconditions.Contains(condition))
            {
                internalPreconditions.Add(condition);
            }
        }

        public virtual void ClearInternalPreconditions()
        {
            internalPreconditions.Clear();    
        }

        public virtual List<MMPrecondition> GetInternalPreconditions()
        {
            // Returns the list object itself, so changes made through it affect this precondition.
            return internalPreconditions;
        }
    }

    /// <summary>
    ///  叶子节点
    /// </summary>
    public abstract class MMPreconditionLeaf : MMPrecondition
    {
        public MMPreconditionLeaf() : base(0) 
        {
            AddInternalPrecondition(this);
            // The full type name becomes this leaf's text in composite expressions.
            expressions = this.GetType().ToString();
        }
    }

    /// <summary>
    /// 一元运算
    /// </summary>
    public abstract class MMPreconditionUnary : MMPrecondition
    {
        public MMPreconditionUnary(MMPrecondition pcd) : base(1) 
        {
            AddChild(pcd);
        }
    }

    /// <summary>
    /// 二元运算
    /// </summary>
    public abstract class MMPreconditionBinary : MMPrecondition
    {
        public MMPreconditionBinary(MMPrecondition lpcd, MMPrecondition rpcd) : base(2) 
        {
            // Child 0 is the left operand and child 1 the right; Evaluate reads them by these
            // indexes.
            AddChild(lpcd).AddChild(rpcd);
        }
    }

    /// <summary>
    /// 简单直接实现的叶子节点
    /// </summary>
    public class MMPreconditionSimpleLeaf : MMPreconditionLeaf
    {
        public delegate bool EvaluateDelegate(MMWorkingData data);
        /// <summary>
        /// Public and replaceable after construction; Evaluate reads it on every call.
        /// </summary>
        public EvaluateDelegate EvaluateFunc;

        public MMPreconditionSimpleLeaf(EvaluateDelegate func)
        {
            this.EvaluateFunc = func;
        }

        public override bool Evaluate(MMWorkingData workingData)
        {
            // A null delegate makes the leaf evaluate false instead of throwing.
            return EvaluateFunc != null && EvaluateFunc(workingData);
        }
    }

    /// <summary>
    /// NOT
    /// </summary>
    public class MMPreconditionNot : MMPreconditionUnary
    {
        public MMPreconditionNot(MMPrecondition pcd) : base(pcd) 
        {
            // The leaf list is copied once, here, so leaves added to the operand later do not
            // appear on this node.
            var innerPreconditions = pcd.GetInternalPreconditions();
            for (int i = 0; i < innerPreconditions.Count; i++)
            {
                AddInternalPrecondition(innerPreconditions[i]);
            }
            // Example: negating an And of leaves A and B gives "!((A && B))", with A and B written
            // as full type names.
            expressions = "!(" + pcd.expressions + ")";
        }

        public override bool Evaluate(MMWorkingData workingData)
        {
            return !GetChild<MMPrecondition>(0).Evaluate(workingData);
        }
    }

    /// <summary>
    /// AND
    /// </summary>
    public class MMPreconditionAnd : MMPreconditionBinary
    {
        public MMPreconditionAnd(MMPrecondition lpcd, MMPrecondition rpcd) : base(lpcd, rpcd)
        {
            var lInternalPreconditions = lpcd.GetInternalPreconditions();
            for (int i = 0; i < lInternalPreconditions.Count; i++)
            {
                AddInternalPrecondition(lInternalPreconditions[i]);
            }

            var rInternalPreconditions = rpcd.GetInternalPreconditions();
            for (int i = 0; i < rInternalPreconditions.Count; i++)
            {
                AddInternalPrecondition(rInternalPreconditions[i]);
            }
            expressions = string.Format("({0} && {1})", lpcd.expressions, rpcd.expressions);
        }

        public override bool Evaluate(MMWorkingData workingData)
        {
            // && skips the right operand when the left is false, so a right-hand leaf delegate may
            // not run.
            return GetChild<MMPrecondition>(0).Evaluate(workingData) && GetChild<MMPrecondition>(1).Evaluate(workingData);
        }
    }

    /// <summary>
    /// OR
    /// </summary>
    public class MMPreconditionOr : MMPreconditionBinary
    {
        public MMPreconditionOr(MMPrecondition lpcd, MMPrecondition rpcd) : base(lpcd, rpcd)
        {
            var lInternalPreconditions = lpcd.GetInternalPreconditions();
            for (int i = 0; i < lInternalPreconditions.Count; i++)
            {
                AddInternalPrecondition(lInternalPreconditions[i]);
            }

            var rInternalPreconditions = rpcd.GetInternalPreconditions();
            for (int i = 0; i < rInternalPreconditions.Count; i++)
            {
                AddInternalPrecondition(rInternalPreconditions[i]);
            }
            expressions = string.Format("({0} || {1})", lpcd.expressions, rpcd.expressions);
        }

        public override bool Evaluate(MMWorkingData workingData)
        {
            // || skips the right operand when the left is true.
            return GetChild<MMPrecondition>(0).Evaluate(workingData) || GetChild<MMPrecondition>(1).Evaluate(workingData);
        }
    }

    /// <summary>
    /// XOR
    /// </summary>
    public class MMPreconditionXOR : MMPreconditionBinary
    {
        public MMPreconditionXOR(MMPrecondition lpcd, MMPrecondition rpcd) : base(lpcd, rpcd)
        {
            var lInternalPreconditions = lpcd.GetInternalPreconditions();
            for (int i = 0; i < lInternalPreconditions.Count; i++)
            {
                AddInternalPrecondition(lInternalPreconditions[i]);
            }

            var rInternalPreconditions = rpcd.GetInternalPreconditions();
            for (int i = 0; i < rInternalPreconditions.Count; i++)
            {
                AddInternalPrecondition(rInternalPreconditions[i]);
            }
            expressions = string.Format("({0} ^ {1})", lpcd.expressions, rpcd.expressions);
        }

        public override bool Evaluate(MMWorkingData workingData)
        {
            // ^ on bools evaluates both operands every time and is true when exactly one of them
            // passes.
            return GetChild<MMPrecondition>(0).Evaluate(workingData) ^ GetChild<MMPrecondition>(1).Evaluate(workingData);
        }
    }

    /// <summary>
    /// 多条件评估工具类（单/多）
    /// </summary>
    public static class MMPreconditionHelper
    {
        public static MMPrecondition And(this MMPrecondition leafA, MMPrecondition leafB)
        {
            // Each call wraps its operands in a new node, so a.And(b).Or(c) evaluates as (a && b)
            // || c.
            return new MMPreconditionAnd(leafA, leafB);
        }

        public static MMPrecondition Or(this MMPrecondition leafA, MMPrecondition leafB)
        {
            return new MMPreconditionOr(leafA, leafB);
        }

        public static MMPrecondition Not(this MMPrecondition leafA)
        {
            return new MMPreconditionNot(leafA);
        }
    }
}
