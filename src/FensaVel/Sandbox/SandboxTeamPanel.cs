/*
 * Runs the sandbox team-battle screen. The constructor locates the UI, builds two team configs
 * (member slots, pet, fortress, tamer level) and subscribes to the "Sandbox2UI" and "Battle2UI"
 * message channels; RegisterPanleEvent then binds the buttons. The Sure button turns each config
 * into hero and pet infos, writes them to SandboxGame.BlackBoard and starts Sandbox gameplay. In
 * skip-fight mode, OnUpdate and the fight-end messages form a loop that re-runs the battle a set
 * number of times and saves the results to a text file. In normal fights, one skill button is
 * built per hero skill; the three slot dictionaries are shared by slot creation, visibility
 * refresh, click handling, cooldown updates and RemoveAllSlot.
 */
using System;
using System.Collections.Generic;
using Gamelogic;
using BELVOLOR;
using MMLib;
using UnityEngine;
using UnityEngine.UI;
using MMLib.UI;

namespace FensaVel.Sandbox
{
    public class SandboxTeamPanel
    {
        protected Transform m_Root;

        protected GameObject m_BtnCreateTeam;
        protected Transform m_TeamPanel;
        protected Transform m_TeamSelectPanel;

        protected GameObject FightPanelA;
        protected GameObject FightPanelB;
        protected GameObject FightSlotTemplate;
        protected GameObject AutoFightObj;
        protected GameObject FightSlotGroupTemplate;

        protected SandboxTeamMemberSelectPanel SelectPanel;

        protected Transform m_PetSelectPanel;
        protected SandboxPetSelectPanel PetSelectPanel;

        protected ESkillAIMode m_CurrentSkillAIMode = ESkillAIMode.Auto;
        protected Transform BtnCreateTeam;
        protected Transform BtnCancel;

        protected Transform ToggleSkipFight;
        protected Transform TextSkipNum;

        protected Transform ToggleIsAutoRandom;
        protected Transform TextRandomNum;

        protected SandboxUIPanel m_Panel;

        protected Transform SkipProgress;
        /// <summary>
        /// Static, so every instance shares it, and each constructor reloads it through LoadData.
        /// Keyed by level; GetRank reads it. LevelData holds the same levels as strings, in file
        /// order.
        /// </summary>
        private static Dictionary<int, ActorAttriLevelData> _actorLevelAttriData = new Dictionary<int, ActorAttriLevelData>();
        public static List<string> LevelData = new List<string>();

        /// <summary>
        /// Key is the "userId,userHeroId,skillId" string from GenUniqueSkillId; value is the slot's
        /// Mask child. The cooldown message (Battle2UI id 1) looks masks up here.
        /// </summary>
        public Dictionary<string, GameObject> m_CDMaskDict = new Dictionary<string, GameObject>();

        /// <summary> 角色技能的施法键 </summary>
        public Dictionary<GameObject, SlotEntity> m_SlotMapSkillIDDict = new Dictionary<GameObject, SlotEntity>();
        /// <summary>
        /// One entry per instantiated hero group. RefreshSkillSlotVisible rebuilds the layout of
        /// each group, and RemoveAllSlot destroys each one.
        /// </summary>
        public Dictionary<GameObject, IActorInfo> m_SlotGroupMapActorDict = new Dictionary<GameObject, IActorInfo>();

        protected SandboxFortressPanel FortressA;
        protected SandboxFortressPanel FortressB;


        protected SandboxPetPanel PetA;
        protected SandboxPetPanel PetB;

        protected SandboxTeamData TeamA;
        protected SandboxTeamData TeamB;

        protected Transform SandboxTeamAConfigPanel;
        protected Transform SandboxTeamAConfigBtn;

        protected Transform SandboxTeamBConfigPanel;
        protected Transform SandboxTeamBConfigBtn;


        protected Dropdown SandboxTeamATamerLevel;
        protected Dropdown SandboxTeamBTamerLevel;

        /// <summary>
        /// A single static user shared by all instances; team B's heroes and pet are built for it.
        /// RefreshData replaces its GuildTechData on every team creation.
        /// </summary>
        private static User Enemy = new User() { UserId = "Enemy" };

        /// <summary>
        /// Loaded on the first pet that has talent skills, then reused for later pets.
        /// </summary>
        private List<PetTalentTemplateData> _petTalentTemplateDataList;

        /// <summary>
        /// Pairs a slot button with the actor and skill it stands for. OnClickSkillButton uses it
        /// to find the live Actor and the skill id to cast.
        /// </summary>
        public class SlotEntity
        {
            public IActorInfo ActorInfo;
            public ISkillInfo SkillInfo;
        }

        protected void OnChooseTeamATamerLevel(int nIndex)
        {
            // Dropdown indices start at 0 and the options are "1".."300", so index 0 gives level 1
            // and index 299 gives level 300.
            TeamA.TamerLevel = nIndex + 1;
        }

        protected void OnChooseTeamBTamerLevel(int nIndex)
        {
            TeamB.TamerLevel = nIndex + 1;
        }

        private void OnClickOpenTeamAConfig(GameObject sender, UnityEngine.EventSystems.PointerEventData eventData)
        {
            // Each team's config panel is opened by its ConfigBtn and closed by the "close" button
            // wired in the constructor.
            SandboxTeamAConfigPanel.gameObject.SetActive(true);
        }

        private void OnClickOpenTeamBConfig(GameObject sender, UnityEngine.EventSystems.PointerEventData eventData)
        {
            SandboxTeamBConfigPanel.gameObject.SetActive(true);
        }

        private void OnClickCloseTeamAConfig(GameObject sender, UnityEngine.EventSystems.PointerEventData eventData)
        {
            SandboxTeamAConfigPanel.gameObject.SetActive(false);
        }

        private void OnClickCloseTeamBConfig(GameObject sender, UnityEngine.EventSystems.PointerEventData eventData)
        {
            SandboxTeamBConfigPanel.gameObject.SetActive(false);
        }

        /// <summary>
        /// Reads every level record from the JSON config and keeps only the first record for each
        /// level. For example, records for levels 1, 1, 2 leave two dictionary entries and
        /// LevelData ["1", "2"]. Both collections are cleared first, so a reload does not stack
        /// entries.
        /// </summary>
        private static void LoadData()
        {
            List<ActorAttriLevelData> heroLevelUpDatas = MMJsonHelper.LocalJsonToClasses<ActorAttriLevelData>(MMSingleton<ResourceManager>.Instance.LoadConfig("Assets/Contents/Json/ActorAttriLevelData.txt").text);
            LevelData.Clear();
            _actorLevelAttriData.Clear();
            foreach (ActorAttriLevelData item in heroLevelUpDatas)
            {
                if (!_actorLevelAttriData.ContainsKey(item.Level))
                {
                    _actorLevelAttriData.Add(item.Level, item);
                    LevelData.Add(item.Level.ToString());
                }
            }
        }

        public bool IsSpecialitySkill(int SkillId)
        {
            // The range is exclusive at both ends: 2500 counts, while 2000 and 3000 do not.
            return SkillId > 2000 && SkillId < 3000;
        }

        public void OnClickAIModeButton(GameObject sender, UnityEngine.EventSystems.PointerEventData eventData)
        {
            // Stepping the mode. Auto wraps back to None; any other mode moves to the next enum
            // value.
            if (m_CurrentSkillAIMode == ESkillAIMode.Auto)
            {
                m_CurrentSkillAIMode = ESkillAIMode.None;
            }
            else
            {
                m_CurrentSkillAIMode++;
            }
            // Saved so the next RegisterPanleEvent restores the same mode.
            PlayerPrefs.SetInt("Sandbox_CurrentSkillAIMode", (int)m_CurrentSkillAIMode);
            UpdateActorAIMode(sender);
        }

        /// <summary>
        /// States of the skip-fight loop. OnClickCreateTeamSure sets WaitNextFight. OnUpdate turns
        /// WaitNextFight into Fight and starts a round. The fight-end message sets WaitNextFight
        /// again, or Pending once all rounds are done.
        /// </summary>
        public enum ESkipFightState : int
        {
            Pending,
            Fight,
            WaitNextFight
        }

        protected int m_nCurrentSkipNum;  // 战斗回合数
        protected DateTime m_SkipBegin;   // 战斗开始的时间

        /// <summary>
        /// Holds one pair of lines per skipped fight. It is emptied at the start of a run, gets a
        /// summary line inserted at position 0 at the end, and is written to the log file.
        /// </summary>
        public System.Text.StringBuilder SkipFightBuilder = new System.Text.StringBuilder();

        protected int m_nCurrentRandomNum; // 当前记录已经战斗的轮数
        public ESkipFightState SkipFightState = ESkipFightState.Pending;

        public SandboxTeamPanel(Transform root, SandboxUIPanel panel)
        {
            // Runs before anything else so the static level table is ready when this panel exists.
            LoadData();

            m_Root = root;
            m_Panel = panel;
            m_BtnCreateTeam = TransformUtil.FindComponent<Transform>(root, "GMPanel/CreatByTeam").gameObject;
            m_TeamPanel = TransformUtil.FindComponent<Transform>(root, "TeamPanel");
            m_TeamSelectPanel = TransformUtil.FindComponent<Transform>(root, "TeamSelectPanel");
            // The fight panels, slot templates, AutoFight and SkipProgress are looked up under
            // root.parent, so they are siblings of this panel rather than children.
            FightPanelA = TransformUtil.FindComponent<Transform>(root.parent, "FightPanelA").gameObject;
            FightPanelB = TransformUtil.FindComponent<Transform>(root.parent, "FightPanelB").gameObject;
            FightSlotTemplate = TransformUtil.FindComponent<Transform>(root.parent, "FightPanelA/Template").gameObject;
            FightSlotGroupTemplate = TransformUtil.FindComponent<Transform>(root.parent, "FightPanelA/GroupTemplate").gameObject;

            AutoFightObj = TransformUtil.FindComponent<Transform>(root.parent, "AutoFight").gameObject;
            // Stays hidden until the create-team-success message (Sandbox2UI id 0) shows it.
            AutoFightObj.SetActive(false);

            SelectPanel = new SandboxTeamMemberSelectPanel(m_TeamSelectPanel);
            // Both selectors call RefreshDataWhenSelect on confirm, so member and pet images on
            // both teams refresh after any choice.
            SelectPanel.OnClickSureEvent = RefreshDataWhenSelect;

            m_PetSelectPanel = TransformUtil.FindComponent<Transform>(root, "PetSelectPanel");
            PetSelectPanel = new SandboxPetSelectPanel(m_PetSelectPanel);
            PetSelectPanel.OnClickSureEvent = RefreshDataWhenSelect;

            TeamA = new SandboxTeamData();
            TeamB = new SandboxTeamData();

            BtnCreateTeam = TransformUtil.FindComponent<Transform>(m_TeamPanel, "Sure");
            BtnCancel = TransformUtil.FindComponent<Transform>(m_TeamPanel, "Cancel");

            ToggleSkipFight = TransformUtil.FindComponent<Transform>(m_TeamPanel, "SkipFight");
            TextSkipNum = TransformUtil.FindComponent<Transform>(m_TeamPanel, "SkipNum/Num");

            ToggleIsAutoRandom = TransformUtil.FindComponent<Transform>(m_TeamPanel, "IsAutoRandom");
            TextRandomNum = TransformUtil.FindComponent<Transform>(m_TeamPanel, "RandomNum/Num");

            SkipProgress = TransformUtil.FindComponent<Transform>(root.parent, "SkipProgress");


            Transform TeamATrans = TransformUtil.FindComponent<Transform>(m_TeamPanel, "TeamA");
            Transform TeamBTrans = TransformUtil.FindComponent<Transform>(m_TeamPanel, "TeamB");
            Transform MemberTrans_A = TransformUtil.FindComponent<Transform>(TeamATrans, "Members");
            Transform MemberTrans_B = TransformUtil.FindComponent<Transform>(TeamBTrans, "Members");
            // Each child of Members becomes one member slot. Its child index later becomes the
            // hero's UserHeroId and team position in RefreshData. Team B's loop below does the
            // same.
            for (int i = 0; i < MemberTrans_A.childCount; i++)
            {
                Transform Member = MemberTrans_A.GetChild(i);
                var item = new TeamMemberSelectData();
                item.Obj = Member.gameObject;
                item.Image = item.Obj.transform.GetComponent<Image>();
                item.SetDefault(6, 100);
                UIEventListener.Get(Member.gameObject).OnClick = OnClickSelectMember;
                this.TeamA.Add(item);
            }

            for (int i = 0; i < MemberTrans_B.childCount; i++)
            {
                Transform Member = MemberTrans_B.GetChild(i);
                var item = new TeamMemberSelectData();
                item.Obj = Member.gameObject;
                item.Image = item.Obj.transform.GetComponent<Image>();
                item.SetDefault(6, 100);
                UIEventListener.Get(Member.gameObject).OnClick = OnClickSelectMember;
                this.TeamB.Add(item);
            }

            SandboxTeamAConfigBtn = TransformUtil.FindComponent<Transform>(TeamATrans, "ConfigBtn");
            SandboxTeamAConfigPanel = TransformUtil.FindComponent<Transform>(m_TeamPanel, "ConfigAPanel");
            UIEventListener.Get(SandboxTeamAConfigBtn.gameObject).OnClick = OnClickOpenTeamAConfig;

            var btn = TransformUtil.FindComponent<Transform>(SandboxTeamAConfigPanel, "close");

            UIEventListener.Get(btn.gameObject).OnClick = OnClickCloseTeamAConfig;

            SandboxTeamBConfigBtn = TransformUtil.FindComponent<Transform>(TeamBTrans, "ConfigBtn");
            SandboxTeamBConfigPanel = TransformUtil.FindComponent<Transform>(m_TeamPanel, "ConfigBPanel");

            var btn1 = TransformUtil.FindComponent<Transform>(SandboxTeamBConfigPanel, "close");
            UIEventListener.Get(btn1.gameObject).OnClick = OnClickCloseTeamBConfig;

            UIEventListener.Get(SandboxTeamBConfigBtn.gameObject).OnClick = OnClickOpenTeamBConfig;
            Transform PetAObj = TransformUtil.FindComponent<Transform>(SandboxTeamAConfigPanel, "PetBtn");

            // The pet button lives inside the team's config panel. GetSelecPetData finds the team
            // by matching this Obj.
            TeamA.Pet.Obj = PetAObj.gameObject;
            TeamA.Pet.Image = TeamA.Pet.Obj.transform.GetComponent<Image>();

            Transform PetBObj = TransformUtil.FindComponent<Transform>(SandboxTeamBConfigPanel, "PetBtn");

            TeamB.Pet.Obj = PetBObj.gameObject;
            TeamB.Pet.Image = TeamB.Pet.Obj.transform.GetComponent<Image>();

            UIEventListener.Get(PetAObj.gameObject).OnClick = OnClickSelectPet;
            UIEventListener.Get(PetBObj.gameObject).OnClick = OnClickSelectPet;


            // Listens on two channels: HandleSandbox2UIMessage for team and fight lifecycle,
            // HandleBattle2UIMessage for energy, cooldown and timer updates.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleSandbox2UIMessage, "Sandbox2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleBattle2UIMessage, "Battle2UI");


            // The result panel is optional; its buttons are wired only when it exists, and it
            // starts hidden.
            if (m_Panel.TeamFightResultPanel != null)
            {
                GameObject sure = TransformUtil.FindComponent<Transform>(m_Panel.TeamFightResultPanel.transform, "Btns/Sure").gameObject;
                if (sure != null)
                {
                    UIEventListener.Get(sure).OnClick = OnTeamFightResultSure;
                }

                GameObject open = TransformUtil.FindComponent<Transform>(m_Panel.TeamFightResultPanel.transform, "Btns/Open").gameObject;
                if (open != null)
                {
                    UIEventListener.Get(open).OnClick = OnTeamFightResultOpen;
                }

                m_Panel.TeamFightResultPanel.SetActive(false);
            }

            // Each fortress panel is built from the team's own transform, its select panel name
            // and its config panel; GenFortress is read on team creation.
            FortressA = new SandboxFortressPanel(m_TeamPanel, TeamATrans, "FortressASelectPanel", SandboxTeamAConfigPanel);
            FortressB = new SandboxFortressPanel(m_TeamPanel, TeamBTrans, "FortressBSelectPanel", SandboxTeamBConfigPanel);

            // One shared list of the strings "1" through "300", used as the options of both
            // tamer-level dropdowns.
            List<string> values = new List<string>();
            for (int i = 1; i <= 300; i++)
            {
                values.Add(i.ToString());
            }

            SandboxTeamATamerLevel = TransformUtil.FindComponent<Transform>(SandboxTeamAConfigPanel, "TampLevel").GetComponent<Dropdown>();
            SandboxTeamATamerLevel.ClearOptions();
            SandboxTeamATamerLevel.AddOptions(values);
            SandboxTeamATamerLevel.onValueChanged.AddListener(OnChooseTeamATamerLevel);

            SandboxTeamBTamerLevel = TransformUtil.FindComponent<Transform>(SandboxTeamBConfigPanel, "TampLevel").GetComponent<Dropdown>();
            SandboxTeamBTamerLevel.ClearOptions();
            SandboxTeamBTamerLevel.AddOptions(values);
            SandboxTeamBTamerLevel.onValueChanged.AddListener(OnChooseTeamBTamerLevel);
        }

        /// <summary>
        /// Drives the skip-fight loop. In WaitNextFight it updates the progress bar, counts the
        /// round, clears both teams and restarts Sandbox gameplay in fast-pass mode. In any other
        /// state it only refreshes the pet energy bar.
        /// </summary>
        public void OnUpdate()
        {
            if (SkipFightState == ESkipFightState.WaitNextFight)
            {
                if (SkipProgress != null)
                {
                    Slider s = SkipProgress.GetComponent<Slider>();
                    if (s != null)
                    {
                        // The bar is set before the counter rises, so with a skip count of 3 it
                        // shows 0 / 3, then 1 / 3, then 2 / 3.
                        s.value = m_nCurrentSkipNum;
                        s.maxValue = GetSkipNum();
                        Text t = s.GetComponentInChildren<Text>();
                        if (t != null)
                        {
                            t.text = string.Format("{0} / {1}", s.value, s.maxValue);
                        }
                    }
                }

                m_nCurrentSkipNum++;
                SkipFightState = ESkipFightState.Fight;
                // Both teams are destroyed before the gameplay restarts, so each round begins from
                // the blackboard data written at team creation.
                HUSingleton<TeamManager>.Instance.DestroyImmediateTeam(HUSingleton<TeamManager>.Instance.HostTeam, ETeamMemberCategory.All);
                HUSingleton<TeamManager>.Instance.DestroyImmediateTeam(HUSingleton<TeamManager>.Instance.EnemyTeam, ETeamMemberCategory.All);


                HUSingleton<GameManager>.Instance.EnableFastPassMode();
                HUSingleton<WorldManager>.Instance.ChangeGameplayAsync(EGameplayType.Sandbox);
            }
            else
            {
                UpdatePetEnergyUI();
            }
        }

        /// <summary>
        /// Returns the rank stored for the level, or -999 when the level is not in the loaded
        /// table.
        /// </summary>
        public static int GetRank(int nLevel)
        {
            ActorAttriLevelData ld = null;
            if (_actorLevelAttriData.TryGetValue(nLevel, out ld))
            {
                return ld.Rank;
            }

            return -999;
        }

        /// <summary>
        /// Closes the result view: leaves team mode, shows this panel again, destroys both teams,
        /// switches gameplay to None and removes all skill slots.
        /// </summary>
        private void OnTeamFightResultSure(GameObject obj, UnityEngine.EventSystems.PointerEventData eventData)
        {
            HUSingleton<SandboxWnd>.Instance.TeamMode = false;
            HUSingleton<SandboxWnd>.Instance.RemoveAllSlot();

            AutoFightObj.SetActive(false);
            m_Root.gameObject.SetActive(true);

            HUSingleton<TeamManager>.Instance.DestroyImmediateTeam(HUSingleton<TeamManager>.Instance.HostTeam, ETeamMemberCategory.All);
            HUSingleton<TeamManager>.Instance.DestroyImmediateTeam(HUSingleton<TeamManager>.Instance.EnemyTeam, ETeamMemberCategory.All);
            HUSingleton<WorldManager>.Instance.ChangeGameplayAsync(EGameplayType.None);

            RemoveAllSlot();
        }

        private void OnTeamFightResultOpen(GameObject obj, UnityEngine.EventSystems.PointerEventData eventData)
        {

        }

        /// <summary>
        /// Dispatches Sandbox2UI messages by MsgId. The ids are plain integers described only by
        /// the inline comments.
        /// </summary>
        private void HandleSandbox2UIMessage(object sender, MMMessageEventArgs e)
        {
            int eventId = e.MsgId;

            switch (eventId)
            {
                case 0://MsgCreateTeamSuccess
                    // Team created: team mode on, AutoFight button shown, this panel and the
                    // result panel hidden.
                    HUSingleton<SandboxWnd>.Instance.TeamMode = true;

                    AutoFightObj.SetActive(true);
                    m_Root.gameObject.SetActive(false);

                    m_Panel.TeamFightResultPanel.SetActive(false);

                    // In skip mode fast pass starts as soon as the team exists. OnUpdate also
                    // enables it before each restart.
                    if (IsSkipFight())
                    {
                        HUSingleton<GameManager>.Instance.EnableFastPassMode();
                    }

                    break;
                case 1://团队战斗结束，战斗背包会发此消息
                    // Team fight over: the same teardown as OnTeamFightResultSure, except that the
                    // teams are not destroyed and the gameplay is not changed.
                    HUSingleton<SandboxWnd>.Instance.TeamMode = false;
                    HUSingleton<SandboxWnd>.Instance.RemoveAllSlot();
                    AutoFightObj.SetActive(false);

                    m_Root.gameObject.SetActive(true);
                    m_Panel.TeamFightResultPanel.SetActive(false);
                    RemoveAllSlot();
                    break;
                case 2://ui切换自动战斗模式
                    // In skip mode the AI mode is left alone.
                    if (!IsSkipFight())
                    {
                        UpdateActorAIMode(AutoFightObj);
                    }
                    break;
                case 3://PVP战斗结束
                case 4:
                    // Ids 3 and 4 share this branch; 3 means a win for the blue side and 4 a loss.
                    bool bWin = e.MsgId == 3;//PVP胜利
                    // The branch depends on whether fast-pass mode is on, not on the skip toggle;
                    // skip runs turn fast pass on for every round.
                    if (HUSingleton<GameManager>.Instance.IsFastPassMode())
                    {
                        SkipFightBuilder.AppendLine(string.Format("{0}: {1}", m_nCurrentSkipNum, bWin ? "蓝方获胜" : "蓝方失败"));
                        SkipFightBuilder.AppendLine(string.Format("随机种子: {0}", SandboxGame.SandboxPVPData.GetCurrentRandomSeed()));
                        // The counter was already raised in OnUpdate. With a skip count of 3, the
                        // result of round 3 sees 3 >= 3 and ends the run; rounds 1 and 2 go back
                        // to WaitNextFight.
                        if (m_nCurrentSkipNum >= (GetSkipNum()))
                        {
                            SkipFightState = ESkipFightState.Pending;
                            HUSingleton<GameManager>.Instance.EnableNormalMode();

                            if (SkipProgress != null)
                            {
                                SkipProgress.gameObject.SetActive(false);
                            }

                            DateTime end = DateTime.Now;
                            // Subtracting the end ticks from the start ticks gives a negative
                            // span; Duration makes it positive, so TotalMinutes is the elapsed
                            // time of the whole run.
                            var span = new TimeSpan(m_SkipBegin.Ticks);
                            span = span.Subtract(new TimeSpan(end.Ticks));
                            span = span.Duration();
                            double nTimeMinute = span.TotalMinutes;

                            SkipFightBuilder.Insert(0, string.Format("战斗 {0} 次, 耗时 {1}分钟\r\n", GetSkipNum(), nTimeMinute));

                            // Logs go in a SandboxSkipFight folder beside the data folder, created
                            // if missing. The file name is the end time to the minute, and the
                            // writer replaces any file of the same name.
                            string LogPath = Application.dataPath + "/../SandboxSkipFight";
                            if (!System.IO.Directory.Exists(LogPath))
                            {
                                System.IO.Directory.CreateDirectory(LogPath);
                            }

                            LogPath = LogPath + "/" + end.ToString("yyyyMMdd_HHmm") + ".txt";
                            LogPath = System.IO.Path.GetFullPath(LogPath);

                            // UTF-8 without a byte order mark.
                            var encoding = new System.Text.UTF8Encoding(false);
                            using (var writer = new System.IO.StreamWriter(LogPath, false, encoding))
                            {
                                writer.Write(SkipFightBuilder.ToString());
                            }

                            m_Panel.TeamFightResultPanel.SetActive(true);
                            TransformUtil.FindComponent<Text>(m_Panel.TeamFightResultPanel.transform, "Text").text = string.Format("战斗 {0} 次, 耗时 {1}分钟, 结果保存在: {2}", GetSkipNum(), nTimeMinute, LogPath);
                        }
                        else
                        {
                            // More rounds remain: normal mode is restored, and the next OnUpdate
                            // starts the next round.
                            SkipFightState = ESkipFightState.WaitNextFight;
                            HUSingleton<GameManager>.Instance.EnableNormalMode();
                        }
                    }
                    else
                    {
                        // A normal fight only shows the win or loss text.
                        m_Panel.TeamFightResultPanel.SetActive(true);
                        TransformUtil.FindComponent<Text>(m_Panel.TeamFightResultPanel.transform, "Text").text = bWin ? "蓝方获胜" : "蓝方失败";
                    }
                    break;
            }
        }

        /// <summary>
        /// Binds the button handlers and restores the saved AI mode. It reads fields set by the
        /// constructor, so it must run after it. Each binding is skipped when its object was not
        /// found.
        /// </summary>
        public void RegisterPanleEvent()
        {
            if (m_BtnCreateTeam != null)
            {
                UIEventListener.Get(m_BtnCreateTeam).OnClick = OnClickCreateTeam;
            }

            if (SelectPanel != null)
            {
                SelectPanel.RegisterPanleEvent();
            }

            if (PetSelectPanel != null)
            {
                PetSelectPanel.RegisterPanleEvent();
            }

            if (BtnCreateTeam != null)
            {
                UIEventListener.Get(BtnCreateTeam.gameObject).OnClick = OnClickCreateTeamSure;
            }

            if (BtnCancel != null)
            {
                UIEventListener.Get(BtnCancel.gameObject).OnClick = OnClickCreateTeamCancel;
            }

            if (m_Panel.AutoFightObj != null)
            {
                // The check reads the panel's AutoFightObj, while the handler and label go on the
                // AutoFight object found in the constructor. When no mode is saved, the value 2 is
                // cast to the enum.
                m_CurrentSkillAIMode = (ESkillAIMode)(PlayerPrefs.GetInt("Sandbox_CurrentSkillAIMode", 2));
                UIEventListener.Get(AutoFightObj).OnClick = OnClickAIModeButton;
                UpdateActorAIMode(AutoFightObj);
            }
        }

        /// <summary>
        /// Applies m_CurrentSkillAIMode everywhere it matters: the button label, every member of
        /// both teams if they exist, and the skill slot visibility.
        /// </summary>
        public void UpdateActorAIMode(GameObject sender)
        {
            Text t = sender.GetComponentInChildren<Text>();
            if (t != null)
            {
                // Labels: Auto is "自动战斗" (auto battle), Manul is "手动战斗" (manual battle), and every
                // other mode, None included, is "全手动" (fully manual).
                string text = "自动战斗";
                if (m_CurrentSkillAIMode == ESkillAIMode.Auto)
                {
                    text = "自动战斗";
                }
                else if (m_CurrentSkillAIMode == ESkillAIMode.Manul)
                {
                    text = "手动战斗";
                }
                else
                {
                    text = "全手动";
                }

                t.text = text;
            }

            if (HUSingleton<TeamManager>.Instance.HostTeam != null)
            {
                HUSingleton<TeamManager>.Instance.HostTeam.ChangeMemberSkillAIMode(m_CurrentSkillAIMode);
            }

            if (HUSingleton<TeamManager>.Instance.EnemyTeam != null)
            {
                HUSingleton<TeamManager>.Instance.EnemyTeam.ChangeMemberSkillAIMode(m_CurrentSkillAIMode);
            }

            RefreshSkillSlotVisible();
        }

        /// <summary>
        /// Builds both teams from the config slots, publishes them and the fortress, random and pet
        /// settings on the blackboard, then starts the fight directly, or prepares the skip loop so
        /// that OnUpdate starts it.
        /// </summary>
        private void OnClickCreateTeamSure(GameObject sender, UnityEngine.EventSystems.PointerEventData eventData)
        {
            m_TeamPanel.gameObject.SetActive(false);
            // Team A is built for the local user and team B for the shared Enemy user, so actors
            // of the two teams differ in user id.
            var actorInfosA = RefreshData(TeamA, User.Me);
            var actorInfosB = RefreshData(TeamB, Enemy);

            // The team panel is already hidden at this point, so when a team is empty the method
            // logs and returns with nothing started.
            if (actorInfosA.Length == 0 || actorInfosB.Length == 0)
            {
                MMLogger.LogError($"队伍配置有问题：至少有一个队员");
                return;
            }

            var isSkipFight = IsSkipFight();

            // Skill buttons are built only for normal fights; skip runs have no slots and
            // therefore no cooldown masks.
            if (!isSkipFight)
            {
                CreateFightSlots(actorInfosA, actorInfosB);
            }

            // Blackboard keys under which the heroes, fortresses, random settings and pets are
            // written.
            SandboxGame.BlackBoard.WriteInfo("SandboxOppoHeroes", actorInfosB);
            SandboxGame.BlackBoard.WriteInfo("SandboxMyHeroes", actorInfosA);

            SandboxGame.BlackBoard.WriteInfo("SandboxFortressA", FortressA.GenFortress());
            SandboxGame.BlackBoard.WriteInfo("SandboxFortressB", FortressB.GenFortress());

            SandboxGame.BlackBoard.WriteInfo("SandboxIsAutoRandom", IsResetRandom());
            SandboxGame.BlackBoard.WriteInfo("SandboxRandomNum", GetRandomNum());

            // A team with no pet template chosen yields null, which is written to the blackboard
            // as is.
            IPetInfo petAInfo = RefreshPetInfo(TeamA, User.Me);
            IPetInfo petBInfo = RefreshPetInfo(TeamB, Enemy);

            SandboxGame.BlackBoard.WriteInfo("SandboxPetA", petAInfo);
            SandboxGame.BlackBoard.WriteInfo("SandboxPetB", petBInfo);

            if (isSkipFight)
            {
                // Resets the run: empty log text, counter at 0, start time now.
                SkipFightBuilder.Length = 0;
                m_nCurrentSkipNum = 0;
                m_SkipBegin = DateTime.Now;

                // Disables all logger channels at the start of a skip run.
                MMSingleton<MMLogger>.Instance.DisableAllChannel();

                // No gameplay starts here in skip mode; the next OnUpdate sees WaitNextFight and
                // starts round 1.
                SkipFightState = ESkipFightState.WaitNextFight;
                if (SkipProgress != null)
                {
                    SkipProgress.gameObject.SetActive(true);
                }
            }
            else
            {
                HUSingleton<WorldManager>.Instance.ChangeGameplayAsync(EGameplayType.Sandbox);
            }

        }

        /// <summary>
        /// Builds a pet info for the user from the team's pet choice. Returns null when TemplateId
        /// is 0 or less.
        /// </summary>
        protected IPetInfo RefreshPetInfo(SandboxTeamData team, User user)
        {
            int nTemplateId = team.Pet.TemplateId;
            if (nTemplateId <= 0)
            {
                return null;
            }

            PetTemplateInfo template = HUSingleton<PetManager>.Instance.GetPetTemplate(nTemplateId);
            if (template == null)
            {
                // The error is only logged; the PetInfo is still built with the null template.
                Debug.LogError("缺少数据 BaseTemplate: " + nTemplateId);
            }
            var info = new PetInfo(template, user);

            info.UserData.Star = team.Pet.Star;
            
            var elemList = new Google.Protobuf.Collections.RepeatedField<PetTalentData>();
            // Each chosen talent skill id is mapped to its talent template's BaseId and added at
            // level 10. Skill ids with no matching template are skipped.
            if (team.Pet.TalentSkillIDs.Count > 0)
            {
                if (_petTalentTemplateDataList == null)
                {
                    TextAsset ta = MMSingleton<ResourceManager>.Instance.LoadConfig("Assets/Contents/Json/PetTalentTemplateData.txt");
                    _petTalentTemplateDataList = MMJsonHelper.LocalJsonToClasses<PetTalentTemplateData>(ta.text);
                }

                List<int> talentIDs = new List<int>();

                foreach (int item in team.Pet.TalentSkillIDs)
                {
                    var t = _petTalentTemplateDataList.FindInternal(x => x.SkillId == item);
                    if (t != null)
                    {
                        var val = t.BaseId;
                        talentIDs.Add(val);
                        elemList.Add(new PetTalentData()
                        {
                            TalentBaseId = val,
                            Level = 10,
                        });
                    }
                }

                // Talents are reset and levelled only when at least one id matched; otherwise the
                // pet keeps whatever talents PetInfo starts with.
                if (talentIDs.Count > 0)
                {
                    info.ResetTalents(elemList);

                    foreach (var val in talentIDs)
                    {
                        info.UpdateTalentLevel(10, val);
                    }
                }
            }
            // Runs after star and talents are set, followed by UpdateAttri(0), before the info is
            // returned.
            info.UpdateCurrentConfig();
            info.UpdateAttri(0);
            
            return info;
        }

        protected void RefreshTamerLevel(SandboxTeamData Team, User user)
        {

        }

        /// <summary>
        /// Turns the team's filled member slots into hero infos for the user, in slot order. Also
        /// resets the user's GuildTechData to an empty dictionary.
        /// </summary>
        protected IActorInfo[] RefreshData(SandboxTeamData Team, User user)
        {
            user.GuildTechData = new Dictionary<int, int>();

            List<IActorInfo> actorInfos = new List<IActorInfo>();
            for (int i = 0; i < Team.TeamMembers.Count; ++i)
            {
                TeamMemberSelectData member = Team.TeamMembers[i];
                // Only slots with ConfigID above 0 produce a hero, but empty slots still use up
                // their index. With slots 0 and 2 filled, the heroes get UserHeroId 0 and 2 and
                // positions 1 and 3.
                if (member != null && member.ConfigID > 0)
                {
                    HeroInfo heroInfo = HUSingleton<HeroManager>.Instance.GetNewHeroInstance(member.HeroID, user);
                    actorInfos.Add(heroInfo);
                    // The hero is added to the result before these checks, so a hero with a
                    // missing template is still returned; the checks only log.
                    if (heroInfo.HeroTemplate == null)
                    {
                        Debug.LogError($"缺少数据 HeroTemplate: {member.HeroID}, {member.Level}, {member.Rank}");
                    }

                    if (heroInfo.BaseTemplate == null)
                    {
                        Debug.LogError($"缺少数据 BaseTemplate: {member.HeroID}, {member.Level}, {member.Rank}");
                    }

                    HeroUserData userData = heroInfo.UserData;
                    userData.UserHeroId = i;
                    userData.Level = member.Level;
                    userData.Rank = member.Rank;
                    userData.SetTeamPos(TeamPosType.ATTACK, (i + 1));
                    userData.SetSkillPos(TeamPosType.ATTACK, (i + 1));
                    userData.SetTeamPos(TeamPosType.ARENA, (i + 1));
                    userData.SetSkillPos(TeamPosType.ARENA, (i + 1));
                    userData.IsLocked = false;

                    // One speciality instance per entry in SpectList; an empty list gives an empty
                    // array.
                    if (member.SpectList.Count > 0)
                    {
                        userData.SpecialityArray = new SpecialityInfo[member.SpectList.Count];
                        for (int j = 0; j < member.SpectList.Count; j++)
                        {
                            userData.SpecialityArray[j] = HUSingleton<HeroManager>.Instance.GetNewSpecInstance(member.SpectList[j], heroInfo);
                        }
                    }
                    else
                    {
                        userData.SpecialityArray = new SpecialityInfo[0];
                    }

                    // Runs only after level, rank, positions and specialities are set on the user
                    // data.
                    heroInfo.UpdateAllInfo();

                    // Only the first equip entry is used, as the suit skill.
                    if (member.EquipList.Count > 0)
                    {
                        Debug.LogError("SuitSkill: " + member.EquipList[0]);
                        heroInfo.SetSuitSkill(member.EquipList[0]);
                    }
                }
            }

            return actorInfos.ToArray();
        }

        private void OnClickCreateTeamCancel(GameObject sender, UnityEngine.EventSystems.PointerEventData eventData)
        {
            m_TeamPanel.gameObject.SetActive(false);
        }

        private void OnClickCreateTeam(GameObject sender, UnityEngine.EventSystems.PointerEventData eventData)
        {
            m_TeamPanel.gameObject.SetActive(true);
        }

        /// <summary>
        /// Opens the member selector on the clicked slot's data. The data is null when the object
        /// belongs to neither team.
        /// </summary>
        private void OnClickSelectMember(GameObject sender, UnityEngine.EventSystems.PointerEventData eventData)
        {
            m_TeamSelectPanel.gameObject.SetActive(true);

            if (SelectPanel != null)
            {
                SelectPanel.RefreshSelectData(GetSelectMemberData(sender));
            }
        }

        private void OnClickSelectPet(GameObject sender, UnityEngine.EventSystems.PointerEventData eventData)
        {
            m_PetSelectPanel.gameObject.SetActive(true);

            if (PetSelectPanel != null)
            {
                PetSelectPanel.RefreshSelectData(GetSelecPetData(sender));
            }
        }


        private TeamMemberSelectData GetSelectMemberData(GameObject obj)
        {
            TeamMemberSelectData data = null;
            // Team A is searched before team B.
            if (TeamA.TryGetMember(obj, out data)) return data;
            if (TeamB.TryGetMember(obj, out data)) return data;

            return null;
        }

        private SandboxPetSelectData GetSelecPetData(GameObject obj)
        {
            SandboxPetSelectData data = null;
            if (TeamA.TryGetPet(obj, out data)) return data;
            if (TeamB.TryGetPet(obj, out data)) return data;

            return null;
        }


        private void RefreshDataWhenSelect()
        {
            TeamA.UpdateImage();
            TeamB.UpdateImage();
        }

        /// <summary>
        /// Old slots are removed first, so a new team never mixes with the previous team's buttons.
        /// Team A's slots go to FightPanelA and team B's to FightPanelB.
        /// </summary>
        protected void CreateFightSlots(IActorInfo[] actorInfosA, IActorInfo[] actorInfosB)
        {
            RemoveAllSlot();
            CreateFightSlots(actorInfosA, FightPanelA.transform);
            CreateFightSlots(actorInfosB, FightPanelB.transform);
        }

        /// <summary>
        /// Creates one group per non-null actor, holding one slot for the normal attack and one per
        /// skill in SkillList order. Visibility is refreshed once at the end.
        /// </summary>
        protected void CreateFightSlots(IActorInfo[] actorInfos, Transform parent)
        {
            var count = actorInfos.Length;
            for (int i = 0; i < count; i++)
            {
                IActorInfo actorInfo = actorInfos[i];
                if (actorInfo != null)
                {
                    GameObject heroGroup = GameObject.Instantiate(FightSlotGroupTemplate);
                    heroGroup.transform.SetParent(parent);

                    heroGroup.transform.localPosition = Vector3.zero;
                    heroGroup.transform.localRotation = Quaternion.identity;
                    heroGroup.transform.localScale = Vector3.one;
                    // The group is named after the hero's UserHeroId, for example "2".
                    heroGroup.name = actorInfo.OptionData.UserHeroId.ToString();
                    heroGroup.SetActive(true);

                    Debug.Log(heroGroup.name);

                    m_SlotGroupMapActorDict[heroGroup] = actorInfo;


                    var normalAtk = actorInfo.NormalAtk;
                    if (normalAtk != null)
                    {
                        CreateSkillSlotInternal(normalAtk, actorInfo, heroGroup);
                    }

                    var skills = actorInfo.SkillList;
                    if (skills != null)
                    {
                        for (int s = 0; s < skills.Length; s++)
                        {
                            ISkillInfo setSkillInfo = skills[s];
                            CreateSkillSlotInternal(setSkillInfo, actorInfo, heroGroup);
                        }
                    }
                }
            }

            RefreshSkillSlotVisible();
        }

        /// <summary>
        /// Instantiates one skill button under the hero's group, labels it with the skill id and
        /// name, registers its cooldown mask and slot entity, and binds the click. Nothing happens
        /// if the skill or the template is null.
        /// </summary>
        private void CreateSkillSlotInternal(ISkillInfo skill, IActorInfo member, GameObject slotGroup)
        {
            if (skill != null && FightSlotTemplate != null)
            {
                GameObject obj = GameObject.Instantiate(FightSlotTemplate);
                obj.transform.SetParent(slotGroup.transform);

                obj.transform.localPosition = Vector3.zero;
                obj.transform.localRotation = Quaternion.identity;
                obj.transform.localScale = Vector3.one;
                obj.name = skill.Script;
                obj.SetActive(true);

                Text tx1 = obj.transform.Find("ID").GetComponent<Text>();
                if (tx1 != null)
                {
                    tx1.text = skill.SkillId.ToString();
                }

                Text tx2 = obj.transform.Find("SkillName").GetComponent<Text>();
                tx2.text = skill.RefName;

                // 施法键不是主动技能
                if ((skill.SkillBehavior & 2) != 0)
                {
                    // 是特质
                    if (IsSpecialitySkill(skill.SkillId))
                    {
                        // Skills with behaviour bit 2 set get a second label line: ids 2001 to
                        // 2999 are marked as a speciality in green, others as passive in gray.
                        tx2.text += "\r\n特质";
                        obj.transform.GetComponent<Image>().color = Color.green;
                    }
                    else
                    {
                        tx2.text += "\r\n被动";
                        obj.transform.GetComponent<Image>().color = Color.gray;
                    }

                    // Disabled here, but RefreshSkillSlotVisible enables every button in None
                    // mode, this one included.
                    obj.transform.GetComponent<Button>().enabled = false;
                }

                GameObject mask = obj.transform.Find("Mask").gameObject;

                string uniqueSkillId = GenUniqueSkillId(member.OptionData.UserId, member.OptionData.UserHeroId, skill.SkillId);
                // Dictionary.Add throws when the key already exists, so one hero listing the same
                // skill id twice, or two slots sharing a user, hero and skill id, stops slot
                // creation with an exception.
                m_CDMaskDict.Add(uniqueSkillId, mask);
                m_SlotMapSkillIDDict.Add(obj, new SlotEntity
                {
                    ActorInfo = member,
                    SkillInfo = skill
                });
                UIEventListener.Get(obj).OnClick = OnClickSkillButton;
            }
        }

        /// <summary>
        /// Joins the three parts with commas: ("Enemy", 2, 1005) gives "Enemy,2,1005". Slot
        /// creation and the cooldown handler must build keys the same way.
        /// </summary>
        private string GenUniqueSkillId(string uuid, int nUserHeroId, int nSkillId)
        {
            return uuid + "," + nUserHeroId + "," + nSkillId;
        }

        /// <summary>
        /// Shows, hides and enables slots by AI mode. None shows and enables every slot. Manul
        /// shows and enables only skills with behaviour bit 256 and hides the rest. Every other
        /// mode shows bit-256 skills with the button disabled and hides the rest. All layouts are
        /// then rebuilt.
        /// </summary>
        public void RefreshSkillSlotVisible()
        {
            foreach (var kvp in m_SlotMapSkillIDDict)
            {
                GameObject slotObj = kvp.Key;
                ISkillInfo skill = kvp.Value.SkillInfo;


                if (m_CurrentSkillAIMode == ESkillAIMode.None)
                {
                    if (!slotObj.activeInHierarchy) slotObj.SetActive(true);
                    slotObj.transform.GetComponent<Button>().enabled = true;
                }
                else if (m_CurrentSkillAIMode == ESkillAIMode.Manul)
                {
                    if (skill.SkillBehavior.ContainsBit(256))
                    {
                        if (!slotObj.activeInHierarchy) slotObj.SetActive(true);
                        slotObj.transform.GetComponent<Button>().enabled = true;
                    }
                    else
                    {
                        if (slotObj.activeInHierarchy) slotObj.SetActive(false);
                    }
                }
                else
                {
                    if (skill.SkillBehavior.ContainsBit(256))
                    {
                        if (!slotObj.activeInHierarchy) slotObj.SetActive(true);
                        slotObj.transform.GetComponent<Button>().enabled = false;
                    }
                    else
                    {

                        if (slotObj.activeInHierarchy) slotObj.SetActive(false);
                    }
                }
            }

            foreach (var kvpHero in m_SlotGroupMapActorDict)
            {
                // Forces the layout to recompute right away, so the groups and both fight panels
                // reflow after slots were shown or hidden.
                LayoutRebuilder.ForceRebuildLayoutImmediate(kvpHero.Key.GetComponent<RectTransform>());
            }

            LayoutRebuilder.ForceRebuildLayoutImmediate(FightPanelA.GetComponent<RectTransform>());
            LayoutRebuilder.ForceRebuildLayoutImmediate(FightPanelB.GetComponent<RectTransform>());
        }


        /// <summary>
        /// Casts the clicked slot's skill. It finds the live Actor by user id and hero id, then
        /// issues an attack command for the normal attack or a skill command otherwise. Unknown
        /// buttons and actors that are not found are ignored.
        /// </summary>
        public void OnClickSkillButton(GameObject sender, UnityEngine.EventSystems.PointerEventData eventData)
        {
            if (!m_SlotMapSkillIDDict.ContainsKey(sender))
            {
                return;
            }

            var p = m_SlotMapSkillIDDict[sender];
            var actorInfo = p.ActorInfo;
            List<Actor> allActors = HUSingleton<ActorManager>.Instance.GetAllActors();
            int itemCount = allActors.Count;
            Actor actor = null;
            for (int i = 0; i < itemCount; ++i)
            {
                Actor item = allActors[i];
                if (item == null)
                {
                    // A null entry ends the search, so actors listed after it are never matched.
                    break;
                }

                if (item.strUserUId == actorInfo.OptionData.UserId && item.nUserHeroId == actorInfo.OptionData.UserHeroId)
                {
                    actor = item;
                    break;
                }
            }

            if (actor == null)
            {
                return;
            }

            int nSkillId = p.SkillInfo.SkillId;
            // If the actor has no normal attack, or the slot's skill id is not its normal attack,
            // the click is handled as a skill.
            if (actor.Skill.GetNormalAttack() == null || actor.Skill.GetNormalAttack().Config.SkillId != nSkillId)
            {
                var targetSkill = actor.Skill.GetSkillBySkillID(nSkillId);
                // Skills with behaviour bit 8 must find a target before casting; with none found
                // the click only logs and no command is sent.
                if (targetSkill.Config.SkillBehavior.ContainsBit(8))
                {
                    var targets = targetSkill.FindTendencyTargetsPrePhase();
                    if (targets == null || targets.Count <= 0)
                    {
                        Debug.Log("释放技能失败,需要目标： " + nSkillId);
                        return;
                    }

                    HUSingleton<BELVOLOR.GameOperation>.Instance.OnUseSkillCmd(actor, nSkillId);
                }
                else
                {
                    HUSingleton<BELVOLOR.GameOperation>.Instance.OnUseSkillCmd(actor, nSkillId);
                }
            }
            else
            {
                HUSingleton<BELVOLOR.GameOperation>.Instance.OnUseAttackCmd(actor);
            }
        }

        /// <summary>
        /// Destroys every slot and group object and empties all three dictionaries, so no stale
        /// keys remain for GenUniqueSkillId lookups or clicks.
        /// </summary>
        protected void RemoveAllSlot()
        {
            var enumerator = m_SlotMapSkillIDDict.GetEnumerator();
            while (enumerator.MoveNext())
            {
                GameObject.Destroy(enumerator.Current.Key);
            }

            foreach (var kvpHero in m_SlotGroupMapActorDict)
            {
                GameObject.Destroy(kvpHero.Key);
            }

            m_SlotMapSkillIDDict.Clear();
            m_CDMaskDict.Clear();
            m_SlotGroupMapActorDict.Clear();
        }

        /// <summary>
        /// Dispatches Battle2UI messages by MsgId. Each case casts the arguments to the subtype
        /// that id carries.
        /// </summary>
        public void HandleBattle2UIMessage(object sender, MMMessageEventArgs e)
        {
            int eventId = e.MsgId;
            switch (eventId)
            {
                case 2:
                    // Energy update. It is shown only when the message's user id belongs to a
                    // member of the host team.
                    UpdateEnergyEventArgs eng = (UpdateEnergyEventArgs)e;
                    int nEnergy = eng.Energy;
                    bool isOurTeam = false;
                   
                    if (HUSingleton<TeamManager>.Instance.HostTeam == null)
                    {
                        return;
                    }
                    foreach (Actor actor in HUSingleton<TeamManager>.Instance.HostTeam.Members)
                    {
                        if (actor != null && actor.strUserUId == eng.UserId)
                        {
                            isOurTeam = true;
                            break;
                        }
                    }

                    if (!isOurTeam)
                    {
                        return;
                    }
               
                    if (m_Panel.EnergyBarObj != null)
                    {
                        m_Panel.EnergyBarObj.GetComponent<Slider>().value = nEnergy;
                        // Shows the energy, a fixed "/ 10", and the energy bar's elapsed time
                        // multiplied by 0.001 with " s". For example, energy 4 and elapsed 2500
                        // give "4 / 10   2.5 s".
                        m_Panel.EnergyBarObj.transform.Find("Value").GetComponent<Text>().text = nEnergy + " / 10   " + (HUSingleton<TeamManager>.Instance.HostTeam.EnergyBar.ElapsedTime * 0.001f).ToString() + " s";
                    }
                    break;
                case 1:
                    // Cooldown update. It applies to an actor of either team known to
                    // ActorManager, and only if a matching mask exists.
                    SkillCooldownArgs arg = (SkillCooldownArgs)e;
                    bool isOurCD = false;
                 
                    List<Actor> allActors = HUSingleton<ActorManager>.Instance.GetAllActors();
                    if (allActors == null)
                    {
                        return;
                    }
                    foreach (Actor actor in allActors)
                    {
                        if (actor != null && actor.strUserUId == arg.UserUId && actor.nUserHeroId == arg.UserHeroId)
                        {
                            isOurCD = true;
                            break;
                        }
                    }

                    if (!isOurCD)
                    {
                        return;
                    }
                   

                    GameObject mask = null;
                    // Slots exist only for normal fights, so in skip runs every cooldown message
                    // stops here.
                    if (!m_CDMaskDict.TryGetValue(GenUniqueSkillId(arg.UserUId, arg.UserHeroId, arg.SkillId), out mask))
                    {
                        return;
                    }

                    // While cooldown remains, the mask is shown with CDRemain divided by 1000 as
                    // text and a fill of remaining over total; CDRemain 2500 with CDTime 5000
                    // gives a fill of 0.5. At 0 or below the mask is hidden.
                    if (arg.CDRemain > 0)
                    {
                        if (!mask.activeSelf) mask.SetActive(true);
                        Text t = mask.GetComponentInChildren<Text>();
                        t.text = (arg.CDRemain / 1000).ToString();
                        mask.GetComponent<Image>().fillAmount = (1.0f * arg.CDRemain / arg.CDTime);
                    }
                    else
                    {
                        mask.SetActive(false);
                    }
                    break;
                case 3:
                    if (m_Panel.FightTimerObj != null)
                    {
                        UpdateBattleLeftTimeArgs val = (UpdateBattleLeftTimeArgs)e;
                        var value = m_Panel.FightTimerObj.GetComponent<Text>();
                        // Shows 90 minus LeftSec; LeftSec 30 displays "60".
                        value.text = (90 - val.LeftSec).ToString();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Copies the host team pet's current energy and trigger threshold into the pet energy bar
        /// and its "value / max" text. It returns early when there is no host team, pet or bar.
        /// </summary>
        public void UpdatePetEnergyUI()
        {
            if (HUSingleton<TeamManager>.Instance.HostTeam == null)
            {
                return;
            }
            Pet pet = HUSingleton<TeamManager>.Instance.HostTeam.Pet;
            if (pet == null)
            {
                return;
            }

            if (m_Panel.PetEnergyBarObj == null)
            {
                return;
            }

            Slider bar = m_Panel.PetEnergyBarObj.GetComponent<Slider>();

            bar.value = pet.CurrentEnergy;
            bar.maxValue = pet.SkillTriggerEnery;

            Text value = m_Panel.PetEnergyBarObj.transform.Find("Value").GetComponent<Text>();
            value.text = $"{bar.value} / {bar.maxValue}";
        }

        /// <summary>
        /// False when the toggle object or its Toggle component is missing.
        /// </summary>
        public bool IsSkipFight()
        {
            bool bOn = false;

            if (ToggleSkipFight != null)
            {
                Toggle t = ToggleSkipFight.GetComponent<Toggle>();
                if (t != null)
                {
                    bOn = t.isOn;
                }
            }

            return bOn;
        }

        /// <summary>
        /// Reads the round count from the text field, defaulting to 1 when the field is missing.
        /// int.Parse throws on empty or non-numeric text. It is read again on every round and at
        /// the end of the run.
        /// </summary>
        public int GetSkipNum()
        {
            int nNum = 1;

            if (TextSkipNum != null)
            {
                Text t = TextSkipNum.GetComponent<Text>();
                if (t != null)
                {
                    nNum = int.Parse(t.text);
                }
            }

            return nNum;
        }

        /// <summary>
        /// False when the toggle object or its Toggle component is missing; the result is written
        /// to the blackboard as SandboxIsAutoRandom.
        /// </summary>
        public bool IsResetRandom()
        {
            bool bOn = false;

            if (ToggleIsAutoRandom != null)
            {
                Toggle t = ToggleIsAutoRandom.GetComponent<Toggle>();
                if (t != null)
                {
                    bOn = t.isOn;
                }
            }

            return bOn;
        }

        /// <summary>
        /// Defaults to 0 when the field is missing; like GetSkipNum, int.Parse throws on text that
        /// is not a number.
        /// </summary>
        public int GetRandomNum()
        {
            int nNum = 0;

            if (TextRandomNum != null)
            {
                Text t = TextRandomNum.GetComponent<Text>();
                if (t != null)
                {
                    nNum = int.Parse(t.text);
                }
            }

            return nNum;
        }
    }
}
