/*
 * Keeps a map from child transforms to the parent each was recorded under, so children can be
 * moved off a parent before either of them is released. Releasing a parent moves every child
 * recorded under it to the EffectManager root and forgets them. Releasing a child moves it to that
 * root and removes its entry. Recording under the effect root itself is skipped, since that is
 * where released children end up anyway.
 */
using UnityEngine;
using System.Collections.Generic;

namespace BELVOLOR
{
    /// <summary>
    /// 管理父子类
    /// 让子类transform保留对父类的引用，父类释放时缓存子类的parent
    /// 避免父类释放造成引用空指针
    /// </summary>
	public class TransformManager : MMLib.HUSingleton<TransformManager>
	{
        // key为子类对象，value为父类对象
        // 父类释放时会清理子类
        // 子类释放时会从子类字典里清理
        protected Dictionary<Transform, Transform> m_ChildMapParentTransDict = new Dictionary<Transform, Transform>(1000);
        /// <summary>
        /// A reusable buffer, cleared at the start of each parent release, that collects the
        /// children to remove after the dictionary has been walked.
        /// </summary>
        protected HashSet<Transform> m_CacheHashSet = new HashSet<Transform>();

        public void RecordParent(GameObject child, Transform parent)
        {
            if (child == null)
            {
                return;
            }
            RecordParent(child.transform, parent);
        }
        public void RecordParent(Transform child, Transform parent)
        {
            if (child == null)
            {
                return;
            }

            // 没有parent用effectmanager的parent
            if (parent == MMLib.HUSingleton<EffectManager>.Instance.EffectRoot)
            {
                return;
            }

            // Uses the indexer, so recording the same child again replaces its earlier parent
            // instead of throwing.
            m_ChildMapParentTransDict[child] = parent;
        }
        /// <summary>
        /// 父类被回收时，先把子类转移走，父类再回收
        /// </summary>
        /// <param name="parent"></param>
        public void CleanChildWhenParentRelease(Transform parent)
        {
            Transform effectParent = MMLib.HUSingleton<EffectManager>.Instance.EffectRoot;
            m_CacheHashSet.Clear();
            // Removal is deferred to the second loop, because changing a Dictionary while
            // enumerating it throws InvalidOperationException.
            foreach (KeyValuePair<Transform , Transform> kv in m_ChildMapParentTransDict)
            {
                Transform curTrans = kv.Key;
                if (kv.Value == parent)
                {
                    curTrans.SetParent(effectParent);
                    m_CacheHashSet.Add(curTrans);
                }
            }
            foreach (Transform trans in m_CacheHashSet)
            {
                m_ChildMapParentTransDict.Remove(trans);
            }
        }
        /// <summary>
        /// 子类被回收时，先将子类父节点转移到svr effectRoot，再回收对象
        /// </summary>
        /// <param name="child"></param>
        public void CleanChildWhenChildRelease(Transform child)
        {
            Transform effectParent = MMLib.HUSingleton<EffectManager>.Instance.EffectRoot;
            // The child is reparented even when it was never recorded, so it is detached from its
            // current parent in every case.
            child.SetParent(effectParent);

            if (m_ChildMapParentTransDict.ContainsKey(child))
            {
                m_ChildMapParentTransDict.Remove(child);
            }
        }

        public void CleanChildWhenChildRelease(GameObject child)
        {
            if (child == null)
            {
                return;
            }
            CleanChildWhenChildRelease(child.transform);
        }
    }
}
