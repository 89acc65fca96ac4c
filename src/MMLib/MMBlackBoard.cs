/*
 * Stores named values under string keys, each key holding one BlackBoardData entry with separate
 * slots for an object, an int, a long and a Vector3. Each Write method creates the entry on first
 * use and later updates only its own slot, and each Get method reads only its matching slot. A
 * value must therefore be read back with the getter paired with its writer. LockInfo and
 * UnlockInfo toggle a per-entry flag that blocks later WriteInfo updates.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MMLib
{
    public class MMBlackBoard
    {
        public string BlackBoardName;
        private Dictionary<string, BlackBoardData> _blackBoardDatas = new Dictionary<string, BlackBoardData>();

        public MMBlackBoard(string name)
        {
            BlackBoardName = name;
        }

        public MMBlackBoard() { }

        /// <summary>
        /// A new key creates the entry. An existing key is updated through SetValue, so if that
        /// entry is locked it keeps its old object and an error is logged.
        /// </summary>
        public void WriteInfo(string key, object value)
        {
            if (_blackBoardDatas.ContainsKey(key))
                _blackBoardDatas[key].SetValue(value);
            else
                _blackBoardDatas.Add(key, new BlackBoardData(value));
        }


        /// <summary>
        /// Shares keys with the other writers but fills only the int slot: after WriteInt("hp", 5)
        /// and WriteInfo("hp", "x"), GetInt("hp") still returns 5 and GetInfo&lt;string&gt;("hp")
        /// returns "x".
        /// </summary>
        public void WriteInt(string key, int value)
        {
            if (_blackBoardDatas.ContainsKey(key))
                _blackBoardDatas[key].SetIntValue(value);
            else
                _blackBoardDatas.Add(key, new BlackBoardData(value));
        }

        public int GetInt(string key, int defaultValue = 0)
        {
            if (_blackBoardDatas.ContainsKey(key))
                return _blackBoardDatas[key].GetIntValue();
            // A missing key reads as the default (0 unless given), the same as a stored 0, so
            // callers cannot tell the two apart here.
            return defaultValue;
        }
        
        public void WriteLong(string key, long value)
        {
            if (_blackBoardDatas.ContainsKey(key))
                _blackBoardDatas[key].SetLongValue(value);
            else
                _blackBoardDatas.Add(key, new BlackBoardData(value));
        }

        public long GetLong(string key)
        {
            if (_blackBoardDatas.ContainsKey(key))
                return _blackBoardDatas[key].GetLongValue();
            return 0;
        }

        public void WriteVector3(string key, Vector3 value)
        {
            if (_blackBoardDatas.ContainsKey(key))
                _blackBoardDatas[key].SetVector3(value);
            else
                _blackBoardDatas.Add(key, new BlackBoardData(value));
        }

        /// <summary>
        /// A missing key returns Vector3.one, not Vector3.zero, so a miss looks the same as a
        /// stored (1, 1, 1).
        /// </summary>
        public Vector3 GetVector3(string key)
        {
            if (_blackBoardDatas.TryGetValue(key, out var data))
                return data.GetVectorValue();
            return Vector3.one;
        }

        /// <summary>
        /// The stored object is cast to T, so a T the value cannot be cast to throws
        /// InvalidCastException. A missing key returns defaultValue without any cast.
        /// </summary>
        public T GetInfo<T>(string key,T defaultValue = default(T))
        {
            if (_blackBoardDatas.ContainsKey(key))
                return _blackBoardDatas[key].GetValue<T>();
            return defaultValue;
        }

        /// <summary>
        /// Locking only marks an entry that already exists. A missing key just logs a warning and
        /// creates nothing, so a lock must come after the first write.
        /// </summary>
        public void LockInfo(string key)
        {
            if (_blackBoardDatas.ContainsKey(key))
            {
                _blackBoardDatas[key].LockData();
            }
            else
            {
                MMLogger.LogWarning("the key to lock does not exist");
            }
        }

        public void UnlockInfo(string key)
        {
            if (_blackBoardDatas.ContainsKey(key))
            {
                _blackBoardDatas[key].UnlockData();
            }
            else
            {
                MMLogger.LogWarning("the key to unlock does not exist!");
            }
        }

        /// <summary>
        /// Every entry is dropped, locked ones included.
        /// </summary>
        public void Clear()
        {
            _blackBoardDatas.Clear();
        }

        public void RemoveInfo(string key)
        {
            if (_blackBoardDatas.ContainsKey(key))
                _blackBoardDatas.Remove(key);
        }

        /// <summary>
        /// A new entry fills only the slot its constructor is given and starts unlocked. The other
        /// slots stay at their type defaults: null, 0, 0 and Vector3.zero.
        /// </summary>
        class BlackBoardData
        {
            private object _value;
            private int _intValue;
            private long _longValue;
            private bool _isLocked;
            private Vector3 _vector3Value;
            
            public BlackBoardData(object v)
            {
                _value = v;
                _isLocked = false;
            }

            public BlackBoardData(int value)
            {
                _intValue = value;
                _isLocked = false;
            }

            public BlackBoardData(long value)
            {
                _longValue = value;
                _isLocked = false;
            }

            public BlackBoardData(Vector3 value)
            {
                _vector3Value = value;
                _isLocked = false;
            }

            public void SetValue(object v)
            {
                // The lock flag is read here; the int, long and Vector3 setters do not read it.
                if (_isLocked)
                {
                    Debug.LogError("this blackboard data is locked now, try update it later");
                    return;
                }

                _value = v;
            }

            public void SetIntValue(int value)
            {
                _intValue = value;
            }

            public void SetVector3(Vector3 vector)
            {
                _vector3Value = vector;
            }

            public void SetLongValue(long value)
            {
                _longValue = value;
            }

            public T GetValue<T>()
            {
                return (T)_value;
            }

            public int GetIntValue()
            {
                return _intValue;
            }

            public long GetLongValue()
            {
                return _longValue;
            }

            public Vector3 GetVectorValue()
            {
                return _vector3Value;
            }

            public void LockData()
            {
                _isLocked = true;
            }

            public void UnlockData()
            {
                _isLocked = false;
            }
        }
    }
}
