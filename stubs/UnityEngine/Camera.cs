// Stand-in for the Unity engine (written from the game's calls): Camera, with its projection worked
// out from its transform (perspective, 60 degree field of view, or orthographic of half-height 5)
// and the Screen size. Camera.main is the first enabled camera on an active object (no tags here).
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        const float FieldOfView = 60f;
        const float OrthographicSize = 5f;
        const float NearClip = 0.3f;

        public Color backgroundColor { get; set; }
        public int cullingMask { get; set; } = -1;
        public float depth { get; set; }
        public bool orthographic { get; set; }

        public static Camera main
        {
            get
            {
                foreach (GameObject go in EngineLoop.objects.ToArray())
                {
                    Camera c = go.activeInHierarchy ? go.camera : null;
                    if (c != null && c.enabled)
                    {
                        return c;
                    }
                }
                return null;
            }
        }

        static float Aspect
        {
            get { return (float)Screen.width / Screen.height; }
        }

        // 视野高度一半在距离 1 处的大小
        static float HalfHeight
        {
            get { return (float)Math.Tan(FieldOfView * Math.PI / 360.0); }
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 l = transform.InverseTransformPoint(position);
            float sx = orthographic ? l.x / (OrthographicSize * Aspect) : l.x / (HalfHeight * Aspect * l.z);
            float sy = orthographic ? l.y / OrthographicSize : l.y / (HalfHeight * l.z);
            return new Vector3((sx + 1f) * 0.5f * Screen.width, (sy + 1f) * 0.5f * Screen.height, l.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float nx = position.x / Screen.width * 2f - 1f;
            float ny = position.y / Screen.height * 2f - 1f;
            float h = orthographic ? OrthographicSize : HalfHeight * position.z;
            return transform.TransformPoint(new Vector3(nx * h * Aspect, ny * h, position.z));
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 near = ScreenToWorldPoint(new Vector3(position.x, position.y, NearClip));
            Vector3 far = ScreenToWorldPoint(new Vector3(position.x, position.y, NearClip + 1f));
            return new Ray(near, (far - near).normalized);
        }
    }
}
