/*
 * Drives a boss health bar made of several stacked strips on top of the base StatusBar.
 * PlayHPBarAnimation decodes the incoming percent into a strip count and the fill of the current
 * strip. It updates the count label, calls ChangeHPBarColor when the strip count changes, and sets
 * the target fills. UpdateHPAnimation is then called per frame to move the animated image toward
 * that target by RendererDelta times a speed, clamping any overshoot.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using MMLib;
using MMLib.UI;
using FrameSync;
using TMPro;

namespace  BELVOLOR
{
    /// <summary>
    /// 血条管理类,HUD和战斗结算时使用该类控制血条显示
    /// </summary>
    public class StatusBar_SpecialBoss : StatusBar
    {
        // Sprite atlas names.
        enum ENUI_ATLAS { Fight9 }

        /// <summary>
        /// Sprite names for the strips, picked by strip count modulo the array length (5 entries).
        /// </summary>
        private static readonly string[] BOSS_STRIPS_SPRITE_NAME = 
        { 
            "9_BossStrip_1_2","9_BossStrip_1_3","9_BossStrip_1_4","9_BossStrip_1_5","9_BossStrip_1_6"
        };

        /// <summary>
        /// The strip count and the current-strip fill are kept together with their previous values
        /// so a call can detect a strip change.
        /// </summary>
        protected int m_nLastRemainHPStrip;//上一次剩余的血条idx
        protected int m_nRemainHPStrip;//记录血量
        protected int m_nMaxHPStrip;
        protected float m_fCurrentStripPercent;//当前条血量
        protected float m_fLastStripPercent;
        private Image m_NextHelath;//下一条血

        private TextMeshProUGUI m_Strip;//显示有多少条血


        /// <summary>
        /// Looks up the extra "NextHealth" image and "Strip" label under the bar's GameObject after
        /// the base content is loaded.
        /// </summary>
        protected override void LoadContent()
        {
            base.LoadContent();

            m_NextHelath = TransformUtil.FindComponent<Image>(m_GameObject.transform, "NextHealth");
            m_Strip = TransformUtil.FindComponent<TextMeshProUGUI>(m_GameObject.transform, "Strip");
        }

        /// <summary>
        /// 更新血条
        /// </summary>
        /// <param name="fPercent">剩余血量比</param>
        /// <param name="useAnimation">是否使用表现</param>
        protected override void PlayHPBarAnimation(float fPercent, bool useAnimation = true)
        {
            //fPercent的小数点前2位为血条索引,小数点+2位为单条血剩余量
            fPercent = MathUtility.Round5Float(fPercent);

            // The integer part of fPercent * 100 counts full strips and the remainder is the
            // current strip's fill. For example, 0.0375 gives 3.75, so iFixInt is 3, the strip
            // fill is 0.75, and 4 strips are shown.
            int iFixInt = (int)(fPercent * 100);

            //记录上一次的血量
            m_fLastStripPercent = m_fCurrentStripPercent;

            //当前血条的血量
            m_fCurrentStripPercent = ((fPercent * 100) - iFixInt);
            int iCurrentHPpercent = (int)(m_fCurrentStripPercent * 100);
            //记录上一次的血条索引值
            m_nLastRemainHPStrip = m_nRemainHPStrip;
            // A remainder that truncates to 0 with health left means the top strip is exactly
            // full. For example, 2.00 shows 2 strips with the top one at fill 1 rather than 3
            // strips with an empty top.
            if (iCurrentHPpercent == 0 && fPercent > 0)
            {
                m_fCurrentStripPercent = 1;
                m_nRemainHPStrip = iFixInt;
            }
            else
            {
                m_nRemainHPStrip = iFixInt + 1;
            }
            //显示血条数量的N+的样式
            if (m_nRemainHPStrip > 1)
            {
                // The count label appears only when more than one strip remains; a single strip
                // shows no number.
                m_Strip.text = m_nRemainHPStrip.ToString();
            }
            else
            {
                m_Strip.text = string.Empty; 
            }

            // The direction comes from the base class's overall percents, not from the per-strip
            // values computed above.
            m_bIncressHP = m_fCurrentPercent > m_fLastPercent;

            //除了同等血量变动,需要更换图片
            if (m_nRemainHPStrip != this.m_nLastRemainHPStrip)
            {
                // Called only when the strip count changes. It swaps sprites and resets both fills
                // to empty or full before the new target fill is applied below.
                ChangeHPBarColor();
            }

            //剩余血量小数表现
            if (useAnimation)
            {
                // When rising, Background jumps to the target and Health grows toward it in
                // UpdateHPAnimation. When falling, Health drops at once and Background trails
                // down.
                if (m_bIncressHP)
                {
                    Background.fillAmount = m_fCurrentStripPercent;
                }
                else
                {
                    Health.fillAmount = m_fCurrentStripPercent;
                }
            }
            else
            {   //没有动画直接设置
                // Both images are set to the same target, so UpdateHPAnimation has nothing left to
                // move.
                Background.fillAmount = m_fCurrentStripPercent;
                Health.fillAmount = m_fCurrentStripPercent;
            }
        }

        /// <summary>
        /// 更换血条
        /// </summary>
        private void ChangeHPBarColor()
        {
            //boss的血条颜色分布,数量上限为5
            int iColorIdx = m_nRemainHPStrip % BOSS_STRIPS_SPRITE_NAME.Length;

            // For example, 7 strips gives index 2. Only a negative strip count fails this check
            // and is logged instead.
            if (iColorIdx >= 0 )
            {
                Health.sprite = UISpriteManager.Instance.GetSprite(ENUI_ATLAS.Fight9.ToString(), BOSS_STRIPS_SPRITE_NAME[iColorIdx]);
                Background.sprite = UISpriteManager.Instance.GetSprite(ENUI_ATLAS.Fight9.ToString(), BOSS_STRIPS_SPRITE_NAME[iColorIdx]);
                if (m_nRemainHPStrip > 1)
                {
                    // The next-strip image shows the previous sprite in the array, wrapping to the
                    // last entry when the index is 0, so adjacent strips differ in colour.
                    if (iColorIdx == 0)
                    {
                        m_NextHelath.sprite = UISpriteManager.Instance.GetSprite(ENUI_ATLAS.Fight9.ToString(), BOSS_STRIPS_SPRITE_NAME[BOSS_STRIPS_SPRITE_NAME.Length-1]);
                    }
                    else
                    {
                        m_NextHelath.sprite = UISpriteManager.Instance.GetSprite(ENUI_ATLAS.Fight9.ToString(), BOSS_STRIPS_SPRITE_NAME[iColorIdx-1]);
                    }

                    m_NextHelath.fillAmount = 1;
                }
                else
                {
                    m_NextHelath.fillAmount = 0;
                }
            }
            else
            {
                MMLogger.LogError("boss 血条索引出错: " + m_nRemainHPStrip);
            }

            // When rising, a new strip starts empty and fills up; when falling, it starts full and
            // drains.
            if (m_bIncressHP)
            {
                Health.fillAmount = 0;
                Background.fillAmount = 0;
            }
            else
            {
                Health.fillAmount = 1;
                Background.fillAmount = 1;
            }
        }

        //执行动画时的血条百分比特效
        protected override void UpdateHPAnimation()
        {
            // The image that was not set immediately in PlayHPBarAnimation moves each frame by
            // RendererDelta times its speed, then is clamped so it stops at the target.
            if (m_bIncressHP)
            {
                if (Health.fillAmount < m_fCurrentStripPercent)
                {
                    Health.fillAmount += HUSingleton<FrameSyncManager>.Instance.RendererDelta * FillMaxAmountSpeed;
                }

                if (Health.fillAmount > m_fCurrentStripPercent)
                {
                    Health.fillAmount = m_fCurrentStripPercent;
                }
            }
            else
            {
                if (Background.fillAmount > m_fCurrentStripPercent)
                {
                    Background.fillAmount -= HUSingleton<FrameSyncManager>.Instance.RendererDelta * FillAmountSpeed;
                }

                if (Background.fillAmount < m_fCurrentStripPercent)
                {
                    Background.fillAmount = m_fCurrentStripPercent;
                }
            }
        }
        
    }

}
