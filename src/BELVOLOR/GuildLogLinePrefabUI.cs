/*
 * Renders one row of a loop scroll list of guild log entries. ReloadContent binds the row's text
 * label. Refresh then writes the member's name followed by a localized phrase, chosen by the
 * entry's operation type. One shared Instance is exposed statically.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    internal class GuildLogLinePrefabUI : LoopMonoBase
    {
        public static GuildLogLinePrefabUI Instance = new GuildLogLinePrefabUI();

        /// <summary>
        /// Label found under the child named "static". It stays null until ReloadContent runs, so
        /// Refresh has to come after it.
        /// </summary>
        Text content;
        
        public override void ReloadContent(Transform transform)
        {
            content = UIUtil.FindComponent<Text>(transform, "static");
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            // The incoming data must be a GuildLogLineLoopData. With any other type the as-cast
            // gives null and reading log fails.
            var mData = data as GuildLogLineLoopData;
            var log = mData.log;
            // Each case builds "<member name> <phrase>" from the member name, a space and that
            // case's localized text. An operation value with no case leaves content.text
            // untouched, so a reused row keeps whatever text it showed before.
            switch (log.OperateInfo)
            {
                case GuildOperateEnum.Join:
                    content.text =
                        string.Format("{0} {1}", log.MemberName, LocalizationHelper.FormatString("Local_CS_JG_88"));
                    break;
                
                
                case GuildOperateEnum.Quit:
                    content.text =
                        string.Format("{0} {1}", log.MemberName, LocalizationHelper.FormatString("Local_CS_JG_89"));
                    break;
                
                case GuildOperateEnum.Kicked:
                    content.text =
                        string.Format("{0} {1}", log.MemberName, LocalizationHelper.FormatString("Local_CS_JG_90"));
                    break;
                
                case GuildOperateEnum.Promote:
                    content.text = string.Format("{0} {1}",log.MemberName,
                        LocalizationHelper.FormatString("Local_CS_JG_91"));
                    break;
                
                case GuildOperateEnum.Remote:
                    content.text =
                        string.Format("{0} {1}", log.MemberName, LocalizationHelper.FormatString("Local_CS_JG_92"));
                    break;

                case GuildOperateEnum.BecomeLeader:
                    content.text =
                        string.Format("{0} {1}", log.MemberName, LocalizationHelper.FormatString("Local_CS_JG_217"));
                    break;

                case GuildOperateEnum.Impeached:
                    content.text =
                        string.Format("{0} {1}", log.MemberName, LocalizationHelper.FormatString("Local_CS_JG_218"));
                    break;
                    
            }
        }
    }
}
