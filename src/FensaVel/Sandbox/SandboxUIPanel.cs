/*
 * Looks up the sandbox screen's UI objects under a given root transform by fixed child paths and
 * keeps them in public fields for other code to use. Most controls are found under the root's
 * "MainPanel" child, while the skill text, energy bars, fight result and fight timer are found
 * directly under the root. The team sub-panel is built last, and per-frame updates reach it only
 * through OnUpdate.
 */
using UnityEngine;
using UnityEngine.UI;
using BELVOLOR;

namespace FensaVel.Sandbox
{
    /// <summary>
    /// 沙盒UI面板绑定
    /// </summary>
    public class SandboxUIPanel
    {
        public GameObject FightPanel;
        public GameObject FightSlotTemplate;

        public GameObject AutoFightObj;
        public GameObject SwitchObj;

        public GameObject ActorTypeObj;
        public GameObject ActorRankObj;
        public GameObject ActorInfoObj;
        public GameObject CreateEnemyObj;
        public GameObject CreateFriendObj;
        public GameObject CleanAllActorObj;
        public GameObject TimelinescaleObj;
        public Text TimelinescaleValue;

        public GameObject ResetTimescaleObj;

        public Text FightCoolDownText;
        public Text ManulSkillText;

        public GameObject BuffPanel;
        public GameObject BuffInfoTemplate;
        
        public GameObject EnergyBarObj;
        public SandboxTeamPanel TeamPanel;
        public GameObject RefreshCDObj;
        public GameObject TeamFightResultPanel;
        
        //观战
        public GameObject SpectBtn;
        public GameObject SpectPanel;
        public GameObject SpectPanelClose;
        public GameObject SpectTemplate;
        public Text SpectLabel;

        public GameObject GameplayMsg;
        public GameObject GameplayMsgType;
        public GameObject GameplayMsgSend;
        public GameObject FightTimerObj;
        
        // 宠物
        public GameObject PetEnergyBarObj;
        public GameObject PetEnergyMaxObj;
        public GameObject SwitchPetObj;
        /// <summary>
        /// All lookups happen here, once, so the layout under root must already match these paths
        /// when the panel is constructed.
        /// </summary>
        public SandboxUIPanel(Transform root)
        {
            // The next lookups that use mainPanel search under this transform, not under root, so
            // their paths are relative to it.
            var mainPanel = TransformUtil.FindComponent<Transform>(root, "MainPanel");

            FightPanel = TransformUtil.FindComponent<Transform>(mainPanel, "FightPanel").gameObject;
            // The slot template is a child of FightPanel, found by its full path from mainPanel.
            FightSlotTemplate = TransformUtil.FindComponent<Transform>(mainPanel, "FightPanel/Template").gameObject;


            AutoFightObj = TransformUtil.FindComponent<Transform>(mainPanel, "AutoFight").gameObject;
            SwitchObj = TransformUtil.FindComponent<Transform>(mainPanel, "Switch").gameObject;

            ActorTypeObj = TransformUtil.FindComponent<Transform>(mainPanel, "GMPanel/ActorType").gameObject;
            ActorRankObj = TransformUtil.FindComponent<Transform>(mainPanel, "GMPanel/ActorRank").gameObject;
            ActorInfoObj = TransformUtil.FindComponent<Transform>(mainPanel, "GMPanel/ActorInfo").gameObject;
            CreateEnemyObj = TransformUtil.FindComponent<Transform>(mainPanel, "GMPanel/CreateEnemy").gameObject;
            CreateFriendObj = TransformUtil.FindComponent<Transform>(mainPanel, "GMPanel/CreateFriend").gameObject;
            CleanAllActorObj = TransformUtil.FindComponent<Transform>(mainPanel, "GMPanel/CleanAllAcctor").gameObject;
            TimelinescaleObj = TransformUtil.FindComponent<Transform>(mainPanel, "Timescale").gameObject;
            TimelinescaleValue = TransformUtil.FindComponent<Text>(mainPanel, "Timescale/Value");
            ResetTimescaleObj = TransformUtil.FindComponent<Transform>(mainPanel, "Timescale/ResetTimescale").gameObject;

            // Found under root rather than mainPanel, so this object can sit outside MainPanel.
            ManulSkillText = TransformUtil.FindComponent<Text>(root, "ManulSkill");

            EnergyBarObj = TransformUtil.FindComponent<Transform>(root, "EnergyBar").gameObject;

            PetEnergyBarObj = TransformUtil.FindComponent<Transform>(root, "PetEnergyBar").gameObject;
            // Searched under the pet energy bar itself, so PetEnergyBarObj must be assigned first.
            PetEnergyMaxObj = TransformUtil.FindComponent<Transform>(PetEnergyBarObj.transform, "PetEnergyMax").gameObject;

            RefreshCDObj = TransformUtil.FindComponent<Transform>(mainPanel, "GMPanel/RefreshCD").gameObject;

            TeamFightResultPanel = TransformUtil.FindComponent<Transform>(root, "FightResult").gameObject;

            SpectBtn = TransformUtil.FindComponent<Transform>(mainPanel, "GMPanel/SpecBtn").gameObject;
            // The label is looked up inside the spectate button, so SpectBtn must be assigned
            // first.
            SpectLabel = TransformUtil.FindComponent<Text>(SpectBtn.transform, "Label");
            SpectPanel = TransformUtil.FindComponent<Transform>(mainPanel, "SpecPanel").gameObject;
            SpectPanelClose = TransformUtil.FindComponent<Transform>(mainPanel, "SpecPanel/close").gameObject;
            // The template is found inside the spectate panel's scroll content, at
            // Viewport/Content.
            SpectTemplate = TransformUtil.FindComponent<Transform>(mainPanel, "SpecPanel/Viewport/Content/Template").gameObject;

            GameplayMsg = TransformUtil.FindComponent<Transform>(mainPanel, "GMPanel/GameplayMsg").gameObject;
            GameplayMsgType = TransformUtil.FindComponent<Transform>(mainPanel, "GMPanel/GameplayMsg/MsgType").gameObject;
            GameplayMsgSend = TransformUtil.FindComponent<Transform>(mainPanel, "GMPanel/GameplayMsg/Send").gameObject;
            
            FightTimerObj = TransformUtil.FindComponent<Transform>(root, "FightTimer").gameObject;
            
            SwitchPetObj = TransformUtil.FindComponent<Transform>(mainPanel, "SwitchPet").gameObject;
            
            // Created after every other lookup and given this panel, so any field it reads from
            // here during construction is already set.
            TeamPanel = new SandboxTeamPanel(mainPanel,this);
        }

        /// <summary>
        /// Meant to be called each frame by the owner, and it passes the update on to the team
        /// panel when one exists.
        /// </summary>
        public void OnUpdate()
        {
            if (TeamPanel != null)
                TeamPanel.OnUpdate();
        }
    }
}
