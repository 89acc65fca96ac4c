/*
 * Chat line types, numbered 1 to 3 and then 11.
 */
namespace BELVOLOR
{
    public enum ChatLineTypeEnum
    {
        普通 = 1,
        语音 = 2,
        招募 = 3,
        录像 = 11
    }
}
