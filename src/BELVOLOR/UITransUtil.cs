/*
 * Turns game enum values, and one icon id, into display strings by mapping each value to a fixed
 * key and returning what LocalizationHelper.FormatString gives for it. Each method is an
 * independent switch with no shared state. Nothing is cached, so every call asks FormatString
 * again. Values a switch doesn't list, including members added to an enum later, return
 * string.Empty instead of throwing. Some methods are declared with this and can be called as
 * extension methods on the enum value, while the others must be called through UITransUtil.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// UI文本转换
    /// </summary>
    public static class UITransUtil
    {
        /// <summary>
        /// 根据职业类型返回职业名字
        /// </summary>
        /// <param name="majorType"></param>
        /// <returns></returns>
        public static string GetHeroMajorName(this HeroMajorType majorType)
        {
            // Name keys Local_Common_1 to 6 follow the same member order as description keys 34 to
            // 39 in GetHeroMajorDes, so a new major type needs a case in both.
            switch (majorType)
            {
                case HeroMajorType.Knight: return LocalizationHelper.FormatString("Local_Common_1");
                case HeroMajorType.Mage: return LocalizationHelper.FormatString("Local_Common_2");
                case HeroMajorType.Priest: return LocalizationHelper.FormatString("Local_Common_3");
                case HeroMajorType.Warrior: return LocalizationHelper.FormatString("Local_Common_4");
                case HeroMajorType.Archer: return LocalizationHelper.FormatString("Local_Common_5");
                case HeroMajorType.Assassin: return LocalizationHelper.FormatString("Local_Common_6");
                // An unlisted value gives an empty label rather than an error, so a missing case
                // shows up only as blank UI text.
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 根据职业类型返回职业描述
        /// </summary>
        /// <param name="majorType"></param>
        /// <returns></returns>
        public static string GetHeroMajorDes(HeroMajorType majorType)
        {
            // Unlike GetHeroMajorName this has no this modifier, so it is called as
            // UITransUtil.GetHeroMajorDes(type) rather than on the value.
            switch (majorType)
            {
                case HeroMajorType.Knight: return LocalizationHelper.FormatString("Local_Common_34");
                case HeroMajorType.Mage: return LocalizationHelper.FormatString("Local_Common_35");
                case HeroMajorType.Priest: return LocalizationHelper.FormatString("Local_Common_36");
                case HeroMajorType.Warrior: return LocalizationHelper.FormatString("Local_Common_37");
                case HeroMajorType.Archer: return LocalizationHelper.FormatString("Local_Common_38");
                case HeroMajorType.Assassin: return LocalizationHelper.FormatString("Local_Common_39");
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 根据装备类型返回装备描述
        /// </summary>
        /// <param name="equipType"></param>
        /// <returns></returns>
        public static string GetEquipDes(this EquipType equipType)
        {
            switch (equipType)
            {
                case EquipType.Helmet: return LocalizationHelper.FormatString("Local_CS_ZYY_11");
                case EquipType.Armour: return LocalizationHelper.FormatString("Local_CS_ZYY_12");
                case EquipType.Boots: return LocalizationHelper.FormatString("Local_CS_ZYY_13");
                case EquipType.Ring: return LocalizationHelper.FormatString("Local_CS_ZYY_14");
                case EquipType.Weapon: return LocalizationHelper.FormatString("Local_CS_ZYY_15");
                case EquipType.Gloves: return LocalizationHelper.FormatString("Local_CS_ZYY_16");
                // Helmet through Gloves take consecutive Local_CS_ZYY keys 11 to 16, while All
                // falls outside that run and takes its text from a Local_Static_UI key.
                case EquipType.All: return LocalizationHelper.FormatString("Local_Static_UI_74");
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 根据攻击类型返回攻击类型名字
        /// </summary>
        /// <param name="attackType"></param>
        /// <returns></returns>
        public static string GetHeroAtkTypeName(this AtkType attackType)
        {
            // Only Phy and Mag are mapped; their names use keys 40 and 41, and their descriptions
            // in GetHeroAtkTypeDes use 42 and 43.
            switch (attackType)
            {
                case AtkType.Phy: return LocalizationHelper.FormatString("Local_Common_40");
                case AtkType.Mag: return LocalizationHelper.FormatString("Local_Common_41");
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 根据攻击类型返回攻击类型描述
        /// </summary>
        /// <param name="attackType"></param>
        /// <returns></returns>
        public static string GetHeroAtkTypeDes(this AtkType attackType)
        {
            // Mirrors GetHeroAtkTypeName case for case, so a new AtkType member needs a case in
            // both to get both texts.
            switch (attackType)
            {
                case AtkType.Phy: return LocalizationHelper.FormatString("Local_Common_42");
                case AtkType.Mag: return LocalizationHelper.FormatString("Local_Common_43");
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 根据国家类型返回国家名字
        /// </summary>
        /// <param name="countryType"></param>
        /// <returns></returns>
        public static string GetHeroCountryName(this HeroCountryType countryType)
        {
            // Names take keys 7 to 12, and the descriptions in GetHeroCountryDes take 28 to 33 in
            // the same member order.
            switch (countryType)
            {
                case HeroCountryType.红莲帝国: return LocalizationHelper.FormatString("Local_Common_7");
                case HeroCountryType.极北联盟: return LocalizationHelper.FormatString("Local_Common_8");
                case HeroCountryType.七海联邦: return LocalizationHelper.FormatString("Local_Common_9");
                case HeroCountryType.狼心部落: return LocalizationHelper.FormatString("Local_Common_10");
                case HeroCountryType.影之民: return LocalizationHelper.FormatString("Local_Common_11");
                case HeroCountryType.女神教: return LocalizationHelper.FormatString("Local_Common_12");
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 根据国家类型返回国家描述
        /// </summary>
        /// <param name="countryType"></param>
        /// <returns></returns>
        public static string GetHeroCountryDes(HeroCountryType countryType)
        {
            // Not an extension method, unlike GetHeroCountryName, so callers pass the country type
            // as an argument.
            switch (countryType)
            {
                case HeroCountryType.红莲帝国: return LocalizationHelper.FormatString("Local_Common_28");
                case HeroCountryType.极北联盟: return LocalizationHelper.FormatString("Local_Common_29");
                case HeroCountryType.七海联邦: return LocalizationHelper.FormatString("Local_Common_30");
                case HeroCountryType.狼心部落: return LocalizationHelper.FormatString("Local_Common_31");
                case HeroCountryType.影之民: return LocalizationHelper.FormatString("Local_Common_32");
                case HeroCountryType.女神教: return LocalizationHelper.FormatString("Local_Common_33");
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 根据属性类型返回属性名
        /// </summary>
        /// <param name="attriType"></param>
        /// <returns></returns>
        public static string GetAttriName(this AttriType attriType)
        {
            // Keys 13 to 23 here are the same ones GetAttriNameByBonusAttriType uses, so an
            // attribute and its bonus form display the same name.
            switch (attriType)
            {
                case AttriType.血量: return LocalizationHelper.FormatString("Local_Common_13");
                case AttriType.物理攻击: return LocalizationHelper.FormatString("Local_Common_14");
                case AttriType.魔法攻击: return LocalizationHelper.FormatString("Local_Common_15");
                case AttriType.护甲: return LocalizationHelper.FormatString("Local_Common_16");
                case AttriType.魔抗: return LocalizationHelper.FormatString("Local_Common_17");
                case AttriType.命中: return LocalizationHelper.FormatString("Local_Common_18");
                case AttriType.闪避: return LocalizationHelper.FormatString("Local_Common_19");
                case AttriType.暴击率: return LocalizationHelper.FormatString("Local_Common_20");
                case AttriType.暴击伤害: return LocalizationHelper.FormatString("Local_Common_21");
                case AttriType.暴击抵抗: return LocalizationHelper.FormatString("Local_Common_22");
                case AttriType.额外攻击速度: return LocalizationHelper.FormatString("Local_Common_23");
                default: return string.Empty;
            }
        }


        /// <summary>
        /// 根据加成属性类型返回属性名
        /// </summary>
        /// <param name="attriType"></param>
        /// <returns></returns>
        public static string GetAttriNameByBonusAttriType(BonusAttriType attriType)
        {
            // Each flat bonus type and its 百分比 counterpart fall through to one shared case, so the
            // name alone doesn't tell them apart.
            switch (attriType)
            {
                case BonusAttriType.血量:
                case BonusAttriType.血量百分比: return LocalizationHelper.FormatString("Local_Common_13");
                case BonusAttriType.物理攻击:
                case BonusAttriType.物理攻击百分比: return LocalizationHelper.FormatString("Local_Common_14");;
                case BonusAttriType.魔法攻击:
                case BonusAttriType.魔法攻击百分比: return LocalizationHelper.FormatString("Local_Common_15");;
                case BonusAttriType.护甲:
                case BonusAttriType.护甲百分比: return LocalizationHelper.FormatString("Local_Common_16");;
                case BonusAttriType.魔抗:
                case BonusAttriType.魔抗百分比: return LocalizationHelper.FormatString("Local_Common_17");;
                case BonusAttriType.命中:
                case BonusAttriType.命中百分比: return LocalizationHelper.FormatString("Local_Common_18");;
                case BonusAttriType.闪避:
                case BonusAttriType.闪避百分比: return LocalizationHelper.FormatString("Local_Common_19");;
                case BonusAttriType.暴击率:
                case BonusAttriType.暴击率百分比: return LocalizationHelper.FormatString("Local_Common_20");;
                case BonusAttriType.暴击伤害:
                case BonusAttriType.暴击伤害百分比: return LocalizationHelper.FormatString("Local_Common_21");;
                case BonusAttriType.暴击抵抗:
                case BonusAttriType.暴击抵抗百分比: return LocalizationHelper.FormatString("Local_Common_22");;
                case BonusAttriType.额外攻击速度:
                case BonusAttriType.额外攻击速度百分比: return LocalizationHelper.FormatString("Local_Common_23");;
				// A BonusAttriType with no case here yields an empty name.
				default: return string.Empty;
            }
        }


        /// <summary>
        /// 根据商店类型返回货币的名字
        /// </summary>
        /// <param name="shopType"></param>
        /// <returns></returns>
        public static string GetCoinName(ShopPageEnum shopType)
        {
            // The currency name depends only on the shop page, and pages not listed give an empty
            // name.
            switch (shopType)
            {
                case ShopPageEnum.普通商店: return LocalizationHelper.FormatString("Local_Common_46");
                case ShopPageEnum.祭坛商店: return LocalizationHelper.FormatString("Local_Common_47");
                case ShopPageEnum.竞技商店: return LocalizationHelper.FormatString("Local_Common_48");
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Takes an icon id rather than an enum, so it is the one method here whose result also
        /// depends on a lookup through the CommonConfig singleton.
        /// </summary>
        public static string GeKingdomItemName(int iconId)
        {
            // The id is first resolved to an ActivityType by GetActiviyTypeById, and only that
            // type decides the key; what an unknown id produces rests with that lookup.
            switch (HUSingleton<CommonConfig>.Instance.GetActiviyTypeById(iconId))
            {
                // These three keys are the same ones GetCardName uses for ExpMonthCard,
                // GoodMonthCard and DiamondMonthCard, so each activity here shows the same text as
                // its card counterpart.
                case ActivityType.佣兵猎人团: return LocalizationHelper.FormatString("Local_New_Month_Name_1");
                case ActivityType.商贸理事会: return LocalizationHelper.FormatString("Local_New_Month_Name_2");
                case ActivityType.皇家代言人: return LocalizationHelper.FormatString("Local_New_Month_Name_3");
                default: return string.Empty;
            }
        }

        public static string GetCardName(CardType myType)
        {
            // Card names and the limit texts in GetCardLimitName are separate key sets keyed on
            // the same three card types.
            switch (myType)
            {
                case CardType.ExpMonthCard: return LocalizationHelper.FormatString("Local_New_Month_Name_1");
                case CardType.GoodMonthCard: return LocalizationHelper.FormatString("Local_New_Month_Name_2");
                case CardType.DiamondMonthCard: return LocalizationHelper.FormatString("Local_New_Month_Name_3");
                default: return string.Empty;
            }
        }

        public static string GetCardLimitName(CardType myType)
        {
            // Any CardType other than the three month cards gives an empty limit text.
            switch (myType)
            {
                case CardType.ExpMonthCard: return LocalizationHelper.FormatString("Local_CS_ZYY_165");
                case CardType.GoodMonthCard: return LocalizationHelper.FormatString("Local_CS_ZYY_166");
                case CardType.DiamondMonthCard: return LocalizationHelper.FormatString("Local_CS_ZYY_167");
                default: return string.Empty;
            }
        }

        /// <summary>
        /// 根据语言类型返回语言名字
        /// </summary>
        /// <param name="language"></param>
        /// <returns></returns>
        public static string GetLanguageName(Language language)
        {
            // Only 繁体 and 简体 are mapped, on keys 145 and 144 respectively, and every other
            // Language value returns an empty name.
            switch (language)
            {
                case Language.繁体: return LocalizationHelper.FormatString("Local_CS_ZYY_145");
                case Language.简体: return LocalizationHelper.FormatString("Local_CS_ZYY_144"); ;
                default: return string.Empty;
            }
        }


    }
}
