/*
 * Fades a black mask object in and out by writing the alpha of its "_Color" shader property
 * through a MaterialPropertyBlock, and can hold it at a fixed partial alpha for a closeup.
 * Initialize must succeed first. The Fade calls and EnableCloseup only set the state, duration and
 * timer. OnUpdate, called by the owner every frame, advances the timer by the frame-sync renderer
 * delta and moves the alpha. Pending means idle; a fade returns to Pending when it ends, and the
 * Closeup state is left only through EnableCloseup(false).
 */
using UnityEngine;
using MMLib;
using FrameSync;

namespace BELVOLOR
{
    public class BlackScreenController
    {
        public enum EState
        {
            Pending,
            FadeInBlack,
            FadeOutBlack,
            Closeup
        }
        protected GameObject m_CameraBlackMaskObj;
        protected Transform m_CameraBlackMaskTrans;
        protected MeshRenderer m_CameraBlackMaskRenderer;

        /// <summary>
        /// Set only once the mask has a MeshRenderer; while false, OnUpdate does nothing and the
        /// enable/disable helpers leave the object alone.
        /// </summary>
        protected bool m_bInit = false;

        protected EState m_State;
        /// <summary>
        /// Fade length, in the same integer units as the renderer delta that m_nTimer accumulates.
        /// </summary>
        protected float m_nDuration;
        protected int m_nTimer;
        protected float m_AlphaRatio;
        /// <summary>
        /// Alpha held while in the Closeup state.
        /// </summary>
        protected float m_CloseupAlpha = 0.7f;

        protected Color m_CurrentColor;
        protected MaterialPropertyBlock m_PropertyBlockColor;
        protected int m_nPropertyColorId;

        public void Initialize(Transform blackMaskTrans)
        {
            if (blackMaskTrans == null)
                return;

            m_CameraBlackMaskTrans = blackMaskTrans;
            m_CameraBlackMaskObj = blackMaskTrans.gameObject;
            m_CameraBlackMaskRenderer = blackMaskTrans.GetComponent<MeshRenderer>();
            // Without a renderer the method stops here and m_bInit stays false, so fades started
            // later never advance.
            if (m_CameraBlackMaskRenderer == null)
                return;
            m_nPropertyColorId = Shader.PropertyToID("_Color");
            m_PropertyBlockColor = new MaterialPropertyBlock();
            // Starting from the renderer's current block keeps any other properties it already
            // carries when UpdateColor writes the block back.
            m_CameraBlackMaskRenderer.GetPropertyBlock(m_PropertyBlockColor);

            m_bInit = true;
            m_State = EState.Pending;

            m_nTimer = 0;
            m_CurrentColor = new Color(0, 0, 0, 1f);

            // The mask starts hidden and fully opaque, ready for a fade or closeup to activate it.
            DisableBlackScreen();
        }
        public void OnUpdate()
        {
            if (m_bInit == false)
                return;

            if (m_State == EState.Pending)
                return;

            // The Closeup state also gets past here, but the switch below has no case for it, so
            // its alpha stays fixed.
            m_nTimer += HUSingleton<FrameSyncManager>.Instance.RendererDelta;
            
            switch (m_State)
            {
                case EState.FadeInBlack:
                    // Linear ramp: with a duration of 500 and a timer of 125 the alpha is 0.25. A
                    // zero duration gives a ratio of infinity on the first positive tick, which
                    // ends the fade at once.
                    m_AlphaRatio = ((float)m_nTimer / m_nDuration);
                    if (m_AlphaRatio >= 1.0f)
                    {
                        //淡入黑色到尽头    
                        m_CurrentColor.a = 1.0f;
                        m_State = EState.Pending;
                    }
                    else
                        m_CurrentColor.a = m_AlphaRatio;

                    UpdateColor();

                    break;
                case EState.FadeOutBlack:
                    // Mirror of the fade-in: at timer 125 of 500 the alpha is 0.75. At or past the
                    // duration the mask is hidden, and its alpha is left at 1.
                    m_AlphaRatio = 1.0f - ((float)m_nTimer / m_nDuration);
                    if (m_AlphaRatio <= 0.0f)
                    {
                        //淡出黑色到尽头    
                        m_CurrentColor.a = 1.0f;
                        m_State = EState.Pending;
                        //将黑幕物体失效
                        DisableBlackScreen();
                    }
                    else
                        m_CurrentColor.a = m_AlphaRatio;

                    UpdateColor();

                    break;
            }
        }
        /// <summary>
        /// Activates the mask without checking m_bInit and paints it fully opaque now; OnUpdate
        /// then ramps the alpha from the first tick. Any running fade or closeup is replaced.
        /// </summary>
        public void FadeInBlackScreen(int nDuration)
        {
            if (m_CameraBlackMaskTrans != null)
                m_CameraBlackMaskTrans.gameObject.SetActive(true);

            m_CurrentColor.a = 1.0f;
            UpdateColor();

            m_State = EState.FadeInBlack;
            m_nDuration = nDuration;
            m_nTimer = 0;
        }
        /// <summary>
        /// Unlike the fade-in, this does not activate the mask, so it only shows on an object that
        /// is already active.
        /// </summary>
        public void FadeOutBlackScreen(int nDuration)
        {
            m_CurrentColor.a = 1.0f;
            UpdateColor();

            m_State = EState.FadeOutBlack;
            m_nDuration = nDuration;
            m_nTimer = 0;
        }
        /// <summary>
        /// Needs m_bInit because the mask object may be null before Initialize has run.
        /// </summary>
        void DisableBlackScreen()
        {
            if (m_bInit && m_CameraBlackMaskObj.activeSelf == true)
                m_CameraBlackMaskObj.SetActive(false);
        }
        public void EnableBlackScreenImmediately()
        {
            if (m_bInit && m_CameraBlackMaskObj.activeSelf == false)
                m_CameraBlackMaskObj.SetActive(true);

            m_CurrentColor.a = 1.0f;
            UpdateColor();
        }
        public void DisableBlackScreenImediately()
        {
            DisableBlackScreen();
        }
        private void UpdateColor()
        {
            if (m_CameraBlackMaskRenderer != null)
            {
                m_PropertyBlockColor.SetColor(m_nPropertyColorId, m_CurrentColor);
                m_CameraBlackMaskRenderer.SetPropertyBlock(m_PropertyBlockColor);
            }
        }

        /// <summary>
        /// Entering closeup only works from Pending, so it never interrupts a fade. Leaving only
        /// works from Closeup, and it hides the mask immediately rather than fading.
        /// </summary>
        public void EnableCloseup(bool bEnable)
        {
            if (bEnable)
            {
                if (m_State == EState.Pending)
                {
                    m_State = EState.Closeup;
                    
                    if (m_bInit && m_CameraBlackMaskObj.activeSelf == false)
                        m_CameraBlackMaskObj.SetActive(true);

                    m_CurrentColor.a = m_CloseupAlpha;
                    UpdateColor();
                }
            }
            else
            {
                if (m_State == EState.Closeup)
                {
                    m_State = EState.Pending;
                    DisableBlackScreenImediately();
                }
            }
        }
    }
}
