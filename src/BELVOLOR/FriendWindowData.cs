/*
 * Page state for UIFriendWindow: the friend, request and recommendation lists, the current tab,
 * and the row data rebuilt from those lists for each scroll view.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
namespace BELVOLOR
{
	public class FriendWindowData : UIBaseData
	{
		public SourcePageEnum source = SourcePageEnum.城堡;
		public List<FriendInfo> MyFriendList = new List<FriendInfo>();
		public List<FriendBaseInfo> RequestList = new List<FriendBaseInfo>();
		public List<FriendBaseInfo> CurrentRecommendList = new List<FriendBaseInfo>();
		/// <summary>
		/// UIFriendWindow shows the friend list for 1, requests for 2, and the add-friend page for
		/// any other value.
		/// </summary>
		public int CurrentTagID = 1;
		public List<FriendRecLineLoopData> recLoopData = new List<FriendRecLineLoopData>();
		public List<FriendRequestLineLoopData> reqLoopData = new List<FriendRequestLineLoopData>();
		public List<FriendLineLoopData> LoopData = new List<FriendLineLoopData>();

	}
}
