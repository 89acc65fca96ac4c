using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// Message ids of the "TextPopup" channel that PopupListener answers with a way to get more.
    /// </summary>
    public static class TextPopupEventArgs
    {
        public enum EventType
        {
            GameResNotEnough = CS_TextPopup.MsgId.NOT_ENOUGH_GOLD,
            DiamondNotEnough = CS_TextPopup.MsgId.NOT_ENOUGH_DIAMOND,
            NotEnoughItem = CS_TextPopup.MsgId.NOT_ENOUGH_ITEM,
        }
    }

    /// <summary>
    /// Message ids of the "NewLogic2UI" channel that NewLogicManager casts when a new-item badge changes.
    /// </summary>
    public static class NewLogicManager2UIEventArgs
    {
        public enum EventType
        {
            Fragment = CS_NewLogic2UI.MsgId.FRAG_NEW_CHANGE,
            EquipBox = CS_NewLogic2UI.MsgId.EQUIP_BOX_NEW_CHANGE,
            DailySign = CS_NewLogic2UI.MsgId.DAILY_SIGN,
            GoldGetSign = CS_NewLogic2UI.MsgId.GOLD_GET_CHANGE,
            PUB = CS_NewLogic2UI.MsgId.PUB_NEW_CHANGE,
            KINGTASK = CS_NewLogic2UI.MsgId.KINGTASK_NEW_CHANGE,
            Fortress = CS_NewLogic2UI.MsgId.FORTRESS_NEW_CHANGE,
            Summon = CS_NewLogic2UI.MsgId.SUMMON_NEW_CHANGE,
            ArenaBattle = CS_NewLogic2UI.MsgId.ARENA_BATTLE_NEW_CHANGE,
            WarriorArena = CS_NewLogic2UI.MsgId.WARRIOR_ARENA_NEW_CHANGE,
            PetTamer = CS_NewLogic2UI.MsgId.TAMER_NEW_CHANGE,
            WeeklySign = CS_NewLogic2UI.MsgId.WEEKLY_SIGN,
        }
    }

    /// <summary>
    /// The hero picked in a hero-change chooser; heroUserID 0 clears the choice.
    /// </summary>
    public class SelectHeroToChangeEventArgs : MMMessageEventArgs
    {
        public int heroUserID;
        public ChooseChangeHeroType chooseType;

        public SelectHeroToChangeEventArgs(int msgId, int heroUserID, ChooseChangeHeroType chooseType) : base(msgId, "UI2UI")
        {
            this.heroUserID = heroUserID;
            this.chooseType = chooseType;
        }
    }

    /// <summary>
    /// The hero tapped in the advanced-change material chooser.
    /// </summary>
    public class ChooseHeroAdvChangeMaterialHeroEventArgs : MMMessageEventArgs
    {
        public HeroInfo chooseHero;

        public ChooseHeroAdvChangeMaterialHeroEventArgs(int msgId, HeroInfo info) : base(msgId, "UI2UI")
        {
            chooseHero = info;
        }
    }

    /// <summary>
    /// The suit picked in a suit strip: its slot index and suit id.
    /// </summary>
    public class SuitSelectItemEventArgs : MMMessageEventArgs
    {
        public int Index;
        public int SuitId;

        public SuitSelectItemEventArgs(int msgId, int index, int suitId) : base(msgId, "UI2UI")
        {
            Index = index;
            SuitId = suitId;
        }
    }

    /// <summary>
    /// The equipment slot picked in the bag's filter bar.
    /// </summary>
    public class SelectEquipBagFilterEventArgs : MMMessageEventArgs
    {
        public EquipType type;

        public SelectEquipBagFilterEventArgs(int msgId, EquipType type) : base(msgId, "UI2UI")
        {
            this.type = type;
        }
    }
}
