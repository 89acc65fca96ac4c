namespace BELVOLOR
{
    /// <summary>
    /// Audio and UI2Battle ids AudioManager handles, from the CS_* message tables.
    /// </summary>
    public enum EVENTID
    {
        Event_BGM_Changed = (int)CS_Audio.MsgId.CHANGE_BGM_AUDIO_VALUE,
        Event_AllAudio_Changed = (int)CS_Audio.MsgId.CHANGE_ALL_AUDIO_VALUE,
        Event_RemveTranUI = (int)CS_UI2Battle.MsgId.DISABLE_BATTLE_SOUND,
        Event_AddTranUI = (int)CS_UI2Battle.MsgId.ENABLE_BATTLE_SOUND,
    }
}
