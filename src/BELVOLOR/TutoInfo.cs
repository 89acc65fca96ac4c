/*
 * Holds one tutorial step copied from a TutoData row, turning its 0/1 flags into booleans and its
 * type code into GuiderType, and decides whether the step should start for a given trigger. Steps
 * are grouped by TutoId / 100, and a group that TutoManager reports as finished does not pass
 * either check. Local steps are checked with IsLocalTutoAndReady, which for two guider types also
 * waits for a module's unlock stage. Other steps use IsForceTutoAndReady.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 引导界面对象Info
    /// </summary>
    public class TutoInfo
    {
        public int TutoId { get; private set; }
        public GuiderType GType { get; private set; }
        /// <summary>
        /// ID（用来搜索）
        /// </summary>
        public string TextTag { get; private set; }
        public string RefWindowName { get; private set; }
        public string RefBtnPath { get; private set; }
        public bool NeedMaskAni { get; private set; }
        /// <summary>
        /// 是否是本地引导
        /// </summary>
        public bool IsLocalTuto { get; private set; }
        public int TriggerEventId { get; private set; }
        public int PosType { get; private set; }
        public int TextYPos { get; private set; }
        public int[] Params { get; private set; }
        public string AudioPath { get; private set; }

        /// <summary>
        /// Integer division, so TutoId 1203 and 1299 both belong to group 12.
        /// </summary>
        public int GroupId { get { return TutoId / 100; } }


        /// <summary>
        /// 客户端引导的话显示本地的文本
        /// </summary>
        /// <value>The local text.</value>
        public string LocalText { get { return LocalizationHelper.FormatString(TextTag); } }

        public TutoInfo(TutoData data)
        {
            TutoId = data.TutoId;
            GType = (GuiderType)data.GType;
            TextTag = data.TextTag;
            RefWindowName = data.RefWindowName;
            RefBtnPath = data.RefBtnPath;
            // Only the value 1 counts as true; any other value, such as 2, is false.
            NeedMaskAni = data.NeedMaskAni == 1;
            IsLocalTuto = data.IsLocalTuto == 1;
            TriggerEventId = data.TriggerEventId;
            PosType = data.PosType;
            TextYPos = data.TextYPos;
            Params = data.Params;
            AudioPath = data.AudioPath;
        }

        /// <summary>
        /// 是否是符合触发时机的本地引导
        /// </summary>
        public bool IsLocalTutoAndReady(int triggerId)
        {
            // Returns false at once when the group is finished, the trigger differs or the step is
            // not local.
            var ready = !HUSingleton<TutoManager>.Instance.CheckIsFinished(GroupId) && TriggerEventId == triggerId && IsLocalTuto;
            if (!ready)
                return false;
            // For GuiderType 4 and 6, Params[0] is read as a ModuleUnlockType, and the player's
            // current stage must be at least that module's unlock stage. An unlock stage of 15
            // with a current stage of 14, for example, gives false. Params must have at least one
            // entry for these types.
            if (GType == (GuiderType)4 || GType == (GuiderType)6)
            {
                var lvNeed = HUSingleton<CommonConfig>.Instance.GetUnlockStageByModuleId((ModuleUnlockType)Params[0]);
                ready = ready && User.Me.CurStageId >= lvNeed;
            }
            return ready;
        }
        /// <summary>
        /// 是否是符合触发事件的强制引导
        /// </summary>
        public bool IsForceTutoAndReady(int triggerId)
        {
            // Uses the same group and trigger test as the local check, but only for non-local
            // steps and without the unlock-stage gate.
            return !HUSingleton<TutoManager>.Instance.CheckIsFinished(GroupId) && TriggerEventId == triggerId && !IsLocalTuto;
        }
    }
}
