// Stand-in for the Unity engine: an orthographic camera over the screen, the screen itself and its sleep timeout.
using System.Linq;

namespace UnityEngine
{
    public enum ScreenOrientation { Unknown, AutoRotation }

    public static class Screen
    {
        public static int width = 1920, height = 1080;
        public static ScreenOrientation orientation;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        /// <summary>
        /// The camera on the active object tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get
            {
                return Engine.ActiveObjects().Where(go => go.tag == "MainCamera")
                    .Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c != null);
            }
        }

        float UnitsPerPixel { get { return orthographicSize * 2f / Screen.height; } }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(Screen.width / 2f + (p.x - c.x) / UnitsPerPixel, Screen.height / 2f + (p.y - c.y) / UnitsPerPixel, p.z - c.z);
        }

        public override string ToString() { return "Camera orthographicSize " + orthographicSize.ToString("0.##"); }
    }
}
