/*
 * Holds a user's progress on one privilege badge: its id, level and experience value.
 */
namespace BELVOLOR
{
    public class UserPbData
    {
        public int PbId;
        public int PbLevel;
        public int PbExpValue;
    }
}
