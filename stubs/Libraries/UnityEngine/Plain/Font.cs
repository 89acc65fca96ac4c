// Stand-in for UnityEngine.Font, CharacterInfo and FontStyle: no glyphs; a fixed advance per character for the width sums the code makes.
namespace UnityEngine
{
    public class Font : Object
    {
        public void RequestCharactersInTexture(string characters, int size = 0, FontStyle style = FontStyle.Normal)
        {
        }

        // Wide (CJK and other non-ASCII) characters advance a full em, the rest half of it.
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size)
        {
            info = new CharacterInfo();
            info.advance = ch < 0x80 ? (size + 1) / 2 : size;
            return true;
        }
    }

    public struct CharacterInfo
    {
        public int advance { get; set; }
    }

    public enum FontStyle
    {
        Normal = 0,
    }
}
