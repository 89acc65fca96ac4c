/*
 * Pool creates one shared ClockPool the first time it is read and hands back that same instance on
 * every later read.
 */
using UnityEngine;

namespace BELVOLOR
{
    //缓存池
    public partial class ClockPool
    {
        private static ClockPool _pool = null;
        public static ClockPool Pool
        {
            get
            {
                if(_pool == null)
                {
                    _pool = new ClockPool();
                }

                return _pool;
            }
        }
    }
}
