/*
 * Fills a hero detail panel with the name, power, icons, stars, background, lock sprite, resonance
 * icon and a 3D model built from a HeroInfo. The first RefreshUI call runs init, which finds the
 * child components through LoadContent, caches the star objects and sets the click handlers.
 * RefreshUI then draws the given hero and rebuilds the model. The handlers read _uiHeroData when
 * clicked, so they act on the hero from the latest RefreshUI call. Icon clicks cast tip events
 * through the message system, while the lock, rebirth, comment and team-recommendation buttons
 * send requests and write blackboard entries.
 */
namespace BELVOLOR
{
    using UnityEngine;
    using UnityEngine.UI;
    using MMLib;
    using MMLib.UI;

    public class UIHeroModelPanel : DecorateMono
    {
        /// <summary>
        /// Children of heroStars in sibling order, cached once in init and shown or hidden as a
        /// group by SetGameObjectShowArray.
        /// </summary>
        private GameObject[] _stars;
        private Transform _starsPanel;
        private Image _majorIcon;
        private Image _countryIcon;
        private Image _atkTypeIcon;
        private Text _nameLabel;
        private Text _power;
        private Image _lockBtn;
        private GameObject _rebirthBtn;
        private GameObject _commentBtn;
        private GameObject _teamRecBtn;
        private GameObject _reconanceIcon;
        private Image _heroBg;
        /// <summary>
        /// Hero currently shown. RefreshLockState and RefreshPowerUI read it, so they need a prior
        /// RefreshUI call to have set it.
        /// </summary>
        private HeroInfo _uiHeroData;
        /// <summary>
        /// The panel's current model instance, handed back to ObjectManager before each
        /// replacement.
        /// </summary>
        private GameObject _model;
        private bool _isInit;
        Image touchArea;
        /// <summary>
        /// LoadContent must run first, because the star caching and the handler setup below read
        /// the fields it fills.
        /// </summary>
        private void init()
        {
            LoadContent();
            // Sized from the child count at init time, so star children added later are not
            // included.
            _stars = new GameObject[_starsPanel.childCount];

            for (int i = 0; i < _stars.Length; i++)
            {
                _stars[i] = _starsPanel.GetChild(i).gameObject;
            }

            UIEventListener.Get(_majorIcon.gameObject).OnClick = (go, eventData) =>
            {
                MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent(this,
                    new HeroDetailMajorTipEventArgs(_uiHeroData.HeroTemplate.MajorType, _majorIcon.transform.position));
            };

            UIEventListener.Get(_countryIcon.gameObject).OnClick = (go, eventData) =>
            {
                MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent(this,
                    new HeroDetailCountryTipEventArgs(_uiHeroData.HeroTemplate.CountryType,
                        _countryIcon.transform.position));
            };

            UIEventListener.Get(_atkTypeIcon.gameObject).OnClick = (go, eventData) =>
            {
                MMLib.HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent(this,
                    new HeroDetailAttackTypeTipEventArgs(_uiHeroData.HeroTemplate.AttackType,
                        _atkTypeIcon.transform.position));
            };

            UIEventListener.Get(_lockBtn.gameObject).OnClick = (go, eventData) =>
            {
                // Sends the inverse of the current lock flag, so each click asks for a toggle. The
                // button sprite changes only when RefreshLockState or RefreshUI runs.
                CS2GSHandler.ReqLockHero(_uiHeroData.UserData.UserHeroId, !_uiHeroData.UserData.IsLocked);
            };

            UIEventListener.Get(touchArea.gameObject).OnClick = (go, eventData) =>
            {
                // This tap can only come after RefreshUI, which creates _model right after init,
                // so the field is set by then.
                _model.GetComponent<UIModelShowAniamtion>().PlayShowAction();
            };

            UIEventListener.Get(_rebirthBtn).OnClick = (go, eventData) =>
            {
                // The hero goes onto the blackboard before the rebirth request is sent.
                GS2CSHandler.BlackBoard.WriteInfo("HeroRebirthInfo", _uiHeroData);
                CS2GSHandler.ReqHeroRebirth(_uiHeroData.UserHeroId, 1);
            };
            UIEventListener.Get(_commentBtn).OnClick = (go, eventData) =>
            {
                // Asks for comment data by the template's base config ID and leaves the hero and
                // the HeroDetailWindow show condition on the blackboard.
                CS2GSHandler.ReqHeroCommentPageData(_uiHeroData.HeroTemplate.BaseConfigId);
                GS2CSHandler.BlackBoard.WriteInfo("CommentHeroInfo", _uiHeroData);
                GS2CSHandler.BlackBoard.WriteInfo("CommentShowCondition", ShowCondition.HeroDetailWindow);
            };

            UIEventListener.Get(_teamRecBtn).OnClick = (go, data) =>
            {
                CS2GSHandler.ReqTeamRecPageData(_uiHeroData.HeroTemplate.BaseConfigId);
                GS2CSHandler.BlackBoard.WriteInt("CanTeamRecUpload", 1);
                GS2CSHandler.BlackBoard.WriteInfo("TeamRecHeroInfo", _uiHeroData);
            };

            // Visibility is read once in init, so later config changes are not reflected until a
            // new panel instance exists.
            _teamRecBtn.SetActive(GameConfig.VersionConfig.Enable_TeamRecomment);

            _isInit = true;
        }
        /// <summary>
        /// Paths are relative to this transform and must match the child hierarchy; "powerBg/power"
        /// is nested one level deep.
        /// </summary>
        private void LoadContent()
        {
            _majorIcon = UIUtil.FindComponent<Image>(transform, "heroMajor");
            _countryIcon = UIUtil.FindComponent<Image>(transform, "heroCountry");
            _atkTypeIcon = UIUtil.FindComponent<Image>(transform, "heroAttackType");
            _nameLabel = UIUtil.FindComponent<Text>(transform, "heroName");
            _power = UIUtil.FindComponent<Text>(transform, "powerBg/power");
            _lockBtn = UIUtil.FindComponent<Image>(transform, "lockButton");
            _rebirthBtn = UIUtil.FindComponent<Transform>(transform, "rebirthButton").gameObject;
            _starsPanel = UIUtil.FindComponent<Transform>(transform, "heroStars");
            _commentBtn = UIUtil.FindComponent<Transform>(transform, "commentBtn").gameObject;
            _teamRecBtn = UIUtil.FindComponent<Transform>(transform, "teamRecBtn").gameObject;
            _heroBg = UIUtil.FindComponent<Image>(transform, "bg");
            touchArea = UIUtil.FindComponent<Image>(transform, "touchArea");
            _reconanceIcon = UIUtil.FindComponent<Transform>(transform, "resonanceIcon").gameObject;
        }

        public void RefreshUI(HeroInfo hero)
        {
            if (!_isInit)
            {
                init();
            }

            _uiHeroData = hero;

            _nameLabel.text = _uiHeroData.HeroTemplate.LocalName;
            // Power is formatted through a localization key, the same way as in RefreshPowerUI.
            _power.text = LocalizationHelper.FormatString("Local_CS_Hypnus_1",_uiHeroData.Power);

            var template = _uiHeroData.HeroTemplate;
            _majorIcon.sprite =
                MMSingleton<UISpriteManager>.Instance.GetSprite("Hero",
                    UIUtil.GetHeroMajorIconSpriteNameByHeroMajor(template.MajorType));
            _countryIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero",
                UIUtil.GetColoredNationIconSpriteNameByHeroNation(template.CountryType));
            _atkTypeIcon.sprite =
                MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(
                    UIUtil.GetHeroAtkTypeIcon(template.AttackType));

            // The sprite name depends on the lock flag, and RefreshLockState repeats this choice.
            _lockBtn.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common",
                _uiHeroData.UserData.IsLocked ? "1_5_11_b" : "1_5_11");
            UIUtil.SetGameObjectShowArray(_stars, _uiHeroData.HeroTemplate.DisplayStar);
            _heroBg.sprite = MMLib.MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Textures",
                UIUtil.GetHeroBgeByHeroNation(template.CountryType));

            // CreateModel must come first: the two lines after it use the new _model, and
            // CreateModel adds UIModelShowAniamtion when it is missing, so GetComponent finds it.
            CreateModel();
            
            _model.GetComponent<UIModelShowAniamtion>().PlayShowAction();
            // Rotation input comes from touchArea, the same object whose click replays the show
            // action.
            _model.GetComponent<UIModelShowAniamtion>().EnableModelRotation(touchArea.gameObject);

            _reconanceIcon.SetActive(_uiHeroData.UserData.IsResonance);
        }

        public void RefreshLockState()
        {
            _lockBtn.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common",
                _uiHeroData.UserData.IsLocked ? "1_5_11_b" : "1_5_11");
        }

        /// <summary>
        /// When the hero is in the attack team, message 89 is cast on "UI2UI" before the power text
        /// is updated.
        /// </summary>
        public void RefreshPowerUI()
        {
            if(_uiHeroData.CheckIsInTeam(TeamPosType.ATTACK))
                HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent(89, "UI2UI");
            _power.text = LocalizationHelper.FormatString("Local_CS_Hypnus_1",_uiHeroData.Power);
        }

        /// <summary>
        /// Replaces the current model: the old one is released, the new one is instantiated from
        /// ShowModelPath under this transform, then placed, scaled and put on the UI layer.
        /// </summary>
        private void CreateModel()
        {
            if (_model != null)
            {
                MMSingleton<ObjectManager>.Instance.ReleaseObject(_model);
            }
            
            _model = MMSingleton<ObjectManager>.Instance.Instantiate(_uiHeroData.BaseConfig.ShowModelPath,
                transform, 300f);
            // Example: scale 300 on every axis, placed at (0, -185, -500) locally and turned 180
            // degrees about Y.
            _model.transform.localScale = new Vector3(300f, 300f, 300f);
            _model.transform.localPosition = new Vector3(0f, -185f, -500f);
            _model.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
            _model.layer = LayerMask.NameToLayer("UI");
            var aniComp = _model.GetComponent<UIModelShowAniamtion>();
            // The component is added when the instantiated model lacks it, so the other calls in
            // this class always find it.
            if (aniComp == null)
            {
                aniComp = _model.AddComponent<UIModelShowAniamtion>();
            }
            aniComp.Play();

            // GetComponentsInChildren includes the root, so every object in the model's hierarchy
            // ends up on the UI layer.
            foreach (var trans in _model.GetComponentsInChildren<Transform>())
            {
                trans.gameObject.layer = LayerMask.NameToLayer("UI");
            }
        }
    }
}
