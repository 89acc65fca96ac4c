/*
 * Names twelve integer identifiers, numbered 0 to 11 in declaration order.
 */
namespace BELVOLOR
{
    namespace CS_Updating
    {
        public enum MsgId
        {
            NO_SOURCE_UPDATE,
            NO_PROGRAM_UPDATE,
            HAVE_PROGRAM_UPDATE,
            HAVE_SOURCE_UPDATE,
            DOWNLOADING,
            ERROR_OCCUR,
            /// <summary>
            /// Value 6; the name is used exactly as declared, and renaming it changes references by
            /// name but not the number.
            /// </summary>
            RPOGRAM_UPDATE_FINISH,
            UPDATE_FINISH,
            SOURCE_UPDATE_FINISH,
            START_FIRST_EXTRACT,
            FIRST_EXTRACTING,
            FIRST_EXTRACT_FINISH,
        }
    }
}
