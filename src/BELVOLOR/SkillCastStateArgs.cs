/*
 * Message args announcing a skill cast-state change for a user hero and user id, passed to the
 * base with 4 and "Battle2UI".
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 技能释放状态变更
    /// </summary>
    public class SkillCastStateArgs : MMMessageEventArgs
    {
        public SkillCastStateEnum State;
        public int UserHeroId;
        public string UserId;

        public SkillCastStateArgs(SkillCastStateEnum state, int userHeroId, string userId) : base(4, "Battle2UI")
        {
            State = state;
            UserHeroId = userHeroId;
            UserId = userId;
        }
    }
}
