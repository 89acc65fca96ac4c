/*
 * Window that lists guild members' damage against the guild boss. Open takes a
 * GuildBossDamageRankPopupData, plays the opening tween and builds the list. It finds the top
 * damage, sorts records by rank and wraps each in a row data object. Depending on isKilled, it
 * then points the loop scroll at the fighting or killed row prefab with the matching handler. Each
 * handler rebinds the shared row UI instance to the cell it is given.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
	[MMLib.UI.UIWindowAttribute("GuildBossWindow/GuildBossDamangeRankPopup", UIWindowType.Popup, 900, false)]
	public class UIGuildBossDamangeRankPopup : UIBaseWindow
	{
		private Text _title;
		private GameObject _closeButton;
		
		private LoopScrollRect _prizeScroll;
		private GuildBossDamageRankPopupData _pageData;

		protected override void LoadContent()
		{
			_title = UIUtil.FindComponent<Text>(transform, "bg/titleBg/title");
			_closeButton = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;

			_prizeScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "bg/content/prizeScroll");
		}

		protected override void Init()
		{
			base.Init();
			UIEventListener.Get(_closeButton.gameObject).OnClick = On_closeButton_Click;
		}

		public override void Open(UIBaseData baseData)
		{
			base.Open(baseData); 
			_pageData = baseData as GuildBossDamageRankPopupData;
			gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false,null);
			RefreshWindowUI();
		}
		
		public void RefreshWindowUI()
		{
			// Cells and the previous row list are cleared first, so refreshing again does not
			// duplicate rows.
			_prizeScroll.ClearCells();
			_pageData.loopData.Clear();
			// The top damage is found before sorting and given to every row as the full-bar value.
			// For example, damages 500, 2,000 and 800 give 2,000, and an empty list leaves it at
			// 0.
			long maxDamge = 0;
        		foreach (var t in _pageData.dataList)
        		{
        			if (t.damage > maxDamge)
        			{
        				maxDamge = t.damage;
        			}
        		}
        		
			// Sorting by rank sets the display order and reorders the payload's own list in place.
			_pageData.dataList.Sort(new GuildBossResultComparer());
			foreach (var t in _pageData.dataList)
			{
				_pageData.loopData.Add(new GuildBossFightingDamageRankLineLoopData(t, maxDamge));
			}
			
			if (_pageData.isKilled)
			{
				_title.text=LocalizationHelper.FormatString("Local_CS_JG_149");
				_prizeScroll.GetComponent<LoopScrollRect>().prefabSource = new LoopScrollPrefabSource()
				{
					prefabName = "Assets/Contents/Prefab/UIWindowPrefab/GuildBossWindow/GuildBossFinishedDamageRankLinePrefab.prefab",
					poolSize = 10
				};
					
				_prizeScroll.PrepareData(_pageData.loopData.ToArray());
				_prizeScroll.SetDataHandler(KilledDataHandler);
				_prizeScroll.RefillCells(0);
				// Scrolling is enabled only with more than seven rows: 8 rows scroll, 7 do not.
				_prizeScroll.vertical = _pageData.loopData.Count > 7;
			}
			else
			{
				_title.text=LocalizationHelper.FormatString("Local_CS_JG_148");
				_prizeScroll.GetComponent<LoopScrollRect>().prefabSource = new LoopScrollPrefabSource()
				{
					prefabName = "Assets/Contents/Prefab/UIWindowPrefab/GuildBossWindow/GuildBossFightingDamageRankLinePrefab.prefab",
					poolSize = 10
				};
					
				_prizeScroll.PrepareData(_pageData.loopData.ToArray());
				_prizeScroll.SetDataHandler(DataHandler);
				_prizeScroll.RefillCells(0);
				_prizeScroll.vertical = _pageData.loopData.Count > 7;
			}
		}

		/// <summary>
		/// The scroll calls this for each cell it fills. The shared instance must reload the cell's
		/// components before binding events and content.
		/// </summary>
		private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
		{
			GuildBossFightingDamageRankLineUI.Instance.ReloadContent(trans);
			GuildBossFightingDamageRankLineUI.Instance.InitButtonEvents(data, index);
			GuildBossFightingDamageRankLineUI.Instance.Refresh(data[index]);
		}

		private void KilledDataHandler(Transform trans, LoopScrollBaseData[] data, int index)
		{
			GuildBossFinishedDamageRankLineUI.Instance.ReloadContent(trans);
			GuildBossFinishedDamageRankLineUI.Instance.InitButtonEvents(data, index);
			GuildBossFinishedDamageRankLineUI.Instance.Refresh(data[index]);
		}

		protected override void InitEventListener()
		{
			// The listener added here is removed in RemoveEventListener with the same handler and
			// channel.
			HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
		}

		protected override void RemoveEventListener()
		{
			HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
		}
		
		private void On_closeButton_Click(GameObject obj, PointerEventData eventData)
		{
			DQWindowManager.Instance.CloseWindow<UIGuildBossDamangeRankPopup>();
		}

		private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
		{
		}
	}
}
