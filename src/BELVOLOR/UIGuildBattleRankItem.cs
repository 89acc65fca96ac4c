/*
 * A clickable guild ranking entry that, when pressed, casts a PressGuildBattleRankItemEventArgs
 * with its current RankID on the UI2UI channel. SetRank runs Init on first use, which finds the
 * arrow child and attaches the click handler once.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class PressGuildBattleRankItemEventArgs : MMMessageEventArgs
    {
        public int RankID;

        public PressGuildBattleRankItemEventArgs(int msgId, int ID) : base(msgId, "UI2UI")
        {
            RankID = ID;
        }
    }

    class GuildBarRankItem : DecorateMono
    {
        public int RankID;
        GameObject arrowObj;
        bool _isInit;

        void Init()
        {
            LoadContent();
            _isInit = true;

            // RankID is read at click time, so the event carries the value from the latest
            // SetRank.
            UIEventListener.Get(this.gameObject).OnClick = (go, eventData) =>
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new PressGuildBattleRankItemEventArgs((int) UIGuildBattleController.UEvent.PressRankItem, RankID));
            };
        }

        void LoadContent()
        {
            arrowObj = UIUtil.FindComponent<Transform>(transform, "arrow").gameObject;
        }

        public void SetRank(int rankID)
        {
            if (!_isInit)
            {
                Init();
            }

            RankID = rankID;
        }

        public void SetArrow(bool isActive)
        {
            // arrowObj is only looked up in Init, so SetRank has to run before this is called.
            arrowObj.gameObject.SetActive(isActive);
        }
    }
}
