/*
 * Holds and shows one player's side of a replay: name, halo icon, up to five skill buttons, energy
 * bars and a pet panel. ReplayUserPanelData turns replay actors into skill data slotted by
 * position. SetPanelData stores that data and rebuilds the buttons and the pet view. The Refresh
 * methods receive battle events, drop those whose user id differs from the stored panel user, and
 * forward the rest to the skill buttons, bars or pet panel. Initialize must run before
 * SetPanelData, and SetPanelData before any Refresh call, since each reads what the previous one
 * set up.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class ReplayUserPanelData
    {
        public string UserId;
        public string UserName;
        public UIReplaySkillData[] SkillDatas;
        public HaloInfo[] HaloData;
        public PetInfo PetData;

        /// <summary>
        /// Slots each actor at PositionId minus 1, and the array has one slot per actor. For
        /// example, two actors at positions 1 and 3 give a length-2 array: position 1 fills index
        /// 0, position 3 is dropped, and index 1 stays null.
        /// </summary>
        public void RefreshSkillData(ReplayActorInfo[] actors)
        {
            SkillDatas = new UIReplaySkillData[actors.Length];
            for (var i = 0; i < actors.Length; i++)
            {
                var actor = actors[i];
                var index = actor.OptionData.PositionId - 1;
                if (index < SkillDatas.Length)
                {
                    // An actor with a duplicate position overwrites the earlier actor's entry.
                    SkillDatas[index] = new UIReplaySkillData()
                    {
                        UserHeroId = actor.OptionData.UserHeroId,
                        OwnerHeroTemplate = actor.HeroTemplate,
                        RefSkill = actor.ManualCastSkill,
                    };
                }
            }
        }
    }

    public class UIReplayUserPanel : DecorateMono
    {
        ReplayUserPanelData _userPanelData;
        /// <summary>
        /// A fixed pool of five buttons, created once in Initialize. Skill data beyond five entries
        /// is not shown.
        /// </summary>
        UIReplayUserCastSkill[] _skillBtns;
        GameObject _pvpSkillPrefab;
        Transform _skillPanel;

        //能量部分
        Slider _fillBar;
        Slider _fillGrowBar;
        Text _remainEnergy;

        Text _userNameLabel;
        Image _haloBtn;     //光环的按钮

        /// <summary>
        /// One args object is reused for both the press and release events, with IsShow and
        /// TeamUserId rewritten before each broadcast.
        /// </summary>
        private ReplayShowHaloArgs _haloShowArgs;

        private UIPetEnergyPanel _petPanel;

        protected override void Initialize()
        {
            LoadContent();

            _pvpSkillPrefab = MMSingleton<ResourceManager>.Instance.Load<GameObject>("Assets/Contents/Prefab/UIWindowPrefab/ReplayFightWindow/replaySkillItem.prefab");

            // Each clone copies the prefab's local scale and position after parenting. SetParent
            // with default arguments keeps world position, which would otherwise change those
            // local values.
            _skillBtns = new UIReplayUserCastSkill[5];
            for (int i = 0; i < _skillBtns.Length; i++)
            {
                GameObject clone = GameObject.Instantiate(_pvpSkillPrefab) as GameObject;
                clone.transform.SetParent(_skillPanel);
                clone.transform.localScale = _pvpSkillPrefab.transform.localScale;
                clone.transform.localPosition = _pvpSkillPrefab.transform.localPosition;
                // Each clone is wrapped by a new cast-skill decorator and bound to it through
                // SetTransform.
                _skillBtns[i] = new UIReplayUserCastSkill();
                _skillBtns[i].SetTransform(clone);
            }
            // The prefab is released only after all five clones exist, since every clone is
            // instantiated from it.
            MMSingleton<ResourceManager>.Instance.ReleaseResource("Assets/Contents/Prefab/UIWindowPrefab/ReplayFightWindow/replaySkillItem.prefab");
            // Press and release send the same event type, first with IsShow true and then false,
            // each tagged with the current panel user's id.
            UIEventListener.Get(_haloBtn.gameObject).OnDown = (a, eventData) =>
            {
                if (_haloShowArgs == null)
                {
                    _haloShowArgs = new ReplayShowHaloArgs();
                }
                _haloShowArgs.IsShow = true;
                _haloShowArgs.TeamUserId = _userPanelData.UserId;
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, _haloShowArgs);
            };
            UIEventListener.Get(_haloBtn.gameObject).OnUp = (a, eventData) =>
            {
                if (_haloShowArgs == null)
                {
                    _haloShowArgs = new ReplayShowHaloArgs();
                }
                _haloShowArgs.IsShow = false;
                _haloShowArgs.TeamUserId = _userPanelData.UserId;
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, _haloShowArgs);
            };
        }

        void LoadContent()
        {
            _skillPanel = UIUtil.FindComponent<Transform>(transform, "skillsPanel");
            _fillBar = UIUtil.FindComponent<Slider>(transform, "energyPanel/availableBar");
            _fillGrowBar = UIUtil.FindComponent<Slider>(transform, "energyPanel/growBar");
            _remainEnergy = UIUtil.FindComponent<Text>(transform, "energyPanel/remainEnergy");

            _userNameLabel = UIUtil.FindComponent<Text>(transform, "userNamePanel/Text");
            _haloBtn = UIUtil.FindComponent<Image>(transform, "haloPanel/icon");

            _petPanel = UIUtil.SetComponent<UIPetEnergyPanel>(transform, "petEnergyPanel");
        }

        void RefreshSkillBtns()
        {
            // Button i shows SkillDatas[i]. A button with no data, whether past the array end or
            // at a null slot, is hidden. For example, three slots with a null middle one show
            // buttons 0 and 2 only.
            for (var i = 0; i < _skillBtns.Length; i++)
            {
                if (i < _userPanelData.SkillDatas.Length)
                {
                    if (_userPanelData.SkillDatas[i] != null)
                    {
                        _skillBtns[i].gameObject.SetActive(true);
                        _skillBtns[i].SetSkillBtnData(_userPanelData.SkillDatas[i]);
                    }
                    else
                    {
                        _skillBtns[i].gameObject.SetActive(false);
                    }
                }
                else
                {
                    _skillBtns[i].gameObject.SetActive(false);
                }
            }
        }

        private void RefreshPetData()
        {
            if (_userPanelData.PetData == null)
            {
                _petPanel.gameObject.SetActive(false);
            }
            else
            {
                _petPanel.gameObject.SetActive(true);
                _petPanel.SetPet(_userPanelData.PetData);
            }
        }

        /// <summary>
        /// 设置所有数据 写在这里，能及时反映在界面上
        /// </summary>
        /// <param name="panelData"></param>
        public void SetPanelData(ReplayUserPanelData panelData)
        {
            _userPanelData = panelData;
            _userNameLabel.text = _userPanelData.UserName;
            // Only the first halo's icon is shown. With an empty halo array, a fixed default image
            // path is used instead.
            _haloBtn.sprite = MMSingleton<UISpriteManager>.Instance
                .GetSpriteByPath(_userPanelData.HaloData.Length > 0 ? _userPanelData.HaloData[0].IconPath : "Assets/Contents/UI/Halo/16_auro_0.png");

            RefreshSkillBtns();
            RefreshPetData();
        }

        /// <summary>
        /// 刷新UserPanel上的技能状态
        /// </summary>
        /// <param name="args"></param>
        public void RefreshSkillCDStatus(SkillCooldownArgs args)
        {
            // Cooldown events carry the user in UserUId. Each button then checks hero and skill
            // ids itself, so only matching buttons change their mask.
            if (args.UserUId == _userPanelData.UserId)
            {
                for (var i = 0; i < _skillBtns.Length; i++)
                {
                    _skillBtns[i].RefreshCDStatus(args);
                }
            }
        }

        public void RefreshSkillCastStatus(SkillCastStateArgs args)
        {
            // After the user check, each button filters by its own bound hero id.
            if (args.UserId == _userPanelData.UserId)
            {
                for (int i = 0; i < _skillBtns.Length; i++)
                {
                    _skillBtns[i].RefreshCastState(args);
                }
            }
        }

        public void RefreshEnergyStatus(UpdateEnergyEventArgs args)
        {
            if (args.UserId == _userPanelData.UserId)
            {
                // Energy is read on a scale of 10, so 7 energy puts the available bar at 0.7 and
                // the text at 7.
                _fillGrowBar.value = args.Energy / 10;
                _fillBar.value = args.Energy / 10f;
                _remainEnergy.text = args.Energy.ToString();
            }
        }

        public void RefreshPetEnergy(UpdatePetEnergyArgs args)
        {
            if (args.UserId == _userPanelData.UserId)
            {
                // The pet progress value is passed straight to the pet panel, but only for this
                // panel's user.
                _petPanel.SetProgress(args.EnergyProgress);
            }
        }
    }
}
