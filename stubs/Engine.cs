// Stand-in for the Unity engine's player loop (not Unity): frames, messages, destruction and
// scene loading, plus the few calls a host program needs (scene builders, frames, clicks, reset).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Invocacion { public MonoBehaviour script; public string metodo; public float siguiente, intervalo; }

        internal static readonly List<GameObject> objetos = new List<GameObject>();
        internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        internal static readonly List<Invocacion> invocaciones = new List<Invocacion>();
        internal static readonly List<string> gui = new List<string>();
        static readonly List<KeyValuePair<Object, float>> programadas = new List<KeyValuePair<Object, float>>();
        static readonly List<Object> pendientes = new List<Object>();
        static readonly Dictionary<string, Action> escenas = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> metodos = new Dictionary<(Type, string), MethodInfo>();
        internal static string escenaPendiente;

        /// <summary>Name of the scene loaded last, in lower case.</summary>
        public static string Scene { get; private set; }
        /// <summary>Set by Application.Quit.</summary>
        public static bool QuitRequested { get; internal set; }
        /// <summary>Overrides this machine's network state for Application.internetReachability (tests only).</summary>
        public static bool? Internet;
        /// <summary>What OnGUI drew in the last frame.</summary>
        public static IReadOnlyList<string> Drawn => gui;
        public static IEnumerable<GameObject> Objects => objetos.ToArray();

        public static void RegisterScene(string name, Action builder) => escenas[name.ToLowerInvariant()] = builder;

        /// <summary>Names a file that keeps PlayerPrefs between runs.</summary>
        public static void PrefsFile(string path) => PlayerPrefs.Archivo(path);

        /// <summary>Puts the mouse over ground point x, z.</summary>
        public static void MouseOver(float x, float z) => Input.mousePosition = Camera.APantalla(new Vector3(x, 0, z));

        /// <summary>Runs one frame; true when a scene was loaded at its end.</summary>
        public static bool Frame(float seconds = 0.02f)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour m in scripts.ToArray())
                if (Activo(m) && !m.iniciado) { m.iniciado = true; Llamar(m, "Start"); }
            foreach (MonoBehaviour m in scripts.ToArray())
                if (Activo(m) && m.iniciado) Llamar(m, "Update");
            foreach (GameObject g in objetos.ToArray())
                if (!g.destruido && g.activeInHierarchy)
                    foreach (Component c in g.componentes.ToArray()) (c as Animation)?.Avanzar(Time.deltaTime);
            foreach (Invocacion i in invocaciones.ToArray())
                if (!i.script.destruido && i.siguiente <= Time.time) { i.siguiente += i.intervalo; Llamar(i.script, i.metodo); }
            invocaciones.RemoveAll(i => i.script.destruido);
            gui.Clear();
            foreach (MonoBehaviour m in scripts.ToArray())
                if (Activo(m) && m.iniciado) Llamar(m, "OnGUI");
            foreach (KeyValuePair<Object, float> p in programadas.ToArray())
                if (p.Value <= Time.time) { programadas.Remove(p); pendientes.Add(p.Key); }
            Vaciar();
            if (escenaPendiente == null) return false;
            return Cargar(escenaPendiente);
        }

        /// <summary>Sends OnMouseDown to the first active object of that name (or, given a ground point,
        /// the one nearest to it), then runs the frame (and one more when the click loaded a scene,
        /// so its Start has run).</summary>
        public static bool Click(string name, Vector3? cerca = null)
        {
            GameObject g = GameObject.Find(name);
            if (g != null && cerca is Vector3 p)
                foreach (GameObject o in objetos)
                    if (!o.destruido && o.name == name && o.activeInHierarchy && Suelo(o, p) < Suelo(g, p)) g = o;
            if (g == null) return false;
            // OnMouseDown goes to every enabled script of the chosen object whether or not it has
            // a collider, unlike Unity, which sends it only to an object whose collider is under
            // the mouse.
            foreach (Component c in g.componentes.ToArray())
                if (c is MonoBehaviour m && !m.destruido && m.enabled) Llamar(m, "OnMouseDown");
            if (Frame()) Frame();
            return true;
        }

        static float Suelo(GameObject g, Vector3 p) => Vector3.Distance(new Vector3(g.transform.position.x, 0, g.transform.position.z), p);

        /// <summary>Destroys every object and forgets all state, scenes and settings.</summary>
        public static void Reset()
        {
            foreach (GameObject g in objetos.ToArray()) Eliminar(g);
            objetos.Clear(); scripts.Clear(); invocaciones.Clear(); programadas.Clear(); pendientes.Clear();
            escenas.Clear(); gui.Clear();
            escenaPendiente = null; Scene = null; Internet = null; QuitRequested = false;
            Time.time = Time.deltaTime = 0; Time.timeScale = 1;
            PlayerPrefs.Archivo(null); PlayerPrefs.DeleteAll();
            QualitySettings.SetQualityLevel(0);
            Input.mousePosition = Vector3.zero;
            Terrain.activeTerrain = null;
            GoogleMobileAds.Api.RewardBasedVideoAd.Reiniciar();
        }

        static bool Activo(MonoBehaviour m) => !m.destruido && m.enabled && m.gameObject.activeInHierarchy;

        internal static void Llamar(object o, string nombre)
        {
            Type t = o.GetType();
            if (!metodos.TryGetValue((t, nombre), out MethodInfo mi))
                metodos[(t, nombre)] = mi = t.GetMethod(nombre, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            // A message method written as an IEnumerator is only called and its enumerator
            // dropped, unlike Unity, which runs it as a coroutine; since only parameterless
            // methods are looked up, messages that take arguments are never found.
            mi?.Invoke(o, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        internal static void Agregar(GameObject g, Component c)
        {
            c.gameObject = g;
            g.componentes.Add(c);
            if (c is MonoBehaviour m) scripts.Add(m);
            c.AlAgregar();
            if (g.activeInHierarchy) Despertar(g);
        }

        /// <summary>Awake for each script not yet awoken under g, once active in the hierarchy.</summary>
        internal static void Despertar(GameObject g)
        {
            if (g.destruido || !g.activeInHierarchy) return;
            foreach (Component c in g.componentes.ToArray())
                if (c is MonoBehaviour m && !m.despierto && !m.destruido) { m.despierto = true; Llamar(m, "Awake"); }
            foreach (Transform h in g.transform.hijos.ToArray()) Despertar(h.gameObject);
        }

        internal static GameObject Clonar(GameObject o, Vector3 posicion, Quaternion rotacion)
        {
            List<KeyValuePair<GameObject, bool>> activos = new List<KeyValuePair<GameObject, bool>>();
            GameObject c = Copiar(o, null, activos);
            c.name = o.name + "(Clone)";
            c.transform.localPosition = posicion;
            c.transform.rotation = rotacion;
            foreach (KeyValuePair<GameObject, bool> p in activos) p.Key.activo = p.Value;
            Despertar(c);
            return c;
        }

        static GameObject Copiar(GameObject o, Transform padre, List<KeyValuePair<GameObject, bool>> activos)
        {
            GameObject g = new GameObject(o.name) { tag = o.tag, activo = false };
            activos.Add(new KeyValuePair<GameObject, bool>(g, o.activo));
            g.transform.localPosition = o.transform.localPosition;
            g.transform.localScale = o.transform.localScale;
            g.transform.rotation = o.transform.rotation;
            if (padre != null) { g.transform.Adjuntar(padre); }
            foreach (Component k in o.componentes.ToArray())
                if (!(k is Transform) && !k.destruido) Agregar(g, k.Copia());
            foreach (Transform h in o.transform.hijos.ToArray()) Copiar(h.gameObject, g.transform, activos);
            return g;
        }

        internal static void Destruir(Object o, float t)
        {
            if (ReferenceEquals(o, null)) return;
            if (t <= 0) pendientes.Add(o);
            else programadas.Add(new KeyValuePair<Object, float>(o, Time.time + t));
        }

        static void Vaciar()
        {
            while (pendientes.Count > 0)
            {
                Object[] lista = pendientes.ToArray();
                pendientes.Clear();
                foreach (Object o in lista) Eliminar(o);
            }
            objetos.RemoveAll(g => g.destruido);
            scripts.RemoveAll(m => m.destruido);
        }

        static void Eliminar(Object o)
        {
            if (o.destruido) return;
            if (o is GameObject g)
            {
                foreach (Transform h in g.transform.hijos.ToArray()) Eliminar(h.gameObject);
                g.transform.parent?.hijos.Remove(g.transform);
                foreach (Component c in g.componentes) c.destruido = true;
                g.destruido = true;
            }
            else if (o is Component c && !(c is Transform))
            {
                c.destruido = true;
                c.gameObject.componentes.Remove(c);
            }
        }

        static bool Cargar(string nombre)
        {
            escenaPendiente = null;
            string n = nombre.ToLowerInvariant();
            if (!escenas.TryGetValue(n, out Action constructor)) { Debug.Log("Scene '" + nombre + "' couldn't be loaded: it is not in the build"); return false; }
            foreach (GameObject g in objetos.ToArray())
                if (g.transform.parent == null && !g.persistente) Eliminar(g);
            Vaciar();
            Scene = n;
            constructor();
            Vaciar();
            return true;
        }
    }
}
