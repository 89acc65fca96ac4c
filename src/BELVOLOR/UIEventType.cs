/*
 * Gives the hero detail and activity list windows plain int event ids, each one CS_UI2UI or
 * CS_Logic2UI message id cast to int. Being const, each value is copied into the code that uses it
 * when that code is built.
 */
namespace BELVOLOR
{
    /// <summary>
    /// Event ids UIHeroDetailWindow and UIListActivity use, from the CS_* message tables.
    /// </summary>
    public static class UIEventType
    {
        /// <summary>
        /// The first six ids come from the UI2UI table and the rest from Logic2UI; the cast keeps
        /// only the number, not which table it came from.
        /// </summary>
        public const int Tip = (int)CS_UI2UI.MsgId.SHOW_HERO_DETAIL_TIP;
        public const int IconJumpIn = (int)CS_UI2UI.MsgId.HERO_DETAIL_SELECT_ICON;
        public const int LevelUpBtnDown = (int)CS_UI2UI.MsgId.HERO_LEVEL_UP_BTN_DOWN;
        public const int LevelUpBtnUp = (int)CS_UI2UI.MsgId.HERO_LEVEL_UP_BTN_UP;
        /// <summary>
        /// CLOSESELFWINDOW and SET_ACTIVITY_TIME hold the same values as
        /// UIMsgId.RefreshCurrentPageData and UIMsgId.SetActivityTime, so a handler registered
        /// under either name receives the same event.
        /// </summary>
        public const int CLOSESELFWINDOW = (int)CS_UI2UI.MsgId.ACTIVITY_TIME_CHECK;
        public const int SET_ACTIVITY_TIME = (int)CS_UI2UI.MsgId.SET_ACTIVITY_LEFT_TIME;
        public const int UpdateHiton = (int)CS_Logic2UI.MsgId.HERO_CHANGE_LOCK_STATE;
        public const int HeroLevelUp = (int)CS_Logic2UI.MsgId.HERO_LEVEL_UP;
        public const int HeroEquipmentWore = (int)CS_Logic2UI.MsgId.HERO_TAKE_OFF_ALL_EQUIP;
        public const int HeroEquipmentChanged = (int)CS_Logic2UI.MsgId.HERO_CHANGE_EQUIP;
        public const int HeroEquipmentUpgrade = (int)CS_Logic2UI.MsgId.ENHANCE_EQUIP_SUCCESS;
        public const int HeroEquipmentRemoved = (int)CS_Logic2UI.MsgId.HERO_TAKE_OFF_EQUIP;
        public const int HeroEquipmentRest = (int)CS_Logic2UI.MsgId.HERO_WEAR_EQUIP_AUTO;
        public const int RW_HeroStarUp = (int)CS_Logic2UI.MsgId.HERO_STAR_UP_SUCCESS;
        public const int UnlockHeroEquipSuitPos = (int)CS_Logic2UI.MsgId.EQUIP_LOCK_ACTION_SUCCESS;
        public const int HeroStarUp = (int)CS_Logic2UI.MsgId.HERO_RANK_UP;
        public const int ArtifactLevelUpPass = (int)CS_Logic2UI.MsgId.ARTIFACT_CHANGE;
        public const int EquipChoiceRaised = (int)CS_Logic2UI.MsgId.EQUIP_REBUILD_SUCCESS;
        public const int HeroBattleAttr = (int)CS_Logic2UI.MsgId.RELOAD_HERO_TRAITS;
        public const int UR_HeroStarUp = (int)CS_Logic2UI.MsgId.HERO_ENGRAVING_LEVEL_UP;
    }
}
