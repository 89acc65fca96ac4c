/*
 * Holds one fortress item row: its id, icon name, effect type and effect id, plus the localization
 * keys for its name and description. The enums give names to effect-type values and to some item
 * ids. They are matched by value, so declaration order does not matter.
 */
using Gamelogic;
using MMLib;
using UnityEngine;


namespace BELVOLOR
{
    public class FortressItemInfo
    {
		public enum EItemEffectType
		{
			下场战斗生效类 = 1,
			战斗外日常使用类 = 2,
			特殊场合使用类 = 3,
		}

		public enum ESpecialItemId
		{
			清理扫把 = 1001,
			重生十字架 = 2002,
			商店订单 = 1002,
			轮回宝镜 = 2003,
			潜行衣 = 2004,
			血瓶 = 2001,
		}


		public int ItemID;
		public string ItemIconName;
		public EItemEffectType ClientEffectType;
		public int ClientEffectId;
		
		private string _itemNameKey;
		private string _itemDesKey;

		/// <summary>
		/// Resolved through LocalizationHelper on every read; the result is not cached.
		/// </summary>
		public string LocalName
		{
			get {return LocalizationHelper.FormatString(_itemNameKey);}
		}

		public string LocalDes
		{
			get {return LocalizationHelper.FormatString(_itemDesKey);}
		}

		public FortressItemInfo(FortressItemData data)
		{
			ItemID = data.ItemID;
			ItemIconName = data.ItemIconName;
			ClientEffectType = (EItemEffectType)data.ClientEffectType;
			ClientEffectId = data.ClientEffectId;
			_itemNameKey = data.ItemNameKey;
			_itemDesKey = data.ItemDesKey;
		}
    }
}
