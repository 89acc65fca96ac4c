namespace BELVOLOR
{
    /// <summary>
    /// UI2UI ids of the adventure and resolve items, from CS_UI2UI.MsgId.
    /// </summary>
    public static class WindowEventType
    {
        public const int AdvAddToTeam = (int)CS_UI2UI.MsgId.ADV_ADD_HERO_TO_TEAM;
        public const int ChooseResolveEquip = (int)CS_UI2UI.MsgId.CHOOSE_RESOLVE_EQUIP;
        public const int AdventureEquipSpecLevelUp = (int)CS_UI2UI.MsgId.SPEC_ICON_SELECTED;
    }
}
