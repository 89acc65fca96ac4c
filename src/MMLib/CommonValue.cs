/*
 * Generic base that keeps a protected array of T and exposes a parameterless change event.
 */
using System;
using UnityEngine;

namespace MMLib
{
    //通用值类型 
    //继承此类,即可实现值读取,改动通知
    public class CommonValue<T>
    {
        protected T[] m_ValueArray;

        public event System.Action OnValueChangeEvent;
    }
}
