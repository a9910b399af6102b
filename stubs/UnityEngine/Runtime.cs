// Stand-in for Unity's runtime services: time, screen, input, application, PlayerPrefs kept in a JSON file, JsonUtility, the camera and physics raycasts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public enum RuntimePlatform { Android, IPhonePlayer, WindowsPlayer }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum KeyCode { None, Escape }
    public enum TextureFormat { RGB24 }
    public enum SystemLanguage { Chinese, English, French, German, Italian, Japanese, Korean, Portuguese, Russian, Spanish, ChineseSimplified, ChineseTraditional, Unknown }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float smoothDeltaTime { get; internal set; }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
        public static float dpi { get; set; } = 480f;
    }

    public static class Input
    {
        internal static bool mouseDown;
        internal static KeyCode keyDown;
        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static bool GetKeyDown(KeyCode key) => key == keyDown;

        internal static void Clear()
        {
            mouseDown = false;
            keyDown = KeyCode.None;
        }
    }

    public static class Application
    {
        public static string persistentDataPath { get; set; } = "files";
        /// <summary>
        /// Fixed to Android here, whereas Unity reports the platform the player actually runs on.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static SystemLanguage systemLanguage { get; set; }
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        /// <summary>
        /// Unlike Unity, where Quit ends the player, this sends OnApplicationQuit through Host and
        /// only sets QuitRequested.
        /// </summary>
        public static void Quit()
        {
            Host.SendAll("OnApplicationQuit");
            Host.QuitRequested = true;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("url: " + url);
        }
    }

    public static class PlayerPrefs
    {
        class Store
        {
            public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
        }

        static Store store;
        static string FilePath => Path.Combine(Application.persistentDataPath, "playerprefs.json");
        static Store Prefs => store ??= File.Exists(FilePath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath)) : new Store();

        internal static void Reset()
        {
            store = null;
        }

        public static int GetInt(string key, int defaultValue = 0) => Prefs.Ints.TryGetValue(key, out int v) ? v : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Prefs.Strings.TryGetValue(key, out string v) ? v : defaultValue;
        public static bool HasKey(string key) => Prefs.Ints.ContainsKey(key) || Prefs.Strings.ContainsKey(key);

        public static void SetInt(string key, int value)
        {
            Prefs.Ints[key] = value;
            Save();
        }

        public static void SetString(string key, string value)
        {
            Prefs.Strings[key] = value;
            Save();
        }

        /// <summary>
        /// Every SetInt and SetString rewrites the whole file at once, while Unity keeps changes in
        /// memory until PlayerPrefs.Save or quit.
        /// </summary>
        static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Prefs));
        }
    }

    public static class JsonUtility
    {
        /// <summary>
        /// System.Text.Json also writes public properties, which Unity's JsonUtility skips;
        /// IncludeFields adds the public fields Unity does write.
        /// </summary>
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
    }

    /// <summary>
    /// Only an orthographic projection is modelled; Unity also handles perspective cameras.
    /// </summary>
    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public float nearClipPlane { get; set; } = 0.3f;

        public static Camera main => Host.objects.Where(o => o.activeInHierarchy && o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        float PixelWidth => Screen.width * rect.width;
        float PixelHeight => Screen.height * rect.height;
        float HalfWidth => orthographicSize * PixelWidth / PixelHeight;

        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            return transform.position + transform.rotation * new Vector3((v.x - 0.5f) * 2f * HalfWidth, (v.y - 0.5f) * 2f * orthographicSize, v.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            return new Vector3(rect.x * Screen.width + (local.x / (2f * HalfWidth) + 0.5f) * PixelWidth, rect.y * Screen.height + (local.y / (2f * orthographicSize) + 0.5f) * PixelHeight, local.z);
        }

        public Ray ScreenPointToRay(Vector3 s)
        {
            var viewport = new Vector3((s.x - rect.x * Screen.width) / PixelWidth, (s.y - rect.y * Screen.height) / PixelHeight, nearClipPlane);
            return new Ray(ViewportToWorldPoint(viewport), transform.forward);
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        public Vector3 center = Vector3.zero;
    }

    public static class Physics
    {
        /// <summary>
        /// Unlike Unity, this tests only BoxColliders, treats them as axis-aligned boxes that
        /// ignore rotation, and does not normalize the direction. It also reports a hit at distance
        /// 0 when the origin is inside a box, which Unity's raycast does not detect.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = default;
            hit.distance = float.MaxValue;
            foreach (BoxCollider box in Host.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider>()))
            {
                Vector3 scale = box.transform.lossyScale;
                Vector3 c = box.transform.position + Vector3.Scale(box.center, scale);
                Vector3 half = Vector3.Scale(box.size, scale) * 0.5f;
                float near = 0f, far = float.MaxValue;
                float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
                float[] lo = { c.x - Math.Abs(half.x), c.y - Math.Abs(half.y), c.z - Math.Abs(half.z) }, hi = { c.x + Math.Abs(half.x), c.y + Math.Abs(half.y), c.z + Math.Abs(half.z) };
                for (int i = 0; i < 3 && near <= far; i++)
                {
                    if (Math.Abs(d[i]) < 1e-6f)
                    {
                        if (o[i] < lo[i] || o[i] > hi[i]) far = -1f;
                        continue;
                    }
                    float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (near <= far && near < hit.distance)
                {
                    hit.collider = box;
                    hit.distance = near;
                }
            }
            return hit.collider != null;
        }
    }
}
