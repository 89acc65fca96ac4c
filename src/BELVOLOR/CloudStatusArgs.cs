/*
 * Message payload carrying a cloud status plus the fight modules being left and entered, reused
 * through one shared static instance.
 */
using MMLib;

namespace BELVOLOR
{
    public class CloudStatusArgs : MMMessageEventArgs
    {
        public static CloudStatusArgs SharedInstance = new CloudStatusArgs();
        public CloudStatus Status;
        public FightModule NextModule;
        public FightModule FromModule;
        public CloudStatusArgs() : base(5, "Battle2UI")
        {
        }

    }
}
