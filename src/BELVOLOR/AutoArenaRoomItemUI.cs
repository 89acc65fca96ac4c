/*
 * Shows one auto-arena room tile: the room name, plus either the champion's avatar, frame and name
 * or a no-champion placeholder. Both public methods bind child components on their first call.
 * SetAppliedState(true) shows a mask and hides both the info and the placeholder.
 * SetAppliedState(false) redraws from the data last passed to RefreshUI.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class AutoArenaRoomItemUI : DecorateMono
    {
        /// <summary>
        /// This flag makes LoadContent run only once, whichever public method is called first.
        /// </summary>
        bool _isInit = false;

        Image headIcon;
        Image frame;

        Text roomNameLabel;     
        Text championNameLabel;  //冠军名称

        GameObject noChampionLabel;//没有冠军时显示的提示
        GameObject info;//冠军头像和名称  
        GameObject mask;//已申请状态时的遮罩

        /// <summary>
        /// Holds the data from the last RefreshUI call so that clearing the applied state can
        /// restore the view.
        /// </summary>
        AutoArenaRoomData thisData;
        
        private void Init()
        {
            LoadContent();
            _isInit = true;
        }
        private void LoadContent()
        {
            headIcon = UIUtil.FindComponent<Image>(transform, "info/hero/iconMask/headIcon");
            frame = UIUtil.FindComponent<Image>(transform, "info/hero/frame");
            roomNameLabel = UIUtil.FindComponent<Text>(transform, "roomNameLabel");
            championNameLabel = UIUtil.FindComponent<Text>(transform, "info/nameLabel");
            mask = UIUtil.FindComponent<Transform>(transform, "mask").gameObject;
            info = UIUtil.FindComponent<Transform>(transform, "info").gameObject;
            noChampionLabel = UIUtil.FindComponent<Transform>(transform, "noChampionLabel").gameObject;
        }
      
        public void RefreshUI(AutoArenaRoomData data)
        {
            if (!_isInit)
            {
                Init();
            }
            thisData = data;
            // RoomName is used as a localization key passed to FormatString.
            roomNameLabel.text = LocalizationHelper.FormatString(data.RoomName);
            // The champion's icons and name are set only when a champion exists. Otherwise the
            // info block is hidden and keeps whatever it showed before.
            if(data.IsChampionExist)
            {
                info.gameObject.SetActive(true);
                noChampionLabel.gameObject.SetActive(false);

                headIcon.sprite = UIUtil.GetHeadIconSprite(data.pdData.HeadIconId);
                frame.sprite = UIUtil.GetHeroHeadFrameSprite(data.pdData.HeadFrameId);
                championNameLabel.text = data.ChampionName;
            }
            else
            {
                info.gameObject.SetActive(false);
                noChampionLabel.gameObject.SetActive(true);
            }
        }

        public void SetAppliedState(bool isApplied)
        {
            if (!_isInit)
            {
                Init();
            }
            // RefreshUI never touches mask, so calling it after SetAppliedState(true) shows the
            // info or placeholder again under the mask.
            if (isApplied)
            {
                mask.SetActive(true);
                info.gameObject.SetActive(false);
                noChampionLabel.gameObject.SetActive(false);
            }
            else
            {
                mask.SetActive(false);
                // Without data from an earlier RefreshUI there is nothing to redraw yet.
                if (thisData != null)
                {
                    RefreshUI(thisData);
                }
            }
        }
    }
}
