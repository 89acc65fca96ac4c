/*
 * Names the event ids the adventure window handles and casts, each a CS_UI2UI, CS_UI2Battle or
 * CS_Logic2UI message id cast to int. UI2UI ids pass between windows, UI2Battle ids start fights,
 * and Logic2UI ids bring results the window refreshes from.
 */
namespace BELVOLOR
{
    /// <summary>
    /// Event ids UIAdventureWindow handles and casts, from the CS_* message tables.
    /// </summary>
    public static class WindowMessageId
    {
        public const int UIShowEventPopMsgId = (int)CS_UI2UI.MsgId.ADV_MOVE_GRID;
        public const int UIEnemyConfirmFightMsgId = (int)CS_UI2UI.MsgId.CONFIRM_FIGHT_MONSTER;
        public const int UIChangeModAdventure = (int)CS_UI2UI.MsgId.NOW_IN_ADV;
        /// <summary>
        /// Monster and boss each have a fast start and a normal start, four UI2Battle ids in all.
        /// </summary>
        public const int RequestFightMonster = (int)CS_UI2Battle.MsgId.START_FAST_ADV_MONSTER_FIGHT;
        public const int RequestFightBoss = (int)CS_UI2Battle.MsgId.START_FAST_ADV_BOSS_FIGHT;
        public const int confirmFightMonster = (int)CS_UI2Battle.MsgId.START_ADV_MONSTER_FIGHT;
        public const int confirmFightBoss = (int)CS_UI2Battle.MsgId.START_ADV_BOSS_FIGHT;
        /// <summary>
        /// A handler under any of these names receives the event of the MsgId on its right,
        /// whatever its own name suggests, since the match is by value.
        /// </summary>
        public const int AdvAttackGuardSuccess = (int)CS_Logic2UI.MsgId.UPDATE_ADV_FIGHTERS;
        public const int ReplyMoveGridSuccess = (int)CS_Logic2UI.MsgId.UNLOCK_GRID;
        public const int AdvanceAdventureEventSuccess = (int)CS_Logic2UI.MsgId.REFRESH_ADV_MAP_DATA;
        public const int ReplyAdvFightSuccess = (int)CS_Logic2UI.MsgId.GOTO_NEXT_ADV_MAP;
        public const int MoveToNextFloorSuccess = (int)CS_Logic2UI.MsgId.CLEAR_GRID_EVENT;
        public const int AdvRevivedHero = (int)CS_Logic2UI.MsgId.UPDATE_ADV_STAMINA;
        public const int AdvanAddHero = (int)CS_Logic2UI.MsgId.SET_ADV_FIGHTERS;
        public const int AdvanceAdventureTeamHeroSuccess = (int)CS_Logic2UI.MsgId.SAVE_ADV_TEAM_POS;
        public const int ResponseSceneLogicUpdateMod = (int)CS_Logic2UI.MsgId.REFRESH_TICKET_PURCHASE_REMAINTIME;
        public const int AdvFullyRecovered = (int)CS_Logic2UI.MsgId.RESTORE_ALL_STAMINA;
        public const int AdvAddStamina = (int)CS_Logic2UI.MsgId.CONFIRM_COMMON_ADV_EVENT;
        public const int AdvItemChanged = (int)CS_Logic2UI.MsgId.ADV_SMASH_RESULT;
        public const int ConfirmHeroSoulRevive = (int)CS_Logic2UI.MsgId.GET_ADV_ADD_HERO_PAGE_DATA;
    }
}
