namespace BELVOLOR
{
    /// <summary>
    /// Tutorial ids UIActivityPopup casts, from CS_Tutorial.MsgId.
    /// </summary>
    public static class TutorialMsgId
    {
        public const int TutorialOpenFunction = (int)CS_Tutorial.MsgId.CONTINUE_CHECK;
    }
}
