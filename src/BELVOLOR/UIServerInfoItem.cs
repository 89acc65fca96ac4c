/*
 * Defines a server-list row: a plain data entry, a scroll wrapper that gives every row a fixed
 * size, and a shared binder that fills a row cell and wires its click. The binder must be pointed
 * at a cell with ReloadContent before InitButtonEvents or Refresh, since both use the fields it
 * sets.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIServerInfoItemLoopData : LoopScrollBaseData
    {
        public UIServerInfoItemData serverInfo;
        public UIServerInfoItemLoopData(UIServerInfoItemData info)
        {
            serverInfo = info;
        }

          ///<summary>
          /// 获取大小
          ///</summary>
          public override float GetSize()
        {
            // Every row reports the same size of 144 whatever its data.
            return 144f;
        }
    }

    public class UIServerInfoItemData
    {
        public int index;
        public string serverName;
        public int serverId;
        public bool isHadUser;
        public bool isSelected;
    }

    public class UIServerInfoItem : LoopMonoBase
    {
        /// <summary>
        /// Single shared binder reused for every cell; its fields refer to the last cell passed to
        /// ReloadContent.
        /// </summary>
        public static UIServerInfoItem Instance = new UIServerInfoItem();

        private GameObject _playedShow;
        private Text _serverName;
        private Image _bg;

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // The entry is captured when the cell is bound, so a click reports that entry's index
            // and serverId with message id 75.
            UIServerInfoItemData serverInfoData = (data[index] as UIServerInfoItemLoopData).serverInfo;
            UIEventListener.Get(_bg.gameObject).OnClick = (go, eventData) =>
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ServerInfoEventArgs(75, serverInfoData.index, serverInfoData.serverId));
                MMLogger.Log("更改确认弹出:ServerId::: " + serverInfoData.serverId);
            };
        }
        public override void ReloadContent(Transform trans)
        {
            _playedShow = UIUtil.FindComponent<Transform>(trans, "playedShow").gameObject;
            _serverName = UIUtil.FindComponent<Text>(trans, "serverName");
            _bg = trans.GetComponent<Image>();
        }
        public override void Refresh(LoopScrollBaseData data)
        {
            UIServerInfoItemData info = (data as UIServerInfoItemLoopData).serverInfo;
            _serverName.text = info.serverName;
            if (!info.isHadUser)
            {
                _playedShow.SetActive(false);
            }
            else
            {
                _playedShow.SetActive(true);
            }

            // Selected rows use the sprite "1_14_2" from the Common set, others "1_14_1".
            if (info.isSelected)
            {
                _bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_14_2");
            }
            else
            {
                _bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_14_1");
            }
        }

    }
}
