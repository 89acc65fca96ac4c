/*
 * Holds a single skill id for one sandbox skill slot.
 */
using BELVOLOR;
using Google.Protobuf.Collections;


namespace FensaVel.Sandbox
{
    public class SkillSlot
    {
        public int nSkillID;
    }
}
