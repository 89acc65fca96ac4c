/*
 * Popup that shows a hero's details: a 3D model, the name, major, country and attack-type icons
 * with tap tips, a skill list, an ability radar and the story text. Open takes the window data,
 * hides every existing skill cell, rebuilds the model, redraws the UI and plays the hero's voice
 * line. RefreshWindowUI then reactivates one cell per skill, creating new cells from a prefab when
 * the existing ones run out. The comment and team recommendation buttons send a request to the
 * server and write context to the GS2CSHandler blackboard. Skill tip requests can also arrive from
 * other UI as UI2UI message 1.
 */
using System.Collections.Generic;

using MMLib;
using MMLib.UI;

using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Window input: the hero whose details are shown. Every handler in the window reads it through
    /// _uiWindowData.
    /// </summary>
    public class UIHeroInfoWindowData : UIBaseData
    {
        public HeroInfo DetailHeroInfo;
    }

    [UIWindowAttribute("HeroInfoWindow/HeroInfoWindow", UIWindowType.Popup, -900)]
    public class UIHeroInfoWindow : UIBaseWindow
    {
        Transform _modelPanel;

        Image _heroMajor;
        Image _heroCountry;
        Image _heroAttackType;
        Text _heroName;

        Transform _skills;
        Text _storyText;
        Image _heroBg;
        GameObject _commentBtn;
        GameObject _teamRecBtn;

        UIRadarEffect _radar;

        Image _closeButton;

        GameObject _model;
        GameObject _touchArea;

        /// <summary>
        /// Prefab path used to spawn skill cells beyond those already under _skills. It is set in
        /// Init.
        /// </summary>
        string _skillPath;

        /// <summary>
        /// Replaced in Open by the caller's data. The initial instance has no hero, so the click
        /// handlers depend on Open having run.
        /// </summary>
        private UIHeroInfoWindowData _uiWindowData=new UIHeroInfoWindowData();

        protected override void LoadContent()
        {
            _modelPanel = UIUtil.FindComponent<Transform>(transform, "content/heroModelPanel");
            
            _closeButton = UIUtil.FindComponent<Image>(transform, "closeButton");

            _heroMajor = UIUtil.FindComponent<Image>(transform, "content/heroModelPanel/heroMajor");
            _heroCountry = UIUtil.FindComponent<Image>(transform, "content/heroModelPanel/heroCountry");
            _heroAttackType = UIUtil.FindComponent<Image>(transform, "content/heroModelPanel/heroAttackType");
            _heroName = UIUtil.FindComponent<Text>(transform, "content/heroModelPanel/heroName");

            _heroBg = UIUtil.FindComponent<Image>(transform, "content/heroModelPanel/bg");
            _commentBtn = UIUtil.FindComponent<Transform>(transform, "content/heroModelPanel/commentBtn").gameObject;
            _teamRecBtn = UIUtil.FindComponent<Transform>(transform, "content/heroModelPanel/teamRecBtn").gameObject;
            _touchArea = UIUtil.FindComponent<Transform>(transform, "content/heroModelPanel/touchArea").gameObject;
            _skills = UIUtil.FindComponent<Transform>(transform, "content/heroInfoPanel/skillPanel/skills");
            _storyText = UIUtil.FindComponent<Text>(transform, "content/heroInfoPanel/storyPanel/Scroll View/Viewport/storyText");

            _radar = UIUtil.FindComponent<UIRadarEffect>(transform, "content/heroInfoPanel/abilityPanel/abilityMap/radar");
        }

        protected override void Init()
        {
            base.Init();

            _skillPath = "Assets/Contents/Prefab/UIWindowPrefab/HeroInfoWindow/skill.prefab";

            UIEventListener.Get(_closeButton.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                DQWindowManager.Instance.CloseWindow<UIHeroInfoWindow>();
            };

            UIEventListener.Get(_heroMajor.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                UITipWindowData data = new UITipWindowData();
                data.tipType = TipType.MAJORTIP;
                data.btnPos = _heroMajor.transform.position;
                data.posDelt = new Vector3(2f, -0.5f, 0);
                // Tip data is read from _uiWindowData at click time, so the tip reflects the hero
                // from the most recent Open.
                data.majorTipData = _uiWindowData.DetailHeroInfo.HeroTemplate.MajorType;
                DQWindowManager.Instance.OpenWindow<UITipWindow>(data).RefreshTipUI();
            };

            UIEventListener.Get(_heroCountry.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                UITipWindowData data = new UITipWindowData();
                data.tipType = TipType.COUNTRYTIP;
                data.btnPos = _heroCountry.transform.position;
                data.posDelt = new Vector3(2f, -0.5f, 0);
                data.countryTypeData = _uiWindowData.DetailHeroInfo.HeroTemplate.CountryType;
                DQWindowManager.Instance.OpenWindow<UITipWindow>(data).RefreshTipUI();
            };

            UIEventListener.Get(_heroAttackType.gameObject).OnClick = delegate (GameObject a, PointerEventData b)
            {
                UITipWindowData data = new UITipWindowData();
                data.tipType = TipType.ATTACKTYPETIP;
                data.btnPos = _heroAttackType.transform.position;
                data.posDelt = new Vector3(2f, -0.5f, 0);
                data.attackTypeTipData = _uiWindowData.DetailHeroInfo.HeroTemplate.AttackType;
                DQWindowManager.Instance.OpenWindow<UITipWindow>(data).RefreshTipUI();
            };

            UIEventListener.Get(_commentBtn).OnClick = delegate (GameObject a, PointerEventData b)
            {
                // 向服务器请求英雄评论
                CS2GSHandler.ReqHeroCommentPageData(_uiWindowData.DetailHeroInfo.HeroTemplate.BaseConfigId);

                //发送显示类型
                GS2CSHandler.BlackBoard.WriteInfo("CommentHeroInfo", _uiWindowData.DetailHeroInfo);
                GS2CSHandler.BlackBoard.WriteInfo("CommentShowCondition", ShowCondition.HeroInfoPopup);
            };

            UIEventListener.Get(_teamRecBtn).OnClick = delegate (GameObject a, PointerEventData b)
            {
                // 向服务器请求英雄推荐
                CS2GSHandler.ReqTeamRecPageData(_uiWindowData.DetailHeroInfo.HeroTemplate.BaseConfigId);

                //发送显示类型
                GS2CSHandler.BlackBoard.WriteInt("CanTeamRecUpload", (int)TeamRecUploadCondition.HeroInfoPopup);
                GS2CSHandler.BlackBoard.WriteInfo("TeamRecHeroInfo", _uiWindowData.DetailHeroInfo);
            };

            UIEventListener.Get(_touchArea.gameObject).OnClick = delegate (GameObject obj, PointerEventData data)
            {
                // Uses _model, which exists only after CreateModel has run from Open.
                _model.GetComponent<UIModelShowAniamtion>().PlayShowAction();
            };

            // Visibility of the team recommendation button comes from the version config flag and
            // is read once in Init.
            _teamRecBtn.SetActive(GameConfig.VersionConfig.Enable_TeamRecomment);
        }

        protected override void InitEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.AddListener(this.HandleUI2UIMessage, "UI2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(this.HandleUI2UIMessage, "UI2UI");
        }

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                case 1:
                    HeroDetailTipEventArgs tipEvent = e as HeroDetailTipEventArgs;
                    // Only skill tips are handled, and other tip types under message 1 are
                    // ignored. The event is cast down twice, so a sender of message 1 with TipType
                    // SkillTip must pass a HeroskillTipEventArgs.
                    if(tipEvent.TipType == HeroDetailTipEnum.SkillTip)
                    {
                        HeroskillTipEventArgs skillTip = tipEvent as HeroskillTipEventArgs;
                        UITipWindowData data = new UITipWindowData();
                        data.tipType = TipType.SKILLTIP;
                        data.btnPos = skillTip.PositionOffset;
                        data.posDelt = new Vector3(1.7f, 1.3f, 0f);
                        data.skillTipData = skillTip.skillTipData;
                        DQWindowManager.Instance.OpenWindow<UITipWindow>(data);
                    }
                    break;
                default:
                    break;
            }
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);

            _uiWindowData = baseData as UIHeroInfoWindowData;

            // Hides all existing cells first, so cells left over from a hero with more skills stay
            // hidden. RefreshWindowUI reactivates only as many cells as the new hero has skills.
            if(_skills.childCount > 0)
            {
                for (int i = 0; i < _skills.childCount;i++)
                {
                    _skills.GetChild(i).gameObject.SetActive(false);
                }
            }
            CreateModel();
            RefreshWindowUI();

            // VoicePath is a format string whose placeholder receives the current language name.
            HUSingleton<AudioManager>.Instance.PlayVoice(string.Format(_uiWindowData.DetailHeroInfo.BaseConfig.VoicePath, LocalizationHelper.Instance.CurLanguage.ToString()));
        }

        private void CreateModel()
        {
            // Returns the previous hero's model to ObjectManager before spawning the new one, so
            // reopening the window does not stack models.
            if (_model != null)
            {
                MMSingleton<ObjectManager>.Instance.ReleaseObject(_model);
            }

            _model = MMSingleton<ObjectManager>.Instance.Instantiate(_uiWindowData.DetailHeroInfo.BaseConfig.ShowModelPath, _modelPanel);
            // Fixed scale, position and rotation place the model inside the UI panel. The rotation
            // turns it 180 degrees about the vertical axis.
            _model.transform.localScale = new Vector3(300, 300, 300);
            _model.transform.localPosition = new Vector3(0, -446, -500);
            _model.transform.localRotation = Quaternion.Euler(0, 180, 0);
            _model.layer = LayerMask.NameToLayer("UI");

            // Adds the animation component when the prefab lacks one, so the later GetComponent
            // calls here and in the touch handler find it.
            UIModelShowAniamtion script = _model.GetComponent<UIModelShowAniamtion>();
            if (script == null)
            {
                script = _model.AddComponent<UIModelShowAniamtion>();
            }
           
            script.Play();

            // GetComponentsInChildren includes the root, so every object in the model hierarchy
            // goes onto the UI layer. Setting _model.layer alone would leave the children on their
            // own layers.
            foreach (var child in _model.GetComponentsInChildren<Transform>())
            {
                child.gameObject.layer = LayerMask.NameToLayer("UI");
            }

            _model.GetComponent<UIModelShowAniamtion>().PlayShowAction();
            _model.GetComponent<UIModelShowAniamtion>().EnableModelRotation(_touchArea);
        }

        private void RefreshWindowUI()
        {
            HeroInfo heroInfo = _uiWindowData.DetailHeroInfo;
            _heroName.text = heroInfo.HeroTemplate.LocalName;
            _heroMajor.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetHeroMajorIconSpriteNameByHeroMajor(heroInfo.HeroTemplate.MajorType));
            _heroCountry.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(heroInfo.HeroTemplate.CountryType));
            _heroAttackType.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(UIUtil.GetHeroAtkTypeIcon(heroInfo.HeroTemplate.AttackType));
            _heroBg.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Textures", UIUtil.GetHeroBgeByHeroNation(heroInfo.HeroTemplate.CountryType));

            List<SkillDisplayInfo> ls = HUSingleton<SkillManager>.Instance.GetSkillInfoTemplateGroup(_uiWindowData.DetailHeroInfo.HeroTemplate.SkillGroupId);
            for (int i = 0; i < ls.Count; i++)
            {
                SkillInfoTemplate item = ls[i].SkillInfo;
                SkillDetailData skillDetailData = new SkillDetailData();
                skillDetailData.skillName = item.LocalName;
                skillDetailData.skillIconPath = item.SkillIconName;
                skillDetailData.skillLevel = item.DisplayLevel;
                skillDetailData.skillIntroduction = item.LocalDes;
                skillDetailData.skillUnlockLevel = ls[i].UnlockRank;
                skillDetailData.skillCost = item.SkillCost;
                // Every entry is built with isLock set to true.
                skillDetailData.isLock = true;

                // Reuses an existing child cell by index. When the hero has more skills than
                // cells, for example 4 skills and 3 cells, the fourth cell is instantiated from
                // _skillPath and named skill3.
                if (i < _skills.childCount)
                {
                    UIHeroInfoSkillItem script = UIUtil.SetComponent<UIHeroInfoSkillItem>(_skills, _skills.GetChild(i).name);
                    script.gameObject.SetActive(true);
                    script.RefreshUI(skillDetailData);
                }
                else
                {
                    var go = MMSingleton<ObjectManager>.Instance.Instantiate(_skillPath, _skills);
                    go.name = string.Format("skill{0}", i);
                    var script = UIUtil.SetComponent<UIHeroInfoSkillItem>(_skills, go.name);
                    script.RefreshUI(skillDetailData);
                }
            }

            _radar.RefreshUI(heroInfo.HeroTemplate.PowerMap);

            _storyText.text = heroInfo.HeroTemplate.LocalStory;
            // Sets the story text's height to its preferred height plus 20, so the scroll view
            // content covers the whole story.
            _storyText.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, _storyText.preferredHeight + 20f);
        }
    }
}
