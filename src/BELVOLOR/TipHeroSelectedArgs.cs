/*
 * UI2UI message carrying one hero under an id the caller chooses; UITipWindow reads it for id 110
 * and passes the hero to its special-item tip.
 */
namespace BELVOLOR
{
    using MMLib;

    public class TipHeroSelectedArgs : MMMessageEventArgs
    {
        public HeroInfo heroInfo;

        public TipHeroSelectedArgs(int msgId, HeroInfo hero) : base(msgId, "UI2UI")
        {
            this.heroInfo = hero;
        }
    }
}
