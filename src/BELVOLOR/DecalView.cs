/*
 * Draws a tinted, textured ground decal for a geometry area. The constructor loads the shader and
 * creates a material. Initialize builds the area from a center, radius, angle and template, then
 * sets visibility, a texture chosen by area type, position, yaw, color and the area's mesh.
 * OnUpdate submits the mesh with Graphics.DrawMesh, which draws for one frame only, so it has to
 * be called every frame while the decal is shown.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class DecalView
    {
        protected Vector3 m_Position;
        protected Quaternion m_Rotation;
        protected Vector3 m_Size = new Vector3(0, 0.1f, 0);
        protected Color m_Color = Color.blue;
        protected EAreaType m_AreaType;

        private Mesh m_Mesh;
        private Material m_Material = null;
        private Shader m_Shader = null;

        private bool m_bVisible = false;
        private float m_fValue1 = 0;
        private float m_fValue2 = 0;
        private float m_fAngle = 0;
        private float m_fGridSize = 2.0f;
        private Bounds m_Bound;

        protected BaseMesh m_DecalMesh;

        public Mesh DecalMesh
        {
            get
            {
                // Null until Initialize or SetDecalMesh supplies a mesh.
                return m_DecalMesh != null ? m_DecalMesh.mesh : null;
            }
        }

        public Material DecalMaterial
        {
            get
            {
                return m_Material;
            }
        }

        public DecalView()
        {
            // The shader and the textures are loaded by asset path through ResourceManager.
            m_Shader = MMSingleton<ResourceManager>.Instance.Load<Shader>("Assets/Contents/Shaders/Particle Alpha Blend1.shader", EUnloadResType.UNL_RES_SCENE, 300f);
            m_Mesh = new Mesh();
            m_Mesh.name = "DecalMesh";
            m_Material = new Material(m_Shader);
            m_Rotation = Quaternion.identity;
        }

        public void OnUpdate()
        {
            // Nothing is drawn while the decal is hidden or before a mesh exists.
            if (m_bVisible == false || m_DecalMesh == null || m_Material == null)
                return;
            // 使用 Graphics.DrawMesh 绘制，配合 Material；
            Graphics.DrawMesh(m_DecalMesh.mesh, m_Position, m_Rotation, m_Material, 0);
        }

        /// <summary>
        /// Only nVisible equal to 1 shows the decal. If the area cannot be created, the method
        /// returns early and all earlier state is kept.
        /// </summary>
        public void Initialize(int nVisible, Vector3 center, float fRadius, float fAngle, GeometryAreaInfoTemplate areaInfo)
        {
            GeometryArea geometryArea = GeometryArea.CreateGeometryArea(center.ToTSVector(), fRadius, fAngle, areaInfo);
            if (geometryArea == null) return;

            SetVisible(nVisible == 1);
            SetTexture(areaInfo.AreaType);
            // Positions the decal at the center computed by the area, not at the raw center
            // argument.
            SetCenterPoint(geometryArea.GetAreaCenter().ToVector());
            SetRotation(fAngle);
            SetColor(new Color(0.22f, 0.52f, 1, 1));

            m_AreaType = areaInfo.AreaType;
            // The mesh is assigned last, so OnUpdate starts drawing only after the texture,
            // position, rotation and color are set.
            m_DecalMesh = geometryArea.CreateAreaMesh();
        }

        public void SetRotation(float fAngle)
        {
            // Rotates about the Y axis only, with the angle in degrees as Quaternion.Euler
            // expects.
            m_Rotation = Quaternion.Euler(0, fAngle, 0);
        }

        public void SetCenterPoint(Vector3 center)
        {
            m_Position = center;
            // Raised 0.1 units so it draws above a surface at the center's own height.
            m_Position.y += 0.1f;
        }

        public void SetVisible(bool bVisible)
        {
            m_bVisible = bVisible;
        }

        public void SetTexture(EAreaType areaType)
        {
            // Area types other than Circular and Rectangle keep whatever texture the material
            // already has.
            switch (areaType)
            {
                case EAreaType.Circular:
                    SetTexture("Assets/Contents/Effect/item/fan.png");
                    break;
                case EAreaType.Rectangle:
                    SetTexture("Assets/Contents/Effect/item/rect.png");
                    break;
            }
        }

        public void SetAngle(float fAngle)
        {
            // Only stores the angle; the drawn rotation changes through SetRotation.
            m_fAngle = fAngle;
        }

        public void SetColor(Color color)
        {
            m_Color = color;
            // The color goes into the material's _TintColor property.
            m_Material.SetColor("_TintColor", m_Color);
        }

        public void SetTexture(string strPath)
        {
            Texture2D tex = MMSingleton<ResourceManager>.Instance.Load<Texture2D>(strPath, EUnloadResType.UNL_RES_SCENE, 300f);
            // If loading fails, the current texture stays.
            if (tex != null)
            {
                m_Material.mainTexture = tex;
            }
        }

        public void SetDecalMesh(BaseMesh mesh)
        {
            m_DecalMesh = mesh;
        }
    }
}
