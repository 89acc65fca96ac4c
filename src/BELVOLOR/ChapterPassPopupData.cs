/*
 * Carries the finished chapter, the next chapter and the modules it unlocks into the chapter-pass
 * popup.
 */
using System.Collections.Generic;
using MMLib.UI;

namespace BELVOLOR
{
    public class ChapterPassPopupData : UIBaseData
    {
        public ChapterInfo LastChapter;
        public ChapterInfo NextChapter;
        public List<ModuleUnlockInfo> nextModules = new List<ModuleUnlockInfo>();
    }
}
