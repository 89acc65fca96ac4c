/*
 * Abstract base for meshes built in code. It creates the Mesh and holds a UV rectangle that
 * defaults to 0..1 on both axes, and subclasses build the vertices and indices.
 */
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// 网格基类
    /// </summary>
    public abstract class BaseMesh
    {
        protected float m_fU0 = 0.0f;
        protected float m_fU1 = 1.0f;
        protected float m_fV0 = 0.0f;
        protected float m_fV1 = 1.0f;
        protected Mesh m_Mesh;

        public Mesh mesh { get { return m_Mesh; } }

        public BaseMesh()
        {
            m_Mesh = new Mesh();
        }

        protected abstract void RebuildVertices();

        protected abstract void RebuildIndices(int nVerticeCount);
    }
}
