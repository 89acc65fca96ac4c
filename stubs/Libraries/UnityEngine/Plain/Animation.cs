// Stand-in for UnityEngine's animation (Animator, AnimatorStateInfo, Animation, AnimationState): nothing moves; the Animator keeps the state it was told to play.
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        private int m_StateHash;

        public float speed { get; set; } = 1f;

        // CRC-32 of the UTF-8 name: the same name always gives the same hash.
        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in Encoding.UTF8.GetBytes(name ?? string.Empty))
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
            }
            return (int)~crc;
        }

        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            m_StateHash = stateNameHash;
        }

        // Without a controller a trigger leads nowhere.
        public void SetTrigger(int id)
        {
        }

        public void SetTrigger(string name)
        {
        }

        public void SetFloat(int id, float value)
        {
        }

        public bool IsInTransition(int layerIndex)
        {
            return false;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo(m_StateHash);
        }

        // No transition runs, so there is no next state.
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo(0);
        }
    }

    public struct AnimatorStateInfo
    {
        private readonly int m_FullPath;

        internal AnimatorStateInfo(int fullPath)
        {
            m_FullPath = fullPath;
        }

        public int fullPathHash { get { return m_FullPath; } }
    }

    // The legacy animation component: enumerates its states (none for a blank object).
    public class Animation : Behaviour, IEnumerable
    {
        private readonly List<AnimationState> m_States = new List<AnimationState>();

        public IEnumerator GetEnumerator()
        {
            return m_States.GetEnumerator();
        }
    }

    public class AnimationState
    {
        public float speed { get; set; } = 1f;
    }
}
