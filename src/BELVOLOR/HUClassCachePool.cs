/*
 * Marked obsolete. This pool never removes items. Spawn scans the list for the first item flagged
 * IsPooled; if none is free and bCreateIfEmpty is true, it creates and appends a new one. It then
 * clears the flag on whatever it returns. Recycle only sets the flag back. The max count sizes the
 * initial capacity and the Preload batch but does not cap growth.
 */
using System;
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    [System.Obsolete("废弃")]
    public class HUClassCachePool<T> where T : class, ICacheItem, new()
    {
        protected List<T> m_PoolStack;
        protected int m_nMaxCount;
        public HUClassCachePool(int maxCount)
        {
            m_nMaxCount = maxCount;
            m_PoolStack = new List<T>(maxCount);
        }
        public T Spawn(bool bCreateIfEmpty = true)
        {
            T data = default(T);
            // 循环查找空闲节点
            foreach (T item in m_PoolStack)
            {
                if (item != null && item.IsPooled)
                {
                    data = item;
                    break;
                }
            }
            // With bCreateIfEmpty false and no free item, the method returns null.
            if (data == null && bCreateIfEmpty)
            {
                data = new T();
                m_PoolStack.Add(data);
            }
            if (data != null)
            {
                data.IsPooled = false;
            }
            return data;
        }
        public bool Recycle(T obj)
        {
            if (obj == null)
                return false;
            // Contains is a linear scan. Objects this pool did not create are logged and rejected
            // rather than adopted.
            if (!m_PoolStack.Contains(obj))
            {
                MMLogger.LogError("缓存池中不存在: " + obj.ToString());
                return false;
            }
            obj.IsPooled = true;
            return true;
        }
        public void Preload()
        {
            for (int i = 0; i < m_nMaxCount; i++)
            {
                T obj = new T();
                obj.IsPooled = true;
                m_PoolStack.Add(obj);
            }
        }
    }
}
