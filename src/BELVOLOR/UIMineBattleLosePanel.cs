/*
 * Shows a battle-loss panel with both players' names, head icons and frames, and a description
 * line chosen by battle type. It also wires a detail button that opens a damage breakdown popup.
 * Init runs lazily on the first RefreshUI call: LoadContent looks up the child components by path,
 * and then the button handler is attached. The handler reads the FightStats entry from the
 * GS2CSHandler blackboard when the button is clicked, not when the panel is refreshed, so it shows
 * whatever stats are stored at click time.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    //战斗失败界面(淡入淡出)
    public class UIMineBattleLosePanel : DecorateMono
    {
        private Text _NameLeft;
        private Image _IconLeft;
        private Image frameLeft;
        private Text _NameRight;
        private Image _IconRight;
        private Image frameRight;
        private Text _panelDesLabel;// 界面文本提示

        private GameObject _detailBtn;

        /// <summary>
        /// Set at the end of Init. RefreshUI checks it so that the child lookups and the handler
        /// registration happen once per component.
        /// </summary>
        private bool _isInit;

        private void Init()
        {
            LoadContent();

            UIEventListener.Get(_detailBtn).OnClick = (go, eventdata) =>
                {
                    FightStats stats = GS2CSHandler.BlackBoard.GetInfo<FightStats>("FightStats", null);
                    FightResultDetailPopupData data = new FightResultDetailPopupData();
                    data.IsOnDamagePage = true;
                    // Team A and tag A fill the player's own side, and team B and tag B fill the
                    // enemy side of the popup.
                    data.MyTeamData = stats.TeamA;
                    data.EnemyTeamData = stats.TeamB;
                    data.MyTag =stats.FightTagA;
                    data.EnemyTag = stats.FightTagB;
                    DQWindowManager.Instance.OpenWindow<UIFightResultDetailPopup>( data);
                };

            _isInit = true;
        }

        private void LoadContent()
        {
            _NameLeft = UIUtil.FindComponent<Text>(transform, "mainPart/userLeft/userName");
            _IconLeft = UIUtil.FindComponent<Image>(transform, "mainPart/userLeft/userIcon/mask/icon");
            frameLeft = UIUtil.FindComponent<Image>(transform, "mainPart/userLeft/userIcon/frame");
            _NameRight = UIUtil.FindComponent<Text>(transform, "mainPart/userRight/userName");
            _IconRight = UIUtil.FindComponent<Image>(transform, "mainPart/userRight/userIcon/mask/icon");
            frameRight = UIUtil.FindComponent<Image>(transform, "mainPart/userRight/userIcon/frame");
            _panelDesLabel = UIUtil.FindComponent<Text>(transform, "mainPart/des");

            // Looked up as a Transform because UIEventListener only needs its GameObject.
            _detailBtn = UIUtil.FindComponent<Transform>(transform, "mainPart/detailBtn").gameObject;
        }

        public void RefreshUI(UIMineBattleResultPopupData data)
        {
            if (!_isInit)
            {
                Init();
            }

            _NameLeft.text = data.myData.userName;
            _IconLeft.sprite = UIUtil.GetHeadIconSprite(data.myData.pdData.HeadIconId);
            frameLeft.sprite = UIUtil.GetHeroHeadFrameSprite(data.myData.pdData.HeadFrameId);

            _NameRight.text = data.enemyData.userName;
            // In this branch the right frame sprite is not assigned, so it keeps whatever sprite
            // it last had.
            if (data.enemyData.pdData.HeadIconId == 1)//空头像
            {
                _IconRight.sprite = UISpriteManager.Instance.GetSprite("HeroHeadIcon", "h_empty");
            }
            else//非空头像
            {
                _IconRight.sprite = UIUtil.GetHeadIconSprite(data.enemyData.pdData.HeadIconId);
                frameRight.sprite = UIUtil.GetHeroHeadFrameSprite(data.enemyData.pdData.HeadFrameId);
            }

            // Only these two battle types set the description, and both pass the miner name into
            // the localized string. Any other type leaves the previous text in place.
            switch (data.battleType)
            {
                case MineBattleType.雇佣:
                    {
                        _panelDesLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_229", data.minerName);
                    }
                    break;
                case MineBattleType.反抗:
                    {
                        _panelDesLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_230", data.minerName);
                    }
                    break;
            }
        }
    }
}
