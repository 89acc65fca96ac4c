/*
 * Shows one guild icon on the guild battle map; clicking it requests that guild's simple info by
 * ID. SetUI and SetEmpty both run Init on first use, which caches the Image and attaches the click
 * handler once. SetEmpty sets GuildID to 0, which turns later clicks into no-ops until SetUI
 * assigns a real ID.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    class GuildBattleMapItem : DecorateMono
    {
        public long GuildID;
        public int GuildIconID;
        Image icon;
        bool isInit;

        void Init()
        {
            LoadContent();
            isInit = true;

            UIEventListener.Get(icon.gameObject).OnClick = (go, eventData) =>
            {
                // A GuildID of 0 is what SetEmpty writes, so an emptied slot sends no request.
                if (GuildID == 0)
                {
                    return;
                }

                CS2GSHandler.ReqGetGuildBattleGuildSimpleInfo(GuildID);
            };
        }

        void LoadContent()
        {
            icon = GetComponent<Image>();
        }

        public void SetUI(long id, int iconID)
        {
            if (!isInit)
            {
                Init();
            }

            GuildIconID = iconID;
            GuildID = id;
            icon.sprite = UIUtil.GetGuildIconSprite(iconID);
        }

        public void SetEmpty()
        {
            if (!isInit)
            {
                Init();
            }

            GuildID = 0;
            icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Guild", "3.13.1_6");
        }
    }
}
