/*
 * Builds a reusable pop-up selection list. The constructor clones a template panel under root and
 * wires its close and reset buttons. Subclasses fill in rows through CreateItemInternal and save
 * selections in the close and reset hooks. CreateItem rebuilds the rows and registers their click
 * handler. Closing hides the panel, runs the subclass save step, then refreshes the summary label.
 * Reset clears the subclass data before it unchecks every row.
 */
using BELVOLOR;
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace FensaVel.Sandbox
{
    /// <summary>
    /// 通用的下拉面板类。Close是隐藏Panel；Reset是本地重置
    /// </summary>
    public class SandboxDropdownPanel
    {
        public GameObject Panel;
        public GameObject PanelClose;
        public GameObject PanelReset;
        public GameObject Template;

        protected bool m_bSignleSelect;
        protected List<Toggle> m_Toggles = new List<Toggle>();
        public SandboxDropdownPanel(Transform root, Transform panel, string selectPanelName, bool bSingle)
        {
            // The clone is made with worldPositionStays true under root and renamed, so several
            // panels can exist side by side. The close button, reset button and row template are
            // looked up inside the clone, and the single-select variant uses the TemplateSingle
            // row.
            var TemplateSelectPanel = TransformUtil.FindComponent<Transform>(root, "TemplateSelectPanel").gameObject;
            Panel = GameObject.Instantiate(TemplateSelectPanel, root, true);
            Panel.name = selectPanelName;
            PanelClose = TransformUtil.FindComponent<Transform>(Panel.transform, "close").gameObject;
            PanelReset = TransformUtil.FindComponent<Transform>(Panel.transform, "reset").gameObject;
            Template = TransformUtil.FindComponent<Transform>(Panel.transform, bSingle? "Viewport/Content/TemplateSingle" : "Viewport/Content/Template").gameObject;

            if (PanelClose != null)
            {
                UIEventListener.Get(PanelClose).OnClick = OnClickCloseBtn;
            }
            if (PanelReset != null)
            {
                UIEventListener.Get(PanelReset).OnClick = OnClickResetBtn;
            }
            m_bSignleSelect = bSingle;
        }

        public void OnClickCloseBtn(GameObject sender, UnityEngine.EventSystems.PointerEventData eventData)
        {
            if (Panel != null)
            {
                Panel.SetActive(false);
            }
            OnClickCloseBtnInternal();
            
            RefreshFortressLabel();
        }

        protected virtual void OnClickCloseBtnInternal()
        {

        }

        protected virtual void OnClickResetBtnInternal()
        {

        }

        public void OnClickResetBtn(GameObject sender, UnityEngine.EventSystems.PointerEventData eventData)
        {
            OnClickResetBtnInternal();

            // Reset runs the subclass hook first and then unchecks every row, so the label
            // refreshed afterwards matches the cleared data.
            Cleanup();
            RefreshFortressLabel();
        }

        public void CreateItem()
        {
            // Without a template no rows can be cloned, so the existing rows are left untouched.
            // Old row objects are destroyed before the list is cleared, so repeated calls do not
            // stack duplicate rows.
            if(Template == null) { return;}
            foreach (var toggle in m_Toggles) {
                GameObject.Destroy(toggle.gameObject);
            }
            m_Toggles.Clear();

            // The list is passed by reference so the subclass appends its new toggles straight
            // into m_Toggles. The handler registration that follows covers exactly the toggles in
            // that list.
            CreateItemInternal(ref m_Toggles);

            RegisterToggleEvent();

            RefreshFortressLabel();
        }

        protected void RegisterToggleEvent()
        {
            foreach (var toggle in m_Toggles)
            {
                UIEventListener.Get(toggle.gameObject).OnClick = OnClickToggle;
            }
        }

        protected virtual void OnClickToggle(GameObject obj, UnityEngine.EventSystems.PointerEventData eventData)
        {
        }

        protected virtual void CreateItemInternal(ref List<Toggle> toggles)
        {
        }

        /// <summary>
        /// This only unchecks rows. A selection a subclass has already saved stays until its own
        /// close or reset hook changes it.
        /// </summary>
        protected void Cleanup()
        {
            foreach (var PairData in m_Toggles)
            {
                PairData.isOn = false;
            }
        }

        protected virtual void RefreshFortressLabel()
        {

        }
    }
}
