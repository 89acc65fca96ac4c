namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids of the training team popups, from CS_UI2UI.MsgId.
    /// </summary>
    public enum UIMsgRef
    {
        CHOOSETRAINTEAMHERO = (int)CS_UI2UI.MsgId.CHOOSE_TRAIN_HERO,
        PRESS_POSITION_BUTTON = (int)CS_UI2UI.MsgId.PRESS_POSITION_BUTTON,
        CHANGESKILLORDER = (int)CS_UI2UI.MsgId.SAVE_TRAIN_HERO_SKILL_POS,
        CHANGETRAINTEAM_MY = (int)CS_UI2UI.MsgId.SAVE_TRAIN_MY_TEAM_SUCCESS,
        CHANGETRAINTEAM_ENEMY = (int)CS_UI2UI.MsgId.SAVE_TRAIN_ENEMY_TEAM_SUCCESS,
    }
}
