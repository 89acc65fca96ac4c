/*
 * Runtime data holders built from config records: each constructor copies fields from a matching
 * data object and casts integer ids into enums where needed. The localized text properties
 * re-format their tag through LocalizationHelper on every read rather than caching it. Head frames
 * can be filtered by channel. Scroll-lamp entries pair a shared template with per-message user
 * data, sort by the template's display priority, and build their displayed text according to the
 * lamp type.
 */
using MMLib;
using static MMLib.UI.StyleText;
using System;
using UnityEngine;

namespace BELVOLOR
{
    public class PersonalDisplayData
    {
        public int HeadIconId;
        public int HeadFrameId;
        public int PrivilegeBadgeId;
        /// <summary>
        /// Filled by callers field by field; this class has no constructor logic or validation.
        /// </summary>
        public int PrivilegeBadgeLevel; //战令等级后续可能会改
    }

    public class HeadFrameInfo
    {
        public int FrameId;
        public string IconPath;
        public string GainPathTag;
        /// <summary>
        /// Computed on each read from GainPathTag, so a changed tag or language shows up the next
        /// time this is read.
        /// </summary>
        public string LocalGainPath => LocalizationHelper.FormatString(GainPathTag);
        public int[] Channels;

        public HeadFrameInfo(HeadFrameData data)
        {
            this.FrameId = data.FrameId;
            this.IconPath = data.IconPath;
            this.GainPathTag = data.GainPathTag;
            this.Channels = data.Channels;
        }

        /// <summary>
        /// Returns true when Channels is null, or when any entry is 0 or equals channelId; e.g.
        /// {3,5} matches 5 but not 4, {0} matches any id, and an empty array matches nothing.
        /// </summary>
        public bool ContainsChannel(int channelId)
        {
            if (this.Channels == null)
            {
                return true;
            }

            for (int i = 0; i < this.Channels.Length; i++)
            {
                if (this.Channels[i] == 0 || this.Channels[i] == channelId) return true;
            }
            return false;
        }
    }

    public class KanBanInfo
    {
        public int Id;

        public string IconPath;
        public string TexturePath;
        public KanbanType Type;
        public string DesTag;
        public string LocalDes => LocalizationHelper.FormatString(DesTag);

        public KanBanInfo(KanBanData data)
        {
            this.Id = data.Id;
            this.IconPath = data.IconPath;
            this.TexturePath = data.TexturePath;
            // TypeId is cast without a range check, so a value outside KanbanType is kept as that
            // raw number.
            this.Type = (KanbanType)data.TypeId;
            this.DesTag = data.DesTag;
        }
    }

    public class LocalActivityMapInfo
    {
        public int UId; //UId用于区分地图上不同位置的相同活动，例如两个名人堂
        public ActivityType ActivityType;
        public string TitleImage; //顶部标题的名称文字图片
        public string BannerImage; //右侧活动展示的背景图片
        public ColorStyle ColorStyle;
        /// <summary>
        /// Both LocalDes and LocalName take MainDes and ActivityName as they are, with no
        /// LocalizationHelper call, unlike the tag-based properties in the other classes.
        /// </summary>
        public string LocalDes;
        public string ExtraShowBg;
        public string LocalName;

        public LocalActivityMapInfo(LocalActivityMapData data)
        {
            this.UId = data.UId;
            this.ActivityType = (ActivityType)data.ActivityType;
            this.TitleImage = data.TitleImage;
            this.BannerImage = data.BannerImage;
            this.ColorStyle = (ColorStyle)data.ColorStyle;
            this.LocalDes = data.MainDes;
            this.ExtraShowBg = data.ExtraShowBg;
            this.LocalName = data.ActivityName;
        }
    }

    //喇叭模板定义
    public class HorseRaceLampTemplateInfo
    {
        public HRLampType LampType;
        public int DisplayPriority;
        public int LoopTimes;
        public float Param;
        public string StringKey;

        public HorseRaceLampTemplateInfo(HorseRaceLampTemplateData data)
        {
            this.LampType = (HRLampType)data.LampType;
            this.DisplayPriority = data.DisplayPriority;
            this.LoopTimes = data.LoopTimes;
            this.Param = data.Param;
            this.StringKey = data.StringKey;
        }
    }

    //喇叭内容定义
    public class HorseRaceLampInfo : IComparable<HorseRaceLampInfo>
    {
        public HorseRaceLampTemplateInfo Template;
        public string UserName;
        public string UserGuildName;
        public int ExtraData;

        public HorseRaceLampInfo(HorseRaceLampTemplateInfo template)
        {
            this.Template = template;
        }

        /// <summary>
        /// Sorts ascending by the template's DisplayPriority, so lower values come first in a
        /// sorted list; equal priorities compare as 0.
        /// </summary>
        public int CompareTo(HorseRaceLampInfo b)
        {
            return Template.DisplayPriority.CompareTo(b.Template.DisplayPriority);
        }

        public string GetLocalString()
        {
            switch (this.Template.LampType)
            {
                case HRLampType.高级召唤:
                    // In this case ExtraData is a hero template id, and that hero's LocalName
                    // fills the second format argument.
                    HeroInfoTemplate heroInfo = HeroManager.Instance.GetTemplateHeroInfo(this.ExtraData);
                    return LocalizationHelper.FormatString(Template.StringKey, UserName, heroInfo.LocalName);
                case HRLampType.击杀公会首领:
                    // In this case ExtraData is passed unchanged as the second argument, after the
                    // guild name.
                    return LocalizationHelper.FormatString(Template.StringKey, this.UserGuildName, this.ExtraData);
                case HRLampType.勇士赛:
                    return LocalizationHelper.FormatString(Template.StringKey, this.UserName);
                case HRLampType.充值返还转盘:
                    // ExtraData is divided by 10000 and printed with one decimal, e.g. 15000 gives
                    // "1.5" and 12345 gives "1.2".
                    string multiplyString = ((float)this.ExtraData / 10000.0f).ToString("0.0");
                    return LocalizationHelper.FormatString(Template.StringKey, this.UserName, multiplyString);
                // Any other lamp type yields an empty string instead of an error.
                default: //保险起见，还是不要throwException比较好
                    return string.Empty;
            }
        }
    }
}
