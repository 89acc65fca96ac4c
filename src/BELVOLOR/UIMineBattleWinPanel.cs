/*
 * Fills the win panel of the mine battle result with both players' names and head icons, a result
 * message and a rate line, and plays a particle effect. The panel sets itself up lazily on the
 * first RefreshUI: it looks up its children, creates the effect under its background and wires the
 * detail button. When clicked, the detail button reads the FightStats on the blackboard and opens
 * the fight result detail popup on the damage page.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    ///     矿工测试胜利结算面板
    /// </summary>
    public class UIMineBattleWinPanel:DecorateMono
    {
        private Text _NameLeft;
        private Image _IconLeft;

        private Image frameLeft;

        private Text _NameRight;
        private Image _IconRight;

        private Image frameRight;



        private Text _panelDesLabel;
        private Text _rateAddLabel;


        private GameObject _detailBtn; //详情按钮

        private ParticlePlayer _effectPrefab;//胜利效果

        private ParticlePlayer _effect; //实例的效果
        private Transform _bg;


        /// <summary>
        /// Guards the lazy set-up, so the effect is created and the button wired only once.
        /// </summary>
        private bool _isInit;//是否初始化

        private void Init()
        {
            LoadContent();
            _effectPrefab = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/IGSoft_Resources/Projects/GameFxs/prefabs/Common/UI_CHOUJIANG.prefab", null, 300f).GetComponent<ParticlePlayer>();
            // The instance from ObjectManager serves as a template. A clone is parented under _bg
            // and played on each refresh.
            _effect = GameObject.Instantiate(_effectPrefab, _bg);
            UIEventListener.Get(_detailBtn).OnClick = (_, __) =>
            {
                
                // Read when clicked, not when the panel opens, so it shows whatever fight data the
                // blackboard holds at that moment. TeamA fills MyTeamData and TeamB fills
                // EnemyTeamData.
                var battleInfo = GS2CSHandler.BlackBoard.GetInfo<FightStats>("FightStats");

                FightResultDetailPopupData uiData = new FightResultDetailPopupData();
                uiData.IsOnDamagePage = true;
                uiData.MyTeamData = battleInfo.TeamA;
                uiData.EnemyTeamData = battleInfo.TeamB;
                uiData.MyTag = battleInfo.FightTagA;
                uiData.EnemyTag = battleInfo.FightTagB;


                DQWindowManager.Instance.OpenWindow<UIFightResultDetailPopup>(uiData);

            };

            _isInit = true;
        }
        /// <summary>
        ///     加载内容
        /// </summary>
        private void LoadContent()
        {
            _NameLeft = UIUtil.FindComponent<Text>(transform, "mainPart/userLeft/userName");
            _IconLeft = UIUtil.FindComponent<Image>(transform, "mainPart/userLeft/userIcon/mask/icon");
            frameLeft = UIUtil.FindComponent<Image>(transform, "mainPart/userLeft/userIcon/frame");
            _NameRight = UIUtil.FindComponent<Text>(transform, "mainPart/userRight/userName");
            _IconRight = UIUtil.FindComponent<Image>(transform, "mainPart/userRight/userIcon/mask/icon");
            frameRight = UIUtil.FindComponent<Image>(transform, "mainPart/userRight/userIcon/frame");
            _panelDesLabel = UIUtil.FindComponent<Text>(transform, "mainPart/des");
            _rateAddLabel = UIUtil.FindComponent<Text>(transform, "mainPart/rateAdd");
            _detailBtn = UIUtil.FindComponent<Transform>(transform, "mainPart/detailBtn").gameObject;
            _bg= UIUtil.FindComponent<Transform>(transform, "bg");
            
        }


        /// <summary>
        ///     刷新UI
        /// </summary>
        public void RefreshUI(UIMineBattleResultPopupData data)
        {
            if (!_isInit)
            {
                Init();
            }
            _effect.Play();
            _NameLeft.text = data.myData.userName;

            _IconLeft.sprite = UIUtil.GetHeadIconSprite(data.myData.pdData.HeadIconId);
            frameLeft.sprite = UIUtil.GetHeroHeadFrameSprite(data.myData.pdData.HeadFrameId);
            
            _NameRight.text = data.enemyData.userName;

            // A head icon id of 1 shows the empty hero icon and leaves the right frame with its
            // previous sprite.
            if (data.enemyData.pdData.HeadIconId == 1)
            {
                 _IconRight.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("HeroHeadIcon", "h_empty");
            }
            else
            {
                _IconRight.sprite = UIUtil.GetHeadIconSprite(data.enemyData.pdData.HeadIconId);
                frameRight.sprite = UIUtil.GetHeroHeadFrameSprite(data.enemyData.pdData.HeadFrameId);
            }
            
            // Only the two listed battle types set the labels; any other type keeps the text from
            // the previous refresh. The 雇佣 case formats the miner name and addRate, and the 反抗
            // case formats the name and clears the rate line.
            switch (data.battleType)
            {
                   
                case MineBattleType.雇佣:
                    _panelDesLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_226", data.minerName);
                    _rateAddLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_228", data.addRate);
                    break;
                case MineBattleType.反抗:
                    _panelDesLabel.text = LocalizationHelper.FormatString("Local_CS_ZYY_227", data.minerName);
                    _rateAddLabel.text = "";
                    break;
            }
        }
    }
}
