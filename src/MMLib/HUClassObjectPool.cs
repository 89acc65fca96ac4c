/*
 * Reuses instances of T through a stack. Spawn pops a pooled object or creates a new one. Recycle
 * pushes an object back unless it is null, already pooled, or the pool is full. Preload pushes
 * m_nMaxCount new objects on top of whatever is already pooled. m_nNoRecycleCount counts objects
 * that have been handed out and not yet returned.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MMLib
{
    // 标准的对象池 当发现被回收的对象已在池中时会报警
    public class HUClassObjectPool<T> where T : class, new()
    {
   
        protected Stack<T> m_PoolStack;
        protected int m_nMaxCount;
        protected int m_nNoRecycleCount;

        public int NoRecycleCount { get { return m_nNoRecycleCount; } }

        public HUClassObjectPool(int maxCount)
        {
            m_nMaxCount = maxCount;
            // The Stack constructor throws on a negative capacity, so the capacity is clamped to
            // zero.
            m_PoolStack = new Stack<T>(Math.Max(maxCount, 0));
            m_nNoRecycleCount = 0;
        }

        public T Spawn(bool bCreateIfEmpty = true)
        {
            T obj = null;
            if (m_PoolStack.Count > 0)
            {
                obj = m_PoolStack.Pop();
                m_nNoRecycleCount++;
            }
            else if (bCreateIfEmpty)
            {
                obj = new T();
                m_nNoRecycleCount++;
            }

            return obj;
        }

        public bool Recycle(T obj)
        {
            if (null == obj)
            {
                return false;
            }

            if (m_PoolStack.Contains(obj))
            {
                MMLogger.LogError("缓存池重复回收: " + obj.ToString());
                return false;
            }

            // The count drops before the capacity check, so an object thrown away by a full pool
            // still counts as returned. A max count of zero or less means the pool has no size
            // limit.
            m_nNoRecycleCount--;
            if ((m_nMaxCount > 0) && (m_PoolStack.Count >= m_nMaxCount))
                return false;

            m_PoolStack.Push(obj);

            return true;
        }

        public void Preload()
        {
            for (int nIndex = 0; nIndex < m_nMaxCount; ++nIndex)
            {
                T obj = new T();
                m_PoolStack.Push(obj);
            }
        }
    }
}
