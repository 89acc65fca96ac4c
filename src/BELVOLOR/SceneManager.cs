/*
 * Wraps Unity's scene calls for code in BELVOLOR, where this class's name hides Unity's
 * SceneManager. It also turns a screen point into a point on the ground by raycasting from the
 * main camera.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace BELVOLOR
{
    public class SceneManager : MMLib.HUSingleton<SceneManager>
    {
        /// <summary>
        /// 获取当前场景名
        /// </summary>
        /// <returns></returns>
        public string GetCurrentScene()
        {
            return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
        }

        // Unity's scene calls, for the callers in BELVOLOR where this class hides them.
        public static Scene GetActiveScene() { return UnityEngine.SceneManagement.SceneManager.GetActiveScene(); }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(sceneName); }
        public static void LoadScene(string sceneName) { UnityEngine.SceneManagement.SceneManager.LoadScene(sceneName); }
        
        /// <summary>
        /// Reused for every pick, so it keeps the last hit between calls.
        /// </summary>
        private RaycastHit m_RayCastHit;
        
        /// <summary>
        /// 选择地形上的点
        /// </summary>
        /// <param name="screenPos"></param>
        /// <returns></returns>
        public Vector3 PickTerrainPos(Vector3 screenPos)
        {
            // Vector3.zero is returned both on failure and on a real hit at the origin, so callers
            // cannot tell these apart.
            Vector3 ret = Vector3.zero;
            Camera camera = Camera.main;
            if (camera == null)
            {
                return ret;
            }
            Ray ray = camera.ScreenPointToRay(screenPos);
            // The ray reaches at most 100 world units and only hits colliders on the
            // LayerManager.MaskGround layers. With no main camera or no hit, the result stays
            // zero.
            if (Physics.Raycast(ray, out m_RayCastHit, 100, (int)LayerManager.MaskGround))
            {
                if (m_RayCastHit.collider != null)
                {
                    ret = m_RayCastHit.point;
                }
                return ret;
            }
            return ret;
        }
    } //Class_end
} //Namespace_end
