/*
 * Lets the user edit one team member's TeamMemberSelectData record: actor type, star, level, and
 * lists of speciality and equipment skill IDs. The constructor only finds child objects under the
 * root. RegisterPanleEvent must run next, because it fills the dropdown and toggle lists and wires
 * the handlers. RefreshSelectData then binds a record and pushes its values through the same
 * handlers the dropdowns call. Every change is written into Data at once. Skill toggle states are
 * copied into Data only when their panel closes. Both footer buttons hide the root and raise
 * OnClickSureEvent.
 */
using MMLib;
using System;
using System.Collections.Generic;
using System.Linq;
using BELVOLOR;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace FensaVel.Sandbox
{
    /// <summary>
    /// A plain class rather than a component, so it has no Unity lifecycle; the owner builds it
    /// with the panel's root transform and calls its methods directly.
    /// </summary>
    public class SandboxTeamMemberSelectPanel
    {
        /// <summary>
        /// The record being edited, changed in place by every handler; it stays null until
        /// RefreshSelectData receives a non-null record, and each handler returns early while it is
        /// null.
        /// </summary>
        public TeamMemberSelectData Data { get; protected set; }

        /// <summary>
        /// Actor configs keyed by ConfigId; when a ConfigId appears more than once in the JSON,
        /// only the first entry is kept.
        /// </summary>
        protected Dictionary<int, ActorBaseConfigData> m_ActorBaseConfigDict = new Dictionary<int, ActorBaseConfigData>();
        /// <summary>
        /// Maps a ConfigId to the position of its option in the actor-type dropdown, so a record
        /// can be shown by selecting that option.
        /// </summary>
        protected Dictionary<int, int> m_ActorConfigMapDropIndexDict = new Dictionary<int, int>();
        protected Transform m_Root;
        /// <summary>
        /// Only resolves child objects by their paths under root; the dropdown fields stay null
        /// until RegisterPanleEvent assigns them.
        /// </summary>
        public SandboxTeamMemberSelectPanel(Transform root)
        {
            m_Root = root;
            ActorTypeObj = TransformUtil.FindComponent<Transform>(root, "ActorType").gameObject;
            ActorStarObj = TransformUtil.FindComponent<Transform>(root, "ActorStar").gameObject;
            ActorLevelObj = TransformUtil.FindComponent<Transform>(root, "ActorLevel").gameObject;
            ActorInfoObj = TransformUtil.FindComponent<Transform>(root, "ActorInfo").gameObject;
            BtnSure = TransformUtil.FindComponent<Transform>(root, "Sure").gameObject;
            BtnReset = TransformUtil.FindComponent<Transform>(root, "Cancel").gameObject;
            SpectBtn = TransformUtil.FindComponent<Transform>(root, "SpecBtn").gameObject;
            SpectLabel = TransformUtil.FindComponent<Text>(SpectBtn.transform, "Label");
            SpectPanel = TransformUtil.FindComponent<Transform>(root, "SpecPanel").gameObject;
            SpectPanelClose = TransformUtil.FindComponent<Transform>(root, "SpecPanel/close").gameObject;
            SpectTemplate = TransformUtil.FindComponent<Transform>(root, "SpecPanel/Viewport/Content/Template").gameObject;
            EquipBtn = TransformUtil.FindComponent<Transform>(root, "EquipBtn").gameObject;
            EquipLabel = TransformUtil.FindComponent<Text>(EquipBtn.transform, "Label");
            EquipPanel = TransformUtil.FindComponent<Transform>(root, "EquipPanel").gameObject;
            EquipPanelClose = TransformUtil.FindComponent<Transform>(root, "EquipPanel/close").gameObject;
            EquipTemplate = TransformUtil.FindComponent<Transform>(root, "EquipPanel/Viewport/Content/Template").gameObject;
        }

        /// <summary>
        /// Requires RegisterPanleEvent to have run, since it uses the dropdown fields that method
        /// assigns.
        /// </summary>
        public void RefreshSelectData(TeamMemberSelectData data)
        {
            if(data == null)
            {
                return;
            }
            Data = data;
            // Type comes first because choosing it rebuilds the star options for the new ConfigID;
            // the star index is only meaningful after that.
            dropDwonActorType.value = this.GetActorTypeIndex(data.ConfigID);
            // Called directly because setting Dropdown.value raises onValueChanged only when the
            // value actually changes, so the handler would not run when the same option is already
            // selected.
            OnChooseActorType(dropDwonActorType.value);

            // If the record's star has no template for this ConfigID, RefreshStarOptions has
            // already moved Data.Star to the first available star, so this lookup still finds an
            // option.
            dropDwonActorStar.value = this.GetStarIndex(this.Data.ConfigID, this.Data.Star);
            OnChooseActorStar(dropDwonActorStar.value);

            // If the level is not among SandboxTeamPanel.LevelData this is -1, and the level
            // handler is then called with that index.
            dropDownActorLevel.value = this.GetLevelIndex(this.Data.Level);
            OnChooseActorLevel(dropDownActorLevel.value);
            UpdateActorInfo();
            RefreshSpectLabel();
            RefreshEquipLabel();
        }

        #region Event

        /// <summary>
        /// Builds the option lists, hooks up every dropdown and button, and creates the skill
        /// toggles; it runs before any record is bound.
        /// </summary>
        public void RegisterPanleEvent()
        {
            m_ActorBaseConfigDict.Clear();
            //level
            if(ActorLevelObj!=null)
            {
                dropDownActorLevel = ActorLevelObj.GetComponent<Dropdown>();
                if(dropDownActorLevel!=null)
                {
                    dropDownActorLevel.ClearOptions();
                    dropDownActorLevel.AddOptions(SandboxTeamPanel.LevelData);
                    dropDownActorLevel.onValueChanged.AddListener(OnChooseActorLevel);
                    // Selects the first level and calls RefreshShownValue so the caption shows it
                    // even when no value-change event fires.
                    dropDownActorLevel.value =0;
                    dropDownActorLevel.RefreshShownValue();
                }
            }
            
            //type
            if(ActorTypeObj!=null)
            {
                string configStr = MMSingleton<ResourceManager>.Instance.LoadConfig("Assets/Contents/Json/ActorBaseConfigData.txt")
                                                 .text;
                List<ActorBaseConfigData> configData =
                                        MMJsonHelper.LocalJsonToClasses<ActorBaseConfigData>(configStr);
                // Sorting happens before indexing, so each stored index i is the option's position
                // in the dropdown, because strData is appended in the same order.
                SandboxWnd.SortBaseActorData(ref configData);
                int count = configData.Count;
                List<string> strData = new List<string>();
                m_ActorBaseConfigDict.Clear();
                this.m_ActorConfigMapDropIndexDict.Clear();
                for(int i = 0; i < count; i++)
                {
                    ActorBaseConfigData config = configData[i];
                    int key = config.ConfigId;
                    // A duplicate ConfigId still adds its own option below, but both dictionaries
                    // keep pointing at the first occurrence.
                    if(!this.m_ActorBaseConfigDict.ContainsKey(key))
                    {
                        this.m_ActorBaseConfigDict.Add(key, config);
                    }
                    if(!this.m_ActorConfigMapDropIndexDict.ContainsKey(key))
                    {
                        this.m_ActorConfigMapDropIndexDict.Add(key, i);
                    }
                    // Option text has the form "ConfigId:RefName", for example "105:Knight";
                    // OnChooseActorType parses the number back out of the part before the colon.
                    strData.Add(key+":"+config.RefName);
                }
                dropDwonActorType = ActorTypeObj.GetComponent<Dropdown>();
                if(dropDwonActorType!=null)
                {
                    dropDwonActorType.ClearOptions();
                    dropDwonActorType.AddOptions(strData);
                    dropDwonActorType.onValueChanged.AddListener(OnChooseActorType);
                    // On first setup Data is still null, so any handler this triggers returns
                    // without doing anything.
                    dropDwonActorType.value = 0;

                }
            }
            
            //star
            if(ActorStarObj!=null)
            {   
                dropDwonActorStar = ActorStarObj.GetComponent<Dropdown>();
                if(dropDwonActorStar!=null)
                {
                    dropDwonActorStar.ClearOptions();
                    // Left empty here; the star options depend on the chosen ConfigID and are
                    // filled by RefreshStarOptions.
                    dropDwonActorStar.onValueChanged.AddListener(OnChooseActorStar);
                }
            }


            if(BtnSure!=null)
            {
                // Assigning OnClick replaces any earlier handler, unlike the dropdowns'
                // AddListener.
                UIEventListener.Get(BtnSure).OnClick = OnClickSureBtn;
            }

            if(BtnReset!=null)
            {
                UIEventListener.Get(BtnReset).OnClick = OnClickResetBtn;
            }

            if(SpectBtn!=null)
            {
                UIEventListener.Get(SpectBtn).OnClick = OnClickSpectBtn;
            }
            if(SpectPanelClose!=null)
            {
                UIEventListener.Get(SpectPanelClose).OnClick = OnClickSpectCloseBtn;
            }
            // Toggles are built once here and then reused each time a panel opens.
            this.CreateSpecialityItem();

            if(EquipBtn!=null)
            {
                UIEventListener.Get(EquipBtn).OnClick = OnClickEquipBtn;
            }
            if(EquipPanelClose!=null)
            {
                UIEventListener.Get(EquipPanelClose).OnClick = OnClickEquipCloseBtn;
            }
            this.CreateEquipItem();
            UpdateActorInfo();
        }

        /// <summary>
        /// Restores the record through Data.Reset and refreshes the two skill labels, but does not
        /// move the dropdowns. It then raises the same event as the confirm button, so the listener
        /// sees the reset record.
        /// </summary>
        protected void OnClickResetBtn(GameObject sender, UnityEngine.EventSystems.PointerEventData eventData)
        {
            m_Root.gameObject.SetActive(false);
            Data.Reset();
            RefreshSpectLabel();
            RefreshEquipLabel();
            Debug.Log(Data.HeroID);
            if(OnClickSureEvent != null)
            {
                OnClickSureEvent();
            }
        }
        /// <summary>
        /// Only hides the panel and notifies; the record was already updated by each dropdown
        /// handler and panel close.
        /// </summary>
        protected void OnClickSureBtn(GameObject sender, UnityEngine.EventSystems.PointerEventData eventData)
        {
            m_Root.gameObject.SetActive(false);
            if(OnClickSureEvent != null)
            {
                OnClickSureEvent();
            }
        }

        /// <summary>
        /// Lists stars 1 to 8 that have a hero template for the current ConfigID. It then selects
        /// the record's star, or the first listed star if the record's star is missing, and writes
        /// that choice back into Data.Star. It is reached only from OnChooseActorType, after that
        /// method's null check on Data.
        /// </summary>
        protected void RefreshStarOptions()
        {
            List<string> strData = new List<string>();
            for(int i = 1;i<=8;i++)
            {
                // Template IDs are ConfigID times ten plus the star, for example ConfigID 105 with
                // star 3 looks up template 1053.
                int id = Data.ConfigID * 10 + i;
                if(HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(id) != null)
                {
                    strData.Add(i.ToString());
                }
            }
            if(dropDwonActorStar!=null)
            {
                dropDwonActorStar.ClearOptions();
                dropDwonActorStar.AddOptions(strData);
                if(Data != null)
                {
                    // Options are compared as text, so Data.Star 3 matches the option "3" wherever
                    // it sits in the list.
                    int index = strData.FindIndex((s)=>{return s == Data.Star.ToString();});
                    if(index >= 0)
                    {
                        dropDwonActorStar.value = index;
                    }
                    else
                    {
                        dropDwonActorStar.value = 0;
                    }
                    // Called directly so that Data.Star follows the fallback to index 0 even when
                    // the dropdown value was already 0.
                    OnChooseActorStar(dropDwonActorStar.value);
                }
                
                dropDwonActorStar.RefreshShownValue();
            }
            UpdateActorInfo();
        }

        /// <summary>
        /// Builds the same star list as RefreshStarOptions without touching the UI, so the two
        /// methods must stay in step for the index to match the dropdown.
        /// </summary>
        private int GetStarIndex(int nConfigID, int nStar)
        {
            List<string> strData = new List<string>();
            for(int i = 1;i <= 8;i++)
            {
                int id = nConfigID * 10 + i;
                if(HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(id) != null)
                {
                    strData.Add(i.ToString());
                }
            }
            // Returns -1 when the star has no template; OnChooseActorStar rejects that index
            // through its range check.
            int index = strData.FindIndex((s) =>{ return s == nStar.ToString();});
            if(index >= 0)
            {
                return index;
            }
            return -1;
        }

        /// <summary>
        /// Matches the level's text against SandboxTeamPanel.LevelData; the result is -1 when no
        /// entry matches.
        /// </summary>
        private int GetLevelIndex(int nLevel)
        {
            return SandboxTeamPanel.LevelData.FindIndex((s)=>{return s == nLevel.ToString();});
        }
        /// <summary>
        /// Looks up the option index for Data.ConfigID. The only caller passes that same ID.
        /// </summary>
        private int GetActorTypeIndex(int nConfigID)
        {
            int index = 0;
            // TryGetValue leaves index at 0 when the ConfigID is unknown, so an unlisted actor
            // shows the first option.
            this.m_ActorConfigMapDropIndexDict.TryGetValue(this.Data.ConfigID, out index);
            return index;
        }

        protected void OnChooseActorType(int nIndex)
        {
            if(Data == null)
            {
                return;
            }
            Dropdown.OptionData data = this.dropDwonActorType.options[nIndex];
            // The ConfigID is taken from the option text, for example "105:Knight" splits into
            // "105" and "Knight", giving 105.
            Data.ConfigID = int.Parse(data.text.Split(new string[]{":"}, StringSplitOptions.RemoveEmptyEntries)[0]);
            // A new actor type can have a different set of stars, so the star options are rebuilt
            // and Data.Star may change.
            this.RefreshStarOptions();
            UpdateActorInfo();
        }

        protected void OnChooseActorStar(int nIndex)
        {
            if(Data == null)
            {
                return;
            }
            Dropdown dropDown = this.dropDwonActorStar;
            // Rejects -1 from GetStarIndex and any index past the end of the star list, which can
            // be empty when no template exists for the type.
            if (nIndex < 0 || nIndex >= dropDown.options.Count)
            {
                return;
            }
            Dropdown.OptionData data = dropDown.options[nIndex];

            // The option text is the star number itself, as built in RefreshStarOptions.
            Data.Star = int.Parse(data.text);
            UpdateActorInfo();
        }

        protected void OnChooseActorLevel(int nIndex)
        {
            if(Data == null)
            {
                return;
            }
            Dropdown.OptionData data = dropDownActorLevel.options[nIndex];
            Data.Level = int.Parse(data.text);
            // Rank is always derived from the level, so it stays consistent with whatever level is
            // chosen.
            Data.Rank = SandboxTeamPanel.GetRank(Data.Level);
            UpdateActorInfo();
        }

        /// <summary>
        /// Redraws the info card from Data; handlers call it after every change, and it returns
        /// when Data is null or there is no info object.
        /// </summary>
        protected void UpdateActorInfo()
        {
            if(ActorInfoObj == null || Data == null)
            {
                return;
            }
            // The ID line shows Data.HeroID, while the head icon below is keyed by ConfigID.
            int configId = this.Data.HeroID;
            //Image
            Image headerImage = TransformUtil.FindComponent<Image>(ActorInfoObj.transform, "Image");
            // The icon path is built from ConfigID, for example ConfigID 105 loads "h_105.png"
            // from the hero head icon folder.
            headerImage.sprite = MMSingleton<ResourceManager>.Instance.Load<Sprite>("Assets/Contents/UI/HeroHeadIcon/h_"+Data.ConfigID+".png",EUnloadResType.EURT_UnLoadImage,300f);

            //HeroID
            Text heroID = TransformUtil.FindComponent<Text>(ActorInfoObj.transform, "ID");
            heroID.text = "ID: "+configId;

            //Star
            Text heroStar = TransformUtil.FindComponent<Text>(ActorInfoObj.transform, "Star");
            heroStar.text = "Star: "+Data.Star;

            //Lv
            Text heroLv = TransformUtil.FindComponent<Text>(ActorInfoObj.transform, "Level");
            heroLv.text = "Level: "+Data.Level;

            //Rank
            Text heroRank = TransformUtil.FindComponent<Text>(ActorInfoObj.transform, "Rank");
            heroRank.text = "Rank: "+Data.Rank;
        }

        #endregion

        #region Speect

        /// <summary>
        /// Shows the speciality panel with toggles matching Data.SpectList; toggle changes are not
        /// copied into Data until the panel closes.
        /// </summary>
        public void OnClickSpectBtn(GameObject sender, UnityEngine.EventSystems.PointerEventData eventData)
        {
            if(SpectPanel != null)
            {
                SpectPanel.SetActive(true);
            }
            // Clears every toggle first so that earlier, uncommitted selections do not carry over.
            this.UnequipAllSpeciality();
            foreach(int speciality in Data.SpectList)
            {
                foreach(KeyValuePair<Toggle, SkillData> pair in m_SpecSkillToggles)
                {
                    if(pair.Value.SkillId == speciality)
                    {
                        pair.Key.isOn = true;
                    }
                }
            }
            this.RefreshSpectLabel();
        }

        /// <summary>
        /// Commits the panel: SpectList is rebuilt from the toggles that are on, in dictionary
        /// order, so the close button is the only way edits reach Data.
        /// </summary>
        public void OnClickSpectCloseBtn(GameObject sender, UnityEngine.EventSystems.PointerEventData eventData)
        {
            if(SpectPanel != null)
            {
                SpectPanel.SetActive(false);
            }
            this.Data.SpectList.Clear();
            foreach(KeyValuePair<Toggle, SkillData> pair in m_SpecSkillToggles)
            {
                if(pair.Key.isOn == true)
                {
                    Data.SpectList.Add(pair.Value.SkillId);
                }
            }
            this.RefreshSpectLabel();

        }

        /// <summary>
        /// Each speciality toggle mapped to the skill it stands for; filled by
        /// CreateSpecialityItem.
        /// </summary>
        protected Dictionary<Toggle, SkillData> m_SpecSkillToggles = new Dictionary<Toggle, SkillData>();
        /// <summary>
        /// Rebuilds the speciality toggles from SkillData.txt, with one clone of the template for
        /// each matching skill.
        /// </summary>
        public  void CreateSpecialityItem()
        {
            if(SpectTemplate == null)
            {
                return;
            }

            foreach(KeyValuePair<Toggle, SkillData> pair in m_SpecSkillToggles)
            {
                // Clones from an earlier build are destroyed so that calling this again does not
                // leave duplicate toggles.
                UnityEngine.Object.Destroy(pair.Key.gameObject);
            }

            m_SpecSkillToggles.Clear();

            string str = MMSingleton<ResourceManager>.Instance.LoadConfig("Assets/Contents/Json/SkillData.txt").text;
            List<SkillData> arr = MMJsonHelper.LocalJsonToClasses<SkillData>(str);

            List<SkillData> skillConfigs = new List<SkillData>();
            for(int i = 0; i < arr.Count; i++)
            {
                // Only IDs accepted by IsSpecialitySkill get a toggle.
                if(this.IsSpecialitySkill(arr[i].SkillId))
                {
                    skillConfigs.Add(arr[i]);
                }
            }
            for(int i = 0; i < skillConfigs.Count; i++)
            {
                SkillData config = skillConfigs[i];
                GameObject itemObj = UnityEngine.Object.Instantiate(SpectTemplate);
                // Clones are placed under the template's own parent, the scroll content, and their
                // local transform is reset so the layout positions them.
                itemObj.transform.SetParent(SpectTemplate.transform.parent);
                itemObj.transform.localPosition = Vector3.zero;
                itemObj.transform.localRotation = Quaternion.identity;
                itemObj.transform.localScale = Vector3.one;
                itemObj.name = config.SkillId+"_"+config.RefName;
                itemObj.SetActive(true);
                Text label = itemObj.transform.Find("Label").GetComponent<Text>();
                if(label != null)
                {
                    label.text = config.SkillId+"_"+config.RefName;
                }
                
                // The dictionary key is the clone's Toggle, so the open and close handlers can go
                // from a toggle to its SkillId.
                m_SpecSkillToggles.Add(itemObj.GetComponent<Toggle>(), config);
            }
            this.RefreshSpectLabel();
        }

        /// <summary>
        /// Bounds are exclusive, so 2001 to 2999 qualify and 2000 and 3000 do not.
        /// </summary>
        public bool IsSpecialitySkill(int SkillId)
        {
            return SkillId > 2000 && SkillId < 3000 ;
        }

        public void UnequipAllSpeciality()
        {
            foreach(KeyValuePair<Toggle, SkillData> pair in m_SpecSkillToggles)
            {
                pair.Key.isOn = false;
            }

        }

        /// <summary>
        /// Lists the speciality IDs as "2001; 2005; ", or shows "None" when the list is empty or no
        /// record is bound.
        /// </summary>
        public void RefreshSpectLabel()
        {
            string tip = string.Empty;
            if(Data != null)
            {
                foreach(int speciality in Data.SpectList)
                {
                    tip = tip + speciality + "; ";
                }
            }
            if(string.IsNullOrEmpty(tip))
            {
                tip = "None";
            }
            if(this.SpectLabel!=null)
            {
                SpectLabel.text =tip;
            }
        }

        #endregion

        #region Equip

        /// <summary>
        /// Same flow as the speciality panel: shows the panel and checks the toggles found in
        /// Data.EquipList; changes are committed on close.
        /// </summary>
        public void OnClickEquipBtn(GameObject sender, UnityEngine.EventSystems.PointerEventData eventData)
        {
            if(EquipPanel != null)
            {
                EquipPanel.SetActive(true);
            }
            this.UnequipAllEquip();
            foreach(int speciality in Data.EquipList)
            {
                foreach(KeyValuePair<Toggle, SkillData> pair in m_EquipSkillToggles)
                {
                    if(pair.Value.SkillId == speciality)
                    {
                        pair.Key.isOn = true;
                    }
                }
            }
            this.RefreshEquipLabel();
        }

        /// <summary>
        /// Rebuilds EquipList from the toggles that are on; this is the only place equipment
        /// choices reach Data.
        /// </summary>
        public void OnClickEquipCloseBtn(GameObject sender, UnityEngine.EventSystems.PointerEventData eventData)
        {
            if(EquipPanel != null)
            {
                EquipPanel.SetActive(false);
            }
            this.Data.EquipList.Clear();
            foreach(KeyValuePair<Toggle, SkillData> pair in m_EquipSkillToggles)
            {
                if(pair.Key.isOn == true)
                {
                    Data.EquipList.Add(pair.Value.SkillId);
                }
            }
            this.RefreshEquipLabel();

        }

        /// <summary>
        /// Each equipment toggle mapped to its skill; filled by CreateEquipItem.
        /// </summary>
        protected Dictionary<Toggle, SkillData> m_EquipSkillToggles = new Dictionary<Toggle, SkillData>();
        /// <summary>
        /// Same build as CreateSpecialityItem but filtered with IsEquipSkill and cloned from the
        /// equipment template.
        /// </summary>
        public  void CreateEquipItem()
        {
            if(EquipTemplate == null)
            {
                return;
            }

            foreach(KeyValuePair<Toggle, SkillData> pair in m_EquipSkillToggles)
            {
                UnityEngine.Object.Destroy(pair.Key.gameObject);
            }
            
            m_EquipSkillToggles.Clear();


            string str = MMSingleton<ResourceManager>.Instance.LoadConfig("Assets/Contents/Json/SkillData.txt").text;
            List<SkillData> arr = MMJsonHelper.LocalJsonToClasses<SkillData>(str);

            List<SkillData> skillConfigs = new List<SkillData>();
            for(int i = 0; i < arr.Count; i++)
            {
                if(this.IsEquipSkill(arr[i].SkillId))
                {
                    skillConfigs.Add(arr[i]);
                }
            }
            for(int i = 0; i < skillConfigs.Count; i++)
            {
                SkillData config = skillConfigs[i];
                GameObject itemObj = UnityEngine.Object.Instantiate(EquipTemplate);
                itemObj.transform.SetParent(EquipTemplate.transform.parent);
                itemObj.transform.localPosition = Vector3.zero;
                itemObj.transform.localRotation = Quaternion.identity;
                itemObj.transform.localScale = Vector3.one;
                itemObj.name = config.SkillId+"_"+config.RefName;
                itemObj.SetActive(true);
                Text label = itemObj.transform.Find("Label").GetComponent<Text>();
                if(label != null)
                {
                    label.text = config.SkillId+"_"+config.RefName;
                }

                m_EquipSkillToggles.Add(itemObj.GetComponent<Toggle>(), config);
            }
            this.RefreshEquipLabel();
        }

        /// <summary>
        /// Bounds are exclusive, so 1001 to 1999 qualify; this does not overlap the speciality
        /// range.
        /// </summary>
        public bool IsEquipSkill(int SkillId)
        {
            return SkillId > 1000 && SkillId < 2000 ;
        }

        public void UnequipAllEquip()
        {
            foreach(KeyValuePair<Toggle, SkillData> pair in m_EquipSkillToggles)
            {
                pair.Key.isOn = false;
            }

        }

        /// <summary>
        /// Same format as the speciality label, for example "1003; " or "None".
        /// </summary>
        public void RefreshEquipLabel()
        {
            string tip = string.Empty;
            if(Data != null)
            {
                foreach(int speciality in Data.EquipList)
                {
                    tip = tip + speciality + "; ";
                }
            }
            if(string.IsNullOrEmpty(tip))
            {
                tip = "None";
            }
            if(EquipLabel != null)
            {
                EquipLabel.text = tip;
            }
        }

        #endregion


        protected GameObject ActorTypeObj = null;
        protected GameObject ActorStarObj = null;
        protected GameObject ActorLevelObj = null;
        protected GameObject ActorInfoObj = null;

        
        /// <summary>
        /// Assigned in RegisterPanleEvent rather than in the constructor, so they are null until
        /// that method has run.
        /// </summary>
        protected Dropdown dropDwonActorType = null;
        protected Dropdown dropDwonActorStar = null;
        protected Dropdown dropDownActorLevel = null;

        protected GameObject BtnSure = null;
        protected GameObject BtnReset = null;
        protected GameObject SpectBtn = null;
        /// <summary>
        /// Panel, template and label references are public fields, set by the constructor's path
        /// lookups.
        /// </summary>
        public GameObject SpectPanel = null;
        public GameObject SpectPanelClose = null;
        public GameObject SpectTemplate = null;
        public Text SpectLabel = null;
        protected GameObject EquipBtn = null;
        public GameObject EquipPanel = null;
        public GameObject EquipPanelClose = null;
        public GameObject EquipTemplate = null;
        public Text EquipLabel = null;

        /// <summary>
        /// Raised after the root is hidden, by both the confirm and the reset button.
        /// </summary>
        public Action OnClickSureEvent = null;
        protected int m_nDefaultLevelIndex = 0;
    }
}
