/*
 * Wraps one fight record for the loop scroll, which sizes each line by the fixed value 146
 * returned from GetSize.
 */
using MMLib.UI;
using UnityEngine.UI;
namespace BELVOLOR
{
    public class SeniorFightRecordLineLoopData : LoopScrollBaseData
    {
        public SeniorArenaFightRecordData data;

        public SeniorFightRecordLineLoopData(SeniorArenaFightRecordData data)
        {
            this.data = data;
        }

        public override float GetSize()
        {
            return 146f;
        }
    }
}
