// Stand-in for Unity's UI module types in namespace UnityEngine (Canvas, CanvasGroup, CanvasRenderer, RectTransformUtility): state only, nothing is drawn.
namespace UnityEngine
{
    public sealed class Canvas : Behaviour
    {
        // Set by whoever owns the canvas; Unity leaves it null for an overlay canvas.
        public Camera worldCamera { get; set; }

        public int sortingOrder { get; set; }

        public bool overrideSorting { get; set; }

        public string sortingLayerName { get; set; } = "Default";

        public int sortingLayerID { get; set; }

        public float scaleFactor { get; set; } = 1f;

        public float planeDistance { get; set; } = 100f;

        public bool pixelPerfect { get; set; }

        public bool isRootCanvas
        {
            get { return transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null; }
        }

        public Canvas rootCanvas
        {
            get
            {
                Canvas root = this;
                Transform t = transform.parent;
                while (t != null)
                {
                    Canvas c = t.GetComponent<Canvas>();
                    if (c != null)
                        root = c;
                    t = t.parent;
                }
                return root;
            }
        }
    }

    public sealed class CanvasGroup : Behaviour
    {
        private float m_Alpha = 1f;

        public float alpha { get { return m_Alpha; } set { m_Alpha = Mathf.Clamp01(value); } }

        public bool interactable { get; set; } = true;

        public bool blocksRaycasts { get; set; } = true;

        public bool ignoreParentGroups { get; set; }
    }

    public sealed class CanvasRenderer : Component
    {
        private Color m_Color = Color.white;

        public bool cull { get; set; }

        public void SetColor(Color color) { m_Color = color; }

        public Color GetColor() { return m_Color; }

        public void SetAlpha(float alpha) { m_Color.a = alpha; }

        public float GetAlpha() { return m_Color.a; }

        /// <summary>
        /// Does nothing in this stub, which keeps no geometry; Unity's Clear removes the vertices
        /// and materials the renderer holds.
        /// </summary>
        public void Clear() { }
    }

    public sealed class RectTransformUtility
    {
        private RectTransformUtility() { }

        // Plain: the screen point relative to the rect's world position; cameras are ignored.
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            if (rect == null)
                return false;
            Vector3 p = rect.position;
            localPoint = new Vector2(screenPoint.x - p.x, screenPoint.y - p.y);
            return true;
        }
    }
}
