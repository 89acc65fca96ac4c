/*
 * Draws one opponent slot in the arena selection list and starts a fight request when its button
 * is clicked. RefreshUI runs init lazily the first time it is called, which finds the child
 * widgets and wires the click handler once. Each call stores the hero, enemy id and free flag in
 * fields that the handler reads at click time, so a click always uses the last data shown.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class ArenaSelectOpponentPrefabUI : DecorateMono
    {
        private Image headIcon;
        private Text nameLabel;
        private Text levelLabel;
        private Text powerLabel;
        private Text scoreLabel;
        private Text itemCostLabel;
        private Button startFight;
        private Image frame;

        /// <summary>
        /// Set by init so the widget lookup and click wiring happen only once, however often
        /// RefreshUI is called.
        /// </summary>
        bool _isInit;
        ArenaHeroShowData _thisHeroData;
        int _enemyId;
        bool _isFree;

        private void init()
        {
            LoadContent();
            _isInit = true;

            UIEventListener.Get(startFight.gameObject).OnClick = (a, b) =>
            {
                // A fight is blocked only when the player has no tickets and the slot is not free;
                // a free slot goes ahead even with zero tickets.
                if (User.Me.ArenaTicket <= 0 && !_isFree)
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(7, "TextPopup");
                }
                else
                {
                    // The enemy id is stored on the blackboard under ArenaEnemyIDWaiting before
                    // the detail request is sent.
                    GS2CSHandler.BlackBoard.WriteInt("ArenaEnemyIDWaiting", _enemyId);
                    CS2GSHandler.ReqGetArenaEnemyDetail(_enemyId);
                }
            };
        }

        private void LoadContent()
        {
            headIcon = UIUtil.FindComponent<Image>(transform, "frame/iconMask/headIcon");
            frame = UIUtil.FindComponent<Image>(transform, "frame/frame");
            nameLabel = UIUtil.FindComponent<Text>(transform, "nameLabel");
            levelLabel = UIUtil.FindComponent<Text>(transform, "levelLabel");
            powerLabel = UIUtil.FindComponent<Text>(transform, "powerLabel");
            scoreLabel = UIUtil.FindComponent<Text>(transform, "scoreLabel");
            itemCostLabel = UIUtil.FindComponent<Text>(transform, "fightButton/ticketNumBg/ticketNumLabel");
            startFight = UIUtil.FindComponent<Button>(transform, "fightButton");
        }

        public void RefreshUI(ArenaHeroShowData hero, int EnemyID,bool isFree)
        {
            if (!_isInit)
            {
                init();
            }

            _thisHeroData = hero;
            _enemyId = EnemyID;
            _isFree = isFree;

            headIcon.sprite = UIUtil.GetHeadIconSprite(_thisHeroData.pdData.HeadIconId);
            frame.sprite = UIUtil.GetHeroHeadFrameSprite(_thisHeroData.pdData.HeadFrameId);
            nameLabel.text = _thisHeroData.Name;
            levelLabel.text = _thisHeroData.Level.ToString();
            scoreLabel.text = _thisHeroData.Score.ToString();
            powerLabel.text = _thisHeroData.FightPower.ToString();
            // A free fight shows a localized label in place of a cost; otherwise the cost shown is
            // the fixed text 1.
            itemCostLabel.text = _isFree ? LocalizationHelper.FormatString("Local_CS_JG_6") : "1";
        }
    }
}
