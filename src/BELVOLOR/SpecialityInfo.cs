/*
 * Binds a speciality template to the hero that owns it and passes the template's id, type and
 * parameters through ISpecialityInfo. The description fills the template's localized text with the
 * absolute values of Para2 and Para4. These are scaled by 100 for 阵营相关 and 百分比属性 and used unscaled
 * for 值属性. 技能 uses the text alone, and any other type gives an empty string.
 */
using System;
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// 特性Info
    /// </summary>
    public class SpecialityInfo : ISpecialityInfo
    {
        public SpecialityTemplate TemplateData = null;
        public HeroInfo Owner = null;

        /// <summary>
        /// Every pass-through getter needs TemplateData set, which the constructor does.
        /// </summary>
        public int ID { get { return TemplateData.ID; } }
        public SpecialityType Type { get { return TemplateData.Type; } }
        public int Para1 { get { return TemplateData.Para1; } }
        public float Para2 { get { return TemplateData.Para2; } }
        public int Para3 { get { return TemplateData.Para3; } }
        public float Para4 { get { return TemplateData.Para4; } }

        public string LocalName { get { return LocalizationHelper.FormatString(TemplateData.NameTag); } }

        public string LocalDes
        {
            get
            {
                // Taking the absolute value drops the sign, so a Para2 of -0.15 under 百分比属性 is
                // formatted as 15.
                float v1 = Mathf.Abs(Para2);
                float v2 = Mathf.Abs(Para4);
                if (TemplateData.Type == SpecialityType.阵营相关)
                    return LocalizationHelper.FormatString(TemplateData.DesTag, v1 * 100);
                else if (TemplateData.Type == SpecialityType.百分比属性)
                    return LocalizationHelper.FormatString(TemplateData.DesTag, v1 * 100, v2 * 100);
                else if (TemplateData.Type == SpecialityType.值属性)
                    return LocalizationHelper.FormatString(TemplateData.DesTag, v1, v2);
                else if (TemplateData.Type == SpecialityType.技能)
                    return LocalizationHelper.FormatString(TemplateData.DesTag);
                else return String.Empty;
            }
        }

        public SpecialityInfo(SpecialityTemplate templateData, HeroInfo heroOwner)
        {
            TemplateData = templateData;
            Owner = heroOwner;
        }
    }
}
