/*
 * Draws a health bar that follows an entity view in screen space. OnAttachEntity instantiates the
 * bar prefab under the fight UI root's "Level0" node, looks up the owner's "CPHPBar" control point
 * as the anchor, and LoadContent binds the child images and the level and nation widgets. On each
 * OnUpdate while active, the anchor is projected to UGUI space and the HP animation advances.
 * UpdateHPBar records a new target percent, and PlayHPBarAnimation snaps one of two layered fill
 * images (Health or Background) to it while UpdateHPAnimation moves the other one gradually.
 * OnDestroy hides the bar and then releases the instance.
 */
using System;
using UnityEngine.UI;
using UnityEngine;
using TMPro;
using MMLib;
using MMLib.UI;
using FrameSync;


namespace BELVOLOR
{
	public class StatusBar
	{
		/// <summary>
		/// 实体
		/// </summary>
		protected EntityView m_EntityView = null;
		protected GameObject m_GameObject = null;
		protected Transform m_Transform = null;
		protected bool m_bActive = false;

		protected Vector3 m_ScenePos = Vector3.zero;

        /// <summary>
        /// 状态图片
        /// </summary>
        public Image StatusImage = null;
        public Image StatusBigImage = null;
        /// <summary>
        /// 血量
        /// </summary>
        public Image Health = null;
        public Image Background = null;

        public TextMeshProUGUI LevelText = null;
        public Image TinyNationIcon  = null;
        protected bool m_bEnableShowTinyNationIcon = false;

		protected Transform m_CPStatusBar = null;
		protected Transform m_Parent = null;

		/// <summary>
		/// Fill change per unit of FrameSyncManager.RendererDelta: this one drains Background, and
		/// FillMaxAmountSpeed raises Health. With a delta of 16, Background drops by 0.008 per
		/// update, so going from 1.0 to 0.5 takes about 63 updates.
		/// </summary>
		protected const float FillAmountSpeed = 0.0005f;
        protected const float FillMaxAmountSpeed = 0.0007f;

        /// <summary>
        /// The current and previous targets are kept together so that PlayHPBarAnimation can tell
        /// whether HP went up or down.
        /// </summary>
        protected float m_fCurrentPercent = 0;
        protected float m_fLastPercent = 0;

        /// <summary>
        /// Chosen by PlayHPBarAnimation and read every frame by UpdateHPAnimation to pick which
        /// image to animate.
        /// </summary>
        protected bool m_bIncressHP = false;

		protected Transform m_EffectUITrans = null;

		/// <summary>
		/// True only while a prefab instance exists; while it is false, UpdateHPBar does nothing.
		/// </summary>
		protected bool m_bLoaded = false;

		public void OnAttachEntity(EntityView entityView)
		{
			// Without the fight UI root there is no parent for the bar, so nothing is created and
			// the view is not remembered either.
			if (UIManager.Instance.FightUIRoot == null)
			{
				MMLogger.LogError("FightUIRoot 不存在，不创建血条");
				return;
			}
			if (entityView == null)
			{
				MMLogger.LogError("entityView 不存在，不创建血条");
				return;
			}

			m_EntityView = entityView;

			// An empty prefab path leaves m_GameObject null: the view is remembered, but the bar
			// never loads or shows.
			if (!string.IsNullOrEmpty(entityView.StatusBarPrefabPath))
			{
                m_Parent = TransformUtil.FindComponent<Transform>(UIManager.Instance.FightUIRoot, "Level0");
				m_GameObject = ObjectManager.Instance.Instantiate(entityView.StatusBarPrefabPath, m_Parent) as GameObject;
				if (m_GameObject != null)
				{
					m_Transform = m_GameObject.transform;
				}
			}

			m_bLoaded = m_GameObject != null;

			if (m_EntityView.Owner != null)
			{
				// This anchor drives positioning; if it is null, OnUpdate returns before moving
				// the bar.
				m_CPStatusBar = m_EntityView.Owner.GetCPTransform("CPHPBar");
			}

			if (m_GameObject != null)
			{
				LoadContent();
				// Both status images start hidden until a caller shows them.
				ShowStatusImage(false);
				ShowStatusBigImage(false);
			}
		}

		/// <summary>
		/// 获取所需资源
		/// </summary>
		protected virtual void LoadContent()
		{
            StatusImage = TransformUtil.FindComponent<Image>(m_Transform, "StatusImage");
            StatusBigImage = TransformUtil.FindComponent<Image>(m_Transform, "StatusBigImage");
            Health = TransformUtil.FindComponent<Image>(m_Transform, "Health");
            Background = TransformUtil.FindComponent<Image>(m_Transform, "Background");

            LevelText = TransformUtil.FindComponent<TextMeshProUGUI>(m_Transform, "Info/LevelText");
            TinyNationIcon = TransformUtil.FindComponent<Image>(m_Transform, "Info/TinyNationIcon");
            if (m_EntityView.Owner != null)
            {
                this.SetLevel(m_EntityView.Owner.Attr.Level);
                // Negative country values are collapsed to -1 before the cast. The nation icon is
                // allowed only when the resulting type is not HeroCountryType.None.
                HeroCountryType countryType = (HeroCountryType)(m_EntityView.Owner.CountryType >=0 ? m_EntityView.Owner.CountryType : -1);
                m_bEnableShowTinyNationIcon = countryType != HeroCountryType.None;
                this.SetTinyNationIcon(countryType);
            }

			// Container for AddEffectUI; if this child is missing, effects are silently not
			// attached.
			m_EffectUITrans = TransformUtil.FindComponent<Transform>(m_GameObject.transform, "EffectUI");
        }

		public void OnDestroy()
		{
			// The bar is hidden before its instance is released, so the object is already inactive
			// when it goes back to ObjectManager.
			OnDeactive();
			ReleaseAssets();
		}

		protected void ReleaseAssets()
		{
			if(TinyNationIcon != null && TinyNationIcon.sprite != null)
			{
				TinyNationIcon.sprite = null;
			}

            if (m_GameObject != null)
            {
                // Runs before the instance is released. It receives the same transform that
                // AddEffectUI registered effects against with RecordParent.
                HUSingleton<TransformManager>.Instance.CleanChildWhenParentRelease(m_Transform);
                ObjectManager.Instance.ReleaseObject(m_GameObject);
            }

            m_GameObject = null;
            m_Transform = null;

			m_bLoaded = false;
        }

		public void OnActive()
		{
			if(m_GameObject != null && !m_GameObject.activeSelf)
			{
				m_GameObject.SetActive(true);
			}
			
			m_bActive = true;

			// Positions the bar right away so it does not appear for a frame at a stale spot.
			OnUpdate();
		}

		public void OnDeactive()
		{
			if (m_GameObject != null && m_GameObject.activeSelf)
			{
				m_GameObject.SetActive(false);
			}

			m_bActive = false;
		}

		public void ShowStatusBar(bool bShow)
		{
			if (bShow)
			{
				OnActive();
			}
			else
			{
				OnDeactive();
			}
		}

		public void ChangeStatusImage(string strImagePath)
        {
            if(null == StatusImage)
            {
                return;
            }

            // A null or empty path clears the sprite instead of looking one up.
            if (string.IsNullOrEmpty(strImagePath))
            {
                StatusImage.sprite = null;
                return;
            }

            StatusImage.sprite = UISpriteManager.Instance.GetSpriteByPath(strImagePath);
            return;
        }

		public void ShowStatusImage(bool Show)
		{
			if (StatusImage != null && StatusImage.gameObject.activeSelf != Show)
			{
				StatusImage.gameObject.SetActive(Show);
			}
		}

		public void ShowStatusBigImage(bool Show)
		{
			if (StatusBigImage != null && StatusBigImage.gameObject.activeSelf != Show)
			{
				StatusBigImage.gameObject.SetActive(Show);
			}
		}

        public void ShowLevelAndNationIcon(bool bShow)
        {
            if(LevelText != null && LevelText.gameObject.activeSelf != bShow)
            {
                LevelText.gameObject.SetActive(bShow);
            }

            if(TinyNationIcon != null)
            {
                // When the owner has no nation, the icon is forced hidden whatever bShow asks for.
                if(m_bEnableShowTinyNationIcon == false)
                {
                    TinyNationIcon.gameObject.SetActive(false);
                    return;
                }

                if(TinyNationIcon.gameObject.activeSelf != bShow)
                {
                    TinyNationIcon.gameObject.SetActive(bShow);
                }
            }
        }

		/// <summary>
		/// 暂时只支持血条
		/// </summary>
		public void UpdateHPBar(float fPercent, bool useAnimation = true)
        {
			if(!m_bLoaded)
			{
				return;
			}

			// Values outside 0..1 are clamped first; for example, 1.3 becomes 1 and -0.2 becomes
			// 0.
			fPercent = Mathf.Clamp(fPercent, 0, 1);

            // The old target must be saved before it is overwritten, because the direction test
            // compares the two.
            m_fLastPercent = m_fCurrentPercent;
            m_fCurrentPercent = fPercent;

            //播放动画
            PlayHPBarAnimation(fPercent, useAnimation);
        }

        protected virtual void PlayHPBarAnimation(float fPercent, bool useAnimation= true)
        {
            if(useAnimation)
            {
                // For a rise from 0.5 to 0.8, Background snaps to 0.8 and Health climbs in
                // UpdateHPAnimation. For a drop from 0.8 to 0.5, Health snaps to 0.5 and
                // Background drains. An unchanged percent takes the drop branch.
                m_bIncressHP = m_fCurrentPercent > m_fLastPercent;
                if(m_bIncressHP)
                {
                    //血条增加 Background立刻移动到位 Health缓慢动画
                    Background.fillAmount = fPercent;
                }
                else
                {
                    Health.fillAmount = fPercent;
                }
            }
            else
            {
                // Without animation both layers snap, so UpdateHPAnimation finds nothing left to
                // move.
                Background.fillAmount = fPercent;
                Health.fillAmount = fPercent;
            }
        }

        public void SetLevel(int nLevel)
        {
            if(LevelText != null)
            {
                LevelText.text = nLevel.ToString();
            }
        }

        public void SetTinyNationIcon(HeroCountryType countryType)
        {
            if(TinyNationIcon)
            {
                String strIcon = UIUtil.GetColoredNationIconSpriteNameByHeroNation(countryType);
                if(string.IsNullOrEmpty(strIcon) == false)
                {
                    TinyNationIcon.sprite = UISpriteManager.Instance.GetSprite("Hero", strIcon);
                }
            }
        }

		public void OnUpdate()
		{
			if(!m_bActive)
			{
				return;
			}

			// The bar only moves while the view, its GameObject and the bar instance all still
			// exist.
			if(m_EntityView == null || m_EntityView.GameObj == null || m_GameObject == null || m_Transform == null)
			{
				return;
			}

			if (!CameraManager.Instance.IsCameraActive)
				return;

			if (m_CPStatusBar == null)
				return;

			// The anchor is re-projected every frame, so the bar tracks the entity and the camera.
			m_ScenePos = UIManager.Instance.ConvertWorldPos2UGUI(m_CPStatusBar.position);

			m_Transform.position = m_ScenePos;

            UpdateHPAnimation();
		}

        /// <summary>
        /// 血条播放动画
        /// </summary>
        protected virtual void UpdateHPAnimation()
        {
            //血条增加时候播放动态
            if(m_bIncressHP)
            {
                // Step up, then clamp. Without the clamp, the last step could overshoot the
                // target.
                if(Health.fillAmount < m_fCurrentPercent)
                {
                    Health.fillAmount += HUSingleton<FrameSyncManager>.Instance.RendererDelta * FillMaxAmountSpeed;
                }
                if(Health.fillAmount > m_fCurrentPercent)
                {
                    Health.fillAmount = m_fCurrentPercent;
                }
            }
            else
            {
		        // The draining Background shows the lost HP as a trailing band until it reaches
		        // Health's level.
		        if (Background.fillAmount > m_fCurrentPercent)
                {
				    Background.fillAmount -= HUSingleton<FrameSyncManager>.Instance.RendererDelta * FillAmountSpeed;
                }
			    if (Background.fillAmount < m_fCurrentPercent)
			    {
				    Background.fillAmount = m_fCurrentPercent;
			    }
            }
        }

		public void AddEffectUI(EffectUI effectUI)
		{
			if(effectUI == null || effectUI.TransLocal == null || m_EffectUITrans == null)
			{
				return;
			}

			// Registers the effect against the bar root so ReleaseAssets can clean it up, then
			// places it under the EffectUI container at zero offset and unit scale.
			HUSingleton<TransformManager>.Instance.RecordParent(effectUI.TransLocal, m_Transform);
			effectUI.TransLocal.SetParent(m_EffectUITrans);
			effectUI.TransLocal.localPosition = Vector3.zero;
			effectUI.TransLocal.localScale = Vector3.one;
		}
	}
}
