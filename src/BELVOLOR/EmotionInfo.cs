/*
 * Copies one emotion config row into public fields: its text token, prefab name and display size.
 */
using MMLib;

namespace BELVOLOR
{
    public class EmotionInfo
    {
        public string EmoText;

        public string PrefebName;

        public int Height;

        public int Width;

        public EmotionInfo(EmotionData data)
        {
            EmoText = data.EmoText;
            PrefebName = data.PrefebName;
            Height = data.Height;
            Width = data.Width;
        }
    }
}
