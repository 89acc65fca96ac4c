/*
 * Edits the talent skill ids of a SandboxPetSelectData through a multi-select list, without
 * deriving from the dropdown base class. The constructor only finds the controls under root.
 * RegisterPanleEvent then wires the open and close buttons and builds one row per SkillData entry
 * that passes IsValid. Opening checks the rows that match Data.TalentSkillIDs, and closing writes
 * the checked ids back into that list, so Data must be assigned before either button is clicked.
 */
using BELVOLOR;
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace FensaVel.Sandbox
{
    public class SandboxPetTalentPanel
    {
        public GameObject OpenBtn;
        public GameObject Panel;
        public GameObject PanelClose;
        public GameObject Template;
        public Text Label;

        /// <summary>
        /// The close handler clears and refills this object's TalentSkillIDs list in place, so
        /// anything holding the same list sees the new selection.
        /// </summary>
        public SandboxPetSelectData Data { get; set; }

        protected Dictionary<Toggle, SkillData> m_TalentSkillToggles = new Dictionary<Toggle, SkillData>();

        public SandboxPetTalentPanel(Transform root)
        {
            // The panel, its close button and its row template are existing children of root, not
            // clones, so these paths must match the scene hierarchy.
            OpenBtn = TransformUtil.FindComponent<Transform>(root, "TalentBtn").gameObject;
            Label = TransformUtil.FindComponent<Text>(OpenBtn.transform, "Label");
            Panel = TransformUtil.FindComponent<Transform>(root, "TalentPanel").gameObject;
            PanelClose = TransformUtil.FindComponent<Transform>(root, "TalentPanel/close").gameObject;
            Template = TransformUtil.FindComponent<Transform>(root, "TalentPanel/Viewport/Content/Template").gameObject;
        }

        public void RegisterPanleEvent()
        {
            if (OpenBtn != null)
            {
                UIEventListener.Get(OpenBtn).OnClick = OnClickOpenBtn;
            }
            if (PanelClose != null)
            {
                UIEventListener.Get(PanelClose).OnClick = OnClickSpectCloseBtn;
            }
            // The rows are built here, not in the constructor, so no rows exist until this method
            // is called.
            CreateTalentItem();
        }
        public void OnClickOpenBtn(GameObject sender, UnityEngine.EventSystems.PointerEventData eventData)
        {
            if (Panel != null)
            {
                Panel.SetActive(true);
            }
            // Unchecking first resets rows toggled during an earlier opening that do not match the
            // saved ids. If the config holds a skill id twice, both rows get checked.
            UnequipAll();

            foreach (var talent in Data.TalentSkillIDs)
            {
                foreach (var PairData in m_TalentSkillToggles)
                {
                    if (PairData.Value.SkillId == talent)
                    {
                        PairData.Key.isOn = true;
                    }
                }
            }
            RefreshLabel();
        }

        public void OnClickSpectCloseBtn(GameObject sender, UnityEngine.EventSystems.PointerEventData eventData)
        {
            if (Panel != null)
            {
                Panel.SetActive(false);
            }
            // The list is rebuilt in dictionary order from the checked rows. Closing the panel is
            // the only step that saves the selection, since this panel has no reset button.
            Data.TalentSkillIDs.Clear();
            foreach (var PairData in m_TalentSkillToggles)
            {
                if (PairData.Key.isOn)
                {
                    Data.TalentSkillIDs.Add(PairData.Value.SkillId);
                }
            }

            RefreshLabel();
        }

        public void CreateTalentItem()
        {
            if(Template == null) { return;}
            // Rows from an earlier call are destroyed before rebuilding, so calling
            // RegisterPanleEvent again does not duplicate them. Row clicks get no handler here,
            // unlike in the dropdown panels.
            foreach (var talentToggle in m_TalentSkillToggles) {
                GameObject.Destroy(talentToggle.Key.gameObject);
            }
            m_TalentSkillToggles.Clear();

            string skillJsontext = ResourceManager.Instance.LoadConfig("Assets/Contents/Json/SkillData.txt").text;
            List<SkillData> skillDatas = MMJsonHelper.LocalJsonToClasses<SkillData>(skillJsontext);

            List<SkillData> orderedDatas = new List<SkillData>();
            foreach (var data in skillDatas)
            {
                // Only ids strictly between 5000 and 6000 count as talents.
                if (IsValid(data.SkillId))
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
                itemCopy.name = data.SkillId + "_" + data.RefName;
                itemCopy.SetActive(true);
                
                Text label = itemCopy.transform.Find("Label").GetComponent<Text>();
                if (label != null)
                {
                    label.text = data.SkillId + "_" + data.RefName;
                }
                Toggle toggle = itemCopy.GetComponent<Toggle>();
               
                m_TalentSkillToggles.Add(toggle, data);
            }
            // Refreshing here fills the label before the panel is first opened. With Data unset,
            // it reads "None".
            RefreshLabel();
        }

        public bool IsValid(int SkillId)
        {
            return SkillId > 5000 && SkillId < 6000;
        }

        public void UnequipAll()
        {
            foreach (var PairData in m_TalentSkillToggles)
            {
                PairData.Key.isOn = false;
            }
        }

        public void RefreshLabel()
        {
            // Example: TalentSkillIDs holding 5001 and 5002 gives "5001; 5002; ". An empty list or
            // a null Data gives "None".
            string str = string.Empty;
            if (Data != null)
            {
                foreach (var item in Data.TalentSkillIDs)
                {
                    str = str + item + "; ";
                }
            }
                
            if (string.IsNullOrEmpty(str))
                str = "None";
            if (Label != null)
            {
                Label.text = str;
            }

        }
    }
}
