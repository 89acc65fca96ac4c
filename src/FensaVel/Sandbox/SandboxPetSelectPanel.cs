/*
 * Drives a pet editing panel. It loads three JSON tables once, fills a template dropdown and a
 * five-entry star dropdown, and writes the user's choices into a shared SandboxPetSelectData. The
 * constructor finds the child objects and loads the tables. RegisterPanleEvent must run next,
 * because it creates the dropdown references and the template-to-index map that RefreshSelectData
 * relies on. Each choice ends in UpdateActorInfo, which derives BaseConfigId from template and
 * star and shows the matching pet image. The sure and reset buttons hide the panel and raise
 * OnClickSureEvent.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using BELVOLOR;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace FensaVel.Sandbox
{
    public class SandboxPetSelectPanel
    {
        #region Const Property

        //角色类型
        protected GameObject ActorTypeObj;

        //角色星级
        protected GameObject ActorStarObj;

        //角色信息
        protected GameObject ActorInfoObj;

        protected GameObject BtnSure;

        protected GameObject BtnReset;

        #endregion
        
        public SandboxPetSelectData Data { get; protected set; }

        /// <summary>
        /// Child objects are looked up by name under root. The talent subpanel shares the same
        /// root. The tables load here so that RegisterPanleEvent can read them.
        /// </summary>
        public SandboxPetSelectPanel(Transform root)
        {
            m_Root = root;
            ActorTypeObj = root.FindComponent<Transform>("ActorType").gameObject;
            ActorStarObj = root.FindComponent<Transform>("ActorStar").gameObject;
            ActorInfoObj = root.FindComponent<Transform>("ActorInfo").gameObject;
            BtnSure = root.FindComponent<Transform>("Sure").gameObject;
            BtnReset = root.FindComponent<Transform>("Cancel").gameObject;
            TalentPanel = new SandboxPetTalentPanel(root);
            LoadConfigData();
        }
        
        
        
        //刷新角色数据
        public void RefreshSelectData(SandboxPetSelectData data)
        {
            // A null argument keeps the current Data. The talent panel receives the same instance,
            // so edits from either panel land in one object.
            if (data == null)
                return;
            Data = data;

            if (TalentPanel != null)
            {
                TalentPanel.Data = data;    
            }
            
            // Assigning value notifies listeners only when it differs from the current one, so the
            // handler is also called directly. An unknown TemplateId maps to option 0 through
            // GetActorTypeIndex.
            dropDwonActorTemplateId.value = GetActorTypeIndex(data.TemplateId);
            OnChooseActorType(dropDwonActorTemplateId.value);

            // By this point RefreshStarOptions, reached through OnChooseActorType, has already
            // moved a star outside 1 to 5 to 1. For example, Star 0 selects option 0, which sets
            // Star to 1, so GetStarIndex finds a match here.
            dropDwonActorStar.value = GetStarIndex(Data.TemplateId, Data.Star);
            OnChooseActorStar(dropDwonActorStar.value);

            UpdateActorInfo();
        }
        #region Config

        private string _petTemplateDataPath = "Assets/Contents/Json/PetTemplateData.txt";

        private List<PetTemplateData> _petTemplateDataList;

        private List<ActorBaseConfigData> _templateConfigDataList;

        private List<PetStarConfigData> _petStarConfigDataList;
        
        /// <summary>
        /// Each table is read and parsed only while its list is still null, so repeated calls reuse
        /// the parsed lists.
        /// </summary>
        public void LoadConfigData()
        {
            if (_petTemplateDataList == null)
            {
                var asset = MMSingleton<ResourceManager>.Instance.LoadConfig(_petTemplateDataPath);
                _petTemplateDataList = MMJsonHelper.LocalJsonToClasses<PetTemplateData>(asset.text);
            }

            if (_templateConfigDataList == null)
            {
                var asset = MMSingleton<ResourceManager>.Instance.LoadConfig("Assets/Contents/Json/ActorBaseConfigData.txt");
                _templateConfigDataList = MMJsonHelper.LocalJsonToClasses<ActorBaseConfigData>(asset.text);   
            }

            if (_petStarConfigDataList == null)
            {
                var asset = MMSingleton<ResourceManager>.Instance.LoadConfig("Assets/Contents/Json/PetStarConfig.txt");
                _petStarConfigDataList = MMJsonHelper.LocalJsonToClasses<PetStarConfigData>(asset.text);   
            }
        }

        #endregion


        public SandboxPetTalentPanel TalentPanel;

        public Action OnClickSureEvent;

        #region Register Panel Event
        
        protected int m_nDefaultLevelIndex = 0;
        
        protected Transform m_Root;

        /// <summary>
        /// Maps a template BaseId to the first dropdown index that shows it; RegisterPanleEvent
        /// fills it.
        /// </summary>
        protected Dictionary<int, int> m_TemplateIDMapDropIndexDict = new Dictionary<int, int>();

        /// <summary>
        /// OnChooseActorStar parses the label, so option index i sets star i + 1.
        /// </summary>
        private List<string> stars = new List<string>
        {
            "1",
            "2",
            "3",
            "4",
            "5"
        };
        
        protected Dropdown dropDwonActorTemplateId;
        
        protected Dropdown dropDwonActorStar;
        

        public void RegisterPanleEvent()
        {
            #region 角色类型下拉框

            if (ActorTypeObj != null)
            {
                var nListCount = _petTemplateDataList.Count;
                List<string> actorTypes = new List<string>();
                m_TemplateIDMapDropIndexDict.Clear();
                for (int i = 0; i < nListCount; ++i)
                {
                    int id = _petTemplateDataList[i].BaseId;
                    // A duplicate BaseId keeps its first index but still adds an option, so
                    // dropdown index i matches list index i.
                    if (!m_TemplateIDMapDropIndexDict.ContainsKey(id))
                        m_TemplateIDMapDropIndexDict.Add(id, i);
                    actorTypes.Add(id.ToString());
                }

                dropDwonActorTemplateId = ActorTypeObj.GetComponent<Dropdown>();
                if (dropDwonActorTemplateId != null)
                {
                    dropDwonActorTemplateId.ClearOptions();
                    dropDwonActorTemplateId.AddOptions(actorTypes);
                    dropDwonActorTemplateId.onValueChanged.AddListener(OnChooseActorType);
                    dropDwonActorTemplateId.value = 0;
                }
            }

            #endregion
            
            #region 角色星级下拉框

            if (ActorStarObj != null)
            {
                dropDwonActorStar = ActorStarObj.GetComponent<Dropdown>();
                if (dropDwonActorStar != null)
                {
                    dropDwonActorStar.ClearOptions();
                    dropDwonActorStar.AddOptions(stars);
                    dropDwonActorStar.onValueChanged.AddListener(OnChooseActorStar);
                }
            }

            #endregion

         
            //确认按钮
            if (BtnSure != null)
            {
                UIEventListener.Get(BtnSure).OnClick = OnClickSureBtn;
            }
            //重置按钮
            if (BtnReset != null)
            {
                UIEventListener.Get(BtnReset).OnClick = OnClickResetBtn;
            }

            if (TalentPanel != null)
            {
                TalentPanel.RegisterPanleEvent();     
            }
            
            UpdateActorInfo();
        }

        //Btn点击重置
        protected void OnClickResetBtn(GameObject sender, PointerEventData eventData)
        {
            m_Root.gameObject.SetActive(false);
            // Data is reset before listeners are notified, so they see zeroed template, star, base
            // id and talents. UpdateActorInfo then derives BaseConfigId from those zero values.
            Data.Reset();
            if (OnClickSureEvent != null)
                OnClickSureEvent();
            UpdateActorInfo();
        }
        
        //Btn 点击确认
        protected void OnClickSureBtn(GameObject sender, PointerEventData eventData)
        {
            m_Root.gameObject.SetActive(false);
            if (OnClickSureEvent != null)
                OnClickSureEvent();
            UpdateActorInfo();
        }

        //刷新角色星級選項
        protected void RefreshStarOptions()
        {
            if (dropDwonActorStar != null)
            {
                dropDwonActorStar.ClearOptions();
                dropDwonActorStar.AddOptions(stars);
                if (Data != null)
                {
                    // A star outside the list, such as 0 after Data.Reset, selects option 0. The
                    // handler call below then sets Data.Star to 1.
                    var index = stars.FindIndex(s => s == Data.Star.ToString());
                    if (index >= 0)
                        dropDwonActorStar.value = index;
                    else
                        dropDwonActorStar.value = 0;
                    OnChooseActorStar(dropDwonActorStar.value);
                }
                // Updates the caption to show the selected option.
                dropDwonActorStar.RefreshShownValue();
            }
            UpdateActorInfo();
        }
        //目標星級在星級列表中的坐標
        private int GetStarIndex(int nConfigID, int nStar)
        {

            var index = stars.FindIndex(s => s == nStar.ToString());
            if (index >= 0)
                return index;

            return -1;
        }
        //等級在等級列表的坐標
        private int GetLevelIndex(int nLevel)
        {
            return SandboxTeamPanel.LevelData.FindIndex((s) => { return s == nLevel.ToString(); });
        }
        private int GetActorTypeIndex(int nConfigID)
        {
            int index = 0;
            // TryGetValue leaves index at 0 when the id is absent, so unknown templates fall back
            // to the first option.
            m_TemplateIDMapDropIndexDict.TryGetValue(nConfigID, out index);
            return index;
        }

        protected void OnChooseActorType(int nIndex)
        {
            if (Data == null)
                return;
            var option = dropDwonActorTemplateId.options[nIndex];
            // Takes the text before the first colon. Options built in RegisterPanleEvent hold only
            // the id, so a label such as "12" parses to 12.
            Data.TemplateId = int.Parse(option.text.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries)[0]);
            RefreshStarOptions();
            UpdateActorInfo();
        }

        //角色星级选择回调方法
        protected void OnChooseActorStar(int nIndex)
        {
            if (Data == null)
                return;
            var drop = dropDwonActorStar;
            // Rejects -1 and other out-of-range indexes, leaving Data.Star unchanged.
            if (nIndex < 0 || nIndex >= drop.options.Count)
                return;
            var option = drop.options[nIndex];
            Data.Star = int.Parse(option.text);
            UpdateActorInfo();
        }

        //更新角色信息UI
        protected void UpdateActorInfo()
        {
            if (ActorInfoObj == null || Data == null)
                return;
            // The derived id is written back into Data, where SandboxPetSelectData.UpdateImage
            // later reads it for its sprite.
            Data.BaseConfigId = GetBaseConfig();

            ActorInfoObj.transform.FindComponent<Image>("Image").sprite = MMSingleton<ResourceManager>.Instance.Load<Sprite>(GetPetImage(Data.BaseConfigId), EUnloadResType.DontAutoUnload, 300);

            ActorInfoObj.transform.FindComponent<Text>("ID").text = "BaseConfigID: " + Data.BaseConfigId;
            ActorInfoObj.transform.FindComponent<Text>("Star").text = "Star: " + Data.Star;
        }

        #endregion

        protected int GetBaseConfig()
        {
            if (Data == null)
                return -1;
            // The chosen star gives a stage index, which picks the id from the template's
            // BaseConfigIdArray. A null from either lookup yields -1, which GetPetImage turns into
            // the empty pet image.
            var starData = _petStarConfigDataList.FindInternal(t => t.PetStar == Data.Star);
            if (starData == null)
                return -1;
            var petTemplateData = _petTemplateDataList.FindInternal(t => t.BaseId == Data.TemplateId);
            if (petTemplateData == null)
                return -1;
            return petTemplateData.BaseConfigIdArray[starData.StageIndex];
        }

        public static string GetPetImage(int nPetId)
        {
            if (nPetId <= 0)
                return "Assets/Contents/UI/Pet/3.18_pet_empty.png";
            // Only the last two decimal digits count. For 20135, 20135 % 100 = 35, giving rank 3
            // and star 5 and a path ending in 3.18_pet_3_5.png.
            int quality = nPetId % 100;
            int rank = quality / 10;
            int star = quality % 10;
            return $"Assets/Contents/UI/Pet/3.18_pet_{rank}_{star}.png";
        }
    }
}
