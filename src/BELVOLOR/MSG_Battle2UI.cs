/*
 * Names the CS_Battle2UI ids the fight window reacts to: skill energy, cooldown and ready state,
 * the challenge clock, the cloud status and the pet energy.
 */
namespace BELVOLOR
{
    /// <summary>
    /// Battle2UI ids UIFightWindow handles, from CS_Battle2UI.MsgId.
    /// </summary>
    public static class MSG_Battle2UI
    {
        public const int SKILL_ENERGY_UPDATE = (int)CS_Battle2UI.MsgId.UPDATE_ENERGY;
        public const int SKILL_COOLDOWN = (int)CS_Battle2UI.MsgId.UPDATE_COOL_DOWN;
        public const int SKILL_READY_STATE = (int)CS_Battle2UI.MsgId.SET_SKILL_STATE;
        public const int MMSG_Battle2UI_UpdateTime = (int)CS_Battle2UI.MsgId.UPDATE_CHALLENGE_LEFT_TIME;
        public const int MMSG_Fight_CloudChange = (int)CS_Battle2UI.MsgId.SET_CLOUD_STATUS;
        public const int MMSG_Battle2UI_UpdatePetEnergy = (int)CS_Battle2UI.MsgId.UPDATE_PET_ENERGY;
    }
}
