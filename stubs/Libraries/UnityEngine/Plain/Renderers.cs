// Stand-in for UnityEngine's renderers (Renderer, MeshRenderer, SkinnedMeshRenderer, LineRenderer) and MaterialPropertyBlock: they draw nothing and keep the materials and line points set on them.
namespace UnityEngine
{
    public class Renderer : Component
    {
        private Material m_Material;
        private Material[] m_SharedMaterials = new Material[0];

        // This renderer's own material, made on first use.
        public Material material
        {
            get
            {
                if (m_Material == null)
                    m_Material = new Material();
                return m_Material;
            }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])m_SharedMaterials.Clone(); }
            set { m_SharedMaterials = value != null ? (Material[])value.Clone() : new Material[0]; }
        }

        // Per-renderer shader properties reach no shader.
        public void GetPropertyBlock(MaterialPropertyBlock properties)
        {
        }

        public void SetPropertyBlock(MaterialPropertyBlock properties)
        {
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class LineRenderer : Renderer
    {
        private Vector3[] m_Positions = new Vector3[2];

        public float widthMultiplier { get; set; } = 1f;

        public int positionCount
        {
            get { return m_Positions.Length; }
            set { System.Array.Resize(ref m_Positions, value < 0 ? 0 : value); }
        }

        // An index outside positionCount is ignored.
        public void SetPosition(int index, Vector3 position)
        {
            if (index >= 0 && index < m_Positions.Length)
                m_Positions[index] = position;
        }
    }

    public class MaterialPropertyBlock
    {
        public void SetColor(int nameID, Color value)
        {
        }
    }
}
