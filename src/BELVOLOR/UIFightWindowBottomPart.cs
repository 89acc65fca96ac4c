/*
 * Runs the fight window's bottom bar: five skill buttons built from one prefab, an energy display,
 * and show, hide and slide behavior. Initialize must run before any refresh, because it creates
 * the button array. The handlers then forward cooldown, cast-state and energy updates to the
 * buttons and bars, with energy and cast state filtered to the local user.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIFightWindowBottomPart : DecorateMono
    {
        private GameObject _skillBtnPrefab;

        private UICastSkillBtn[] _skillBtns;
        private Transform _skillPanel;
        private Slider _fillBar;
        private Slider _fillGrowBar;
        private Text _remainEnergy;
        private RectTransform _bottomRect;

        private UITweenAnimation _animationCpt;
        
        
        private void LoadContent()
        {
            _skillPanel = UIUtil.FindComponent<Transform>(transform, "skillsPanel");
            _fillBar = UIUtil.FindComponent<Slider>(transform, "energyPanel/availableBar");
            _fillGrowBar = UIUtil.FindComponent<Slider>(transform, "energyPanel/growBar");
            _remainEnergy = UIUtil.FindComponent<Text>(transform, "energyPanel/remainEnergy");
            _bottomRect = transform.GetComponent<RectTransform>();
            _animationCpt = transform.GetComponent<UITweenAnimation>();
        }

        protected override void Initialize()
        {
            LoadContent();
            // The prefab is loaded once through the resource manager under the window resource
            // unload type and cloned for each slot.
            _skillBtnPrefab = MMSingleton<ResourceManager>.Instance.Load<GameObject>(
                "Assets/Contents/Prefab/UIWindowPrefab/FightWindow/skillItem.prefab", EUnloadResType.WindowRes,
                300f);
            _skillBtns = new UICastSkillBtn[5];

            for (int i = 0; i < _skillBtns.Length; i++)
            {
                GameObject skillObj = GameObject.Instantiate(_skillBtnPrefab);
                // SetParent keeps world position by default. Local scale and position are
                // therefore reset to the prefab's values afterwards, so each clone is laid out as
                // the prefab was.
                skillObj.transform.SetParent(_skillPanel);
                skillObj.transform.localScale = _skillBtnPrefab.transform.localScale;
                skillObj.transform.localPosition = _skillBtnPrefab.transform.localPosition;
                UICastSkillBtn skillBtn = new UICastSkillBtn();
                skillBtn.SetTransform(skillObj);
                _skillBtns[i] = skillBtn;
            }
        }
        
        /// <summary>
        /// Slots past the end of the data, or holding null, are hidden. Example: three entries show
        /// buttons 0 to 2 and hide 3 and 4.
        /// </summary>
        public void RefreshSkills(UISkillBtnData[] skillBtnDatas)
        {
            for (int i = 0; i < _skillBtns.Length; i++)
            {
                if (i >= skillBtnDatas.Length || skillBtnDatas[i] == null)
                {
                    _skillBtns[i].gameObject.SetActive(false);
                    continue;
                }
                _skillBtns[i].gameObject.SetActive(true);
                _skillBtns[i].SetSkillBtnData(skillBtnDatas[i]);
            }
        }

        public void HandleLogic2UIArgs(MMMessageEventArgs e)
        {
        }

        public void HandleCloudStatusArgs(CloudStatusArgs args)
        {
            // Entering shows the bar and tweens it in. With auto challenge on and the next module
            // a stage, it snaps into place without the tween instead.
            if (args.Status == CloudStatus.ENTER_OPEN)
            {
                _bottomRect.gameObject.SetActive(true);
                //解决从boss战回到副本直接出boss战技能栏动画bug。
                if (User.Me.LocalConfig.AutoChallenge && args.NextModule == FightModule.STAGE)
                {
                    _animationCpt.ResetPosition(true);
                    return;
                }
                _animationCpt.DoTween(true);
            }
            else if (args.Status == CloudStatus.LEAVE_OPEN)
            {
                // Leaving hides the bar and plays the exit tween with an empty completion
                // callback.
                _bottomRect.gameObject.SetActive(false);
                _animationCpt.DoTween(false, () => { });
            }
        }

        public void UpdatePosition()
        {
            // The bar moves down 84 units only when the fight module is unavailable and auto
            // challenge is off; any other case restores the zero anchor.
            if (!User.Me.IsFightModuleAvailable && !User.Me.LocalConfig.AutoChallenge)
            {
                _bottomRect.anchoredPosition = new Vector2(0, -84);
            }
            else
            {
                _bottomRect.anchoredPosition = Vector2.zero;
            }
        }

        public void UpdateSkillCD(SkillCooldownArgs skillCDArgs)
        {
            for (int i = 0; i < _skillBtns.Length; i++)
            {
                _skillBtns[i].RefreshUI(skillCDArgs);
            }
        }

        public void UpdateEnergy(UpdateEnergyEventArgs energyArgs)
        {
            // Updates for other users are ignored. The available bar uses float division, so
            // energy 7 sets it to 0.7 while the label shows 7.
            if (energyArgs.UserId == User.Me.UserId)
            {
                _fillGrowBar.value = energyArgs.Energy / 10;
                _fillBar.value = (energyArgs.Energy / 10.0f);
                _remainEnergy.text = energyArgs.Energy.ToString();
            }
        }

        public void UpdateSkillState(SkillCastStateArgs castStateArgs)
        {
            if (castStateArgs.UserId == User.Me.UserId)
            {
                for (int i = 0; i < _skillBtns.Length; i++)
                {
                    // Each button receives the same cast state and updates itself from it.
                    _skillBtns[i].RefreshState(castStateArgs);
                }
            }
        }
    }
}
