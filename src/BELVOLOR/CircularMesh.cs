/*
 * Builds a flat ring, or a sector of a ring, in the XZ plane around the local origin. The
 * constructor stores the angle and both radii and flips the V range, so outer vertices get v = 1
 * and inner vertices get v = 0. It then calls RebuildVertices, which fills positions and UVs and
 * calls RebuildIndices to join the outer and inner arcs with triangles. Nothing in this class
 * rebuilds the mesh when the public fields change later.
 */
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    public class CircularMesh : BaseMesh
    {
        /// <summary>
        /// Field initialisers run before the constructor body, so the mesh is always built with 180
        /// segments, which is one step per 2 degrees.
        /// </summary>
        public int nSegment = 180;      // 圆环依据的分段段数
        public int nAngle = 45;         // 笛卡尔坐标系-0度方向点开始按顺时针方向旋转的角度
        public float fRadiusOuter = 1f; // 圆环外半径 
        public float fRadiusInner;      // 圆环内半径

        public CircularMesh(int nAngle, float fRadiusOuter, float fRadiusInner)
        {
            this.nAngle = nAngle;
            this.fRadiusOuter = fRadiusOuter;
            this.fRadiusInner = fRadiusInner;
            m_fU0 = 0f;
            m_fV0 = 1f;
            m_fU1 = 1f;
            m_fV1 = 0f;
            RebuildVertices();
        }

        protected override void RebuildVertices()
        {
            // Number of steps across the arc. For example, nAngle 90 with 180 segments gives 45
            // steps, 46 points per arc and 92 vertices in all.
            int nHalfStep = Mathf.RoundToInt(nAngle / 360.0f * nSegment);
            int nVertexCount = nHalfStep + 1;
            int nIndexCount = nVertexCount << 1;
            Vector3[] nVertexArray = new Vector3[nIndexCount];
            // Turns the arc back by (nHalfStep + 1) half-steps. With 45 steps of 2 degrees this is
            // 46 degrees, so the outer points run from -46 to 44 degrees about the up axis.
            float fStartOffset = (nHalfStep + 1) * (180.0f / (float)nSegment);

            for (int nIndex = 0; nIndex <= nHalfStep; nIndex++)
            {
                int nCircularIndex = nIndex;

                // 这里加此判断是为了让显示的完整圆环避免0度处渲染出现裂隙
                if (nHalfStep == nSegment)
                {
                    // On a full ring the last point reuses index 0, so its position is computed
                    // exactly like the first point's rather than from a separate 360-degree angle.
                    nCircularIndex = (nIndex >= nHalfStep ? 0 : nIndex);
                }

                nVertexArray[nIndex] = Quaternion.AngleAxis((nCircularIndex / (float)nSegment * 360) - fStartOffset, Vector3.up) * new Vector3(0.0f, 0.0f, fRadiusOuter);
            }

            for (int nIndex = 0; nIndex <= nHalfStep; ++nIndex)
            {
                int nCircularIndex = nIndex;

                // 这里加此判断是为了让显示的完整圆环避免0度处渲染出现裂隙
                if (nHalfStep == nSegment)
                {
                    nCircularIndex = (nIndex >= nHalfStep ? 0 : nIndex);
                }

                // Inner points are stored after the outer ones, so inner point i sits at
                // nVertexCount + i.
                nVertexArray[nVertexCount + nIndex] = Quaternion.AngleAxis((nCircularIndex / (float)nSegment * 360) - fStartOffset, Vector3.up) * new Vector3(0.0f, 0.0f, fRadiusInner);
            }

            m_Mesh.vertices = nVertexArray;

            Vector2[] uv = new Vector2[nIndexCount];

            for (int i = 0; i <= nHalfStep; i++)
            {
                // U runs linearly from m_fU0 to m_fU1 along the arc. With 45 steps, point 9 gets u
                // = 0.2.
                uv[i] = new Vector2(m_fU0 + (m_fU1 - m_fU0) * i / nHalfStep, m_fV0);
            }

            for (int i = 0; i <= nHalfStep; i++)
            {
                uv[nVertexCount + i] = new Vector2(m_fU0 + (m_fU1 - m_fU0) * i / nHalfStep, m_fV1);
            }

            m_Mesh.uv = uv;
            RebuildIndices(nIndexCount);
        }

        protected override void RebuildIndices(int nVerticeCount)
        {
            int nPointCount = nVerticeCount >> 1;
            int nHalfStep = Mathf.RoundToInt(nAngle / 360.0f * nSegment);
            // Each step needs six indices, for the two triangles of the quad between neighbouring
            // outer and inner points, so 45 steps need 270 indices. A step count of zero leaves
            // the array empty.
            int[] nIndexArray = new int[(nHalfStep << 2) + (nHalfStep << 1)];
            int nIndex = 0;

            for (int i = 0; i < nHalfStep; ++i)
            {
                nIndexArray[nIndex++] = i;
                nIndexArray[nIndex++] = i + 1;
                nIndexArray[nIndex++] = nPointCount + i;
                nIndexArray[nIndex++] = i + 1;
                nIndexArray[nIndex++] = nPointCount + i + 1;
                nIndexArray[nIndex++] = nPointCount + i;
            }

            m_Mesh.triangles = nIndexArray;
            m_Mesh.tangents = null;
            m_Mesh.colors = null;
            m_Mesh.colors32 = null;
            m_Mesh.uv2 = null;
            m_Mesh.colors = null;
            m_Mesh.colors32 = null;
        }
    }
}
