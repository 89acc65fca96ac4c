/*
 * Cooldown event args: BaseSkill creates one per skill in Attach and rewrites CDRemain and CDTime
 * before each dispatch, so the same object is sent every time.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 技能CD更新事件
    /// </summary>
    public class SkillCooldownArgs : MMMessageEventArgs
    {
        public int SkillId;
        public string UserUId;
        public int UserHeroId;
        public int CDRemain;
        public int CDTime;

        public SkillCooldownArgs(int nSkillId, int nUserHeroId, string strUserUId) : base(1, "Battle2UI")
        {
            SkillId = nSkillId;
            UserHeroId = nUserHeroId;
            UserUId = strUserUId;
        }
    }
}
