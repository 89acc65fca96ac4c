/*
 * Supplies the loop-scroll data and cell binders for the resource popup. The two data classes each
 * wrap one GameResGainInfo and report a fixed cell size: 100 for tabs and 143 for detail rows. The
 * two binder classes are used through static Instance objects that ResourceDicPopupUI rebinds for
 * every cell by calling ReloadContent, InitButtonEvents and Refresh, in that order. A tab click
 * writes the entry's MajorType to ResourceDicTabID and casts UI2UI 94. A go click writes the
 * entry's JumpKey to ResourceDicGoToID and casts 95.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class ResourceDicTabLoopData : LoopScrollBaseData
    {
        public GameResGainInfo data;
        /// <summary>
        /// Fixed at construction. The popup creates new tab data on every refresh, so the highlight
        /// follows CurrentTagID.
        /// </summary>
        public bool isChoosen;
        public override float GetSize()
        {
            return 100;
        }

        public ResourceDicTabLoopData(GameResGainInfo data, bool isChosen)
        {
            this.data = data;
            isChoosen = isChosen;
        }
    }

    public class ResourceDicItemLoopData : LoopScrollBaseData
    {
        public GameResGainInfo data;
        public override float GetSize()
        {
            return 143;
        }

        public ResourceDicItemLoopData(GameResGainInfo data)
        {
            this.data = data;
        }
    }

    public class ResourceDicTabItemUI : LoopMonoBase
    {
        private Text TabText;
        private Image bg;

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // The entry is captured when the cell is bound, so a click sends the entry this cell
            // was showing then. Because OnClick is assigned with =, the next binding of the same
            // GameObject replaces it.
            var tabData = data[index] as ResourceDicTabLoopData;
            var thisMajorData = tabData.data;
            UIEventListener.Get(bg.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
            {
                GS2CSHandler.BlackBoard.WriteInt("ResourceDicTabID", thisMajorData.MajorType);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(94, "UI2UI");
            };
        }

        public override void ReloadContent(Transform transform)
        {
            TabText = UIUtil.FindComponent<Text>(transform, "contentLabel");
            bg = UIUtil.FindComponent<Image>(transform, "");
        }

        /// <summary>
        /// Shows the entry's LocalMajorName and picks the highlighted or plain button sprite from
        /// isChoosen.
        /// </summary>
        public override void Refresh(LoopScrollBaseData data)
        {
            var tabData = data as ResourceDicTabLoopData;
            TabText.text = tabData.data.LocalMajorName;
            if (tabData.isChoosen)
            {
                bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Activity",
                    "2.5_button_2");
            }
            else
            {
                bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Activity",
                    "2.5_button_1");
            }
        }

        /// <summary>
        /// One shared binder for every tab cell. Its fields are overwritten on each ReloadContent,
        /// so they only refer to the cell bound most recently.
        /// </summary>
        public static ResourceDicTabItemUI Instance = new ResourceDicTabItemUI();
    }
    
    public class ResourceDicValueItemUI : LoopMonoBase
    {
        private Text contentText;
        private Button goToButton;

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            var tabData = data[index] as ResourceDicItemLoopData;
            var thisJumpKeyData = tabData.data;
            // Captures the JumpKey when the cell is bound, as the tab binder does.
            UIEventListener.Get(goToButton.gameObject).OnClick = delegate(GameObject a, PointerEventData b)
            {
                GS2CSHandler.BlackBoard.WriteInfo("ResourceDicGoToID", thisJumpKeyData.JumpKey);
                HUSingleton<MMMessageSystem>.Instance.CastEvent(95, "UI2UI");
            };
        }

        public override void ReloadContent(Transform transform)
        {
            contentText = UIUtil.FindComponent<Text>(transform, "contentLabel");
            goToButton = UIUtil.FindComponent<Button>(transform, "goButton");
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            var tabData = data as ResourceDicItemLoopData;
            contentText.text = tabData.data.LocalContent;
            // A JumpKey of 0 hides the go button, so such rows cannot cast message 95.
            if (tabData.data.JumpKey == 0)
            {
                goToButton.gameObject.SetActive(false);
            }
            else
            {
                goToButton.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Shared across all detail cells, with the same last-bound-cell rule as the tab binder.
        /// </summary>
        public static ResourceDicValueItemUI Instance = new ResourceDicValueItemUI();
    }
}
