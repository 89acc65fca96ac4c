/*
 * The drag component's per-tick logic entry, which receives the elapsed time in whole
 * milliseconds.
 */
using TrueSync;

namespace BELVOLOR
{
    //更新
    public partial class DragManager : IActorComponent
    {
        public void LogicUpdate(int iDeltaTimeMillSec)
        {

        }
    }
}
