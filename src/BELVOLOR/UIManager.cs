/*
 * Builds and drives the in-battle UI layer. Initialize finds the UI and world cameras and creates
 * the fight UI root under the "InGame" object. It then sets up the floating StatusText pool, binds
 * the fight window and records the parent's z depth. OnUpdate ticks the floating text unless the
 * game manager says to skip resource work. PopUpHPStatus and PopUpStatusText pick colour, size,
 * speed and motion for numbers and hand them to StatusText.CreateText. The m_bIsInitialize flag
 * makes Initialize and Terminate no-ops when repeated, and makes the popups return early before
 * setup.
 */
using UnityEngine;
using UnityEngine.UI;
using BELVOLOR;
using MMLib;

namespace BELVOLOR
{
    public class UIManager : HUSingleton<UIManager> 
    {
        public Camera UICamera;            // UGUI相机
        public Camera WorldCamera;         // 3D相机

        public Transform FightUIRoot;       //战斗UI根节点

        public UIFightWnd FightWnd { get; private set; }

        //扣血信息
        public StatusText StatusText;

        /// <summary>
        /// Z depth of the InGame parent, captured in Initialize; both conversion methods overwrite
        /// z with it so converted points sit on the UI plane.
        /// </summary>
        private float m_fDepthZ = 0;
        protected bool m_bIsInitialize = false;

        #region Main functions
        public void Initialize()
        {
            // Without this guard a second call would instantiate another fight UI root and build
            // another StatusText over it.
            if (m_bIsInitialize == true)
                return;


            //相机
            UICamera = GameObject.Find("UICamera").transform.GetComponent<Camera>();

            GameObject CameraRoot = GameObject.Find("CameraRoot");
            WorldCamera = CameraRoot.transform.Find("MainCamera").GetComponent<Camera>();

            Transform UIParent = GameObject.Find("InGame").transform;
            FightUIRoot = ObjectManager.Instance.Instantiate("Assets/Contents/Prefab/UI/FightUIRoot.prefab", UIParent, 300.0f).transform;

            // The floating text is hosted under the root's "StatusText" child, so it must be
            // created after the root is instantiated.
            Transform StatusTextRoot = FightUIRoot.Find("StatusText");
            StatusText = new StatusText(StatusTextRoot);
            StatusText.PreloadResource(20);

            m_fDepthZ = UIParent.position.z;

            FightWnd = new UIFightWnd();
            FightWnd.BindPanel(TransformUtil.FindComponent<Transform>(FightUIRoot, "FightPanel"));


            m_bIsInitialize = true;
        }

        public void Terminate()
        {
            if (m_bIsInitialize == false)
                return;

            if (StatusText != null)
            {
                StatusText.OnDestroy();
                StatusText = null;
            }

            // Released through ObjectManager to pair with the ObjectManager.Instantiate in
            // Initialize; FightWnd is left as is.
            if (FightUIRoot != null)
            {
                ObjectManager.Instance.ReleaseObject(FightUIRoot.gameObject);
                FightUIRoot = null;
            }
            m_bIsInitialize = false;
        }

        public void OnUpdate()
        {
            // While the game manager reports that resource loading should be ignored, floating
            // text is not advanced.
            if (GameManager.Instance.ShouldIgnoreLoadRes())
                return;

            //飘字
            if (StatusText != null)
            {
                StatusText.OnUpdate();
            }
        }
        #endregion

        #region other function
        public Vector3 ConvertWorldPos2UGUI(Vector3 worldPosition)
        {
            // Before Initialize assigns the cameras this returns Vector3.zero instead of throwing.
            if (WorldCamera == null || UICamera == null)
                return Vector3.zero;

            // Maps through viewport space: the 3D camera gives 0..1 coordinates, and the UI camera
            // turns them back into a world point. For example, a unit at the centre of the 3D view
            // gives (0.5, 0.5, d) and lands at the centre of the UI camera's view, with z then
            // replaced by m_fDepthZ.
            var vPointInFrustum = WorldCamera.WorldToViewportPoint(worldPosition);
            var wp = UICamera.ViewportToWorldPoint(vPointInFrustum);
            wp.z = m_fDepthZ;
            return wp;
        }

        public Vector3 ConvertScenePos2GUI(Vector3 screenPoint) 
        {
            // The argument goes straight to ViewportToWorldPoint, so callers must pass viewport
            // (0..1) coordinates; UICamera is not null-checked here.
            screenPoint = UICamera.ViewportToWorldPoint(screenPoint);
            screenPoint.z = m_fDepthZ;
            return screenPoint;
        }

        // 显示玩家HP状态
        public void PopUpHPStatus(Actor caster, Actor target, int nHurtValue, EHurtBy ehurtBy, EHurtType hurtType)
        {
            if (m_bIsInitialize == false)
                return;


            if (GameManager.Instance.ShouldIgnoreLoadRes())
                return;


            // 若为伤害
            if (hurtType == EHurtType.PhysicalDamage || hurtType == EHurtType.MagicDamage)
            {
                // Damage is shown negated, e.g. 150 becomes "-150"; every hurt type other than the
                // two damage types falls to the heal branch below.
                var strValue = (-nHurtValue).ToString();

                // 若来自BUFF的伤害
                if (ehurtBy == EHurtBy.Buff)
                {
                    var colorDamage = (hurtType == EHurtType.MagicDamage) ? MMColor.COLOR_MAGIC_HURT : MMColor.COLOR_ATTACK_HURT;
                    HUSingleton<UIManager>.Instance.StatusText.CreateText(strValue, target, colorDamage, 35, 0.5f, 0.2f, 0.8f, ETextMoveType.Up);
                }
                else
                {
                    var eMoveType = ETextMoveType.LeftParabola;
                    // The text arcs away from the attacker: a caster with smaller x than the
                    // target gives a right parabola, otherwise, equal x included, a left one.
                    if (caster.Position.x < target.Position.x) //invoker在左边
                    {
                        eMoveType = ETextMoveType.RightParaola;
                    }

                    // 严格的说来源应该是来自Buff，这个改动是为了打Boss用的，在趋向BUFF机制的一段时间内可以保留这个样子
                    if (ehurtBy == EHurtBy.Attack)
                    {
                        HUSingleton<UIManager>.Instance.StatusText.CreateText(strValue, target, MMColor.COLOR_ATTACK_HURT, 35, 0.2f, 1.3f, 0.8f, eMoveType);
                    }
                    else if (ehurtBy == EHurtBy.AttackCrit || ehurtBy == EHurtBy.SkillCrit)
                    {
                        // Crits use a bigger font (50), a faster start (2.0) with negative
                        // acceleration (-1.0) and a longer life (1.0) than normal hits.
                        HUSingleton<UIManager>.Instance.StatusText.CreateText(strValue, target, MMColor.COLOR_CRTICAL, 50, 2.0f, -1.0f, 1.0f, eMoveType);
                    }
                    else
                    {
                        var colorDamage = (hurtType == EHurtType.MagicDamage) ? MMColor.COLOR_MAGIC_HURT : MMColor.COLOR_ATTACK_HURT;
                        HUSingleton<UIManager>.Instance.StatusText.CreateText(strValue, target, colorDamage, 35, 0.2f, 1.3f, 0.8f, eMoveType);
                    }
                }
            }
            //回血
            else
            {
                // Heals are prefixed with a plus and a space, e.g. 30 becomes "+ 30", and always
                // rise straight up.
                string strValue = "+ " + nHurtValue.ToString();
                HUSingleton<UIManager>.Instance.StatusText.CreateText(strValue, target, MMColor.COLOR_ADD_HP, 35, 0.5f, 0.2f, 0.8f, ETextMoveType.Up);
            }
        }

        // 显示字体
        public TextEntity PopUpStatusText(Actor target, string strValue, Color color, int nFontSize = 40, float fSpeed = 0.5f, float fAcceleration = 0.2f,
                                            float duration = 0.8f, ETextMoveType moveType = ETextMoveType.Up,
                                            int size = 0, float delay = 0f, float stay = 0f, float fadeScale = 0f, float traceScale = 0f, ETextMoveType? posType = null)
        {
            // size and posType override nFontSize and moveType only when given; this runs before
            // the initialization check but changes nothing if the method then returns null.
            if (size > 0) nFontSize = size;
            if (posType.HasValue) moveType = posType.Value;
            if (m_bIsInitialize == false)
                return null;


            if (GameManager.Instance.ShouldIgnoreLoadRes())
                return null;


            var entity = HUSingleton<UIManager>.Instance.StatusText.CreateText(strValue, target, color, nFontSize, fSpeed, fAcceleration, duration, moveType);
            // CreateText may return null, so the delay is applied only to a created entity and
            // only when positive.
            if (entity != null && delay > 0f) entity.fDelayTimer = delay;
            return entity;
        }
        #endregion


        #region FightUIController
        // 显示战斗界面UI
        public void ShowFightUI(bool bShow)
        {
            // Before Initialize or after Terminate the root is null and this does nothing.
            if (FightUIRoot != null)
                FightUIRoot.gameObject.SetActive(bShow);
        }
        #endregion
    }
}//end of namespace
