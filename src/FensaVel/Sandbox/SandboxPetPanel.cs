/*
 * Single-choice pet picker for the sandbox. Rows come from ActorBaseConfigData entries, ordered by
 * SandboxWnd.SortBaseActorData and then filtered by IsValid. Clicking a row unchecks all rows and
 * makes that row's id the only entry in Values. Closing rebuilds Values from the checked rows and
 * refreshes the pet image on PetBtn, and reset empties Values. GetPetId reads the first entry, and
 * 0 means no pet.
 */
using BELVOLOR;
using MMLib;
using MMLib.UI;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace FensaVel.Sandbox
{
    public class SandboxPetPanel : SandboxDropdownPanel
    {
        protected GameObject PetBtn;
        public Text FortressLabel;
        protected Image PetImage;

        /// <summary>
        /// Links each row toggle to its actor config, so selections turn into ConfigId values and
        /// back.
        /// </summary>
        protected Dictionary<Toggle, ActorBaseConfigData> m_ToggleMapDatas = new Dictionary<Toggle, ActorBaseConfigData>();

        /// <summary>
        /// This is the saved pet selection, and GetPetId only reads its first entry.
        /// </summary>
        public List<int> Values = new List<int>();
        public SandboxPetPanel(Transform root, Transform panel, string selectPanelName):base(root, panel, selectPanelName, true)
        {
            // The constructor ends with RefreshImage. Values is still empty at that point, so the
            // no-pet sprite is loaded.
            PetBtn = TransformUtil.FindComponent<Transform>(panel, "PetBtn").gameObject;
            PetImage = TransformUtil.FindComponent<Image>(PetBtn.transform, "Image");

            if (PetBtn != null)
            {
                UIEventListener.Get(PetBtn).OnClick = OnClickOpenBtn;
            }

            CreateItem();
            RefreshImage();
        }
        public void OnClickOpenBtn(GameObject sender, UnityEngine.EventSystems.PointerEventData eventData)
        {
            if (Panel != null)
            {
                Panel.SetActive(true);
            }
            // Re-checks only the rows that match Values. Without the Cleanup before it, a row
            // toggled but not saved last time would stay checked.
            Cleanup();

            foreach (var petId in Values)
            {
                foreach (var PairData in m_ToggleMapDatas)
                {
                    if (PairData.Value.ConfigId == petId)
                    {
                        PairData.Key.isOn = true;
                    }
                }
            }
        }

        protected override void OnClickCloseBtnInternal()
        {
            Values.Clear();
            foreach (var PairData in m_ToggleMapDatas)
            {
                if (PairData.Key.isOn)
                {
                    Values.Add(PairData.Value.ConfigId);
                }
            }

            // The image is refreshed here, after Values has been rebuilt from the checked rows.
            RefreshImage();
        }

        protected override void OnClickResetBtnInternal()
        {
            Values.Clear();
        }

        protected override void CreateItemInternal(ref List<Toggle> toggles)
        {
            m_ToggleMapDatas.Clear();
            string actorBaseJsontext = ResourceManager.Instance.LoadConfig("Assets/Contents/Json/ActorBaseConfigData.txt").text;
            List<ActorBaseConfigData> actorBaseConfigDatas = MMJsonHelper.LocalJsonToClasses<ActorBaseConfigData>(actorBaseJsontext);
            SandboxWnd.SortBaseActorData(ref actorBaseConfigDatas);

            List<ActorBaseConfigData> orderedDatas = new List<ActorBaseConfigData>();
            foreach (var data in actorBaseConfigDatas)
            {
                // Kept when ConfigId is strictly between 20000 and 30000, in the order left by
                // SortBaseActorData.
                if (IsValid(data.ConfigId))
                {
                    orderedDatas.Add(data);
                }
            }

            foreach (var data in orderedDatas)
            {
                GameObject itemCopy = GameObject.Instantiate(Template);
                itemCopy.transform.SetParent(Template.transform.parent);
                itemCopy.transform.localPosition = Vector3.zero;
                itemCopy.transform.localRotation = Quaternion.identity;
                itemCopy.transform.localScale = Vector3.one;
                itemCopy.name = data.ConfigId + "_" + data.RefName;
                itemCopy.SetActive(true);

                Text label = itemCopy.transform.Find("Label").GetComponent<Text>();
                if (label != null)
                {
                    label.text = data.ConfigId + "_" + data.RefName;
                }
                Toggle toggle = itemCopy.GetComponent<Toggle>();
               
                m_ToggleMapDatas.Add(toggle, data);
                toggles.Add(toggle);
            }
        }

        public bool IsValid(int id)
        {
            return id > 20000 && id < 30000;
        }

        protected override void OnClickToggle(GameObject obj, UnityEngine.EventSystems.PointerEventData eventData)
        {
            // Clearing every row and Values first keeps the choice to one pet. The loop then
            // checks the clicked row and records its ConfigId. A click on an object that is not in
            // the dictionary leaves nothing selected.
            Cleanup();
            Values.Clear();

            Toggle toggle = obj.GetComponent<Toggle>();
            foreach (var PairData in m_ToggleMapDatas)
            {
                if(PairData.Key == toggle)
                {
                    toggle.isOn = true;
                    Values.Add(PairData.Value.ConfigId);
                }
            }
        }

        public int GetPetId()
        {
            // Returns 0 for an empty selection, which GetPetImage maps to the no-pet sprite.
            if (Values.Count <= 0)
                return 0;
            else
                return Values[0];
        }

        protected void RefreshImage()
        {
            string resPath = GetPetImage(GetPetId());
            if (PetImage != null)
            {
                PetImage.sprite = ResourceManager.Instance.Load<Sprite>(resPath);
            }
        }

        public static string GetPetImage(int nPetId)
        {
            if (nPetId <= 0)
            {
                return "Assets/Contents/UI/Pet/3.18_pet_nothing.png";
            }
            else
            {
                // Only the last two decimal digits of the id pick the file. Example: 20013 gives
                // tmpId 13, BigId 1 and SmallId 3, so the path ends in _1_3.png. Ids 20113 and
                // 20013 share that image.
                int tmpId = nPetId % 100;
                int BigId = tmpId / 10;
                int SmallId = tmpId % 10;
                return "Assets/Contents/UI/Pet/3.18_pet_" + BigId + "_" + SmallId + ".png";
            }
        }
    }
}
