/*
 * Defines a head-frame grid cell: its data entry, the scroll wrapper holding it, and a shared
 * binder that draws the frame icon, selection outline and lock sign and reports clicks as UI2UI
 * message 83.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIUserHeadFrameItemData
    {
        public bool userSelectStatu;
        public int iconFrameId;
        public int iconFrameIndex;
        public bool isUserFrame;
    }
    public class UIUserHeadFrameItemLoopData : LoopScrollBaseData
    {
        /// <summary>
        /// The initializer's empty entry is replaced by the constructor argument, so iconData ends
        /// up sharing the caller's object.
        /// </summary>
        public UIUserHeadFrameItemData iconData = new UIUserHeadFrameItemData();
        public UIUserHeadFrameItemLoopData(UIUserHeadFrameItemData itemData) : base()
        {
            iconData = itemData;
        }
    }

    public class UIUserHeadFrameItem : LoopMonoBase
    {
        /// <summary>
        /// Single shared binder; ReloadContent must run on a cell before InitButtonEvents and
        /// Refresh, which use the fields it sets.
        /// </summary>
        public static UIUserHeadFrameItem Intance = new UIUserHeadFrameItem();
        Image _headFrame;
        GameObject _selectedFrame;
        GameObject _lockSign;
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            UIEventListener.Get(_headFrame.gameObject).OnClick = (go, eventData) =>
            {
                // The entry is read from the array when the click happens, not when the cell is
                // bound.
                UIUserHeadFrameItemData info = (data[index] as UIUserHeadFrameItemLoopData).iconData;
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new UserIconFrameEventArgs(83, info));
            };
        }

        public override void ReloadContent(Transform trans)
        {
            _headFrame = UIUtil.FindComponent<Image>(trans, "frameIcon");
            _selectedFrame = UIUtil.FindComponent<Transform>(trans, "selectedFrame").gameObject;
            _lockSign = UIUtil.FindComponent<Transform>(trans, "lockSign").gameObject;
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            UIUserHeadFrameItemData info = (data as UIUserHeadFrameItemLoopData).iconData;
            // The sprite path comes from the config's head-frame record for iconFrameId.
            _headFrame.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(HUSingleton<CommonConfig>.Instance.GetHeadFrameInfo(info.iconFrameId).IconPath);
            SetUserSelectStatu(info.userSelectStatu);
            // Entries with isUserFrame false show the lock sign.
            _lockSign.SetActive(!info.isUserFrame);
        }

        public void SetUserSelectStatu(bool isSelect)
        {
            if (isSelect)
            {
                _selectedFrame.SetActive(true);
            }
            else
            {
                _selectedFrame.SetActive(false);
            }
        }
    }

}
