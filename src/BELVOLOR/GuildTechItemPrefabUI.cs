/*
 * Drives one technology cell in a guild tech line: its frame, icon, arrow and level text. The
 * owning line calls RefreshUI with an item's data and a grey material. The first call runs init,
 * which looks up the child images and hooks the icon click. A click casts an
 * E_OpenGuildTechUpdatePopup event carrying the current thisTechData, so the cell needs at least
 * one refresh before it is clicked. SetSelectState changes only the frame and the isSelect flag of
 * that same data object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class GuildTechItemPrefabUI : DecorateMono
    {
        private Image outLine;
        private Image icon;
        private Image arrow;
        private Text levelLabel;

        /// <summary>
        /// Holds the data object from the latest RefreshUI. SetSelectState writes isSelect back
        /// into it, so any other holder of that object sees the change.
        /// </summary>
        private GuildTechItemData thisTechData;

        /// <summary>
        /// Guards init so the lookups and the click hook happen once per cell, on the first
        /// RefreshUI.
        /// </summary>
        private bool _isInit = false;
        private void init()
        {
            this._isInit = true;
            this.LoadContent();

            // The delegate reads thisTechData when clicked, not when hooked, so it sends the most
            // recent item data.
            UIEventListener.Get(icon.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ChooseGuildTechEventArgs((int)DQEvent.E_Event.E_OpenGuildTechUpdatePopup, thisTechData));
            };
        }

        private void LoadContent()
        {
            outLine = UIUtil.FindComponent<Image>(transform, "outLine");
            icon = UIUtil.FindComponent<Image>(transform, "outLine/icon");
            arrow = UIUtil.FindComponent<Image>(transform, "arrow");
            levelLabel = UIUtil.FindComponent<Text>(transform, "levelBar/levelLabel");
        }

        public void RefreshUI(GuildTechItemData itemData, Material greyMat)
        {
            if (!_isInit)
                init();
            thisTechData = itemData;
            // Selection picks frame 0 and no selection picks frame 1, the same frames
            // SetSelectState uses.
            if (thisTechData.isSelect)
                outLine.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Guild", "3.13_skillframe_0");
            else
                outLine.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Guild", "3.13_skillframe_1");
            // The icon comes from the tech's effect type, which is looked up by line and position
            // rather than by TechUID.
            icon.sprite = UIUtil.GetGuildTechIconByTypeID(HUSingleton<GuildManager>.Instance.GetTechEffectType(thisTechData.TechLine, thisTechData.TechPos));
            // The arrow sprite depends on whether the next tech in the line can be opened from
            // this one.
            if (HUSingleton<GuildManager>.Instance.CanOpenNextTech(thisTechData.TechLine, thisTechData.TechPos))
            {
                arrow.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Guild", "3.13_2_1");
            }
            else
            {
                arrow.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Guild", "3.13_2_2");
            }
            // Cells that cannot start a level-up get greyMat on both icon and frame. Setting the
            // material to null brings back the default rendering.
            if (HUSingleton<GuildManager>.Instance.CanStartLevelUp(thisTechData.TechLine, thisTechData.TechPos))
            {
                icon.material = null;
                outLine.material = null;
            }
            else
            {
                icon.material = greyMat;
                outLine.material = greyMat;
            }
            // The arrow is turned back on at every refresh, before the position check, so a reused
            // cell never keeps a hidden arrow from earlier data. Only TechPos 6 hides it.
            arrow.gameObject.SetActive(true);
            if(thisTechData.TechPos == 6)
            {
                arrow.gameObject.SetActive(false);
            }
            // Shows level over max, where max is the MaxLevel of the GuildTechMaxLevelInfo whose
            // TypeID equals this TechPos; for example, Level 3 with a matching MaxLevel of 10
            // shows "3/10".
            levelLabel.text = string.Format("{0}/{1}", thisTechData.Level, HUSingleton<GuildManager>.Instance.GuildTechMaxLevelInfoList.FindInternal<GuildTechMaxLevelInfo>((GuildTechMaxLevelInfo t) => { return t.TypeID == thisTechData.TechPos; }).MaxLevel);
        }

        public void SetSelectState(bool isSelect)
        {
            if (isSelect)
            {
                outLine.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Guild", "3.13_skillframe_0");
                thisTechData.isSelect = true;
            }
            else
            {
                outLine.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Guild", "3.13_skillframe_1");
                thisTechData.isSelect = false;
            }
        }
    }
}
