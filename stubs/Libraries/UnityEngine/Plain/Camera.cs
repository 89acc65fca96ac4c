// Stand-in for UnityEngine.Camera: draws nothing; a simple perspective projection for the coordinate conversions the code uses.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        private const float NearClipPlane = 0.3f;

        public float fieldOfView { get; set; } = 60f;

        // The first enabled camera of the loaded scenes tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (Camera camera in Live())
                {
                    if (camera.CompareTag("MainCamera"))
                        return camera;
                }
                return null;
            }
        }

        // The enabled cameras of the loaded scenes.
        public static Camera[] allCameras { get { return Live().ToArray(); } }

        private static List<Camera> Live()
        {
            List<Camera> live = new List<Camera>();
            foreach (GameObject root in EngineLoop.Roots)
            {
                foreach (Camera camera in root.GetComponentsInChildren<Camera>(false))
                {
                    if (camera.enabled)
                        live.Add(camera);
                }
            }
            return live;
        }

        private static float PixelWidth { get { return Screen.width; } }
        private static float PixelHeight { get { return Screen.height; } }

        // Half the view height at distance 1.
        private float TanHalfFov { get { return (float)Math.Tan(fieldOfView * Mathf.Deg2Rad * 0.5f); } }

        // x, y in 0..1 across the view; z is the distance in front of the camera.
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float halfHeight = local.z * TanHalfFov;
            float halfWidth = halfHeight * PixelWidth / PixelHeight;
            return new Vector3(0.5f + 0.5f * local.x / halfWidth, 0.5f + 0.5f * local.y / halfHeight, local.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float halfHeight = position.z * TanHalfFov;
            float halfWidth = halfHeight * PixelWidth / PixelHeight;
            Vector3 local = new Vector3((position.x - 0.5f) * 2f * halfWidth, (position.y - 0.5f) * 2f * halfHeight, position.z);
            return transform.position + transform.rotation * local;
        }

        // Pixels from the bottom left of the screen; z is the distance in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            return new Vector3(v.x * PixelWidth, v.y * PixelHeight, v.z);
        }

        // From the near plane through the screen point.
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 near = ViewportToWorldPoint(new Vector3(position.x / PixelWidth, position.y / PixelHeight, NearClipPlane));
            return new Ray(near, near - transform.position);
        }
    }
}
