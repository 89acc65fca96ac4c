/*
 * Defines a page tab button for the guild battle replay list and the message it sends when
 * clicked. SetData sets up the button on first use, stores the page number and season flag, and
 * shows the localized page caption. A click casts a ChooseGuildBattleReplayPageEventArgs on the
 * "UI2UI" channel. SetBg swaps between the chosen and unchosen background sprites.
 */
using MMLib;
using MMLib.UI;
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class ChooseGuildBattleReplayPageEventArgs : MMMessageEventArgs
    {
        public bool isSeasonReplay;
        public int pageID;

        /// <summary>
        /// The message is always cast on the "UI2UI" channel, carrying the page number and whether
        /// it is a season replay page.
        /// </summary>
        public ChooseGuildBattleReplayPageEventArgs(int msgId, int ID, bool isSeason) : base(msgId, "UI2UI")
        {
            isSeasonReplay = isSeason;
            pageID = ID;
        }
    }

    class GuildBattleReplayTagButtonUI : DecorateMono
    {
        public bool isSeasonReplay = false;
        public int pageID;
        private Image bg;
        private Text label;

        bool isInit = false;
        /// <summary>
        /// Runs once, from SetData, so the components are looked up before the label is used.
        /// </summary>
        void Init()
        {
            LoadContent();
            isInit = true;
            UIEventListener.Get(gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                // The closure reads pageID and isSeasonReplay when the click happens, so later
                // SetData calls change what gets sent.
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ChooseGuildBattleReplayPageEventArgs(MessageID.GUILDBATTLEREPLAY_CHOOSE_PAGE,pageID, isSeasonReplay));
            };
        }

        void LoadContent()
        {
            bg = GetComponent<Image>();
            // The caption text must sit on the first child of the button.
            label = transform.GetChild(0).GetComponent<Text>();
        }

        public void SetData(int pageID ,bool isSeason)
        {
            if (isInit == false)
            {
                Init();
            }
            this.pageID = pageID;
            isSeasonReplay = isSeason;
            label.text = LocalizationHelper.FormatString("Local_CS_JG_265", pageID);
        }
        /// <summary>
        /// SetBg touches bg, so SetData must have run at least once before it is called.
        /// </summary>
        public void SetBg(bool isChosen)
        {
            if (isChosen)
            {
                bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_4_2");
                return;
            }

            bg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_4_1");
        }
    }
}
