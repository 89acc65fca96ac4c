/*
 * Turns one SkillData row into a read-only ISkillInfo template for a hero skill. The constructor
 * copies the row's fields, casts the hurt and animation codes to EHurtType and EAnimType, and
 * fetches the geometry area template from GeometryAreaDataProvider when the row names a positive
 * area id. The localized name and description are formatted from their tags on each read.
 * GetUniCode joins the numeric tuning values into one string.
 */
using MMLib;
using System;
using System.Text;

namespace BELVOLOR
{
    /// <summary>
    /// 武将技能的Info类
    /// </summary>
    public class SkillInfoTemplate : ISkillInfo
    {
        public int SkillId { get; private set; }
        /// <summary>
        /// Returns null; this template exposes no config object.
        /// </summary>
        public ISkillConfig Config { get { return null; } }
        //RefName=战法名称
        public string RefName { get; private set; }
        //CD=冷却时间(毫秒)
        public int CD { get; private set; }
        //HurtType = 伤害类型(物理伤害，魔法伤害，真实伤害)
        public EHurtType HurtType { get; private set; }
        //SkillHurt=战法系数(千分比)
        public int SkillHurtPercent { get; private set; }
        //AnimType = 技能所需动画类型
        public EAnimType AnimType { get; private set; }
        //SkillBehavior = 技能行为的组成
        public int SkillBehavior { get; private set; }

        public string Script { get; private set; }
        //ShowDecal = 技能效果范围显示圈
        public int ShowDecal { get; private set; }

        public float Range { get; private set; }

        //Duration = 战法效果持续时间(毫秒)
        public int Duration { get; private set; }
        //CPTime = 施放时间
        public int CPTime { get; private set; }
        //ChanneTime = 引导时间(毫秒)
        public int ChannelTime { get; private set; }
        //FxCPTime = 特效显示时间
        public int FxCPTime { get; private set; }
        //FaceAngle = 施放时面朝方向
        public int FaceAngle { get; private set; }
        //Priority = 优先级
        public int Priority { get; private set; }
        //Effect = 特效id
        public int[] EffectArray { get; private set; }

        public int HitEffectID { get; private set; }
        //Projectile = 飞行道具id
        public int[] ProjectileArray { get; private set; }
        //Buff = 相关buff
        public int[] BuffArray { get; private set; }
        //Sound = 音效
        public int[] SoundArray { get; private set; }
        //ValueInt = int类型数值
        public int[] ValueIntArray { get; private set; }
        //ValueFloat = float类型数值
        public float[] ValueFloatArray { get; private set; }
        //AreaData = 区域数据
        public GeometryAreaInfoTemplate AreaData { get; private set; }

        public ISkillAIData AIData { get; private set; }
        //extraParam=技能特色作用目标范围限制
        public int[] ExtraParams { get; private set; }
        //CloseupTime = 近景时间
        public int CloseupTime { get; private set; }
        //DisplayLevel=显示等级
        public int DisplayLevel { get; private set; }
        //SkillCost=技能始发消耗
        public int SkillCost { get; private set; }
        //RefDes策划给的描述文字，隐藏
        public string RefDes { get; private set; }

        //SkillIconName = 技能图片名，服务器需要
        public string SkillIconName { get; private set; }

        public string LocalNameTag { get; private set; }
        public string LocalDesTag { get; private set; }
        
        //SkillCode技能编码
        public string SkillCode { get; private set; }

        /// <summary>
        /// Formatted through LocalizationHelper on every access rather than cached.
        /// </summary>
        public string LocalName { get { return LocalizationHelper.FormatString(LocalNameTag); } }
        public string LocalDes { get { return LocalizationHelper.FormatString(LocalDesTag); } }

        public SkillInfoTemplate(SkillData sData)
        {
            SkillId = sData.SkillId;//技能Id
            DisplayLevel = sData.DisplayLevel;
            RefName = sData.RefName;
            LocalNameTag = sData.LocalNameTag;
            RefDes = sData.RefDes;
            LocalDesTag = sData.LocalDesTag;

            CD = sData.CD;
            // The casts do no range check, so an unknown code yields an enum value with no named
            // member.
            HurtType = (EHurtType)sData.HurtType;
            SkillHurtPercent = sData.SkillHurtPercent;
            AnimType = (EAnimType)sData.AnimType;
            SkillBehavior = sData.SkillBehavior;
            Script = sData.Script;
            ShowDecal = sData.ShowDecal;
            Duration = sData.Duration;
            CPTime = sData.CPTime;
            ChannelTime = sData.ChannelTime;
            FxCPTime = sData.FxCPTime;
            FaceAngle = sData.FaceAngle;
            Priority = sData.Priority;

            // The array properties share the row's arrays, so a change to an element through
            // either one shows in both.
            EffectArray = sData.EffectArray;
            HitEffectID = sData.HitEffectID;
            ProjectileArray = sData.ProjectileArray;
            BuffArray = sData.BuffArray;

            SoundArray = sData.SoundArray;
            ValueIntArray = sData.ValueIntArray;
            ValueFloatArray = sData.ValueFloatArray;

            SkillCost = sData.SkillCost;
            SkillIconName = sData.SkillIconName;

            SkillCode = sData.SkillCode;

            // An area id of zero or less leaves AreaData null.
            if (sData.AreaDataID > 0)
                AreaData = HUSingleton<GeometryAreaDataProvider>.Instance.GetInfoTemplate(sData.AreaDataID);
            ExtraParams = sData.ExtraParams;
            CloseupTime = sData.CloseupTime;
        }

        /// <summary>
        /// Appends CD, SkillHurtPercent, each int value, each float value and SkillCost with no
        /// separators. For example, CD 10, hurt 500, ints [3, 4], floats [2] and cost 5 give
        /// "105003425".
        /// </summary>
        public string GetUniCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(CD);
            sb.Append(SkillHurtPercent);
            // ValueIntArray and ValueFloatArray must be non-null here, or reading Length throws.
            for (int i = 0; i < ValueIntArray.Length; ++i)
                sb.Append(ValueIntArray[i]);
            for (int i = 0; i < ValueFloatArray.Length; ++i)
                sb.Append(ValueFloatArray[i]);
            sb.Append(SkillCost);
            return sb.ToString();
        }
    }
}
