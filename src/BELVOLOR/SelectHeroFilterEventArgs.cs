/*
 * Message payload for hero filter selections on the UI2UI channel. Each constructor sets only one
 * of Major or Nation and leaves the other at its default, so receivers read the field that matches
 * the message id.
 */
using MMLib;

namespace BELVOLOR
{
    public class SelectHeroFilterEventArgs : MMMessageEventArgs
    {
        public HeroMajorType Major;
        public HeroCountryType Nation;
        public SelectHeroFilterEventArgs(int msgId, HeroMajorType major) : base(msgId, "UI2UI")
        {
            Major = major;
        }

        public SelectHeroFilterEventArgs(int msgId, HeroCountryType nation) : base(msgId, "UI2UI")
        {
            Nation = nation;
        }
    }
}
