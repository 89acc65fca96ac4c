/*
 * Contract for cacheable objects: a settable flag that records whether the object is currently
 * held in a pool.
 */
using UnityEngine;

namespace BELVOLOR
{
    public interface ICacheItem
    {
        /// <summary>
        /// 是否被缓存
        /// </summary>
        bool IsPooled { get; set; }
    }
}
