/*
 * Builds a flat rectangle in the XZ plane centred on the origin, with width along x and height
 * along z, drawn as two triangles over four corners. The constructor caches the half sizes before
 * building, because RebuildVertices reads them.
 */
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    public class RectMesh : BaseMesh
    {
        private float m_fHalfWidth;//宽度一半
        private float m_fHalfHeight;//高度一半

        protected float m_fWidth;//矩形宽度
        protected float m_fHeight;//矩形高度     

        public RectMesh(float fWidth, float fHeight)
        {
            m_fWidth = fWidth;
            m_fHeight = fHeight;
            m_fHalfWidth = m_fWidth * 0.5f;
            m_fHalfHeight = m_fHeight * 0.5f;
            RebuildVertices();
        }

        protected override void RebuildVertices()
        {
            Vector3[] nVertexArray = new Vector3[4];
            // Corners go clockwise from the -x, +z corner. A 2 by 4 rectangle spans x from -1 to 1
            // and z from -2 to 2.
            nVertexArray[0] = new Vector3(-m_fHalfWidth, 0, m_fHalfHeight);
            nVertexArray[1] = new Vector3(m_fHalfWidth, 0, m_fHalfHeight);
            nVertexArray[2] = new Vector3(m_fHalfWidth, 0, -m_fHalfHeight);
            nVertexArray[3] = new Vector3(-m_fHalfWidth, 0, -m_fHalfHeight);
            m_Mesh.vertices = nVertexArray;

            Vector2[] uv = new Vector2[4];
            uv[0] = new Vector2(m_fU0, m_fV1);
            uv[1] = new Vector2(m_fU1, m_fV1);
            uv[2] = new Vector2(m_fU1, m_fV0);
            uv[3] = new Vector2(m_fU0, m_fV0);
            m_Mesh.uv = uv;
            RebuildIndices(4);
        }

        protected override void RebuildIndices(int nVerticeCount)
        {
            // The triangles (0,2,3) and (0,1,2) split the quad along the diagonal from corner 0 to
            // corner 2.
            m_Mesh.triangles = new int[] { 0, 2, 3, 0, 1, 2 };
            m_Mesh.tangents = null;
            m_Mesh.uv2 = null;
            m_Mesh.colors = null;
            m_Mesh.colors32 = null;
        }
    }
}
