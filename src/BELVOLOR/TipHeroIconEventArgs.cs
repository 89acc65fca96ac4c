/*
 * Event payload that sends a hero and its list index on the UI2UI channel under message id 109.
 */
namespace BELVOLOR
{
    using MMLib;

    public class TipHeroIconEventArgs : MMMessageEventArgs
    {
        public HeroInfo heroInfo;
        public int heroIndex;

        public TipHeroIconEventArgs(HeroInfo heroInfoData, int index) : base(109, "UI2UI")
        {
            this.heroInfo = heroInfoData;
            this.heroIndex = index;
        }
    }
}
