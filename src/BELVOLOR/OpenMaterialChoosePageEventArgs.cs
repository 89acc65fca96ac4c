/*
 * Wraps a "UI2UI" message with the given message ID, carrying a hero's star-up info and a material
 * ID.
 */
namespace BELVOLOR
{
    using MMLib;

    public class OpenMaterialChoosePageEventArgs : MMMessageEventArgs
    {
        public HeroStarUpInfo HeroStarUpInfo;
        public int matID;

        public OpenMaterialChoosePageEventArgs(int msgId, HeroStarUpInfo info, int matID) : base(msgId,
            "UI2UI")
        {
            this.matID = matID;
            HeroStarUpInfo = info;
        }
    }
}
