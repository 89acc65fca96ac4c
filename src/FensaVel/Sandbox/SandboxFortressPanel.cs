/*
 * Lets the user pick several fortress skills from the skill config. Rows are built from SkillData
 * entries whose id passes IsFortressSkill. Opening through FortressBtn re-checks the rows that
 * match FortressList, closing rewrites FortressList from the checked rows, and reset empties it.
 * FortressList is the saved selection: the button label shows it, and GenFortress turns it into
 * skill info templates.
 */
using BELVOLOR;
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace FensaVel.Sandbox
{
    public class SandboxFortressPanel: SandboxDropdownPanel
    {
        protected GameObject FortressBtn;
        public Text FortressLabel;

        /// <summary>
        /// Maps each row's toggle back to its skill entry, so checked rows can be turned into ids
        /// and ids back into checked rows.
        /// </summary>
        protected Dictionary<Toggle, SkillData> m_FortressSkillToggles = new Dictionary<Toggle, SkillData>();

        public List<int> FortressList = new List<int>();
        /// <summary>
        /// The base constructor runs first and sets Template, which CreateItem at the end of this
        /// constructor needs. FortressBtn is searched under configPanel, not under root.
        /// </summary>
        public SandboxFortressPanel(Transform root, Transform panel, string selectPanelName, Transform configPanel) : base(root, panel, selectPanelName, false)
        {
            FortressBtn = TransformUtil.FindComponent<Transform>(configPanel, "FortressBtn").gameObject;
            FortressLabel = TransformUtil.FindComponent<Text>(FortressBtn.transform, "Label");

            if (FortressBtn != null)
            {
                UIEventListener.Get(FortressBtn).OnClick = OnClickFortressBtn;
            }
            

            CreateItem();
        }
        public void OnClickFortressBtn(GameObject sender, UnityEngine.EventSystems.PointerEventData eventData)
        {
            if (Panel != null)
            {
                Panel.SetActive(true);
            }
            // Uncheck all rows, then check every row whose skill id appears in FortressList, so
            // toggling left unsaved from an earlier opening is discarded. If the config holds the
            // same skill id twice, both rows are checked.
            Cleanup();

            foreach (var FortressId in FortressList)
            {
                foreach (var PairData in m_FortressSkillToggles)
                {
                    if (PairData.Value.SkillId == FortressId)
                    {
                        PairData.Key.isOn = true;
                    }
                }
            }
            RefreshFortressLabel();
        }

        protected override void OnClickCloseBtnInternal()
        {
            // The list is rebuilt from scratch in dictionary order, so the saved order follows row
            // creation, not click order.
            FortressList.Clear();
            foreach (var PairData in m_FortressSkillToggles)
            {
                if (PairData.Key.isOn)
                {
                    FortressList.Add(PairData.Value.SkillId);
                }
            }
        }

        protected override void OnClickResetBtnInternal()
        {
            FortressList.Clear();
        }

        protected override void CreateItemInternal(ref List<Toggle> toggles)
        {
            m_FortressSkillToggles.Clear();
            string skillJsontext = ResourceManager.Instance.LoadConfig("Assets/Contents/Json/SkillData.txt").text;
            List<SkillData> skillDatas = MMJsonHelper.LocalJsonToClasses<SkillData>(skillJsontext);

            List<SkillData> orderedDatas = new List<SkillData>();
            foreach (var data in skillDatas)
            {
                // Only ids strictly between 3000 and 5000 pass, so 3000 and 5000 themselves are
                // skipped.
                if (IsFortressSkill(data.SkillId))
                {
                    orderedDatas.Add(data);
                }
            }

            foreach (var data in orderedDatas)
            {
                GameObject itemCopy = GameObject.Instantiate(Template);
                // SetParent keeps the world position by default, so the local position, rotation
                // and scale are reset afterwards to place the row like its siblings in the
                // template's content.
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
                var toggle = itemCopy.GetComponent<Toggle>();
                m_FortressSkillToggles.Add(toggle, data);

                toggles.Add(toggle);
            }
        }

        protected override void RefreshFortressLabel()
        {
            // Example: FortressList holding 3001 and 4002 gives "3001; 4002; " with the trailing
            // separator kept. An empty list leaves the string empty, and the label shows "None".
            string str = string.Empty;
            if (FortressList != null)
            {
                foreach (var item in FortressList)
                {
                    str = str + item + "; ";
                }
            }
            if(string.IsNullOrEmpty(str))
                str = "None";
            if (FortressLabel != null)
            {
                FortressLabel.text = str;
            }
            
        }

        public bool IsFortressSkill(int SkillId)
        {
            return SkillId > 3000 && SkillId < 5000;
        }

        public ISkillInfo[] GenFortress()
        {
            // Looks up one template per id, in FortressList order. An empty list returns an empty
            // array.
            List<ISkillInfo> skillInfos = new List<ISkillInfo>();
            foreach (var item in FortressList)
            {
                var skill = HUSingleton<SkillManager>.Instance.GetSkillInfoTemplate(item);
                skillInfos.Add(skill);
            }
            return skillInfos.ToArray();
        }
    }
}
