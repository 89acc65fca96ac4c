/*
 * Runs an in-game sandbox panel. It reads actor, pet, skill and level tables to fill dropdowns and
 * toggles, spawns heroes, monsters, bosses and pets at clicked terrain points, and mirrors the
 * controlled actor's skills, cooldowns and energy in slots and bars. Initialize must run first: it
 * binds the panel, pointer release and captain-switch events, and OnUpdate is then polled each
 * frame. Spawning takes two steps: a create button fills m_WaitCreateActor and blocks normal
 * input, OnMove draws a guide line to the cursor, and OnUp places the actor through
 * CreateActorByTeam. A host switch rebuilds the skill slots and cooldown masks, which
 * HandleBattle2UIMessage then keeps current.
 */
using System.Collections.Generic;
using System.Text;

using TrueSync;
using FrameSync;

using BELVOLOR;

using MMLib;
using MMLib.UI;

using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


namespace FensaVel.Sandbox
{
    /// <summary>
    /// Derives from HUSingleton, the same base through whose Instance the code reaches its other
    /// managers. All state below sits on one object and is shared by the UI callbacks, the input
    /// callback and the per-frame update.
    /// </summary>
    public class SandboxWnd : HUSingleton<SandboxWnd>
    {
        /// <summary>
        /// The actor whose skills fill the fight slots and whose position anchors the spawn guide
        /// line. Only SwitchHostHandler sets it, so it stays null until a captain switch for the
        /// host team arrives or the pet switch button is used.
        /// </summary>
        protected Actor m_Host = null;

        //常驻的UI显示
        protected SandboxUIPanel m_Panel = null;

        //是否激活
        protected bool m_bActive = false;

        //角色类型的InstanceID，根据这个来创建出不同类型的角色
        protected int m_CurrentActorBaseID = 0;

        //角色类型的Rank
        protected int m_CurrentActorRank = 0;

        //等待创建的角色
        protected CreateUnitEntity m_WaitCreateActor = null;

        /// <summary>
        /// Config rows keyed by the id from GetRealActorID. CreateActorByTeam looks up the pending
        /// base id here to choose a creation path, so a base id that is not a key throws
        /// KeyNotFoundException there. When two rows share an id, the first row in sorted order is
        /// kept.
        /// </summary>
        protected Dictionary<int, ActorBaseConfigData> m_ActorBaseConfigDict = new Dictionary<int, ActorBaseConfigData>();


        /// <summary>
        /// Maps each instantiated skill slot object to the skill id it fires. The slot objects are
        /// owned through this map: RemoveAllSlot destroys them by walking its keys.
        /// </summary>
        public Dictionary<GameObject, int> m_SlotMapSkillIDDict = new Dictionary<GameObject, int>();

        /// <summary>
        /// Cooldown mask per skill id, filled by CreateFightSlot and read by
        /// HandleBattle2UIMessage. The normal-attack slot gets no entry, so cooldown messages for
        /// its id find no mask and change nothing.
        /// </summary>
        public Dictionary<int, GameObject> m_CDMaskDict = new Dictionary<int, GameObject>();

        /// <summary>
        /// Created lazily by OnMove on a new GameObject. It is shown while a spawn is pending and
        /// hidden when the spawn is placed or cancelled.
        /// </summary>
        protected LineRenderer m_LineEffect = null;

        protected StringBuilder m_Builder;

        /// <summary>
        /// Advanced by OnClickAIModeButton and pushed to every actor's AI by UpdateActorAIMode,
        /// which also re-applies it after each spawn.
        /// </summary>
        protected ESkillAIMode m_CurrentSkillAIMode = ESkillAIMode.None;

        //Team战斗模式下不执行沙箱测试的任何事情
        public bool TeamMode = false;

        /// <summary>
        /// Does nothing unless a GameObject named HUDPanel exists; then m_Panel wraps its
        /// transform. A constructor never yields null, so m_bActive becomes true whenever the panel
        /// is found, and the input and captain-switch subscriptions and the GM panel wiring all
        /// happen on that path. A second call would subscribe OnUp and SwitchHostHandler a second
        /// time, because both are added with +=.
        /// </summary>
        public void Initialize()
        {
            var go = GameObject.Find("HUDPanel");
            if (go == null)
                return;

            m_Panel = new SandboxUIPanel(go.transform);

            m_bActive = (m_Panel != null);

            if (m_bActive)
            {
                HUSingleton<InputManager>.Instance.Input.OnUp += new System.Action<BaseInput, int>(OnUp);
                HUSingleton<TeamManager>.Instance.OnSwitchCaptainEvent += new System.Action<int, Actor, Actor>(SwitchHostHandler);
                RegisterGMPanleEvent();
            }

            m_Builder = new System.Text.StringBuilder();
        }

        /// <summary>
        /// Per-frame work in a fixed order. The panel refresh runs even in TeamMode, but nothing
        /// after the TeamMode check does. After that check the guide line follows the cursor, the
        /// host's queued manual skills are listed, Escape or right-click cancels a pending spawn in
        /// Sandbox mode, Tab cycles the move target, R turns it, and the pet energy bar is redrawn.
        /// </summary>
        public void OnUpdate()
        {
            if (!m_bActive)
                return;

            if (m_Panel != null)
                m_Panel.OnUpdate();

            if (TeamMode)
                return;

            OnMove();

            // Lists the host AI's ManulSkillList by RefName, comma separated with no trailing
            // separator. For two queued skills named A and B the text is the prefix followed by
            // "A, B". The text is rebuilt from scratch every frame.
            if (m_Panel.ManulSkillText != null && m_Host != null)
            {
                string szMessage = "待释放: ";
                int nCount = m_Host.AI.ManulSkillList.Count;
                for (int i = 0; i < nCount; i++)
                {
                    int nSkillID = m_Host.AI.ManulSkillList[i];
                    // GetSkillInfoTemplate must return a template for each queued id, because
                    // RefName is read from it without a check.
                    SkillInfoTemplate info = HUSingleton<SkillManager>.Instance.GetSkillInfoTemplate(nSkillID);
                    szMessage += info.RefName;

                    if (i != nCount - 1)
                        szMessage += ", ";
                }

                m_Panel.ManulSkillText.text = szMessage;
            }

            if (GameManager.Instance.Mode == GameMode.Sandbox)
            {
                // Cancelling drops the pending entity, hides the guide line and lets normal input
                // through again. With nothing pending these keys do nothing here.
                if (Input.GetKeyDown(KeyCode.Escape) || Input.GetMouseButtonDown(1))
                {
                    if (m_WaitCreateActor != null)
                    {
                        m_WaitCreateActor = null;
                        m_LineEffect.gameObject.SetActive(false);
                        HUSingleton<GameOperation>.Instance.IgnoreInput = false;
                    }
                }
            }

            if (Input.GetKeyDown(KeyCode.Tab))
            {
                SwitchMoveTarget();
            }

            if (Input.GetKeyDown(KeyCode.R))
            {
                // MoveTarget is shared state on GameOperation; SwitchMoveTarget and
                // CreateActorByTeam both write it.
                Actor actor = HUSingleton<GameOperation>.Instance.MoveTarget;
                if (actor != null)
                {
                    // Rotates the forward vector 90 degrees about the vertical axis and looks
                    // along the result, so each R press turns the move target a quarter turn; four
                    // presses bring it back to its starting facing.
                    actor.Rotation = TSQuaternion.LookRotation(TSQuaternion.Euler(0,90,0) * actor.Forward);
                }
            }

            UpdatePetEnergyUI();
        }

        /// <summary>
        /// Finds the current MoveTarget in ActorManager's list and asks FindHeroActor for the next
        /// selectable actor after it, wrapping to the start. When the target is last, the search
        /// covers indices 0 to count-2. If the current target is not in the list, nothing is found.
        /// The old target's direction indicator is hidden in every case, and only a found candidate
        /// becomes the target with a new indicator created and shown.
        /// </summary>
        protected void SwitchMoveTarget()
        {
            Actor findActor = null;

            //order from low pos to high pos
            var actorList = HUSingleton<ActorManager>.Instance.GetAllActors();

            //find current target pos in ActorList
            for (int index = 0; index < actorList.Count; index++)
            {
                var actor = actorList[index];
                if (actor == HUSingleton<GameOperation>.Instance.MoveTarget)
                {
                    if (index == actorList.Count - 1)
                    {
                        findActor = FindHeroActor(0, index - 1);
                        break;
                    }
                    else
                    {
                        findActor = FindHeroActor(index + 1, actorList.Count - 1);
                        break;
                    }
                }
            }

            if (HUSingleton<GameOperation>.Instance.MoveTarget != null)
            {
                HUSingleton<GameOperation>.Instance.MoveTarget.ShowDirectionIndicator(false);
            }

            //找到目标了
            if (findActor != null)
            {
                HUSingleton<GameOperation>.Instance.MoveTarget = findActor;
                HUSingleton<GameOperation>.Instance.MoveTarget.CreateDirectionIndicator();
                HUSingleton<GameOperation>.Instance.MoveTarget.ShowDirectionIndicator(true);
            }
        }

        /// <summary>
        /// Returns the first actor in fromIndex..toIndex, inclusive, that is not of Invoked target
        /// type and is not logically dead. Failing that, it scans from 0 up to but not including
        /// fromIndex-1. Example with five actors and the current target at index 1: indices 2, 3
        /// and 4 are tried, then only 0, so the current target is never picked again. With a single
        /// actor that is already the target, the call is (0, -1) and returns null.
        /// </summary>
        private Actor FindHeroActor(int fromIndex, int toIndex)
        {
            var actorList = HUSingleton<ActorManager>.Instance.GetAllActors();
            for (var index = fromIndex; index <= toIndex; index++)
            {
                Actor actor = actorList[index];
                //从前往后找遍
                if (actor.UnitTargetType != EUnitTargetType.Invoked && !actor.IsLogicDeath())
                {
                    return actor;
                }
            }

            //从后往前回去查找
            if (fromIndex >= 1)
            {
                for (var index = 0; index < fromIndex - 1; index++)
                {
                    Actor actor = actorList[index];
                    if (actor.UnitTargetType != EUnitTargetType.Invoked && !actor.IsLogicDeath())
                    {
                        return actor;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Runs only while a spawn is pending. It picks the terrain point under the mouse, raises
        /// it by 0.2 so the line sits above the ground, and draws from the host's position to that
        /// point. With no host, the start point keeps whatever value it held before.
        /// </summary>
        private void OnMove()
        {
            if (TeamMode)
                return;

            //没有创建的时候，不需要处理以下东西
            if (m_WaitCreateActor == null)
                return;

            Vector2 vMousePos = Input.mousePosition;
            //Host 到点击位置的射线
            //得到第一个碰到的位置
            Vector3 pos = SceneManager.Instance.PickTerrainPos(vMousePos);
            pos.y += 0.2f;

            if (m_LineEffect == null)
            {
                // The first use creates a bare GameObject with a thin LineRenderer (width
                // multiplier 0.01); later calls only reactivate it.
                GameObject lineEffectPrefab = new GameObject();
                m_LineEffect = lineEffectPrefab.AddComponent<LineRenderer>();
                m_LineEffect.widthMultiplier = 0.01f;
            }
            else
            {
                if (!m_LineEffect.gameObject.activeSelf)
                    m_LineEffect.gameObject.SetActive(true);
            }

            if (m_Host != null)
                m_LineEffect.SetPosition(0, m_Host.Position.ToVector());
            m_LineEffect.SetPosition(1, pos);
        }

        /// <summary>
        /// Completes a pending spawn when the pointer is released. Drags and releases over UI are
        /// ignored, so panel clicks and camera drags do not place an actor. The release point is
        /// picked on the terrain and stored as a sync vector on the entity. CreateActorByTeam then
        /// builds the actor, and only after that are the pending state and guide line cleared.
        /// </summary>
        private void OnUp(BaseInput input, int nIndex)
        {
            //Team战斗模式下不执行沙箱测试的任何事情
            if (TeamMode)
                return;

            if (input.IsDrag(nIndex))
                return;

            if (input.IsPointerOnUI(nIndex))
                return;

            if (m_WaitCreateActor == null)
                return;

            // Normal input was blocked while the spawn was pending and is restored once the click
            // is used. Cancelling with Esc or right-click also restores it.
            HUSingleton<GameOperation>.Instance.IgnoreInput = false;

            Vector2 vMousePos = input.GetPosition(nIndex);
            //Host 到点击位置的射线
            //得到第一个碰到的位置
            Vector3 pos = SceneManager.Instance.PickTerrainPos(vMousePos);
            // The picked height is replaced by GridNavManager's terrain height, so the actor
            // stands on the navigation surface rather than at the 0.2 lift OnMove uses for
            // drawing.
            pos.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(pos);
            m_WaitCreateActor.Position = pos.ToTSVector();

            CreateActorByTeam(m_WaitCreateActor);
            m_WaitCreateActor = null;
            m_LineEffect.gameObject.SetActive(false);
        }

        /// <summary>
        /// Accepts only a non-null new host for the current host team, matched by InstanceID. It
        /// makes newHost the sandbox host, registers HandleBattle2UIMessage on the Battle2UI
        /// channel, and rebuilds the slots. RegisterEvent has to follow CreateFightSlot, because it
        /// binds only the slots already in m_SlotMapSkillIDDict.
        /// </summary>
        protected void SwitchHostHandler(int nTeamID, Actor oldHost, Actor newHost)
        {
            //Team战斗模式下不执行沙箱测试的任何事情
            if (TeamMode)
                return;

            if (newHost == null)
                return;

            if (HUSingleton<TeamManager>.Instance.HostTeam == null)
                return;

            if (HUSingleton<TeamManager>.Instance.HostTeam.InstanceID != nTeamID)
                return;

            m_Host = newHost;

            //新Host的事件替换掉原理Host的事件
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleBattle2UIMessage, "Battle2UI");

            RemoveAllSlot();
            CreateFightSlot();
            RegisterEvent();
        }

        /// <summary>
        /// Destroys every slot object and empties both maps. CreateFightSlot finds each cooldown
        /// mask as a child of its slot, so the masks go with their slots and only their map entries
        /// need dropping.
        /// </summary>
        public void RemoveAllSlot()
        {
            var it = m_SlotMapSkillIDDict.GetEnumerator();
            while (it.MoveNext())
            {
                GameObject.Destroy(it.Current.Key);
            }
            m_SlotMapSkillIDDict.Clear();
            m_CDMaskDict.Clear();
        }

        /// <summary>
        /// Binds OnClickSkillButton to each slot through UIEventListener. It then binds the AI mode
        /// button and applies the current mode right away, which also pushes that mode to every
        /// actor's AI.
        /// </summary>
        protected void RegisterEvent()
        {
            var it = m_SlotMapSkillIDDict.GetEnumerator();
            while(it.MoveNext())
            {
                UIEventListener.Get(it.Current.Key).OnClick = OnClickSkillButton;
            }

            if (m_Panel.AutoFightObj != null)
            {
                UIEventListener.Get(m_Panel.AutoFightObj).OnClick = OnClickAIModeButton;
                UpdateActorAIMode(m_Panel.AutoFightObj);
            }
        }

        /// <summary>
        /// Rank dropdown options: option index i holds rank i+1, so index 2, used as the default
        /// below, selects rank 3.
        /// </summary>
        protected static List<string> kRankValues = new List<string>() { "1", "2", "3", "4", "5", "6", "7", "8", "9" };

        /// <summary>
        /// Fills the actor-type dropdown from ActorBaseConfigData, sorted with hero classes first
        /// and then by ConfigId. Each option reads "id:RefName", plus " - name" when
        /// GetFinalActorName finds a hero template. Each optional panel control that exists is then
        /// wired to its handler, and the speciality toggles are built last.
        /// </summary>
        protected void RegisterGMPanleEvent()
        {
            m_ActorBaseConfigDict.Clear();

            if (m_Panel.ActorTypeObj != null)
            {
                var templateConfigDataList = MMJsonHelper.LocalJsonToClasses<ActorBaseConfigData>(ResourceManager.Instance.LoadConfig(@"Assets/Contents/Json/ActorBaseConfigData.txt").text);
                SortBaseActorData(ref templateConfigDataList);

                int nCount = templateConfigDataList.Count;
                List<string> dataList = new List<string>();
                for (int i = 0; i < nCount; i++)
                {
                    var config = templateConfigDataList[i];
                    int realActorID = GetRealActorID(config);
                    // Duplicate ids keep the first config, but every row still adds an option, so
                    // a duplicated id shows twice in the dropdown while both entries map to one
                    // config.
                    if (!m_ActorBaseConfigDict.ContainsKey(realActorID))
                        m_ActorBaseConfigDict.Add(realActorID, config);

                    string szShowValue = $"{realActorID}:{config.RefName}";
                    string finalActorName = GetFinalActorName(realActorID);
                    if (!string.IsNullOrEmpty(finalActorName))
                    {
                        szShowValue = $"{szShowValue} - {finalActorName}";
                    }
                    
                    dataList.Add(szShowValue);
                }

                Dropdown actorTypeDropdown = m_Panel.ActorTypeObj.GetComponent<Dropdown>();
                if (actorTypeDropdown != null)
                {
                    actorTypeDropdown.ClearOptions();
                    actorTypeDropdown.AddOptions(dataList);
                    actorTypeDropdown.onValueChanged.AddListener(OnChooseActorType);
                    // The listener is attached before the saved index is restored, so a restored
                    // index that differs from the current one fires OnChooseActorType, which saves
                    // the index again and refreshes the info. At that point the speciality toggles
                    // are not built yet, so its unequip pass has nothing to clear.
                    actorTypeDropdown.value = PlayerPrefsX.GetInt("Sandbox_LastChooseActorType", 0);

                    var opData = actorTypeDropdown.options[actorTypeDropdown.value];
                    // Also parsed directly here, because setting an unchanged value raises no
                    // change event. The id is the text before the first colon: "1234:Name - Other"
                    // gives 1234.
                    m_CurrentActorBaseID = int.Parse((opData.text.Split(new string[] { ":" }, System.StringSplitOptions.RemoveEmptyEntries)[0]));
                }

                if (m_Panel.ActorRankObj != null)
                {
                    Dropdown actorTypeDropdown1 = m_Panel.ActorRankObj.GetComponent<Dropdown>();
                    if (actorTypeDropdown1 != null)
                    {
                        actorTypeDropdown1.ClearOptions();
                        actorTypeDropdown1.AddOptions(kRankValues);
                        actorTypeDropdown1.onValueChanged.AddListener(OnChooseActorRank);
                        // Unlike the type dropdown, the rank is not restored from PlayerPrefsX; it
                        // starts at index 2 every time.
                        actorTypeDropdown1.value = 2;

                        m_CurrentActorRank = int.Parse(kRankValues[actorTypeDropdown1.value]);
                    }
                }

                UpdateActorInfo();
            }

            if (m_Panel.SwitchObj != null)
            {
                UIEventListener.Get(m_Panel.SwitchObj).OnClick = OnClickSwitch;
            }

            if (m_Panel.CreateEnemyObj != null)
            {
                UIEventListener.Get(m_Panel.CreateEnemyObj).OnClick = OnClickCreateEnemy;
            }

            if (m_Panel.CreateFriendObj != null)
            {
                UIEventListener.Get(m_Panel.CreateFriendObj).OnClick = OnClickCreateFriend;
            }

            if (m_Panel.CleanAllActorObj != null)
            {
                UIEventListener.Get(m_Panel.CleanAllActorObj).OnClick = OnCleanAllActor;
            }

            if (m_Panel.RefreshCDObj != null)
            {
                UIEventListener.Get(m_Panel.RefreshCDObj).OnClick = OnRefreshCD;
            }

            if (m_Panel.SwitchPetObj != null)
            {
                UIEventListener.Get(m_Panel.SwitchPetObj).OnClick = OnClickSwitchPet;
            }

            if (m_Panel.PetEnergyMaxObj != null)
            {
                UIEventListener.Get(m_Panel.PetEnergyMaxObj).OnClick = OnClickPetEnergyMax;
            }

            if (m_Panel.TimelinescaleObj != null)
            {
                // Slider moves go straight to OnTimescaleValueChanged. The reset button works by
                // setting the slider value, so it reaches the same handler.
                m_Panel.TimelinescaleObj.GetComponent<Slider>().onValueChanged.AddListener(OnTimescaleValueChanged);
                if (m_Panel.ResetTimescaleObj != null)
                {
                    UIEventListener.Get(m_Panel.ResetTimescaleObj).OnClick = OnResetTimescale;
                }
            }

            if (m_Panel.TeamPanel != null)
            {
                m_Panel.TeamPanel.RegisterPanleEvent();
            }

            if (m_Panel.SpectBtn != null)
            {
                UIEventListener.Get(m_Panel.SpectBtn).OnClick = OnClickSpectBtn;
            }

            if (m_Panel.SpectPanelClose != null)
            {
                UIEventListener.Get(m_Panel.SpectPanelClose).OnClick = OnClickSpectCloseBtn;
            }

            if (m_Panel.GameplayMsgSend != null)
            {
                UIEventListener.Get(m_Panel.GameplayMsgSend).OnClick = OnClickGameplayMsgSend;
            }

            CreateSpecialityItem();
        }

        /// <summary>
        /// Works only for base ids 1101 to 9999. It tries ranks 9 down to 1 and returns the RefName
        /// of the first hero template that exists, so the highest defined rank wins. Example: base
        /// 1234 tries 12349, then 12348, and so on. Other ids, or no match, give an empty string,
        /// which the dropdown code treats as no suffix.
        /// </summary>
        public string GetFinalActorName(int ActorBaseID)
        {
            if (ActorBaseID > 1100 && ActorBaseID < 10000)
            {
                for (int nRank = 9; nRank >= 1; nRank--)
                {
                    int actorID = GetFinalActorID(ActorBaseID, nRank);
                    var info = HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(actorID);
                    if (info != null)
                        return info.RefName;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Handles three id shapes. From 1101 to 9999 the rank becomes the last digit (1234 at rank
        /// 5 gives 12345). Above 10000 the id is multiplied by 100 and 1 is added, ignoring rank
        /// (15000 gives 1500001). Anything else, including exactly 10000, passes through unchanged.
        /// A rank above 9 carries into the tens digit (1234 at rank 10 gives 12350).
        /// </summary>
        public int GetFinalActorID(int ActorBaseID, int ActorRank)
        {
            if (ActorBaseID > 1100 && ActorBaseID < 10000)
            {
                return ActorBaseID * 10 + ActorRank;
            }
            else if(ActorBaseID > 10000)
            {
                return ActorBaseID * 100 + 1;
            }
            else    //monster
            {
                return ActorBaseID;
            }
        }


        /// <summary>
        /// Casts the dropdown's selected index straight to EGamplayMsg, so the option order must
        /// match the enum's underlying values. For FightFinish and FightSettlement, the team AI is
        /// set to Pending before the world manager is notified.
        /// </summary>
        private void OnClickGameplayMsgSend(GameObject obj, PointerEventData eventData)
        {
            if (m_Panel.GameplayMsgType == null)
                return;

            var dropDown = m_Panel.GameplayMsgType.GetComponent<Dropdown>();
            if (dropDown == null)
                return;

            EGamplayMsg msg = (EGamplayMsg)dropDown.value;
            Debug.Log($"触发消息: {msg}");

            if (msg == EGamplayMsg.FightFinish || msg == EGamplayMsg.FightSettlement)
            {
                HUSingleton<TeamManager>.Instance.ChangeTeamAIState(ETeamAIType.Pending);
            }

            HUSingleton<WorldManager>.Instance.NotifyGameplayMsgEvent(msg);
        }

        void OnRefreshCD(GameObject obj, PointerEventData eventData)
        {
            HUSingleton<ActorManager>.Instance.ForceStartCooldown(0, 0, true);
        }

        /// <summary>
        /// Sets the slider to 1. Unity's Slider raises onValueChanged when the value actually
        /// changes, so the label and FightTimescale follow through OnTimescaleValueChanged; at 1
        /// already, nothing fires and nothing needs to change.
        /// </summary>
        void OnResetTimescale(GameObject obj, PointerEventData eventData)
        {
            m_Panel.TimelinescaleObj.GetComponent<Slider>().value = 1;
        }

        /// <summary>
        /// Shows the raw float in the label and feeds it to FrameSyncManager.FightTimescale. In
        /// TeamMode the slider still moves, but neither of these happens.
        /// </summary>
        protected void OnTimescaleValueChanged(float newValue)
        {
            //Team战斗模式下不执行沙箱测试的任何事情
            if (TeamMode)
                return;

            if (m_Panel.TimelinescaleValue != null)
            {
                m_Panel.TimelinescaleValue.text = newValue.ToString();
            }

            HUSingleton<FrameSyncManager>.Instance.FightTimescale = newValue;
        }

        /// <summary>
        /// Both branches return ConfigId unchanged, so the dropdown id, the dictionary key and the
        /// parsed m_CurrentActorBaseID are all the config's ConfigId.
        /// </summary>
        public int GetRealActorID(ActorBaseConfigData baseConfig)
        {
            if (baseConfig.ConfigId > 1100)
            {
                return baseConfig.ConfigId;
            }
            else
            {
                return baseConfig.ConfigId;
            }
        }


        /// <summary>
        /// Reads the id back from the option text rather than from the config list, so it depends
        /// on the "id:" prefix written in RegisterGMPanleEvent. It saves the index for the next
        /// session and turns every speciality toggle off, so specialities picked for one type do
        /// not carry into a spawn of another.
        /// </summary>
        protected void OnChooseActorType(int nIndex)
        {
            var opData = m_Panel.ActorTypeObj.GetComponent<Dropdown>().options[nIndex];
            m_CurrentActorBaseID = int.Parse((opData.text.Split(new string[]{":"}, System.StringSplitOptions.RemoveEmptyEntries))[0]);
            UpdateActorInfo();
            PlayerPrefsX.SetInt("Sandbox_LastChooseActorType", nIndex);

            UnequipAllSpeciality();
        }

        /// <summary>
        /// Option text is the rank itself ("1" to "9"), so parsing it gives the index plus one.
        /// </summary>
        protected void OnChooseActorRank(int nIndex)
        {
            var opData = m_Panel.ActorRankObj.GetComponent<Dropdown>().options[nIndex];
            m_CurrentActorRank = int.Parse(opData.text);
            UpdateActorInfo();
        }

        /// <summary>
        /// Shows the combined actor id for the current base id and rank, and loads the head icon
        /// for the base id through ResourceManager. ActorInfoObj needs both a Text and an Image
        /// below it, because neither lookup is checked.
        /// </summary>
        protected void UpdateActorInfo()
        {
            if (m_Panel.ActorInfoObj == null)
            {
                return;
            }

            int nActorID = GetActorID(m_CurrentActorBaseID, m_CurrentActorRank);

            m_Panel.ActorInfoObj.GetComponentInChildren<Text>().text = "ID: " + nActorID;
            m_Panel.ActorInfoObj.GetComponentInChildren<Image>().sprite = ResourceManager.Instance.Load<Sprite>(GetHereHeadIcon(m_CurrentActorBaseID), EUnloadResType.Default, 300f);
        }

        /// <summary>
        /// The range checks run in order, so 20001 to 29999 reach the pet branch before the wider
        /// above-10000 branch. Examples: 25000 uses the pet image, 15000 the Guild path, and 20000
        /// or 30000 also the Guild path. Ids from 1001 to 9999, ids at or below 1000, and exactly
        /// 10000 all use the HeroHeadIcon pattern.
        /// </summary>
        string GetHereHeadIcon(int nBaseID)
        {
            //Hero
            if (nBaseID > 1000 && nBaseID < 10000)
            {
                return $"Assets/Contents/UI/HeroHeadIcon/h_{nBaseID}.png";
            }
            else if(nBaseID > 20000 && nBaseID < 30000) //pet
            {
                return SandboxPetPanel.GetPetImage(nBaseID);
            }
            else if (nBaseID > 10000)
            {
                return $"Assets/Contents/UI/Guild/m_{nBaseID}.png";
            }
            else    //minion
            {
                return $"Assets/Contents/UI/HeroHeadIcon/h_{nBaseID}.png";
            }
        }

        /// <summary>
        /// Same arithmetic as GetFinalActorID, except the rank branch starts at 1001 instead of
        /// 1101. So base 1050 at rank 3 gives 10503 here, while GetFinalActorID leaves it as 1050.
        /// </summary>
        private int GetActorID(int nBaseID, int nActorRank)
        {
            if (nBaseID > 1000 && nBaseID < 10000)
            {
                return nBaseID * 10 + nActorRank;
            }
            else if (nBaseID > 10000)
            {
                return nBaseID * 100 + 1;
            }
            else    //monster
            {
                return nBaseID;
            }
        }

        /// <summary>
        /// Starts a pending spawn with the current type and rank, marked friendly. Normal game
        /// input stays blocked until OnUp places the spawn or it is cancelled. Clicking again
        /// before placing replaces the pending entity.
        /// </summary>
        protected void OnClickCreateFriend(GameObject obj, PointerEventData eventData)
        {
            m_WaitCreateActor = new CreateUnitEntity();
            m_WaitCreateActor.ActorBaseID = m_CurrentActorBaseID;
            m_WaitCreateActor.ActorRank = m_CurrentActorRank;
            m_WaitCreateActor.Team = EUnitTargetTeam.Friendly;

            GameOperation.Instance.IgnoreInput = true;
        }

        /// <summary>
        /// Same as the friendly button but marked Enemy, which CreateActorByTeam turns into the
        /// camp opposite the host's.
        /// </summary>
        protected void OnClickCreateEnemy(GameObject obj, PointerEventData eventData)
        {
            m_WaitCreateActor = new CreateUnitEntity();
            m_WaitCreateActor.ActorBaseID = m_CurrentActorBaseID;
            m_WaitCreateActor.ActorRank = m_CurrentActorRank;
            m_WaitCreateActor.Team = EUnitTargetTeam.Enemy;

            GameOperation.Instance.IgnoreInput = true;
        }

        /// <summary>
        /// Sets every actor's health attribute far below zero and kills it at once. The loop walks
        /// from the end, so indices stay valid if a death removes entries from the list. Both
        /// sandbox users' hero lists are emptied, so the next hero's UserHeroId and team position
        /// start again at 1.
        /// </summary>
        protected void OnCleanAllActor(GameObject obj, PointerEventData eventData)
        {
            List<Actor> actorList = HUSingleton<ActorManager>.Instance.GetAllActors();
            for (int nCount = actorList.Count - 1; nCount >= 0; nCount--)
            {
                Actor actor = actorList[nCount];
                actor.Attr.SetAttribute(AttriType.血量, -1000000);
                actor.Death.DeathImmediate();
            }

            User.Me.MyHeroList.Clear();
            this.monster.MyHeroList.Clear();
        }

        /// <summary>
        /// Chooses the camp first. With no host, every spawn is Blue; otherwise an Enemy spawn gets
        /// Red when the host is Blue and Blue in any other case, and a Friendly spawn gets the
        /// host's own camp. Red spawns go to m_EnemyTeam and all others to m_HostTeam. The config's
        /// ActorType then picks a path: each path creates the team on first use or appends to it,
        /// and makes the newest member the move target.
        /// </summary>
        protected void CreateActorByTeam(CreateUnitEntity entity)
        {
            ECampType campType = ECampType.Blue;
            if (m_Host == null)
                campType = ECampType.Blue;
            else
            {
                if (entity.Team == EUnitTargetTeam.Enemy)
                {
                    campType = m_Host.CampType == ECampType.Blue ? ECampType.Red : ECampType.Blue;
                }
                else
                {
                    campType = m_Host.CampType;
                }
            }

            // The clicked point is turned into a formation center and then into a top position
            // with identity rotation. This pos is used only when a team is created; appended
            // actors are placed at the raw clicked position.
            var pos = HUSingleton<TeamManager>.Instance.GetCenterByBearing(new FormationBearing(EBearingH.Left, EBearingV.Top), entity.Position, TSQuaternion.identity);
            pos = HUSingleton<TeamManager>.Instance.ConvertCenterToTop(pos, TSQuaternion.identity);
            // Throws KeyNotFoundException if the pending base id is not a key of
            // m_ActorBaseConfigDict.
            EActorType eActorType = (EActorType)m_ActorBaseConfigDict[entity.ActorBaseID].ActorType;
            if (eActorType == EActorType.Invoked_DarkMinions)
            {
                
            }
            else if (eActorType == EActorType.Monster)
            {
                // Monsters build a MonsterTeam on first use; later ones are created in the Monster
                // category and joined to the existing team. The team fields are chosen by camp,
                // not by type, so a monster spawned after a hero on the same side joins that
                // hero's team.
                IActorInfo[] newSandboxUser = CreateSandboxUser(entity.ChooseActorID, eActorType, campType, entity.ActorRank);
                var room = HUSingleton<RoomManager>.Instance.CurrentRoom;

                if (campType == ECampType.Red)
                {
                    if (m_EnemyTeam == null)
                    {
                        m_EnemyTeam = HUSingleton<TeamManager>.Instance.CreateEnemyTeam(newSandboxUser, ETeamType.MonsterTeam, room, campType, pos, TSQuaternion.identity, true, null, null);
                    }
                    else
                    {
                        // Appending goes through ActorManager instead of TeamManager. Each new
                        // actor gets its Team set and is added to Members. Its sync Position and
                        // Rotation and its local Unity position and rotation are then all set to
                        // the clicked point and identity.
                        var outEnemyParams = new CreateActorParams()
                        {
                            ActorCategory = EActorCategory.Monster,
                            ActorInfoList = newSandboxUser,
                            bIsOperationTeam = false,
                            CampType = campType,
                            ExtendFightAttriPet = null,
                        };


                        List<Actor> outEnemyActorList = HUSingleton<ActorManager>.Instance.CreateActorByData(outEnemyParams);
                        for (int nCount = 0; nCount < outEnemyActorList.Count; nCount++)
                        {
                            outEnemyActorList[nCount].Team = m_EnemyTeam;
                        }

                        m_EnemyTeam.Members.AddRange(outEnemyActorList);

                        //Adjust Pos
                        for (int index = 0; index < outEnemyActorList.Count; index++)
                        {
                            outEnemyActorList[index].Position = entity.Position;
                            outEnemyActorList[index].Rotation = TSQuaternion.identity;
                            outEnemyActorList[index].PositionLocal = entity.Position.ToVector();
                            outEnemyActorList[index].RotationLocal = Quaternion.identity;
                        }
                    }

                    //转移目标
                    GameOperation.Instance.MoveTarget = m_EnemyTeam.Members[m_EnemyTeam.Members.Count - 1];
                }
                else
                {
                    if (m_HostTeam == null)
                    {
                        m_HostTeam = HUSingleton<TeamManager>.Instance.CreateHostTeam(newSandboxUser, room, campType, pos, TSQuaternion.identity, true, null, null);
                    }
                    else
                    {
                        // Host-side appends set bIsOperationTeam to true, while enemy-side appends
                        // set it to false.
                        var outHostParams = new CreateActorParams()
                        {
                            ActorCategory = EActorCategory.Monster,
                            ActorInfoList = newSandboxUser,
                            bIsOperationTeam = true,
                            CampType = campType,
                            ExtendFightAttriPet = null,
                        };
                        var outHostActorList = HUSingleton<ActorManager>.Instance.CreateActorByData(outHostParams);
                        for (int nCount = 0; nCount < outHostActorList.Count; nCount++)
                        {
                            outHostActorList[nCount].Team = m_HostTeam;
                        }
                        m_HostTeam.Members.AddRange(outHostActorList);

                        //Adjust Pos
                        for (int index = 0; index < outHostActorList.Count; index++)
                        {
                            outHostActorList[index].Position = entity.Position;
                            outHostActorList[index].Rotation = TSQuaternion.identity;
                            outHostActorList[index].PositionLocal = entity.Position.ToVector();
                            outHostActorList[index].RotationLocal = Quaternion.identity;
                        }
                    }

                    //转移目标
                    GameOperation.Instance.MoveTarget = m_HostTeam.Members[m_HostTeam.Members.Count - 1];
                }
            }
            else if (eActorType == EActorType.SpecialBoss)
            {
                // Special bosses follow the same create-or-append pattern, using GuildBossTeam for
                // a new team and the GuildBoss category for appended actors.
                IActorInfo[] newSandboxUser = CreateSandboxUser(entity.ChooseActorID, eActorType, campType, entity.ActorRank);
                var room = HUSingleton<RoomManager>.Instance.CurrentRoom;

                if (campType == ECampType.Red)
                {
                    if (m_EnemyTeam == null)
                    {
                        m_EnemyTeam = HUSingleton<TeamManager>.Instance.CreateEnemyTeam(newSandboxUser, ETeamType.GuildBossTeam, room, campType, pos, TSQuaternion.identity, true, null, null);
                    }
                    else
                    {
                        var outEnemyParams = new CreateActorParams()
                        {
                            ActorCategory = EActorCategory.GuildBoss,
                            ActorInfoList = newSandboxUser,
                            bIsOperationTeam = false,
                            CampType = campType,
                            ExtendFightAttriPet = null,
                        };

                        List<Actor> outEnemyActorList = HUSingleton<ActorManager>.Instance.CreateActorByData(outEnemyParams);
                        for (int nCount = 0; nCount < outEnemyActorList.Count; nCount++)
                        {
                            outEnemyActorList[nCount].Team = m_EnemyTeam;
                        }

                        m_EnemyTeam.Members.AddRange(outEnemyActorList);

                        //Adjust Pos
                        for (int index = 0; index < outEnemyActorList.Count; index++)
                        {
                            outEnemyActorList[index].Position = entity.Position;
                            outEnemyActorList[index].Rotation = TSQuaternion.identity;
                            outEnemyActorList[index].PositionLocal = entity.Position.ToVector();
                            outEnemyActorList[index].RotationLocal = Quaternion.identity;
                        }
                    }
                    //转移目标
                    GameOperation.Instance.MoveTarget = m_EnemyTeam.Members[m_EnemyTeam.Members.Count - 1];
                }
                else
                {
                    if (m_HostTeam == null)
                    {
                        m_HostTeam = HUSingleton<TeamManager>.Instance.CreateHostTeam(newSandboxUser, room, campType, pos, TSQuaternion.identity, true, null, null);
                    }
                    else
                    {
                        var outHostParams = new CreateActorParams()
                        {
                            ActorCategory = EActorCategory.GuildBoss,
                            ActorInfoList = newSandboxUser,
                            bIsOperationTeam = true,
                            CampType = campType,
                            ExtendFightAttriPet = null,
                        };
                        var outHostActorList = HUSingleton<ActorManager>.Instance.CreateActorByData(outHostParams);
                        for (int nCount = 0; nCount < outHostActorList.Count; nCount++)
                        {
                            outHostActorList[nCount].Team = m_HostTeam;
                        }

                        m_HostTeam.Members.AddRange(outHostActorList);

                        //Adjust Pos
                        for (int index = 0; index < outHostActorList.Count; index++)
                        {
                            outHostActorList[index].Position = entity.Position;
                            outHostActorList[index].Rotation = TSQuaternion.identity;
                            outHostActorList[index].PositionLocal = entity.Position.ToVector();
                            outHostActorList[index].RotationLocal = Quaternion.identity;
                        }
                    }
                    //转移目标
                    GameOperation.Instance.MoveTarget = m_HostTeam.Members[m_HostTeam.Members.Count - 1];
                }
            }
            else if (eActorType == EActorType.Pet)
            {
                // A pet never creates a team. It needs the team that an earlier spawn built on its
                // side, and without one only an error is logged. Its pet is attached with AddPet
                // rather than added to Members.
                if (campType == ECampType.Red)
                {
                    if (m_EnemyTeam != null)
                    {
                        var petInfo = CreateSandboxPet(entity.ChooseActorID, campType);
                        var pet = HUSingleton<ActorManager>.Instance.CreatePet(petInfo, campType);
                        m_EnemyTeam.AddPet(pet);

                        pet.Position = entity.Position;
                        pet.Rotation = TSQuaternion.identity;
                        pet.PositionLocal = entity.Position.ToVector();
                        pet.RotationLocal = Quaternion.identity;
                    }
                    else
                    {
                        Debug.LogError("创建敌方宠物, 需要先创建敌方的英雄");
                    }
                }
                else
                {
                    if (m_HostTeam != null)
                    {
                        var petInfo = CreateSandboxPet(entity.ChooseActorID, campType);
                        var pet = HUSingleton<ActorManager>.Instance.CreatePet(petInfo, campType);
                        m_HostTeam.AddPet(pet);

                        pet.Position = entity.Position;
                        pet.Rotation = TSQuaternion.identity;
                        pet.PositionLocal = entity.Position.ToVector();
                        pet.RotationLocal = Quaternion.identity;
                    }
                    else
                    {
                        Debug.LogError("创建己方宠物, 需要先创建己方的英雄");
                    }
                }
            }
            else
            {
                // Every other actor type, heroes included, uses BossTeam for a new team and the
                // Hero category when appending.
                IActorInfo[] newSandboxUser = CreateSandboxUser(entity.ChooseActorID, eActorType, campType, entity.ActorRank);
                var room = HUSingleton<RoomManager>.Instance.CurrentRoom;
                if (campType == ECampType.Red)
                {
                    if (m_EnemyTeam == null)
                    {
                        m_EnemyTeam = HUSingleton<TeamManager>.Instance.CreateEnemyTeam(newSandboxUser, ETeamType.BossTeam, room, campType, pos, TSQuaternion.identity, true, null, null);
                    }
                    else
                    {
                        var outEnemyParams = new CreateActorParams()
                        {
                            ActorCategory = EActorCategory.Hero,
                            ActorInfoList = newSandboxUser,
                            bIsOperationTeam = false,
                            CampType = campType,
                            ExtendFightAttriPet = null,
                        };
                        List<Actor> outEnemyActorList = HUSingleton<ActorManager>.Instance.CreateActorByData(outEnemyParams);
                        for (int nCount = 0; nCount < outEnemyActorList.Count; nCount++)
                        {
                            outEnemyActorList[nCount].Team = m_EnemyTeam;
                        }

                        m_EnemyTeam.Members.AddRange(outEnemyActorList);
                        //Adjust Pos
                        for (int index = 0; index < outEnemyActorList.Count; index++)
                        {
                            outEnemyActorList[index].Position = entity.Position;
                            outEnemyActorList[index].Rotation = TSQuaternion.identity;
                            outEnemyActorList[index].PositionLocal = entity.Position.ToVector();
                            outEnemyActorList[index].RotationLocal = Quaternion.identity;
                        }
                    }

                    //转移目标
                    GameOperation.Instance.MoveTarget = m_EnemyTeam.Members[m_EnemyTeam.Members.Count - 1];
                }
                else
                {
                    if (m_HostTeam == null)
                    {
                        m_HostTeam = HUSingleton<TeamManager>.Instance.CreateHostTeam(newSandboxUser, room, campType, pos, TSQuaternion.identity, true, null, null);
                    }
                    else
                    {
                        var outHostParams = new CreateActorParams()
                        {
                            ActorCategory = EActorCategory.Hero,
                            ActorInfoList = newSandboxUser,
                            bIsOperationTeam = true,
                            CampType = campType,
                            ExtendFightAttriPet = null,
                        };
                        var outHostActorList = HUSingleton<ActorManager>.Instance.CreateActorByData(outHostParams);
                        for (int nCount = 0; nCount < outHostActorList.Count; nCount++)
                        {
                            outHostActorList[nCount].Team = m_HostTeam;
                        }

                        m_HostTeam.Members.AddRange(outHostActorList);

                        //Adjust Pos
                        for (int index = 0; index < outHostActorList.Count; index++)
                        {
                            outHostActorList[index].Position = entity.Position;
                            outHostActorList[index].Rotation = TSQuaternion.identity;
                            outHostActorList[index].PositionLocal = entity.Position.ToVector();
                            outHostActorList[index].RotationLocal = Quaternion.identity;
                        }
                    }

                    //转移目标
                    GameOperation.Instance.MoveTarget = m_HostTeam.Members[m_HostTeam.Members.Count - 1];
                }
            }

            // After any spawn, skill position ids are renumbered and the current AI mode is
            // applied again to all actors, so new actors pick up the chosen mode.
            RefreshSkillPositionId();
            UpdateActorAIMode(m_Panel.AutoFightObj);
        }

        //Team数据
        protected BaseTeam m_EnemyTeam = null;
        /// <summary>
        /// The teams built by CreateActorByTeam, one per side: m_EnemyTeam above holds Red spawns
        /// and this one holds the rest. Each is set on the first spawn for its side, and
        /// OnCleanAllActor does not reset them.
        /// </summary>
        protected BaseTeam m_HostTeam = null;

        /// <summary>
        /// Config tables cached on first use by LoadPetConfigData and GetLevelFromRank.
        /// </summary>
        private List<PetTemplateData> _petTemplateDataList;
        private List<ActorBaseConfigData> _templateConfigDataList;
        private List<PetStarConfigData> _petStarConfigDataList;
        private List<ActorAttriLevelData> _actorLevelAttriData;
        /// <summary>
        /// Owns non-Blue hero spawns, in the same role User.Me plays for Blue ones.
        /// </summary>
        private User monster = new User();
        private string _actorLevelAttriDataPath = @"Assets/Contents/Json/ActorAttriLevelData.txt";
        /// <summary>
        /// Loads each pet table once and keeps it for later calls; TryGetPetTemplateIdAndStar needs
        /// both tables loaded.
        /// </summary>
        public void LoadPetConfigData()
        {
            if (_petTemplateDataList == null)
            {
                TextAsset ta = ResourceManager.Instance.LoadConfig(@"Assets/Contents/Json/PetTemplateData.txt");
                _petTemplateDataList = MMJsonHelper.LocalJsonToClasses<PetTemplateData>(ta.text);
            }

            if (_petStarConfigDataList == null)
            {
                TextAsset ta = ResourceManager.Instance.LoadConfig(@"Assets/Contents/Json/PetStarConfig.txt");
                _petStarConfigDataList = MMJsonHelper.LocalJsonToClasses<PetStarConfigData>(ta.text);
            }
        }

        /// <summary>
        /// Finds the template whose BaseConfigIdArray contains the pet id. The id's position in
        /// that array is the stage index, which is looked up in PetStarConfig to get the star. The
        /// break leaves only the inner loop, so if several templates contain the id, the last one
        /// wins. Example: the id at index 2 of template 7's array gives templateId 7 and the
        /// PetStar of the row with StageIndex 2. Returns false if no template matches, and also if
        /// no star row matches, in which case templateId is already filled.
        /// </summary>
        private bool TryGetPetTemplateIdAndStar(int nPetId, out int templateId, out int star)
        {
            templateId = 0;
            star = 0;
            int nStageIndex = 0;
            PetTemplateData rightPetTemplateData = null;
            foreach (var petTemplate in _petTemplateDataList)
            {
                for (int k = 0; k < petTemplate.BaseConfigIdArray.Length; k++)
                {
                    if (petTemplate.BaseConfigIdArray[k] == nPetId)
                    {
                        rightPetTemplateData = petTemplate;
                        nStageIndex = k;
                        break;
                    }
                }
            }

            if (rightPetTemplateData == null)
                return false;


            templateId = rightPetTemplateData.BaseId;

            //计算星级
            var data = _petStarConfigDataList.FindInternal(t => (t.StageIndex == nStageIndex));
            if (data == null)
                return false;

            star = data.PetStar;
            return true;
        }

        /// <summary>
        /// Builds a PetInfo for the pet id, owned by User.Me for Blue or by the monster user
        /// otherwise, with the star from TryGetPetTemplateIdAndStar, then refreshes its current
        /// config. Returns null when the id is not in the pet tables.
        /// </summary>
        public IPetInfo CreateSandboxPet(int nPetId, ECampType newCampType)
        {
            LoadPetConfigData();

            User user = null;
            if (newCampType == ECampType.Blue)
            {
                user = User.Me;
            }
            else
            {
                user = monster;
            }

            int templateId;
            int star;
            if (!TryGetPetTemplateIdAndStar(nPetId, out templateId, out star))
                return null;

            PetTemplateInfo templateInfo = HUSingleton<PetManager>.Instance.GetPetTemplate(templateId);
            if (templateInfo == null)
            {
                Debug.LogError($"缺少数据 BaseTemplate: {templateId}");
            }

            var petInfo = new PetInfo(templateInfo, user);
            petInfo.UserData.Star = star;
            petInfo.UpdateCurrentConfig();
            return petInfo;
        }

        /// <summary>
        /// Returns a one-element array of new actor info. Monsters and the three Invoked types come
        /// from MonsterManager, and special bosses get fixed level 300 and rank 11 user data. Every
        /// other type is built as a hero owned by the camp's user.
        /// </summary>
        public IActorInfo[] CreateSandboxUser(int nActorID, EActorType eActorType, ECampType newCampType, int nRank)
        {
            User user = null;
            if (newCampType == ECampType.Blue)
            {
                user = User.Me;
            }
            else
            {
                user = monster;
            }

            if (eActorType == EActorType.Monster)
            {
                var monsterInfo = HUSingleton<MonsterManager>.Instance.GetNewMonsterInstance(nActorID);
                monsterInfo.UpdateAllInfo();

                return new[] { monsterInfo } as IActorInfo[];
            }
            else if (eActorType == EActorType.Invoked_DarkMinions
                || eActorType == EActorType.Invoked_Melee
                || eActorType == EActorType.Invoked_Range
                )
            {
                var monsterInfo = HUSingleton<MonsterManager>.Instance.GetNewMonsterInstance(nActorID);
                monsterInfo.UpdateAllInfo();

                return new[] { monsterInfo } as IActorInfo[];
            }
            else if (eActorType == EActorType.SpecialBoss)
            {
                var monsterInfo = HUSingleton<MonsterManager>.Instance.GetNewSpeBossInstance(nActorID);

                var info = new SpeBossUserData();
                info.Level = 300;
                info.Rank = 11;
                monsterInfo.LoadUserData(info);
                monsterInfo.UpdateAllInfo();

                return new[] { monsterInfo } as IActorInfo[];
            }
            else
            {
                // The hero is added to its user's list and then numbered by the list size, so the
                // third hero for User.Me gets UserHeroId 3 and attack position 3. GuildTechData is
                // replaced with an empty map on every hero spawn.
                var heroInfo = HUSingleton<HeroManager>.Instance.GetNewHeroInstance(nActorID, user);
                user.MyHeroList.Add(heroInfo);
                user.GuildTechData = new Dictionary<int, int>();

                // The level is the first level listed for this rank in ActorAttriLevelData. If the
                // table has no row for the rank, indexing the empty list throws.
                heroInfo.UserData.Level = GetLevelFromRank(nRank)[0];
                heroInfo.UserData.UserHeroId = user.MyHeroList.Count;
                heroInfo.UserData.Rank = nRank;
                heroInfo.UserData.SetTeamPos(TeamPosType.ATTACK, user.MyHeroList.Count);

                List<int> specializeArray = new List<int>();
                // Speciality ids come from every toggle that is on. With none on, the array is
                // empty rather than null.
                foreach (var toggleData in m_SpecSkillToggles)
                {
                    if (toggleData.Key.isOn)
                    {
                        specializeArray.Add(toggleData.Value.SkillId);
                    }
                }

                
                heroInfo.UserData.SpecialityArray = new SpecialityInfo[specializeArray.Count];
                if (specializeArray.Count > 0)
                {
                    for (int index = 0; index < specializeArray.Count; index++)
                    {
                        heroInfo.UserData.SpecialityArray[index] = HUSingleton<HeroManager>.Instance.GetNewSpecInstance(specializeArray[index], heroInfo);
                    }
                }

                // UpdateAllInfo runs last, after level, id, rank, team position and specialities
                // are all set.
                heroInfo.UpdateAllInfo();

                return new[] { heroInfo } as IActorInfo[];
            }
        }

        /// <summary>
        /// Builds hero infos for the given ids in the order given, with no owning user and each at
        /// attack position 1, and refreshes each one.
        /// </summary>
        private List<IActorInfo> CreatePlayer(params int[] nActorIds)
        {
            List<IActorInfo> newSandboxUser = new List<IActorInfo>();
            List<int> allSelectIds = new List<int>(nActorIds);
            for (int i = 0; i < allSelectIds.Count; i++)
            {
                int actorId = allSelectIds[i];
                HeroInfo heroInfoBase = HUSingleton<HeroManager>.Instance.GetNewHeroInstance(actorId, null);
                heroInfoBase.UserData.SetTeamPos(TeamPosType.ATTACK, 1);
                heroInfoBase.UpdateAllInfo();

                newSandboxUser.Add(heroInfoBase);
            }

            return newSandboxUser;
        }

        /// <summary>
        /// For each non-null skill of the host, clones FightSlotTemplate under FightPanel and
        /// labels it with the skill's id and name. Its Mask child goes into m_CDMaskDict, and the
        /// slot goes into m_SlotMapSkillIDDict. Passive skills get a suffix, a colour and a
        /// disabled Button: green for speciality ids (2001 to 2999), gray otherwise. The normal
        /// attack gets its slot last, with no cooldown mask and no passive handling. m_Host must be
        /// set, and a skill id repeated within one host makes Dictionary.Add throw.
        /// </summary>
        protected void CreateFightSlot()
        {
            int nCount = m_Host.Skill.SkillCount;
            for (int i = 0; i < nCount; i++)
            {
                BaseSkill outSkillEntity = m_Host.Skill.GetSkillByIndex(i);
                if (outSkillEntity != null)
                {
                    if (m_Panel.FightSlotTemplate != null)
                    {
                        GameObject outSignalSlot = GameObject.Instantiate(m_Panel.FightSlotTemplate);
                        outSignalSlot.transform.SetParent(m_Panel.FightPanel.transform);
                        // SetParent with one argument keeps the world position, so the local
                        // transform is reset afterwards to put the clone at the parent's origin
                        // with unit scale.
                        outSignalSlot.transform.localPosition = Vector3.zero;
                        outSignalSlot.transform.localRotation = Quaternion.identity;
                        outSignalSlot.transform.localScale = Vector3.one;
                        outSignalSlot.name = outSkillEntity.Config.Script;

                        //5.6默认是关闭，这里要打开
                        outSignalSlot.SetActive(true);

                        Text slotNumberText = outSignalSlot.transform.Find("ID").GetComponent<Text>();
                        if (slotNumberText != null)
                        {
                            slotNumberText.text = outSkillEntity.Config.SkillId.ToString();
                        }

                        Text skillNameText = outSignalSlot.transform.Find("SkillName").GetComponent<Text>();
                        skillNameText.text = outSkillEntity.Config.RefName;
                        // SkillBehavior is a bit mask; any set Passive bit makes the slot passive.
                        if ((outSkillEntity.Config.SkillBehavior & (int)ESkillBehavior.Passive) != 0)
                        {
                            //特质,被动有不同的颜色
                            //append text
                            if (IsSpecialitySkill(outSkillEntity.Config.SkillId))
                            {
                                skillNameText.text += "\r\n特质";

                                //更改颜色
                                outSignalSlot.transform.GetComponent<Image>().color = Color.green;
                            }
                            else
                            {
                                skillNameText.text += "\r\n被动";

                                //更改颜色
                                outSignalSlot.transform.GetComponent<Image>().color = Color.gray;
                            }

                            //禁用点击
                            outSignalSlot.transform.GetComponent<Button>().enabled = false;
                        }

                        GameObject outMaskEntity = outSignalSlot.transform.Find("Mask").gameObject;
                        m_CDMaskDict.Add(outSkillEntity.Config.SkillId, outMaskEntity);

                        m_SlotMapSkillIDDict.Add(outSignalSlot, outSkillEntity.Config.SkillId);

                        // RegisterEvent binds clicks through UIEventListener.Get on these slots.
                        outSignalSlot.AddComponent<UIEventListener>();
                    }
                }
            }

            //AddNormalAttack
            BaseSkill normalAttack = m_Host.Skill.GetNormalAttack();
            if (normalAttack != null)
            {
                if (m_Panel.FightSlotTemplate != null)
                {
                    GameObject outSignalSlot = Object.Instantiate(m_Panel.FightSlotTemplate);
                    outSignalSlot.transform.SetParent(m_Panel.FightPanel.transform);
                    outSignalSlot.transform.localPosition = Vector3.zero;
                    outSignalSlot.transform.localRotation = Quaternion.identity;
                    outSignalSlot.transform.localScale = Vector3.one;
                    outSignalSlot.name = normalAttack.Config.Script;

                    //5.6默认是关闭，这里要打开
                    outSignalSlot.SetActive(true);

                    Text slotNumberText = outSignalSlot.transform.Find("ID").GetComponent<Text>();
                    if (slotNumberText != null)
                    {
                        slotNumberText.text = normalAttack.Config.SkillId.ToString();
                    }

                    Text skillNameText = outSignalSlot.transform.Find("SkillName").GetComponent<Text>();
                    skillNameText.text = normalAttack.Config.RefName;

                    m_SlotMapSkillIDDict.Add(outSignalSlot, normalAttack.Config.SkillId);

                    outSignalSlot.AddComponent<UIEventListener>();
                }
            }
        }

        /// <summary>
        /// Makes the host team's pet the sandbox host by calling SwitchHostHandler directly,
        /// without TeamManager's captain switch. Does nothing when there is no host team or no pet.
        /// </summary>
        public void OnClickSwitchPet(GameObject sender, PointerEventData eventData)
        {
            if (HUSingleton<TeamManager>.Instance.HostTeam == null || HUSingleton<TeamManager>.Instance.HostTeam.Pet == null)
            {
                return;
            }

            Actor originCaptain = HUSingleton<TeamManager>.Instance.HostTeam.Captain;
            Actor originPet = HUSingleton<TeamManager>.Instance.HostTeam.Pet;

            SwitchHostHandler(HUSingleton<TeamManager>.Instance.HostTeam.InstanceID, originCaptain, originPet);
        }

        /// <summary>
        /// When the sandbox host is a pet, it is first switched back to the captain locally; then
        /// TeamManager is asked to switch the captain of the host team. HostTeam must exist,
        /// because the last line reads it without a check.
        /// </summary>
        public void OnClickSwitch(GameObject sender, PointerEventData eventData)
        {
            if (m_Host != null && m_Host is Pet)
            {
                Actor originCaptain = HUSingleton<TeamManager>.Instance.HostTeam.Captain;
                Actor originPet = HUSingleton<TeamManager>.Instance.HostTeam.Pet;

                SwitchHostHandler(HUSingleton<TeamManager>.Instance.HostTeam.InstanceID, originPet, originCaptain);
            }

            HUSingleton<TeamManager>.Instance.SwitchTeamCaptain(HUSingleton<TeamManager>.Instance.HostTeam.InstanceID);
        }

        public void OnClickPetEnergyMax(GameObject sender, PointerEventData eventData)
        {
            if (m_Host == null || m_Host.Team == null)
            {
                return;
            }

            Pet pet = m_Host.Team.Pet;
            if (pet == null)
            {
                return;
            }
        }


        /// <summary>
        /// From Auto the mode wraps back to None; any other mode moves to the next underlying enum
        /// value, so the cycle follows the enum's numeric order up to Auto.
        /// </summary>
        public void OnClickAIModeButton(GameObject sender, PointerEventData eventData)
        {
            if (m_CurrentSkillAIMode == ESkillAIMode.Auto)
            {
                m_CurrentSkillAIMode = ESkillAIMode.None;
            }
            else
            {
                m_CurrentSkillAIMode = (ESkillAIMode)((int)m_CurrentSkillAIMode + 1);
            }

            UpdateActorAIMode(sender);
        }

        /// <summary>
        /// Labels the button: Auto and Manul have their own text, and every other mode, None
        /// included, shows the fully manual text. It then sets the mode on each non-Invoked actor's
        /// AI, switches that AI to the Fight decision state and enables it. Members of the host and
        /// enemy teams get the mode again, Invoked ones included, but with no decision-state
        /// change. Finally, skill position ids are refreshed and team AI goes to Fight.
        /// </summary>
        public void UpdateActorAIMode(GameObject sender)
        {
            Text modeObjText = sender.GetComponentInChildren<Text>();
            if (modeObjText != null)
            {
                string szAIMode = "全自动";
                if (m_CurrentSkillAIMode == ESkillAIMode.Auto)
                {
                    szAIMode = "全自动";
                }
                else if (m_CurrentSkillAIMode == ESkillAIMode.Manul)
                {
                    szAIMode = "半自动";
                }
                else
                {
                    szAIMode = "全手动";
                }

                modeObjText.text = szAIMode;
            }

            // This reads ActorManager's full list, so actors outside both teams also get the mode.
            var actorList = HUSingleton<ActorManager>.Instance.GetAllActors();
            int nCount = actorList.Count;
            for (int i = 0; i < nCount; i++)
            {
                if (actorList[i] is Invoked)
                    continue;

                actorList[i].AI.SkillAIMode = m_CurrentSkillAIMode;
                actorList[i].AI.ChangeDecisionState(EDecisionState.Fight);
                actorList[i].AI.EnableAI = true;
            }

            if (HUSingleton<TeamManager>.Instance.HostTeam != null)
            {
                for (int index = 0; index < HUSingleton<TeamManager>.Instance.HostTeam.Members.Count; index++)
                {
                    var actor = HUSingleton<TeamManager>.Instance.HostTeam.Members[index];
                    if (actor == null)
                        continue;

                    actor.AI.SkillAIMode = m_CurrentSkillAIMode;
                    actor.AI.EnableAI = true;
                }
            }

            if (HUSingleton<TeamManager>.Instance.EnemyTeam != null)
            {
                for (int index = 0; index < HUSingleton<TeamManager>.Instance.EnemyTeam.Members.Count; index++)
                {
                    var actor = HUSingleton<TeamManager>.Instance.EnemyTeam.Members[index];
                    if (actor == null)
                        continue;

                    actor.AI.SkillAIMode = m_CurrentSkillAIMode;
                    actor.AI.EnableAI = true;
                }
            }

            RefreshSkillPositionId();

            HUSingleton<TeamManager>.Instance.ChangeTeamAIState(ETeamAIType.Fight);
        }

        /// <summary>
        /// Gives each HeroInfo member of TeamManager's host and enemy teams a skill position equal
        /// to its 1-based index in Members. Null entries are skipped but still take an index, so a
        /// hero after a null at index 0 gets 2.
        /// </summary>
        private void RefreshSkillPositionId()
        {
            if (HUSingleton<TeamManager>.Instance.HostTeam != null)
            {
                for (int index = 0; index < HUSingleton<TeamManager>.Instance.HostTeam.Members.Count; index++)
                {
                    var actor = HUSingleton<TeamManager>.Instance.HostTeam.Members[index];
                    if (actor == null)
                        continue;

                    if (actor.ActorInfo is HeroInfo)
                    {
                        (actor.ActorInfo as HeroInfo).SetSkillPosId(TeamPosType.ATTACK, index + 1);
                    }
                }
            }

            if (HUSingleton<TeamManager>.Instance.EnemyTeam != null)
            {
                for (int index = 0; index < HUSingleton<TeamManager>.Instance.EnemyTeam.Members.Count; index++)
                {
                    var actor = HUSingleton<TeamManager>.Instance.EnemyTeam.Members[index];
                    if (actor == null)
                        continue;

                    if (actor.ActorInfo is HeroInfo)
                    {
                        (actor.ActorInfo as HeroInfo).SetSkillPosId(TeamPosType.ATTACK, index + 1);
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the clicked slot's skill id. If it equals the normal attack's id, an attack
        /// command is issued with no target; otherwise a skill command is issued. A skill with the
        /// TendTo bit is issued only when FindTendencyTargetsPrePhase returns at least one target;
        /// otherwise the failure is logged. m_Host must be set and must own the skill id.
        /// </summary>
        public void OnClickSkillButton(GameObject sender, PointerEventData eventData)
        {
            if (!m_SlotMapSkillIDDict.ContainsKey(sender))
                return;

            int nSkillId = m_SlotMapSkillIDDict[sender];
            if (m_Host.Skill.GetNormalAttack() == null || m_Host.Skill.GetNormalAttack().Config.SkillId != nSkillId)
            {
                var skill = m_Host.Skill.GetSkillBySkillID(nSkillId);
                if (ExtensionUtility.ContainsBit(skill.Config.SkillBehavior, (int)ESkillBehavior.TendTo))
                {
                    var tar = skill.FindTendencyTargetsPrePhase();
                    if (tar == null || tar.Count <= 0)
                    {
                        Debug.Log($"释放技能失败,需要目标： {nSkillId}");
                        return;
                    }
                    
                    GameOperation.Instance.OnUseSkillCmd(m_Host, nSkillId);
                }
                else
                {
                    GameOperation.Instance.OnUseSkillCmd(m_Host, nSkillId);
                }
            }
            else
            {
                GameOperation.Instance.OnUseAttackCmd(m_Host, null);
            }
        }

        /// <summary>
        /// Shows only messages about a member of TeamManager's host team. Cooldown messages must
        /// match a member on both user id and hero id; energy messages need only the user id.
        /// Without a host team, the handler returns at once.
        /// </summary>
        public void HandleBattle2UIMessage(object sender, MMMessageEventArgs e)
        {
            //Team战斗模式下不执行沙箱测试的任何事情
            if (TeamMode)
                return;

            switch (e.MsgId)
            {
                case (int)EMessageChannel.UpdateCDTime:
                    SkillCooldownArgs outSkillEntity = (SkillCooldownArgs)e;

                    //是否是自己操控单位发出的消息
                    bool bSucceed = false;
                    if (HUSingleton<TeamManager>.Instance.HostTeam == null)
                        return;
                    foreach (var actor in HUSingleton<TeamManager>.Instance.HostTeam.Members)
                    {
                        if (actor == null)
                            continue;

                        if (actor.strUserUId == outSkillEntity.UserUId &&
                            actor.nUserHeroId == outSkillEntity.UserHeroId)
                        {
                            bSucceed = true;
                            break;
                        }
                    }

                    if (!bSucceed)
                        return;

                    GameObject outMaskEntity = null;
                    if (!m_CDMaskDict.TryGetValue(outSkillEntity.SkillId, out outMaskEntity))
                        break;

                    // While cooldown remains, the mask stays visible, its fill is remaining time
                    // over total time, and its text is CDRemain divided by 1000. The 1f keeps the
                    // fill division fractional: 2500 of 5000 gives 0.5. At zero or below, the mask
                    // is hidden.
                    if (outSkillEntity.CDRemain > 0)
                    {
                        if (!outMaskEntity.activeSelf)
                        {
                            outMaskEntity.SetActive(true);
                        }

                        Text labelText = outMaskEntity.GetComponentInChildren<Text>();
                        labelText.text = (outSkillEntity.CDRemain / 1000).ToString();
                        outMaskEntity.GetComponent<Image>().fillAmount = 1f * outSkillEntity.CDRemain / outSkillEntity.CDTime;
                    }
                    else
                    {
                        outMaskEntity.SetActive(false);
                    }

                    break;
                case (int)EMessageChannel.UpdateEnergy:
                    UpdateEnergyEventArgs outEnergyEntity = (UpdateEnergyEventArgs)e;
                    int nEnergyValue = outEnergyEntity.Energy;

                    //是否是自己操控单位发出的消息
                    bool bSucceedInUpdateEnergy = false;
                    if (HUSingleton<TeamManager>.Instance.HostTeam == null)
                        return;
                    foreach (var actor in HUSingleton<TeamManager>.Instance.HostTeam.Members)
                    {
                        if (actor == null)
                            continue;

                        // Energy messages carry only a user id, so any host-team member belonging
                        // to that user matches.
                        if (actor.strUserUId == outEnergyEntity.UserId)
                        {
                            bSucceedInUpdateEnergy = true;
                            break;
                        }
                    }
                    
                    if (!bSucceedInUpdateEnergy)
                        return;
                        
                    if (m_Panel.EnergyBarObj != null)
                    {
                        m_Panel.EnergyBarObj.GetComponent<Slider>().value = nEnergyValue;
                        // The label shows energy against a fixed 10; the slider's own maximum is
                        // not changed here.
                        m_Panel.EnergyBarObj.transform.Find("Value").GetComponent<Text>().text = nEnergyValue + " / 10";
                    }
                    break;
            }
        }

        /// <summary>
        /// Polled every frame from OnUpdate; does nothing without a host team, a pet or the bar
        /// object. The slider maximum is the pet's trigger energy, and the label shows current over
        /// maximum, for example "3 / 10".
        /// </summary>
        public void UpdatePetEnergyUI()
        {
            if (HUSingleton<TeamManager>.Instance.HostTeam == null)
                return;

            Pet pet = HUSingleton<TeamManager>.Instance.HostTeam.Pet;
            if (pet == null)
                return;

            if (m_Panel.PetEnergyBarObj == null)
                return;

            var slideComp = m_Panel.PetEnergyBarObj.GetComponent<Slider>();
            slideComp.value = pet.CurrentEnergy;
            slideComp.maxValue = pet.SkillTriggerEnery;
            m_Panel.PetEnergyBarObj.transform.Find("Value").GetComponent<Text>().text = $"{slideComp.value} / {slideComp.maxValue}";
        }

        /// <summary>
        /// Loads ActorAttriLevelData on first call and returns the distinct levels of the rows with
        /// the given rank, in table order. An empty list means the rank has no rows. Example: rows
        /// (rank 3, level 40), (3, 40) and (3, 60) give [40, 60].
        /// </summary>
        private List<int> GetLevelFromRank(int nRank)
        {
            if (_actorLevelAttriData == null)
            {
                TextAsset jsonAsset = ResourceManager.Instance.LoadConfig(_actorLevelAttriDataPath);
                _actorLevelAttriData = MMJsonHelper.LocalJsonToClasses<ActorAttriLevelData>(jsonAsset.text);
            }

            List<int> resultList = new List<int>();
            if (_actorLevelAttriData != null)
            {
                foreach (var config in _actorLevelAttriData)
                {
                    if (config.Rank == nRank && !resultList.Contains(config.Level))
                    {
                        resultList.Add(config.Level);
                    }
                }
            }

            return resultList;
        }

        /// <summary>
        /// True for the six class types listed; SortBaseActorData uses it to move these to the
        /// front.
        /// </summary>
        public static bool IsHeroType(EActorType actorType)
        {
            return (actorType == EActorType.Knight
                    || actorType == EActorType.Mage
                    || actorType == EActorType.Priest
                    || actorType == EActorType.Warrior
                    || actorType == EActorType.Shooter
                    || actorType == EActorType.Assassin);
        }

        /// <summary>
        /// Sorts in place: hero-class types come before everything else, then ConfigId ascends
        /// within each group. Example: Mage 1500, Monster 300 and Knight 1200 end up as Knight
        /// 1200, Mage 1500, Monster 300. List.Sort is not stable, so entries with equal ConfigIds
        /// may trade places.
        /// </summary>
        public static void SortBaseActorData(ref List<ActorBaseConfigData> templateConfigDataList)
        {
            templateConfigDataList.Sort((lhs, rhs) =>
            {
                EActorType lhsType = (EActorType)(lhs.ActorType);
                EActorType rhsType = (EActorType)(rhs.ActorType);
                if (IsHeroType(lhsType) && !IsHeroType(rhsType))
                {
                    return -1;
                }
                else if (!IsHeroType(lhsType) && IsHeroType(rhsType))
                {
                    return 1;
                }

                if (lhs.ConfigId > rhs.ConfigId)
                {
                    return 1;
                }
                else if (lhs.ConfigId < rhs.ConfigId)
                {
                    return -1;
                }

                return 0;
            });
        }

        
        //技能选择器
        //替换每个英雄的特质技能，用于伤害测试
        protected Dictionary<Toggle, SkillData> m_SpecSkillToggles = new Dictionary<Toggle, SkillData>();

        /// <summary>
        /// Only shows the selector panel; the selection label is refreshed when the panel closes.
        /// </summary>
        public void OnClickSpectBtn(GameObject sender, PointerEventData eventData)
        {
            if (m_Panel.SpectPanel != null)
                m_Panel.SpectPanel.SetActive(true);
        }

        public void OnClickSpectCloseBtn(GameObject sender, PointerEventData eventData)
        {
            if (m_Panel.SpectPanel != null)
                m_Panel.SpectPanel.SetActive(false);

            RefreshSpectLabel();
        }

        /// <summary>
        /// Joins the names of the toggles that are on, each followed by "; ", for example "2001_A;
        /// 2005_B; ". Shows "None" when no toggle is on.
        /// </summary>
        public void RefreshSpectLabel()
        {
            string szAllSelectedSkill = string.Empty;
            foreach (var toggleData in m_SpecSkillToggles)
            {
                if (toggleData.Key.isOn)
                {
                    szAllSelectedSkill += toggleData.Key.name + "; ";
                }
            }

            if (string.IsNullOrEmpty(szAllSelectedSkill))
            {
                szAllSelectedSkill = "None";
            }

            if (m_Panel.SpectLabel != null)
            {
                m_Panel.SpectLabel.text = szAllSelectedSkill;
            }
        }
        
        //解析数据并创建
        public void CreateSpecialityItem()
        {
            // Rebuilds the toggles from scratch. Old toggle objects are destroyed, SkillData is
            // reloaded, and one toggle per speciality id (2001 to 2999) is cloned next to the
            // template, named and labelled "id_RefName". Any previous selection is lost.
            if (m_Panel.SpectTemplate == null)
            {
                return;
            }

            //delete all toggles
            foreach (var toggleData in m_SpecSkillToggles)
            {
                GameObject.Destroy(toggleData.Key.gameObject);
            }
            m_SpecSkillToggles.Clear();

            //解析数据
            TextAsset ta = ResourceManager.Instance.LoadConfig(@"Assets/Contents/Json/SkillData.txt");
            List<SkillData> skillDataList = MMJsonHelper.LocalJsonToClasses<SkillData>(ta.text);
            List<SkillData> tmpSkillDataList = new List<SkillData>();
            foreach (var skillData in skillDataList)
            {
                if (IsSpecialitySkill(skillData.SkillId))
                    tmpSkillDataList.Add(skillData);
            }

            //创建
            foreach (var skillData in tmpSkillDataList)
            {
                GameObject toggleObj = GameObject.Instantiate(m_Panel.SpectTemplate);
                toggleObj.transform.SetParent(m_Panel.SpectTemplate.transform.parent);
                toggleObj.transform.localPosition = Vector3.zero;
                toggleObj.transform.localRotation = Quaternion.identity;
                toggleObj.transform.localScale = Vector3.one;
                toggleObj.name = $"{skillData.SkillId}_{skillData.RefName}";
                //5.6默认是关闭，这里要打开
                toggleObj.SetActive(true);

                Text group1Text = toggleObj.transform.Find("Label").GetComponent<Text>();
                if (group1Text != null)
                {
                    group1Text.text = $"{skillData.SkillId}_{skillData.RefName}";
                }
                
                // Toggle components are the keys, so a clone without a Toggle makes Add throw on a
                // null key. The SkillData value supplies the SkillId that CreateSandboxUser reads.
                m_SpecSkillToggles.Add(toggleObj.GetComponent<Toggle>(), skillData);
            }
            
            RefreshSpectLabel();
        }

        /// <summary>
        /// Turns every toggle off and refreshes the label, which then reads "None".
        /// </summary>
        public void UnequipAllSpeciality()
        {
            foreach (var toggle in m_SpecSkillToggles)
            {
                toggle.Key.isOn = false;
            }

            RefreshSpectLabel();
        }

        /// <summary>
        /// Speciality ids are exactly 2001 through 2999; CreateFightSlot and CreateSpecialityItem
        /// both rely on this range.
        /// </summary>
        public bool IsSpecialitySkill(int SkillId)
        {
            return SkillId > 2000 && SkillId < 3000;
        }
    }
}
