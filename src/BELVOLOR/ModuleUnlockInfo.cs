/*
 * Read-only wrapper built from a ModuleUnlockMapData; it copies the row once and turns ModuleId
 * into the ModuleUnlockType enum.
 */
using MMLib;

namespace BELVOLOR
{
    public class ModuleUnlockInfo
    {
        public ModuleUnlockType ModuleId { get; private set; }

        public string NameTag { get; private set; }
        public string ModuleName { get; private set; }

        public int UnlockLevel { get; private set; }
        public int UnlockStage { get; private set; }

        public string LocalName
        {
            get
            {
                // The name is formatted again on every read and is never cached.
                return LocalizationHelper.FormatString(NameTag);
            }
        }

        public ModuleUnlockInfo(BELVOLOR.ModuleUnlockMapData data)
        {
            // The cast does no range check, so an id with no matching enum member keeps its raw
            // number.
            ModuleId = (ModuleUnlockType)data.ModuleId;
            NameTag = data.NameTag;
            ModuleName = data.ModuleName;
            UnlockLevel = data.UnlockLevel;
            UnlockStage = data.UnlockStage;
        }
    }
}
