namespace BELVOLOR
{
    /// <summary>
    /// Tutorial ids UITavernWindow casts, from CS_Tutorial.MsgId.
    /// </summary>
    public static class MMTutoMessageDefine
    {
        public const int TutoUICheck = (int)CS_Tutorial.MsgId.CONTINUE_CHECK;
    }
}
