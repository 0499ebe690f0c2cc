// Stand-in for the Unity engine's static services (not Unity): saved ints, quality level,
// network state of this machine, mouse, screen, console log, placeholder resources, recorded GUI
// and physics against the flat terrain.
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> datos = new Dictionary<string, int>();
        static string archivo;

        internal static void Archivo(string ruta)
        {
            archivo = ruta;
            datos.Clear();
            if (ruta == null || !File.Exists(ruta)) return;
            foreach (string l in File.ReadAllLines(ruta))
            {
                int i = l.LastIndexOf('=');
                if (i > 0 && int.TryParse(l.Substring(i + 1), out int v)) datos[l.Substring(0, i)] = v;
            }
        }

        static void Guardar()
        {
            if (archivo == null) return;
            List<string> l = new List<string>();
            foreach (KeyValuePair<string, int> p in datos) l.Add(p.Key + "=" + p.Value);
            File.WriteAllLines(archivo, l);
        }

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => datos.TryGetValue(key, out int v) ? v : defaultValue;
        public static void SetInt(string key, int value) { datos[key] = value; Guardar(); }
        public static bool HasKey(string key) => datos.ContainsKey(key);
        public static void DeleteAll() { datos.Clear(); Guardar(); }
    }

    public static class QualitySettings
    {
        static int nivel;
        public static int GetQualityLevel() => nivel;
        public static void SetQualityLevel(int index, bool applyExpensiveChanges = true) => nivel = index;
    }

    public static class Application
    {
        public static NetworkReachability internetReachability =>
            (Engine.Internet ?? NetworkInterface.GetIsNetworkAvailable()) ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
        public static void Quit() => Engine.QuitRequested = true;
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; set; }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1000 by 1000 in this stub, where Unity reports the real screen or window size.
        /// </summary>
        public static int width => 1000;
        public static int height => 1000;
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    public static class Resources
    {
        /// <summary>Every resource is a blank placeholder clip of that name.</summary>
        public static Object Load(string path) => new AudioClip { name = path };
        public static T Load<T>(string path) where T : Object => (T)Load(path);
    }

    public static class GUI
    {
        public static void Label(Rect position, string text) => Engine.gui.Add("label \"" + text + "\" at (" + position.x + ", " + position.y + ")");

        public static float HorizontalScrollbar(Rect position, float value, float size, float leftValue, float rightValue)
        {
            Engine.gui.Add("bar " + value + " size " + size + " of " + leftValue + ".." + rightValue + " at (" + (int)position.x + ", " + (int)position.y + ")");
            // Hands back the value it was given because no one can drag the bar here; Unity
            // returns the value after the user's input.
            return value;
        }
    }

    public static class Physics
    {
        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            List<Collider> l = new List<Collider>();
            foreach (GameObject g in Engine.objetos)
                if (!g.destruido && g.activeInHierarchy && Vector3.Distance(g.transform.position, position) <= radius)
                    l.AddRange(g.GetComponents<Collider>());
            return l.ToArray();
        }

        /// <summary>Hits the active terrain only.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default;
            Terrain t = Terrain.activeTerrain;
            if (t == null || ray.direction.y >= 0) return false;
            float suelo = t.transform.position.y;
            Vector3 p = ray.origin + ray.direction * ((suelo - ray.origin.y) / ray.direction.y);
            Vector3 o = t.transform.position, s = t.terrainData.size;
            if (p.x < o.x || p.z < o.z || p.x > o.x + s.x || p.z > o.z + s.z) return false;
            hitInfo.point = p;
            return true;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Loads at the end of the frame; names are case-insensitive.</summary>
        public static void LoadScene(string sceneName) => Engine.escenaPendiente = sceneName;
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Placeholder so the namespace exists; the scripts use nothing from it.</summary>
    public class EventSystem { }
}
