/*
 * Drives the diamond hero change page through three views chosen from its data: no hero picked, a
 * picked hero waiting for confirmation, and a preview of the change result. Refresh stores the
 * page data, runs setup, then toggles the state nodes, fills the before and after hero info, and
 * replaces the 3D models under the two model parents. The button handlers send server requests or
 * broadcast a hero-selection event and read the stored page data, so Refresh must have run before
 * any click. ShowFx replays the change effect.
 */
using UnityEngine;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    public class UIHeroDiamondChangePage : DecorateMono
    {
        /// <summary>
        /// Last data passed to Refresh; the click handlers and the cancel path read and change this
        /// same object.
        /// </summary>
        HeroDiamondChangePageData _pageData;

        /// <summary>
        /// Parents for the before and after 3D models; a refresh releases their children to
        /// ObjectManager before spawning new ones.
        /// </summary>
        private Transform _preHeroParent;
        private Transform _afterHeroParent;

        private Transform _preHeroInfo;
        private Text _preNameLabel;
        private Image _preCountryIcon;
        private Image _preStars;
        private Text _preLevelLabel;

        private Transform _afterHeroInfo;
        private Text _afterNameLabel;
        private Image _afterCountryIcon;
        private Image _afterStars;
        private Text _afterLevelLabel;

        // 初始时点状态：未选中置换英雄
        private Transform _unSelectState;
        private Image _addHeroButton;

        // 等待确认状态
        private Transform _waitState;
        private Button _changeHeroButton;
        private Text _changeCostLabel;

        // 预览结果状态
        private Transform _preSeeState;
        private Button _keepChangeButton;
        private Button _cancelChangeButton;
        private Transform _changeFX;

        private Image _titleImg;
        private Image _rarityImg;

        private bool _isInit = false;

        /// <summary>
        /// Finds the widgets, then assigns each button's OnClick, so a repeated call replaces the
        /// handlers rather than adding more.
        /// </summary>
        private void Init()
        {
            LoadContent();

            // 绑定事件
            // 点击进行置换操作
            UIEventListener.Get(_changeHeroButton.gameObject).OnClick = (go, data) =>
            {
                // 如果用户钻石足够，则显示最终确定界面
                if (User.Me.IsDiamondEnough(_pageData.changeCost))
                {
                    // Sends the chosen hero's UserHeroId; the button sits under the wait state,
                    // which Refresh shows only when a hero is chosen. With too few diamonds, this
                    // handler sends nothing.
                    CS2GSHandler.ReqDealHeroDiamondChange(_pageData.chosenHero.UserData.UserHeroId);
                }
            };

            // 点击添加英雄
            UIEventListener.Get(_addHeroButton.gameObject).OnClick = (go, data) =>
            {
                // 0 is sent when no hero is chosen yet, otherwise the current hero's UserHeroId,
                // together with the diamond change type.
                int chosenHeroID = 0;
                if (_pageData.chosenHero != null)
                {
                    chosenHeroID = _pageData.chosenHero.UserData.UserHeroId;
                }

                // Broadcasts through the message system instead of opening a selector here;
                // whatever listens for SelectHeroToChange handles the choice.
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new SelectHeroToChangeEventArgs(GlobalEvent.SelectHeroToChange,
                        chosenHeroID, ChooseChangeHeroType.钻石置换));
            };

            // 点击取消置换结果
            UIEventListener.Get(_cancelChangeButton.gameObject).OnClick = (go, data) =>
            {
                // Writes 0 under the keep-status key in the shared blackboard before the view
                // reverts.
                GS2CSHandler.BlackBoard.WriteInt("HeroDiamondChangeResultKeepStatus", 0);

                // 清空变换后的英雄ID
                _pageData.targetHeroID = 0;
                // With targetHeroID cleared and chosenHero kept, Refresh takes the wait branch,
                // which hides the after info and releases the after model.
                Refresh(_pageData);
            };

            // 预览置换存档结果
            UIEventListener.Get(_keepChangeButton.gameObject).OnClick = (go, data) =>
            {
                // Only sends the save request; the view is not changed here.
                CS2GSHandler.ReqSaveHeroDiamondChangeResult();
            };
        }

        void LoadContent()
        {
            // Paths are relative to this component; addHeroButton and rarityImg sit outside the
            // state nodes, so toggling a state node does not hide them.
            _preHeroParent = UIUtil.FindComponent<Transform>(transform, "sceneBg/preHeroParent");
            _afterHeroParent = UIUtil.FindComponent<Transform>(transform, "sceneBg/afterHeroParent");
            _preHeroInfo = UIUtil.FindComponent<Transform>(transform, "sceneBg/preHeroInfo");
            _preNameLabel = UIUtil.FindComponent<Text>(transform, "sceneBg/preHeroInfo/preNameLabel");
            _preCountryIcon = UIUtil.FindComponent<Image>(transform, "sceneBg/preHeroInfo/preCountryIcon");
            _preStars = UIUtil.FindComponent<Image>(transform, "sceneBg/preHeroInfo/preStars");
            _preLevelLabel = UIUtil.FindComponent<Text>(transform, "sceneBg/preHeroInfo/preLevelLabel");

            _afterHeroInfo = UIUtil.FindComponent<Transform>(transform, "sceneBg/afterHeroInfo");
            _afterNameLabel = UIUtil.FindComponent<Text>(transform, "sceneBg/afterHeroInfo/afterNameLabel");
            _afterCountryIcon = UIUtil.FindComponent<Image>(transform, "sceneBg/afterHeroInfo/afterCountryIcon");
            _afterStars = UIUtil.FindComponent<Image>(transform, "sceneBg/afterHeroInfo/afterStars");
            _afterLevelLabel = UIUtil.FindComponent<Text>(transform, "sceneBg/afterHeroInfo/afterLevelLabel");

            _unSelectState = UIUtil.FindComponent<Transform>(transform, "unSelectState");
            _addHeroButton = UIUtil.FindComponent<Image>(transform, "addHeroButton");

            _waitState = UIUtil.FindComponent<Transform>(transform, "waitState");
            _changeHeroButton = UIUtil.FindComponent<Button>(transform, "waitState/changeHeroButton");
            _changeCostLabel = UIUtil.FindComponent<Text>(transform, "waitState/changeHeroButton/ticketNumBg/changeCostLabel");

            _preSeeState = UIUtil.FindComponent<Transform>(transform, "preSeeState");
            _keepChangeButton = UIUtil.FindComponent<Button>(transform, "preSeeState/keepChangeButton");
            _cancelChangeButton = UIUtil.FindComponent<Button>(transform, "preSeeState/cancelChangeButton");
            _changeFX = UIUtil.FindComponent<Transform>(transform, "sceneBg/UI_ZhiHuan");
            _titleImg = UIUtil.FindComponent<Image>(transform, "sceneBg/titleImage");
            _rarityImg = UIUtil.FindComponent<Image>(transform, "rarityImg");
        }

        /// <summary>
        /// data must be non-null. A chosen hero with targetHeroID 0 gives the wait view, and a
        /// chosen hero with any non-zero targetHeroID gives the preview.
        /// </summary>
        public void Refresh(HeroDiamondChangePageData data)
        {
            if (!_isInit)
            {
                Init();
            }

            // The title sprite is set again on every refresh from the same fixed local path.
            _titleImg.sprite = MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath("2.5.2_15_4");
            _pageData = data;

            // No hero: only the selection view is shown, the info and rarity widgets are hidden,
            // and both model parents are emptied.
            if (_pageData.chosenHero == null)
            {
                // 显示选择英雄参与置换
                _unSelectState.gameObject.SetActive(true);
                _waitState.gameObject.SetActive(false);
                _preSeeState.gameObject.SetActive(false);

                _preHeroInfo.gameObject.SetActive(false);
                _afterHeroInfo.gameObject.SetActive(false);
                _rarityImg.gameObject.SetActive(false);

                if (_preHeroParent.childCount > 0)
                {
                    for (int i = 0; i < _preHeroParent.childCount; i++)
                    {
                        // Hands each model back to ObjectManager instead of destroying it here.
                        MMSingleton<ObjectManager>.Instance.ReleaseObject(_preHeroParent.GetChild(i).gameObject);
                    }
                }
                if (_afterHeroParent.childCount > 0)
                {
                    for (int i = 0; i < _afterHeroParent.childCount; i++)
                    {
                        MMSingleton<ObjectManager>.Instance.ReleaseObject(_afterHeroParent.GetChild(i).gameObject);
                    }
                }
            }
            else if (_pageData.targetHeroID == 0)
            {
                // changeCost is shown as a plain number, without large-number formatting.
                _changeCostLabel.text = _pageData.changeCost.ToString();

                // 显示等待确认状态
                _unSelectState.gameObject.SetActive(false);
                _waitState.gameObject.SetActive(true);
                _preSeeState.gameObject.SetActive(false);

                _preHeroInfo.gameObject.SetActive(true);
                _rarityImg.gameObject.SetActive(true);
                _rarityImg.sprite = UIUtil.GetHeroERarityIcon(_pageData.chosenHero.HeroTemplate.Rarity);
                _preStars.sprite = _pageData.chosenHero.HeroTemplate.StarImage;
                // The stars rect is resized to the width given by the template.
                _preStars.transform.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _pageData.chosenHero.HeroTemplate.StarImageWidth);
                _preNameLabel.text = _pageData.chosenHero.HeroTemplate.LocalTitle;
                _preCountryIcon.sprite = MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(_pageData.chosenHero.HeroTemplate.CountryType));
                
                // Shows UserData.Level, not a resonance-adjusted level.
                _preLevelLabel.text = _pageData.chosenHero.UserData.Level.ToString();

                // The after side is hidden and its models released below, so returning here from
                // the preview leaves no stale target.
                _afterHeroInfo.gameObject.SetActive(false);

                if (_preHeroParent.childCount > 0)
                {
                    for (int i = 0; i < _preHeroParent.childCount; i++)
                    {
                        MMSingleton<ObjectManager>.Instance.ReleaseObject(_preHeroParent.GetChild(i).gameObject);
                    }
                }
                // Spawns the hero's show model from its template config under the before parent;
                // it is scaled by 150, placed at (0, -20, -500) and turned 180 degrees about Y.
                GameObject model = MMSingleton<ObjectManager>.Instance.Instantiate(HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(_pageData.chosenHero.HeroTemplate.HeroId).BaseConfigInfo.ShowModelPath, _preHeroParent, 300);
                model.transform.localScale = new Vector3(150, 150, 150);
                model.transform.localPosition = new Vector3(0, -20, -500);
                model.transform.localRotation = Quaternion.Euler(0, 180, 0);
                // The layer is set on the root here and again on every transform in the loop
                // below, since GetComponentsInChildren also returns the root.
                model.layer = LayerMask.NameToLayer("UI");
                //播放动画
                UIModelShowAniamtion anim = model.GetComponent<UIModelShowAniamtion>();
                // Adds the show animation component when the model lacks one, then calls Play.
                if (anim == null)
                {
                    anim = model.AddComponent<UIModelShowAniamtion>();
                }
                anim.Play();
                foreach (Transform trans in model.GetComponentsInChildren<Transform>())
                {
                    trans.gameObject.layer = LayerMask.NameToLayer("UI");
                }

                if (_afterHeroParent.childCount > 0)
                {
                    for (int i = 0; i < _afterHeroParent.childCount; i++)
                    {
                        MMSingleton<ObjectManager>.Instance.ReleaseObject(_afterHeroParent.GetChild(i).gameObject);
                    }
                }
            }
            else
            {
                // 显示置换预览状态
                _unSelectState.gameObject.SetActive(false);
                _waitState.gameObject.SetActive(false);
                _preSeeState.gameObject.SetActive(true);

                // Preview branch: the before side is filled as in the wait branch, and the after
                // side from the target template.
                _preHeroInfo.gameObject.SetActive(true);
                _rarityImg.gameObject.SetActive(true);
                _rarityImg.sprite = UIUtil.GetHeroERarityIcon(_pageData.chosenHero.HeroTemplate.Rarity);
                _preStars.sprite = _pageData.chosenHero.HeroTemplate.StarImage;
                _preStars.transform.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _pageData.chosenHero.HeroTemplate.StarImageWidth);
                _preNameLabel.text = _pageData.chosenHero.HeroTemplate.LocalTitle;
                _preCountryIcon.sprite = MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(_pageData.chosenHero.HeroTemplate.CountryType));
                
                _preLevelLabel.text = _pageData.chosenHero.UserData.Level.ToString();

                _afterHeroInfo.gameObject.SetActive(true);

                // The target template supplies stars, name and nation; the level comes from
                // targetHeroLevel in the page data.
                HeroInfoTemplate afterHeroTemplateInfo = HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(_pageData.targetHeroID);

                _afterStars.sprite = afterHeroTemplateInfo.StarImage;
                _afterStars.transform.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, afterHeroTemplateInfo.StarImageWidth);
                _afterNameLabel.text = afterHeroTemplateInfo.LocalTitle;
                _afterCountryIcon.sprite = MMSingleton<MMLib.UI.UISpriteManager>.Instance.GetSprite("Hero", UIUtil.GetColoredNationIconSpriteNameByHeroNation(afterHeroTemplateInfo.CountryType));
                _afterLevelLabel.text = _pageData.targetHeroLevel.ToString();
     
                if (_preHeroParent.childCount > 0)
                {
                    for (int i = 0; i < _preHeroParent.childCount; i++)
                    {
                        MMSingleton<ObjectManager>.Instance.ReleaseObject(_preHeroParent.GetChild(i).gameObject);
                    }
                }
                // The before model is rebuilt with the same placement as in the wait branch.
                GameObject model = MMSingleton<ObjectManager>.Instance.Instantiate(HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(_pageData.chosenHero.HeroTemplate.HeroId).BaseConfigInfo.ShowModelPath, _preHeroParent, 300);
                model.transform.localScale = new Vector3(150, 150, 150);
                model.transform.localPosition = new Vector3(0, -20, -500);
                model.transform.localRotation = Quaternion.Euler(0, 180, 0);
                model.layer = LayerMask.NameToLayer("UI");
                //播放置换前的模型动画
                UIModelShowAniamtion preAnim = model.GetComponent<UIModelShowAniamtion>();
                if (preAnim == null)
                {
                    preAnim = model.AddComponent<UIModelShowAniamtion>();
                }
                preAnim.Play();
                foreach (Transform trans in model.GetComponentsInChildren<Transform>())
                {
                    trans.gameObject.layer = LayerMask.NameToLayer("UI");
                }

                if (_afterHeroParent.childCount > 0)
                {
                    for (int i = 0; i < _afterHeroParent.childCount; i++)
                    {
                        MMSingleton<ObjectManager>.Instance.ReleaseObject(_afterHeroParent.GetChild(i).gameObject);
                    }
                }
                // The after model uses the target template's show model with the same scale,
                // position and rotation, so both models appear the same way under their own
                // parents.
                GameObject afterModel = MMSingleton<ObjectManager>.Instance.Instantiate(HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(_pageData.targetHeroID).BaseConfigInfo.ShowModelPath, _afterHeroParent, 300);
                afterModel.transform.localScale = new Vector3(150, 150, 150);
                afterModel.transform.localPosition = new Vector3(0, -20, -500);
                afterModel.transform.localRotation = Quaternion.Euler(0, 180, 0);
                afterModel.layer = LayerMask.NameToLayer("UI");
                //播放置换后的模型动画
                UIModelShowAniamtion afterAnim = afterModel.GetComponent<UIModelShowAniamtion>();
                if (afterAnim == null)
                {
                    afterAnim = afterModel.AddComponent<UIModelShowAniamtion>();
                }
                afterAnim.Play();
                foreach (Transform trans in afterModel.GetComponentsInChildren<Transform>())
                {
                    trans.gameObject.layer = LayerMask.NameToLayer("UI");
                }
            }
        }

        /// <summary>
        /// Deactivating first makes the effect object enabled anew even when it was already active,
        /// so components that start on enable run again.
        /// </summary>
        public void ShowFx()
        {
            _changeFX.gameObject.SetActive(false);
            _changeFX.gameObject.SetActive(true);
        }
    }
}
