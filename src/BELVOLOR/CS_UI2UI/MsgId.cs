/*
 * Names 122 integer identifiers valued 0 to 121 by declaration order alone, since no member is
 * given an explicit number. Blank lines and the inline comment only group members and leave
 * numbering untouched. A member's value therefore depends on its position: inserting one mid-list
 * renumbers everything below it, while appending after the last member keeps existing values.
 */
namespace BELVOLOR
{
    namespace CS_UI2UI
    {
        public enum MsgId
        {
            /// <summary>
            /// First member, so its value is 0, which is also default(MsgId).
            /// </summary>
            SHOW_FRAG_SUMMON_TIP,
            SHOW_HERO_DETAIL_TIP,
            HERO_DETAIL_SELECT_ICON,
            SHOW_EQUIPREPLACE_TIP,
            FIGHT_TEAM_SAVE_SUCCESS,
            SELECT_EQUIPENHANCE_FILTER,
            SHOW_SKILL_TIP,
            SELECT_ENHANCECOST_EQUIP,
            SELECT_HEROTYPE_FILTER,
            SELECT_HERONATION_FILTER,
            SHOW_TAVERN_HERO_DETAIL,
            CHOOSE_FIGHT_HERO,
            CHOOSE_TEAM_POS_HERO,
            PRESS_POSITION_BUTTON,
            CHOOSE_RESOLVE_HERO,
            CHOOSE_RESOLVE_EQUIP,
            CHOOSE_CONVERT_EQUIP,
            PRESS_RESOLVE_POSITION_BUTTON,
            BUY_SHOPITEM,
            TURNTO_SHOP_PAGE,
            CHOOSE_MATERIAL_SELECT_PAGE,
            CHOOSE_EQUIP_STARUP_MATERIAL_SELECT_PAGE,
            CHOOSE_MATERIAL_HERO, 
            CHOOSE_MATERIAL_EQUIP,
            CHECK_MATERIAL_HERO_LIST,
            CHECK_MATERIAL_EQUIP_LIST,
            USER_ICON_SELECTED,
            CHECK_MAIL_DETAIL,
            CHALLENGE_INSTANCE,
            /// <summary>
            /// Value 29, the end of the first unbroken run of members.
            /// </summary>
            RUSH_INSTANCE,

            CHOOSE_CHAT_EMOTION,
            /// <summary>
            /// Value 31; CS_NewLogic2UI has a member with the same name at 15, and the two enum
            /// types cannot be mixed without a cast.
            /// </summary>
            NEW_CHAT_REDDOT,

            PRESS_AlTAR_POSITION_BUTTON,

            CASTLE_GO_TO_PAGE,
            ACTIVITY_GO_TO_PAGE,
            CARNIVAL_GOTO_PAGE,

            ACTIVITY_TIME_CHECK,
            GOLD_GET_FALSE,
            CHOOSE_ADV_HERO_CHANGE_MATERIAL,

            NOW_IN_CASTLE,
            NOW_IN_FIGHT,
            NOW_IN_HERO,
            NOW_IN_ADV,

            /// <summary>
            /// Value 43, with the matching _UP member right after it at 44.
            /// </summary>
            HERO_LEVEL_UP_BTN_DOWN,
            HERO_LEVEL_UP_BTN_UP,

            FIGHT_SKILL_BTN_DOWN,
            FIGHT_SKILL_BTN_UP,

            SET_HERO_POS,
            HERO_SELECTED,
            HERO_ICON_SELECTED,

            ADV_ADD_HERO_TO_TEAM,
            ADV_REVERT_ADD_HERO,
            SPEC_ICON_SELECTED,

            ADV_MOVE_GRID,
            CONFIRM_FIGHT_MONSTER,
            CHOOSE_HERO_CHANGE_HERO,
            CHOOSE_HERO_CHANGE_HERO_ADV,
            SELECT_HERO_TO_CHANGE,
            CHOOSE_ADVANCED_HERO_CHANGE_HERO,
            CHOOSE_ADVANCED_HERO_CHANGE_TARGET_HERO,
            CHOOSE_ADVANCED_HERO_CHANGE_MATERIAL,
            CHOOSE_DIAMOND_HERO_CHANGE_HERO,

            REPLAY_SHOW_HALO,

            SET_ACTIVITY_LEFT_TIME,

            /// <summary>
            /// The eight members from here to DRAG_HERO_MODEL_END hold the contiguous values 64 to
            /// 71, so reordering inside this block changes those numbers.
            /// </summary>
            DRAG_SKILL_BEGIN,
            DRAGING_SKILL,
            DRAG_SKILL_END,
            ENABLE_SKILL,
            DISABLE_SKILL,
            DRAG_HERO_MODEL_BEGIN,
            DRAGING_HERO_MODEL,
            DRAG_HERO_MODEL_END,

            //Guild
            CHOOSE_GUILD_TECH,
            /// <summary>
            /// Value 73; CHOOSE_GUILD_TECH, just above under the Guild comment, takes 72.
            /// </summary>
            CHOOSE_GUILD_ICON,
            CHOOSE_GUILD_BOSS,
            SERVER_SELECTED,
            PRESS_GUILD_BATTLE_RANK_ITEM,
            CHOOSE_GUILD_BATTLE_REPLAY_PAGE,
            CHOOSE_GUILD_BATTLE_MEMBER,

            CHOOSE_DELETE_FRIEND,
            SHOW_WARRIOR_HERO_TIP,
            CLOSE_WARRIOR_HERO_TIP,
            SHOW_WARRIOR_REWARD_END,

            USER_ICON_FRAME_SELECTED,

            HIDE_FIX_TOP_MENU,
            SHOW_FIX_MENU,

            EQUIP_ATTRI_LOCK_CHANGE,

            LANGUAGE_SELECTED,
            EQUIP_SCREEN_BY_SUIT,

            HERO_IN_ATTACK_POWER_UPDATE,

            HERO_COMMENT_GET_NEXT_PAGE,

            SHOW_BOX_OPEN_TIP,

            HERO_TEAM_REC_GET_NEXT_PAGE,

            LEAVE_HIGH_STAR_HERO_PAGE,

            CHOOSE_RESOURCE_DIC_TAB,
            GOTO_RESOURCE_DIC_VALUE,

            CHOOSE_AUTOARENA_DISTRICT_TAG,

            CHOOSE_EQUIP_BAG_FILTER,

            CHOOSE_TRAIN_HERO,
            SAVE_TRAIN_HERO_SKILL_POS,
            /// <summary>
            /// Value 100, between CHOOSE_TRAIN_HERO and SAVE_TRAIN_HERO_SKILL_POS at 98 and 99 and
            /// SAVE_TRAIN_ENEMY_TEAM_SUCCESS at 101.
            /// </summary>
            SAVE_TRAIN_MY_TEAM_SUCCESS,
            SAVE_TRAIN_ENEMY_TEAM_SUCCESS,

            SELECT_NEW_TARGET_SUIT,

            KANBAN_ICON_SELECTED,
            CHANGE_KANBAN,

            CHOOSE_BATTLE_PET,
            CHOOSE_ADV_BATTLE_PET,
            CHOOSE_AUTOARENA_BATTLE_PET,

            SHOW_SRE_ITEM_NEXT_PAGE,

            TIP_HERO_ICON_SELECTED,
            TIP_HERO_SELECTED,
            TIP_SPEC_ICON_SELECTED,
            CHECK_PRIVILEGE_BADGE,

            /// <summary>
            /// Value 113, opening the run of five SENIOR_ARENA members that ends at 117.
            /// </summary>
            SENIOR_ARENA_HERO_LEAVE_TEAM,
            CHOOSE_SENIOR_ARENA_TEAM_POS,
            CHOOSE_SENIOR_ARENA_BATTLE_PET,
            SENIOR_ARENA_OPEN_PET_CHOOSE,
            SENIOR_ARENA_UPDATE_SKILL_ORDER,

            GODDESS_HERO_SELECTED,
            GODDESS_BOX_UNLOCK,
            GODDESS_OPEN_SELECT_HERO_POPUP,

            /// <summary>
            /// Last member at 121; a member appended after it would become 122.
            /// </summary>
            GODDESS_BOX_CD_CLEAR,
        }
    }
}
