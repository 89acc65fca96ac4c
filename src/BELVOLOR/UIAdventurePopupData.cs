/*
 * Window data for adventure popups: grid, event type, demands, enemies, shop item and user.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
	public class UIAdventurePopupData : UIBaseData
	{
		public int gridId;
		public CellType eventType;
		public List<KingTaskDemand> DemandList = new List<KingTaskDemand>();
		/// <summary>
		/// Fixed five entries, matched by index with EnemyHeroLevel.
		/// </summary>
		public int[] EnemyHeroID = new int[5];
		public int[] EnemyHeroLevel = new int[5];

		public ShopItemData storeGoods;

		public int userIcon = 0;
		public string userName;
	}
}
