/*
 * Keeps a bound fight panel transform and a halo icon panel. BindPanel reloads only when it gets a
 * different transform. The halo methods show or hide the halo panel, returning early while it is
 * null, and set halo icon sprites, using a default halo sprite when the path is empty.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using MMLib;
using MMLib.UI;
using FrameSync;

namespace BELVOLOR
{
    public class UIFightWnd
    {

        #region UI界面

        protected Transform m_FightPanelTran;   

        #endregion
    

        #region UI绑定面板

        public void BindPanel(Transform panel)
        {
            // Binding the same transform again does nothing, so LoadContent runs once for each
            // distinct panel.
            if (m_FightPanelTran != panel)
            {
                m_FightPanelTran = panel;
                LoadContent();
            }
        }

        protected void LoadContent()
        {
            if (m_FightPanelTran == null)
                return;

          
        }

		#endregion

		#region  光环
		protected Transform m_HaloPanelTran;
		protected Image m_HaloIconEnemy;
		protected Image m_HaloIconHost;

		public void ShowHaloIcon()
		{
			if (m_HaloPanelTran == null)
				return;

			if(!m_HaloPanelTran.gameObject.activeSelf)
				m_HaloPanelTran.gameObject.SetActive(true);
		}

		public void HiddenHaloIcon()
		{
			if (m_HaloPanelTran == null)
				return;

			if (m_HaloPanelTran.gameObject.activeSelf)
				m_HaloPanelTran.gameObject.SetActive(false);
		}

		protected void UpdateHaloIcon(string path, Image image)
		{
			if (image != null)
			{
				// The image's parent object is activated rather than the image itself, so the
				// image must have a parent transform.
				GameObject go = image.transform.parent.gameObject;
				if (!go.activeSelf)
					go.SetActive(true);

				if(string.IsNullOrEmpty(path))
				{
					//图片不存在显示普通光环提示框
					image.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Halo", "16_auro_0");
				}
				else
				{
					image.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(path);
				}
			}
		}
		#endregion

	}
}
