/*
 * Defines the data held by each row of a user head icon loop list and the item logic that binds
 * that data to a cell. UIUserIconLoopData wraps a UIUserIconData filled from its constructor
 * arguments. A single static UIUserIconItem is pointed at each cell through ReloadContent, then
 * given click wiring and refreshed, and a click casts message 26 with the icon's index and id.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
	//用户头像数据
	public class UIUserIconData
	{
		public string userIconPath;//头像路径
		public bool userSelectStatu; //是否被玩家选中
		public int iconId;
		public int iconIndex; // =玩家拥有的头像 item 的顺序 = 玩家已拥有头像 index 集合
	}

	//用户头像循环列表数据
	public class UIUserIconLoopData : LoopScrollBaseData
	{
		public UIUserIconData iconData = new UIUserIconData();
		public UIUserIconLoopData (string iconPath, bool status,int iconId,int iconIndex)
		{
			iconData.userIconPath = iconPath;
			iconData.userSelectStatu = status;
			iconData.iconId = iconId;
			iconData.iconIndex = iconIndex;

		}
	}

	//用户头像Item
	public class UIUserIconItem :LoopMonoBase
	{
		/// <summary>
		/// Shared instance; its image fields refer to whichever cell ReloadContent bound last.
		/// </summary>
		public static UIUserIconItem Intance = new UIUserIconItem();

        private Image _userIcon;
        private Image _userSelectHalo;

        /// <summary>
        /// 初始化按键事件
        /// </summary>
        /// <param name="data">这个循环物件的数据</param>
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
		{
			// The lambda captures the array and index, so the row's data is read when the click
			// happens, not when it is wired.
			UIEventListener.Get(_userIcon.gameObject).OnClick = (a, b) =>
			{
				UIUserIconData iconData = (data[index] as UIUserIconLoopData).iconData;
				HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new UserIconEventArgs(26,iconData.iconIndex,iconData.iconId));
			};
		}

        /// <summary>
        /// 重加载物件
        /// </summary>
        /// <param name="trans">物件的Transform</param>
        public override void ReloadContent(Transform trans)
        {
            _userIcon = UIUtil.FindComponent<Image>(trans, "iconMask/icon");
            _userSelectHalo = UIUtil.FindComponent<Image>(trans, "userIconSelected");
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        public override void Refresh(LoopScrollBaseData data)
		{
			UIUserIconData iconData =(data as UIUserIconLoopData).iconData;

            // The halo is hidden first and then shown again only when the row's flag is set.
            _userSelectHalo.gameObject.SetActive(false);
            _userIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(iconData.userIconPath);
            SetUserSelectStatu(iconData.userSelectStatu);
		}

        /// <summary>
        /// 设置选择状态
        /// </summary>
        /// <param name="isSelect"></param>
        public void SetUserSelectStatu(bool isSelect)
        {
            if (isSelect == true)
            {
                _userSelectHalo.gameObject.SetActive(true);
            }
            else
            {
                _userSelectHalo.gameObject.SetActive(false);
            }
        }
	}	
}
