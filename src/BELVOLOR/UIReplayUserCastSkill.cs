/*
 * Drives one skill button in a replay view from battle skill events. SetSkillBtnData binds the
 * button to a hero's manual skill and fills in the name, cost and hero icon. The cooldown and
 * cast-state refreshes then filter incoming events against that binding. Cast-state flags toggle
 * overlays and grey the icon. A true cast plays a rarity-specific Spine clip plus a fade and scale
 * tween on the icon. Child lookups and the tween curve load lazily in init on first use.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;


namespace BELVOLOR
{
    public class UIReplayUserCastSkill : DecorateMono
    {
        Text _textSkillName;
        Text _textSkillCost;
        Image _spriteSkillIcon;
        Image _coolDownMask;

        GameObject _forbidden;
        GameObject _highLighting;
        GameObject _dead;

        RectTransform _skillIconRect;
        RectTransform _skillIconBgRect;

        GameObject castSpineObj;
        SkeletonGraphic castSpine;

        /// <summary>
        /// The current binding. It stays null until SetSkillBtnData runs, and while it is null
        /// Match and RefreshCastState ignore every event.
        /// </summary>
        UIReplaySkillData _pvpSkillData;
        /// <summary>
        /// Grey material, loaded once by GetGrayMat and then reused.
        /// </summary>
        Material _grayMat;
        private bool _isInit = false;
        private Tweener iconFadeTween;
        private Tweener iconScaleTween;
        private Tweener bgScaleTween;

        private AnimationCurve skillCurve;


        void init()
        {
            _textSkillName = UIUtil.FindComponent<Text>(transform, "skillName");
            _textSkillCost = UIUtil.FindComponent<Text>(transform, "skillCostValue");
            _spriteSkillIcon = UIUtil.FindComponent<Image>(transform, "iconMask/skillIcon");
            _skillIconRect = UIUtil.FindComponent<RectTransform>(transform, "iconMask/skillIcon");
            _skillIconBgRect = UIUtil.FindComponent<RectTransform>(transform, "iconMask/skillIconBg");
            _coolDownMask = UIUtil.FindComponent<Image>(transform, "mask");
            _forbidden = UIUtil.FindComponent<Transform>(transform, "forbidden").gameObject;
            _highLighting = UIUtil.FindComponent<Transform>(transform, "highLight").gameObject;
            castSpineObj = UIUtil.FindComponent<Transform>(transform, "spine").gameObject;
            castSpine = UIUtil.FindComponent<SkeletonGraphic>(transform, "spine");
            _dead = UIUtil.FindComponent<Transform>(transform, "dead").gameObject;

            // The easing curve is loaded from an asset once per button and shared by all three
            // casting tweens.
            skillCurve = MMSingleton<ResourceManager>.Instance
                .Load<UIAnimationCurveObject>("Assets/Contents/Prefab/UIWindowPrefab/SkillButtonCurve.asset")
                .AnimationCurve;

            _isInit = true;
        }

        public void SetSkillBtnData(UIReplaySkillData data)
        {
            if (!_isInit)
            {
                init();
            }
            _pvpSkillData = data;
            _textSkillName.text = _pvpSkillData.RefSkill.LocalName;
            _textSkillCost.text = _pvpSkillData.RefSkill.SkillCost.ToString();
            _spriteSkillIcon.sprite =
                MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(_pvpSkillData.OwnerHeroTemplate.IconPath);

            // The cast clip object is hidden on every rebind. ShowSpineAnimation reactivates it on
            // the next true cast.
            castSpineObj.SetActive(false);
        }

        public void RefreshCDStatus(SkillCooldownArgs data)
        {
            if (!_isInit)
            {
                init();
            }
            if (Match(data))
            {
                // Fill is remaining time over total cooldown, so 3 remaining of 10 gives 0.3. The
                // float cast keeps integer inputs from truncating the ratio to 0.
                _coolDownMask.fillAmount = (float) data.CDRemain / data.CDTime;
            }
        }

        public void RefreshCastState(SkillCastStateArgs args)
        {
            // Events for other heroes, or events that arrive before any binding, are ignored.
            if (_pvpSkillData != null && args.UserHeroId == _pvpSkillData.UserHeroId)
            {
                // State is a bit set, so several flags can hold at once. For example, CASTING with
                // UNAVAILABLE shows the highlight and a grey icon together.
                _forbidden.SetActive((args.State & SkillCastStateEnum.FORBIDDEN) != 0);
                _highLighting.SetActive((args.State & SkillCastStateEnum.CASTING) != 0);
                _dead.SetActive((args.State & SkillCastStateEnum.DEAD) != 0);

                // Only TRUE_CAST starts the animations; CASTING alone just shows the highlight.
                if ((args.State & SkillCastStateEnum.TRUE_CAST) != 0)
                {
                    ShowSpineAnimation(true);        //沿用之前的逻辑，在释放时播放一个动画
                    ShowIconCastingAnimation();      //但多了一个图标的闪烁动画
                }

                // The grey material applies while the skill is unavailable or the hero is dead,
                // and is cleared otherwise.
                if ((args.State & SkillCastStateEnum.UNAVAILABLE) != 0 || (args.State & SkillCastStateEnum.DEAD) != 0)
                {
                    _spriteSkillIcon.material = GetGrayMat();
                }
                else
                {
                    _spriteSkillIcon.material = null;
                }
            }
        }

        bool Match(SkillCooldownArgs args)
        {
            // Match initialises as well, so it does not depend on the caller having done so.
            if (!_isInit)
            {
                init();
            }
            if (_pvpSkillData == null)
            {
                return false;
            }
            // Both hero id and skill id must match, so a cooldown for another skill of the same
            // hero is ignored.
            return args.UserHeroId == _pvpSkillData.UserHeroId && args.SkillId == _pvpSkillData.RefSkill.SkillId;
        }

        Material GetGrayMat()
        {
            if (_grayMat == null)
            {
                _grayMat = MMSingleton<ResourceManager>.Instance.Load<Material>("Assets/Contents/Mat/MatGrayImage.mat");
            }
            return _grayMat;
        }

        private void ShowSpineAnimation(bool isCasting)
        {
            // Needed because SetSkillBtnData hides this object on every rebind.
            if (!castSpineObj.activeSelf)
            {
                castSpineObj.SetActive(true);
            }
            // Rarity picks a non-looping clip on track 0: GREEN plays N, BLUE plays R, PURPLE
            // plays SR and GOLDEN plays SSR. Any other rarity sets no clip.
            switch (_pvpSkillData.OwnerHeroTemplate.Rarity)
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
        /// 技能图标的释放动画
        /// </summary>
        private void ShowIconCastingAnimation()
        {
            // The cooldown mask is hidden and the icon material cleared for the effect. OnComplete
            // restores both, and the material it restores is the one present when the animation
            // began.
            _coolDownMask.gameObject.SetActive(false);
            var tempMaterial = _spriteSkillIcon.material;
            _spriteSkillIcon.material = null;

            // Fades alpha to 0.7 and scales the icon and its background to 1.8 over 0.4 seconds,
            // all eased by the loaded curve. If that curve ends at 0, the values finish back where
            // they started.
            iconFadeTween = _spriteSkillIcon.DOFade(0.7f, 0.4f);
            iconFadeTween.SetEase(skillCurve);
            iconFadeTween.OnComplete(() =>
            {
                _coolDownMask.gameObject.SetActive(true);
                _spriteSkillIcon.material = tempMaterial;
            });

            iconScaleTween = _skillIconRect.DOScale(new Vector3(1.8f, 1.8f, 1), 0.4f);
            iconScaleTween.SetEase(skillCurve);
            bgScaleTween = _skillIconBgRect.DOScale(new Vector3(1.8f, 1.8f, 1), 0.4f);
            bgScaleTween.SetEase(skillCurve);
        }
    }
}
