/*
 * Builds the rows of a scrolling list of floor goods. Each UIMysteryGoodsData is wrapped in a loop
 * data item of fixed height, and UITowerGoodsItem binds a row's reward, description and cost and
 * sends a buy request for that row's floor. GoodsComparer orders the goods by floor, highest
 * first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MMLib.UI;
using MMLib;
using UnityEngine.UI;

namespace BELVOLOR
{
	public class UIMysteryGoodsData
	{
		public int goodsFloor;
		public CommonReward rewards;
		public string goodsDes;
		public int goodsCost;
	}
	public class UITowerGoodsItemItemLoopData:UnityEngine.UI.LoopScrollBaseData
	{
		public UIMysteryGoodsData goodsData;
		/// <summary>
		/// Every row reports the same size, 146, to the loop scroll list.
		/// </summary>
		public override float GetSize ()
		{
			return 146;
		}

		public UITowerGoodsItemItemLoopData (UIMysteryGoodsData myGoods)
		{
			this.goodsData = myGoods;
		}
	}
	public class UITowerGoodsItem:LoopMonoBase
	{
		public static UITowerGoodsItem Intance = new UITowerGoodsItem();
		private CommonRewardItemUI _rewardShow;
		private Text _goodsDes;
		private Text _goodsCost;
		private GameObject _buyBtn;

		/// <summary>
		/// The handler keeps the data array and index and reads the goods from them only when
		/// clicked; the floor is the only value sent in the request.
		/// </summary>
		public override void InitButtonEvents (UnityEngine.UI.LoopScrollBaseData[] data, int index)
		{
			UIEventListener.Get (_buyBtn).OnClick = delegate(GameObject a, UnityEngine.EventSystems.PointerEventData b) {
				CS2GSHandler.ReqBuyMysteryGoods ((data [index] as UITowerGoodsItemItemLoopData).goodsData.goodsFloor);
			};
		}

		public override void ReloadContent (Transform trans)
		{
			_rewardShow = UIUtil.SetComponent<CommonRewardItemUI> (trans, "reward");
			_goodsDes = UIUtil.FindComponent<Text> (trans, "describe");
			_goodsCost = UIUtil.FindComponent<Text> (trans, "buyButton/cost/value");
			_buyBtn = UIUtil.FindComponent<Image> (trans, "buyButton").gameObject;
		}

		public override void Refresh (UnityEngine.UI.LoopScrollBaseData data)
		{
			UIMysteryGoodsData goodsData = (data as UITowerGoodsItemItemLoopData).goodsData;
			CommonReward reward = goodsData.rewards;
			_rewardShow.RefreshUI (reward);
			_goodsDes.text = goodsData.goodsDes;
			_goodsCost.text =goodsData.goodsCost.ToString();
		}
	}

	public class GoodsComparer : IComparer<UIMysteryGoodsData>
	{
		public int Compare (UIMysteryGoodsData x, UIMysteryGoodsData y)
		{
			if (x == null && y == null) {
				return 0; // Both are null, considered equal
			}
			if (x == null) {
				return -1; // x is null, y is not null, so x is less than y
			}
			if (y == null) {
				return 1; // y is null, x is not null, so x is greater than y
			}

			// Negating the comparison sorts floors in descending order: floors 3 and 5 give -(-1)
			// = 1, so 5 comes before 3. Null entries sort first.
			return -x.goodsFloor.CompareTo (y.goodsFloor);
		}
	}


}
