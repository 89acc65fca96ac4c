// Stand-in for uGUI's graphics (Graphic, MaskableGraphic, Image, RawImage, Text, Mask, RectMask2D, Shadow, Outline): they hold their state and draw nothing.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        private Color m_Color = Color.white;
        private bool m_RaycastTarget = true;
        protected Material m_Material;

        public virtual Color color { get { return m_Color; } set { m_Color = value; } }

        public virtual bool raycastTarget { get { return m_RaycastTarget; } set { m_RaycastTarget = value; } }

        /// <summary>
        /// When no material is set, this stub returns null, while Unity returns the default UI
        /// material.
        /// </summary>
        public virtual Material material { get { return m_Material; } set { m_Material = value; } }

        /// <summary>
        /// Unity runs material through the IMaterialModifier components beside the graphic, such as
        /// masks; this stub returns it unchanged.
        /// </summary>
        public virtual Material materialForRendering { get { return material; } }

        /// <summary>
        /// Always null here, where Unity returns its white texture.
        /// </summary>
        public virtual Texture mainTexture { get { return null; } }

        public RectTransform rectTransform
        {
            get
            {
                RectTransform rt = transform as RectTransform;
                return rt != null ? rt : GetComponent<RectTransform>();
            }
        }

        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }

        public CanvasRenderer canvasRenderer { get { return GetComponent<CanvasRenderer>(); } }

        public virtual void SetNativeSize() { }

        /// <summary>
        /// The Set...Dirty methods do nothing in this stub, while Unity queues the graphic for a
        /// layout, mesh or material rebuild.
        /// </summary>
        public virtual void SetAllDirty() { }

        public virtual void SetLayoutDirty() { }

        public virtual void SetVerticesDirty() { }

        public virtual void SetMaterialDirty() { }

        // Fades are drawing only: the stand-in keeps color as it is.
        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { }

        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) { }
    }

    public abstract class MaskableGraphic : Graphic
    {
        public bool maskable = true;

        public bool isMaskingGraphic { get; set; }
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }

        private float m_FillAmount = 1f;

        public Sprite sprite { get; set; }

        public Sprite overrideSprite { get; set; }

        public Type type { get; set; }

        public bool preserveAspect { get; set; }

        public bool fillCenter { get; set; } = true;

        public FillMethod fillMethod { get; set; } = FillMethod.Radial360;

        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); } }

        public bool fillClockwise { get; set; } = true;

        public int fillOrigin { get; set; }

        public float alphaHitTestMinimumThreshold { get; set; }

        /// <summary>
        /// Always null here, even with a sprite set, while Unity returns the sprite's texture.
        /// </summary>
        public override Texture mainTexture { get { return null; } }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }

        public Rect uvRect { get; set; } = new Rect(0f, 0f, 1f, 1f);

        public override Texture mainTexture { get { return texture; } }
    }

    public class Text : MaskableGraphic
    {
        private string m_Text = string.Empty;

        public virtual string text { get { return m_Text; } set { m_Text = value ?? string.Empty; } }

        public Font font { get; set; }

        public int fontSize { get; set; } = 14;

        public FontStyle fontStyle { get; set; }

        public float lineSpacing { get; set; } = 1f;

        public bool supportRichText { get; set; } = true;

        public TextAnchor alignment { get; set; }

        public bool alignByGeometry { get; set; }

        public bool resizeTextForBestFit { get; set; }

        public int resizeTextMinSize { get; set; } = 10;

        public int resizeTextMaxSize { get; set; } = 40;

        // A rough measure (half a font size per character, 1.15 line height), since nothing is laid out.
        public virtual float preferredWidth
        {
            get
            {
                int longest = 0;
                foreach (string line in m_Text.Split('\n'))
                    longest = System.Math.Max(longest, line.Length);
                return longest * fontSize * 0.5f;
            }
        }

        public virtual float preferredHeight
        {
            get
            {
                if (m_Text.Length == 0)
                    return 0f;
                return m_Text.Split('\n').Length * fontSize * 1.15f * lineSpacing;
            }
        }

        public virtual float minWidth { get { return 0f; } }

        public virtual float minHeight { get { return 0f; } }

        public virtual float flexibleWidth { get { return -1f; } }

        public virtual float flexibleHeight { get { return -1f; } }
    }

    public class Mask : UIBehaviour
    {
        public bool showMaskGraphic { get; set; } = true;

        public RectTransform rectTransform { get { return transform as RectTransform; } }

        public Graphic graphic { get { return GetComponent<Graphic>(); } }

        public virtual bool MaskEnabled() { return IsActive() && graphic != null; }
    }

    public class RectMask2D : UIBehaviour
    {
        public RectTransform rectTransform { get { return transform as RectTransform; } }
    }

    public abstract class BaseMeshEffect : UIBehaviour
    {
        protected Graphic graphic { get { return GetComponent<Graphic>(); } }
    }

    public class Shadow : BaseMeshEffect
    {
        public Color effectColor { get; set; } = new Color(0f, 0f, 0f, 0.5f);

        public Vector2 effectDistance { get; set; } = new Vector2(1f, -1f);

        public bool useGraphicAlpha { get; set; } = true;
    }

    public class Outline : Shadow
    {
    }
}
