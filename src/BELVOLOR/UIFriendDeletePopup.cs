/*
 * Multi-select friend removal popup. It lists the friends passed in, sorted by
 * FriendInfo.timeComparer, and lets the player toggle rows. The delete button sends every selected
 * ID in one request. Toggles arrive as CHOOSE_DELETE_FRIEND UI2UI messages carrying a friend ID;
 * each one flips both SelectedIDList and that row's isSelect. The FRIEND_DELETE_RESULT Logic2UI
 * message prunes MyFriendList and rebuilds the scroll. Rows are drawn by the shared
 * FriendDeleteLinePrefabUI.Instance through DataHandler.
 */
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine.UI;
namespace BELVOLOR
{
	public class FriendDeleteLineLoopData : LoopScrollBaseData
	{
		public FriendBaseInfo info;
		public bool isSelect;
		public override float GetSize()
		{
			return 144;
		}
		public FriendDeleteLineLoopData(FriendBaseInfo data, bool isSelect)
		{
			this.info = data;
			this.isSelect = isSelect;
		}
	}

	public class FriendDeletePopupData : UIBaseData
	{
		/// <summary>
		/// UIFriendWindow assigns its own list object here, so removals made by this popup also
		/// change the window's friend list.
		/// </summary>
		public List<FriendInfo> MyFriendList = new List<FriendInfo>();
		public List<FriendDeleteLineLoopData> LoopData = new List<FriendDeleteLineLoopData>();
		/// <summary>
		/// Ticked friend IDs. RefreshUI reads this list when rebuilding rows, so a selection
		/// survives a rebuild.
		/// </summary>
		public List<long> SelectedIDList = new List<long>();
	}
	[UIWindow("FriendWindow/FriendDeletePopup", UIWindowType.Popup, 0, false)]
	public class UIFriendDeletePopup : UIBaseWindow
	{

		private Button closeButton;
		private Image deleteFriendButton;
		private LoopScrollRect friendScroll;
		private FriendDeletePopupData _pageData;

		protected override void Init()
		{
			base.Init();
			UIEventListener.Get(closeButton.gameObject).OnClick = delegate
			{
				DQWindowManager.Instance.CloseWindow<UIFriendDeletePopup>();
			};
			UIEventListener.Get(deleteFriendButton.gameObject).OnClick = delegate
			{
				// Sends the whole selected list as it stands, including when nothing is ticked.
				CS2GSHandler.ReqDeleteFriend(_pageData.SelectedIDList);
			};


		}
		protected override void LoadContent()
		{
			closeButton = UIUtil.FindComponent<Button>(transform, "bg/closeButton");
			friendScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "bg/content/friendScroll");
			deleteFriendButton = UIUtil.FindComponent<Image>(transform, "bg/content/deleteButton");
		}
		public override void Open(UIBaseData baseData)
		{
			base.Open(baseData);
			_pageData = baseData as FriendDeletePopupData;
			RefreshUI();
			GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false);
		}
		protected override void InitEventListener()
		{
			HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
			HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
		}
		protected override void RemoveEventListener()
		{
			HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
			HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
		}

		private void RefreshUI()
		{
			friendScroll.ClearCells();
			_pageData.LoopData.Clear();

			// Sorts the shared list in place, in the same order UIFriendWindow uses on its friend
			// tab.
			_pageData.MyFriendList.Sort(new FriendInfo.timeComparer());
			foreach (FriendInfo item in _pageData.MyFriendList)
			{
				_pageData.LoopData.Add(new FriendDeleteLineLoopData(item.BaseInfo, _pageData.SelectedIDList.Contains(item.BaseInfo.FriendID)));
			}

			friendScroll.PrepareData(_pageData.LoopData.ToArray());
			friendScroll.SetDataHandler(DataHandler);
			friendScroll.RefillCells(0);

			// Scrolling is enabled only for more than 6 rows: 6 friends stay fixed, 7 scroll.
			friendScroll.vertical = _pageData.LoopData.Count > 6;
		}

		private void DataHandler(UnityEngine.Transform trans, LoopScrollBaseData[] data, int index)
		{
			// ReloadContent must come first, because it points the shared instance's fields at
			// this cell before InitButtonEvents and Refresh use them.
			FriendDeleteLinePrefabUI.Instance.ReloadContent(trans);
			FriendDeleteLinePrefabUI.Instance.InitButtonEvents(data, index);
			FriendDeleteLinePrefabUI.Instance.Refresh(data[index]);
		}

		private void HandleUI2UIMessage(object sender, MMMessageEventArgs eventArgs)
		{
			switch ((UI2UIMsg)eventArgs.MsgId)
			{
				case UI2UIMsg.CHOOSE_DELETE_FRIEND:
					ChooseDeleteFriendEventArgs enventArgs = eventArgs as ChooseDeleteFriendEventArgs;
					long id = enventArgs.friendID;
					// The row entry is found so its isSelect flips in step with SelectedIDList.
					// RefreshCells then redraws the cells through DataHandler without rebuilding
					// the list.
					FriendDeleteLineLoopData loopData = _pageData.LoopData.FindInternal(t => t.info.FriendID == id);
					if (_pageData.SelectedIDList.Contains(id))
					{
						_pageData.SelectedIDList.Remove(id);
						loopData.isSelect = false;
					}
					else
					{
						_pageData.SelectedIDList.Add(id);
						loopData.isSelect = true;
					}
					friendScroll.RefreshCells();
					break;
				default:
					break;
			}
		}
		private void HandleLogic2UIMessage(object sender, MMMessageEventArgs eventArgs)
		{
			switch ((Logic2UIMsg)eventArgs.MsgId)
			{
				case Logic2UIMsg.FRIEND_DELETE_RESULT:
					// Deleted IDs come from the blackboard key DeleteFriend. Each is removed from
					// MyFriendList before RefreshUI rebuilds LoopData from what remains.
					foreach (var info in GS2CSHandler.BlackBoard.GetInfo<List<long>>("DeleteFriend", null))
					{
						var friend = _pageData.MyFriendList.FindInternal(t => t.BaseInfo.FriendID == info);
						_pageData.MyFriendList.Remove(friend);

						var loopData = _pageData.LoopData.FindInternal(t => t.info.FriendID == info);
						_pageData.LoopData.Remove(loopData);

					}
					RefreshUI();
					break;
				default:
					break;
			}
		}
	}
}
