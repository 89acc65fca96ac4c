namespace BELVOLOR
{
    /// <summary>
    /// Event ids of the fight windows, from the CS_* message tables.
    /// </summary>
    public static class EnumMJClientToClientMessageId
    {
        public const int MCM_Change_AutoFight_State_To_World = (int)CS_UI2Battle.MsgId.CHANGE_AUTO_FIGHT_STATE;
        public const int MCM_Change_FightSpeed_State_To_World = (int)CS_UI2Battle.MsgId.CHANGE_FIGHT_SPEED;
        public const int MCM_Tutorial_Continue = (int)CS_Tutorial.MsgId.CONTINUE_CHECK;
        public const int MCM_UIParticleEmitHandle = (int)CS_UI2Battle.MsgId.ENABLE_BATTLE_SOUND;
        public const int MCM_BattleParticleEmitHandle = (int)CS_UI2Battle.MsgId.DISABLE_BATTLE_SOUND;
    }
}
