/*
 * Empty virtual hooks for subclasses: load content from a Transform, take a data array with an
 * index, and refresh from a single data entry.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MMLib
{
    public abstract class LoopMonoBase
    {
        public virtual void ReloadContent(Transform trans)
        {
        }

        /// <summary>
        /// 外部参数传递进来
        /// </summary>
        public virtual void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
        }

        /// <summary>
        /// 具体刷新方法
        /// </summary>
        public virtual void Refresh(LoopScrollBaseData data)
        {
        }
       
    }


}
