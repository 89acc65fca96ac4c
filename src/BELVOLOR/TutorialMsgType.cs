namespace BELVOLOR
{
    /// <summary>
    /// Tutorial ids UISetTeamPosPopup casts, from CS_Tutorial.MsgId.
    /// </summary>
    public static class TutorialMsgType
    {
        public const int CHANGEFORMATION_GUIDEINDEX = (int)CS_Tutorial.MsgId.CONTINUE_CHECK;
        public const int TUTORIALARRIVED = (int)CS_Tutorial.MsgId.OPEN_SET_TEAM_POS_WINDOW;
    }
}
