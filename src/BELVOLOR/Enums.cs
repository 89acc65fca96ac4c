namespace BELVOLOR
{
    /// <summary>
    /// Event ids UIHeroSelectWindow casts and handles, from the CS_* message tables.
    /// </summary>
    public static class Enums
    {
        public enum EventDef
        {
            TutoEventExec = (int)CS_Tutorial.MsgId.CONTINUE_CHECK,
            Cs2gsGetMyHeroBagResult = (int)CS_Logic2UI.MsgId.HERO_CAP_EXTENDED,
        }

        public static class TutoFrameEndEventType
        {
            public const int HeroSelectWindowOpened = (int)CS_Tutorial.MsgId.ENTER_HERO_SELECT_WINDOW;
        }
    }
}
