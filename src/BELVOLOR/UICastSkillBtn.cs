/*
 * Drives a battle skill button. SetSkillBtnData binds a UISkillBtnData; the lazy init finds the
 * children, loads the easing curve and wires input. Input then issues a use-skill command on
 * click, broadcasts UICastSkillBtnDown with the bound data on press, and broadcasts
 * UICastSkillBtnUp on release. RefreshUI and RefreshState act only on cooldown or state args that
 * match the bound hero. The state flags toggle the overlays, the gray material and hit-testing. On
 * TRUE_CAST they also play a rarity-based Spine animation and an icon pulse.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using Spine.Unity;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Message with a fixed UICastSkillBtnDown id on the UI2UI box; its SkillBtnData is filled in
    /// just before each cast.
    /// </summary>
    public class UICastSkillBtnDown : MMMessageEventArgs
    {
        public UISkillBtnData SkillBtnData;

        public UICastSkillBtnDown() : base((int) WindowMsgID.UICastSkillBtnDown, EventMsgBox.UI2UI)
        {

        }
    }
    public class UISkillBtnData
    {
        public string BelongedUserId;
        public HeroInfoTemplate OwnerHeroTemplate;
        public int UserHeroId;
        public int SkillId;
        public string SkillName;
        public int SkillCost;
        public string IconPath;
    }

    public class UICastSkillBtn : DecorateMono
    {
        private Text _textSkillName;
        private Text _textSkillCost;
        private Image _spriteSkillIcon;
        private Image _coolDownMask;
        private GameObject _forbidden;
        private GameObject _highLighting;
        private GameObject _dead;
        private RectTransform _skillIconRect;
        private RectTransform _skillIconBgRect;
        private GameObject castSpineObj;
        private SkeletonGraphic castSpine;
        private UISkillBtnData _skillBtnData;
        private Material _grayMat;
        
        
        private bool _isInit;

        /// <summary>
        /// One instance is shared by every button. Each press overwrites SkillBtnData before
        /// casting, so a listener that keeps the object sees it change on the next press.
        /// </summary>
        static UICastSkillBtnDown _sharedSkillBtnDownArgs = new UICastSkillBtnDown();
        private Tweener iconFadeTween;
        private Tweener iconScaleTween;
        private Tweener bgScaleTween;
        /// <summary>
        /// Easing curve loaded in init and used by all three cast tweens.
        /// </summary>
        private AnimationCurve skillCurve;

        private void init()
        {
            _textSkillName   = UIUtil.FindComponent<Text>(transform,"skillName");
            _textSkillCost   = UIUtil.FindComponent<Text>(transform,"skillCostValue");
            _spriteSkillIcon = UIUtil.FindComponent<Image>(transform,"iconMask/skillIcon");
            _skillIconRect   = UIUtil.FindComponent<RectTransform>(transform,"iconMask/skillIcon");
            _skillIconBgRect = UIUtil.FindComponent<RectTransform>(transform,"iconMask/skillIconBg");
            _coolDownMask    = UIUtil.FindComponent<Image>(transform,"mask");
            _forbidden       = UIUtil.FindComponent<Transform>(transform,"forbidden").gameObject;
            _highLighting    = UIUtil.FindComponent<Transform>(transform,"highLight").gameObject;
            castSpineObj     = UIUtil.FindComponent<Transform>(transform, "spine").gameObject;
            castSpine        = UIUtil.FindComponent<SkeletonGraphic>(transform, "spine");
            _dead            = UIUtil.FindComponent<Transform>(transform,"dead").gameObject;
            
            skillCurve = MMSingleton<ResourceManager>.Instance.Load<UIAnimationCurveObject>("Assets/Contents/Prefab/UIWindowPrefab/SkillButtonCurve.asset", EUnloadResType.PERMANENT).AnimationCurve;
            
            UIEventListener.Get(gameObject).OnClick = OnCastSkill;

            UIEventListener.Get(gameObject).OnDown = (a,b) =>
            {
                // Write the data before CastEvent so listeners read this button's skill.
                _sharedSkillBtnDownArgs.SkillBtnData = _skillBtnData;
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, _sharedSkillBtnDownArgs);
            };
            
            UIEventListener.Get(gameObject).OnUp = (a,b) =>
            {
                HUSingleton<MMMessageSystem>.Instance.CastEvent((int) (WindowMsgID.UICastSkillBtnUp), EventMsgBox.UI2UI);
            };
            _isInit = true;
        }

        public void SetSkillBtnData(UISkillBtnData data)
        {
            if (!_isInit)
            {
                init();
            }
            
            // init has already run at this point, so the text and image fields exist. The icon is
            // taken from the owning hero's template, and the Spine object stays hidden until a
            // TRUE_CAST state arrives.
            _skillBtnData                      = data;
            _textSkillName.text                = _skillBtnData.SkillName;
            _textSkillCost.text                = _skillBtnData.SkillCost.ToString();
            _spriteSkillIcon.sprite            = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_skillBtnData.OwnerHeroTemplate.IconPath);
            castSpineObj.SetActive(false);
        }

        public void RefreshUI(SkillCooldownArgs data)
        {
            if (!_isInit)
            {
                init();
            }
            if (Match(data))
            {
                // Both values are cast to float, so the ratio is fractional; for example, 3
                // remaining of 10 gives a fill of 0.3.
                _coolDownMask.fillAmount = (float)data.CDRemain /  (float)data.CDTime;
            }
        }

        public void RefreshState(SkillCastStateArgs args)
        {
            // State updates are filtered by UserHeroId only, unlike cooldowns, which also match
            // SkillId. A button with no data ignores every update.
            if (_skillBtnData != null && args.UserHeroId == _skillBtnData.UserHeroId)
            {
                // Each overlay is recomputed from its own flag on every matching call.
                _forbidden.SetActive((args.State & SkillCastStateEnum.FORBIDDEN) != 0);
                _highLighting.SetActive((args.State & SkillCastStateEnum.CASTING) != 0);
                _dead.SetActive((args.State & SkillCastStateEnum.DEAD) != 0);
                // A TRUE_CAST state starts the Spine animation and the icon pulse.
                if ((args.State & SkillCastStateEnum.TRUE_CAST) != 0 )
                {
                    ShowSpineAnimation(true);
                    ShowIconCastingAnimation();
                }
                
                // The icon is grayed when the state is UNAVAILABLE or DEAD.
                if ((args.State & SkillCastStateEnum.UNAVAILABLE) != 0 || (args.State & SkillCastStateEnum.DEAD) != 0)
                {
                    _spriteSkillIcon.material = GetGrayMat();
                }
                else
                {
                    _spriteSkillIcon.material = null;
                }

                // The root Image stops being a raycast target under FORBIDDEN, UNAVAILABLE or
                // DEAD. For example, CASTING together with UNAVAILABLE shows the highlight, grays
                // the icon and turns hit-testing off.
                if ((args.State & SkillCastStateEnum.FORBIDDEN) != 0 || (args.State & SkillCastStateEnum.UNAVAILABLE)  != 0 || (args.State & SkillCastStateEnum.DEAD) != 0)
                {
                    this.GetComponent<Image>().raycastTarget = false;
                }
                else
                {
                    this.GetComponent<Image>().raycastTarget = true;
                }
            }
        }
        
        /// <summary>
        /// A match needs both the hero id and the skill id; it is false while no data is bound.
        /// </summary>
        private bool Match(SkillCooldownArgs args)
        {
            if (!_isInit)
            {
                init();
            }
            if (_skillBtnData == null)
            {
                return false;
            }
            return args.UserHeroId == _skillBtnData.UserHeroId && args.SkillId == _skillBtnData.SkillId;
        }

        private void OnCastSkill(GameObject btn, PointerEventData eventData)
        {
            HUSingleton<GameOperation>.Instance.OnUseSkillCmd(_skillBtnData.BelongedUserId, _skillBtnData.UserHeroId, _skillBtnData.SkillId, true);
        }
        
        /// <summary>
        /// The gray material is loaded on the first call and cached for later calls.
        /// </summary>
        private Material GetGrayMat()
        {
            if (_grayMat == null)
            {
                _grayMat = MMSingleton<ResourceManager>.Instance.Load<Material>("Assets/Contents/Mat/MatGrayImage.mat",
                    EUnloadResType.PERMANENT);
            }
            return _grayMat;
        }
        
        
        private void ShowSpineAnimation(bool isCasting)
        {
            if (!castSpineObj.activeSelf)
            {
                castSpineObj.SetActive(true);
            }
            // The animation plays once on track 0; a rarity outside these four leaves the current
            // animation unchanged.
            switch (_skillBtnData.OwnerHeroTemplate.Rarity)
            {
                case ERarity.GREEN:
                    castSpine.AnimationState.SetAnimation(0, "N", false);
                    break;
                case ERarity.BLUE:
                    castSpine.AnimationState.SetAnimation(0, "R", false);
                    break;
                case ERarity.PURPLE:
                    castSpine.AnimationState.SetAnimation(0, "SR", false);
                    break;
                case ERarity.GOLDEN:
                    castSpine.AnimationState.SetAnimation(0, "SSR", false);
                    break; 
            }
        }

        /// <summary>
        /// Hides the cooldown mask and clears the icon material for the 0.4 s pulse. The icon fades
        /// toward 0.7 alpha while it and its background scale toward 1.8, all eased by skillCurve.
        /// </summary>
        private void ShowIconCastingAnimation()
        {
            _coolDownMask.gameObject.SetActive(false);
            // This is captured before RefreshState assigns the gray or null material later in the
            // same call. When the fade completes, the icon therefore gets back the material it had
            // before this state update.
            var tempMaterial = _spriteSkillIcon.material;
            _spriteSkillIcon.material = null;
            iconFadeTween = _spriteSkillIcon.DOFade(0.7f, 0.4f);
            iconFadeTween.SetEase(skillCurve);
            iconFadeTween.OnComplete(() =>
            {
                _coolDownMask.gameObject.SetActive(true);
                _spriteSkillIcon.material = tempMaterial;
            });
            iconScaleTween    = _skillIconRect.DOScale(new Vector3(1.8f, 1.8f, 1f), 0.4f);
            iconScaleTween.SetEase(skillCurve);
            bgScaleTween      = _skillIconBgRect.DOScale(new Vector3(1.8f, 1.8f, 1f), 0.4f);
            bgScaleTween.SetEase(skillCurve);
            
        }
    }
}
