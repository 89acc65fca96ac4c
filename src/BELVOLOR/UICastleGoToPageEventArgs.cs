/*
 * Message payload carrying a module unlock type, tagged "UI2UI" with a caller-supplied message id.
 */
using MMLib;

namespace BELVOLOR
{
    public class UICastleGoToPageEventArgs : MMMessageEventArgs
    {
        public ModuleUnlockType moduleType;

        public UICastleGoToPageEventArgs(int msgId, ModuleUnlockType type) : base(msgId, "UI2UI")
        {
            this.moduleType = type;
        }
    }
}
