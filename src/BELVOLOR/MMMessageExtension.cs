/*
 * Groups the bag window's ids by the table each comes from, with one nested class per table:
 * UI2UI, Logic2UI and NewLogic2UI. Several Logic2UI ids are shared with other classes' constants,
 * such as GET_NEW_REWARD, so a bag handler on that id runs for every cast of it on that channel.
 */
namespace BELVOLOR
{
    /// <summary>
    /// Event ids UIBagWindow handles, from the CS_* message tables.
    /// </summary>
    public static class MMMessageExtension
    {
        public static class UI2UIMsgID
        {
            public const int UIBagSuitSelectButtonClick = (int)CS_UI2UI.MsgId.EQUIP_SCREEN_BY_SUIT;
            public const int EQUIP_BAG_FILTER_SELECT = (int)CS_UI2UI.MsgId.CHOOSE_EQUIP_BAG_FILTER;
        }

        public static class Logic2UIMsgID
        {
            /// <summary>
            /// The names here don't always match the entries: ADD_FRAG_MSG is HERO_BREAK_DOWN and
            /// ADD_PETFRAG_BOX_MSG is GET_ALL_MAIL_REWARDS, so trace a sender by the enum entry,
            /// not the name.
            /// </summary>
            public const int ADD_FRAG_MSG = (int)CS_Logic2UI.MsgId.HERO_BREAK_DOWN;
            public const int EQUIP_ADD_LIST_UPDATE_MSG = (int)CS_Logic2UI.MsgId.MAKE_EQUIP_CONVERT;
            public const int ADD_EQUIP_MSG = (int)CS_Logic2UI.MsgId.EQUIP_EXCHANGE_MAKE;
            public const int ADD_ITEM_MSG = (int)CS_Logic2UI.MsgId.GET_NEW_REWARD;
            public const int ADD_EQUIP_BOX_MSG = (int)CS_Logic2UI.MsgId.BOX_OPEN_RESULT;
            public const int ADD_PETFRAG_BOX_MSG = (int)CS_Logic2UI.MsgId.GET_ALL_MAIL_REWARDS;
            public const int ADD_HANGUP_BOX_MSG = (int)CS_Logic2UI.MsgId.HANG_UP_BOX_OPEN_RESULT;
            public const int RESOLVE_SUCCESS_MSG = (int)CS_Logic2UI.MsgId.EQUIP_BREAK_DOWN;
            public const int EQUIP_BGA_EXPAND_MSG = (int)CS_Logic2UI.MsgId.EQUIP_CAP_EXTENDED;
            public const int REMIND_FRAG_UPDATE_MSG = (int)CS_Logic2UI.MsgId.GET_FRAG_HERO_RESULT;
        }

        /// <summary>
        /// These two share their entries with NewLogicEvent.NewFragmentChange and
        /// NewEquipBoxStateUpdate, so one cast matches both classes' names.
        /// </summary>
        public static class NewLogic2UIMsgID
        {
            public const int NEW_FRAG_UPDATE_MSG = (int)CS_NewLogic2UI.MsgId.FRAG_NEW_CHANGE;
            public const int NEW_EQUIP_BOX_UPDATE_MSG = (int)CS_NewLogic2UI.MsgId.EQUIP_BOX_NEW_CHANGE;
        }
    }
}
