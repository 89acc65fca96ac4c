/*
 * Holds one equipment instance: its template, its player data, the player who holds it and the
 * hero who wears it, and derives fight attributes from them. UpdateFightAttri rebuilds EquipAttri
 * from the template's base attribute plus one extra attribute per entry in the player's
 * ExtraAttriList, each valued by EquipManager from the template star and the player level. Power
 * reads EquipAttri, and in this class only UpdateFightAttri changes it. The display methods
 * compute the same values without touching EquipAttri.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
    /// <summary>
    /// 装备信息
    /// </summary>
    public class EquipInfo
    {
        /// <summary>
        /// 装备持有人
        /// </summary>
        public User Owner { get; private set; }

        /// <summary>
        /// 穿戴该装备的英雄
        /// </summary>
        public HeroInfo HeroOwner { get; private set; }

        /// <summary>
        /// 装备模板
        /// </summary>
        public EquipInfoTemplate EquipTemplate { get; private set; }
        
        /// <summary>
        /// 装备战斗属性
        /// </summary>
        public FightAttri EquipAttri = new FightAttri();

        /// <summary>
        /// 装备玩家数据
        /// </summary>
        public EquipUserData UserData { get; private set; }

        /// <summary>
        /// Computed on every read from EquipAttri, so it is stale until UpdateFightAttri runs after
        /// a level or extra-attribute change.
        /// </summary>
        public int Power
        {
            get{ return MMLib.HUSingleton<CommonConfig>.Instance.GetPower(EquipAttri); }
        }

        /// <summary>
        /// Starts unworn with a fresh EquipUserData; Owner stays unset until SetUserOwner is
        /// called.
        /// </summary>
        public EquipInfo(EquipInfoTemplate template)
        {
            HeroOwner = null;
            EquipTemplate = template;
            UserData = new EquipUserData();
        }

        public void SetUserOwner(User owner)
        {
            Owner = owner;
        }

        public void SetOwner(HeroInfo owner)
        {
            HeroOwner = owner;
        }

        public void UpdateFightAttri()
        {
            // Reset runs before any AddAttri, so the rebuild starts from a reset EquipAttri
            // instead of the previous call's values.
            EquipAttri.Reset();
            // Level 1 gets the bare base value: base 100, growth 5 and level 3 give 100 + 5*2 =
            // 110.
            EquipAttri.AddAttri(EquipTemplate.BaseAttriType, EquipTemplate.BaseAttriValue + EquipTemplate.BaseAttriGrowth * (UserData.Level - 1));
            for (int i = 0; i < UserData.ExtraAttriList.Count; i++)
            {
                var type = UserData.ExtraAttriList[i];
                // Passes level minus one, the same offset as the base attribute; a type listed
                // twice is added twice.
                var value = MMLib.HUSingleton<EquipManager>.Instance.GetExtraAttriValue(type, EquipTemplate.EquipStar, UserData.Level - 1);
                EquipAttri.AddAttri(type, value);
            }
        }

        public List<EquipDisplayAttri> GetExtraDisplayAttri()
        {
            var extraAttri = new List<EquipDisplayAttri>();
            for (int i = 0; i < UserData.ExtraAttriList.Count; i++)
            {
                var type = UserData.ExtraAttriList[i];
                var value = MMLib.HUSingleton<EquipManager>.Instance.GetExtraAttriValue(type, EquipTemplate.EquipStar, UserData.Level - 1);
                extraAttri.Add(new EquipDisplayAttri(type, value));
            }
            return extraAttri;
        }

        /// <summary>
        /// Same formula as the base attribute in UpdateFightAttri, so the displayed value matches
        /// the fight value.
        /// </summary>
        public EquipDisplayAttri GetBaseDisplayAttri()
        {
            return new EquipDisplayAttri(EquipTemplate.BaseAttriType,
                EquipTemplate.BaseAttriValue + EquipTemplate.BaseAttriGrowth * (UserData.Level - 1));
        }
    }
}
